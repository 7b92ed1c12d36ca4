using System;

namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35
{
    using Altatec.MessageFramework.Xml;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord", IsNullable=false)]
    public class OrganisationInformationV2 : EmfXmlBaseType, IEmfXMLRootElement, IEmfXML, Altatec.MessageFramework.Xml.IEmfXMLNameManglerHandler {
        private LocationTypeCollection __OrganisationList;
        private PersonTypeCollection __UserList;
        private LocationTypeCollection __ExternalOrganisationList;
        private PersonTypeCollection __ExternalPersonList;
        private TypeOfLocationTypeCollection __LocationTypeList;
        private LocationTypeCollection __LocationList;
		private const string XsdName = "EomOrganisationInformation37V2.xsd";

        [System.Xml.Serialization.XmlArray("OrganisationList")]
        [System.Xml.Serialization.XmlArrayItem("Organisation", IsNullable=false)]
        public LocationType[] _OrganisationList {
            get {
                return LocationTypeCollection.ToArray(__OrganisationList);
            }
            set {
                __OrganisationList = LocationTypeCollection.FromArray(value);
                if (__OrganisationList != null)
                    __OrganisationList._DeserializeFixParents(this);
            }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public LocationTypeCollection OrganisationList {
            get {
                if (__OrganisationList == null)
                    __OrganisationList = new LocationTypeCollection(this);
                return __OrganisationList;
            }
            set {
                __OrganisationList = value;
                if (__OrganisationList != null)
                    __OrganisationList._DeserializeFixParents(this);
            }
        }
        
        [System.Xml.Serialization.XmlArray("UserList")]
        [System.Xml.Serialization.XmlArrayItem("User", IsNullable=false)]
        public PersonType[] _UserList {
            get {
                return PersonTypeCollection.ToArray(__UserList);
            }
            set {
                __UserList = PersonTypeCollection.FromArray(value);
                if (__UserList != null)
                    __UserList._DeserializeFixParents(this);
            }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public PersonTypeCollection UserList {
            get {
                if (__UserList == null)
                    __UserList = new PersonTypeCollection(this);
                return __UserList;
            }
            set {
                __UserList = value;
                if (__UserList != null)
                    __UserList._DeserializeFixParents(this);
            }
        }
        
        [System.Xml.Serialization.XmlArray("ExternalOrganisationList")]
        [System.Xml.Serialization.XmlArrayItem("Organisation", IsNullable=false)]
        public LocationType[] _ExternalOrganisationList {
            get {
                return LocationTypeCollection.ToArray(__ExternalOrganisationList);
            }
            set {
                __ExternalOrganisationList = LocationTypeCollection.FromArray(value);
                if (__ExternalOrganisationList != null)
                    __ExternalOrganisationList._DeserializeFixParents(this);
            }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public LocationTypeCollection ExternalOrganisationList {
            get {
                if (__ExternalOrganisationList == null)
                    __ExternalOrganisationList = new LocationTypeCollection(this);
                return __ExternalOrganisationList;
            }
            set {
                __ExternalOrganisationList = value;
                if (__ExternalOrganisationList != null)
                    __ExternalOrganisationList._DeserializeFixParents(this);
            }
        }
        
        [System.Xml.Serialization.XmlArray("ExternalPersonList")]
        [System.Xml.Serialization.XmlArrayItem("Person", IsNullable=false)]
        public PersonType[] _ExternalPersonList {
            get {
                return PersonTypeCollection.ToArray(__ExternalPersonList);
            }
            set {
                __ExternalPersonList = PersonTypeCollection.FromArray(value);
                if (__ExternalPersonList != null)
                    __ExternalPersonList._DeserializeFixParents(this);
            }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public PersonTypeCollection ExternalPersonList {
            get {
                if (__ExternalPersonList == null)
                    __ExternalPersonList = new PersonTypeCollection(this);
                return __ExternalPersonList;
            }
            set {
                __ExternalPersonList = value;
                if (__ExternalPersonList != null)
                    __ExternalPersonList._DeserializeFixParents(this);
            }
        }
        
        [System.Xml.Serialization.XmlArray("LocationTypeList")]
        [System.Xml.Serialization.XmlArrayItem("LocationType", IsNullable=false)]
        public TypeOfLocationType[] _LocationTypeList {
            get {
                return TypeOfLocationTypeCollection.ToArray(__LocationTypeList);
            }
            set {
                __LocationTypeList = TypeOfLocationTypeCollection.FromArray(value);
                if (__LocationTypeList != null)
                    __LocationTypeList._DeserializeFixParents(this);
            }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public TypeOfLocationTypeCollection LocationTypeList {
            get {
                if (__LocationTypeList == null)
                    __LocationTypeList = new TypeOfLocationTypeCollection(this);
                return __LocationTypeList;
            }
            set {
                __LocationTypeList = value;
                if (__LocationTypeList != null)
                    __LocationTypeList._DeserializeFixParents(this);
            }
        }
        
        [System.Xml.Serialization.XmlArray("LocationList")]
        [System.Xml.Serialization.XmlArrayItem("Location", IsNullable=false)]
        public LocationType[] _LocationList {
            get {
                return LocationTypeCollection.ToArray(__LocationList);
            }
            set {
                __LocationList = LocationTypeCollection.FromArray(value);
                if (__LocationList != null)
                    __LocationList._DeserializeFixParents(this);
            }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public LocationTypeCollection LocationList {
            get {
                if (__LocationList == null)
                    __LocationList = new LocationTypeCollection(this);
                return __LocationList;
            }
            set {
                __LocationList = value;
                if (__LocationList != null)
                    __LocationList._DeserializeFixParents(this);
            }
        }

        public virtual string Xml {
            get {
                return EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }
        
        public static OrganisationInformationV2 FromXml(string Xml) {
            OrganisationInformationV2 deserialized = ((OrganisationInformationV2)(EmfXMLSerializer.FromXml(Xml, typeof(OrganisationInformationV2))));
            deserialized._DeserializeFixParents(null);
            return deserialized;
        }

        public static OrganisationInformationV2 FromXml(string Xml, EmfXmlOptions xmlOptions) {
            OrganisationInformationV2 deserialized = ((OrganisationInformationV2)(EmfXMLSerializer.FromXml(Xml, typeof(OrganisationInformationV2))));
            deserialized._AltatecOpts = xmlOptions;
            deserialized._DeserializeFixParents(null);
            return deserialized;
        }
        
        public static OrganisationInformationV2 FromLegacyXml(string Xml, EmfXmlOptions xmlOptions) {
            OrganisationInformationV2 result = new OrganisationInformationV2(xmlOptions);
            EmfXMLSerializer.FromLegacyXml(Xml, result);
            return result;
        }
        
        public static OrganisationInformationV2 FromLegacyXml(string Xml) {
            OrganisationInformationV2 result = new OrganisationInformationV2(true, false);
            EmfXMLSerializer.FromLegacyXml(Xml, result);
            return result;
        }

        public override void InitAttrs() {
            base.InitAttrs();
        }

        public override void ClearAttributes() {
            base.ClearAttributes();
        }
        
        public OrganisationInformationV2(IEmfXML parentObj) : 
                base(parentObj)
        {
            ClearAttributes();
            InitAttrs();
        }

        public OrganisationInformationV2(EmfXmlOptions opts) : 
                base(opts)
        {
            ClearAttributes();
            InitAttrs();
        }
        
        public OrganisationInformationV2() :
                base(null)
        {
            ClearAttributes();
            InitAttrs();
        }
        
        public OrganisationInformationV2(bool DefaultCreate, bool DefaultAttributes) : 
                base(null)
        {
            _AltatecOpts.DefaultCreate = DefaultCreate;
            _AltatecOpts.DefaultAttributes = DefaultAttributes;
            ClearAttributes();
            InitAttrs();
        }

        public override void _DeserializeFixParents(IEmfXML parentObj) {
            base._DeserializeFixParents(parentObj);
            if (__LocationTypeList != null)
                __LocationTypeList._DeserializeFixParents(this);
            if (__UserList != null)
                __UserList._DeserializeFixParents(this);
            if (__LocationList != null)
                __LocationList._DeserializeFixParents(this);
            if (__ExternalPersonList != null)
                __ExternalPersonList._DeserializeFixParents(this);
            if (__OrganisationList != null)
                __OrganisationList._DeserializeFixParents(this);
            if (__ExternalOrganisationList != null)
                __ExternalOrganisationList._DeserializeFixParents(this);
        }

        public bool UserList_IsDefined {
            get {
                if (__UserList == null)
                    return false;
                if (__UserList != null)
                    return ((IEmfXML)(__UserList))._IsDefined();
                else
                    return true;
            }
        }
        public bool ExternalOrganisationList_IsDefined {
            get {
                if (__ExternalOrganisationList == null)
                    return false;
                if (__ExternalOrganisationList != null)
                    return ((IEmfXML)(__ExternalOrganisationList))._IsDefined();
                else
                    return true;
            }
        }
        public bool LocationList_IsDefined {
            get {
                if (__LocationList == null)
                    return false;
                if (__LocationList != null)
                    return ((IEmfXML)(__LocationList))._IsDefined();
                else
                    return true;
            }
        }
        public bool OrganisationList_IsDefined {
            get {
                if (__OrganisationList == null)
                    return false;
                if (__OrganisationList != null)
                    return ((IEmfXML)(__OrganisationList))._IsDefined();
                else
                    return true;
            }
        }
        public bool LocationTypeList_IsDefined {
            get {
                if (__LocationTypeList == null)
                    return false;
                if (__LocationTypeList != null)
                    return ((IEmfXML)(__LocationTypeList))._IsDefined();
                else
                    return true;
            }
        }
        public bool ExternalPersonList_IsDefined {
            get {
                if (__ExternalPersonList == null)
                    return false;
                if (__ExternalPersonList != null)
                    return ((IEmfXML)(__ExternalPersonList))._IsDefined();
                else
                    return true;
            }
        }

		public string TargetNamespace() {
			return "http://www.altatec.com/emisopen/MedicalRecord";
		}
		
		public System.Xml.Serialization.XmlSerializerNamespaces GetNamespaces() {
			System.Xml.Serialization.XmlSerializerNamespaces s = new System.Xml.Serialization.XmlSerializerNamespaces();
			s.Add("", "http://www.altatec.com/emisopen/MedicalRecord");s.Add("xs", "http://www.w3.org/2001/XMLSchema");s.Add("xsi", "http://www.w3.org/2001/XMLSchema-instance");
			return s;
		}

		public string RootElementName {
			get { return "OrganisationInformationV2"; }
		}
		
		public string _xmlRootXSD {
			get { return XsdName; }
		}
		
		public bool Validate(out string error) {
			EmfXmlValidation v = new EmfXmlValidation();
			return v.Validate(RootXML(), XsdName, typeof(OrganisationInformationV2), out error);
		}

		public static bool Validate(string xml, out string error) {
			EmfXmlValidation v = new EmfXmlValidation();
			return v.Validate(xml, XsdName, typeof(OrganisationInformationV2), out error);
		}

		public string RootXML() {
			return Xml;
		}

		/// <summary>
		/// handles the name mangling for possible multiple element selection values
		/// </summary>
		/// <param name="elementName">the name of the XmlElement</param>
		/// <returns>the name of the list that handles it</returns>
		public string _NameMangled(string elementName) {
			if (elementName == "Person")
				return "ExternalPersonList";if (elementName == "LocationType")
				return "LocationTypeList";if (elementName == "Location")
				return "LocationList";if (elementName == "User")
				return "UserList";if (elementName == "Organisation")
				return "ExternalOrganisationList";return null;
		}

    }
}
