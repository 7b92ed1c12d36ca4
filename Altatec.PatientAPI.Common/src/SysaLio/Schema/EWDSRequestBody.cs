namespace SysaLio.Schema
{
    using System;
    using System.Xml.Serialization;
    using Altatec.MessageFramework.Xml;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class EWDSRequestBody : EmfXmlBaseType
    {
        private EWDSRequestBodyRequestMethod __RequestMethod;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("RequestMethod", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public EWDSRequestBodyRequestMethod RequestMethod {
            get {
                if (this._AltatecOpts.DefaultCreate) {
                    if ((this.__RequestMethod == null)) {
                        this.__RequestMethod = new EWDSRequestBodyRequestMethod(this);
                    }
                }
                return this.__RequestMethod;
            }
            set {
                this.__RequestMethod = value;
                if ((this.__RequestMethod != null)) {
                    this.__RequestMethod._DeserializeFixParents(this);
                }
            }
        }
        
        public virtual string Xml {
            get {
                return EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }
        
        public static EWDSRequestBody FromXml(string Xml) {
            EWDSRequestBody tmp = ((EWDSRequestBody)(EmfXMLSerializer.FromXml(Xml, typeof(EWDSRequestBody))));
            tmp._DeserializeFixParents(null);
            return tmp;
        }
        
        public static EWDSRequestBody FromXml(string Xml, EmfXmlOptions xmlOptions) {
            EWDSRequestBody tmp = ((EWDSRequestBody)(EmfXMLSerializer.FromXml(Xml, typeof(EWDSRequestBody))));
            tmp._AltatecOpts = xmlOptions;
            tmp._DeserializeFixParents(null);
            return tmp;
        }
        
        public static EWDSRequestBody FromLegacyXml(string Xml, EmfXmlOptions xmlOptions) {
            EWDSRequestBody tmp = new EWDSRequestBody(xmlOptions);
            EmfXMLSerializer.FromLegacyXml(Xml, tmp);
            return tmp;
        }
        
        public static EWDSRequestBody FromLegacyXml(string Xml) {
            EWDSRequestBody tmp = new EWDSRequestBody(true, false);
            EmfXMLSerializer.FromLegacyXml(Xml, tmp);
            return tmp;
        }
        
        public override void InitAttrs() {
            base.InitAttrs();
        }
        
        public override void ClearAttributes() {
            base.ClearAttributes();
        }
        
        public EWDSRequestBody(IEmfXML parentObj) : 
                base(parentObj) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public EWDSRequestBody(EmfXmlOptions opts) : 
                base(opts) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public EWDSRequestBody() : 
                base((object)null) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public EWDSRequestBody(bool DefaultCreate, bool DefaultAttributes) : 
                base((object)null) {
            this._AltatecOpts.DefaultCreate = DefaultCreate;
            this._AltatecOpts.DefaultAttributes = DefaultAttributes;
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public override void _DeserializeFixParents(IEmfXML parentObj) {
            base._DeserializeFixParents(parentObj);
            if ((this.__RequestMethod != null)) {
                this.__RequestMethod._DeserializeFixParents(this);
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RequestMethod_IsDefined {
            get {
                if ((this.__RequestMethod == null)) {
                    return false;
                }
                if ((this.__RequestMethod == null)) {
                    return true;
                }
                else {
                    return (((IEmfXML)this.__RequestMethod)._TotalInList() > 0);
                }
            }
        }
    }
}
