namespace Altatec.Common.PatientAPI.EomSlotsForSession {
    using System.Xml.Serialization;
    
    using Altatec.MessageFramework.Xml;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class TypeStruct : EmfXmlBaseType {
        
        private string __TypeID;
        
        private string __Description;
        

        public string TypeID {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__TypeID;
                }
                else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "TypeID", this.__TypeID)));
                }
            }
            set {
                object tmpvar = this.SetFilter(value, "TypeID");
                if ((tmpvar != null)) {
                    this.__TypeID = ((string)(tmpvar));
                }
            }
        }
        
        public string Description {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__Description;
                }
                else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "Description", this.__Description)));
                }
            }
            set {
                object tmpvar0 = this.SetFilter(value, "Description");
                if ((tmpvar0 != null)) {
                    this.__Description = ((string)(tmpvar0));
                }
            }
        }

        public virtual string Xml {
            get {
                return EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }

        public static TypeStruct FromXml(string Xml)
        {
            TypeStruct tmpvar = ((TypeStruct)(EmfXMLSerializer.FromXml(Xml, typeof(TypeStruct))));
            tmpvar._DeserializeFixParents(null);
            return tmpvar;
        }

        public static TypeStruct FromXml(string Xml, EmfXmlOptions xmlOptions)
        {
            TypeStruct tmpvar = ((TypeStruct)(EmfXMLSerializer.FromXml(Xml, typeof(TypeStruct))));
            tmpvar._AltatecOpts = xmlOptions;
            tmpvar._DeserializeFixParents(null);
            return tmpvar;
        }

        public static TypeStruct FromLegacyXml(string Xml, EmfXmlOptions xmlOptions)
        {
            TypeStruct tmpvar1 = new TypeStruct(xmlOptions);
            EmfXMLSerializer.FromLegacyXml(Xml, tmpvar1);
            return tmpvar1;
        }

        public static TypeStruct FromLegacyXml(string Xml)
        {
            TypeStruct tmpvar2 = new TypeStruct(true, false);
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
        
        public TypeStruct(IEmfXML parentObj) : 
                base(parentObj) {
            this.ClearAttributes();
            this.InitAttrs();
        }

        public TypeStruct(EmfXmlOptions opts) : 
                base(opts) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public TypeStruct() : 
                base(null) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public TypeStruct(bool DefaultCreate, bool DefaultAttributes) : 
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
                this.TypeID = this.__TypeID;
                this.Description = this.__Description;
            }
        }
        #endregion
        #region Element properties
        #region TypeID
        #endregion
        
        public bool TypeID_IsDefined {
            get {
                return (this.__TypeID != null);
            }
        }
        #region Description
        #endregion
        
        public bool Description_IsDefined {
            get {
                return (this.__Description != null);
            }
        }
        #endregion
        #region Timestamp
        #endregion
        #region Validation
        #endregion
    }
}
