namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35 {
    using System.Xml.Serialization;
    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using Altatec.MessageFramework.Xml;
    
    
    /// <summary>
    /// XML type: TestRequestHeaderType
    /// </summary>
    [DesignerCategory("code")]
    [Serializable()]
    [DebuggerStepThrough()]
    [XmlType(Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    public class TestRequestHeaderType : IdentType {
        
        private IdentType __Requestor;
        
        private IdentType __ConsultationID;
        
        private string __DateCreated;
        
        private string __DateForTest;
        
        private string __DateLastXRay;
        
        private object __Status;
        
        private string __LastStatusDate;
        
        private string __CopyTo;
        
        private TestRequestHeaderTypeNHS __NHS;
        
        private bool __NHSSpecified = false;
        
        private string __Priority;
        
        private TestRequestHeaderTypeInnoculationRisk __InnoculationRisk;
        
        private bool __InnoculationRiskSpecified = false;
        
        private TestRequestHeaderTypeFasted __Fasted;
        
        private bool __FastedSpecified = false;
        
        private string __LastMenstualPeriod;
        
        private string __ClinicalInformation;
        
        private TestRequestHeaderTypePregnant __Pregnant;
        
        private bool __PregnantSpecified = false;
        
        private EDIOrderTypeCollection __EDIOrderList;
        

        [XmlElement("Requestor", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public IdentType Requestor {
            get {
                if (_AltatecOpts.DefaultCreate) {
                    if ((__Requestor == null)) {
                        __Requestor = new IdentType(this);
                    }
                }
                return __Requestor;
            }
            set {
                __Requestor = value;
                if ((__Requestor != null)) {
                    __Requestor._DeserializeFixParents(this);
                }
            }
        }
        
        [XmlElement("ConsultationID", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public IdentType ConsultationID {
            get {
                if (_AltatecOpts.DefaultCreate) {
                    if ((__ConsultationID == null)) {
                        __ConsultationID = new IdentType(this);
                    }
                }
                return __ConsultationID;
            }
            set {
                __ConsultationID = value;
                if ((__ConsultationID != null)) {
                    __ConsultationID._DeserializeFixParents(this);
                }
            }
        }
        
        public string DateCreated {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return __DateCreated;
                }
                else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "DateCreated", __DateCreated)));
                }
            }
            set {
                object tmp = SetFilter(value, "DateCreated");
                if ((tmp != null)) {
                    __DateCreated = ((string)(tmp));
                }
            }
        }
        
        public string DateForTest {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return __DateForTest;
                }
                else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "DateForTest", __DateForTest)));
                }
            }
            set {
                object tmp = SetFilter(value, "DateForTest");
                if ((tmp != null)) {
                    __DateForTest = ((string)(tmp));
                }
            }
        }
        
        public string DateLastXRay {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return __DateLastXRay;
                }
                else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "DateLastXRay", __DateLastXRay)));
                }
            }
            set {
                object tmp = SetFilter(value, "DateLastXRay");
                if ((tmp != null)) {
                    __DateLastXRay = ((string)(tmp));
                }
            }
        }
        
        public object Status {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return __Status;
                }
                else {
                    return ((object)(this._AltatecOpts.Filters.GetFilter(this, "Status", __Status)));
                }
            }
            set {
                object tmp = SetFilter(value, "Status");
                if ((tmp != null)) {
                    __Status = ((object)(tmp));
                }
            }
        }
        
        public string LastStatusDate {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return __LastStatusDate;
                }
                else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "LastStatusDate", __LastStatusDate)));
                }
            }
            set {
                object tmp = SetFilter(value, "LastStatusDate");
                if ((tmp != null)) {
                    __LastStatusDate = ((string)(tmp));
                }
            }
        }
        
        public string CopyTo {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return __CopyTo;
                }
                else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "CopyTo", __CopyTo)));
                }
            }
            set {
                object tmp = SetFilter(value, "CopyTo");
                if ((tmp != null)) {
                    __CopyTo = ((string)(tmp));
                }
            }
        }
        
        public TestRequestHeaderTypeNHS NHS {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return __NHS;
                }
                else {
                    return ((TestRequestHeaderTypeNHS)(this._AltatecOpts.Filters.GetFilter(this, "NHS", __NHS)));
                }
            }
            set {
                object tmp = SetFilter(value, "NHS");
                if ((tmp != null)) {
                    __NHS = ((TestRequestHeaderTypeNHS)(tmp));
                }
                NHSSpecified = (tmp != null);
            }
        }
        
        [XmlIgnore()]
        public bool NHSSpecified {
            get {
                return __NHSSpecified;
            }
            set {
                __NHSSpecified = value;
            }
        }
        
        [XmlElement("Priority", DataType="integer", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string Priority {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return __Priority;
                }
                else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "Priority", __Priority)));
                }
            }
            set {
                object tmp = SetFilter(value, "Priority");
                if ((tmp != null)) {
                    __Priority = ((string)(tmp));
                }
            }
        }
        
        public TestRequestHeaderTypeInnoculationRisk InnoculationRisk {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return __InnoculationRisk;
                }
                else {
                    return ((TestRequestHeaderTypeInnoculationRisk)(this._AltatecOpts.Filters.GetFilter(this, "InnoculationRisk", __InnoculationRisk)));
                }
            }
            set {
                object tmp = SetFilter(value, "InnoculationRisk");
                if ((tmp != null)) {
                    __InnoculationRisk = ((TestRequestHeaderTypeInnoculationRisk)(tmp));
                }
                InnoculationRiskSpecified = (tmp != null);
            }
        }
        
        [XmlIgnore()]
        public bool InnoculationRiskSpecified {
            get {
                return __InnoculationRiskSpecified;
            }
            set {
                __InnoculationRiskSpecified = value;
            }
        }
        
        public TestRequestHeaderTypeFasted Fasted {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return __Fasted;
                }
                else {
                    return ((TestRequestHeaderTypeFasted)(this._AltatecOpts.Filters.GetFilter(this, "Fasted", __Fasted)));
                }
            }
            set {
                object tmp = SetFilter(value, "Fasted");
                if ((tmp != null)) {
                    __Fasted = ((TestRequestHeaderTypeFasted)(tmp));
                }
                FastedSpecified = (tmp != null);
            }
        }
        
        [XmlIgnore()]
        public bool FastedSpecified {
            get {
                return __FastedSpecified;
            }
            set {
                __FastedSpecified = value;
            }
        }
        
        public string LastMenstualPeriod {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return __LastMenstualPeriod;
                }
                else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "LastMenstualPeriod", __LastMenstualPeriod)));
                }
            }
            set {
                object tmp = SetFilter(value, "LastMenstualPeriod");
                if ((tmp != null)) {
                    __LastMenstualPeriod = ((string)(tmp));
                }
            }
        }
        
        public string ClinicalInformation {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return __ClinicalInformation;
                }
                else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "ClinicalInformation", __ClinicalInformation)));
                }
            }
            set {
                object tmp = SetFilter(value, "ClinicalInformation");
                if ((tmp != null)) {
                    __ClinicalInformation = ((string)(tmp));
                }
            }
        }
        
        public TestRequestHeaderTypePregnant Pregnant {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return __Pregnant;
                }
                else {
                    return ((TestRequestHeaderTypePregnant)(this._AltatecOpts.Filters.GetFilter(this, "Pregnant", __Pregnant)));
                }
            }
            set {
                object tmp = SetFilter(value, "Pregnant");
                if ((tmp != null)) {
                    __Pregnant = ((TestRequestHeaderTypePregnant)(tmp));
                }
                PregnantSpecified = (tmp != null);
            }
        }
        
        [XmlIgnore()]
        public bool PregnantSpecified {
            get {
                return __PregnantSpecified;
            }
            set {
                __PregnantSpecified = value;
            }
        }
        
        /// <summary>
        /// Container for EDIOrder[]. Used to generate properly shaped XML.
        /// </summary>
        [XmlArray("EDIOrderList")]
        [XmlArrayItem("EDIOrder", IsNullable=false)]
        public EDIOrderType[] _EDIOrderList {
            get {
                return EDIOrderTypeCollection.ToArray(__EDIOrderList);
            }
            set {
                __EDIOrderList = EDIOrderTypeCollection.FromArray(value);
                if ((__EDIOrderList != null)) {
                    __EDIOrderList._DeserializeFixParents(this);
                }
            }
        }
        
        [XmlIgnore()]
        public EDIOrderTypeCollection EDIOrderList {
            get {
                if ((__EDIOrderList == null)) {
                    __EDIOrderList = new EDIOrderTypeCollection(this);
                }
                return __EDIOrderList;
            }
            set {
                __EDIOrderList = value;
                if ((__EDIOrderList != null)) {
                    __EDIOrderList._DeserializeFixParents(this);
                }
            }
        }

		public override string Xml {
			get{ return EmfXMLSerializer.ToXml(this, this.GetType());}
		}

		public static TestRequestHeaderType FromXml(string Xml){
			TestRequestHeaderType obj = (TestRequestHeaderType) EmfXMLSerializer.FromXml(Xml, typeof(TestRequestHeaderType));
			obj._DeserializeFixParents(null);
			return obj;
		}

		public static TestRequestHeaderType FromXml(string Xml, EmfXmlOptions xmlOptions){
			TestRequestHeaderType obj = (TestRequestHeaderType) EmfXMLSerializer.FromXml(Xml, typeof(TestRequestHeaderType));
			obj._AltatecOpts = xmlOptions;
			obj._DeserializeFixParents(null);
			return obj;
		}

		public static TestRequestHeaderType FromLegacyXml(string Xml, EmfXmlOptions xmlOptions){
			TestRequestHeaderType obj = new TestRequestHeaderType(xmlOptions);
			EmfXMLSerializer.FromLegacyXml(Xml, obj);
			return obj;
		}

		public static TestRequestHeaderType FromLegacyXml(string Xml){
			TestRequestHeaderType obj = new TestRequestHeaderType(true, false);
			EmfXMLSerializer.FromLegacyXml(Xml, obj);
			return obj;
		}

        public override void InitAttrs() {
            base.InitAttrs();
        }

        public override void ClearAttributes() {
            base.ClearAttributes();
            NHSSpecified = false;
            InnoculationRiskSpecified = false;
            FastedSpecified = false;
            PregnantSpecified = false;
        }

        public TestRequestHeaderType(IEmfXML parentObj): 
                base(parentObj) {
            this.ClearAttributes();
            this.InitAttrs();
        }

        public TestRequestHeaderType(EmfXmlOptions opts): 
                base(opts) {
            this.ClearAttributes();
            this.InitAttrs();
        }

        public TestRequestHeaderType(): 
                base(((IEmfXML)(null))) {
            this.ClearAttributes();
            this.InitAttrs();
        }

        public TestRequestHeaderType(bool DefaultCreate, bool DefaultAttributes): 
                base(((IEmfXML)(null))) {
            this._AltatecOpts.DefaultCreate = DefaultCreate;
            this._AltatecOpts.DefaultAttributes = DefaultAttributes;
            this.ClearAttributes();
            this.InitAttrs();
        }

        public override void _DeserializeFixParents(IEmfXML parentObj) {
            base._DeserializeFixParents(parentObj);
            if ((this.__ConsultationID != null)) {
                this.__ConsultationID._DeserializeFixParents(this);
            }
            if ((this.__EDIOrderList != null)) {
                this.__EDIOrderList._DeserializeFixParents(this);
            }
            if ((this.__Requestor != null)) {
                this.__Requestor._DeserializeFixParents(this);
            }
            if ((this._AltatecOpts.Filters.SetFilter != null)) {
                if (this.NHSSpecified) {
                    this.NHS = this.__NHS;
                }
                if (this.InnoculationRiskSpecified) {
                    this.InnoculationRisk = this.__InnoculationRisk;
                }
                if (this.FastedSpecified) {
                    this.Fasted = this.__Fasted;
                }
                if (this.PregnantSpecified) {
                    this.Pregnant = this.__Pregnant;
                }
                this.DateLastXRay = this.__DateLastXRay;
                this.DateForTest = this.__DateForTest;
                this.Status = this.__Status;
                this.CopyTo = this.__CopyTo;
                this.DateCreated = this.__DateCreated;
                this.LastMenstualPeriod = this.__LastMenstualPeriod;
                this.ClinicalInformation = this.__ClinicalInformation;
                this.Priority = this.__Priority;
                this.LastStatusDate = this.__LastStatusDate;
            }
        }

        public bool Requestor_IsDefined {
            get {
                if ((this.__Requestor == null)) {
                    return false;
                }
                if ((this.__Requestor != null)) {
                    return ((IEmfXML)(this.__Requestor))._IsDefined();
                }
                return true;
            }
        }

        public bool DateLastXRay_IsDefined {
            get {
                return (this.__DateLastXRay != null);
            }
        }

        public bool DateForTest_IsDefined {
            get {
                return (this.__DateForTest != null);
            }
        }

        public bool Status_IsDefined {
            get {
                return (this.__Status != null);
            }
        }

        public bool CopyTo_IsDefined {
            get {
                return (this.__CopyTo != null);
            }
        }

        public bool ClinicalInformation_IsDefined {
            get {
                return (this.__ClinicalInformation != null);
            }
        }

        public bool Priority_IsDefined {
            get {
                return (this.__Priority != null);
            }
        }

        public bool LastStatusDate_IsDefined {
            get {
                return (this.__LastStatusDate != null);
            }
        }

        public bool EDIOrderList_IsDefined {
            get {
                if ((this.__EDIOrderList == null)) {
                    return false;
                }
                if ((this.__EDIOrderList != null)) {
                    return ((IEmfXML)(this.__EDIOrderList))._IsDefined();
                }
                return true;
            }
        }

        public bool LastMenstualPeriod_IsDefined {
            get {
                return (this.__LastMenstualPeriod != null);
            }
        }

        public bool ConsultationID_IsDefined {
            get {
                if ((this.__ConsultationID == null)) {
                    return false;
                }
                if ((this.__ConsultationID != null)) {
                    return ((IEmfXML)(this.__ConsultationID))._IsDefined();
                }
                return true;
            }
        }

        public bool DateCreated_IsDefined {
            get {
                return (this.__DateCreated != null);
            }
        }
    }

    /// <summary>
    /// XML type: EDIOrderType
    /// </summary>
    [DesignerCategory("code")]
    [Serializable()]
    [DebuggerStepThrough()]
    [XmlType(Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    public class EDIOrderType : IdentType {
        
        private IdentType __HeaderID;
        
        private IdentType __Provider;
        
        private EDIOrderTypeFormDestination __FormDestination;
        
        private EDIOrderTypeOrderCategory __OrderCategory;
        
        private EDIOrderTypeStatus __Status;
        
        private bool __StatusSpecified = false;
        
        private string __LastStatusDate;
        
        private TestRequestTypeCollection __TestRequestList;
        

        [XmlElement("HeaderID", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public IdentType HeaderID {
            get {
                if (_AltatecOpts.DefaultCreate) {
                    if ((__HeaderID == null)) {
                        __HeaderID = new IdentType(this);
                    }
                }
                return __HeaderID;
            }
            set {
                __HeaderID = value;
                if ((__HeaderID != null)) {
                    __HeaderID._DeserializeFixParents(this);
                }
            }
        }
        
        [XmlElement("Provider", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public IdentType Provider {
            get {
                if (_AltatecOpts.DefaultCreate) {
                    if ((__Provider == null)) {
                        __Provider = new IdentType(this);
                    }
                }
                return __Provider;
            }
            set {
                __Provider = value;
                if ((__Provider != null)) {
                    __Provider._DeserializeFixParents(this);
                }
            }
        }
        
        [XmlElement("FormDestination", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public EDIOrderTypeFormDestination FormDestination {
            get {
                if (_AltatecOpts.DefaultCreate) {
                    if ((__FormDestination == null)) {
                        __FormDestination = new EDIOrderTypeFormDestination(this);
                    }
                }
                return __FormDestination;
            }
            set {
                __FormDestination = value;
                if ((__FormDestination != null)) {
                    __FormDestination._DeserializeFixParents(this);
                }
            }
        }
        
        public EDIOrderTypeOrderCategory OrderCategory {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return __OrderCategory;
                }
                else {
                    return ((EDIOrderTypeOrderCategory)(this._AltatecOpts.Filters.GetFilter(this, "OrderCategory", __OrderCategory)));
                }
            }
            set {
                object tmp = SetFilter(value, "OrderCategory");
                if ((tmp != null)) {
                    __OrderCategory = ((EDIOrderTypeOrderCategory)(tmp));
                }
            }
        }
        
        public EDIOrderTypeStatus Status {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return __Status;
                }
                else {
                    return ((EDIOrderTypeStatus)(this._AltatecOpts.Filters.GetFilter(this, "Status", __Status)));
                }
            }
            set {
                object tmp = SetFilter(value, "Status");
                if ((tmp != null)) {
                    __Status = ((EDIOrderTypeStatus)(tmp));
                }
                StatusSpecified = (tmp != null);
            }
        }
        
        [XmlIgnore()]
        public bool StatusSpecified {
            get {
                return __StatusSpecified;
            }
            set {
                __StatusSpecified = value;
            }
        }
        
        public string LastStatusDate {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return __LastStatusDate;
                }
                else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "LastStatusDate", __LastStatusDate)));
                }
            }
            set {
                object tmp = SetFilter(value, "LastStatusDate");
                if ((tmp != null)) {
                    __LastStatusDate = ((string)(tmp));
                }
            }
        }
        
        /// <summary>
        /// Container for TestRequest[]. Used to generate properly shaped XML.
        /// </summary>
        [XmlArray("TestRequestList")]
        [XmlArrayItem("TestRequest", IsNullable=false)]
        public TestRequestType[] _TestRequestList {
            get {
                return TestRequestTypeCollection.ToArray(__TestRequestList);
            }
            set {
                __TestRequestList = TestRequestTypeCollection.FromArray(value);
                if ((__TestRequestList != null)) {
                    __TestRequestList._DeserializeFixParents(this);
                }
            }
        }
        
        [XmlIgnore()]
        public TestRequestTypeCollection TestRequestList {
            get {
                if ((__TestRequestList == null)) {
                    __TestRequestList = new TestRequestTypeCollection(this);
                }
                return __TestRequestList;
            }
            set {
                __TestRequestList = value;
                if ((__TestRequestList != null)) {
                    __TestRequestList._DeserializeFixParents(this);
                }
            }
        }

		public override string Xml {
			get{ return EmfXMLSerializer.ToXml(this, this.GetType());}
		}

		public static EDIOrderType FromXml(string Xml){
			EDIOrderType obj = (EDIOrderType) EmfXMLSerializer.FromXml(Xml, typeof(EDIOrderType));
			obj._DeserializeFixParents(null);
			return obj;
		}

		public static EDIOrderType FromXml(string Xml, EmfXmlOptions xmlOptions){
			EDIOrderType obj = (EDIOrderType) EmfXMLSerializer.FromXml(Xml, typeof(EDIOrderType));
			obj._AltatecOpts = xmlOptions;
			obj._DeserializeFixParents(null);
			return obj;
		}

		public static EDIOrderType FromLegacyXml(string Xml, EmfXmlOptions xmlOptions){
			EDIOrderType obj = new EDIOrderType(xmlOptions);
			EmfXMLSerializer.FromLegacyXml(Xml, obj);
			return obj;
		}

		public static EDIOrderType FromLegacyXml(string Xml){
			EDIOrderType obj = new EDIOrderType(true, false);
			EmfXMLSerializer.FromLegacyXml(Xml, obj);
			return obj;
		}

        public override void InitAttrs() {
            base.InitAttrs();
        }

        public override void ClearAttributes() {
            base.ClearAttributes();
            StatusSpecified = false;
        }

        public EDIOrderType(IEmfXML parentObj): 
                base(parentObj) {
            this.ClearAttributes();
            this.InitAttrs();
        }

        public EDIOrderType(EmfXmlOptions opts): 
                base(opts) {
            this.ClearAttributes();
            this.InitAttrs();
        }

        public EDIOrderType(): 
                base(((IEmfXML)(null))) {
            this.ClearAttributes();
            this.InitAttrs();
        }

        public EDIOrderType(bool DefaultCreate, bool DefaultAttributes): 
                base(((IEmfXML)(null))) {
            this._AltatecOpts.DefaultCreate = DefaultCreate;
            this._AltatecOpts.DefaultAttributes = DefaultAttributes;
            this.ClearAttributes();
            this.InitAttrs();
        }

        public override void _DeserializeFixParents(IEmfXML parentObj) {
            base._DeserializeFixParents(parentObj);
            if ((this.__TestRequestList != null)) {
                this.__TestRequestList._DeserializeFixParents(this);
            }
            if ((this.__Provider != null)) {
                this.__Provider._DeserializeFixParents(this);
            }
            if ((this.__HeaderID != null)) {
                this.__HeaderID._DeserializeFixParents(this);
            }
            if ((this.__FormDestination != null)) {
                this.__FormDestination._DeserializeFixParents(this);
            }
            if ((this._AltatecOpts.Filters.SetFilter != null)) {
                if (this.StatusSpecified) {
                    this.Status = this.__Status;
                }
                this.OrderCategory = this.__OrderCategory;
                this.LastStatusDate = this.__LastStatusDate;
            }
        }

        public bool FormDestination_IsDefined {
            get {
                if ((this.__FormDestination == null)) {
                    return false;
                }
                if ((this.__FormDestination != null)) {
                    return ((IEmfXML)(this.__FormDestination))._IsDefined();
                }
                return true;
            }
        }

        public bool Provider_IsDefined {
            get {
                if ((this.__Provider == null)) {
                    return false;
                }
                if ((this.__Provider != null)) {
                    return ((IEmfXML)(this.__Provider))._IsDefined();
                }
                return true;
            }
        }

        public bool LastStatusDate_IsDefined {
            get {
                return (this.__LastStatusDate != null);
            }
        }

        public bool HeaderID_IsDefined {
            get {
                if ((this.__HeaderID == null)) {
                    return false;
                }
                if ((this.__HeaderID != null)) {
                    return ((IEmfXML)(this.__HeaderID))._IsDefined();
                }
                return true;
            }
        }

        public bool TestRequestList_IsDefined {
            get {
                if ((this.__TestRequestList == null)) {
                    return false;
                }
                if ((this.__TestRequestList != null)) {
                    return ((IEmfXML)(this.__TestRequestList))._IsDefined();
                }
                return true;
            }
        }
    }
}
