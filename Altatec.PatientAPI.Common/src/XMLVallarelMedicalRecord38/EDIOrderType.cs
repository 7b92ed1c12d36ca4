namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38 {
    using System.Xml.Serialization;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
    public class EDIOrderType : IdentType {
        
        private IdentType __HeaderID;

        private IdentType __Provider;

        private EDIOrderTypeFormDestination __FormDestination;

        private EDIOrderTypeOrderCategory __OrderCategory;

        private EDIOrderTypeStatus __Status;

        private bool __StatusSpecified;

        private string __LastStatusDate;

        private TestRequestTypeCollection __TestRequestList;

        [System.Xml.Serialization.XmlElement("HeaderID", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public IdentType HeaderID {
            get {
                if ((base._AltatecOpts.DefaultCreate && (__HeaderID == null))) {
                    __HeaderID = new IdentType(this);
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
        
        [System.Xml.Serialization.XmlElement("Provider", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public IdentType Provider {
            get {
                if ((base._AltatecOpts.DefaultCreate && (__Provider == null))) {
                    __Provider = new IdentType(this);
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
        
        [System.Xml.Serialization.XmlElement("FormDestination", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public EDIOrderTypeFormDestination FormDestination {
            get {
                if ((base._AltatecOpts.DefaultCreate && (__FormDestination == null))) {
                    __FormDestination = new EDIOrderTypeFormDestination(this);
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
                if ((base._AltatecOpts.Filters.GetFilter == null)) {
                    return __OrderCategory;
                }
                return ((EDIOrderTypeOrderCategory)(base._AltatecOpts.Filters.GetFilter(this, "OrderCategory", __OrderCategory)));
            }
            set {
                object vrComputedFilter = base.SetFilter(value, "OrderCategory");
                if ((vrComputedFilter != null)) {
                    __OrderCategory = ((EDIOrderTypeOrderCategory)(vrComputedFilter));
                }
            }
        }

        public EDIOrderTypeStatus Status {
            get {
                if ((base._AltatecOpts.Filters.GetFilter == null)) {
                    return __Status;
                }
                return ((EDIOrderTypeStatus)(base._AltatecOpts.Filters.GetFilter(this, "Status", __Status)));
            }
            set {
                object vrComputedFilter = base.SetFilter(value, "Status");
                if ((vrComputedFilter != null)) {
                    __Status = ((EDIOrderTypeStatus)(vrComputedFilter));
                }
                this.StatusSpecified = (vrComputedFilter != null);
            }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public bool StatusSpecified {
            get {
                return this.__StatusSpecified;
            }
            set {
                this.__StatusSpecified = value;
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

        [System.Xml.Serialization.XmlArray("TestRequestList")]
        [System.Xml.Serialization.XmlArrayItem("TestRequest", IsNullable=false)]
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

        [System.Xml.Serialization.XmlIgnore()]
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
            get {
                return Altatec.MessageFramework.Xml.EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }
        
        public static EDIOrderType FromXml(string Xml) {
            EDIOrderType newObj = ((EDIOrderType)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(EDIOrderType))));
            newObj._DeserializeFixParents(null);
            return newObj;
        }
        
        public static EDIOrderType FromXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            EDIOrderType newObj = ((EDIOrderType)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(EDIOrderType))));
            newObj._AltatecOpts = xmlOptions;
            newObj._DeserializeFixParents(null);
            return newObj;
        }
        
        public static EDIOrderType FromLegacyXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            EDIOrderType newObj = new EDIOrderType(xmlOptions);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, newObj);
            return newObj;
        }
        
        public static EDIOrderType FromLegacyXml(string Xml) {
            EDIOrderType newObj = new EDIOrderType(true, false);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, newObj);
            return newObj;
        }
        
        public override void InitAttrs() {
            base.InitAttrs();
        }
        
        public override void ClearAttributes() {
            base.ClearAttributes();
            this.StatusSpecified = false;
        }

        public EDIOrderType(Altatec.MessageFramework.Xml.IEmfXML parentObj) : 
                base(parentObj) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public EDIOrderType(Altatec.MessageFramework.Xml.EmfXmlOptions opts) : 
                base(opts) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public EDIOrderType() : 
                base(null) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public EDIOrderType(bool DefaultCreate, bool DefaultAttributes) : 
                base(null) {
            base._AltatecOpts.DefaultCreate = DefaultCreate;
            base._AltatecOpts.DefaultAttributes = DefaultAttributes;
            this.ClearAttributes();
            this.InitAttrs();
        }

        public override void _DeserializeFixParents(Altatec.MessageFramework.Xml.IEmfXML parentObj) {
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
            if ((base._AltatecOpts.Filters.SetFilter != null)) {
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
                    return this.__FormDestination._IsDefined();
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
                    return this.__Provider._IsDefined();
                }
                return true;
            }
        }

    public bool LastStatusDate_IsDefined {
            get {
                return this.__LastStatusDate != null;
            }
        }
        
    public bool HeaderID_IsDefined {
            get {
                if ((this.__HeaderID == null)) {
                    return false;
                }
                if ((this.__HeaderID != null)) {
                    return this.__HeaderID._IsDefined();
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
                    return this.__TestRequestList._IsDefined();
                }
                return true;
            }
        }
        
    }
}
