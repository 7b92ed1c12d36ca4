#pragma warning disable 1591

namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35 {
    using System.Xml.Serialization;
    using System;
    using Altatec.MessageFramework;
    using Altatec.MessageFramework.Xml;
    using ALTATECCore;
    using Altatec.MessageFramework.XmlEmfTeraFwk171;
    
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.vendor.example/open/MedicalRecord")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [Serializable()]
    public class TestRequestHeaderType : IdentType {

        /// <remarks/>
        private IdentType __Requestor;

        /// <remarks/>
        private IdentType __ConsultationID;

        /// <remarks/>
        private string __DateCreated;

        /// <remarks/>
        private string __DateForTest;

        /// <remarks/>
        private string __DateLastXRay;

        /// <remarks/>
        private object __Status;

        /// <remarks/>
        private string __LastStatusDate;

        /// <remarks/>
        private string __CopyTo;

        /// <remarks/>
        private TestRequestHeaderTypeNHS __NHS;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private bool __NHSSpecified;

        /// <remarks/>
        private string __Priority;

        /// <remarks/>
        private TestRequestHeaderTypeInnoculationRisk __InnoculationRisk;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private bool __InnoculationRiskSpecified;

        /// <remarks/>
        private TestRequestHeaderTypeFasted __Fasted;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private bool __FastedSpecified;

        /// <remarks/>
        private string __LastMenstualPeriod;

        /// <remarks/>
        private string __ClinicalInformation;

        /// <remarks/>
        private TestRequestHeaderTypePregnant __Pregnant;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private bool __PregnantSpecified;

        /// <remarks/>
        private EDIOrderTypeCollection __EDIOrderList;

        #region Properties

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public IdentType Requestor {
            get {
                if( this._AltatecOpts.DefaultCreate ) {
                    if( __Requestor == null ) {
                        __Requestor = new IdentType(this);
                    }
                }
                return __Requestor;
            }
            set {
                __Requestor = value;
                if( __Requestor != null ) {
                    __Requestor._DeserializeFixParents(this);
                }
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public IdentType ConsultationID {
            get {
                if( this._AltatecOpts.DefaultCreate ) {
                    if( __ConsultationID == null ) {
                        __ConsultationID = new IdentType(this);
                    }
                }
                return __ConsultationID;
            }
            set {
                __ConsultationID = value;
                if( __ConsultationID != null ) {
                    __ConsultationID._DeserializeFixParents(this);
                }
            }
        }

        /// <remarks/>
        public string DateCreated {
            get {
                if( this._AltatecOpts.Filters.GetFilter == null ) {
                    return __DateCreated;
                } else {
                    return ( string )this._AltatecOpts.Filters.GetFilter(this, "DateCreated", __DateCreated);
                }
            }
            set {
                var t = this.SetFilter(value, "DateCreated");
                if( t != null ) {
                    __DateCreated = ( string )t;
                }
            }
        }

        /// <remarks/>
        public string DateForTest {
            get {
                if( this._AltatecOpts.Filters.GetFilter == null ) {
                    return __DateForTest;
                } else {
                    return ( string )this._AltatecOpts.Filters.GetFilter(this, "DateForTest", __DateForTest);
                }
            }
            set {
                var t = this.SetFilter(value, "DateForTest");
                if( t != null ) {
                    __DateForTest = ( string )t;
                }
            }
        }

        /// <remarks/>
        public string DateLastXRay {
            get {
                if( this._AltatecOpts.Filters.GetFilter == null ) {
                    return __DateLastXRay;
                } else {
                    return ( string )this._AltatecOpts.Filters.GetFilter(this, "DateLastXRay", __DateLastXRay);
                }
            }
            set {
                var t = this.SetFilter(value, "DateLastXRay");
                if( t != null ) {
                    __DateLastXRay = ( string )t;
                }
            }
        }

        /// <remarks/>
        public object Status {
            get {
                if( this._AltatecOpts.Filters.GetFilter == null ) {
                    return __Status;
                } else {
                    return this._AltatecOpts.Filters.GetFilter(this, "Status", __Status);
                }
            }
            set {
                var t = this.SetFilter(value, "Status");
                if( t != null ) {
                    __Status = t;
                }
            }
        }

        /// <remarks/>
        public string LastStatusDate {
            get {
                if( this._AltatecOpts.Filters.GetFilter == null ) {
                    return __LastStatusDate;
                } else {
                    return ( string )this._AltatecOpts.Filters.GetFilter(this, "LastStatusDate", __LastStatusDate);
                }
            }
            set {
                var t = this.SetFilter(value, "LastStatusDate");
                if( t != null ) {
                    __LastStatusDate = ( string )t;
                }
            }
        }

        /// <remarks/>
        public string CopyTo {
            get {
                if( this._AltatecOpts.Filters.GetFilter == null ) {
                    return __CopyTo;
                } else {
                    return ( string )this._AltatecOpts.Filters.GetFilter(this, "CopyTo", __CopyTo);
                }
            }
            set {
                var t = this.SetFilter(value, "CopyTo");
                if( t != null ) {
                    __CopyTo = ( string )t;
                }
            }
        }

        /// <remarks/>
        public TestRequestHeaderTypeNHS NHS {
            get {
                if( this._AltatecOpts.Filters.GetFilter == null ) {
                    return __NHS;
                } else {
                    return ( TestRequestHeaderTypeNHS )this._AltatecOpts.Filters.GetFilter(this, "NHS", __NHS);
                }
            }
            set {
                {
                    var t = this.SetFilter(value, "NHS");
                    if( t != null ) {
                        __NHS = ( TestRequestHeaderTypeNHS )t;
                    }
                    this.NHSSpecified = (t != null);
                }
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool NHSSpecified {
            get {
                return this.__NHSSpecified;
            }
            set {
                this.__NHSSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string Priority {
            get {
                if( this._AltatecOpts.Filters.GetFilter == null ) {
                    return __Priority;
                } else {
                    return ( string )this._AltatecOpts.Filters.GetFilter(this, "Priority", __Priority);
                }
            }
            set {
                var t = this.SetFilter(value, "Priority");
                if( t != null ) {
                    __Priority = ( string )t;
                }
            }
        }

        /// <remarks/>
        public TestRequestHeaderTypeInnoculationRisk InnoculationRisk {
            get {
                if( this._AltatecOpts.Filters.GetFilter == null ) {
                    return __InnoculationRisk;
                } else {
                    return ( TestRequestHeaderTypeInnoculationRisk )this._AltatecOpts.Filters.GetFilter(this, "InnoculationRisk", __InnoculationRisk);
                }
            }
            set {
                {
                    var t = this.SetFilter(value, "InnoculationRisk");
                    if( t != null ) {
                        __InnoculationRisk = ( TestRequestHeaderTypeInnoculationRisk )t;
                    }
                    this.InnoculationRiskSpecified = (t != null);
                }
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool InnoculationRiskSpecified {
            get {
                return this.__InnoculationRiskSpecified;
            }
            set {
                this.__InnoculationRiskSpecified = value;
            }
        }

        /// <remarks/>
        public TestRequestHeaderTypeFasted Fasted {
            get {
                if( this._AltatecOpts.Filters.GetFilter == null ) {
                    return __Fasted;
                } else {
                    return ( TestRequestHeaderTypeFasted )this._AltatecOpts.Filters.GetFilter(this, "Fasted", __Fasted);
                }
            }
            set {
                {
                    var t = this.SetFilter(value, "Fasted");
                    if( t != null ) {
                        __Fasted = ( TestRequestHeaderTypeFasted )t;
                    }
                    this.FastedSpecified = (t != null);
                }
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FastedSpecified {
            get {
                return this.__FastedSpecified;
            }
            set {
                this.__FastedSpecified = value;
            }
        }

        /// <remarks/>
        public string LastMenstualPeriod {
            get {
                if( this._AltatecOpts.Filters.GetFilter == null ) {
                    return __LastMenstualPeriod;
                } else {
                    return ( string )this._AltatecOpts.Filters.GetFilter(this, "LastMenstualPeriod", __LastMenstualPeriod);
                }
            }
            set {
                var t = this.SetFilter(value, "LastMenstualPeriod");
                if( t != null ) {
                    __LastMenstualPeriod = ( string )t;
                }
            }
        }

        /// <remarks/>
        public string ClinicalInformation {
            get {
                if( this._AltatecOpts.Filters.GetFilter == null ) {
                    return __ClinicalInformation;
                } else {
                    return ( string )this._AltatecOpts.Filters.GetFilter(this, "ClinicalInformation", __ClinicalInformation);
                }
            }
            set {
                var t = this.SetFilter(value, "ClinicalInformation");
                if( t != null ) {
                    __ClinicalInformation = ( string )t;
                }
            }
        }

        /// <remarks/>
        public TestRequestHeaderTypePregnant Pregnant {
            get {
                if( this._AltatecOpts.Filters.GetFilter == null ) {
                    return __Pregnant;
                } else {
                    return ( TestRequestHeaderTypePregnant )this._AltatecOpts.Filters.GetFilter(this, "Pregnant", __Pregnant);
                }
            }
            set {
                {
                    var t = this.SetFilter(value, "Pregnant");
                    if( t != null ) {
                        __Pregnant = ( TestRequestHeaderTypePregnant )t;
                    }
                    this.PregnantSpecified = (t != null);
                }
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PregnantSpecified {
            get {
                return this.__PregnantSpecified;
            }
            set {
                this.__PregnantSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("EDIOrder", IsNullable=false)]
        [System.Xml.Serialization.XmlArrayAttribute("EDIOrderList")]
        public EDIOrderType[] _EDIOrderList {
            get {
                return EDIOrderTypeCollection.ToArray(__EDIOrderList);
            }
            set {
                __EDIOrderList = EDIOrderTypeCollection.FromArray(value);
                if( __EDIOrderList != null ) {
                    __EDIOrderList._DeserializeFixParents(this);
                }
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public EDIOrderTypeCollection EDIOrderList {
            get {
                if( __EDIOrderList == null ) {
                    __EDIOrderList = new EDIOrderTypeCollection(this);
                }
                return __EDIOrderList;
            }
            set {
                __EDIOrderList = value;
                if( __EDIOrderList != null ) {
                    __EDIOrderList._DeserializeFixParents(this);
                }
            }
        }
        #endregion

        /// <remarks/>
        public override string Xml {
            get {
                return EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }

        /// <remarks/>
        public static TestRequestHeaderType FromXml(string Xml) {
            var obj = (TestRequestHeaderType)EmfXMLSerializer.FromXml(Xml, typeof(TestRequestHeaderType));
            obj._DeserializeFixParents(null);
            return obj;
        }

        /// <remarks/>
        public static TestRequestHeaderType FromXml(string Xml, EmfXmlOptions xmlOptions) {
            var obj = (TestRequestHeaderType)EmfXMLSerializer.FromXml(Xml, typeof(TestRequestHeaderType));
            obj._AltatecOpts = xmlOptions;
            obj._DeserializeFixParents(null);
            return obj;
        }

        /// <remarks/>
        public static TestRequestHeaderType FromLegacyXml(string Xml, EmfXmlOptions xmlOptions) {
            var obj = new TestRequestHeaderType(xmlOptions);
            EmfXMLSerializer.FromLegacyXml(Xml, obj);
            return obj;
        }

        /// <remarks/>
        public static TestRequestHeaderType FromLegacyXml(string Xml) {
            var obj = new TestRequestHeaderType(true, false);
            EmfXMLSerializer.FromLegacyXml(Xml, obj);
            return obj;
        }

        /// <remarks/>
        public override void InitAttrs() {
            base.InitAttrs();
        }

        /// <remarks/>
        public override void ClearAttributes() {
            base.ClearAttributes();
            this.NHSSpecified = false;
            this.InnoculationRiskSpecified = false;
            this.FastedSpecified = false;
            this.PregnantSpecified = false;
        }

        /// <remarks/>
        public TestRequestHeaderType(IEmfXML parentObj) : base(parentObj) {
            ClearAttributes();
            InitAttrs();
        }

        /// <remarks/>
        public TestRequestHeaderType(EmfXmlOptions opts) : base(opts) {
            ClearAttributes();
            InitAttrs();
        }

        /// <remarks/>
        public TestRequestHeaderType() : base((IEmfXML)null) {
            ClearAttributes();
            InitAttrs();
        }

        /// <remarks/>
        public TestRequestHeaderType(bool DefaultCreate, bool DefaultAttributes) : base((IEmfXML)null) {
            this._AltatecOpts.DefaultCreate = DefaultCreate;
            this._AltatecOpts.DefaultAttributes = DefaultAttributes;
            ClearAttributes();
            InitAttrs();
        }

        /// <remarks/>
        public override void _DeserializeFixParents(IEmfXML parentObj) {
            base._DeserializeFixParents(parentObj);

            if( __ConsultationID != null ) {
                __ConsultationID._DeserializeFixParents(this);
            }
            if( __EDIOrderList != null ) {
                __EDIOrderList._DeserializeFixParents(this);
            }
            if( __Requestor != null ) {
                __Requestor._DeserializeFixParents(this);
            }
            if( _AltatecOpts.Filters.SetFilter != null ) {
                if( this.NHSSpecified ) {
                    NHS = __NHS;
                }
                if( this.InnoculationRiskSpecified ) {
                    InnoculationRisk = __InnoculationRisk;
                }
                if( this.FastedSpecified ) {
                    Fasted = __Fasted;
                }
                if( this.PregnantSpecified ) {
                    Pregnant = __Pregnant;
                }
                DateLastXRay = __DateLastXRay;
                DateForTest = __DateForTest;
                Status = __Status;
                CopyTo = __CopyTo;
                DateCreated = __DateCreated;
                LastMenstualPeriod = __LastMenstualPeriod;
                ClinicalInformation = __ClinicalInformation;
                Priority = __Priority;
                LastStatusDate = __LastStatusDate;
            }
        }

        #region Properties_IsDefined
        public bool Requestor_IsDefined {
            get {
                return (__Requestor != null) ? (((( IEmfXML)Requestor))._IsDefined()) : false;
            }
        }

        public bool DateLastXRay_IsDefined {
            get {
                return (__DateLastXRay != null);
            }
        }

        public bool DateForTest_IsDefined {
            get {
                return (__DateForTest != null);
            }
        }

        public bool Status_IsDefined {
            get {
                return (__Status != null);
            }
        }

        public bool CopyTo_IsDefined {
            get {
                return (__CopyTo != null);
            }
        }

        public bool ClinicalInformation_IsDefined {
            get {
                return (__ClinicalInformation != null);
            }
        }

        public bool Priority_IsDefined {
            get {
                return (__Priority != null);
            }
        }

        public bool LastStatusDate_IsDefined {
            get {
                return (__LastStatusDate != null);
            }
        }

        public bool EDIOrderList_IsDefined {
            get {
                return (__EDIOrderList != null) ? (((( IEmfXML)EDIOrderList))._IsDefined()) : false;
            }
        }

        public bool LastMenstualPeriod_IsDefined {
            get {
                return (__LastMenstualPeriod != null);
            }
        }

        public bool ConsultationID_IsDefined {
            get {
                return (__ConsultationID != null) ? (((( IEmfXML)ConsultationID))._IsDefined()) : false;
            }
        }

        public bool DateCreated_IsDefined {
            get {
                return (__DateCreated != null);
            }
        }

        #endregion
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.vendor.example/open/MedicalRecord")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [Serializable()]
    public class EDIOrderType : IdentType {

        /// <remarks/>
        private IdentType __HeaderID;

        /// <remarks/>
        private IdentType __Provider;

        /// <remarks/>
        private EDIOrderTypeFormDestination __FormDestination;

        /// <remarks/>
        private EDIOrderTypeOrderCategory __OrderCategory;

        /// <remarks/>
        private EDIOrderTypeStatus __Status;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private bool __StatusSpecified;

        /// <remarks/>
        private string __LastStatusDate;

        /// <remarks/>
        private TestRequestTypeCollection __TestRequestList;

        #region Properties

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public IdentType HeaderID {
            get {
                if( this._AltatecOpts.DefaultCreate ) {
                    if( __HeaderID == null ) {
                        __HeaderID = new IdentType(this);
                    }
                }
                return __HeaderID;
            }
            set {
                __HeaderID = value;
                if( __HeaderID != null ) {
                    __HeaderID._DeserializeFixParents(this);
                }
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public IdentType Provider {
            get {
                if( this._AltatecOpts.DefaultCreate ) {
                    if( __Provider == null ) {
                        __Provider = new IdentType(this);
                    }
                }
                return __Provider;
            }
            set {
                __Provider = value;
                if( __Provider != null ) {
                    __Provider._DeserializeFixParents(this);
                }
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public EDIOrderTypeFormDestination FormDestination {
            get {
                if( this._AltatecOpts.DefaultCreate ) {
                    if( __FormDestination == null ) {
                        __FormDestination = new EDIOrderTypeFormDestination(this);
                    }
                }
                return __FormDestination;
            }
            set {
                __FormDestination = value;
                if( __FormDestination != null ) {
                    __FormDestination._DeserializeFixParents(this);
                }
            }
        }

        /// <remarks/>
        public EDIOrderTypeOrderCategory OrderCategory {
            get {
                if( this._AltatecOpts.Filters.GetFilter == null ) {
                    return __OrderCategory;
                } else {
                    return ( EDIOrderTypeOrderCategory )this._AltatecOpts.Filters.GetFilter(this, "OrderCategory", __OrderCategory);
                }
            }
            set {
                var t = this.SetFilter(value, "OrderCategory");
                if( t != null ) {
                    __OrderCategory = ( EDIOrderTypeOrderCategory )t;
                }
            }
        }

        /// <remarks/>
        public EDIOrderTypeStatus Status {
            get {
                if( this._AltatecOpts.Filters.GetFilter == null ) {
                    return __Status;
                } else {
                    return ( EDIOrderTypeStatus )this._AltatecOpts.Filters.GetFilter(this, "Status", __Status);
                }
            }
            set {
                {
                    var t = this.SetFilter(value, "Status");
                    if( t != null ) {
                        __Status = ( EDIOrderTypeStatus )t;
                    }
                    this.StatusSpecified = (t != null);
                }
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool StatusSpecified {
            get {
                return this.__StatusSpecified;
            }
            set {
                this.__StatusSpecified = value;
            }
        }

        /// <remarks/>
        public string LastStatusDate {
            get {
                if( this._AltatecOpts.Filters.GetFilter == null ) {
                    return __LastStatusDate;
                } else {
                    return ( string )this._AltatecOpts.Filters.GetFilter(this, "LastStatusDate", __LastStatusDate);
                }
            }
            set {
                var t = this.SetFilter(value, "LastStatusDate");
                if( t != null ) {
                    __LastStatusDate = ( string )t;
                }
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute("TestRequestList")]
        [System.Xml.Serialization.XmlArrayItemAttribute("TestRequest", IsNullable=false)]
        public TestRequestType[] _TestRequestList {
            get {
                return TestRequestTypeCollection.ToArray(__TestRequestList);
            }
            set {
                __TestRequestList = TestRequestTypeCollection.FromArray(value);
                if( __TestRequestList != null ) {
                    __TestRequestList._DeserializeFixParents(this);
                }
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public TestRequestTypeCollection TestRequestList {
            get {
                if( __TestRequestList == null ) {
                    __TestRequestList = new TestRequestTypeCollection(this);
                }
                return __TestRequestList;
            }
            set {
                __TestRequestList = value;
                if( __TestRequestList != null ) {
                    __TestRequestList._DeserializeFixParents(this);
                }
            }
        }
        #endregion

        /// <remarks/>
        public override string Xml {
            get {
                return EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }

        /// <remarks/>
        public static EDIOrderType FromXml(string Xml) {
            var obj = (EDIOrderType)EmfXMLSerializer.FromXml(Xml, typeof(EDIOrderType));
            obj._DeserializeFixParents(null);
            return obj;
        }

        /// <remarks/>
        public static EDIOrderType FromXml(string Xml, EmfXmlOptions xmlOptions) {
            var obj = (EDIOrderType)EmfXMLSerializer.FromXml(Xml, typeof(EDIOrderType));
            obj._AltatecOpts = xmlOptions;
            obj._DeserializeFixParents(null);
            return obj;
        }

        /// <remarks/>
        public static EDIOrderType FromLegacyXml(string Xml, EmfXmlOptions xmlOptions) {
            var obj = new EDIOrderType(xmlOptions);
            EmfXMLSerializer.FromLegacyXml(Xml, obj);
            return obj;
        }

        /// <remarks/>
        public static EDIOrderType FromLegacyXml(string Xml) {
            var obj = new EDIOrderType(true, false);
            EmfXMLSerializer.FromLegacyXml(Xml, obj);
            return obj;
        }

        /// <remarks/>
        public override void InitAttrs() {
            base.InitAttrs();
        }

        /// <remarks/>
        public override void ClearAttributes() {
            base.ClearAttributes();
            this.StatusSpecified = false;
        }

        /// <remarks/>
        public EDIOrderType(IEmfXML parentObj) : base(parentObj) {
            ClearAttributes();
            InitAttrs();
        }

        /// <remarks/>
        public EDIOrderType(EmfXmlOptions opts) : base(opts) {
            ClearAttributes();
            InitAttrs();
        }

        /// <remarks/>
        public EDIOrderType() : base((IEmfXML)null) {
            ClearAttributes();
            InitAttrs();
        }

        /// <remarks/>
        public EDIOrderType(bool DefaultCreate, bool DefaultAttributes) : base((IEmfXML)null) {
            this._AltatecOpts.DefaultCreate = DefaultCreate;
            this._AltatecOpts.DefaultAttributes = DefaultAttributes;
            ClearAttributes();
            InitAttrs();
        }

        /// <remarks/>
        public override void _DeserializeFixParents(IEmfXML parentObj) {
            base._DeserializeFixParents(parentObj);

            if( __TestRequestList != null ) {
                __TestRequestList._DeserializeFixParents(this);
            }
            if( __Provider != null ) {
                __Provider._DeserializeFixParents(this);
            }
            if( __HeaderID != null ) {
                __HeaderID._DeserializeFixParents(this);
            }
            if( __FormDestination != null ) {
                __FormDestination._DeserializeFixParents(this);
            }
            if( _AltatecOpts.Filters.SetFilter != null ) {
                if( this.StatusSpecified ) {
                    Status = __Status;
                }
                OrderCategory = __OrderCategory;
                LastStatusDate = __LastStatusDate;
            }
        }

        #region Properties_IsDefined
        public bool FormDestination_IsDefined {
            get {
                return (__FormDestination != null) ? (((( IEmfXML)FormDestination))._IsDefined()) : false;
            }
        }

        public bool Provider_IsDefined {
            get {
                return (__Provider != null) ? (((( IEmfXML)Provider))._IsDefined()) : false;
            }
        }

        public bool LastStatusDate_IsDefined {
            get {
                return (__LastStatusDate != null);
            }
        }

        public bool HeaderID_IsDefined {
            get {
                return (__HeaderID != null) ? (((( IEmfXML)HeaderID))._IsDefined()) : false;
            }
        }

        public bool TestRequestList_IsDefined {
            get {
                return (__TestRequestList != null) ? (((( IEmfXML)TestRequestList))._IsDefined()) : false;
            }
        }

        #endregion
    }
}

#pragma warning restore 1591
