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
    public class EWDSRequestBodyRequestMethodContent : EmfXmlBaseType
    {
        private EWDSRequestBodyRequestMethodContentPatientAPI __PatientAPI;
        
        private EWDSRequestBodyRequestMethodContentAltatecAccess __AltatecAccess;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("PatientAPI", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public EWDSRequestBodyRequestMethodContentPatientAPI PatientAPI {
            get {
                if (this._AltatecOpts.DefaultCreate) {
                    if ((this.__PatientAPI == null)) {
                        this.__PatientAPI = new EWDSRequestBodyRequestMethodContentPatientAPI(this);
                    }
                }
                return this.__PatientAPI;
            }
            set {
                this.__PatientAPI = value;
                if ((this.__PatientAPI != null)) {
                    this.__PatientAPI._DeserializeFixParents(this);
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("AltatecAccess", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public EWDSRequestBodyRequestMethodContentAltatecAccess AltatecAccess {
            get {
                if (this._AltatecOpts.DefaultCreate) {
                    if ((this.__AltatecAccess == null)) {
                        this.__AltatecAccess = new EWDSRequestBodyRequestMethodContentAltatecAccess(this);
                    }
                }
                return this.__AltatecAccess;
            }
            set {
                this.__AltatecAccess = value;
                if ((this.__AltatecAccess != null)) {
                    this.__AltatecAccess._DeserializeFixParents(this);
                }
            }
        }
        
        public virtual string Xml {
            get {
                return EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }
        
        public static EWDSRequestBodyRequestMethodContent FromXml(string Xml) {
            EWDSRequestBodyRequestMethodContent tmp = ((EWDSRequestBodyRequestMethodContent)(EmfXMLSerializer.FromXml(Xml, typeof(EWDSRequestBodyRequestMethodContent))));
            tmp._DeserializeFixParents(null);
            return tmp;
        }
        
        public static EWDSRequestBodyRequestMethodContent FromXml(string Xml, EmfXmlOptions xmlOptions) {
            EWDSRequestBodyRequestMethodContent tmp = ((EWDSRequestBodyRequestMethodContent)(EmfXMLSerializer.FromXml(Xml, typeof(EWDSRequestBodyRequestMethodContent))));
            tmp._AltatecOpts = xmlOptions;
            tmp._DeserializeFixParents(null);
            return tmp;
        }
        
        public static EWDSRequestBodyRequestMethodContent FromLegacyXml(string Xml, EmfXmlOptions xmlOptions) {
            EWDSRequestBodyRequestMethodContent tmp = new EWDSRequestBodyRequestMethodContent(xmlOptions);
            EmfXMLSerializer.FromLegacyXml(Xml, tmp);
            return tmp;
        }
        
        public static EWDSRequestBodyRequestMethodContent FromLegacyXml(string Xml) {
            EWDSRequestBodyRequestMethodContent tmp = new EWDSRequestBodyRequestMethodContent(true, false);
            EmfXMLSerializer.FromLegacyXml(Xml, tmp);
            return tmp;
        }
        
        public override void InitAttrs() {
            base.InitAttrs();
        }
        
        public override void ClearAttributes() {
            base.ClearAttributes();
        }
        
        public EWDSRequestBodyRequestMethodContent(IEmfXML parentObj) : 
                base(parentObj) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public EWDSRequestBodyRequestMethodContent(EmfXmlOptions opts) : 
                base(opts) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public EWDSRequestBodyRequestMethodContent() : 
                base((object)null) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public EWDSRequestBodyRequestMethodContent(bool DefaultCreate, bool DefaultAttributes) : 
                base((object)null) {
            this._AltatecOpts.DefaultCreate = DefaultCreate;
            this._AltatecOpts.DefaultAttributes = DefaultAttributes;
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public override void _DeserializeFixParents(IEmfXML parentObj) {
            base._DeserializeFixParents(parentObj);
            if ((this.__PatientAPI != null)) {
                this.__PatientAPI._DeserializeFixParents(this);
            }
            if ((this.__AltatecAccess != null)) {
                this.__AltatecAccess._DeserializeFixParents(this);
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PatientAPI_IsDefined {
            get {
                if ((this.__PatientAPI == null)) {
                    return false;
                }
                if ((this.__PatientAPI == null)) {
                    return true;
                }
                else {
                    return (((IEmfXML)this.__PatientAPI)._TotalInList() > 0);
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AltatecAccess_IsDefined {
            get {
                if ((this.__AltatecAccess == null)) {
                    return false;
                }
                if ((this.__AltatecAccess == null)) {
                    return true;
                }
                else {
                    return (((IEmfXML)this.__AltatecAccess)._TotalInList() > 0);
                }
            }
        }
    }
}
