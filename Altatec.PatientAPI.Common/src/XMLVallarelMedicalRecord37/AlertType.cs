namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37 {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
    public class AlertType : CodedItemBaseType {
        private string _BookField;

        private string _AriveSwapField;

        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string Book {
            get {
                if ((base._AltatecOpts.Filters.GetFilter == null)) {
                    return this._BookField;
                }
                else {
                    return ((string)(base._AltatecOpts.Filters.GetFilter(((Altatec.MessageFramework.Xml.EmfXmlBaseType)(this)), "Book", ((object)(this._BookField)))));
                }
            }
            set {
                object filter = base.SetFilter(value, "Book");
                if ((filter != null)) {
                    this._BookField = ((string)(filter));
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string AriveSwap {
            get {
                if ((base._AltatecOpts.Filters.GetFilter == null)) {
                    return this._AriveSwapField;
                }
                else {
                    return ((string)(base._AltatecOpts.Filters.GetFilter(((Altatec.MessageFramework.Xml.EmfXmlBaseType)(this)), "AriveSwap", ((object)(this._AriveSwapField)))));
                }
            }
            set {
                object filter = base.SetFilter(value, "AriveSwap");
                if ((filter != null)) {
                    this._AriveSwapField = ((string)(filter));
                }
            }
        }
        
        public override string Xml {
            get {
                return Altatec.MessageFramework.Xml.EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }
        
        public static AlertType FromXml(string Xml) {
            AlertType result = ((AlertType)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(AlertType))));
            result._DeserializeFixParents(null);
            return result;
        }
        
        public static AlertType FromXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            AlertType result = ((AlertType)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(AlertType))));
            result._AltatecOpts = xmlOptions;
            result._DeserializeFixParents(null);
            return result;
        }
        
        public static AlertType FromLegacyXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            AlertType result = new AlertType(xmlOptions);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, result);
            return result;
        }
        
        public static AlertType FromLegacyXml(string Xml) {
            AlertType result = new AlertType(true, false);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, result);
            return result;
        }
        
        public override void InitAttrs() {
            base.InitAttrs();
        }
        
        public override void ClearAttributes() {
            base.ClearAttributes();
        }
        
        public AlertType(Altatec.MessageFramework.Xml.IEmfXML parentObj) : 
                base(parentObj) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public AlertType(Altatec.MessageFramework.Xml.EmfXmlOptions opts) : 
                base(opts) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public AlertType() : 
                base((Altatec.MessageFramework.Xml.IEmfXML)null) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public AlertType(bool DefaultCreate, bool DefaultAttributes) : 
                base((Altatec.MessageFramework.Xml.IEmfXML)null) {
            base._AltatecOpts.DefaultCreate = DefaultCreate;
            base._AltatecOpts.DefaultAttributes = DefaultAttributes;
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public override void _DeserializeFixParents(Altatec.MessageFramework.Xml.IEmfXML parentObj) {
            base._DeserializeFixParents(parentObj);
            if ((base._AltatecOpts.Filters.SetFilter != null)) {
                this.AriveSwap = this._AriveSwapField;
                this.Book = this._BookField;
            }
        }
        
        public bool AriveSwap_IsDefined {
            get {
                return (this._AriveSwapField != null);
            }
        }
        
        public bool Book_IsDefined {
            get {
                return (this._BookField != null);
            }
        }
    }
}
