namespace Altatec.PatientAPI.Common.XMLAttachmentSchema {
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
    public class Root : EmfXmlBaseType, IEmfXMLRootElement
    {
        
        private string __filedata;
        
        private string __filename;
        

        public string filedata {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__filedata;
                }
                else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "filedata", this.__filedata)));
                }
            }
            set {
                object tmpvar = this.SetFilter(value, "filedata");
                if ((tmpvar != null)) {
                    this.__filedata = ((string)(tmpvar));
                }
            }
        }
        
        public string filename {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__filename;
                }
                else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "filename", this.__filename)));
                }
            }
            set {
                object tmpvar0 = this.SetFilter(value, "filename");
                if ((tmpvar0 != null)) {
                    this.__filename = ((string)(tmpvar0));
                }
            }
        }

        public virtual string Xml {
            get {
                return EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }

        public static Root FromXml(string Xml)
        {
            Root tmpvar = ((Root)(EmfXMLSerializer.FromXml(Xml, typeof(Root))));
            tmpvar._DeserializeFixParents(null);
            return tmpvar;
        }

        public static Root FromXml(string Xml, EmfXmlOptions xmlOptions)
        {
            Root tmpvar = ((Root)(EmfXMLSerializer.FromXml(Xml, typeof(Root))));
            tmpvar._AltatecOpts = xmlOptions;
            tmpvar._DeserializeFixParents(null);
            return tmpvar;
        }

        public static Root FromLegacyXml(string Xml, EmfXmlOptions xmlOptions)
        {
            Root tmpvar1 = new Root(xmlOptions);
            EmfXMLSerializer.FromLegacyXml(Xml, tmpvar1);
            return tmpvar1;
        }

        public static Root FromLegacyXml(string Xml)
        {
            Root tmpvar2 = new Root(true, false);
            EmfXMLSerializer.FromLegacyXml(Xml, tmpvar2);
            return tmpvar2;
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
        
        public Root(IEmfXML parentObj) : 
                base(parentObj) {
            this.ClearAttributes();
            this.InitAttrs();
        }

        public Root(EmfXmlOptions opts) : 
                base(opts) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public Root() : 
                base(null) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public Root(bool DefaultCreate, bool DefaultAttributes) : 
                base(null)
        {
            this._AltatecOpts.DefaultCreate = DefaultCreate;
            this._AltatecOpts.DefaultAttributes = DefaultAttributes;
            this.ClearAttributes();
            this.InitAttrs();
        }

        public override void _DeserializeFixParents(IEmfXML parentObj) {
            base._DeserializeFixParents(parentObj);
            if ((this._AltatecOpts.Filters.SetFilter != null)) {
                this.filename = this.__filename;
                this.filedata = this.__filedata;
            }
        }
        #endregion
        #region Element properties
        #region filename
        #endregion
        
        public bool filename_IsDefined {
            get {
                return (this.__filename != null);
            }
        }
        #region filedata
        #endregion
        
        public bool filedata_IsDefined {
            get {
                return (this.__filedata != null);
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
            get { return "Root"; }
        }

        public string _xmlRootXSD
        {
            get { return "AttachmentSchema.xsd"; }
        }

        #endregion IEmfXMLRootElement

        public bool Validate(out string error)
        {
            EmfXmlValidation xmlVal = new EmfXmlValidation();
            return xmlVal.Validate(this.Xml, (IEmfXMLRootElement)this, Assembly.GetExecutingAssembly(),out error);
        }

        public string RootXML()
        {
            return this.Xml;
        }
    }
}
