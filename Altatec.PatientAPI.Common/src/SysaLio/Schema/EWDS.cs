namespace SysaLio.Schema {
    using Altatec.MessageFramework.Xml;
    using System.Reflection;
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType = true)]
    [XmlRootAttribute(Namespace="", IsNullable=false)]
    public class EWDS : EmfXmlBaseType, IEmfXMLRootElement {
        
        private EWDSRequestHeader __RequestHeader;
        
        private EWDSRequestBody __RequestBody;

        [XmlElement("RequestHeader", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public EWDSRequestHeader RequestHeader {
            get {
                if (this._AltatecOpts.DefaultCreate)
                {
                    if ((this.__RequestHeader == null))
                    {
                        this.__RequestHeader = new EWDSRequestHeader(this);
                    }
                }
                return this.__RequestHeader;
            }
            set {
                this.__RequestHeader = value;
                if ((this.__RequestHeader != null))
                {
                    this.__RequestHeader._DeserializeFixParents(this);
                }
            }
        }
        
        [XmlElement("RequestBody", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public EWDSRequestBody RequestBody {
            get {
                if (this._AltatecOpts.DefaultCreate)
                {
                    if ((this.__RequestBody == null))
                    {
                        this.__RequestBody = new EWDSRequestBody(this);
                    }
                }
                return this.__RequestBody;
            }
            set {
                this.__RequestBody = value;
                if ((this.__RequestBody != null))
                {
                    this.__RequestBody._DeserializeFixParents(this);
                }
            }
        }

        public virtual string Xml {
            get {
                return EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }

        public static EWDS FromXml(string Xml)
        {
            EWDS tmpvar = ((EWDS)(EmfXMLSerializer.FromXml(Xml, typeof(EWDS))));
            tmpvar._DeserializeFixParents(null);
            return tmpvar;
        }

        public static EWDS FromXml(string Xml, EmfXmlOptions xmlOptions)
        {
            EWDS tmpvar1 = ((EWDS)(EmfXMLSerializer.FromXml(Xml, typeof(EWDS))));
            tmpvar1._AltatecOpts = xmlOptions;
            tmpvar1._DeserializeFixParents(null);
            return tmpvar1;
        }

        public static EWDS FromLegacyXml(string Xml, EmfXmlOptions xmlOptions)
        {
            EWDS tmpvar2 = new EWDS(xmlOptions);
            EmfXMLSerializer.FromLegacyXml(Xml, tmpvar2);
            return tmpvar2;
        }

        public static EWDS FromLegacyXml(string Xml)
        {
            EWDS tmpvar3 = new EWDS(true, false);
            EmfXMLSerializer.FromLegacyXml(Xml, tmpvar3);
            return tmpvar3;
        }

        #region Default attributes
        


        public override void InitAttrs() {
            base.InitAttrs();
        }
        
        public override void ClearAttributes() {
            base.ClearAttributes();
        }
        #endregion
        #region Constructor
        
        public EWDS(IEmfXML parentObj) : 
                base(parentObj) {
            this.ClearAttributes();
            this.InitAttrs();
        }

        public EWDS(EmfXmlOptions opts) : 
                base(opts) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public EWDS() : 
                base(null) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public EWDS(bool DefaultCreate, bool DefaultAttributes) : 
                base(null)
        {
            this._AltatecOpts.DefaultCreate = DefaultCreate;
            this._AltatecOpts.DefaultAttributes = DefaultAttributes;
            this.ClearAttributes();
            this.InitAttrs();
        }

        public override void _DeserializeFixParents(IEmfXML parentObj) {
            base._DeserializeFixParents(parentObj);
            if ((this.__RequestHeader != null))
            {
                this.__RequestHeader._DeserializeFixParents(this);
            }
            if ((this.__RequestBody != null))
            {
                this.__RequestBody._DeserializeFixParents(this);
            }
        }
        #endregion
        #region Element properties
        #region RequestHeader
        #endregion
        
        public bool RequestHeader_IsDefined {
            get {
                if ((this.__RequestHeader == null)) {
                    return false;
                }
                return (((IEmfXML)this.__RequestHeader)._TotalInList() > 0);
            }
        }
        #region RequestBody
        #endregion
        
        public bool RequestBody_IsDefined {
            get {
                if ((this.__RequestBody == null)) {
                    return false;
                }
                return (((IEmfXML)this.__RequestBody)._TotalInList() > 0);
            }
        }
        #endregion
        #region Timestamp
        #endregion
        #region Validation
        #endregion
 
        #region IEmfXMLRootElement
        public string TargetNamespace()
        {
            return "";
        }

        public XmlSerializerNamespaces GetNamespaces()
        {
            XmlSerializerNamespaces namespaces = new XmlSerializerNamespaces();
            namespaces.Add("xs", "http://www.w3.org/2001/XMLSchema");
            namespaces.Add("xsi", "http://www.w3.org/2001/XMLSchema-instance");
            return namespaces;
        }

        public string RootElementName
        {
            get { return "EWDS"; }
        }

        public string _xmlRootXSD
        {
            get { return "BelnoRaSchema.xsd"; }
        }

        #endregion IEmfXMLRootElement

        public bool Validate(out string error)
        {
            EmfXmlValidation xmlVal = new EmfXmlValidation();
            return xmlVal.Validate(this.Xml, (IEmfXMLRootElement)this, Assembly.GetExecutingAssembly(), out error);
        }

        public string RootXML() {
            return this.Xml;
        }
    }
}
