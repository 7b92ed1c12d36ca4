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
    public class EWDSRequestBodyRequestMethodMethodDefinition : EmfXmlBaseType
    {
        private string __Name;
        
        private string __Version;
        
        /// <remarks/>
        public string Name {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__Name;
                }
                else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "Name", this.__Name)));
                }
            }
            set {
                object ret = base.SetFilter(value, "Name");
                if ((ret != null)) {
                    this.__Name = ((string)(ret));
                }
            }
        }
        
        /// <remarks/>
        public string Version {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__Version;
                }
                else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "Version", this.__Version)));
                }
            }
            set {
                object ret = base.SetFilter(value, "Version");
                if ((ret != null)) {
                    this.__Version = ((string)(ret));
                }
            }
        }
        
        public virtual string Xml {
            get {
                return EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }
        
        public static EWDSRequestBodyRequestMethodMethodDefinition FromXml(string Xml) {
            EWDSRequestBodyRequestMethodMethodDefinition tmp = ((EWDSRequestBodyRequestMethodMethodDefinition)(EmfXMLSerializer.FromXml(Xml, typeof(EWDSRequestBodyRequestMethodMethodDefinition))));
            tmp._DeserializeFixParents(null);
            return tmp;
        }
        
        public static EWDSRequestBodyRequestMethodMethodDefinition FromXml(string Xml, EmfXmlOptions xmlOptions) {
            EWDSRequestBodyRequestMethodMethodDefinition tmp = ((EWDSRequestBodyRequestMethodMethodDefinition)(EmfXMLSerializer.FromXml(Xml, typeof(EWDSRequestBodyRequestMethodMethodDefinition))));
            tmp._AltatecOpts = xmlOptions;
            tmp._DeserializeFixParents(null);
            return tmp;
        }
        
        public static EWDSRequestBodyRequestMethodMethodDefinition FromLegacyXml(string Xml, EmfXmlOptions xmlOptions) {
            EWDSRequestBodyRequestMethodMethodDefinition tmp = new EWDSRequestBodyRequestMethodMethodDefinition(xmlOptions);
            EmfXMLSerializer.FromLegacyXml(Xml, tmp);
            return tmp;
        }
        
        public static EWDSRequestBodyRequestMethodMethodDefinition FromLegacyXml(string Xml) {
            EWDSRequestBodyRequestMethodMethodDefinition tmp = new EWDSRequestBodyRequestMethodMethodDefinition(true, false);
            EmfXMLSerializer.FromLegacyXml(Xml, tmp);
            return tmp;
        }
        
        public override void InitAttrs() {
            base.InitAttrs();
        }
        
        public override void ClearAttributes() {
            base.ClearAttributes();
        }
        
        public EWDSRequestBodyRequestMethodMethodDefinition(IEmfXML parentObj) : 
                base(parentObj) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public EWDSRequestBodyRequestMethodMethodDefinition(EmfXmlOptions opts) : 
                base(opts) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public EWDSRequestBodyRequestMethodMethodDefinition() : 
                base((object)null) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public EWDSRequestBodyRequestMethodMethodDefinition(bool DefaultCreate, bool DefaultAttributes) : 
                base((object)null) {
            this._AltatecOpts.DefaultCreate = DefaultCreate;
            this._AltatecOpts.DefaultAttributes = DefaultAttributes;
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public override void _DeserializeFixParents(IEmfXML parentObj) {
            base._DeserializeFixParents(parentObj);
            // Set filtered properties
            if ((this._AltatecOpts.Filters.SetFilter != null)) {
                this.Name = __Name;
                this.Version = __Version;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Name_IsDefined {
            get {
                return (this.__Name != null);
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Version_IsDefined {
            get {
                return (this.__Version != null);
            }
        }
    }
}
