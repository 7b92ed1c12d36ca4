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
    public class OrganisationInformation : EmfXmlBaseType, IEmfXMLRootElement, IEmfXML {
        private LocationTypeCollection __OrganisationList;
        private PersonTypeCollection __UserList;
        private LocationTypeCollection __ExternalOrganisationList;
        private PersonTypeCollection __ExternalPersonList;
        private TypeOfLocationTypeCollection __LocationTypeList;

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

        public virtual string Xml {
            get {
                return EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }
        
        public static OrganisationInformation FromXml(string Xml) {
            OrganisationInformation deserialized = ((OrganisationInformation)(EmfXMLSerializer.FromXml(Xml, typeof(OrganisationInformation))));
            deserialized._DeserializeFixParents(null);
            return deserialized;
        }

        public static OrganisationInformation FromXml(string Xml, EmfXmlOptions xmlOptions) {
            OrganisationInformation deserialized = ((OrganisationInformation)(EmfXMLSerializer.FromXml(Xml, typeof(OrganisationInformation))));
            deserialized._AltatecOpts = xmlOptions;
            deserialized._DeserializeFixParents(null);
            return deserialized;
        }
        
        public static OrganisationInformation FromLegacyXml(string Xml, EmfXmlOptions xmlOptions) {
            OrganisationInformation result = new OrganisationInformation(xmlOptions);
            EmfXMLSerializer.FromLegacyXml(Xml, result);
            return result;
        }
        
        public static OrganisationInformation FromLegacyXml(string Xml) {
            OrganisationInformation result = new OrganisationInformation(true, false);
            EmfXMLSerializer.FromLegacyXml(Xml, result);
            return result;
        }

        public override void InitAttrs() {
            base.InitAttrs();
        }

        public override void ClearAttributes() {
            base.ClearAttributes();
        }
        
        public OrganisationInformation(IEmfXML parentObj) : 
                base(parentObj)
        {
            ClearAttributes();
            InitAttrs();
        }

        public OrganisationInformation(EmfXmlOptions opts) : 
                base(opts)
        {
            ClearAttributes();
            InitAttrs();
        }
        
        public OrganisationInformation() :
                base(null)
        {
            ClearAttributes();
            InitAttrs();
        }
        
        public OrganisationInformation(bool DefaultCreate, bool DefaultAttributes) : 
                base(null)
        {
            _AltatecOpts.DefaultCreate = DefaultCreate;
            _AltatecOpts.DefaultAttributes = DefaultAttributes;
            ClearAttributes();
            InitAttrs();
        }

        public override void _DeserializeFixParents(IEmfXML parentObj) {
            base._DeserializeFixParents(parentObj);
            if (__UserList != null)
                __UserList._DeserializeFixParents(this);
            if (__LocationTypeList != null)
                __LocationTypeList._DeserializeFixParents(this);
            if (__OrganisationList != null)
                __OrganisationList._DeserializeFixParents(this);
            if (__ExternalOrganisationList != null)
                __ExternalOrganisationList._DeserializeFixParents(this);
            if (__ExternalPersonList != null)
                __ExternalPersonList._DeserializeFixParents(this);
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
			get { return "OrganisationInformation"; }
		}
		
		public string _xmlRootXSD {
			get { return "EomOrganisationInformation37.xsd"; }
		}
		
		public bool Validate(out string error) {
			EmfXmlValidation v = new EmfXmlValidation();
			return v.Validate(Xml, this, System.Reflection.Assembly.GetExecutingAssembly(), out error);
		}

		public string RootXML() {
			return Xml;
		}
    }
}
