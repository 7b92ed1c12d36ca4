namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37 {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord", IsNullable=true)]
    public class EDIPathologyReportListType : Altatec.MessageFramework.Xml.EmfXmlBaseType {
        private PathologyReportTypeCollection PathologyReportField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("PathologyReport", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public PathologyReportType[] _PathologyReport {
            get {
                return PathologyReportTypeCollection.ToArray(PathologyReportField);
            }
            set {
                PathologyReportField = PathologyReportTypeCollection.FromArray(value);
                if ((PathologyReportField != null)) {
                    PathologyReportField._DeserializeFixParents(this);
                }
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public PathologyReportTypeCollection PathologyReport {
            get {
                if ((this.PathologyReportField == null)) {
                    this.PathologyReportField = new PathologyReportTypeCollection(this);
                }
                return this.PathologyReportField;
            }
            set {
                this.PathologyReportField = value;
                if ((this.PathologyReportField != null)) {
                    this.PathologyReportField._DeserializeFixParents(this);
                }
            }
        }
        
        /// <remarks/>
        public virtual string Xml {
            get {
                return Altatec.MessageFramework.Xml.EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }
        
        public static EDIPathologyReportListType FromXml(string Xml) {
            EDIPathologyReportListType retVal = ((Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37.EDIPathologyReportListType)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37.EDIPathologyReportListType))));
            retVal._DeserializeFixParents(null);
            return retVal;
        }
        
        public static EDIPathologyReportListType FromXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            EDIPathologyReportListType retVal = ((Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37.EDIPathologyReportListType)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37.EDIPathologyReportListType))));
            retVal._AltatecOpts = xmlOptions;
            retVal._DeserializeFixParents(null);
            return retVal;
        }
        
        public static EDIPathologyReportListType FromLegacyXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            EDIPathologyReportListType retVal = new EDIPathologyReportListType(xmlOptions);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, retVal);
            return retVal;
        }
        
        public static EDIPathologyReportListType FromLegacyXml(string Xml) {
            EDIPathologyReportListType retVal = new EDIPathologyReportListType(true, false);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, retVal);
            return retVal;
        }
        
        public override void InitAttrs() {
            base.InitAttrs();
        }
        
        public override void ClearAttributes() {
            base.ClearAttributes();
        }
        
        public EDIPathologyReportListType(Altatec.MessageFramework.Xml.IEmfXML parentObj) : 
                base(((object)(parentObj))) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public EDIPathologyReportListType(Altatec.MessageFramework.Xml.EmfXmlOptions opts) : 
                base(((object)(opts))) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public EDIPathologyReportListType() : 
                base(((object)(null))) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public EDIPathologyReportListType(bool DefaultCreate, bool DefaultAttributes) : 
                base(((object)(null))) {
            this._AltatecOpts.DefaultCreate = DefaultCreate;
            this._AltatecOpts.DefaultAttributes = DefaultAttributes;
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public override void _DeserializeFixParents(Altatec.MessageFramework.Xml.IEmfXML parentObj) {
            base._DeserializeFixParents(parentObj);
            if ((this.PathologyReportField != null)) {
                this.PathologyReportField._DeserializeFixParents(this);
            }
        }
        
        /// <remarks/>
        public bool PathologyReport_IsDefined {
            get {
                if ((this.PathologyReportField == null)) return false;
                else if ((this.PathologyReportField != null)) return this.PathologyReportField._IsDefined();
                else return true;
            }
        }
    }
}
