using System;
using System.ComponentModel;
using System.Xml.Serialization;
using System.Xml;
using System.Diagnostics;
using System.Xml.Schema;
using Altatec.MessageFramework.Xml;


#pragma warning disable 1591

namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37 {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
    public class LocationType : IdentType, IEmfXMLNameManglerHandler {
        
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
        
        private string  __Interchange;

        private string __LinkCode;
        
        private string __SeniorPartner;
        
        private string __PCGCode;
        
        private string __PCTCode;
        
        private LocationTypeGPLinkCodeCollection __GPLinkCodeList;

        
        public string LocationName {
            get {
                if (_AltatecOpts.Filters.GetFilter == null) {
                    return __LocationName;
                }
                else {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "LocationName", __LocationName)));
                }
            }
            set {
                var FilterRes = SetFilter(value, "LocationName");
                if (FilterRes != null) { 
                    __LocationName = (string)FilterRes;
                }
            }
        }
        
        public string NationalCode {
            get {
                if (_AltatecOpts.Filters.GetFilter == null) {
                    return __NationalCode;
                }
                else {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "NationalCode", __NationalCode)));
                }
            }
            set {
                var FilterRes = SetFilter(value, "NationalCode");
                if (FilterRes != null) {            
                    __NationalCode = (string)FilterRes;
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("LocationTypeID", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public IdentType LocationTypeID {
            get {
                if (_AltatecOpts.DefaultCreate) {
                    if (this.__LocationTypeID == null) {
                        this.__LocationTypeID = new IdentType(this);
                    }
                }
                return this.__LocationTypeID;
            }
            set {
                this.__LocationTypeID = value;
                if (this.__LocationTypeID != null) {
                            this.__LocationTypeID._DeserializeFixParents(this);
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Address", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public AddressType Address {
            get {
                if (_AltatecOpts.DefaultCreate) {
                    if (this.__Address == null) {
                        this.__Address = new AddressType(this);
                    }
                }
                return this.__Address;
            }
            set {
                this.__Address = value;
                if (this.__Address != null) {
                            this.__Address._DeserializeFixParents(this);
                }
            }
        }
        
        public string Telephone1 {
            get {
                if (_AltatecOpts.Filters.GetFilter == null) {
                    return __Telephone1;
                }
                else {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "Telephone1", __Telephone1)));
                }
            }
            set {
                var FilterRes = SetFilter(value, "Telephone1");
                if (FilterRes != null) {      
                    __Telephone1 = (string)FilterRes;
                }
            }
        }
        
        public string Telephone2 {
            get {
                if (_AltatecOpts.Filters.GetFilter == null) {
                    return __Telephone2;
                }
                else {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "Telephone2", __Telephone2)));
                }
            }
            set {
                var FilterRes = SetFilter(value, "Telephone2");
                if (FilterRes != null) {                          
                    __Telephone2 = (string)FilterRes;
                }
            }
        }
        
        public string Fax {
            get {
                if (_AltatecOpts.Filters.GetFilter == null) {
                    return __Fax;
                }
                else {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "Fax", __Fax)));
                }
            }
            set {
                var FilterRes = SetFilter(value, "Fax");
                if (FilterRes != null) {                         
                    __Fax = (string)FilterRes;
                }
            }
        }
        
        public string Email {
            get {
                if (_AltatecOpts.Filters.GetFilter == null) {
                    return __Email;
                }
                else {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "Email", __Email)));
                }
            }
            set {
                var FilterRes = SetFilter(value, "Email");
                if (FilterRes != null) {                     
                    __Email = (string)FilterRes;
                }
            }
        }
        
        public string Contact {
            get {
                if (_AltatecOpts.Filters.GetFilter == null) {
                    return __Contact;
                }
                else {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "Contact", __Contact)));
                }
            }
            set {
                var FilterRes = SetFilter(value, "Contact");
                if (FilterRes != null) {                         
                    __Contact = (string)FilterRes;
                }
            }
        }
        
        public string Cypher {
            get {
                if (_AltatecOpts.Filters.GetFilter == null) {
                    return __Cypher;
                }
                else {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "Cypher", __Cypher)));
                }
            }
            set {
                var FilterRes = SetFilter(value, "Cypher");
                if (FilterRes != null) {                     
                    __Cypher = (string)FilterRes;
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public  string  Interchange {
            get {
                if (_AltatecOpts.Filters.GetFilter == null) {
                    return __Interchange;
                }
                else {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "Interchange", __Interchange)));
                }
            }
            set {
                var FilterRes = SetFilter(value, "Interchange");
                if (FilterRes != null) {       
                    __Interchange = (string)FilterRes;
                }
            }
        }
        
        public string LinkCode {
            get {
                if (_AltatecOpts.Filters.GetFilter == null) {
                    return __LinkCode;
                }
                else {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "LinkCode", __LinkCode)));
                }
            }
            set {
                var FilterRes = SetFilter(value, "LinkCode");
                if (FilterRes != null) {      
                    __LinkCode = (string)FilterRes;
                }
            }
        }
        
        public string SeniorPartner {
            get {
                if (_AltatecOpts.Filters.GetFilter == null) {
                    return __SeniorPartner;
                }
                else {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "SeniorPartner", __SeniorPartner)));
                }
            }
            set {
                var FilterRes = SetFilter(value, "SeniorPartner");
                if (FilterRes != null) {                            
                    __SeniorPartner = (string)FilterRes;
                }
            }
        }
        
        public string PCGCode {
            get {
                if (_AltatecOpts.Filters.GetFilter == null) {
                    return __PCGCode;
                }
                else {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "PCGCode", __PCGCode)));
                }
            }
            set {
                var FilterRes = SetFilter(value, "PCGCode");
                if (FilterRes != null) {                         
                    __PCGCode = (string)FilterRes;
                }
            }
        }
        
        public string PCTCode {
            get {
                if (_AltatecOpts.Filters.GetFilter == null) {
                    return __PCTCode;
                }
                else {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "PCTCode", __PCTCode)));
                }
            }
            set {
                var FilterRes = SetFilter(value, "PCTCode");
                if (FilterRes != null) {                         
                    __PCTCode = (string)FilterRes;
                }
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute("GPLinkCodeList")]
        [System.Xml.Serialization.XmlArrayItemAttribute("GPLinkCode", IsNullable=false)]        
        public LocationTypeGPLinkCode[] _GPLinkCodeList {
            get {
                return LocationTypeGPLinkCodeCollection.ToArray(__GPLinkCodeList);
            }
            set {
                __GPLinkCodeList = LocationTypeGPLinkCodeCollection.FromArray(value);
                if (__GPLinkCodeList != null) {
                            this.__GPLinkCodeList._DeserializeFixParents(this);
                }
            }
        } // End of GPLinkCodeList

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public LocationTypeGPLinkCodeCollection GPLinkCodeList {
            get {
                if (this.__GPLinkCodeList == null) {
                    this.__GPLinkCodeList = new LocationTypeGPLinkCodeCollection(this);
                }
                return this.__GPLinkCodeList;
            }
            set {
                this.__GPLinkCodeList = value;
                if (this.__GPLinkCodeList != null) {
                    this.__GPLinkCodeList._DeserializeFixParents(this);
                }
            }
        }
        
        /// <summary>
        /// Serialized the object into its raw XML domain format.
        /// </summary>
        /// <value>A string containing the raw XML encoded domain representation of the object</value>
        public override string Xml {
            get {
                return EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }
        
        /// <summary>
        /// Parses an XML domain string into an object of this type.
        /// </summary>
        /// <param name="Xml">A string representing an XML encoded of type LocationType</param>
        /// <returns>The parsed object.</returns>
		public static LocationType FromXml(string Xml) {
            LocationType o = ((LocationType)(EmfXMLSerializer.FromXml(Xml, typeof(LocationType))));
            o._DeserializeFixParents(null);
            return o;
        }

        /// <summary>
        /// Parses an XML domain string into an object of this type.
        /// </summary>
        /// <param name="Xml">A string representing an XML encoded of type LocationType</param>
        /// <param name="xmlOptions">Configuration parameters for the XML framework handling of the message</param>
        /// <returns>The deserialized object.</returns>
        public static LocationType FromXml(string Xml, EmfXmlOptions xmlOptions)
        {
            LocationType o = ((LocationType)(EmfXMLSerializer.FromXml(Xml, typeof(LocationType))));
            o._AltatecOpts = xmlOptions;
            o._DeserializeFixParents(null);
			return o;
        }
        
        /// <summary>
        /// Parses a XML legacy domain string into an object of this type. A legacy XML 
        /// string is an XML string which was previously generated as a serialization of a .NET typed
        /// object on a legacy platform (not XML 1.1 compliant).
        /// </summary>
        /// <param name="Xml">A legacy XML string of type LocationType</param>
        /// <param name="xmlOptions">Configuration parameters for the XML framework handling of the message</param>
        /// <returns>The deserialized object.</returns>
		public static LocationType FromLegacyXml(string Xml, EmfXmlOptions xmlOptions) {
            LocationType msg = new LocationType(xmlOptions);
            EmfXMLSerializer.FromLegacyXml(Xml, msg);
            return msg;
        } // End of public static LocationType FromLegacyXml(string Xml)

        /// <summary>
        /// Parses a XML legacy domain string into an object of this type. A legacy XML 
        /// string is an XML string which was previously generated as a serialization of a .NET typed
        /// object on a legacy platform (not XML 1.1 compliant).
        /// </summary>
        /// <param name="Xml">A legacy XML string of type LocationType</param>
        /// <returns>The deserialized object.</returns>
        public static LocationType FromLegacyXml(string Xml) {
        	LocationType msg = new LocationType(true, false);
            EmfXMLSerializer.FromLegacyXml(Xml, msg);
            return msg;
        } // End of public static LocationType FromLegacyXml(string Xml)

 
        
        /// <summary>
        /// Constructor of LocationType
        /// </summary>
        /// <param name="parentObj"> Parent object of this new type instance.</param>
        public LocationType(
                    IEmfXML parentObj) : base(parentObj)
        {
            ClearAttributes();
            InitAttrs();
        }
        
        /// <summary>
        /// Default Constructor of LocationType
        /// </summary>
        /// <param name="opts"> Instance of the AltatecOpts object to use with this new type instance.</param>
        public LocationType(EmfXmlOptions opts)
            : base(opts)
        {
            ClearAttributes();
            InitAttrs();
        }
        
        /// <summary>
        /// Default Constructor of LocationType
        /// </summary>
        public LocationType()
            : base((IEmfXML)null)
        {
            ClearAttributes();
            InitAttrs();
        }
        
        /// <summary>
        /// Default Constructor of LocationType
        /// </summary>
        /// <param name="DefaultCreate">Set the DefaultCreate setting for the AltatecOpts of the new LocationType object.</param>
        /// <param name="DefaultAttributes">Set the DefaultAttributes setting for the AltatecOpts of the new LocationType object.</param>
        public LocationType(
            bool DefaultCreate, 
            bool DefaultAttributes) : base((IEmfXML)null)
        {
            this._AltatecOpts.DefaultCreate = DefaultCreate;
            this._AltatecOpts.DefaultAttributes = DefaultAttributes;
            ClearAttributes();
            InitAttrs();
        }

       
        /// <summary>
        /// InitAttrs initializes default attributes and child objects in an ALTATEC XML defined
        /// type.
        /// </summary>
        public override void InitAttrs() {
            base.InitAttrs();
        }

        /// <summary>
        /// ClearAttributes initializes all object attributes by setting them to the .NET default
        /// null value.
        /// </summary>
        public override void ClearAttributes() {
            base.ClearAttributes();
        }
        
        /// <summary>
        /// Called subsequent to deserialization to return the object to its default state
        /// re-attached to its parents (deserialization of XML to .net typed objects loses
        /// its attachment to its parent)  
        /// </summary>
        /// <param name="parentObj">The parent object to fix the attachment with</param>
        public override void _DeserializeFixParents(IEmfXML parentObj) {
            base._DeserializeFixParents(parentObj);
            
            if (__LocationTypeID != null) {
                __LocationTypeID._DeserializeFixParents(this);
            }
            
            if (__Address != null) {
                __Address._DeserializeFixParents(this);
            }
            
            if (__GPLinkCodeList != null) {
                __GPLinkCodeList._DeserializeFixParents(this);
            }
            
            if (_AltatecOpts.Filters.SetFilter != null) {
                        Cypher = __Cypher;
                        LocationName = __LocationName;
                        Telephone1 = __Telephone1;
                        LinkCode = __LinkCode;
                        Telephone2 = __Telephone2;
                        Contact = __Contact;
                        PCGCode = __PCGCode;
                        Fax = __Fax;
                        Interchange = __Interchange;
                        SeniorPartner = __SeniorPartner;
                        PCTCode = __PCTCode;
                        NationalCode = __NationalCode;
                        Email = __Email;
            }
        }
        
        public bool GPLinkCodeList_IsDefined {
            get {
                // Only return if null if it is truly null
                if (this.__GPLinkCodeList == null) return false;
                    if (__GPLinkCodeList != null) {
                        return ((IEmfXML)this.__GPLinkCodeList)._IsDefined();
                    }
                    else { 
                        return true; 
                    }
                
            }
        }
        
        public bool LocationName_IsDefined {
            get {
                return ! (this.__LocationName == null);
            }
        }
        
        public bool PCTCode_IsDefined {
            get {
                return ! (this.__PCTCode == null);
            }
        }
        
        public bool Contact_IsDefined {
            get {
                return ! (this.__Contact == null);
            }
        }
        
        public bool Address_IsDefined {
            get {
                // Only return if null if it is truly null
                if (this.__Address == null) return false;
                    if (__Address != null) {
                        return ((IEmfXML)this.__Address)._IsDefined();
                    }
                    else { 
                        return true; 
                    }
                
            }
        }
        
        public bool Telephone2_IsDefined {
            get {
                return ! (this.__Telephone2 == null);
            }
        }
        
        public bool LocationTypeID_IsDefined {
            get {
                // Only return if null if it is truly null
                if (this.__LocationTypeID == null) return false;
                    if (__LocationTypeID != null) {
                        return ((IEmfXML)this.__LocationTypeID)._IsDefined();
                    }
                    else { 
                        return true; 
                    }
                
            }
        }
        
        public bool NationalCode_IsDefined {
            get {
                return ! (this.__NationalCode == null);
            }
        }
        
        public bool Interchange_IsDefined {
            get {
                return ! (this.__Interchange == null);
            }
        }
        
        public bool Email_IsDefined {
            get {
                return ! (this.__Email == null);
            }
        }
        
        public bool Cypher_IsDefined {
            get {
                return ! (this.__Cypher == null);
            }
        }
        
        public bool PCGCode_IsDefined {
            get {
                return ! (this.__PCGCode == null);
            }
        }
        
        public bool Fax_IsDefined {
            get {
                return ! (this.__Fax == null);
            }
        }
        
        public bool SeniorPartner_IsDefined {
            get {
                return ! (this.__SeniorPartner == null);
            }
        }
        
        public bool LinkCode_IsDefined {
            get {
                return ! (this.__LinkCode == null);
            }
        }
        
        public bool Telephone1_IsDefined {
            get {
                return ! (this.__Telephone1 == null);
            }
        }
        
        /// <summary>
        /// XML Element name mangler - fixes up unfriendly names created by code-gen.
        /// </summary>
        /// <param name="elementName">Original .net xml serializer name</param>
        public string _NameMangled(string elementName){
                        
                   if (elementName == "GPLinkCode") {
                        return "GPLinkCodeList";
                   }
        return null;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
    public class LocationTypeGPLinkCode : IdentType {
        
        private string __LinkCode;
        
        public string LinkCode {
            get {
                if (_AltatecOpts.Filters.GetFilter == null) {
                    return __LinkCode;
                }
                else {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "LinkCode", __LinkCode)));
                }
            }
            set {
                var FilterRes = SetFilter(value, "LinkCode");
                if (FilterRes != null) {   
                    __LinkCode = (string)FilterRes;
                }
            }
        }
        
        /// <summary>
        /// Serialized the object into its raw XML domain format.
        /// </summary>
        /// <value>A string containing the raw XML encoded domain representation of the object</value>
        public override string Xml {
            get {
                return EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }
        
        /// <summary>
        /// Parses an XML domain string into an object of this type.
        /// </summary>
        /// <param name="Xml">A string representing an XML encoded of type LocationTypeGPLinkCode</param>
        /// <returns>The parsed object.</returns>
		public static LocationTypeGPLinkCode FromXml(string Xml) {
            LocationTypeGPLinkCode o = ((LocationTypeGPLinkCode)(EmfXMLSerializer.FromXml(Xml, typeof(LocationTypeGPLinkCode))));
            o._DeserializeFixParents(null);
            return o;
        }

        /// <summary>
        /// Parses an XML domain string into an object of this type.
        /// </summary>
        /// <param name="Xml">A string representing an XML encoded of type LocationTypeGPLinkCode</param>
        /// <param name="xmlOptions">Configuration parameters for the XML framework handling of the message</param>
        /// <returns>The deserialized object.</returns>
        public static LocationTypeGPLinkCode FromXml(string Xml, EmfXmlOptions xmlOptions)
        {
            LocationTypeGPLinkCode o = ((LocationTypeGPLinkCode)(EmfXMLSerializer.FromXml(Xml, typeof(LocationTypeGPLinkCode))));
            o._AltatecOpts = xmlOptions;
            o._DeserializeFixParents(null);
			return o;
        }
        
        /// <summary>
        /// Parses a XML legacy domain string into an object of this type. A legacy XML 
        /// string is an XML string which was previously generated as a serialization of a .NET typed
        /// object on a legacy platform (not XML 1.1 compliant).
        /// </summary>
        /// <param name="Xml">A legacy XML string of type LocationTypeGPLinkCode</param>
        /// <param name="xmlOptions">Configuration parameters for the XML framework handling of the message</param>
        /// <returns>The deserialized object.</returns>
		public static LocationTypeGPLinkCode FromLegacyXml(string Xml, EmfXmlOptions xmlOptions) {
            LocationTypeGPLinkCode msg = new LocationTypeGPLinkCode(xmlOptions);
            EmfXMLSerializer.FromLegacyXml(Xml, msg);
            return msg;
        } // End of public static LocationTypeGPLinkCode FromLegacyXml(string Xml)

        /// <summary>
        /// Parses a XML legacy domain string into an object of this type. A legacy XML 
        /// string is an XML string which was previously generated as a serialization of a .NET typed
        /// object on a legacy platform (not XML 1.1 compliant).
        /// </summary>
        /// <param name="Xml">A legacy XML string of type LocationTypeGPLinkCode</param>
        /// <returns>The deserialized object.</returns>
        public static LocationTypeGPLinkCode FromLegacyXml(string Xml) {
        	LocationTypeGPLinkCode msg = new LocationTypeGPLinkCode(true, false);
            EmfXMLSerializer.FromLegacyXml(Xml, msg);
            return msg;
        } // End of public static LocationTypeGPLinkCode FromLegacyXml(string Xml)

 
        
        /// <summary>
        /// Constructor of LocationTypeGPLinkCode
        /// </summary>
        /// <param name="parentObj"> Parent object of this new type instance.</param>
        public LocationTypeGPLinkCode(
                    IEmfXML parentObj) : base(parentObj)
        {
            ClearAttributes();
            InitAttrs();
        }
        
        /// <summary>
        /// Default Constructor of LocationTypeGPLinkCode
        /// </summary>
        /// <param name="opts"> Instance of the AltatecOpts object to use with this new type instance.</param>
        public LocationTypeGPLinkCode(EmfXmlOptions opts)
            : base(opts)
        {
            ClearAttributes();
            InitAttrs();
        }
        
        /// <summary>
        /// Default Constructor of LocationTypeGPLinkCode
        /// </summary>
        public LocationTypeGPLinkCode()
            : base((IEmfXML)null)
        {
            ClearAttributes();
            InitAttrs();
        }
        
        /// <summary>
        /// Default Constructor of LocationTypeGPLinkCode
        /// </summary>
        /// <param name="DefaultCreate">Set the DefaultCreate setting for the AltatecOpts of the new LocationTypeGPLinkCode object.</param>
        /// <param name="DefaultAttributes">Set the DefaultAttributes setting for the AltatecOpts of the new LocationTypeGPLinkCode object.</param>
        public LocationTypeGPLinkCode(
            bool DefaultCreate, 
            bool DefaultAttributes) : base((IEmfXML)null)
        {
            this._AltatecOpts.DefaultCreate = DefaultCreate;
            this._AltatecOpts.DefaultAttributes = DefaultAttributes;
            ClearAttributes();
            InitAttrs();
        }

       
        /// <summary>
        /// InitAttrs initializes default attributes and child objects in an ALTATEC XML defined
        /// type.
        /// </summary>
        public override void InitAttrs() {
            base.InitAttrs();
        }

        /// <summary>
        /// ClearAttributes initializes all object attributes by setting them to the .NET default
        /// null value.
        /// </summary>
        public override void ClearAttributes() {
            base.ClearAttributes();
        }
        
        /// <summary>
        /// Called subsequent to deserialization to return the object to its default state
        /// re-attached to its parents (deserialization of XML to .net typed objects loses
        /// its attachment to its parent)  
        /// </summary>
        /// <param name="parentObj">The parent object to fix the attachment with</param>
        public override void _DeserializeFixParents(IEmfXML parentObj) {
            base._DeserializeFixParents(parentObj);
            
            if (_AltatecOpts.Filters.SetFilter != null) {
                        LinkCode = __LinkCode;
            }
        }
        
        public bool LinkCode_IsDefined {
            get {
                return ! (this.__LinkCode == null);
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
    public class ApplicationType : IdentType {
        
        private string __ApplicationMnemonic;
        
        private string __ApplicationName;
        
        public string ApplicationMnemonic {
            get {
                if (_AltatecOpts.Filters.GetFilter == null) {
                    return __ApplicationMnemonic;
                }
                else {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "ApplicationMnemonic", __ApplicationMnemonic)));
                }
            }
            set {
                var FilterRes = SetFilter(value, "ApplicationMnemonic");
                if (FilterRes != null) {    
                    __ApplicationMnemonic = (string)FilterRes;
                }
            }
        }
        
        public string ApplicationName {
            get {
                if (_AltatecOpts.Filters.GetFilter == null) {
                    return __ApplicationName;
                }
                else {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "ApplicationName", __ApplicationName)));
                }
            }
            set {
                var FilterRes = SetFilter(value, "ApplicationName");
                if (FilterRes != null) {       
                    __ApplicationName = (string)FilterRes;
                }
            }
        }
        
        /// <summary>
        /// Serialized the object into its raw XML domain format.
        /// </summary>
        /// <value>A string containing the raw XML encoded domain representation of the object</value>
        public override string Xml {
            get {
                return EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }
        
        /// <summary>
        /// Parses an XML domain string into an object of this type.
        /// </summary>
        /// <param name="Xml">A string representing an XML encoded of type ApplicationType</param>
        /// <returns>The parsed object.</returns>
		public static ApplicationType FromXml(string Xml) {
            ApplicationType o = ((ApplicationType)(EmfXMLSerializer.FromXml(Xml, typeof(ApplicationType))));
            o._DeserializeFixParents(null);
            return o;
        }

        /// <summary>
        /// Parses an XML domain string into an object of this type.
        /// </summary>
        /// <param name="Xml">A string representing an XML encoded of type ApplicationType</param>
        /// <param name="xmlOptions">Configuration parameters for the XML framework handling of the message</param>
        /// <returns>The deserialized object.</returns>
        public static ApplicationType FromXml(string Xml, EmfXmlOptions xmlOptions)
        {
            ApplicationType o = ((ApplicationType)(EmfXMLSerializer.FromXml(Xml, typeof(ApplicationType))));
            o._AltatecOpts = xmlOptions;
            o._DeserializeFixParents(null);
			return o;
        }
        
        /// <summary>
        /// Parses a XML legacy domain string into an object of this type. A legacy XML 
        /// string is an XML string which was previously generated as a serialization of a .NET typed
        /// object on a legacy platform (not XML 1.1 compliant).
        /// </summary>
        /// <param name="Xml">A legacy XML string of type ApplicationType</param>
        /// <param name="xmlOptions">Configuration parameters for the XML framework handling of the message</param>
        /// <returns>The deserialized object.</returns>
		public static ApplicationType FromLegacyXml(string Xml, EmfXmlOptions xmlOptions) {
            ApplicationType msg = new ApplicationType(xmlOptions);
            EmfXMLSerializer.FromLegacyXml(Xml, msg);
            return msg;
        } // End of public static ApplicationType FromLegacyXml(string Xml)

        /// <summary>
        /// Parses a XML legacy domain string into an object of this type. A legacy XML 
        /// string is an XML string which was previously generated as a serialization of a .NET typed
        /// object on a legacy platform (not XML 1.1 compliant).
        /// </summary>
        /// <param name="Xml">A legacy XML string of type ApplicationType</param>
        /// <returns>The deserialized object.</returns>
        public static ApplicationType FromLegacyXml(string Xml) {
        	ApplicationType msg = new ApplicationType(true, false);
            EmfXMLSerializer.FromLegacyXml(Xml, msg);
            return msg;
        } // End of public static ApplicationType FromLegacyXml(string Xml)

 
        
        /// <summary>
        /// Constructor of ApplicationType
        /// </summary>
        /// <param name="parentObj"> Parent object of this new type instance.</param>
        public ApplicationType(
                    IEmfXML parentObj) : base(parentObj)
        {
            ClearAttributes();
            InitAttrs();
        }
        
        /// <summary>
        /// Default Constructor of ApplicationType
        /// </summary>
        /// <param name="opts"> Instance of the AltatecOpts object to use with this new type instance.</param>
        public ApplicationType(EmfXmlOptions opts)
            : base(opts)
        {
            ClearAttributes();
            InitAttrs();
        }
        
        /// <summary>
        /// Default Constructor of ApplicationType
        /// </summary>
        public ApplicationType()
            : base((IEmfXML)null)
        {
            ClearAttributes();
            InitAttrs();
        }
        
        /// <summary>
        /// Default Constructor of ApplicationType
        /// </summary>
        /// <param name="DefaultCreate">Set the DefaultCreate setting for the AltatecOpts of the new ApplicationType object.</param>
        /// <param name="DefaultAttributes">Set the DefaultAttributes setting for the AltatecOpts of the new ApplicationType object.</param>
        public ApplicationType(
            bool DefaultCreate, 
            bool DefaultAttributes) : base((IEmfXML)null)
        {
            this._AltatecOpts.DefaultCreate = DefaultCreate;
            this._AltatecOpts.DefaultAttributes = DefaultAttributes;
            ClearAttributes();
            InitAttrs();
        }

       
        /// <summary>
        /// InitAttrs initializes default attributes and child objects in an ALTATEC XML defined
        /// type.
        /// </summary>
        public override void InitAttrs() {
            base.InitAttrs();
        }

        /// <summary>
        /// ClearAttributes initializes all object attributes by setting them to the .NET default
        /// null value.
        /// </summary>
        public override void ClearAttributes() {
            base.ClearAttributes();
        }
        
        /// <summary>
        /// Called subsequent to deserialization to return the object to its default state
        /// re-attached to its parents (deserialization of XML to .net typed objects loses
        /// its attachment to its parent)  
        /// </summary>
        /// <param name="parentObj">The parent object to fix the attachment with</param>
        public override void _DeserializeFixParents(IEmfXML parentObj) {
            base._DeserializeFixParents(parentObj);
            
            if (_AltatecOpts.Filters.SetFilter != null) {
                        ApplicationName = __ApplicationName;
                        ApplicationMnemonic = __ApplicationMnemonic;
            }
        }
        
        public bool ApplicationName_IsDefined {
            get {
                return ! (this.__ApplicationName == null);
            }
        }
        
        public bool ApplicationMnemonic_IsDefined {
            get {
                return ! (this.__ApplicationMnemonic == null);
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
    public class RoleType : IdentType {
        
        private ApplicationType __Application;
        
        private IdentType __Team;
        
        private IdentType __Location;
        
        [System.Xml.Serialization.XmlElementAttribute("Application", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public ApplicationType Application {
            get {
                if (_AltatecOpts.DefaultCreate) {
                    if (this.__Application == null) {
                        this.__Application = new ApplicationType(this);
                    }
                }
                return this.__Application;
            }
            set {
                this.__Application = value;
                if (this.__Application != null) {
                            this.__Application._DeserializeFixParents(this);
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Team", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public IdentType Team {
            get {
                if (_AltatecOpts.DefaultCreate) {
                    if (this.__Team == null) {
                        this.__Team = new IdentType(this);
                    }
                }
                return this.__Team;
            }
            set {
                this.__Team = value;
                if (this.__Team != null) {
                            this.__Team._DeserializeFixParents(this);
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Location", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public IdentType Location {
            get {
                if (_AltatecOpts.DefaultCreate) {
                    if (this.__Location == null) {
                        this.__Location = new IdentType(this);
                    }
                }
                return this.__Location;
            }
            set {
                this.__Location = value;
                if (this.__Location != null) {
                            this.__Location._DeserializeFixParents(this);
                }
            }
        }
        
        /// <summary>
        /// Serialized the object into its raw XML domain format.
        /// </summary>
        /// <value>A string containing the raw XML encoded domain representation of the object</value>
        public override string Xml {
            get {
                return EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }
        
        /// <summary>
        /// Parses an XML domain string into an object of this type.
        /// </summary>
        /// <param name="Xml">A string representing an XML encoded of type RoleType</param>
        /// <returns>The parsed object.</returns>
		public static RoleType FromXml(string Xml) {
            RoleType o = ((RoleType)(EmfXMLSerializer.FromXml(Xml, typeof(RoleType))));
            o._DeserializeFixParents(null);
            return o;
        }

        /// <summary>
        /// Parses an XML domain string into an object of this type.
        /// </summary>
        /// <param name="Xml">A string representing an XML encoded of type RoleType</param>
        /// <param name="xmlOptions">Configuration parameters for the XML framework handling of the message</param>
        /// <returns>The deserialized object.</returns>
        public static RoleType FromXml(string Xml, EmfXmlOptions xmlOptions)
        {
            RoleType o = ((RoleType)(EmfXMLSerializer.FromXml(Xml, typeof(RoleType))));
            o._AltatecOpts = xmlOptions;
            o._DeserializeFixParents(null);
			return o;
        }
        
        /// <summary>
        /// Parses a XML legacy domain string into an object of this type. A legacy XML 
        /// string is an XML string which was previously generated as a serialization of a .NET typed
        /// object on a legacy platform (not XML 1.1 compliant).
        /// </summary>
        /// <param name="Xml">A legacy XML string of type RoleType</param>
        /// <param name="xmlOptions">Configuration parameters for the XML framework handling of the message</param>
        /// <returns>The deserialized object.</returns>
		public static RoleType FromLegacyXml(string Xml, EmfXmlOptions xmlOptions) {
            RoleType msg = new RoleType(xmlOptions);
            EmfXMLSerializer.FromLegacyXml(Xml, msg);
            return msg;
        } // End of public static RoleType FromLegacyXml(string Xml)

        /// <summary>
        /// Parses a XML legacy domain string into an object of this type. A legacy XML 
        /// string is an XML string which was previously generated as a serialization of a .NET typed
        /// object on a legacy platform (not XML 1.1 compliant).
        /// </summary>
        /// <param name="Xml">A legacy XML string of type RoleType</param>
        /// <returns>The deserialized object.</returns>
        public static RoleType FromLegacyXml(string Xml) {
        	RoleType msg = new RoleType(true, false);
            EmfXMLSerializer.FromLegacyXml(Xml, msg);
            return msg;
        } // End of public static RoleType FromLegacyXml(string Xml)

 
        
        /// <summary>
        /// Constructor of RoleType
        /// </summary>
        /// <param name="parentObj"> Parent object of this new type instance.</param>
        public RoleType(
                    IEmfXML parentObj) : base(parentObj)
        {
            ClearAttributes();
            InitAttrs();
        }
        
        /// <summary>
        /// Default Constructor of RoleType
        /// </summary>
        /// <param name="opts"> Instance of the AltatecOpts object to use with this new type instance.</param>
        public RoleType(EmfXmlOptions opts)
            : base(opts)
        {
            ClearAttributes();
            InitAttrs();
        }
        
        /// <summary>
        /// Default Constructor of RoleType
        /// </summary>
        public RoleType()
            : base((IEmfXML)null)
        {
            ClearAttributes();
            InitAttrs();
        }
        
        /// <summary>
        /// Default Constructor of RoleType
        /// </summary>
        /// <param name="DefaultCreate">Set the DefaultCreate setting for the AltatecOpts of the new RoleType object.</param>
        /// <param name="DefaultAttributes">Set the DefaultAttributes setting for the AltatecOpts of the new RoleType object.</param>
        public RoleType(
            bool DefaultCreate, 
            bool DefaultAttributes) : base((IEmfXML)null)
        {
            this._AltatecOpts.DefaultCreate = DefaultCreate;
            this._AltatecOpts.DefaultAttributes = DefaultAttributes;
            ClearAttributes();
            InitAttrs();
        }

       
        /// <summary>
        /// InitAttrs initializes default attributes and child objects in an ALTATEC XML defined
        /// type.
        /// </summary>
        public override void InitAttrs() {
            base.InitAttrs();
        }

        /// <summary>
        /// ClearAttributes initializes all object attributes by setting them to the .NET default
        /// null value.
        /// </summary>
        public override void ClearAttributes() {
            base.ClearAttributes();
        }
        
        /// <summary>
        /// Called subsequent to deserialization to return the object to its default state
        /// re-attached to its parents (deserialization of XML to .net typed objects loses
        /// its attachment to its parent)  
        /// </summary>
        /// <param name="parentObj">The parent object to fix the attachment with</param>
        public override void _DeserializeFixParents(IEmfXML parentObj) {
            base._DeserializeFixParents(parentObj);
            
            if (__Application != null) {
                __Application._DeserializeFixParents(this);
            }
            
            if (__Team != null) {
                __Team._DeserializeFixParents(this);
            }
            
            if (__Location != null) {
                __Location._DeserializeFixParents(this);
            }
        }
        
        public bool Team_IsDefined {
            get {
                // Only return if null if it is truly null
                if (this.__Team == null) return false;
                    if (__Team != null) {
                        return ((IEmfXML)this.__Team)._IsDefined();
                    }
                    else { 
                        return true; 
                    }
                
            }
        }
        
        public bool Application_IsDefined {
            get {
                // Only return if null if it is truly null
                if (this.__Application == null) return false;
                    if (__Application != null) {
                        return ((IEmfXML)this.__Application)._IsDefined();
                    }
                    else { 
                        return true; 
                    }
                
            }
        }
        
        public bool Location_IsDefined {
            get {
                // Only return if null if it is truly null
                if (this.__Location == null) return false;
                    if (__Location != null) {
                        return ((IEmfXML)this.__Location)._IsDefined();
                    }
                    else { 
                        return true; 
                    }
                
            }
        }
    }
}

#pragma warning restore 1591
