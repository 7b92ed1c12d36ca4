namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35 {
    using System.Xml.Serialization;
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord", IsNullable=true)]
    public class LocationType : IdentType {
        
        private string __LocationName;
        
        private string __NationalCode;
        
        private IdentType __LocationTypeID;
        
        private AddressType __Address;
        
        private string __Telephone1;
        
        private string __Telephone2;
        
        private string __Fax;
        
        private string __Email;
        
        private string __Contact;
        
        private string __Cypher;
        
        private string __Interchange;
        
        private string __LinkCode;
        
        private string __SeniorPartner;
        
        private string __PCGCode;
        
        private string __PCTCode;

        private LocationTypeGPLinkCodeCollection __GPLinkCodeList;

        public LocationType(bool DefaultCreate, bool DefaultAttributes) : 
                base(null) {
            this._AltatecOpts.DefaultCreate = DefaultCreate;
            this._AltatecOpts.DefaultAttributes = DefaultAttributes;
            this.ClearAttributes();
            this.InitAttrs();
        }
        public LocationType() : 
                base(null) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        public LocationType(Altatec.MessageFramework.Xml.EmfXmlOptions opts) : 
                base(opts) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        public LocationType(Altatec.MessageFramework.Xml.IEmfXML parentObj) : 
                base(parentObj) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        public override void ClearAttributes() {
            base.ClearAttributes();
        }
        public override void InitAttrs() {
            base.InitAttrs();
        }
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("LocationTypeID", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public IdentType LocationTypeID {
            get {
                if ((this._AltatecOpts.DefaultCreate == true)) {
                    if ((this.__LocationTypeID == null)) {
                        this.__LocationTypeID = new IdentType(this);
                    }
                }
                return this.__LocationTypeID;
            }
            set {
                this.__LocationTypeID = value;
                if ((this.__LocationTypeID != null)) {
                    this.__LocationTypeID._DeserializeFixParents(this);
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Address", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public AddressType Address {
            get {
                if ((this._AltatecOpts.DefaultCreate == true)) {
                    if ((this.__Address == null)) {
                        this.__Address = new AddressType(this);
                    }
                }
                return this.__Address;
            }
            set {
                this.__Address = value;
                if ((this.__Address != null)) {
                    this.__Address._DeserializeFixParents(this);
                }
            }
        }
        
        /// <remarks/>
        public string LocationName {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return (string)this.__LocationName;
                }
                return ((string)(this._AltatecOpts.Filters.GetFilter(this, "LocationName", this.__LocationName)));
            }
            set {
                object tmpval = this.SetFilter(value, "LocationName");
                if ((tmpval != null)) {
                    this.__LocationName = ((string)(tmpval));
                }
            }
        }

        /// <remarks/>
        public string NationalCode {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return (string)this.__NationalCode;
                }
                return ((string)(this._AltatecOpts.Filters.GetFilter(this, "NationalCode", this.__NationalCode)));
            }
            set {
                object tmpval = this.SetFilter(value, "NationalCode");
                if ((tmpval != null)) {
                    this.__NationalCode = ((string)(tmpval));
                }
            }
        }
        
        /// <remarks/>
        public string Telephone1 {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return (string)this.__Telephone1;
                }
                return ((string)(this._AltatecOpts.Filters.GetFilter(this, "Telephone1", this.__Telephone1)));
            }
            set {
                object tmpval = this.SetFilter(value, "Telephone1");
                if ((tmpval != null)) {
                    this.__Telephone1 = ((string)(tmpval));
                }
            }
        }
        
        /// <remarks/>
        public string Telephone2 {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return (string)this.__Telephone2;
                }
                return ((string)(this._AltatecOpts.Filters.GetFilter(this, "Telephone2", this.__Telephone2)));
            }
            set {
                object tmpval = this.SetFilter(value, "Telephone2");
                if ((tmpval != null)) {
                    this.__Telephone2 = ((string)(tmpval));
                }
            }
        }
        
        /// <remarks/>
        public string Fax {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return (string)this.__Fax;
                }
                return ((string)(this._AltatecOpts.Filters.GetFilter(this, "Fax", this.__Fax)));
            }
            set {
                object tmpval = this.SetFilter(value, "Fax");
                if ((tmpval != null)) {
                    this.__Fax = ((string)(tmpval));
                }
            }
        }
        
        /// <remarks/>
        public string Email {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return (string)this.__Email;
                }
                return ((string)(this._AltatecOpts.Filters.GetFilter(this, "Email", this.__Email)));
            }
            set {
                object tmpval = this.SetFilter(value, "Email");
                if ((tmpval != null)) {
                    this.__Email = ((string)(tmpval));
                }
            }
        }
        
        /// <remarks/>
        public string Contact {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return (string)this.__Contact;
                }
                return ((string)(this._AltatecOpts.Filters.GetFilter(this, "Contact", this.__Contact)));
            }
            set {
                object tmpval = this.SetFilter(value, "Contact");
                if ((tmpval != null)) {
                    this.__Contact = ((string)(tmpval));
                }
            }
        }
        
        /// <remarks/>
        public string Cypher {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return (string)this.__Cypher;
                }
                return ((string)(this._AltatecOpts.Filters.GetFilter(this, "Cypher", this.__Cypher)));
            }
            set {
                object tmpval = this.SetFilter(value, "Cypher");
                if ((tmpval != null)) {
                    this.__Cypher = ((string)(tmpval));
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string Interchange {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return (string)this.__Interchange;
                }
                return ((string)(this._AltatecOpts.Filters.GetFilter(this, "Interchange", this.__Interchange)));
            }
            set {
                object tmpval = this.SetFilter(value, "Interchange");
                if ((tmpval != null)) {
                    this.__Interchange = ((string)(tmpval));
                }
            }
        }
        
        /// <remarks/>
        public string LinkCode {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return (string)this.__LinkCode;
                }
                return ((string)(this._AltatecOpts.Filters.GetFilter(this, "LinkCode", this.__LinkCode)));
            }
            set {
                object tmpval = this.SetFilter(value, "LinkCode");
                if ((tmpval != null)) {
                    this.__LinkCode = ((string)(tmpval));
                }
            }
        }
        
        /// <remarks/>
        public string SeniorPartner {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return (string)this.__SeniorPartner;
                }
                return ((string)(this._AltatecOpts.Filters.GetFilter(this, "SeniorPartner", this.__SeniorPartner)));
            }
            set {
                object tmpval = this.SetFilter(value, "SeniorPartner");
                if ((tmpval != null)) {
                    this.__SeniorPartner = ((string)(tmpval));
                }
            }
        }
        
        /// <remarks/>
        public string PCGCode {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return (string)this.__PCGCode;
                }
                return ((string)(this._AltatecOpts.Filters.GetFilter(this, "PCGCode", this.__PCGCode)));
            }
            set {
                object tmpval = this.SetFilter(value, "PCGCode");
                if ((tmpval != null)) {
                    this.__PCGCode = ((string)(tmpval));
                }
            }
        }
        
        /// <remarks/>
        public string PCTCode {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return (string)this.__PCTCode;
                }
                return ((string)(this._AltatecOpts.Filters.GetFilter(this, "PCTCode", this.__PCTCode)));
            }
            set {
                object tmpval = this.SetFilter(value, "PCTCode");
                if ((tmpval != null)) {
                    this.__PCTCode = ((string)(tmpval));
                }
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute("GPLinkCodeList")]
        [System.Xml.Serialization.XmlArrayItemAttribute("GPLinkCode", IsNullable=false)]
        public LocationTypeGPLinkCode[] _GPLinkCodeList {
            get {
                return LocationTypeGPLinkCodeCollection.ToArray(this.__GPLinkCodeList);
            }
            set {
                this.__GPLinkCodeList = LocationTypeGPLinkCodeCollection.FromArray(value);
                if ((this.__GPLinkCodeList != null)) {
                    this.__GPLinkCodeList._DeserializeFixParents(this);
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public LocationTypeGPLinkCodeCollection GPLinkCodeList {
            get {
                if ((this.__GPLinkCodeList == null)) {
                    this.__GPLinkCodeList = new LocationTypeGPLinkCodeCollection(this);
                }
                return this.__GPLinkCodeList;
            }
            set {
                this.__GPLinkCodeList = value;
                if ((this.__GPLinkCodeList != null)) {
                    this.__GPLinkCodeList._DeserializeFixParents(this);
                }
            }
        }

        public override string Xml {
            get {
                return Altatec.MessageFramework.Xml.EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }

        public override void _DeserializeFixParents(Altatec.MessageFramework.Xml.IEmfXML parentObj) {
            base._DeserializeFixParents(parentObj);
            if ((this.__LocationTypeID != null)) {
                this.__LocationTypeID._DeserializeFixParents(this);
            }
            if ((this.__Address != null)) {
                this.__Address._DeserializeFixParents(this);
            }
            if ((this.__GPLinkCodeList != null)) {
                this.__GPLinkCodeList._DeserializeFixParents(this);
            }
            if ((this._AltatecOpts.Filters.SetFilter != null)) {
                this.Cypher = this.__Cypher;
                this.PCGCode = this.__PCGCode;
                this.Email = this.__Email;
                this.Fax = this.__Fax;
                this.Telephone2 = this.__Telephone2;
                this.SeniorPartner = this.__SeniorPartner;
                this.LinkCode = this.__LinkCode;
                this.LocationName = this.__LocationName;
                this.Contact = this.__Contact;
                this.Interchange = this.__Interchange;
                this.NationalCode = this.__NationalCode;
                this.PCTCode = this.__PCTCode;
                this.Telephone1 = this.__Telephone1;
            }
        }

        public static LocationType FromXml(string Xml) {
            LocationType _value = ((LocationType)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(LocationType))));
            _value._DeserializeFixParents(null);
            return _value;
        }

        public static LocationType FromXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            LocationType _value = ((LocationType)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(LocationType))));
            _value._AltatecOpts = xmlOptions;
            _value._DeserializeFixParents(null);
            return _value;
        }

        public static LocationType FromLegacyXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            LocationType _value = new LocationType(xmlOptions);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, _value);
            return _value;
        }

        public static LocationType FromLegacyXml(string Xml) {
            LocationType _value = new LocationType(true, false);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, _value);
            return _value;
        }

        /// <summary>
        /// True, if Interchange-Element was defined (not empty).
        /// </summary>
        public bool Interchange_IsDefined {
            get {
                return (this.__Interchange != null);
            }
        }

        /// <summary>
        /// True, if PCTCode-Element was defined (not empty).
        /// </summary>
        public bool PCTCode_IsDefined {
            get {
                return (this.__PCTCode != null);
            }
        }

        /// <summary>
        /// True, if LocationName-Element was defined (not empty).
        /// </summary>
        public bool LocationName_IsDefined {
            get {
                return (this.__LocationName != null);
            }
        }

        /// <summary>
        /// True, if Telephone1-Element was defined (not empty).
        /// </summary>
        public bool Telephone1_IsDefined {
            get {
                return (this.__Telephone1 != null);
            }
        }

        /// <summary>
        /// True, if LocationTypeID-Element was defined (not empty).
        /// </summary>
        public bool LocationTypeID_IsDefined {
            get {
                if ((this.__LocationTypeID == null)) {
                    return false;
                }
                if ((this.__LocationTypeID != null)) {
                    return ((Altatec.MessageFramework.Xml.IEmfXML)(this.__LocationTypeID))._IsDefined();
                }
                return true;
            }
        }

        /// <summary>
        /// True, if LinkCode-Element was defined (not empty).
        /// </summary>
        public bool LinkCode_IsDefined {
            get {
                return (this.__LinkCode != null);
            }
        }

        /// <summary>
        /// True, if Address-Element was defined (not empty).
        /// </summary>
        public bool Address_IsDefined {
            get {
                if ((this.__Address == null)) {
                    return false;
                }
                if ((this.__Address != null)) {
                    return ((Altatec.MessageFramework.Xml.IEmfXML)(this.__Address))._IsDefined();
                }
                return true;
            }
        }

        /// <summary>
        /// True, if Email-Element was defined (not empty).
        /// </summary>
        public bool Email_IsDefined {
            get {
                return (this.__Email != null);
            }
        }

        /// <summary>
        /// True, if SeniorPartner-Element was defined (not empty).
        /// </summary>
        public bool SeniorPartner_IsDefined {
            get {
                return (this.__SeniorPartner != null);
            }
        }

        /// <summary>
        /// True, if Contact-Element was defined (not empty).
        /// </summary>
        public bool Contact_IsDefined {
            get {
                return (this.__Contact != null);
            }
        }

        /// <summary>
        /// True, if PCGCode-Element was defined (not empty).
        /// </summary>
        public bool PCGCode_IsDefined {
            get {
                return (this.__PCGCode != null);
            }
        }

        /// <summary>
        /// True, if Telephone2-Element was defined (not empty).
        /// </summary>
        public bool Telephone2_IsDefined {
            get {
                return (this.__Telephone2 != null);
            }
        }

        /// <summary>
        /// True, if NationalCode-Element was defined (not empty).
        /// </summary>
        public bool NationalCode_IsDefined {
            get {
                return (this.__NationalCode != null);
            }
        }

        /// <summary>
        /// True, if GPLinkCodeList-Element was defined (not empty).
        /// </summary>
        public bool GPLinkCodeList_IsDefined {
            get {
                if ((this.__GPLinkCodeList == null)) {
                    return false;
                }
                if ((this.__GPLinkCodeList != null)) {
                    return ((Altatec.MessageFramework.Xml.IEmfXML)(this.__GPLinkCodeList))._IsDefined();
                }
                return true;
            }
        }

        /// <summary>
        /// True, if Fax-Element was defined (not empty).
        /// </summary>
        public bool Fax_IsDefined {
            get {
                return (this.__Fax != null);
            }
        }

        /// <summary>
        /// True, if Cypher-Element was defined (not empty).
        /// </summary>
        public bool Cypher_IsDefined {
            get {
                return (this.__Cypher != null);
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
    public class LocationTypeGPLinkCode : IdentType {
        
        private string __LinkCode;
        
        public LocationTypeGPLinkCode(bool DefaultCreate, bool DefaultAttributes) : 
                base(null) {
            this._AltatecOpts.DefaultCreate = DefaultCreate;
            this._AltatecOpts.DefaultAttributes = DefaultAttributes;
            this.ClearAttributes();
            this.InitAttrs();
        }
        public LocationTypeGPLinkCode() : 
                base(null) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        public LocationTypeGPLinkCode(Altatec.MessageFramework.Xml.EmfXmlOptions opts) : 
                base(opts) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        public LocationTypeGPLinkCode(Altatec.MessageFramework.Xml.IEmfXML parentObj) : 
                base(parentObj) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        public override void ClearAttributes() {
            base.ClearAttributes();
        }
        public override void InitAttrs() {
            base.InitAttrs();
        }
        /// <remarks/>
        public string LinkCode {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return (string)this.__LinkCode;
                }
                return ((string)(this._AltatecOpts.Filters.GetFilter(this, "LinkCode", this.__LinkCode)));
            }
            set {
                object tmpval = this.SetFilter(value, "LinkCode");
                if ((tmpval != null)) {
                    this.__LinkCode = ((string)(tmpval));
                }
            }
        }

        public override string Xml {
            get {
                return Altatec.MessageFramework.Xml.EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }

        public override void _DeserializeFixParents(Altatec.MessageFramework.Xml.IEmfXML parentObj) {
            base._DeserializeFixParents(parentObj);
            if ((this._AltatecOpts.Filters.SetFilter != null)) {
                this.LinkCode = this.__LinkCode;
            }
        }

        public static LocationTypeGPLinkCode FromXml(string Xml) {
            LocationTypeGPLinkCode _value = ((LocationTypeGPLinkCode)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(LocationTypeGPLinkCode))));
            _value._DeserializeFixParents(null);
            return _value;
        }

        public static LocationTypeGPLinkCode FromXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            LocationTypeGPLinkCode _value = ((LocationTypeGPLinkCode)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(LocationTypeGPLinkCode))));
            _value._AltatecOpts = xmlOptions;
            _value._DeserializeFixParents(null);
            return _value;
        }

        public static LocationTypeGPLinkCode FromLegacyXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            LocationTypeGPLinkCode _value = new LocationTypeGPLinkCode(xmlOptions);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, _value);
            return _value;
        }

        public static LocationTypeGPLinkCode FromLegacyXml(string Xml) {
            LocationTypeGPLinkCode _value = new LocationTypeGPLinkCode(true, false);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, _value);
            return _value;
        }

        /// <summary>
        /// True, if LinkCode-Element was defined (not empty).
        /// </summary>
        public bool LinkCode_IsDefined {
            get {
                return (this.__LinkCode != null);
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord", IsNullable=true)]
    public class ApplicationType : IdentType {
        
        private string __ApplicationMnemonic;
        
        private string __ApplicationName;
        
        public ApplicationType(bool DefaultCreate, bool DefaultAttributes) : 
                base(null) {
            this._AltatecOpts.DefaultCreate = DefaultCreate;
            this._AltatecOpts.DefaultAttributes = DefaultAttributes;
            this.ClearAttributes();
            this.InitAttrs();
        }
        public ApplicationType() : 
                base(null) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        public ApplicationType(Altatec.MessageFramework.Xml.EmfXmlOptions opts) : 
                base(opts) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        public ApplicationType(Altatec.MessageFramework.Xml.IEmfXML parentObj) : 
                base(parentObj) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        public override void ClearAttributes() {
            base.ClearAttributes();
        }
        public override void InitAttrs() {
            base.InitAttrs();
        }
        /// <remarks/>
        public string ApplicationMnemonic {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return (string)this.__ApplicationMnemonic;
                }
                return ((string)(this._AltatecOpts.Filters.GetFilter(this, "ApplicationMnemonic", this.__ApplicationMnemonic)));
            }
            set {
                object tmpval = this.SetFilter(value, "ApplicationMnemonic");
                if ((tmpval != null)) {
                    this.__ApplicationMnemonic = ((string)(tmpval));
                }
            }
        }
        
        /// <remarks/>
        public string ApplicationName {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return (string)this.__ApplicationName;
                }
                return ((string)(this._AltatecOpts.Filters.GetFilter(this, "ApplicationName", this.__ApplicationName)));
            }
            set {
                object tmpval = this.SetFilter(value, "ApplicationName");
                if ((tmpval != null)) {
                    this.__ApplicationName = ((string)(tmpval));
                }
            }
        }

        public override string Xml {
            get {
                return Altatec.MessageFramework.Xml.EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }

        public override void _DeserializeFixParents(Altatec.MessageFramework.Xml.IEmfXML parentObj) {
            base._DeserializeFixParents(parentObj);
            if ((this._AltatecOpts.Filters.SetFilter != null)) {
                this.ApplicationMnemonic = this.__ApplicationMnemonic;
                this.ApplicationName = this.__ApplicationName;
            }
        }

        public static ApplicationType FromXml(string Xml) {
            ApplicationType _value = ((ApplicationType)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(ApplicationType))));
            _value._DeserializeFixParents(null);
            return _value;
        }

        public static ApplicationType FromXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            ApplicationType _value = ((ApplicationType)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(ApplicationType))));
            _value._AltatecOpts = xmlOptions;
            _value._DeserializeFixParents(null);
            return _value;
        }

        public static ApplicationType FromLegacyXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            ApplicationType _value = new ApplicationType(xmlOptions);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, _value);
            return _value;
        }

        public static ApplicationType FromLegacyXml(string Xml) {
            ApplicationType _value = new ApplicationType(true, false);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, _value);
            return _value;
        }

        /// <summary>
        /// True, if ApplicationMnemonic-Element was defined (not empty).
        /// </summary>
        public bool ApplicationMnemonic_IsDefined {
            get {
                return (this.__ApplicationMnemonic != null);
            }
        }

        /// <summary>
        /// True, if ApplicationName-Element was defined (not empty).
        /// </summary>
        public bool ApplicationName_IsDefined {
            get {
                return (this.__ApplicationName != null);
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord", IsNullable=true)]
    public class RoleType : IdentType {
        
        private ApplicationType __Application;
        
        private IdentType __Team;
        
        private IdentType __Location;
        
        public RoleType(bool DefaultCreate, bool DefaultAttributes) : 
                base(null) {
            this._AltatecOpts.DefaultCreate = DefaultCreate;
            this._AltatecOpts.DefaultAttributes = DefaultAttributes;
            this.ClearAttributes();
            this.InitAttrs();
        }
        public RoleType() : 
                base(null) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        public RoleType(Altatec.MessageFramework.Xml.EmfXmlOptions opts) : 
                base(opts) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        public RoleType(Altatec.MessageFramework.Xml.IEmfXML parentObj) : 
                base(parentObj) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        public override void ClearAttributes() {
            base.ClearAttributes();
        }
        public override void InitAttrs() {
            base.InitAttrs();
        }
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Application", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public ApplicationType Application {
            get {
                if ((this._AltatecOpts.DefaultCreate == true)) {
                    if ((this.__Application == null)) {
                        this.__Application = new ApplicationType(this);
                    }
                }
                return this.__Application;
            }
            set {
                this.__Application = value;
                if ((this.__Application != null)) {
                    this.__Application._DeserializeFixParents(this);
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Team", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public IdentType Team {
            get {
                if ((this._AltatecOpts.DefaultCreate == true)) {
                    if ((this.__Team == null)) {
                        this.__Team = new IdentType(this);
                    }
                }
                return this.__Team;
            }
            set {
                this.__Team = value;
                if ((this.__Team != null)) {
                    this.__Team._DeserializeFixParents(this);
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Location", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public IdentType Location {
            get {
                if ((this._AltatecOpts.DefaultCreate == true)) {
                    if ((this.__Location == null)) {
                        this.__Location = new IdentType(this);
                    }
                }
                return this.__Location;
            }
            set {
                this.__Location = value;
                if ((this.__Location != null)) {
                    this.__Location._DeserializeFixParents(this);
                }
            }
        }

        public override string Xml {
            get {
                return Altatec.MessageFramework.Xml.EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }

        public override void _DeserializeFixParents(Altatec.MessageFramework.Xml.IEmfXML parentObj) {
            base._DeserializeFixParents(parentObj);
            if ((this.__Team != null)) {
                this.__Team._DeserializeFixParents(this);
            }
            if ((this.__Location != null)) {
                this.__Location._DeserializeFixParents(this);
            }
            if ((this.__Application != null)) {
                this.__Application._DeserializeFixParents(this);
            }
        }

        public static RoleType FromXml(string Xml) {
            RoleType _value = ((RoleType)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(RoleType))));
            _value._DeserializeFixParents(null);
            return _value;
        }

        public static RoleType FromXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            RoleType _value = ((RoleType)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(RoleType))));
            _value._AltatecOpts = xmlOptions;
            _value._DeserializeFixParents(null);
            return _value;
        }

        public static RoleType FromLegacyXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            RoleType _value = new RoleType(xmlOptions);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, _value);
            return _value;
        }

        public static RoleType FromLegacyXml(string Xml) {
            RoleType _value = new RoleType(true, false);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, _value);
            return _value;
        }

        /// <summary>
        /// True, if Application-Element was defined (not empty).
        /// </summary>
        public bool Application_IsDefined {
            get {
                if ((this.__Application == null)) {
                    return false;
                }
                if ((this.__Application != null)) {
                    return ((Altatec.MessageFramework.Xml.IEmfXML)(this.__Application))._IsDefined();
                }
                return true;
            }
        }

        /// <summary>
        /// True, if Team-Element was defined (not empty).
        /// </summary>
        public bool Team_IsDefined {
            get {
                if ((this.__Team == null)) {
                    return false;
                }
                if ((this.__Team != null)) {
                    return ((Altatec.MessageFramework.Xml.IEmfXML)(this.__Team))._IsDefined();
                }
                return true;
            }
        }

        /// <summary>
        /// True, if Location-Element was defined (not empty).
        /// </summary>
        public bool Location_IsDefined {
            get {
                if ((this.__Location == null)) {
                    return false;
                }
                if ((this.__Location != null)) {
                    return ((Altatec.MessageFramework.Xml.IEmfXML)(this.__Location))._IsDefined();
                }
                return true;
            }
        }
    }
}
