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
    public class EWDSRequestBodyRequestMethod : EmfXmlBaseType
    {
        private EWDSRequestBodyRequestMethodMethodDefinition __MethodDefinition;
        
        private EWDSRequestBodyRequestMethodContent __Content;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("MethodDefinition", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public EWDSRequestBodyRequestMethodMethodDefinition MethodDefinition {
            get {
                if (this._AltatecOpts.DefaultCreate) {
                    if ((this.__MethodDefinition == null)) {
                        this.__MethodDefinition = new EWDSRequestBodyRequestMethodMethodDefinition(this);
                    }
                }
                return this.__MethodDefinition;
            }
            set {
                this.__MethodDefinition = value;
                if ((this.__MethodDefinition != null)) {
                    this.__MethodDefinition._DeserializeFixParents(this);
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Content", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public EWDSRequestBodyRequestMethodContent Content {
            get {
                if (this._AltatecOpts.DefaultCreate) {
                    if ((this.__Content == null)) {
                        this.__Content = new EWDSRequestBodyRequestMethodContent(this);
                    }
                }
                return this.__Content;
            }
            set {
                this.__Content = value;
                if ((this.__Content != null)) {
                    this.__Content._DeserializeFixParents(this);
                }
            }
        }
        
        public virtual string Xml {
            get {
                return EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }
        
        public static EWDSRequestBodyRequestMethod FromXml(string Xml) {
            EWDSRequestBodyRequestMethod tmp = ((EWDSRequestBodyRequestMethod)(EmfXMLSerializer.FromXml(Xml, typeof(EWDSRequestBodyRequestMethod))));
            tmp._DeserializeFixParents(null);
            return tmp;
        }
        
        public static EWDSRequestBodyRequestMethod FromXml(string Xml, EmfXmlOptions xmlOptions) {
            EWDSRequestBodyRequestMethod tmp = ((EWDSRequestBodyRequestMethod)(EmfXMLSerializer.FromXml(Xml, typeof(EWDSRequestBodyRequestMethod))));
            tmp._AltatecOpts = xmlOptions;
            tmp._DeserializeFixParents(null);
            return tmp;
        }
        
        public static EWDSRequestBodyRequestMethod FromLegacyXml(string Xml, EmfXmlOptions xmlOptions) {
            EWDSRequestBodyRequestMethod tmp = new EWDSRequestBodyRequestMethod(xmlOptions);
            EmfXMLSerializer.FromLegacyXml(Xml, tmp);
            return tmp;
        }
        
        public static EWDSRequestBodyRequestMethod FromLegacyXml(string Xml) {
            EWDSRequestBodyRequestMethod tmp = new EWDSRequestBodyRequestMethod(true, false);
            EmfXMLSerializer.FromLegacyXml(Xml, tmp);
            return tmp;
        }
        
        public override void InitAttrs() {
            base.InitAttrs();
        }
        
        public override void ClearAttributes() {
            base.ClearAttributes();
        }
        
        public EWDSRequestBodyRequestMethod(IEmfXML parentObj) : 
                base(parentObj) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public EWDSRequestBodyRequestMethod(EmfXmlOptions opts) : 
                base(opts) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public EWDSRequestBodyRequestMethod() : 
                base((object)null) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public EWDSRequestBodyRequestMethod(bool DefaultCreate, bool DefaultAttributes) : 
                base((object)null) {
            this._AltatecOpts.DefaultCreate = DefaultCreate;
            this._AltatecOpts.DefaultAttributes = DefaultAttributes;
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public override void _DeserializeFixParents(IEmfXML parentObj) {
            base._DeserializeFixParents(parentObj);
            if ((this.__MethodDefinition != null)) {
                this.__MethodDefinition._DeserializeFixParents(this);
            }
            if ((this.__Content != null)) {
                this.__Content._DeserializeFixParents(this);
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MethodDefinition_IsDefined {
            get {
                if ((this.__MethodDefinition == null)) {
                    return false;
                }
                if ((this.__MethodDefinition == null)) {
                    return true;
                }
                else {
                    return (((IEmfXML)this.__MethodDefinition)._TotalInList() > 0);
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Content_IsDefined {
            get {
                if ((this.__Content == null)) {
                    return false;
                }
                if ((this.__Content == null)) {
                    return true;
                }
                else {
                    return (((IEmfXML)this.__Content)._TotalInList() > 0);
                }
            }
        }
    }
}
