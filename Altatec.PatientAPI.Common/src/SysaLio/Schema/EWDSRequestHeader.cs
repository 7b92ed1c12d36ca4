namespace SysaLio.Schema {
    using Altatec.MessageFramework.Xml;
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType = true)]
    public class EWDSRequestHeader : EmfXmlBaseType {
        private string __Organisation;
        
        private string __ExternalUserName;

        #region Properties
        public string Organisation {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__Organisation;
                }
                else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "Organisation", this.__Organisation)));
                }
            }
            set {
                object tmpvar = this.SetFilter(value, "Organisation");
                if ((tmpvar != null)) {
                    this.__Organisation = ((string)(tmpvar));
                }
            }
        }
        
        public string ExternalUserName {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__ExternalUserName;
                }
                else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "ExternalUserName", this.__ExternalUserName)));
                }
            }
            set {
                object tmpvar0 = this.SetFilter(value, "ExternalUserName");
                if ((tmpvar0 != null)) {
                    this.__ExternalUserName = ((string)(tmpvar0));
                }
            }
        }

        #endregion Properties

        public virtual string Xml {
            get {
                return EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }

        public static EWDSRequestHeader FromXml(string Xml)
        {
            EWDSRequestHeader tmpvar = ((EWDSRequestHeader)(EmfXMLSerializer.FromXml(Xml, typeof(EWDSRequestHeader))));
            tmpvar._DeserializeFixParents(null);
            return tmpvar;
        }

        public static EWDSRequestHeader FromXml(string Xml, EmfXmlOptions xmlOptions)
        {
            EWDSRequestHeader tmpvar1 = ((EWDSRequestHeader)(EmfXMLSerializer.FromXml(Xml, typeof(EWDSRequestHeader))));
            tmpvar1._AltatecOpts = xmlOptions;
            tmpvar1._DeserializeFixParents(null);
            return tmpvar1;
        }

        public static EWDSRequestHeader FromLegacyXml(string Xml, EmfXmlOptions xmlOptions)
        {
            EWDSRequestHeader tmpvar2 = new EWDSRequestHeader(xmlOptions);
            EmfXMLSerializer.FromLegacyXml(Xml, tmpvar2);
            return tmpvar2;
        }

        public static EWDSRequestHeader FromLegacyXml(string Xml)
        {
            EWDSRequestHeader tmpvar3 = new EWDSRequestHeader(true, false);
            EmfXMLSerializer.FromLegacyXml(Xml, tmpvar3);
            return tmpvar3;
        }

        #region Default attributes

        #region DefaultAttribute

        #endregion
        #region StructAttribute

        #endregion
        #region RangeAttribute

        #endregion
        #region NumAttribute

        #endregion
        #region NullableAttribute

        #endregion
        #region DefaultText

        #endregion
        #region ArraySimpleType

        #endregion
        #region XmlChoiceIdentifierAttribute

        #endregion
        #region XmlElementAttribute

        #endregion
        #region XmlTypeAttribute

        #endregion
        #region XmlAnyAttributeAttribute

        #endregion
        #region XmlAnyElementAttribute

        #endregion
        #region SoapElementAttribute

        #endregion
        #region XmlTextAttribute

        #endregion
        #region XmlAttributeAttribute

        #endregion
        #region XmlRootAttribute

        #endregion
        #region SoapAttributeAttribute

        #endregion
        #region XmlElement

        #endregion
        #region FieldArrayIndex

        #endregion
        #region TrondField

        #endregion
        #region OverrideParrentFilter

        #endregion
        public override void InitAttrs() {
            base.InitAttrs();
        }
        
        public override void ClearAttributes() {
            base.ClearAttributes();
        }
        #endregion

        #region Constructor
        
        public EWDSRequestHeader(IEmfXML parentObj) : 
                base(parentObj) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public EWDSRequestHeader(EmfXmlOptions opts) : 
                base(opts) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public EWDSRequestHeader() : 
                base(null) {
            this.ClearAttributes();
            this.InitAttrs();
        }

        public EWDSRequestHeader(bool DefaultCreate, bool DefaultAttributes) : 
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
                this.Organisation = this.__Organisation;
                this.ExternalUserName = this.__ExternalUserName;
            }
        }
        #endregion

        #region Element properties
        #region Organisation
        #endregion
        
        public bool Organisation_IsDefined {
            get {
                return (this.__Organisation != null);
            }
        }
        #region ExternalUserName
        #endregion
        
        public bool ExternalUserName_IsDefined {
            get {
                return (this.__ExternalUserName != null);
            }
        }
        #endregion
        #region Timestamp
        #endregion
        #region Validation
        #endregion
 
    }
}
