namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35 {
    using System.Xml.Serialization;
    
    
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord", IsNullable=false)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
    [System.SerializableAttribute()]
        
    public class OrganisationInformation : Altatec.MessageFramework.Xml.EmfXmlBaseType,Altatec.MessageFramework.Xml.IEmfXMLRootElement {
        
        private LocationTypeCollection __OrganisationList;

        private PersonTypeCollection __UserList;

        private LocationTypeCollection __ExternalOrganisationList;

        private PersonTypeCollection __ExternalPersonList;

        private TypeOfLocationTypeCollection __LocationTypeList;
    
    [System.Xml.Serialization.XmlArrayItemAttribute("Organisation", IsNullable=false)]
    [System.Xml.Serialization.XmlArrayAttribute("OrganisationList")]
        public LocationType[] _OrganisationList {
            get {
                return LocationTypeCollection.ToArray(this.__OrganisationList);
            }
            set {
                __OrganisationList = LocationTypeCollection.FromArray(value);
                if ((__OrganisationList != null)) {
                    __OrganisationList._DeserializeFixParents(this);
                }
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public LocationTypeCollection OrganisationList {
            get {
                if ((__OrganisationList == null)) {
                    __OrganisationList = new LocationTypeCollection(this);
                }
                return this.__OrganisationList;
            }
            set {
                this.__OrganisationList = value;
                if ((__OrganisationList != null)) {
                    __OrganisationList._DeserializeFixParents(this);
                }
            }
        }

    [System.Xml.Serialization.XmlArrayItemAttribute("User", IsNullable=false)]
    [System.Xml.Serialization.XmlArrayAttribute("UserList")]
        public PersonType[] _UserList {
            get {
                return PersonTypeCollection.ToArray(this.__UserList);
            }
            set {
                __UserList = PersonTypeCollection.FromArray(value);
                if ((__UserList != null)) {
                    __UserList._DeserializeFixParents(this);
                }
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public PersonTypeCollection UserList {
            get {
                if ((__UserList == null)) {
                    __UserList = new PersonTypeCollection(this);
                }
                return this.__UserList;
            }
            set {
                this.__UserList = value;
                if ((__UserList != null)) {
                    __UserList._DeserializeFixParents(this);
                }
            }
        }
        [System.Xml.Serialization.XmlArrayItemAttribute("Organisation", IsNullable=false)]
        [System.Xml.Serialization.XmlArrayAttribute("ExternalOrganisationList")]
        public LocationType[] _ExternalOrganisationList {
            get {
                return LocationTypeCollection.ToArray(this.__ExternalOrganisationList);
            }
            set {
                __ExternalOrganisationList = LocationTypeCollection.FromArray(value);
                if ((__ExternalOrganisationList != null)) {
                    __ExternalOrganisationList._DeserializeFixParents(this);
                }
            }
        }
    [System.Xml.Serialization.XmlIgnoreAttribute()]
        public LocationTypeCollection ExternalOrganisationList {
            get {
                if ((__ExternalOrganisationList == null)) {
                    __ExternalOrganisationList = new LocationTypeCollection(this);
                }
                return this.__ExternalOrganisationList;
            }
            set {
                this.__ExternalOrganisationList = value;
                if ((__ExternalOrganisationList != null)) {
                    __ExternalOrganisationList._DeserializeFixParents(this);
                }
            }
        }
    [System.Xml.Serialization.XmlArrayItemAttribute("Person", IsNullable=false)]
    [System.Xml.Serialization.XmlArrayAttribute("ExternalPersonList")]
        public PersonType[] _ExternalPersonList {
            get {
                return PersonTypeCollection.ToArray(this.__ExternalPersonList);
            }
            set {
                __ExternalPersonList = PersonTypeCollection.FromArray(value);
                if ((__ExternalPersonList != null)) {
                    __ExternalPersonList._DeserializeFixParents(this);
                }
            }
        }
    [System.Xml.Serialization.XmlIgnoreAttribute()]
        public PersonTypeCollection ExternalPersonList {
            get {
                if ((__ExternalPersonList == null)) {
                    __ExternalPersonList = new PersonTypeCollection(this);
                }
                return this.__ExternalPersonList;
            }
            set {
                this.__ExternalPersonList = value;
                if ((__ExternalPersonList != null)) {
                    __ExternalPersonList._DeserializeFixParents(this);
                }
            }
        }
    [System.Xml.Serialization.XmlArrayItemAttribute("LocationType", IsNullable=false)]
    [System.Xml.Serialization.XmlArrayAttribute("LocationTypeList")]
        public TypeOfLocationType[] _LocationTypeList {
            get {
                return TypeOfLocationTypeCollection.ToArray(this.__LocationTypeList);
            }
            set {
                __LocationTypeList = TypeOfLocationTypeCollection.FromArray(value);
                if ((__LocationTypeList != null)) {
                    __LocationTypeList._DeserializeFixParents(this);
                }
            }
        }
    [System.Xml.Serialization.XmlIgnoreAttribute()]
        public TypeOfLocationTypeCollection LocationTypeList {
            get {
                if ((__LocationTypeList == null)) {
                    __LocationTypeList = new TypeOfLocationTypeCollection(this);
                }
                return this.__LocationTypeList;
            }
            set {
                this.__LocationTypeList = value;
                if ((__LocationTypeList != null)) {
                    __LocationTypeList._DeserializeFixParents(this);
                }
            }
        }
        public virtual string Xml {
            get {
                return Altatec.MessageFramework.Xml.EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }
        public static OrganisationInformation FromXml(string Xml) {
            OrganisationInformation ret = ((OrganisationInformation)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(OrganisationInformation))));
            ret._DeserializeFixParents(null);
            return ret;
        }
        public static OrganisationInformation FromXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            OrganisationInformation ret = ((OrganisationInformation)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(OrganisationInformation))));
            ret._AltatecOpts = xmlOptions;
            ret._DeserializeFixParents(null);
            return ret;
        }
        public static OrganisationInformation FromLegacyXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            OrganisationInformation ret = new OrganisationInformation(xmlOptions);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, ret);
            return ret;
        }
        public static OrganisationInformation FromLegacyXml(string Xml) {
            OrganisationInformation ret = new OrganisationInformation(true, false);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, ret);
            return ret;
        }
        public override void InitAttrs() {
            base.InitAttrs();
            }
        public override void ClearAttributes() {
            base.ClearAttributes();
        }
        public OrganisationInformation(Altatec.MessageFramework.Xml.IEmfXML parentObj) : 
                base(parentObj) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        public OrganisationInformation(Altatec.MessageFramework.Xml.EmfXmlOptions opts) : 
                base(opts) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        public OrganisationInformation() : 
                base(null) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        public OrganisationInformation(bool DefaultCreate, bool DefaultAttributes) : 
                base(null) {
            base._AltatecOpts.DefaultCreate = DefaultCreate;
            base._AltatecOpts.DefaultAttributes = DefaultAttributes;
            this.ClearAttributes();
            this.InitAttrs();
        }

        public override void _DeserializeFixParents(Altatec.MessageFramework.Xml.IEmfXML parentObj) {
            base._DeserializeFixParents(parentObj);

            if ((__UserList != null)) {
                __UserList._DeserializeFixParents(this);
            }

            if ((__LocationTypeList != null)) {
                __LocationTypeList._DeserializeFixParents(this);
            }

            if ((__OrganisationList != null)) {
                __OrganisationList._DeserializeFixParents(this);
            }

            if ((__ExternalOrganisationList != null)) {
                __ExternalOrganisationList._DeserializeFixParents(this);
            }

            if ((__ExternalPersonList != null)) {
                __ExternalPersonList._DeserializeFixParents(this);
            }
        }

        public bool ExternalOrganisationList_IsDefined {
            get {
                if ((__ExternalOrganisationList == null)) {
                    return false;
                }
                if ((__ExternalOrganisationList == null)) {
                    return false;
                }
                return ((Altatec.MessageFramework.Xml.IEmfXML)(__ExternalOrganisationList))._IsDefined();
            }
        }

        public bool OrganisationList_IsDefined {
            get {
                if ((__OrganisationList == null)) {
                    return false;
                }
                if ((__OrganisationList == null)) {
                    return false;
                }
                return ((Altatec.MessageFramework.Xml.IEmfXML)(__OrganisationList))._IsDefined();
            }
        }

        public bool UserList_IsDefined {
            get {
                if ((__UserList == null)) {
                    return false;
                }
                if ((__UserList == null)) {
                    return false;
                }
                return ((Altatec.MessageFramework.Xml.IEmfXML)(__UserList))._IsDefined();
            }
        }

        public bool LocationTypeList_IsDefined {
            get {
                if ((__LocationTypeList == null)) {
                    return false;
                }
                if ((__LocationTypeList == null)) {
                    return false;
                }
                return ((Altatec.MessageFramework.Xml.IEmfXML)(__LocationTypeList))._IsDefined();
            }
        }

        public bool ExternalPersonList_IsDefined {
            get {
                if ((__ExternalPersonList == null)) {
                    return false;
                }
                if ((__ExternalPersonList == null)) {
                    return false;
                }
                return ((Altatec.MessageFramework.Xml.IEmfXML)(__ExternalPersonList))._IsDefined();
            }
        }

        public string TargetNamespace() {
            return "http://www.altatec.com/emisopen/MedicalRecord";
        }
        public System.Xml.Serialization.XmlSerializerNamespaces GetNamespaces() {
            System.Xml.Serialization.XmlSerializerNamespaces serNS = new System.Xml.Serialization.XmlSerializerNamespaces();
            serNS.Add("", "http://www.altatec.com/emisopen/MedicalRecord");
            serNS.Add("xs", "http://www.w3.org/2001/XMLSchema");
            serNS.Add("xsi", "http://www.w3.org/2001/XMLSchema-instance");
            return serNS;
        }
        public string RootElementName {
            get {
                return "OrganisationInformation";
            }
        }
        public string _xmlRootXSD {
            get {
                return "EomOrganisationInformation37.xsd";
            }
        }

        public bool Validate(out string error) {
            Altatec.MessageFramework.Xml.EmfXmlValidation xmlVal = new Altatec.MessageFramework.Xml.EmfXmlValidation();
            return xmlVal.Validate(Xml, this, System.Reflection.Assembly.GetExecutingAssembly(), out error);
        }
        public string RootXML() {
            return Xml;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
    [System.SerializableAttribute()]
    public class EDIComment : Altatec.MessageFramework.Xml.EmfXmlBaseType {
        
        private string __FTX;
        public string FTX {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__FTX;
                }
                else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "FTX", this.__FTX)));
                }
            }
            set {
                object tmp = this.SetFilter(value, "FTX");
                if ((tmp != null)) {
                    this.__FTX = ((string)(tmp));
                }
            }
        }
        public virtual string Xml {
            get {
                return Altatec.MessageFramework.Xml.EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }
        public static EDIComment FromXml(string Xml) {
            EDIComment ret = ((EDIComment)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(EDIComment))));
            ret._DeserializeFixParents(null);
            return ret;
        }
        public static EDIComment FromXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            EDIComment ret = ((EDIComment)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(EDIComment))));
            ret._AltatecOpts = xmlOptions;
            ret._DeserializeFixParents(null);
            return ret;
        }
        public static EDIComment FromLegacyXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            EDIComment ret = new EDIComment(xmlOptions);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, ret);
            return ret;
        }
        public static EDIComment FromLegacyXml(string Xml) {
            EDIComment ret = new EDIComment(true, false);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, ret);
            return ret;
        }
        public override void InitAttrs() {
            base.InitAttrs();
        }
        public override void ClearAttributes() {
            base.ClearAttributes();
        }
        public EDIComment(Altatec.MessageFramework.Xml.IEmfXML parentObj) : 
                base(parentObj) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        public EDIComment(Altatec.MessageFramework.Xml.EmfXmlOptions opts) : 
                base(opts) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        public EDIComment() : 
                base(null) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        public EDIComment(bool DefaultCreate, bool DefaultAttributes) : 
                base(null) {
            base._AltatecOpts.DefaultCreate = DefaultCreate;
            base._AltatecOpts.DefaultAttributes = DefaultAttributes;
            this.ClearAttributes();
            this.InitAttrs();
        }
        public override void _DeserializeFixParents(Altatec.MessageFramework.Xml.IEmfXML parentObj) {
            base._DeserializeFixParents(parentObj);
            if ((this._AltatecOpts.Filters.SetFilter != null)) {
                FTX = this.__FTX;
            }
        }

        public bool FTX_IsDefined {
            get {
                if ((this.__FTX == null)) {
                    return false;
                }
                return true;
            }
        }
    }
    
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord", IsNullable=false)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
    [System.SerializableAttribute()]
    public class UserDetails : Altatec.MessageFramework.Xml.EmfXmlBaseType,Altatec.MessageFramework.Xml.IEmfXMLRootElement {
        
        private PersonType __Person;
    
    [System.Xml.Serialization.XmlElement("Person", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public PersonType Person {
            get {
                if (this._AltatecOpts.DefaultCreate) {                    
                    if ((__Person == null)) {
                        __Person = new PersonType(this);
                    }
                }
                return this.__Person;
            }
            set {
                this.__Person = value;
                if ((__Person != null)) {
                    __Person._DeserializeFixParents(this);
                }
            }
        }
        public virtual string Xml {
            get {
                return Altatec.MessageFramework.Xml.EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }
        public static UserDetails FromXml(string Xml) {
            UserDetails ret = ((UserDetails)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(UserDetails))));
            ret._DeserializeFixParents(null);
            return ret;
        }
        public static UserDetails FromXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            UserDetails ret = ((UserDetails)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(UserDetails))));
            ret._AltatecOpts = xmlOptions;
            ret._DeserializeFixParents(null);
            return ret;
        }
        public static UserDetails FromLegacyXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            UserDetails ret = new UserDetails(xmlOptions);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, ret);
            return ret;
        }
        public static UserDetails FromLegacyXml(string Xml) {
            UserDetails ret = new UserDetails(true, false);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, ret);
            return ret;
        }
        public override void InitAttrs() {
            base.InitAttrs();
        }
        public override void ClearAttributes() {
            base.ClearAttributes();
        }
        public UserDetails(Altatec.MessageFramework.Xml.IEmfXML parentObj) : 
                base(parentObj) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        public UserDetails(Altatec.MessageFramework.Xml.EmfXmlOptions opts) : 
                base(opts) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        public UserDetails() : 
                base(null) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        public UserDetails(bool DefaultCreate, bool DefaultAttributes) : 
                base(null) {
            base._AltatecOpts.DefaultCreate = DefaultCreate;
            base._AltatecOpts.DefaultAttributes = DefaultAttributes;
            this.ClearAttributes();
            this.InitAttrs();
        }
        public override void _DeserializeFixParents(Altatec.MessageFramework.Xml.IEmfXML parentObj) {
            base._DeserializeFixParents(parentObj);
            if ((__Person != null)) {
                __Person._DeserializeFixParents(this);
            }
        }

        public bool Person_IsDefined {
            get {
                if ((this.__Person == null)) {
                    return false;
                }
                if ((this.__Person == null)) {
                    return false;
                }
                return ((Altatec.MessageFramework.Xml.IEmfXML)(this.__Person))._IsDefined();
            }
        }

        public string TargetNamespace() {
            return "http://www.altatec.com/emisopen/MedicalRecord";
        }
        public System.Xml.Serialization.XmlSerializerNamespaces GetNamespaces() {
            System.Xml.Serialization.XmlSerializerNamespaces serNS = new System.Xml.Serialization.XmlSerializerNamespaces();
            serNS.Add("", "http://www.altatec.com/emisopen/MedicalRecord");
            serNS.Add("xs", "http://www.w3.org/2001/XMLSchema");
            serNS.Add("xsi", "http://www.w3.org/2001/XMLSchema-instance");
            return serNS;
        }
        public string RootElementName {
            get {
                return "UserDetails";
            }
        }
        public string _xmlRootXSD {
            get {
                return "EomUserDetails37.xsd";
            }
        }

        public bool Validate(out string error) {
            Altatec.MessageFramework.Xml.EmfXmlValidation xmlVal = new Altatec.MessageFramework.Xml.EmfXmlValidation();
            return xmlVal.Validate(Xml, this, System.Reflection.Assembly.GetExecutingAssembly(), out error);
        }
        public string RootXML() {
            return Xml;
        }
    }

    [System.Serializable]
    public class EventTypeCollection : Altatec.MessageFramework.Xml.EmfXmlBaseCollection, Altatec.MessageFramework.Xml.IEmfComplexList {
        
        public virtual EventType this[int index] {
            get {
                return ((EventType)(this.List[index]));
            }
            set {
                this.List[index] = value;
            }
        }

        public static EventType[] ToArray(EventTypeCollection EventTypeCollection) {
            if ((EventTypeCollection == null)) {
                return null;
            }
            return ((EventType[])(EventTypeCollection.InnerList.ToArray(typeof(EventType))));
        }
        public static EventTypeCollection FromArray(EventType[] Array) {
            EventTypeCollection ret = new EventTypeCollection();
            if ((Array == null)) {
                return ret;
            }
            int index = 0;
            for (
            ; (index < Array.GetLength(0)); 
            index = (index + 1)) {
                ret.Add(Array[index]);
            }
            return ret;
        }
        public virtual int Add(EventType EventType) {
            return this.AddToListAndApplyFilters(EventType);
        }
        public virtual EventType Add() {
            EventType e = new EventType(this);
            this.List.Add(e);
            return e;
        }
        public virtual void AddRange(EventTypeCollection EventTypeCollection) {
            System.Collections.IEnumerator enumerator = EventTypeCollection.GetEnumerator();
            for (
            ; enumerator.MoveNext(); 
            ) {
                EventType item = ((EventType)(enumerator.Current));
                this.List.Add(item);
            }
        }
        public virtual bool Contains(EventType EventType) {
            return this.List.Contains(EventType);
        }
        public virtual void Remove(EventType EventType) {
            this.List.Remove(EventType);
        }
        public virtual void Insert(int index, EventType EventType) {
            this.List.Insert(index, EventType);
        }
        public virtual int IndexOf(EventType EventType) {
            return this.List.IndexOf(EventType);
        }
        public virtual EventTypeCollection.Enumerator GetEnumerator() {
            return new EventTypeCollection.Enumerator(this);
        }
        public EventTypeCollection(Altatec.MessageFramework.Xml.IEmfXML parentObj) : 
                base(parentObj) {
        }
        public EventTypeCollection() : 
                base(null) {
        }
        public Altatec.MessageFramework.Xml.IEmfXML AddToComplexList() {
            return this.Add();
        }
        public override System.Type _GetArrayType() {
            return (typeof(EventType));
        }
        public class Enumerator : System.Collections.IEnumerator {
            
            private System.Collections.IEnumerator _enumerator;
            
            public Enumerator(EventTypeCollection Collection) {
                this._enumerator = ((System.Collections.CollectionBase)(Collection)).GetEnumerator();
            }
            
            public virtual EventType Current {
                get {
                    return ((EventType)(this._enumerator.Current));
                }
            }
            object System.Collections.IEnumerator.Current {
                get {
                    return this.Current;
                }
            }
            
            public virtual void Reset() {
                this._enumerator.Reset();
            }
            
            public virtual bool MoveNext() {
                return this._enumerator.MoveNext();
            }
        }
    
        public virtual string Xml {
            get {
                return Altatec.MessageFramework.Xml.EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }
        public static EventTypeCollection FromXml(string Xml) {
            EventTypeCollection ret = ((EventTypeCollection)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(EventTypeCollection))));
            ret._DeserializeFixParents(null);
            return ret;
        }
        public static EventTypeCollection FromXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            EventTypeCollection ret = ((EventTypeCollection)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(EventTypeCollection))));
            ret._AltatecOpts = xmlOptions;
            ret._DeserializeFixParents(null);
            return ret;
        }
        public static EventTypeCollection FromLegacyXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            return null;

        }
        public static EventTypeCollection FromLegacyXml(string Xml) {
            return null;
        }
    }

    [System.Serializable]
    public class IdentTypeCollection : Altatec.MessageFramework.Xml.EmfXmlBaseCollection, Altatec.MessageFramework.Xml.IEmfComplexList {
        
        public virtual IdentType this[int index] {
            get {
                return ((IdentType)(this.List[index]));
            }
            set {
                this.List[index] = value;
            }
        }

        public static IdentType[] ToArray(IdentTypeCollection IdentTypeCollection) {
            if ((IdentTypeCollection == null)) {
                return null;
            }
            return ((IdentType[])(IdentTypeCollection.InnerList.ToArray(typeof(IdentType))));
        }
        public static IdentTypeCollection FromArray(IdentType[] Array) {
            IdentTypeCollection ret = new IdentTypeCollection();
            if ((Array == null)) {
                return ret;
            }
            int index = 0;
            for (
            ; (index < Array.GetLength(0)); 
            index = (index + 1)) {
                ret.Add(Array[index]);
            }
            return ret;
        }
        public virtual int Add(IdentType IdentType) {
            return this.AddToListAndApplyFilters(IdentType);
        }
        public virtual IdentType Add() {
            IdentType e = new IdentType(this);
            this.List.Add(e);
            return e;
        }
        public virtual void AddRange(IdentTypeCollection IdentTypeCollection) {
            System.Collections.IEnumerator enumerator = IdentTypeCollection.GetEnumerator();
            for (
            ; enumerator.MoveNext(); 
            ) {
                IdentType item = ((IdentType)(enumerator.Current));
                this.List.Add(item);
            }
        }
        public virtual bool Contains(IdentType IdentType) {
            return this.List.Contains(IdentType);
        }
        public virtual void Remove(IdentType IdentType) {
            this.List.Remove(IdentType);
        }
        public virtual void Insert(int index, IdentType IdentType) {
            this.List.Insert(index, IdentType);
        }
        public virtual int IndexOf(IdentType IdentType) {
            return this.List.IndexOf(IdentType);
        }
        public virtual IdentTypeCollection.Enumerator GetEnumerator() {
            return new IdentTypeCollection.Enumerator(this);
        }
        public IdentTypeCollection(Altatec.MessageFramework.Xml.IEmfXML parentObj) : 
                base(parentObj) {
        }
        public IdentTypeCollection() : 
                base(null) {
        }
        public Altatec.MessageFramework.Xml.IEmfXML AddToComplexList() {
            return this.Add();
        }
        public override System.Type _GetArrayType() {
            return (typeof(IdentType));
        }
        public class Enumerator : System.Collections.IEnumerator {
            
            private System.Collections.IEnumerator _enumerator;
            
            public Enumerator(IdentTypeCollection Collection) {
                this._enumerator = ((System.Collections.CollectionBase)(Collection)).GetEnumerator();
            }
            
            public virtual IdentType Current {
                get {
                    return ((IdentType)(this._enumerator.Current));
                }
            }
            object System.Collections.IEnumerator.Current {
                get {
                    return this.Current;
                }
            }
            
            public virtual void Reset() {
                this._enumerator.Reset();
            }
            
            public virtual bool MoveNext() {
                return this._enumerator.MoveNext();
            }
        }
    
        public virtual string Xml {
            get {
                return Altatec.MessageFramework.Xml.EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }
        public static IdentTypeCollection FromXml(string Xml) {
            IdentTypeCollection ret = ((IdentTypeCollection)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(IdentTypeCollection))));
            ret._DeserializeFixParents(null);
            return ret;
        }
        public static IdentTypeCollection FromXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            IdentTypeCollection ret = ((IdentTypeCollection)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(IdentTypeCollection))));
            ret._AltatecOpts = xmlOptions;
            ret._DeserializeFixParents(null);
            return ret;
        }
        public static IdentTypeCollection FromLegacyXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            return null;

        }
        public static IdentTypeCollection FromLegacyXml(string Xml) {
            return null;
        }
    }
}
