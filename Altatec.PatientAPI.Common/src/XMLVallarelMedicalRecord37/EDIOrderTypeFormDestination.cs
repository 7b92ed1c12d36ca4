namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37 {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
    public class EDIOrderTypeFormDestination : IdentType {
        
        private string DescriptionField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string Description {
            get {
                if (((this._AltatecOpts.Filters.GetFilter == null) 
                            == false)) {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "Description", DescriptionField)));
                }
                else {
                    return DescriptionField;
                }
            }
            set {
                object val = this.SetFilter(value, "Description");
                if ((val != null)) {
                    DescriptionField = ((string)(val));
                }
            }
        }
        
        public override string Xml {
            get {
                return Altatec.MessageFramework.Xml.EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }
        
        public static EDIOrderTypeFormDestination FromXml(string Xml) {
            EDIOrderTypeFormDestination retVal = ((Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37.EDIOrderTypeFormDestination)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37.EDIOrderTypeFormDestination))));
            retVal._DeserializeFixParents(null);
            return retVal;
        }
        
        public static EDIOrderTypeFormDestination FromXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            EDIOrderTypeFormDestination retVal = ((Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37.EDIOrderTypeFormDestination)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37.EDIOrderTypeFormDestination))));
            retVal._AltatecOpts = xmlOptions;
            retVal._DeserializeFixParents(null);
            return retVal;
        }
        
        public static EDIOrderTypeFormDestination FromLegacyXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            EDIOrderTypeFormDestination retVal = new EDIOrderTypeFormDestination(xmlOptions);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, retVal);
            return retVal;
        }
        
        public static EDIOrderTypeFormDestination FromLegacyXml(string Xml) {
            EDIOrderTypeFormDestination retVal = new EDIOrderTypeFormDestination(true, false);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, retVal);
            return retVal;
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
            if ((this._AltatecOpts.Filters.SetFilter == null) 
                        == false) {
                Description = DescriptionField;
            }
        }
        
        /// <remarks/>
        public bool Description_IsDefined {
            get {
                return (((object)(DescriptionField)) != null);
            }
        }
    }
}
