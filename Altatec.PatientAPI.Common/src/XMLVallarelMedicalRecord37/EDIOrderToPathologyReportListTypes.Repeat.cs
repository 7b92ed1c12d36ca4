namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37 {
    using System.Diagnostics.CodeAnalysis;
    using System.Xml.Serialization;
    using System;
    using System.Diagnostics;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
    public class EDIOrderType : IdentType, Altatec.MessageFramework.Xml.IEmfXMLNameManglerHandler {
        
        private IdentType __HeaderID;
        
        private IdentType __Provider;
        
        private EDIOrderTypeFormDestination __FormDestination;
        
        private EDIOrderTypeOrderCategory __OrderCategory;
        
        private EDIOrderTypeStatus __Status;
        
        private bool __StatusSpecified;
        
        private string __LastStatusDate;
        
        private TestRequestTypeCollection __TestRequestList;
        
        [System.Xml.Serialization.XmlElementAttribute("HeaderID", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public IdentType HeaderID {
            get {
                if (_AltatecOpts.DefaultCreate == true) {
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
        
        [System.Xml.Serialization.XmlElementAttribute("Provider", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public IdentType Provider {
            get {
                if (_AltatecOpts.DefaultCreate == true) {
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
        
        [System.Xml.Serialization.XmlElementAttribute("FormDestination", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public EDIOrderTypeFormDestination FormDestination {
            get {
                if (_AltatecOpts.DefaultCreate == true) {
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
                if ((_AltatecOpts.Filters.GetFilter == null)) {
                    return __OrderCategory;
                }
                else {
                    return ((EDIOrderTypeOrderCategory)(_AltatecOpts.Filters.GetFilter.Invoke(this, "OrderCategory", __OrderCategory)));
                }
            }
            set {
                object v = this.SetFilter(value, "OrderCategory");
                if ((v != null)) {
                    __OrderCategory = ((EDIOrderTypeOrderCategory)(v));
                }
            }
        }
        
        public EDIOrderTypeStatus Status {
            get {
                if ((_AltatecOpts.Filters.GetFilter == null)) {
                    return __Status;
                }
                else {
                    return ((EDIOrderTypeStatus)(_AltatecOpts.Filters.GetFilter.Invoke(this, "Status", __Status)));
                }
            }
            set {
                object v = this.SetFilter(value, "Status");
                if ((v != null)) {
                    __Status = ((EDIOrderTypeStatus)(v));
                }
                this.StatusSpecified = ((v == null) 
                            == false);
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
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
                if ((_AltatecOpts.Filters.GetFilter == null)) {
                    return __LastStatusDate;
                }
                else {
                    return ((string)(_AltatecOpts.Filters.GetFilter.Invoke(this, "LastStatusDate", __LastStatusDate)));
                }
            }
            set {
                object v = this.SetFilter(value, "LastStatusDate");
                if ((v != null)) {
                    __LastStatusDate = ((string)(v));
                }
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute("TestRequestList")]
        [System.Xml.Serialization.XmlArrayItemAttribute("TestRequest", IsNullable=false)]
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
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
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
        
        public static new EDIOrderType FromXml(string Xml) {
            EDIOrderType @object = ((EDIOrderType)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(EDIOrderType))));
            @object._DeserializeFixParents(null);
            return @object;
        }
        
        public static new EDIOrderType FromXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            EDIOrderType @object = ((EDIOrderType)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(EDIOrderType))));
            @object._AltatecOpts = xmlOptions;
            @object._DeserializeFixParents(null);
            return @object;
        }

        public static new EDIOrderType FromLegacyXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            EDIOrderType object1 = new EDIOrderType(xmlOptions);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, object1);
            return object1;
        }

        public static new EDIOrderType FromLegacyXml(string Xml) {
            EDIOrderType object1 = new EDIOrderType(true, false);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, object1);
            return object1;
        }
        
        public override void InitAttrs() {
            base.InitAttrs();
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string OrderCategoryStringRep {
            get {
                return Altatec.MessageFramework.Xml.EmfEnum.XMLString(this.OrderCategory);
            }
            set {
                this.OrderCategory = ((EDIOrderTypeOrderCategory)(Altatec.MessageFramework.Xml.EmfEnum.Parse(typeof(EDIOrderTypeOrderCategory), value)));
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string StatusStringRep {
            get {
                return Altatec.MessageFramework.Xml.EmfEnum.XMLString(this.Status);
            }
            set {
                this.Status = ((EDIOrderTypeStatus)(Altatec.MessageFramework.Xml.EmfEnum.Parse(typeof(EDIOrderTypeStatus), value)));
            }
        }
        
        public override void ClearAttributes() {
            base.ClearAttributes();
            StatusSpecified = false;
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
                base((Altatec.MessageFramework.Xml.IEmfXML)null) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public EDIOrderType(bool DefaultCreate, bool DefaultAttributes) : 
                base((Altatec.MessageFramework.Xml.IEmfXML)null) {
            this._AltatecOpts.DefaultCreate = DefaultCreate;
            this._AltatecOpts.DefaultAttributes = DefaultAttributes;
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public override void _DeserializeFixParents(Altatec.MessageFramework.Xml.IEmfXML parentObj) {
            base._DeserializeFixParents(parentObj);
            if ((__TestRequestList != null)) {
                __TestRequestList._DeserializeFixParents(this);
            }
            if ((__Provider != null)) {
                __Provider._DeserializeFixParents(this);
            }
            if ((__HeaderID != null)) {
                __HeaderID._DeserializeFixParents(this);
            }
            if ((__FormDestination != null)) {
                __FormDestination._DeserializeFixParents(this);
            }
            if ((_AltatecOpts.Filters.SetFilter != null)) {
                if ((this.StatusSpecified == true)) {
                    this.Status = this.__Status;
                }
                this.OrderCategory = this.__OrderCategory;
                this.LastStatusDate = this.__LastStatusDate;
            }
        }
        
        public bool Provider_IsDefined {
            get {
                if ((__Provider == null)) {
                    return false;
                }
                if ((__Provider != null)) {
                    return ((Altatec.MessageFramework.Xml.IEmfXML)(__Provider))._IsDefined();
                }
                return true;
            }
        }
        
        public bool TestRequestList_IsDefined {
            get {
                if ((__TestRequestList == null)) {
                    return false;
                }
                if ((__TestRequestList == null)) {
                    return ((Altatec.MessageFramework.Xml.IEmfXML)(__TestRequestList))._IsDefined();
                }
                return true;
            }
        }
        
        public bool FormDestination_IsDefined {
            get {
                if ((__FormDestination == null)) {
                    return false;
                }
                if ((__FormDestination != null)) {
                    return ((Altatec.MessageFramework.Xml.IEmfXML)(__FormDestination))._IsDefined();
                }
                return true;
            }
        }
        
        public bool LastStatusDate_IsDefined {
            get {
                return (__LastStatusDate == null) 
                            == false;
            }
        }
        
        public bool HeaderID_IsDefined {
            get {
                if ((__HeaderID == null)) {
                    return false;
                }
                if ((__HeaderID != null)) {
                    return ((Altatec.MessageFramework.Xml.IEmfXML)(__HeaderID))._IsDefined();
                }
                return true;
            }
        }
        
        public string _NameMangled(string elementName) {
            if ((elementName == "TestRequest")) {
                return "TestRequestList";
            }
            return null;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
    public class EDIOrderTypeFormDestination : IdentType {
        
        private string __Description;
        
        public string Description {
            get {
                if ((_AltatecOpts.Filters.GetFilter == null)) {
                    return __Description;
                }
                else {
                    return ((string)(_AltatecOpts.Filters.GetFilter.Invoke(this, "Description", __Description)));
                }
            }
            set {
                object v = this.SetFilter(value, "Description");
                if ((v != null)) {
                    __Description = ((string)(v));
                }
            }
        }
        
        public override string Xml {
            get {
                return Altatec.MessageFramework.Xml.EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }
        
        public static new EDIOrderTypeFormDestination FromXml(string Xml) {
            EDIOrderTypeFormDestination @object = ((EDIOrderTypeFormDestination)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(EDIOrderTypeFormDestination))));
            @object._DeserializeFixParents(null);
            return @object;
        }
        
        public static new EDIOrderTypeFormDestination FromXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            EDIOrderTypeFormDestination @object = ((EDIOrderTypeFormDestination)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(EDIOrderTypeFormDestination))));
            @object._AltatecOpts = xmlOptions;
            @object._DeserializeFixParents(null);
            return @object;
        }

        public static new EDIOrderTypeFormDestination FromLegacyXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            EDIOrderTypeFormDestination object1 = new EDIOrderTypeFormDestination(xmlOptions);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, object1);
            return object1;
        }

        public static new EDIOrderTypeFormDestination FromLegacyXml(string Xml) {
            EDIOrderTypeFormDestination object1 = new EDIOrderTypeFormDestination(true, false);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, object1);
            return object1;
        }
        
        public override void InitAttrs() {
            base.InitAttrs();
        }
        
        public override void ClearAttributes() {
            base.ClearAttributes();
        }
        
        public EDIOrderTypeFormDestination(Altatec.MessageFramework.Xml.IEmfXML parentObj) : 
                base(parentObj) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public EDIOrderTypeFormDestination(Altatec.MessageFramework.Xml.EmfXmlOptions opts) : 
                base(opts) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public EDIOrderTypeFormDestination() : 
                base((Altatec.MessageFramework.Xml.IEmfXML)null) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public EDIOrderTypeFormDestination(bool DefaultCreate, bool DefaultAttributes) : 
                base((Altatec.MessageFramework.Xml.IEmfXML)null) {
            this._AltatecOpts.DefaultCreate = DefaultCreate;
            this._AltatecOpts.DefaultAttributes = DefaultAttributes;
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public override void _DeserializeFixParents(Altatec.MessageFramework.Xml.IEmfXML parentObj) {
            base._DeserializeFixParents(parentObj);
            if ((_AltatecOpts.Filters.SetFilter != null)) {
                this.Description = this.__Description;
            }
        }
        
        public bool Description_IsDefined {
            get {
                return (__Description == null) 
                            == false;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord", IsNullable=true)]
    public class EDIPathologyReportListType : Altatec.MessageFramework.Xml.EmfXmlBaseType {
        
        private PathologyReportTypeCollection __PathologyReport;
        
        [System.Xml.Serialization.XmlElementAttribute("PathologyReport", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public PathologyReportType[] _PathologyReport {
            get {
                return PathologyReportTypeCollection.ToArray(__PathologyReport);
            }
            set {
                __PathologyReport = PathologyReportTypeCollection.FromArray(value);
                if ((__PathologyReport != null)) {
                    __PathologyReport._DeserializeFixParents(this);
                }
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public PathologyReportTypeCollection PathologyReport {
            get {
                if ((__PathologyReport == null)) {
                    __PathologyReport = new PathologyReportTypeCollection(this);
                }
                return __PathologyReport;
            }
            set {
                __PathologyReport = value;
                if ((__PathologyReport != null)) {
                    __PathologyReport._DeserializeFixParents(this);
                }
            }
        }
        
        public virtual string Xml {
            get {
                return Altatec.MessageFramework.Xml.EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }
        
        public static EDIPathologyReportListType FromXml(string Xml) {
            EDIPathologyReportListType @object = ((EDIPathologyReportListType)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(EDIPathologyReportListType))));
            @object._DeserializeFixParents(null);
            return @object;
        }
        
        public static EDIPathologyReportListType FromXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            EDIPathologyReportListType @object = ((EDIPathologyReportListType)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(EDIPathologyReportListType))));
            @object._AltatecOpts = xmlOptions;
            @object._DeserializeFixParents(null);
            return @object;
        }

        public static EDIPathologyReportListType FromLegacyXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            EDIPathologyReportListType object1 = new EDIPathologyReportListType(xmlOptions);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, object1);
            return object1;
        }

        public static EDIPathologyReportListType FromLegacyXml(string Xml) {
            EDIPathologyReportListType object1 = new EDIPathologyReportListType(true, false);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, object1);
            return object1;
        }
        
        public override void InitAttrs() {
            base.InitAttrs();
        }
        
        public override void ClearAttributes() {
            base.ClearAttributes();
        }
        
        public EDIPathologyReportListType(Altatec.MessageFramework.Xml.IEmfXML parentObj) : 
                base(parentObj) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public EDIPathologyReportListType(Altatec.MessageFramework.Xml.EmfXmlOptions opts) : 
                base(opts) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public EDIPathologyReportListType() : 
                base(null) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public EDIPathologyReportListType(bool DefaultCreate, bool DefaultAttributes) : 
                base(null) {
            this._AltatecOpts.DefaultCreate = DefaultCreate;
            this._AltatecOpts.DefaultAttributes = DefaultAttributes;
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public override void _DeserializeFixParents(Altatec.MessageFramework.Xml.IEmfXML parentObj) {
            base._DeserializeFixParents(parentObj);
            if ((__PathologyReport != null)) {
                __PathologyReport._DeserializeFixParents(this);
            }
        }
        
        public bool PathologyReport_IsDefined {
            get {
                if ((__PathologyReport == null)) {
                    return false;
                }
                if ((__PathologyReport == null)) {
                    return ((Altatec.MessageFramework.Xml.IEmfXML)(__PathologyReport))._IsDefined();
                }
                return true;
            }
        }
    }
}
