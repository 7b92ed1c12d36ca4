/*
 * Maps five record shapes to XML in one namespace: three list wrappers for people, locations and
 * location types, a team with a name and a speciality code, and an integer code with scheme, term,
 * an untyped old code and a mapped code and scheme. Every class uses the same pattern. A private
 * backing field sits behind each element, public properties are what the XML serializer reads and
 * writes, static FromXml and FromLegacyXml factories build instances, and four constructors all
 * end with ClearAttributes and then InitAttrs. After FromXml, _DeserializeFixParents walks the
 * tree and points each child collection or element at its owning object. Scalar properties send
 * reads and writes through the GetFilter and SetFilter hooks held in _AltatecOpts, and the fix-up
 * pass reruns stored values through the setters when a set filter exists.
 */
using System;
using Altatec.MessageFramework.Xml;

namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35
{
    #region class PeopleListType 

    /// <summary>
    /// The array property carries XmlElement rather than XmlArray, so each person is written as a
    /// repeated Person element directly under the root, with no wrapping list element.
    /// </summary>
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.openrecord.example/open/MedicalRecord", IsNullable=true)]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.openrecord.example/open/MedicalRecord")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [Serializable]
    public class PeopleListType : Altatec.MessageFramework.Xml.EmfXmlBaseType
    {
		/// <summary>
		/// Two properties share this one backing store. _Person is the array form the serializer
		/// reads and writes, and Person is the XmlIgnore'd collection that callers use. The array
		/// getter reads the field without creating it. The Person getter creates an empty
		/// collection parented to this object on first read, so it never returns null. Either
		/// setter re-parents the new collection at once. Assigning null clears it, and the next
		/// Person read starts a fresh empty collection.
		/// </summary>
		private PersonTypeCollection __Person;

        // CSProtoClassGenerator.GenerateVariable()
        [System.Xml.Serialization.XmlElement("Person", Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public PersonType[] _Person { get { return PersonTypeCollection.ToArray(__Person); } set { this.__Person = PersonTypeCollection.FromArray(value); if (this.__Person != null) { this.__Person._DeserializeFixParents(this); } } }

        // CSProtoClassGenerator.GenerateVariable()
        [System.Xml.Serialization.XmlIgnore()]
        public PersonTypeCollection Person { get { if (this.__Person == null) { this.__Person = new PersonTypeCollection(this); } return this.__Person; } set { this.__Person = value; if (this.__Person != null) { this.__Person._DeserializeFixParents(this); } } }
        /// <summary>
        /// Each read serializes the whole object anew, and nothing is cached. GetType() is used
        /// rather than the declared class, so a derived instance is written with its own members.
        /// </summary>
        public virtual string Xml { get { return EmfXMLSerializer.ToXml(this, this.GetType()); } }

        // CXMLSerializeExtensions.FromXml()
        public static PeopleListType FromXml(string Xml)
        {
            // Objects come back from the serializer without their parent links set. A null result
            // passes the cast but makes the next call throw NullReferenceException.
            PeopleListType Final = (PeopleListType) EmfXMLSerializer.FromXml(Xml, typeof(PeopleListType));
            // Null marks this object as the root, and the override then points the Person
            // collection back at it.
            Final._DeserializeFixParents(null);
            return Final;
        }

        // CXMLSerializeExtensions.FromXml2()
        public static PeopleListType FromXml(string Xml, EmfXmlOptions xmlOptions)
        {
            PeopleListType Final = (PeopleListType) EmfXMLSerializer.FromXml(Xml, typeof(PeopleListType));
            // Options are attached before the fix-up so their filters are in place when the pass
            // runs. In TeamType and IntegerCodeType that pass pushes stored values through
            // SetFilter, which would be skipped if this assignment came after it.
            Final._AltatecOpts = xmlOptions;
            Final._DeserializeFixParents(null);
            return Final;
        }

        /// <summary>
        /// Unlike FromXml, this builds the object first with the caller's options and lets
        /// EmfXMLSerializer.FromLegacyXml fill it in place. No _DeserializeFixParents call is made
        /// here.
        /// </summary>
        public static PeopleListType FromLegacyXml(string Xml, EmfXmlOptions xmlOptions)
        {
            // The options take effect in the constructor, so they are already in force while the
            // legacy reader fills the fields.
            PeopleListType objNew = new PeopleListType(xmlOptions);
            EmfXMLSerializer.FromLegacyXml(Xml, objNew);
            return objNew;
        }

        public static PeopleListType FromLegacyXml(string Xml)
        {
            // Passes DefaultCreate true and DefaultAttributes false into the two-flag constructor,
            // which writes them into _AltatecOpts before clearing and initialising.
            PeopleListType objNew = new PeopleListType(true, false);
            EmfXMLSerializer.FromLegacyXml(Xml, objNew);
            return objNew;
        }

        /// <summary>
        /// Adds no attributes of its own, so the base initialisation runs alone.
        /// </summary>
        public override void InitAttrs()
        {
            base.InitAttrs();
        }

        /// <summary>
        /// Nothing to clear beyond what the base clears.
        /// </summary>
        public override void ClearAttributes()
        {
            base.ClearAttributes();
        }

        // CSProtoClassGenerator.GenerateConstructor(), Type = PeopleListType
        public PeopleListType(IEmfXML parentObj) : base((object)parentObj)
        {

            // Every constructor runs ClearAttributes before InitAttrs, so initial values are set
            // on an already cleared object.
            this.ClearAttributes();
            this.InitAttrs();
        }

        // CSProtoClassGenerator.GenerateConstructor(), Type = PeopleListType
        public PeopleListType(EmfXmlOptions opts) : base((object)opts)
        {

            // Options and a parent both reach the base through the same object-typed parameter.
            this.ClearAttributes();
            this.InitAttrs();
        }

        // CSProtoClassGenerator.GenerateConstructor(), Type = PeopleListType
        public PeopleListType() : base((object)null)
        {

            // Passes null as the parent. A public parameterless constructor is required for
            // System.Xml.Serialization to create the type.
            this.ClearAttributes();
            this.InitAttrs();
        }

        // CSProtoClassGenerator.GenerateConstructor(), Type = PeopleListType
        public PeopleListType(bool DefaultCreate, bool DefaultAttributes) : base((object)null)
        {
	        // The flags are written into the _AltatecOpts held by the base object before the clear
	        // and init calls, so those calls see the chosen values. DefaultCreate decides whether
	        // getters such as TeamType.Speciality create a missing child when it is read.
	        this._AltatecOpts.DefaultCreate = DefaultCreate;
	        this._AltatecOpts.DefaultAttributes = DefaultAttributes;
            this.ClearAttributes();
            this.InitAttrs();
        }

        // CSProtoClassGenerator.GenerateDeserializeFixParents()
        public override void _DeserializeFixParents(IEmfXML parentObj)
        {
            // The base runs first, so this object's own parent is set before its collection is
            // pointed back at it.
            base._DeserializeFixParents(parentObj);
	        // A collection that was never touched stays null and is skipped. The lazy Person
	        // getter is not used here, so the fix-up creates nothing.
	        if (this.__Person != null)
	        {
		        this.__Person._DeserializeFixParents(this);
	        }
        }


        // CSProtoClassGenerator.GenerateIsDefined()
        public bool Person_IsDefined { get { return (this.__Person != null) && this.__Person._IsDefined(); } }
    }
    #endregion

    #region class LocationListType 

    /// <summary>
    /// Same layout as PeopleListType, but each entry is written as a repeated Location element
    /// directly under the root.
    /// </summary>
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.openrecord.example/open/MedicalRecord", IsNullable=true)]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.openrecord.example/open/MedicalRecord")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [Serializable]
    public class LocationListType : Altatec.MessageFramework.Xml.EmfXmlBaseType
    {
		/// <summary>
		/// Only the array property _Location reaches the serializer. Because the Location getter
		/// always returns a collection, testing it for null tells nothing; use Location_IsDefined
		/// to learn whether any locations are held.
		/// </summary>
		private LocationTypeCollection __Location;

        // CSProtoClassGenerator.GenerateVariable()
        [System.Xml.Serialization.XmlElement("Location", Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public LocationType[] _Location { get { return LocationTypeCollection.ToArray(__Location); } set { this.__Location = LocationTypeCollection.FromArray(value); if (this.__Location != null) { this.__Location._DeserializeFixParents(this); } } }

        // CSProtoClassGenerator.GenerateVariable()
        [System.Xml.Serialization.XmlIgnore()]
        public LocationTypeCollection Location { get { if (this.__Location == null) { this.__Location = new LocationTypeCollection(this); } return this.__Location; } set { this.__Location = value; if (this.__Location != null) { this.__Location._DeserializeFixParents(this); } } }
        public virtual string Xml { get { return EmfXMLSerializer.ToXml(this, this.GetType()); } }

        // CXMLSerializeExtensions.FromXml()
        public static LocationListType FromXml(string Xml)
        {
            // Same sequence as PeopleListType.FromXml: deserialize, cast, then re-parent the
            // collection from the root.
            LocationListType Final = (LocationListType) EmfXMLSerializer.FromXml(Xml, typeof(LocationListType));
            Final._DeserializeFixParents(null);
            return Final;
        }

        // CXMLSerializeExtensions.FromXml2()
        public static LocationListType FromXml(string Xml, EmfXmlOptions xmlOptions)
        {
            LocationListType Final = (LocationListType) EmfXMLSerializer.FromXml(Xml, typeof(LocationListType));
            // Set before the fix-up so the pass runs under these options.
            Final._AltatecOpts = xmlOptions;
            Final._DeserializeFixParents(null);
            return Final;
        }

        public static LocationListType FromLegacyXml(string Xml, EmfXmlOptions xmlOptions)
        {
            // Options go in through the constructor and are in force while the legacy reader fills
            // the object. FromXml, by contrast, attaches them only after reading.
            LocationListType objNew = new LocationListType(xmlOptions);
            EmfXMLSerializer.FromLegacyXml(Xml, objNew);
            return objNew;
        }

        public static LocationListType FromLegacyXml(string Xml)
        {
            // With DefaultCreate true, lazily created members are built when first read on the
            // returned object.
            LocationListType objNew = new LocationListType(true, false);
            EmfXMLSerializer.FromLegacyXml(Xml, objNew);
            return objNew;
        }

        public override void InitAttrs()
        {
            base.InitAttrs();
        }

        public override void ClearAttributes()
        {
            base.ClearAttributes();
        }

        // CSProtoClassGenerator.GenerateConstructor(), Type = LocationListType
        public LocationListType(IEmfXML parentObj) : base((object)parentObj)
        {

            // Same constructor order as the other classes: clear first, then initialise.
            this.ClearAttributes();
            this.InitAttrs();
        }

        // CSProtoClassGenerator.GenerateConstructor(), Type = LocationListType
        public LocationListType(EmfXmlOptions opts) : base((object)opts)
        {

            this.ClearAttributes();
            this.InitAttrs();
        }

        // CSProtoClassGenerator.GenerateConstructor(), Type = LocationListType
        public LocationListType() : base((object)null)
        {

            this.ClearAttributes();
            this.InitAttrs();
        }

        // CSProtoClassGenerator.GenerateConstructor(), Type = LocationListType
        public LocationListType(bool DefaultCreate, bool DefaultAttributes) : base((object)null)
        {
	        // The flags must be set before ClearAttributes and InitAttrs run, for the same reason
	        // as in PeopleListType.
	        this._AltatecOpts.DefaultCreate = DefaultCreate;
	        this._AltatecOpts.DefaultAttributes = DefaultAttributes;
            this.ClearAttributes();
            this.InitAttrs();
        }

        // CSProtoClassGenerator.GenerateDeserializeFixParents()
        public override void _DeserializeFixParents(IEmfXML parentObj)
        {
            // Base fix-up first, then the Location collection is pointed at this list.
            base._DeserializeFixParents(parentObj);
	        if (this.__Location != null)
	        {
		        this.__Location._DeserializeFixParents(this);
	        }
        }


        // CSProtoClassGenerator.GenerateIsDefined()
        public bool Location_IsDefined { get { return (this.__Location != null) && this.__Location._IsDefined(); } }
    }
    #endregion

    #region class LocationTypeListType 

    /// <summary>
    /// Holds repeated LocationType elements whose item class is TypeOfLocationType. The member
    /// named LocationType is the collection, not the item class.
    /// </summary>
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.openrecord.example/open/MedicalRecord", IsNullable=true)]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.openrecord.example/open/MedicalRecord")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [Serializable]
    public class LocationTypeListType : Altatec.MessageFramework.Xml.EmfXmlBaseType
    {
		/// <summary>
		/// Same two-view backing store as the Person list. The serializer uses _LocationType,
		/// callers use LocationType, and only the latter creates an empty collection on read.
		/// </summary>
		private TypeOfLocationTypeCollection __LocationType;

        // CSProtoClassGenerator.GenerateVariable()
        [System.Xml.Serialization.XmlElement("LocationType", Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public TypeOfLocationType[] _LocationType { get { return TypeOfLocationTypeCollection.ToArray(__LocationType); } set { this.__LocationType = TypeOfLocationTypeCollection.FromArray(value); if (this.__LocationType != null) { this.__LocationType._DeserializeFixParents(this); } } }

        // CSProtoClassGenerator.GenerateVariable()
        [System.Xml.Serialization.XmlIgnore()]
        public TypeOfLocationTypeCollection LocationType { get { if (this.__LocationType == null) { this.__LocationType = new TypeOfLocationTypeCollection(this); } return this.__LocationType; } set { this.__LocationType = value; if (this.__LocationType != null) { this.__LocationType._DeserializeFixParents(this); } } }
        /// <summary>
        /// Serializes under the runtime type, like the other list classes.
        /// </summary>
        public virtual string Xml { get { return EmfXMLSerializer.ToXml(this, this.GetType()); } }

        // CXMLSerializeExtensions.FromXml()
        public static LocationTypeListType FromXml(string Xml)
        {
            // The result has no parent links until the next call.
            LocationTypeListType Final = (LocationTypeListType) EmfXMLSerializer.FromXml(Xml, typeof(LocationTypeListType));
            Final._DeserializeFixParents(null);
            return Final;
        }

        // CXMLSerializeExtensions.FromXml2()
        public static LocationTypeListType FromXml(string Xml, EmfXmlOptions xmlOptions)
        {
            LocationTypeListType Final = (LocationTypeListType) EmfXMLSerializer.FromXml(Xml, typeof(LocationTypeListType));
            // Attached before the fix-up, as in the other FromXml overloads.
            Final._AltatecOpts = xmlOptions;
            Final._DeserializeFixParents(null);
            return Final;
        }

        public static LocationTypeListType FromLegacyXml(string Xml, EmfXmlOptions xmlOptions)
        {
            // The object is filled in place under the caller's options, and no parent fix-up
            // follows here.
            LocationTypeListType objNew = new LocationTypeListType(xmlOptions);
            EmfXMLSerializer.FromLegacyXml(Xml, objNew);
            return objNew;
        }

        public static LocationTypeListType FromLegacyXml(string Xml)
        {
            // Same default flags as the other one-argument legacy readers.
            LocationTypeListType objNew = new LocationTypeListType(true, false);
            EmfXMLSerializer.FromLegacyXml(Xml, objNew);
            return objNew;
        }

        public override void InitAttrs()
        {
            base.InitAttrs();
        }

        public override void ClearAttributes()
        {
            base.ClearAttributes();
        }

        // CSProtoClassGenerator.GenerateConstructor(), Type = LocationTypeListType
        public LocationTypeListType(IEmfXML parentObj) : base((object)parentObj)
        {

            // Clear, then initialise, as in every constructor here.
            this.ClearAttributes();
            this.InitAttrs();
        }

        // CSProtoClassGenerator.GenerateConstructor(), Type = LocationTypeListType
        public LocationTypeListType(EmfXmlOptions opts) : base((object)opts)
        {

            this.ClearAttributes();
            this.InitAttrs();
        }

        // CSProtoClassGenerator.GenerateConstructor(), Type = LocationTypeListType
        public LocationTypeListType() : base((object)null)
        {

            this.ClearAttributes();
            this.InitAttrs();
        }

        // CSProtoClassGenerator.GenerateConstructor(), Type = LocationTypeListType
        public LocationTypeListType(bool DefaultCreate, bool DefaultAttributes) : base((object)null)
        {
	        // Flags go into _AltatecOpts ahead of the clear and init calls.
	        this._AltatecOpts.DefaultCreate = DefaultCreate;
	        this._AltatecOpts.DefaultAttributes = DefaultAttributes;
            this.ClearAttributes();
            this.InitAttrs();
        }

        // CSProtoClassGenerator.GenerateDeserializeFixParents()
        public override void _DeserializeFixParents(IEmfXML parentObj)
        {
            // Base fix-up, then the LocationType collection is re-parented if it exists.
            base._DeserializeFixParents(parentObj);
	        if (this.__LocationType != null)
	        {
		        this.__LocationType._DeserializeFixParents(this);
	        }
        }


        // CSProtoClassGenerator.GenerateIsDefined()
        public bool LocationType_IsDefined { get { return (this.__LocationType != null) && this.__LocationType._IsDefined(); } }
    }
    #endregion

    #region class TeamType 

    /// <summary>
    /// Derives from IdentType, so its XML carries whatever IdentType defines plus Name and
    /// Speciality. The constructors pass their parent or options straight to IdentType's
    /// constructors.
    /// </summary>
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.openrecord.example/open/MedicalRecord", IsNullable=true)]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.openrecord.example/open/MedicalRecord")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [Serializable]
    public class TeamType : Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35.IdentType
    {
		/// <summary>
		/// Name has no XmlElement attribute, so by default it is written as an element named Name.
		/// The getter returns the field unchanged when GetFilter is unset. Otherwise it returns
		/// whatever the filter gives for this object, "Name" and the field, cast to string, so a
		/// filter that returns a non-string throws InvalidCastException. The setter stores
		/// SetFilter's result and keeps the old value when that result is null. Name_IsDefined
		/// checks only for null, so an empty name counts as defined.
		/// </summary>
		private string __Name;
		/// <summary>
		/// The serializer reads Speciality through its getter. With DefaultCreate on, the first
		/// read creates an empty StringCodeType parented to this team, including the read made
		/// while writing XML. With DefaultCreate off, the getter can return null.
		/// Speciality_IsDefined reads the field directly, so it creates nothing.
		/// </summary>
		private StringCodeType __Speciality;

        // CSProtoClassGenerator.GenerateVariable()
        public string Name { get { return this._AltatecOpts.Filters.GetFilter == null ? this.__Name : (string) this._AltatecOpts.Filters.GetFilter(this, "Name", this.__Name); } set { object objSet = SetFilter(value, "Name"); if (objSet != null) { this.__Name = (string) objSet; } } }

        // CSProtoClassGenerator.GenerateVariable()
        [System.Xml.Serialization.XmlElement("Speciality", Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public StringCodeType Speciality { get { if(this._AltatecOpts.DefaultCreate) { if (this.__Speciality == null) { this.__Speciality = new StringCodeType(this); } } return this.__Speciality; } set { this.__Speciality = value; if (this.__Speciality != null) { this.__Speciality._DeserializeFixParents(this); } } }
        /// <summary>
        /// The override keyword means IdentType declares an overridable Xml. Output uses the
        /// runtime type, as elsewhere.
        /// </summary>
        public override string Xml { get { return EmfXMLSerializer.ToXml(this, this.GetType()); } }

        // CXMLSerializeExtensions.FromXml()
        public static TeamType FromXml(string Xml)
        {
            // Deserialized teams have no parent links until the fix-up below.
            TeamType Final = (TeamType) EmfXMLSerializer.FromXml(Xml, typeof(TeamType));
            Final._DeserializeFixParents(null);
            return Final;
        }

        // CXMLSerializeExtensions.FromXml2()
        public static TeamType FromXml(string Xml, EmfXmlOptions xmlOptions)
        {
            TeamType Final = (TeamType) EmfXMLSerializer.FromXml(Xml, typeof(TeamType));
            // Set before the fix-up so the Name filter pass runs under these options.
            Final._AltatecOpts = xmlOptions;
            Final._DeserializeFixParents(null);
            return Final;
        }

        public static TeamType FromLegacyXml(string Xml, EmfXmlOptions xmlOptions)
        {
            // The legacy reader fills the team under options that are already in force. No fix-up
            // call or Name filter pass follows here.
            TeamType objNew = new TeamType(xmlOptions);
            EmfXMLSerializer.FromLegacyXml(Xml, objNew);
            return objNew;
        }

        public static TeamType FromLegacyXml(string Xml)
        {
            // With DefaultCreate true, reading Speciality on the returned team creates it if the
            // legacy XML had none.
            TeamType objNew = new TeamType(true, false);
            EmfXMLSerializer.FromLegacyXml(Xml, objNew);
            return objNew;
        }

        /// <summary>
        /// No team-specific attributes, so initialisation is left to IdentType.
        /// </summary>
        public override void InitAttrs()
        {
            base.InitAttrs();
        }

        public override void ClearAttributes()
        {
            base.ClearAttributes();
        }

        // CSProtoClassGenerator.GenerateConstructor(), Type = TeamType
        public TeamType(IEmfXML parentObj) : base(parentObj)
        {

            // The parent goes to IdentType typed as IEmfXML, not cast to object as in the list
            // classes.
            this.ClearAttributes();
            this.InitAttrs();
        }

        // CSProtoClassGenerator.GenerateConstructor(), Type = TeamType
        public TeamType(EmfXmlOptions opts) : base(opts)
        {

            this.ClearAttributes();
            this.InitAttrs();
        }

        // CSProtoClassGenerator.GenerateConstructor(), Type = TeamType
        public TeamType() : base((IEmfXML)null)
        {

            // The IEmfXML cast on null picks IdentType's parent overload and not its options
            // overload.
            this.ClearAttributes();
            this.InitAttrs();
        }

        // CSProtoClassGenerator.GenerateConstructor(), Type = TeamType
        public TeamType(bool DefaultCreate, bool DefaultAttributes) : base((IEmfXML)null)
        {
	        // As in the list classes, the flags are set before clearing and initialising.
	        this._AltatecOpts.DefaultCreate = DefaultCreate;
	        this._AltatecOpts.DefaultAttributes = DefaultAttributes;
            this.ClearAttributes();
            this.InitAttrs();
        }

        // CSProtoClassGenerator.GenerateDeserializeFixParents()
        public override void _DeserializeFixParents(IEmfXML parentObj)
        {
            // IdentType's fix-up runs first, then Speciality is pointed at this team.
            base._DeserializeFixParents(parentObj);
	        if (this.__Speciality != null)
	        {
		        this.__Speciality._DeserializeFixParents(this);
	        }
	        // When a set filter exists, Name is re-assigned to itself through its setter so the
	        // filter sees the value read from XML. For example, a filter that trims "Surgery "
	        // stores "Surgery". If the filter returns null, the value read stays.
	        if (this._AltatecOpts.Filters.SetFilter != null)
	        {
		        this.Name = this.__Name;
	        }
        }


        // CSProtoClassGenerator.GenerateIsDefined()
        public bool Speciality_IsDefined { get { return (this.__Speciality != null) && this.__Speciality._IsDefined(); } }

        // CSProtoClassGenerator.GenerateIsDefined()
        public bool Name_IsDefined { get { return this.__Name != null; } }
    }
    #endregion

    #region class IntegerCodeType 

    /// <summary>
    /// Carries XmlType but no XmlRoot, unlike the four classes above, so only its type namespace is
    /// declared here.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.openrecord.example/open/MedicalRecord")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [Serializable]
    public class IntegerCodeType : Altatec.MessageFramework.Xml.EmfXmlBaseType
    {
		/// <summary>
		/// Value is a string even though it is marked DataType integer, because the serializer maps
		/// xs:integer to string. The digits are kept as text with no size limit, so a 25-digit code
		/// round-trips exactly. This class makes no numeric check.
		/// </summary>
		private string __Value;
		/// <summary>
		/// Scheme, Term, MapCode and MapScheme follow TeamType.Name. Each is written under its
		/// property name by default, is read through GetFilter when one is set, and keeps its old
		/// value when SetFilter returns null.
		/// </summary>
		private string __Scheme;
		private string __Term;
		/// <summary>
		/// OldCode is typed object, so any value may be stored. Its getter casts the filter result
		/// only to object, so that cast cannot fail, unlike the string members.
		/// </summary>
		private object __OldCode;
		private string __MapCode;
		private string __MapScheme;

        // CSProtoClassGenerator.GenerateVariable()
        [System.Xml.Serialization.XmlElement(DataType="integer", Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string Value { get { return this._AltatecOpts.Filters.GetFilter == null ? this.__Value : (string) this._AltatecOpts.Filters.GetFilter(this, "Value", this.__Value); } set { object objSet = SetFilter(value, "Value"); if (objSet != null) { this.__Value = (string) objSet; } } }

        // CSProtoClassGenerator.GenerateVariable()
        public string Scheme { get { return this._AltatecOpts.Filters.GetFilter == null ? this.__Scheme : (string) this._AltatecOpts.Filters.GetFilter(this, "Scheme", this.__Scheme); } set { object objSet = SetFilter(value, "Scheme"); if (objSet != null) { this.__Scheme = (string) objSet; } } }

        // CSProtoClassGenerator.GenerateVariable()
        public string Term { get { return this._AltatecOpts.Filters.GetFilter == null ? this.__Term : (string) this._AltatecOpts.Filters.GetFilter(this, "Term", this.__Term); } set { object objSet = SetFilter(value, "Term"); if (objSet != null) { this.__Term = (string) objSet; } } }

        // CSProtoClassGenerator.GenerateVariable()
        public object OldCode { get { return (object) this._AltatecOpts.Filters.GetFilter == null ? this.__OldCode : (object) this._AltatecOpts.Filters.GetFilter(this, "OldCode", this.__OldCode); } set { object objSet = SetFilter(value, "OldCode"); if (objSet != null) { this.__OldCode = (object) objSet; } } }

        // CSProtoClassGenerator.GenerateVariable()
        public string MapCode { get { return this._AltatecOpts.Filters.GetFilter == null ? this.__MapCode : (string) this._AltatecOpts.Filters.GetFilter(this, "MapCode", this.__MapCode); } set { object objSet = SetFilter(value, "MapCode"); if (objSet != null) { this.__MapCode = (string) objSet; } } }

        // CSProtoClassGenerator.GenerateVariable()
        public string MapScheme { get { return this._AltatecOpts.Filters.GetFilter == null ? this.__MapScheme : (string) this._AltatecOpts.Filters.GetFilter(this, "MapScheme", this.__MapScheme); } set { object objSet = SetFilter(value, "MapScheme"); if (objSet != null) { this.__MapScheme = (string) objSet; } } }
        /// <summary>
        /// Serializes this code on its own under its runtime type.
        /// </summary>
        public virtual string Xml { get { return EmfXMLSerializer.ToXml(this, this.GetType()); } }

        // CXMLSerializeExtensions.FromXml()
        public static IntegerCodeType FromXml(string Xml)
        {
            // A deserialized code has no parent until the fix-up below.
            IntegerCodeType Final = (IntegerCodeType) EmfXMLSerializer.FromXml(Xml, typeof(IntegerCodeType));
            Final._DeserializeFixParents(null);
            return Final;
        }

        // CXMLSerializeExtensions.FromXml2()
        public static IntegerCodeType FromXml(string Xml, EmfXmlOptions xmlOptions)
        {
            IntegerCodeType Final = (IntegerCodeType) EmfXMLSerializer.FromXml(Xml, typeof(IntegerCodeType));
            // Attached first so that the six-field filter pass in the fix-up uses these options.
            Final._AltatecOpts = xmlOptions;
            Final._DeserializeFixParents(null);
            return Final;
        }

        public static IntegerCodeType FromLegacyXml(string Xml, EmfXmlOptions xmlOptions)
        {
            // The legacy reader fills the code under options already in force. The filter pass in
            // _DeserializeFixParents is not run here.
            IntegerCodeType objNew = new IntegerCodeType(xmlOptions);
            EmfXMLSerializer.FromLegacyXml(Xml, objNew);
            return objNew;
        }

        public static IntegerCodeType FromLegacyXml(string Xml)
        {
            // Default flags true and false, as in the other legacy readers.
            IntegerCodeType objNew = new IntegerCodeType(true, false);
            EmfXMLSerializer.FromLegacyXml(Xml, objNew);
            return objNew;
        }

        /// <summary>
        /// No attributes of its own to initialise.
        /// </summary>
        public override void InitAttrs()
        {
            base.InitAttrs();
        }

        public override void ClearAttributes()
        {
            base.ClearAttributes();
        }

        // CSProtoClassGenerator.GenerateConstructor(), Type = IntegerCodeType
        public IntegerCodeType(IEmfXML parentObj) : base((object)parentObj)
        {

            // Clear, then initialise.
            this.ClearAttributes();
            this.InitAttrs();
        }

        // CSProtoClassGenerator.GenerateConstructor(), Type = IntegerCodeType
        public IntegerCodeType(EmfXmlOptions opts) : base((object)opts)
        {

            this.ClearAttributes();
            this.InitAttrs();
        }

        // CSProtoClassGenerator.GenerateConstructor(), Type = IntegerCodeType
        public IntegerCodeType() : base((object)null)
        {

            this.ClearAttributes();
            this.InitAttrs();
        }

        // CSProtoClassGenerator.GenerateConstructor(), Type = IntegerCodeType
        public IntegerCodeType(bool DefaultCreate, bool DefaultAttributes) : base((object)null)
        {
	        // Flags set before clearing and initialising, as throughout.
	        this._AltatecOpts.DefaultCreate = DefaultCreate;
	        this._AltatecOpts.DefaultAttributes = DefaultAttributes;
            this.ClearAttributes();
            this.InitAttrs();
        }

        // CSProtoClassGenerator.GenerateDeserializeFixParents()
        public override void _DeserializeFixParents(IEmfXML parentObj)
        {
            // There are no child elements to re-parent, so only the base fix-up runs before the
            // filter pass.
            base._DeserializeFixParents(parentObj);
	        // When a set filter exists, each of the six fields is re-assigned to itself through
	        // its setter in the order Term, Value, OldCode, MapScheme, MapCode, Scheme. Every
	        // value read from XML therefore passes through the filter. A field the filter maps to
	        // null keeps its read value. The _IsDefined properties test only the backing fields
	        // for null, so an empty string counts as defined.
	        if (this._AltatecOpts.Filters.SetFilter != null)
	        {
		        this.Term = this.__Term;
		        this.Value = this.__Value;
		        this.OldCode = this.__OldCode;
		        this.MapScheme = this.__MapScheme;
		        this.MapCode = this.__MapCode;
		        this.Scheme = this.__Scheme;
	        }
        }


        // CSProtoClassGenerator.GenerateIsDefined()
        public bool Value_IsDefined { get { return this.__Value != null; } }

        // CSProtoClassGenerator.GenerateIsDefined()
        public bool MapCode_IsDefined { get { return this.__MapCode != null; } }

        // CSProtoClassGenerator.GenerateIsDefined()
        public bool Term_IsDefined { get { return this.__Term != null; } }

        // CSProtoClassGenerator.GenerateIsDefined()
        public bool MapScheme_IsDefined { get { return this.__MapScheme != null; } }

        // CSProtoClassGenerator.GenerateIsDefined()
        public bool OldCode_IsDefined { get { return this.__OldCode != null; } }

        // CSProtoClassGenerator.GenerateIsDefined()
        public bool Scheme_IsDefined { get { return this.__Scheme != null; } }
    }
    #endregion
    
}
