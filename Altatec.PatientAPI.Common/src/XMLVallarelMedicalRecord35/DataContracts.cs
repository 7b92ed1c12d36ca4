namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35 {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
    public class EDIOrderTypeFormDestination : IdentType {
        
        private string __Description;
        
        public string Description {
            get {
                if ((_AltatecOpts.Filters.GetFilter == null))  {
                    return this.__Description;
                }
                else {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "Description", this.__Description)));
                }
            }
            set {
                object @as = this.SetFilter(value, "Description");
                if ((@as != null)) {
                    this.__Description = ((string)(@as));
                }
            }
        }
        
        public override string Xml {
            get {
                return Altatec.MessageFramework.Xml.EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }
        
        public static EDIOrderTypeFormDestination FromXml(string Xml) {
            EDIOrderTypeFormDestination @as = ((EDIOrderTypeFormDestination)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(EDIOrderTypeFormDestination))));
            @as._DeserializeFixParents(null);
            return @as;
        }
        
        public static EDIOrderTypeFormDestination FromXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            EDIOrderTypeFormDestination @as = ((EDIOrderTypeFormDestination)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(EDIOrderTypeFormDestination))));
            @as._AltatecOpts = xmlOptions;
            @as._DeserializeFixParents(null);
            return @as;
        }
        
        public static EDIOrderTypeFormDestination FromLegacyXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            EDIOrderTypeFormDestination @as = new EDIOrderTypeFormDestination(xmlOptions);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, @as);
            return @as;
        }
        
        public static EDIOrderTypeFormDestination FromLegacyXml(string Xml) {
            EDIOrderTypeFormDestination @as = new EDIOrderTypeFormDestination(true, false);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, @as);
            return @as;
        }
        
        public override void InitAttrs() {
            base.InitAttrs();
        }
        
        public override void ClearAttributes() {
            base.ClearAttributes();
        }
        
        public EDIOrderTypeFormDestination(Altatec.MessageFramework.Xml.IEmfXML parentObj) : 
                base(parentObj) {
            ClearAttributes();
            this.InitAttrs();
        }
        
        public EDIOrderTypeFormDestination(Altatec.MessageFramework.Xml.EmfXmlOptions opts) : 
                base(opts) {
            ClearAttributes();
            this.InitAttrs();
        }
        
        public EDIOrderTypeFormDestination() : 
                base((Altatec.MessageFramework.Xml.IEmfXML)null) {
            ClearAttributes();
            this.InitAttrs();
        }
        
        public EDIOrderTypeFormDestination(bool DefaultCreate, bool DefaultAttributes) : 
                base((Altatec.MessageFramework.Xml.IEmfXML)null) {
            this._AltatecOpts.DefaultCreate = DefaultCreate;
            this._AltatecOpts.DefaultAttributes = DefaultAttributes;
            ClearAttributes();
            this.InitAttrs();
        }
        
        public override void _DeserializeFixParents(Altatec.MessageFramework.Xml.IEmfXML parentObj) {
            base._DeserializeFixParents(parentObj);
            if ((_AltatecOpts.Filters.SetFilter != null))  {
                Description = this.__Description;
            }
        }
        
        public bool Description_IsDefined {
            get {
                return (this.__Description != null);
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
                return ((PathologyReportType[])(PathologyReportTypeCollection.ToArray(this.__PathologyReport)));
            }
            set {
                this.__PathologyReport = PathologyReportTypeCollection.FromArray(value);
                if ((this.__PathologyReport != null))  {
                    this.__PathologyReport._DeserializeFixParents(this);
                }
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public PathologyReportTypeCollection PathologyReport {
            get {
                if ((this.__PathologyReport == null)) {
                    this.__PathologyReport = new PathologyReportTypeCollection(this);
                }
                return this.__PathologyReport;
            }
            set {
                this.__PathologyReport = value;
                if ((this.__PathologyReport != null))  {
                    this.__PathologyReport._DeserializeFixParents(this);
                }
            }
        }
        
        public virtual string Xml {
            get {
                return Altatec.MessageFramework.Xml.EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }
        
        public static EDIPathologyReportListType FromXml(string Xml) {
            EDIPathologyReportListType @as = ((EDIPathologyReportListType)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(EDIPathologyReportListType))));
            @as._DeserializeFixParents(null);
            return @as;
        }
        
        public static EDIPathologyReportListType FromXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            EDIPathologyReportListType @as = ((EDIPathologyReportListType)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(EDIPathologyReportListType))));
            @as._AltatecOpts = xmlOptions;
            @as._DeserializeFixParents(null);
            return @as;
        }
        
        public static EDIPathologyReportListType FromLegacyXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            EDIPathologyReportListType @as = new EDIPathologyReportListType(xmlOptions);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, @as);
            return @as;
        }
        
        public static EDIPathologyReportListType FromLegacyXml(string Xml) {
            EDIPathologyReportListType @as = new EDIPathologyReportListType(true, false);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, @as);
            return @as;
        }
        
        public override void InitAttrs() {
            base.InitAttrs();
        }
        
        public override void ClearAttributes() {
            base.ClearAttributes();
        }
        
        public EDIPathologyReportListType(Altatec.MessageFramework.Xml.IEmfXML parentObj) : 
                base(parentObj) {
            ClearAttributes();
            this.InitAttrs();
        }
        
        public EDIPathologyReportListType(Altatec.MessageFramework.Xml.EmfXmlOptions opts) : 
                base(opts) {
            ClearAttributes();
            this.InitAttrs();
        }
        
        public EDIPathologyReportListType() : 
                base((object)null) {
            ClearAttributes();
            this.InitAttrs();
        }
        
        public EDIPathologyReportListType(bool DefaultCreate, bool DefaultAttributes) : 
                base((object)null) {
            this._AltatecOpts.DefaultCreate = DefaultCreate;
            this._AltatecOpts.DefaultAttributes = DefaultAttributes;
            ClearAttributes();
            this.InitAttrs();
        }
        
        public override void _DeserializeFixParents(Altatec.MessageFramework.Xml.IEmfXML parentObj) {
            base._DeserializeFixParents(parentObj);
            if ((this.__PathologyReport != null))  {
                this.__PathologyReport._DeserializeFixParents(this);
            }
        }
        
        public bool PathologyReport_IsDefined {
            get {
                if ((this.__PathologyReport == null)) {
                    return false;
                }
                else {
                    if ((this.__PathologyReport != null))  {
                        return ((Altatec.MessageFramework.Xml.IEmfXML)(this.__PathologyReport))._IsDefined();
                    }
                    else {
                        return true;
                    }
                }
            }
        }
    }
}
