   using System;
using System.Xml;
using System.Xml.Serialization;
using Altatec.MessageFramework.Xml;
using Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38;
namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38
{
    // Class mapping definitions


    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(Namespace="http://schemas.example/open/MedicalRecord")]
    [Serializable()]
    public class OriginatorType :  EmfXmlBaseType
    {
        #region Class Member Variable Definitions
        private OriginatorTypeSystem __System;
        private IdentType __OrganisationType;
        private IdentType __Organisation;
        #endregion Class Member Variable Definitions

        #region Class Public Properties
        [XmlElement("System", Form=global::System.Xml.Schema.XmlSchemaForm.Qualified)]
        public OriginatorTypeSystem System
        {
            get
            {
                if (this._AltatecOpts.DefaultCreate && this.__System == null) { this.__System = new OriginatorTypeSystem(this); }
                return this.__System;
            }
            set
            {
                this.__System = value;
                if ( null != this.__System ) this.__System._DeserializeFixParents(this);
            }
        }
        [XmlElement("OrganisationType", Form=global::System.Xml.Schema.XmlSchemaForm.Qualified)]
        public IdentType OrganisationType
        {
            get
            {
                if (this._AltatecOpts.DefaultCreate && this.__OrganisationType == null) { this.__OrganisationType = new IdentType(this); }
                return this.__OrganisationType;
            }
            set
            {
                this.__OrganisationType = value;
                if ( null != this.__OrganisationType ) this.__OrganisationType._DeserializeFixParents(this);
            }
        }
        [XmlElement("Organisation", Form=global::System.Xml.Schema.XmlSchemaForm.Qualified)]
        public IdentType Organisation
        {
            get
            {
                if (this._AltatecOpts.DefaultCreate && this.__Organisation == null) { this.__Organisation = new IdentType(this); }
                return this.__Organisation;
            }
            set
            {
                this.__Organisation = value;
                if ( null != this.__Organisation ) this.__Organisation._DeserializeFixParents(this);
            }
        }
        #endregion Class Public Properties

        #region EMF XML Methods
        /// <summary>
        /// Return the XML from the current object
        ///
        /// Note that the XML returned will not validate until a complete XML
        /// Document can be instantiated.
        /// </summary>
        public virtual string Xml
        {
            get { return EmfXMLSerializer.ToXml(this, this.GetType()); }
        }
        /// <summary>
        /// Return a new object based on passed XML
        ///
        /// This is a STATIC method requiring the caller to pass an XML string.
        /// </summary>
        public static OriginatorType FromXml(string Xml)
        {
            OriginatorType x = (OriginatorType)EmfXMLSerializer.FromXml(Xml, typeof(OriginatorType));
            x._DeserializeFixParents(null);
            return x;
        }
        public static OriginatorType FromXml(string Xml, EmfXmlOptions xmlOptions)
        {
            OriginatorType x = (OriginatorType)EmfXMLSerializer.FromXml(Xml, typeof(OriginatorType));
            x._AltatecOpts = xmlOptions;
            x._DeserializeFixParents(null);
            return x;
        }
        public static OriginatorType FromLegacyXml(string Xml, EmfXmlOptions xmlOptions)
        {
            OriginatorType x = new OriginatorType(xmlOptions);
            EmfXMLSerializer.FromLegacyXml(Xml, x);
            return x;
        }
        public static OriginatorType FromLegacyXml(string Xml)
        {
            OriginatorType x = new OriginatorType(true, false);
            EmfXMLSerializer.FromLegacyXml(Xml, x);
            return x;
        }
        #endregion EMF XML Methods

        #region EMF XML Implementation Methods
        public override void InitAttrs() { base.InitAttrs(); }
        public override void ClearAttributes() { base.ClearAttributes(); }
        
        public OriginatorType(IEmfXML parentObj) : base(parentObj)
        {
            this.ClearAttributes();
            this.InitAttrs();
        }
        public OriginatorType(EmfXmlOptions opts) : base(opts)
        {
            this.ClearAttributes();
            this.InitAttrs();
        }
        public OriginatorType() : base(null)
        {
            this.ClearAttributes();
            this.InitAttrs();
        }
        public OriginatorType(bool DefaultCreate, bool DefaultAttributes) : base(null)
        {
            this._AltatecOpts.DefaultCreate = DefaultCreate;
            this._AltatecOpts.DefaultAttributes = DefaultAttributes;
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public override void _DeserializeFixParents(IEmfXML parentObj)
        {
            base._DeserializeFixParents(parentObj); 
            if ( null != this.__System ) this.__System._DeserializeFixParents(this);
            if ( null != this.__Organisation ) this.__Organisation._DeserializeFixParents(this);
            if ( null != this.__OrganisationType ) this.__OrganisationType._DeserializeFixParents(this);
        }
        #endregion EMF XML Implementation Methods

        /// <summary>
        /// Indicates if System has been defined
        /// </summary>
        public bool System_IsDefined { get { if ( null == this.__System ) return false; else return null == this.__System ? false : ((IEmfXML)this.__System)._IsDefined(); } }
        /// <summary>
        /// Indicates if Organisation has been defined
        /// </summary>
        public bool Organisation_IsDefined { get { if ( null == this.__Organisation ) return false; else return null == this.__Organisation ? false : ((IEmfXML)this.__Organisation)._IsDefined(); } }
        /// <summary>
        /// Indicates if OrganisationType has been defined
        /// </summary>
        public bool OrganisationType_IsDefined { get { if ( null == this.__OrganisationType ) return false; else return null == this.__OrganisationType ? false : ((IEmfXML)this.__OrganisationType)._IsDefined(); } }
    }

    [XmlTypeAttribute(Namespace="http://schemas.example/open/MedicalRecord", AnonymousType=true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [Serializable()]
    public class OriginatorTypeSystem :  EmfXmlBaseType
    {
        #region Class Member Variable Definitions
        private string __Name;
        private string __Version;
        #endregion Class Member Variable Definitions

        #region Class Public Properties
        public string Name
        {
            get { return (this._AltatecOpts.Filters.GetFilter != null) ? (string)this._AltatecOpts.Filters.GetFilter(this, "Name", this.__Name) : this.__Name; }
            set { object _value = this.SetFilter(value, "Name"); if ( _value != null ) this.__Name = (string)_value; }
        }
        public string Version
        {
            get { return (this._AltatecOpts.Filters.GetFilter != null) ? (string)this._AltatecOpts.Filters.GetFilter(this, "Version", this.__Version) : this.__Version; }
            set { object _value = this.SetFilter(value, "Version"); if ( _value != null ) this.__Version = (string)_value; }
        }
        #endregion Class Public Properties

        #region EMF XML Methods
        /// <summary>
        /// Return the XML from the current object
        ///
        /// Note that the XML returned will not validate until a complete XML
        /// Document can be instantiated.
        /// </summary>
        public virtual string Xml
        {
            get { return EmfXMLSerializer.ToXml(this, this.GetType()); }
        }
        /// <summary>
        /// Return a new object based on passed XML
        ///
        /// This is a STATIC method requiring the caller to pass an XML string.
        /// </summary>
        public static OriginatorTypeSystem FromXml(string Xml)
        {
            OriginatorTypeSystem x = (OriginatorTypeSystem)EmfXMLSerializer.FromXml(Xml, typeof(OriginatorTypeSystem));
            x._DeserializeFixParents(null);
            return x;
        }
        public static OriginatorTypeSystem FromXml(string Xml, EmfXmlOptions xmlOptions)
        {
            OriginatorTypeSystem x = (OriginatorTypeSystem)EmfXMLSerializer.FromXml(Xml, typeof(OriginatorTypeSystem));
            x._AltatecOpts = xmlOptions;
            x._DeserializeFixParents(null);
            return x;
        }
        public static OriginatorTypeSystem FromLegacyXml(string Xml, EmfXmlOptions xmlOptions)
        {
            OriginatorTypeSystem x = new OriginatorTypeSystem(xmlOptions);
            EmfXMLSerializer.FromLegacyXml(Xml, x);
            return x;
        }
        public static OriginatorTypeSystem FromLegacyXml(string Xml)
        {
            OriginatorTypeSystem x = new OriginatorTypeSystem(true, false);
            EmfXMLSerializer.FromLegacyXml(Xml, x);
            return x;
        }
        #endregion EMF XML Methods

        #region EMF XML Implementation Methods
        public override void InitAttrs() { base.InitAttrs(); }
        public override void ClearAttributes() { base.ClearAttributes(); }
        
        public OriginatorTypeSystem(IEmfXML parentObj) : base(parentObj)
        {
            this.ClearAttributes();
            this.InitAttrs();
        }
        public OriginatorTypeSystem(EmfXmlOptions opts) : base(opts)
        {
            this.ClearAttributes();
            this.InitAttrs();
        }
        public OriginatorTypeSystem() : base(null)
        {
            this.ClearAttributes();
            this.InitAttrs();
        }
        public OriginatorTypeSystem(bool DefaultCreate, bool DefaultAttributes) : base(null)
        {
            this._AltatecOpts.DefaultCreate = DefaultCreate;
            this._AltatecOpts.DefaultAttributes = DefaultAttributes;
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public override void _DeserializeFixParents(IEmfXML parentObj)
        {
            base._DeserializeFixParents(parentObj); 
            if (this._AltatecOpts.Filters.SetFilter != null)
            {
                // Re-assign attributes once override has been set in case they processing is dependent on other elements
                this.Name = this.__Name;
                this.Version = this.__Version;
            }
        }
        #endregion EMF XML Implementation Methods

        /// <summary>
        /// Indicates if Name has been defined
        /// </summary>
        public bool Name_IsDefined { get { return null != this.__Name; } }
        /// <summary>
        /// Indicates if Version has been defined
        /// </summary>
        public bool Version_IsDefined { get { return null != this.__Version; } }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(Namespace="http://schemas.example/open/MedicalRecord")]
    [Serializable()]
    public class TypeOfLocationType :  IdentType
    {
        #region Class Member Variable Definitions
        private string __Description;
        #endregion Class Member Variable Definitions

        #region Class Public Properties
        public string Description
        {
            get { return (this._AltatecOpts.Filters.GetFilter != null) ? (string)this._AltatecOpts.Filters.GetFilter(this, "Description", this.__Description) : this.__Description; }
            set { object _value = this.SetFilter(value, "Description"); if ( _value != null ) this.__Description = (string)_value; }
        }
        #endregion Class Public Properties

        #region EMF XML Methods
        /// <summary>
        /// Return the XML from the current object
        ///
        /// Note that the XML returned will not validate until a complete XML
        /// Document can be instantiated.
        /// </summary>
        public override string Xml
        {
            get { return EmfXMLSerializer.ToXml(this, this.GetType()); }
        }
        /// <summary>
        /// Return a new object based on passed XML
        ///
        /// This is a STATIC method requiring the caller to pass an XML string.
        /// </summary>
        public static TypeOfLocationType FromXml(string Xml)
        {
            TypeOfLocationType x = (TypeOfLocationType)EmfXMLSerializer.FromXml(Xml, typeof(TypeOfLocationType));
            x._DeserializeFixParents(null);
            return x;
        }
        public static TypeOfLocationType FromXml(string Xml, EmfXmlOptions xmlOptions)
        {
            TypeOfLocationType x = (TypeOfLocationType)EmfXMLSerializer.FromXml(Xml, typeof(TypeOfLocationType));
            x._AltatecOpts = xmlOptions;
            x._DeserializeFixParents(null);
            return x;
        }
        public static TypeOfLocationType FromLegacyXml(string Xml, EmfXmlOptions xmlOptions)
        {
            TypeOfLocationType x = new TypeOfLocationType(xmlOptions);
            EmfXMLSerializer.FromLegacyXml(Xml, x);
            return x;
        }
        public static TypeOfLocationType FromLegacyXml(string Xml)
        {
            TypeOfLocationType x = new TypeOfLocationType(true, false);
            EmfXMLSerializer.FromLegacyXml(Xml, x);
            return x;
        }
        #endregion EMF XML Methods

        #region EMF XML Implementation Methods
        public override void InitAttrs() { base.InitAttrs(); }
        public override void ClearAttributes() { base.ClearAttributes(); }
        
        public TypeOfLocationType(IEmfXML parentObj) : base(parentObj)
        {
            this.ClearAttributes();
            this.InitAttrs();
        }
        public TypeOfLocationType(EmfXmlOptions opts) : base(opts)
        {
            this.ClearAttributes();
            this.InitAttrs();
        }
        public TypeOfLocationType() : base((IEmfXML)null)
        {
            this.ClearAttributes();
            this.InitAttrs();
        }
        public TypeOfLocationType(bool DefaultCreate, bool DefaultAttributes) : base((IEmfXML)null)
        {
            this._AltatecOpts.DefaultCreate = DefaultCreate;
            this._AltatecOpts.DefaultAttributes = DefaultAttributes;
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public override void _DeserializeFixParents(IEmfXML parentObj)
        {
            base._DeserializeFixParents(parentObj); 
            if (this._AltatecOpts.Filters.SetFilter != null)
            {
                // Re-assign attributes once override has been set in case they processing is dependent on other elements
                this.Description = this.__Description;
            }
        }
        #endregion EMF XML Implementation Methods

        /// <summary>
        /// Indicates if Description has been defined
        /// </summary>
        public bool Description_IsDefined { get { return null != this.__Description; } }
    }

    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCode("cxsc", "0.57.0.0")]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlType(Namespace = "http://schemas.example/open/MedicalRecord")]
    public class LocationType : IdentType
    {
        #region Class Member Variable Definitions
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
        #endregion Class Member Variable Definitions

        #region Class Public Properties
        public string LocationName
        {
            get { return (this._AltatecOpts.Filters.GetFilter != null) ? (string)this._AltatecOpts.Filters.GetFilter(this, "LocationName", this.__LocationName) : this.__LocationName; }
            set { object _value = this.SetFilter(value, "LocationName"); if ( _value != null ) this.__LocationName = (string)_value; }
        }
        public string NationalCode
        {
            get { return (this._AltatecOpts.Filters.GetFilter != null) ? (string)this._AltatecOpts.Filters.GetFilter(this, "NationalCode", this.__NationalCode) : this.__NationalCode; }
            set { object _value = this.SetFilter(value, "NationalCode"); if ( _value != null ) this.__NationalCode = (string)_value; }
        }
        [System.Xml.Serialization.XmlElement("LocationTypeID", Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public IdentType LocationTypeID
        {
            get
            {
                if (this._AltatecOpts.DefaultCreate && this.__LocationTypeID == null) { this.__LocationTypeID = new IdentType(this); }
                return this.__LocationTypeID;
            }
            set
            {
                this.__LocationTypeID = value;
                if (null != this.__LocationTypeID) this.__LocationTypeID._DeserializeFixParents(this);
            }
        }
        [System.Xml.Serialization.XmlElement("Address", Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public AddressType Address
        {
            get
            {
                if (this._AltatecOpts.DefaultCreate && this.__Address == null) { this.__Address = new AddressType(this); }
                return this.__Address;
            }
            set
            {
                this.__Address = value;
                if (null != this.__Address) this.__Address._DeserializeFixParents(this);
            }
        }
        public string Telephone1
        {
            get { return (this._AltatecOpts.Filters.GetFilter != null) ? (string)this._AltatecOpts.Filters.GetFilter(this, "Telephone1", this.__Telephone1) : this.__Telephone1; }
            set { object _value = this.SetFilter(value, "Telephone1"); if (_value != null) this.__Telephone1 = (string)_value; }
        }
        public string Telephone2
        {
            get { return (this._AltatecOpts.Filters.GetFilter != null) ? (string)this._AltatecOpts.Filters.GetFilter(this, "Telephone2", this.__Telephone2) : this.__Telephone2; }
            set { object _value = this.SetFilter(value, "Telephone2"); if (_value != null) this.__Telephone2 = (string)_value; }
        }
        public string Fax
        {
            get { return (this._AltatecOpts.Filters.GetFilter != null) ? (string)this._AltatecOpts.Filters.GetFilter(this, "Fax", this.__Fax) : this.__Fax; }
            set { object _value = this.SetFilter(value, "Fax"); if (_value != null) this.__Fax = (string)_value; }
        }
        public string Email
        {
            get { return (this._AltatecOpts.Filters.GetFilter != null) ? (string)this._AltatecOpts.Filters.GetFilter(this, "Email", this.__Email) : this.__Email; }
            set { object _value = this.SetFilter(value, "Email"); if (_value != null) this.__Email = (string)_value; }
        }
        public string Contact
        {
            get { return (this._AltatecOpts.Filters.GetFilter != null) ? (string)this._AltatecOpts.Filters.GetFilter(this, "Contact", this.__Contact) : this.__Contact; }
            set { object _value = this.SetFilter(value, "Contact"); if (_value != null) this.__Contact = (string)_value; }
        }
        public string Cypher
        {
            get { return (this._AltatecOpts.Filters.GetFilter != null) ? (string)this._AltatecOpts.Filters.GetFilter(this, "Cypher", this.__Cypher) : this.__Cypher; }
            set { object _value = this.SetFilter(value, "Cypher"); if (_value != null) this.__Cypher = (string)_value; }
        }
        [System.Xml.Serialization.XmlElement(DataType = "integer", Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string Interchange
        {
            get { return (this._AltatecOpts.Filters.GetFilter != null) ? (string)this._AltatecOpts.Filters.GetFilter(this, "Interchange", this.__Interchange) : this.__Interchange; }
            set { object _value = this.SetFilter(value, "Interchange"); if (_value != null) this.__Interchange = (string)_value; }
        }
        public string LinkCode
        {
            get { return (this._AltatecOpts.Filters.GetFilter != null) ? (string)this._AltatecOpts.Filters.GetFilter(this, "LinkCode", this.__LinkCode) : this.__LinkCode; }
            set { object _value = this.SetFilter(value, "LinkCode"); if (_value != null) this.__LinkCode = (string)_value; }
        }
        public string SeniorPartner
        {
            get { return (this._AltatecOpts.Filters.GetFilter != null) ? (string)this._AltatecOpts.Filters.GetFilter(this, "SeniorPartner", this.__SeniorPartner) : this.__SeniorPartner; }
            set { object _value = this.SetFilter(value, "SeniorPartner"); if (_value != null) this.__SeniorPartner = (string)_value; }
        }
        public string PCGCode
        {
            get { return (this._AltatecOpts.Filters.GetFilter != null) ? (string)this._AltatecOpts.Filters.GetFilter(this, "PCGCode", this.__PCGCode) : this.__PCGCode; }
            set { object _value = this.SetFilter(value, "PCGCode"); if (_value != null) this.__PCGCode = (string)_value; }
        }
        public string PCTCode
        {
            get { return (this._AltatecOpts.Filters.GetFilter != null) ? (string)this._AltatecOpts.Filters.GetFilter(this, "PCTCode", this.__PCTCode) : this.__PCTCode; }
            set { object _value = this.SetFilter(value, "PCTCode"); if (_value != null) this.__PCTCode = (string)_value; }
        }
        [XmlArray("GPLinkCodeList"), XmlArrayItem("GPLinkCode", IsNullable = false)]
        public LocationTypeGPLinkCode[] _GPLinkCodeList
        {
            get { return LocationTypeGPLinkCodeCollection.ToArray(__GPLinkCodeList); }
            set
            {
                __GPLinkCodeList = LocationTypeGPLinkCodeCollection.FromArray(value);
                if (null != __GPLinkCodeList) __GPLinkCodeList._DeserializeFixParents(this);
            }
        }
        [XmlIgnore]
        public LocationTypeGPLinkCodeCollection GPLinkCodeList
        {
            get
            {
                if (null == __GPLinkCodeList) __GPLinkCodeList = new LocationTypeGPLinkCodeCollection(this);
                return __GPLinkCodeList;
            }
            set
            {
                __GPLinkCodeList = value;
                if (null != __GPLinkCodeList) __GPLinkCodeList._DeserializeFixParents(this);
            }
        }
        #endregion Class Public Properties

        #region EMF XML Methods
        /// <summary>
        /// Return the XML from the current object
        ///
        /// Note that the XML returned will not validate until a complete XML
        /// Document can be instantiated.
        /// </summary>
        public override string Xml
        {
            get { return EmfXMLSerializer.ToXml(this, this.GetType()); }
        }
        /// <summary>
        /// Return a new object based on passed XML
        ///
        /// This is a STATIC method requiring the caller to pass an XML string.
        /// </summary>
        public static LocationType FromXml(string Xml)
        {
            LocationType x = (LocationType)EmfXMLSerializer.FromXml(Xml, typeof(LocationType));
            x._DeserializeFixParents(null);
            return x;
        }
        public static LocationType FromXml(string Xml, EmfXmlOptions xmlOptions)
        {
            LocationType x = (LocationType)EmfXMLSerializer.FromXml(Xml, typeof(LocationType));
            x._AltatecOpts = xmlOptions;
            x._DeserializeFixParents(null);
            return x;
        }
        public static LocationType FromLegacyXml(string Xml, EmfXmlOptions xmlOptions)
        {
            LocationType x = new LocationType(xmlOptions);
            EmfXMLSerializer.FromLegacyXml(Xml, x);
            return x;
        }
        public static LocationType FromLegacyXml(string Xml)
        {
            LocationType x = new LocationType(true, false);
            EmfXMLSerializer.FromLegacyXml(Xml, x);
            return x;
        }
        #endregion EMF XML Methods

        #region EMF XML Implementation Methods
        public override void InitAttrs() { base.InitAttrs(); }
        public override void ClearAttributes() { base.ClearAttributes(); }

        public LocationType(IEmfXML parentObj) : base(parentObj)
        {
            this.ClearAttributes();
            this.InitAttrs();
        }
        public LocationType(EmfXmlOptions opts) : base(opts)
        {
            this.ClearAttributes();
            this.InitAttrs();
        }
        public LocationType() : base((IEmfXML)null)
        {
            this.ClearAttributes();
            this.InitAttrs();
        }
        public LocationType(bool DefaultCreate, bool DefaultAttributes) : base((IEmfXML)null)
        {
            this._AltatecOpts.DefaultCreate = DefaultCreate;
            this._AltatecOpts.DefaultAttributes = DefaultAttributes;
            this.ClearAttributes();
            this.InitAttrs();
        }

        public override void _DeserializeFixParents(IEmfXML parentObj)
        {
            base._DeserializeFixParents(parentObj); 
            if (null != this.__LocationTypeID) this.__LocationTypeID._DeserializeFixParents(this);
            if (null != this.__Address) this.__Address._DeserializeFixParents(this);
            if (null != this.__GPLinkCodeList) this.__GPLinkCodeList._DeserializeFixParents(this);
            if (null != this._AltatecOpts.Filters.SetFilter)
            {
                // Re-assign attributes once override has been set in case they processing is dependent on other elements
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
        #endregion EMF XML Implementation Methods

        /// <summary>
        /// Indicates if Interchange has been defined
        /// </summary>
        public bool Interchange_IsDefined { get { return null != this.__Interchange; } }
        /// <summary>
        /// Indicates if PCTCode has been defined
        /// </summary>
        public bool PCTCode_IsDefined { get { return null != this.__PCTCode; } }
        /// <summary>
        /// Indicates if LocationName has been defined
        /// </summary>
        public bool LocationName_IsDefined { get { return null != this.__LocationName; } }
        /// <summary>
        /// Indicates if Telephone1 has been defined
        /// </summary>
        public bool Telephone1_IsDefined { get { return null != this.__Telephone1; } }
        /// <summary>
        /// Indicates if LocationTypeID has been defined
        /// </summary>
        public bool LocationTypeID_IsDefined { get { if (null == this.__LocationTypeID) return false; else return null == this.__LocationTypeID ? false : ((IEmfXML)this.__LocationTypeID)._IsDefined(); } }
        /// <summary>
        /// Indicates if LinkCode has been defined
        /// </summary>
        public bool LinkCode_IsDefined { get { return null != this.__LinkCode; } }
        /// <summary>
        /// Indicates if Address has been defined
        /// </summary>
        public bool Address_IsDefined { get { if (null == this.__Address) return false; else return null == this.__Address ? false : ((IEmfXML)this.__Address)._IsDefined(); } }
        /// <summary>
        /// Indicates if Email has been defined
        /// </summary>
        public bool Email_IsDefined { get { return null != this.__Email; } }
        /// <summary>
        /// Indicates if SeniorPartner has been defined
        /// </summary>
        public bool SeniorPartner_IsDefined { get { return null != this.__SeniorPartner; } }
        /// <summary>
        /// Indicates if Contact has been defined
        /// </summary>
        public bool Contact_IsDefined { get { return null != this.__Contact; } }
        /// <summary>
        /// Indicates if PCGCode has been defined
        /// </summary>
        public bool PCGCode_IsDefined { get { return null != this.__PCGCode; } }
        /// <summary>
        /// Indicates if Telephone2 has been defined
        /// </summary>
        public bool Telephone2_IsDefined { get { return null != this.__Telephone2; } }
        /// <summary>
        /// Indicates if NationalCode has been defined
        /// </summary>
        public bool NationalCode_IsDefined { get { return null != this.__NationalCode; } }
        /// <summary>
        /// Indicates if GPLinkCodeList has been defined
        /// </summary>
        public bool GPLinkCodeList_IsDefined { get { if (null == this.__GPLinkCodeList) return false; else return null == this.__GPLinkCodeList ? false : ((IEmfXML)this.__GPLinkCodeList)._IsDefined(); } }
        /// <summary>
        /// Indicates if Fax has been defined
        /// </summary>
        public bool Fax_IsDefined { get { return null != this.__Fax; } }
        /// <summary>
        /// Indicates if Cypher has been defined
        /// </summary>
        public bool Cypher_IsDefined { get { return null != this.__Cypher; } }
    }
}
