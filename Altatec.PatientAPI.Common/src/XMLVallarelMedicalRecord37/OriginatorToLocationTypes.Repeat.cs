#pragma warning disable 1591

namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37 {
    using System;
    using Altatec.MessageFramework.Xml;
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.SerializableAttribute()]
    public class OriginatorType : EmfXmlBaseType {
        
        private OriginatorTypeSystem __System;
        
        private IdentType __OrganisationType;
        
        private IdentType __Organisation;
        
        [System.Xml.Serialization.XmlElementAttribute("System", Form=global::System.Xml.Schema.XmlSchemaForm.Qualified)]
        public OriginatorTypeSystem System {
            get {
                if (_AltatecOpts.DefaultCreate) {
                    if ((__System == null)) {
                        this.__System = new OriginatorTypeSystem(this);
                    }
                }
                return this.__System;
            }
            set {
                this.__System = value;
                if ((this.__System != null)) {
                    this.__System._DeserializeFixParents(this);
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("OrganisationType", Form=global::System.Xml.Schema.XmlSchemaForm.Qualified)]
        public IdentType OrganisationType {
            get {
                if (_AltatecOpts.DefaultCreate) {
                    if ((__OrganisationType == null)) {
                        this.__OrganisationType = new IdentType(this);
                    }
                }
                return this.__OrganisationType;
            }
            set {
                this.__OrganisationType = value;
                if ((this.__OrganisationType != null)) {
                    this.__OrganisationType._DeserializeFixParents(this);
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Organisation", Form=global::System.Xml.Schema.XmlSchemaForm.Qualified)]
        public IdentType Organisation {
            get {
                if (_AltatecOpts.DefaultCreate) {
                    if ((__Organisation == null)) {
                        this.__Organisation = new IdentType(this);
                    }
                }
                return this.__Organisation;
            }
            set {
                this.__Organisation = value;
                if ((this.__Organisation != null)) {
                    this.__Organisation._DeserializeFixParents(this);
                }
            }
        }
        

        public virtual string Xml {
            get {
                return EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }
        

        public static OriginatorType FromXml(string Xml) {
            OriginatorType _x = ((OriginatorType)(EmfXMLSerializer.FromXml(Xml, typeof(OriginatorType))));
            _x._DeserializeFixParents(null);
            return (_x);
        }
        

        public static OriginatorType FromXml(string Xml, EmfXmlOptions xmlOptions) {
            OriginatorType _x = ((OriginatorType)(EmfXMLSerializer.FromXml(Xml, typeof(OriginatorType))));
            _x._AltatecOpts = xmlOptions;
            _x._DeserializeFixParents(null);
            return (_x);
        }
        

        public static OriginatorType FromLegacyXml(string Xml, EmfXmlOptions xmlOptions) {
            OriginatorType _x = new OriginatorType(xmlOptions);
            EmfXMLSerializer.FromLegacyXml(Xml, _x);
            return (_x);
        }
        

        public static OriginatorType FromLegacyXml(string Xml) {
            OriginatorType _x = new OriginatorType(true, false);
            EmfXMLSerializer.FromLegacyXml(Xml, _x);
            return (_x);
        }
        
        public override void InitAttrs() {
            base.InitAttrs();
        }

        public override void ClearAttributes() {
            base.ClearAttributes();
        }
        
        public OriginatorType(EmfXmlOptions opts) : 
                base(opts) {
            this.ClearAttributes();
            this.InitAttrs();
        }

        public OriginatorType(IEmfXML parentObj) : 
                base(parentObj) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public OriginatorType() : 
                base(null) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public OriginatorType(bool DefaultCreate, bool DefaultAttributes) : 
                base(null) {
            this._AltatecOpts.DefaultCreate = DefaultCreate;
            this._AltatecOpts.DefaultAttributes = DefaultAttributes;
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public override void _DeserializeFixParents(IEmfXML parentObj) {
            base._DeserializeFixParents(parentObj);
            if ((this.__OrganisationType != null)) {
                this.__OrganisationType._DeserializeFixParents(this);
            }
            if ((this.__System != null)) {
                this.__System._DeserializeFixParents(this);
            }
            if ((this.__Organisation != null)) {
                this.__Organisation._DeserializeFixParents(this);
            }
        }
        

        public bool OrganisationType_IsDefined {
            get {
                if ((this.__OrganisationType == null)) {
                    return false;
                }
                else { if ((this.__OrganisationType != null)) {
                    return ((IEmfXML)this.__OrganisationType)._IsDefined();
                }
                else
                    return true; }
            }
        }
        

        public bool System_IsDefined {
            get {
                if ((this.__System == null)) {
                    return false;
                }
                else { if ((this.__System != null)) {
                    return ((IEmfXML)this.__System)._IsDefined();
                }
                else
                    return true; }
            }
        }
        

        public bool Organisation_IsDefined {
            get {
                if ((this.__Organisation == null)) {
                    return false;
                }
                else { if ((this.__Organisation != null)) {
                    return ((IEmfXML)this.__Organisation)._IsDefined();
                }
                else
                    return true; }
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.SerializableAttribute()]
    public class OriginatorTypeSystem : EmfXmlBaseType {
        
        private string __Name;
        
        private string __Version;
        
        public string Name {
            get {
                if ((_AltatecOpts.Filters.GetFilter == null)) {
                    return this.__Name;
                }
                else {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "Name", this.__Name)));
                }
            }
            set {
                object tmpval = SetFilter(value, "Name");
                if ((tmpval != null)) {
                    this.__Name = ((string)(tmpval));
                }
            }
        }
        
        public string Version {
            get {
                if ((_AltatecOpts.Filters.GetFilter == null)) {
                    return this.__Version;
                }
                else {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "Version", this.__Version)));
                }
            }
            set {
                object tmpval = SetFilter(value, "Version");
                if ((tmpval != null)) {
                    this.__Version = ((string)(tmpval));
                }
            }
        }
        

        public virtual string Xml {
            get {
                return EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }
        

        public static OriginatorTypeSystem FromXml(string Xml) {
            OriginatorTypeSystem _x = ((OriginatorTypeSystem)(EmfXMLSerializer.FromXml(Xml, typeof(OriginatorTypeSystem))));
            _x._DeserializeFixParents(null);
            return (_x);
        }
        

        public static OriginatorTypeSystem FromXml(string Xml, EmfXmlOptions xmlOptions) {
            OriginatorTypeSystem _x = ((OriginatorTypeSystem)(EmfXMLSerializer.FromXml(Xml, typeof(OriginatorTypeSystem))));
            _x._AltatecOpts = xmlOptions;
            _x._DeserializeFixParents(null);
            return (_x);
        }
        

        public static OriginatorTypeSystem FromLegacyXml(string Xml, EmfXmlOptions xmlOptions) {
            OriginatorTypeSystem _x = new OriginatorTypeSystem(xmlOptions);
            EmfXMLSerializer.FromLegacyXml(Xml, _x);
            return (_x);
        }
        

        public static OriginatorTypeSystem FromLegacyXml(string Xml) {
            OriginatorTypeSystem _x = new OriginatorTypeSystem(true, false);
            EmfXMLSerializer.FromLegacyXml(Xml, _x);
            return (_x);
        }
        
        public override void InitAttrs() {
            base.InitAttrs();
        }

        public override void ClearAttributes() {
            base.ClearAttributes();
        }
        
        public OriginatorTypeSystem(EmfXmlOptions opts) : 
                base(opts) {
            this.ClearAttributes();
            this.InitAttrs();
        }

        public OriginatorTypeSystem(IEmfXML parentObj) : 
                base(parentObj) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public OriginatorTypeSystem() : 
                base(null) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public OriginatorTypeSystem(bool DefaultCreate, bool DefaultAttributes) : 
                base(null) {
            this._AltatecOpts.DefaultCreate = DefaultCreate;
            this._AltatecOpts.DefaultAttributes = DefaultAttributes;
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public override void _DeserializeFixParents(IEmfXML parentObj) {
            base._DeserializeFixParents(parentObj);
            if ((_AltatecOpts.Filters.SetFilter != null)) {
                this.Name = this.__Name;
                this.Version = this.__Version;
            }
        }
        

        public bool Name_IsDefined {
            get {
                return (this.__Name != null);
            }
        }
        

        public bool Version_IsDefined {
            get {
                return (this.__Version != null);
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.SerializableAttribute()]
    public class TypeOfLocationType : IdentType {
        
        private string __Description;
        
        public string Description {
            get {
                if ((_AltatecOpts.Filters.GetFilter == null)) {
                    return this.__Description;
                }
                else {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "Description", this.__Description)));
                }
            }
            set {
                object tmpval = SetFilter(value, "Description");
                if ((tmpval != null)) {
                    this.__Description = ((string)(tmpval));
                }
            }
        }
        

        public override string Xml {
            get {
                return EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }
        

        public static TypeOfLocationType FromXml(string Xml) {
            TypeOfLocationType _x = ((TypeOfLocationType)(EmfXMLSerializer.FromXml(Xml, typeof(TypeOfLocationType))));
            _x._DeserializeFixParents(null);
            return (_x);
        }
        

        public static TypeOfLocationType FromXml(string Xml, EmfXmlOptions xmlOptions) {
            TypeOfLocationType _x = ((TypeOfLocationType)(EmfXMLSerializer.FromXml(Xml, typeof(TypeOfLocationType))));
            _x._AltatecOpts = xmlOptions;
            _x._DeserializeFixParents(null);
            return (_x);
        }
        

        public static TypeOfLocationType FromLegacyXml(string Xml, EmfXmlOptions xmlOptions) {
            TypeOfLocationType _x = new TypeOfLocationType(xmlOptions);
            EmfXMLSerializer.FromLegacyXml(Xml, _x);
            return (_x);
        }
        

        public static TypeOfLocationType FromLegacyXml(string Xml) {
            TypeOfLocationType _x = new TypeOfLocationType(true, false);
            EmfXMLSerializer.FromLegacyXml(Xml, _x);
            return (_x);
        }
        
        public override void InitAttrs() {
            base.InitAttrs();
        }

        public override void ClearAttributes() {
            base.ClearAttributes();
        }
        
        public TypeOfLocationType(EmfXmlOptions opts) : 
                base(opts) {
            this.ClearAttributes();
            this.InitAttrs();
        }

        public TypeOfLocationType(IEmfXML parentObj) : 
                base(parentObj) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public TypeOfLocationType() : 
                base((Altatec.MessageFramework.Xml.IEmfXML)(null)) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public TypeOfLocationType(bool DefaultCreate, bool DefaultAttributes) : 
                base((Altatec.MessageFramework.Xml.IEmfXML)(null)) {
            this._AltatecOpts.DefaultCreate = DefaultCreate;
            this._AltatecOpts.DefaultAttributes = DefaultAttributes;
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public override void _DeserializeFixParents(IEmfXML parentObj) {
            base._DeserializeFixParents(parentObj);
            if ((_AltatecOpts.Filters.SetFilter != null)) {
                this.Description = this.__Description;
            }
        }
        

        public bool Description_IsDefined {
            get {
                return (this.__Description != null);
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.SerializableAttribute()]
    public class LocationType : IdentType, Altatec.MessageFramework.Xml.IEmfXMLNameManglerHandler {
        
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
        
        public string LocationName {
            get {
                if ((_AltatecOpts.Filters.GetFilter == null)) {
                    return this.__LocationName;
                }
                else {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "LocationName", this.__LocationName)));
                }
            }
            set {
                object tmpval = SetFilter(value, "LocationName");
                if ((tmpval != null)) {
                    this.__LocationName = ((string)(tmpval));
                }
            }
        }
        
        public string NationalCode {
            get {
                if ((_AltatecOpts.Filters.GetFilter == null)) {
                    return this.__NationalCode;
                }
                else {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "NationalCode", this.__NationalCode)));
                }
            }
            set {
                object tmpval = SetFilter(value, "NationalCode");
                if ((tmpval != null)) {
                    this.__NationalCode = ((string)(tmpval));
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("LocationTypeID", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public IdentType LocationTypeID {
            get {
                if (_AltatecOpts.DefaultCreate) {
                    if ((__LocationTypeID == null)) {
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
        
        [System.Xml.Serialization.XmlElementAttribute("Address", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public AddressType Address {
            get {
                if (_AltatecOpts.DefaultCreate) {
                    if ((__Address == null)) {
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
        
        public string Telephone1 {
            get {
                if ((_AltatecOpts.Filters.GetFilter == null)) {
                    return this.__Telephone1;
                }
                else {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "Telephone1", this.__Telephone1)));
                }
            }
            set {
                object tmpval = SetFilter(value, "Telephone1");
                if ((tmpval != null)) {
                    this.__Telephone1 = ((string)(tmpval));
                }
            }
        }
        
        public string Telephone2 {
            get {
                if ((_AltatecOpts.Filters.GetFilter == null)) {
                    return this.__Telephone2;
                }
                else {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "Telephone2", this.__Telephone2)));
                }
            }
            set {
                object tmpval = SetFilter(value, "Telephone2");
                if ((tmpval != null)) {
                    this.__Telephone2 = ((string)(tmpval));
                }
            }
        }
        
        public string Fax {
            get {
                if ((_AltatecOpts.Filters.GetFilter == null)) {
                    return this.__Fax;
                }
                else {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "Fax", this.__Fax)));
                }
            }
            set {
                object tmpval = SetFilter(value, "Fax");
                if ((tmpval != null)) {
                    this.__Fax = ((string)(tmpval));
                }
            }
        }
        
        public string Email {
            get {
                if ((_AltatecOpts.Filters.GetFilter == null)) {
                    return this.__Email;
                }
                else {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "Email", this.__Email)));
                }
            }
            set {
                object tmpval = SetFilter(value, "Email");
                if ((tmpval != null)) {
                    this.__Email = ((string)(tmpval));
                }
            }
        }
        
        public string Contact {
            get {
                if ((_AltatecOpts.Filters.GetFilter == null)) {
                    return this.__Contact;
                }
                else {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "Contact", this.__Contact)));
                }
            }
            set {
                object tmpval = SetFilter(value, "Contact");
                if ((tmpval != null)) {
                    this.__Contact = ((string)(tmpval));
                }
            }
        }
        
        public string Cypher {
            get {
                if ((_AltatecOpts.Filters.GetFilter == null)) {
                    return this.__Cypher;
                }
                else {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "Cypher", this.__Cypher)));
                }
            }
            set {
                object tmpval = SetFilter(value, "Cypher");
                if ((tmpval != null)) {
                    this.__Cypher = ((string)(tmpval));
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string Interchange {
            get {
                if ((_AltatecOpts.Filters.GetFilter == null)) {
                    return this.__Interchange;
                }
                else {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "Interchange", this.__Interchange)));
                }
            }
            set {
                object tmpval = SetFilter(value, "Interchange");
                if ((tmpval != null)) {
                    this.__Interchange = ((string)(tmpval));
                }
            }
        }
        
        public string LinkCode {
            get {
                if ((_AltatecOpts.Filters.GetFilter == null)) {
                    return this.__LinkCode;
                }
                else {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "LinkCode", this.__LinkCode)));
                }
            }
            set {
                object tmpval = SetFilter(value, "LinkCode");
                if ((tmpval != null)) {
                    this.__LinkCode = ((string)(tmpval));
                }
            }
        }
        
        public string SeniorPartner {
            get {
                if ((_AltatecOpts.Filters.GetFilter == null)) {
                    return this.__SeniorPartner;
                }
                else {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "SeniorPartner", this.__SeniorPartner)));
                }
            }
            set {
                object tmpval = SetFilter(value, "SeniorPartner");
                if ((tmpval != null)) {
                    this.__SeniorPartner = ((string)(tmpval));
                }
            }
        }
        
        public string PCGCode {
            get {
                if ((_AltatecOpts.Filters.GetFilter == null)) {
                    return this.__PCGCode;
                }
                else {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "PCGCode", this.__PCGCode)));
                }
            }
            set {
                object tmpval = SetFilter(value, "PCGCode");
                if ((tmpval != null)) {
                    this.__PCGCode = ((string)(tmpval));
                }
            }
        }
        
        public string PCTCode {
            get {
                if ((_AltatecOpts.Filters.GetFilter == null)) {
                    return this.__PCTCode;
                }
                else {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "PCTCode", this.__PCTCode)));
                }
            }
            set {
                object tmpval = SetFilter(value, "PCTCode");
                if ((tmpval != null)) {
                    this.__PCTCode = ((string)(tmpval));
                }
            }
        }
        
        [System.Xml.Serialization.XmlArray("GPLinkCodeList")]
        [System.Xml.Serialization.XmlArrayItem("GPLinkCode", IsNullable=false)]
        public LocationTypeGPLinkCode[] _GPLinkCodeList {
            get {
                return LocationTypeGPLinkCodeCollection.ToArray(__GPLinkCodeList);
            }
            set {
                this.__GPLinkCodeList = LocationTypeGPLinkCodeCollection.FromArray(value);
                if ((this.__GPLinkCodeList != null)) {
                    this.__GPLinkCodeList._DeserializeFixParents(this);
                }
            }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public LocationTypeGPLinkCodeCollection GPLinkCodeList {
            get {
                if ((__GPLinkCodeList == null)) {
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
                return EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }
        

        public static LocationType FromXml(string Xml) {
            LocationType _x = ((LocationType)(EmfXMLSerializer.FromXml(Xml, typeof(LocationType))));
            _x._DeserializeFixParents(null);
            return (_x);
        }
        

        public static LocationType FromXml(string Xml, EmfXmlOptions xmlOptions) {
            LocationType _x = ((LocationType)(EmfXMLSerializer.FromXml(Xml, typeof(LocationType))));
            _x._AltatecOpts = xmlOptions;
            _x._DeserializeFixParents(null);
            return (_x);
        }
        

        public static LocationType FromLegacyXml(string Xml, EmfXmlOptions xmlOptions) {
            LocationType _x = new LocationType(xmlOptions);
            EmfXMLSerializer.FromLegacyXml(Xml, _x);
            return (_x);
        }
        

        public static LocationType FromLegacyXml(string Xml) {
            LocationType _x = new LocationType(true, false);
            EmfXMLSerializer.FromLegacyXml(Xml, _x);
            return (_x);
        }
        
        public override void InitAttrs() {
            base.InitAttrs();
        }

        public override void ClearAttributes() {
            base.ClearAttributes();
        }
        
        public LocationType(EmfXmlOptions opts) : 
                base(opts) {
            this.ClearAttributes();
            this.InitAttrs();
        }

        public LocationType(IEmfXML parentObj) : 
                base(parentObj) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public LocationType() : 
                base((Altatec.MessageFramework.Xml.IEmfXML)(null)) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public LocationType(bool DefaultCreate, bool DefaultAttributes) : 
                base((Altatec.MessageFramework.Xml.IEmfXML)(null)) {
            this._AltatecOpts.DefaultCreate = DefaultCreate;
            this._AltatecOpts.DefaultAttributes = DefaultAttributes;
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public override void _DeserializeFixParents(IEmfXML parentObj) {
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
            if ((_AltatecOpts.Filters.SetFilter != null)) {
                this.Cypher = this.__Cypher;
                this.LocationName = this.__LocationName;
                this.Telephone1 = this.__Telephone1;
                this.LinkCode = this.__LinkCode;
                this.Telephone2 = this.__Telephone2;
                this.Contact = this.__Contact;
                this.PCGCode = this.__PCGCode;
                this.Fax = this.__Fax;
                this.Interchange = this.__Interchange;
                this.SeniorPartner = this.__SeniorPartner;
                this.PCTCode = this.__PCTCode;
                this.NationalCode = this.__NationalCode;
                this.Email = this.__Email;
            }
        }
        

        public bool GPLinkCodeList_IsDefined {
            get {
                if ((this.__GPLinkCodeList == null)) {
                    return false;
                }
                else { if ((this.__GPLinkCodeList != null)) {
                    return ((IEmfXML)this.__GPLinkCodeList)._IsDefined();
                }
                else
                    return true; }
            }
        }
        

        public bool LocationName_IsDefined {
            get {
                return (this.__LocationName != null);
            }
        }
        

        public bool PCTCode_IsDefined {
            get {
                return (this.__PCTCode != null);
            }
        }
        

        public bool Contact_IsDefined {
            get {
                return (this.__Contact != null);
            }
        }
        

        public bool Address_IsDefined {
            get {
                if ((this.__Address == null)) {
                    return false;
                }
                else { if ((this.__Address != null)) {
                    return ((IEmfXML)this.__Address)._IsDefined();
                }
                else
                    return true; }
            }
        }
        

        public bool Telephone2_IsDefined {
            get {
                return (this.__Telephone2 != null);
            }
        }
        

        public bool LocationTypeID_IsDefined {
            get {
                if ((this.__LocationTypeID == null)) {
                    return false;
                }
                else { if ((this.__LocationTypeID != null)) {
                    return ((IEmfXML)this.__LocationTypeID)._IsDefined();
                }
                else
                    return true; }
            }
        }
        

        public bool NationalCode_IsDefined {
            get {
                return (this.__NationalCode != null);
            }
        }
        

        public bool Interchange_IsDefined {
            get {
                return (this.__Interchange != null);
            }
        }
        

        public bool Email_IsDefined {
            get {
                return (this.__Email != null);
            }
        }
        

        public bool Cypher_IsDefined {
            get {
                return (this.__Cypher != null);
            }
        }
        

        public bool PCGCode_IsDefined {
            get {
                return (this.__PCGCode != null);
            }
        }
        

        public bool Fax_IsDefined {
            get {
                return (this.__Fax != null);
            }
        }
        

        public bool SeniorPartner_IsDefined {
            get {
                return (this.__SeniorPartner != null);
            }
        }
        

        public bool LinkCode_IsDefined {
            get {
                return (this.__LinkCode != null);
            }
        }
        

        public bool Telephone1_IsDefined {
            get {
                return (this.__Telephone1 != null);
            }
        }
        
        public string _NameMangled(string elementName) {
            if ((elementName == "GPLinkCode")) {
                return "GPLinkCodeList";
            }
            else {
                return null;
            }
        }
    }
}
#pragma warning restore 1591
