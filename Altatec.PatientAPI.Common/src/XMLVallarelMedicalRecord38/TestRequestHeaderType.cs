namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38 {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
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

        private bool __NHSSpecified;

        private string __Priority;

        private TestRequestHeaderTypeInnoculationRisk __InnoculationRisk;

        private bool __InnoculationRiskSpecified;

        private TestRequestHeaderTypeFasted __Fasted;

        private bool __FastedSpecified;

        private string __LastMenstualPeriod;

        private string __ClinicalInformation;

        private TestRequestHeaderTypePregnant __Pregnant;

        private bool __PregnantSpecified;

        private EDIOrderTypeCollection __EDIOrderList;

        [System.Xml.Serialization.XmlElement("Requestor", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public IdentType Requestor {
            get {
                if ((base._AltatecOpts.DefaultCreate && (__Requestor == null))) {
                    __Requestor = new IdentType(this);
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
        
        [System.Xml.Serialization.XmlElement("ConsultationID", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public IdentType ConsultationID {
            get {
                if ((base._AltatecOpts.DefaultCreate && (__ConsultationID == null))) {
                    __ConsultationID = new IdentType(this);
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
                if ((base._AltatecOpts.Filters.GetFilter == null)) {
                    return __DateCreated;
                }
                return ((string)(base._AltatecOpts.Filters.GetFilter(this, "DateCreated", __DateCreated)));
            }
            set {
                object vrComputedFilter = base.SetFilter(value, "DateCreated");
                if ((vrComputedFilter != null)) {
                    __DateCreated = ((string)(vrComputedFilter));
                }
            }
        }

        public string DateForTest {
            get {
                if ((base._AltatecOpts.Filters.GetFilter == null)) {
                    return __DateForTest;
                }
                return ((string)(base._AltatecOpts.Filters.GetFilter(this, "DateForTest", __DateForTest)));
            }
            set {
                object vrComputedFilter = base.SetFilter(value, "DateForTest");
                if ((vrComputedFilter != null)) {
                    __DateForTest = ((string)(vrComputedFilter));
                }
            }
        }

        public string DateLastXRay {
            get {
                if ((base._AltatecOpts.Filters.GetFilter == null)) {
                    return __DateLastXRay;
                }
                return ((string)(base._AltatecOpts.Filters.GetFilter(this, "DateLastXRay", __DateLastXRay)));
            }
            set {
                object vrComputedFilter = base.SetFilter(value, "DateLastXRay");
                if ((vrComputedFilter != null)) {
                    __DateLastXRay = ((string)(vrComputedFilter));
                }
            }
        }

        public object Status {
            get {
                if ((base._AltatecOpts.Filters.GetFilter == null)) {
                    return __Status;
                }
                return ((object)(base._AltatecOpts.Filters.GetFilter(this, "Status", __Status)));
            }
            set {
                object vrComputedFilter = base.SetFilter(value, "Status");
                if ((vrComputedFilter != null)) {
                    __Status = ((object)(vrComputedFilter));
                }
            }
        }

        public string LastStatusDate {
            get {
                if ((base._AltatecOpts.Filters.GetFilter == null)) {
                    return __LastStatusDate;
                }
                return ((string)(base._AltatecOpts.Filters.GetFilter(this, "LastStatusDate", __LastStatusDate)));
            }
            set {
                object vrComputedFilter = base.SetFilter(value, "LastStatusDate");
                if ((vrComputedFilter != null)) {
                    __LastStatusDate = ((string)(vrComputedFilter));
                }
            }
        }

        public string CopyTo {
            get {
                if ((base._AltatecOpts.Filters.GetFilter == null)) {
                    return __CopyTo;
                }
                return ((string)(base._AltatecOpts.Filters.GetFilter(this, "CopyTo", __CopyTo)));
            }
            set {
                object vrComputedFilter = base.SetFilter(value, "CopyTo");
                if ((vrComputedFilter != null)) {
                    __CopyTo = ((string)(vrComputedFilter));
                }
            }
        }

        public TestRequestHeaderTypeNHS NHS {
            get {
                if ((base._AltatecOpts.Filters.GetFilter == null)) {
                    return __NHS;
                }
                return ((TestRequestHeaderTypeNHS)(base._AltatecOpts.Filters.GetFilter(this, "NHS", __NHS)));
            }
            set {
                object vrComputedFilter = base.SetFilter(value, "NHS");
                if ((vrComputedFilter != null)) {
                    __NHS = ((TestRequestHeaderTypeNHS)(vrComputedFilter));
                }
                this.NHSSpecified = (vrComputedFilter != null);
            }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public bool NHSSpecified {
            get {
                return this.__NHSSpecified;
            }
            set {
                this.__NHSSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElement(DataType="integer", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string Priority {
            get {
                if ((base._AltatecOpts.Filters.GetFilter == null)) {
                    return __Priority;
                }
                return ((string)(base._AltatecOpts.Filters.GetFilter(this, "Priority", __Priority)));
            }
            set {
                object vrComputedFilter = base.SetFilter(value, "Priority");
                if ((vrComputedFilter != null)) {
                    __Priority = ((string)(vrComputedFilter));
                }
            }
        }

        public TestRequestHeaderTypeInnoculationRisk InnoculationRisk {
            get {
                if ((base._AltatecOpts.Filters.GetFilter == null)) {
                    return __InnoculationRisk;
                }
                return ((TestRequestHeaderTypeInnoculationRisk)(base._AltatecOpts.Filters.GetFilter(this, "InnoculationRisk", __InnoculationRisk)));
            }
            set {
                object vrComputedFilter = base.SetFilter(value, "InnoculationRisk");
                if ((vrComputedFilter != null)) {
                    __InnoculationRisk = ((TestRequestHeaderTypeInnoculationRisk)(vrComputedFilter));
                }
                this.InnoculationRiskSpecified = (vrComputedFilter != null);
            }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public bool InnoculationRiskSpecified {
            get {
                return this.__InnoculationRiskSpecified;
            }
            set {
                this.__InnoculationRiskSpecified = value;
            }
        }

        public TestRequestHeaderTypeFasted Fasted {
            get {
                if ((base._AltatecOpts.Filters.GetFilter == null)) {
                    return __Fasted;
                }
                return ((TestRequestHeaderTypeFasted)(base._AltatecOpts.Filters.GetFilter(this, "Fasted", __Fasted)));
            }
            set {
                object vrComputedFilter = base.SetFilter(value, "Fasted");
                if ((vrComputedFilter != null)) {
                    __Fasted = ((TestRequestHeaderTypeFasted)(vrComputedFilter));
                }
                this.FastedSpecified = (vrComputedFilter != null);
            }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public bool FastedSpecified {
            get {
                return this.__FastedSpecified;
            }
            set {
                this.__FastedSpecified = value;
            }
        }

        public string LastMenstualPeriod {
            get {
                if ((base._AltatecOpts.Filters.GetFilter == null)) {
                    return __LastMenstualPeriod;
                }
                return ((string)(base._AltatecOpts.Filters.GetFilter(this, "LastMenstualPeriod", __LastMenstualPeriod)));
            }
            set {
                object vrComputedFilter = base.SetFilter(value, "LastMenstualPeriod");
                if ((vrComputedFilter != null)) {
                    __LastMenstualPeriod = ((string)(vrComputedFilter));
                }
            }
        }

        public string ClinicalInformation {
            get {
                if ((base._AltatecOpts.Filters.GetFilter == null)) {
                    return __ClinicalInformation;
                }
                return ((string)(base._AltatecOpts.Filters.GetFilter(this, "ClinicalInformation", __ClinicalInformation)));
            }
            set {
                object vrComputedFilter = base.SetFilter(value, "ClinicalInformation");
                if ((vrComputedFilter != null)) {
                    __ClinicalInformation = ((string)(vrComputedFilter));
                }
            }
        }

        public TestRequestHeaderTypePregnant Pregnant {
            get {
                if ((base._AltatecOpts.Filters.GetFilter == null)) {
                    return __Pregnant;
                }
                return ((TestRequestHeaderTypePregnant)(base._AltatecOpts.Filters.GetFilter(this, "Pregnant", __Pregnant)));
            }
            set {
                object vrComputedFilter = base.SetFilter(value, "Pregnant");
                if ((vrComputedFilter != null)) {
                    __Pregnant = ((TestRequestHeaderTypePregnant)(vrComputedFilter));
                }
                this.PregnantSpecified = (vrComputedFilter != null);
            }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public bool PregnantSpecified {
            get {
                return this.__PregnantSpecified;
            }
            set {
                this.__PregnantSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlArray("EDIOrderList")]
        [System.Xml.Serialization.XmlArrayItem("EDIOrder", IsNullable=false)]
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

        [System.Xml.Serialization.XmlIgnore()]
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
            get {
                return Altatec.MessageFramework.Xml.EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }
        
        public static TestRequestHeaderType FromXml(string Xml) {
            TestRequestHeaderType newObj = ((TestRequestHeaderType)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(TestRequestHeaderType))));
            newObj._DeserializeFixParents(null);
            return newObj;
        }
        
        public static TestRequestHeaderType FromXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            TestRequestHeaderType newObj = ((TestRequestHeaderType)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(TestRequestHeaderType))));
            newObj._AltatecOpts = xmlOptions;
            newObj._DeserializeFixParents(null);
            return newObj;
        }
        
        public static TestRequestHeaderType FromLegacyXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            TestRequestHeaderType newObj = new TestRequestHeaderType(xmlOptions);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, newObj);
            return newObj;
        }
        
        public static TestRequestHeaderType FromLegacyXml(string Xml) {
            TestRequestHeaderType newObj = new TestRequestHeaderType(true, false);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, newObj);
            return newObj;
        }
        
        public override void InitAttrs() {
            base.InitAttrs();
        }
        
        public override void ClearAttributes() {
            base.ClearAttributes();
            this.NHSSpecified = false;
            this.InnoculationRiskSpecified = false;
            this.FastedSpecified = false;
            this.PregnantSpecified = false;
        }

        public TestRequestHeaderType(Altatec.MessageFramework.Xml.IEmfXML parentObj) : 
                base(parentObj) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public TestRequestHeaderType(Altatec.MessageFramework.Xml.EmfXmlOptions opts) : 
                base(opts) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public TestRequestHeaderType() : 
                base(null) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public TestRequestHeaderType(bool DefaultCreate, bool DefaultAttributes) : 
                base(null) {
            base._AltatecOpts.DefaultCreate = DefaultCreate;
            base._AltatecOpts.DefaultAttributes = DefaultAttributes;
            this.ClearAttributes();
            this.InitAttrs();
        }

        public override void _DeserializeFixParents(Altatec.MessageFramework.Xml.IEmfXML parentObj) {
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
            if ((base._AltatecOpts.Filters.SetFilter != null)) {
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
                    return this.__Requestor._IsDefined();
                }
                return true;
            }
        }

    public bool DateLastXRay_IsDefined {
            get {
                return this.__DateLastXRay != null;
            }
        }

    public bool DateForTest_IsDefined {
            get {
                return this.__DateForTest != null;
            }
        }

    public bool Status_IsDefined {
            get {
                return this.__Status != null;
            }
        }

    public bool CopyTo_IsDefined {
            get {
                return this.__CopyTo != null;
            }
        }

    public bool ClinicalInformation_IsDefined {
            get {
                return this.__ClinicalInformation != null;
            }
        }

    public bool Priority_IsDefined {
            get {
                return this.__Priority != null;
            }
        }

    public bool LastStatusDate_IsDefined {
            get {
                return this.__LastStatusDate != null;
            }
        }
        
    public bool EDIOrderList_IsDefined {
            get {
                if ((this.__EDIOrderList == null)) {
                    return false;
                }
                if ((this.__EDIOrderList != null)) {
                    return this.__EDIOrderList._IsDefined();
                }
                return true;
            }
        }

    public bool LastMenstualPeriod_IsDefined {
            get {
                return this.__LastMenstualPeriod != null;
            }
        }
        
    public bool ConsultationID_IsDefined {
            get {
                if ((this.__ConsultationID == null)) {
                    return false;
                }
                if ((this.__ConsultationID != null)) {
                    return this.__ConsultationID._IsDefined();
                }
                return true;
            }
        }

    public bool DateCreated_IsDefined {
            get {
                return this.__DateCreated != null;
            }
        }
        
    }
}
