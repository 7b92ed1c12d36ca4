namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35 {
    using System.Xml.Serialization;
    using Altatec.MessageFramework.Xml;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
    public class EDIComment : EmfXmlBaseType {
        
        private string __FTX;
        
        public string FTX {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__FTX;
                }
                else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "FTX", this.__FTX)));
                }
            }
            set {
                object f = this.SetFilter(value, "FTX");
                if ((f != null)) {
                    this.__FTX = ((string)(f));
                }
            }
        }
        
        public virtual string Xml {
            get {
                return EmfXMLSerializer.ToXml(this, GetType());
            }
        }
        
        public static EDIComment FromXml(string Xml) {
            EDIComment X = ((EDIComment)(EmfXMLSerializer.FromXml(Xml, typeof(EDIComment))));
            X._DeserializeFixParents(null);
            return X;
        }
        
        public static EDIComment FromXml(string Xml, EmfXmlOptions xmlOptions) {
            EDIComment X = ((EDIComment)(EmfXMLSerializer.FromXml(Xml, typeof(EDIComment))));
            X._AltatecOpts = xmlOptions;
            X._DeserializeFixParents(null);
            return X;
        }
        
        public static EDIComment FromLegacyXml(string Xml, EmfXmlOptions xmlOptions) {
            EDIComment X = new EDIComment(xmlOptions);
            EmfXMLSerializer.FromLegacyXml(Xml, X);
            return X;
        }
        
        public static EDIComment FromLegacyXml(string Xml) {
            EDIComment X = new EDIComment(true, false);
            EmfXMLSerializer.FromLegacyXml(Xml, X);
            return X;
        }
        
        public override void InitAttrs() {
            base.InitAttrs();
        }
        
        public override void ClearAttributes() {
            base.ClearAttributes();
        }
        
        public EDIComment(IEmfXML parentObj) : 
                base(parentObj) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public EDIComment(EmfXmlOptions opts) : 
                base(opts) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public EDIComment() : 
                base(null) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public EDIComment(bool DefaultCreate, bool DefaultAttributes) : 
                base(null) {
            this._AltatecOpts.DefaultCreate = DefaultCreate;
            this._AltatecOpts.DefaultAttributes = DefaultAttributes;
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public override void _DeserializeFixParents(IEmfXML parentObj) {
            base._DeserializeFixParents(parentObj);
            if ((this._AltatecOpts.Filters.SetFilter != null)) {
                this.FTX = this.__FTX;
            }
        }
        
        public bool FTX_IsDefined {
            get {
                return (this.__FTX != null);
            }
        }
    }
}
