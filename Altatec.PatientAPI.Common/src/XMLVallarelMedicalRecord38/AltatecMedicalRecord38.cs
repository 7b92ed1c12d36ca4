#pragma warning disable 1591
#pragma warning disable 108
namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38 {
    
    /// <summary>
    /// Records who produced a record: a System child carrying a name and version, and two IdentType
    /// children for the organisation and its type. It has no strings of its own, so its fixup walk
    /// only relinks children and never runs set filters at this level.
    /// </summary>
    [global::System.Xml.Serialization.XmlType(Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
    [global::System.CodeDom.Compiler.GeneratedCode("cxsc", "0.57.0.0")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public class OriginatorType : global::Altatec.MessageFramework.Xml.EmfXmlBaseType {
        
        /// <summary>
        /// Each child field stays null until it is assigned, filled during deserialization, or read
        /// through its property while DefaultCreate is on. Null means the element is absent, and
        /// the matching _IsDefined property then returns false.
        /// </summary>
        private OriginatorTypeSystem __System;
        
        private IdentType __OrganisationType;
        
        private IdentType __Organisation;
        
        /// <summary>
        /// With DefaultCreate on, the first read creates an empty OriginatorTypeSystem whose parent
        /// is this object, so a chain such as System.Name never meets a null. With DefaultCreate
        /// off, the getter returns the field as it is, which may be null.
        /// </summary>
        [global::System.Xml.Serialization.XmlElement("System", Form=global::System.Xml.Schema.XmlSchemaForm.Qualified)]
        public OriginatorTypeSystem System {
            get {
                if(_AltatecOpts.DefaultCreate){
                    if((__System == null)){
                        __System = new OriginatorTypeSystem(this);
                    }
                }
                return __System;
            }
            // A non-null value is re-parented to this object by its own _DeserializeFixParents,
            // which also reruns that child's set filters. Assigning null clears the element and
            // makes no further call.
            set {
                __System = value;
                if((__System != null)){
                    __System._DeserializeFixParents(this);
                }
            }
        }
        
        /// <summary>
        /// Works like System but holds an IdentType. Reading it with DefaultCreate on leaves a
        /// child in place even if nothing is then written into it.
        /// </summary>
        [global::System.Xml.Serialization.XmlElement("OrganisationType", Form=global::System.Xml.Schema.XmlSchemaForm.Qualified)]
        public IdentType OrganisationType {
            get {
                if(_AltatecOpts.DefaultCreate){
                    if((__OrganisationType == null)){
                        __OrganisationType = new IdentType(this);
                    }
                }
                return __OrganisationType;
            }
            set {
                __OrganisationType = value;
                if((__OrganisationType != null)){
                    __OrganisationType._DeserializeFixParents(this);
                }
            }
        }
        
        /// <summary>
        /// Works like OrganisationType, with its own separate backing field. The two IdentType
        /// children never share an instance unless a caller assigns the same object to both.
        /// </summary>
        [global::System.Xml.Serialization.XmlElement("Organisation", Form=global::System.Xml.Schema.XmlSchemaForm.Qualified)]
        public IdentType Organisation {
            get {
                if(_AltatecOpts.DefaultCreate){
                    if((__Organisation == null)){
                        __Organisation = new IdentType(this);
                    }
                }
                return __Organisation;
            }
            set {
                __Organisation = value;
                if((__Organisation != null)){
                    __Organisation._DeserializeFixParents(this);
                }
            }
        }
        
        /// <summary>
        /// Serializes with the runtime type rather than the declared one, so an instance of a
        /// subclass is written with all of its members.
        /// </summary>
        public virtual string Xml {
            get {
                return global::Altatec.MessageFramework.Xml.EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }
        
        /// <summary>
        /// The cast assumes the serializer returns an instance of the requested type. The fixup
        /// call then treats this object as the root, passing a null parent, and walks down the tree
        /// to link every non-null child to its parent.
        /// </summary>
        public static OriginatorType FromXml(string Xml) {
            OriginatorType item = ((OriginatorType)(global::Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(OriginatorType))));
            item._DeserializeFixParents(null);
            return item;
        }
        
        /// <summary>
        /// The given options replace the object's own before the fixup walk. That way the walk, and
        /// the set filters it replays on this object, run under the caller's options rather than
        /// those in effect during deserialization.
        /// </summary>
        public static OriginatorType FromXml(string Xml, global::Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            OriginatorType item = ((OriginatorType)(global::Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(OriginatorType))));
            item._AltatecOpts = xmlOptions;
            item._DeserializeFixParents(null);
            return item;
        }
        
        /// <summary>
        /// Unlike FromXml, the instance is built first under the given options and the legacy
        /// reader fills it in place. No explicit _DeserializeFixParents call follows this path.
        /// </summary>
        public static OriginatorType FromLegacyXml(string Xml, global::Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            OriginatorType item = new OriginatorType(xmlOptions);
            global::Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, item);
            return item;
        }
        
        /// <summary>
        /// Without options, the target is built with DefaultCreate on and DefaultAttributes off.
        /// Properties read later on the result therefore create any missing child objects.
        /// </summary>
        public static OriginatorType FromLegacyXml(string Xml) {
            OriginatorType item = new OriginatorType(true, false);
            global::Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, item);
            return item;
        }
        
        /// <summary>
        /// No attributes are declared at this level, so this hook and ClearAttributes below only
        /// defer to the base class.
        /// </summary>
        public override void InitAttrs() {
            base.InitAttrs();
        }
        
        public override void ClearAttributes() {
            base.ClearAttributes();
        }
        
        /// <summary>
        /// Every constructor calls ClearAttributes and then InitAttrs, in that order, so
        /// initialisation always starts from a cleared state.
        /// </summary>
        public OriginatorType(global::Altatec.MessageFramework.Xml.IEmfXML parentObj) : 
                base(parentObj) {
            this.ClearAttributes();
            InitAttrs();
        }
        
        /// <summary>
        /// Builds a root object that takes its settings from the supplied options instead of from a
        /// parent.
        /// </summary>
        public OriginatorType(global::Altatec.MessageFramework.Xml.EmfXmlOptions opts) : 
                base(opts) {
            this.ClearAttributes();
            InitAttrs();
        }
        
        public OriginatorType() : 
                base(((global::Altatec.MessageFramework.Xml.IEmfXML)(null))) {
            this.ClearAttributes();
            InitAttrs();
        }
        
        /// <summary>
        /// The two flags are written into the options before ClearAttributes and InitAttrs run, so
        /// both calls see the chosen settings. For example, (true, false), as FromLegacyXml uses
        /// it, turns on lazy child creation and leaves DefaultAttributes off.
        /// </summary>
        public OriginatorType(bool DefaultCreate, bool DefaultAttributes) : 
                base(((global::Altatec.MessageFramework.Xml.IEmfXML)(null))) {
            _AltatecOpts.DefaultCreate = DefaultCreate;
            _AltatecOpts.DefaultAttributes = DefaultAttributes;
            this.ClearAttributes();
            InitAttrs();
        }
        
        /// <summary>
        /// The base class handles this object's own parent link first. Each child that is present
        /// is then told that this object is its parent, which recurses down the tree. The fields
        /// are read directly rather than through the properties, so the walk never creates empty
        /// children.
        /// </summary>
        public override void _DeserializeFixParents(global::Altatec.MessageFramework.Xml.IEmfXML parentObj) {
            base._DeserializeFixParents(parentObj);
            if((__System != null)){
                __System._DeserializeFixParents(this);
            }
            if((__Organisation != null)){
                __Organisation._DeserializeFixParents(this);
            }
            if((__OrganisationType != null)){
                __OrganisationType._DeserializeFixParents(this);
            }
        }
        
        /// <summary>
        /// Reads the field, not the property, so the check never creates a child. A child that
        /// exists counts as defined only if its own _IsDefined reports so; the final else branch
        /// cannot be reached because the two tests before it cover every case.
        /// </summary>
        public bool System_IsDefined {
            get {
                if((this.__System == null)) return false;
                else if((this.__System != null)) return ((global::Altatec.MessageFramework.Xml.IEmfXML)(this.__System))._IsDefined();
                else return true;
            }
        }
        
        /// <summary>
        /// Same test as System_IsDefined, applied to the Organisation child.
        /// </summary>
        public bool Organisation_IsDefined {
            get {
                if((this.__Organisation == null)) return false;
                else if((this.__Organisation != null)) return ((global::Altatec.MessageFramework.Xml.IEmfXML)(this.__Organisation))._IsDefined();
                else return true;
            }
        }
        
        /// <summary>
        /// Same test again, for OrganisationType; it defers to that child's own _IsDefined.
        /// </summary>
        public bool OrganisationType_IsDefined {
            get {
                if((this.__OrganisationType == null)) return false;
                else if((this.__OrganisationType != null)) return ((global::Altatec.MessageFramework.Xml.IEmfXML)(this.__OrganisationType))._IsDefined();
                else return true;
            }
        }
    }
    
    /// <summary>
    /// Anonymous schema type that holds the name and version of the sending system. It appears only
    /// as the System element of OriginatorType.
    /// </summary>
    [global::System.Xml.Serialization.XmlType(AnonymousType=true, Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
    [global::System.CodeDom.Compiler.GeneratedCode("cxsc", "0.57.0.0")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public class OriginatorTypeSystem : global::Altatec.MessageFramework.Xml.EmfXmlBaseType {
        
        /// <summary>
        /// Raw stored values. The public properties may present a filtered view of them without
        /// changing what is stored.
        /// </summary>
        private string __Name;
        
        private string __Version;
        
        /// <summary>
        /// With no get filter set, the stored value is returned as it is. Otherwise the filter
        /// receives this object, the property name and the stored value, and its result, cast to
        /// string, is returned instead.
        /// </summary>
        public string Name {
            get {
                if((_AltatecOpts.Filters.GetFilter == null)) {
                    return __Name;
                }
                else {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "Name", __Name)));
                }
            }
            // The incoming value first passes through SetFilter. When that returns null, the field
            // keeps its previous content, so the stored value is replaced only by a non-null
            // result.
            set {
                object item = base.SetFilter(value, "Name");
                if((item != null)){
                    __Name = ((string)(item));
                }
            }
        }
        
        /// <summary>
        /// Uses the same get-filter and set-filter handling as Name, keyed by the name "Version".
        /// </summary>
        public string Version {
            get {
                if((_AltatecOpts.Filters.GetFilter == null)) {
                    return __Version;
                }
                else {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "Version", __Version)));
                }
            }
            set {
                object item = base.SetFilter(value, "Version");
                if((item != null)){
                    __Version = ((string)(item));
                }
            }
        }
        
        /// <summary>
        /// Can be called on this child by itself, giving the XML of the System element without its
        /// parent.
        /// </summary>
        public virtual string Xml {
            get {
                return global::Altatec.MessageFramework.Xml.EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }
        
        /// <summary>
        /// Same deserialize-then-fixup sequence as OriginatorType.FromXml, with this type as the
        /// root.
        /// </summary>
        public static OriginatorTypeSystem FromXml(string Xml) {
            OriginatorTypeSystem item = ((OriginatorTypeSystem)(global::Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(OriginatorTypeSystem))));
            item._DeserializeFixParents(null);
            return item;
        }
        
        /// <summary>
        /// The options are attached before the fixup walk, so the walk's set-filter replay uses
        /// them.
        /// </summary>
        public static OriginatorTypeSystem FromXml(string Xml, global::Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            OriginatorTypeSystem item = ((OriginatorTypeSystem)(global::Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(OriginatorTypeSystem))));
            item._AltatecOpts = xmlOptions;
            item._DeserializeFixParents(null);
            return item;
        }
        
        /// <summary>
        /// Fills a pre-built instance that already carries the options; no fixup walk follows here.
        /// </summary>
        public static OriginatorTypeSystem FromLegacyXml(string Xml, global::Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            OriginatorTypeSystem item = new OriginatorTypeSystem(xmlOptions);
            global::Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, item);
            return item;
        }
        
        /// <summary>
        /// Defaults to DefaultCreate on and DefaultAttributes off, as in the bool constructor.
        /// </summary>
        public static OriginatorTypeSystem FromLegacyXml(string Xml) {
            OriginatorTypeSystem item = new OriginatorTypeSystem(true, false);
            global::Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, item);
            return item;
        }
        
        public override void InitAttrs() {
            base.InitAttrs();
        }
        
        public override void ClearAttributes() {
            base.ClearAttributes();
        }
        
        public OriginatorTypeSystem(global::Altatec.MessageFramework.Xml.IEmfXML parentObj) : 
                base(parentObj) {
            this.ClearAttributes();
            InitAttrs();
        }
        
        public OriginatorTypeSystem(global::Altatec.MessageFramework.Xml.EmfXmlOptions opts) : 
                base(opts) {
            this.ClearAttributes();
            InitAttrs();
        }
        
        public OriginatorTypeSystem() : 
                base(((global::Altatec.MessageFramework.Xml.IEmfXML)(null))) {
            this.ClearAttributes();
            InitAttrs();
        }
        
        /// <summary>
        /// The flags are stored before attribute initialisation, as in OriginatorType.
        /// </summary>
        public OriginatorTypeSystem(bool DefaultCreate, bool DefaultAttributes) : 
                base(((global::Altatec.MessageFramework.Xml.IEmfXML)(null))) {
            _AltatecOpts.DefaultCreate = DefaultCreate;
            _AltatecOpts.DefaultAttributes = DefaultAttributes;
            this.ClearAttributes();
            InitAttrs();
        }
        
        /// <summary>
        /// When a set filter is configured, each stored string is written back through its own
        /// setter, so values already in the fields pass the filter. For example, after FromXml
        /// attaches options that carry a filter, Name and Version are filtered here. With no set
        /// filter, the fields are left untouched.
        /// </summary>
        public override void _DeserializeFixParents(global::Altatec.MessageFramework.Xml.IEmfXML parentObj) {
            base._DeserializeFixParents(parentObj);
            if((_AltatecOpts.Filters.SetFilter != null)) {
                Name = __Name;
                Version = __Version;
            }
        }
        
        /// <summary>
        /// A string counts as defined whenever it is non-null, so an empty string still reports
        /// true.
        /// </summary>
        public bool Name_IsDefined {
            get {
                return (this.__Name != null);
            }
        }
        
        /// <summary>
        /// Uses the same plain null test as Name_IsDefined.
        /// </summary>
        public bool Version_IsDefined {
            get {
                return (this.__Version != null);
            }
        }
    }
    
    /// <summary>
    /// Adds a free-text Description to IdentType. Because Xml is an override here, IdentType
    /// declares Xml as virtual, and a call made through an IdentType reference reaches this
    /// version.
    /// </summary>
    [global::System.Xml.Serialization.XmlType(Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
    [global::System.CodeDom.Compiler.GeneratedCode("cxsc", "0.57.0.0")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public class TypeOfLocationType : IdentType {
        
        private string __Description;
        
        /// <summary>
        /// Uses the same get-filter and set-filter pattern as the other strings in this document,
        /// keyed by the name "Description".
        /// </summary>
        public string Description {
            get {
                if((_AltatecOpts.Filters.GetFilter == null)) {
                    return __Description;
                }
                else {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "Description", __Description)));
                }
            }
            set {
                object item = base.SetFilter(value, "Description");
                if((item != null)){
                    __Description = ((string)(item));
                }
            }
        }
        
        public override string Xml {
            get {
                return global::Altatec.MessageFramework.Xml.EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }
        
        /// <summary>
        /// Deserializes as this subtype and then runs the fixup walk, which goes through
        /// IdentType's part by way of the base call.
        /// </summary>
        public static TypeOfLocationType FromXml(string Xml) {
            TypeOfLocationType item = ((TypeOfLocationType)(global::Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(TypeOfLocationType))));
            item._DeserializeFixParents(null);
            return item;
        }
        
        public static TypeOfLocationType FromXml(string Xml, global::Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            TypeOfLocationType item = ((TypeOfLocationType)(global::Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(TypeOfLocationType))));
            item._AltatecOpts = xmlOptions;
            item._DeserializeFixParents(null);
            return item;
        }
        
        public static TypeOfLocationType FromLegacyXml(string Xml, global::Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            TypeOfLocationType item = new TypeOfLocationType(xmlOptions);
            global::Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, item);
            return item;
        }
        
        public static TypeOfLocationType FromLegacyXml(string Xml) {
            TypeOfLocationType item = new TypeOfLocationType(true, false);
            global::Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, item);
            return item;
        }
        
        public override void InitAttrs() {
            base.InitAttrs();
        }
        
        public override void ClearAttributes() {
            base.ClearAttributes();
        }
        
        public TypeOfLocationType(global::Altatec.MessageFramework.Xml.IEmfXML parentObj) : 
                base(parentObj) {
            this.ClearAttributes();
            InitAttrs();
        }
        
        public TypeOfLocationType(global::Altatec.MessageFramework.Xml.EmfXmlOptions opts) : 
                base(opts) {
            this.ClearAttributes();
            InitAttrs();
        }
        
        public TypeOfLocationType() : 
                base(((global::Altatec.MessageFramework.Xml.IEmfXML)(null))) {
            this.ClearAttributes();
            InitAttrs();
        }
        
        public TypeOfLocationType(bool DefaultCreate, bool DefaultAttributes) : 
                base(((global::Altatec.MessageFramework.Xml.IEmfXML)(null))) {
            _AltatecOpts.DefaultCreate = DefaultCreate;
            _AltatecOpts.DefaultAttributes = DefaultAttributes;
            this.ClearAttributes();
            InitAttrs();
        }
        
        /// <summary>
        /// The base fixup runs first and handles whatever IdentType holds. Only then is Description
        /// replayed through the set filter, and only if such a filter is configured.
        /// </summary>
        public override void _DeserializeFixParents(global::Altatec.MessageFramework.Xml.IEmfXML parentObj) {
            base._DeserializeFixParents(parentObj);
            if((_AltatecOpts.Filters.SetFilter != null)) {
                Description = __Description;
            }
        }
        
        /// <summary>
        /// Returns true for any non-null description, including an empty one.
        /// </summary>
        public bool Description_IsDefined {
            get {
                return (this.__Description != null);
            }
        }
    }
    
    /// <summary>
    /// Describes a location as an IdentType extended with a name, a national code, a type
    /// identifier, an address, phone, fax, email and contact strings, several codes and a list of
    /// GP link codes. Strings are held in fields and filtered through the properties. The three
    /// complex members are re-parented by the fixup walk.
    /// </summary>
    [global::System.Xml.Serialization.XmlType(Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
    [global::System.CodeDom.Compiler.GeneratedCode("cxsc", "0.57.0.0")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public class LocationType : IdentType {
        
        private string __LocationName;
        
        private string __NationalCode;
        
        /// <summary>
        /// Child objects; they are created on read only when DefaultCreate is on and are
        /// re-parented whenever they are assigned.
        /// </summary>
        private IdentType __LocationTypeID;
        
        private AddressType __Address;
        
        private string __Telephone1;
        
        private string __Telephone2;
        
        private string __Fax;
        
        private string __Email;
        
        private string __Contact;
        
        /// <summary>
        /// Held as an opaque string; this class gives it no meaning beyond storing and filtering
        /// it.
        /// </summary>
        private string __Cypher;
        
        private string __Interchange;
        
        private string __LinkCode;
        
        private string __SeniorPartner;
        
        private string __PCGCode;
        
        private string __PCTCode;
        
        /// <summary>
        /// Single backing store for two views: an array view used by the XML serializer and a
        /// collection view used from code.
        /// </summary>
        private LocationTypeGPLinkCodeCollection __GPLinkCodeList;
        
        /// <summary>
        /// Returns the get filter's result when one is set, and the raw field otherwise.
        /// </summary>
        public string LocationName {
            get {
                if((_AltatecOpts.Filters.GetFilter == null)) {
                    return __LocationName;
                }
                else {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "LocationName", __LocationName)));
                }
            }
            // A null result from SetFilter leaves the previous name in place.
            set {
                object item = base.SetFilter(value, "LocationName");
                if((item != null)){
                    __LocationName = ((string)(item));
                }
            }
        }
        
        public string NationalCode {
            get {
                if((_AltatecOpts.Filters.GetFilter == null)) {
                    return __NationalCode;
                }
                else {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "NationalCode", __NationalCode)));
                }
            }
            set {
                object item = base.SetFilter(value, "NationalCode");
                if((item != null)){
                    __NationalCode = ((string)(item));
                }
            }
        }
        
        /// <summary>
        /// With DefaultCreate on, reading this creates an empty IdentType parented to this
        /// location.
        /// </summary>
        [global::System.Xml.Serialization.XmlElement("LocationTypeID", Form=global::System.Xml.Schema.XmlSchemaForm.Qualified)]
        public IdentType LocationTypeID {
            get {
                if(_AltatecOpts.DefaultCreate){
                    if((__LocationTypeID == null)){
                        __LocationTypeID = new IdentType(this);
                    }
                }
                return __LocationTypeID;
            }
            set {
                __LocationTypeID = value;
                if((__LocationTypeID != null)){
                    __LocationTypeID._DeserializeFixParents(this);
                }
            }
        }
        
        /// <summary>
        /// Follows the same lazy-create and re-parent pattern as LocationTypeID, using an
        /// AddressType.
        /// </summary>
        [global::System.Xml.Serialization.XmlElement("Address", Form=global::System.Xml.Schema.XmlSchemaForm.Qualified)]
        public AddressType Address {
            get {
                if(_AltatecOpts.DefaultCreate){
                    if((__Address == null)){
                        __Address = new AddressType(this);
                    }
                }
                return __Address;
            }
            set {
                __Address = value;
                if((__Address != null)){
                    __Address._DeserializeFixParents(this);
                }
            }
        }
        
        /// <summary>
        /// The same filter pattern repeats for every string below. Each property passes its own
        /// name to the filters, so a single filter can tell the fields apart.
        /// </summary>
        public string Telephone1 {
            get {
                if((_AltatecOpts.Filters.GetFilter == null)) {
                    return __Telephone1;
                }
                else {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "Telephone1", __Telephone1)));
                }
            }
            set {
                object item = base.SetFilter(value, "Telephone1");
                if((item != null)){
                    __Telephone1 = ((string)(item));
                }
            }
        }
        
        public string Telephone2 {
            get {
                if((_AltatecOpts.Filters.GetFilter == null)) {
                    return __Telephone2;
                }
                else {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "Telephone2", __Telephone2)));
                }
            }
            set {
                object item = base.SetFilter(value, "Telephone2");
                if((item != null)){
                    __Telephone2 = ((string)(item));
                }
            }
        }
        
        public string Fax {
            get {
                if((_AltatecOpts.Filters.GetFilter == null)) {
                    return __Fax;
                }
                else {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "Fax", __Fax)));
                }
            }
            set {
                object item = base.SetFilter(value, "Fax");
                if((item != null)){
                    __Fax = ((string)(item));
                }
            }
        }
        
        public string Email {
            get {
                if((_AltatecOpts.Filters.GetFilter == null)) {
                    return __Email;
                }
                else {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "Email", __Email)));
                }
            }
            set {
                object item = base.SetFilter(value, "Email");
                if((item != null)){
                    __Email = ((string)(item));
                }
            }
        }
        
        public string Contact {
            get {
                if((_AltatecOpts.Filters.GetFilter == null)) {
                    return __Contact;
                }
                else {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "Contact", __Contact)));
                }
            }
            set {
                object item = base.SetFilter(value, "Contact");
                if((item != null)){
                    __Contact = ((string)(item));
                }
            }
        }
        
        public string Cypher {
            get {
                if((_AltatecOpts.Filters.GetFilter == null)) {
                    return __Cypher;
                }
                else {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "Cypher", __Cypher)));
                }
            }
            set {
                object item = base.SetFilter(value, "Cypher");
                if((item != null)){
                    __Cypher = ((string)(item));
                }
            }
        }
        
        /// <summary>
        /// The XML element is typed as a schema integer while the property holds its text form. No
        /// numeric conversion happens in this class, and the filters see and return strings.
        /// </summary>
        [global::System.Xml.Serialization.XmlElement(DataType="integer", Form=global::System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string Interchange {
            get {
                if((_AltatecOpts.Filters.GetFilter == null)) {
                    return __Interchange;
                }
                else {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "Interchange", __Interchange)));
                }
            }
            set {
                object item = base.SetFilter(value, "Interchange");
                if((item != null)){
                    __Interchange = ((string)(item));
                }
            }
        }
        
        public string LinkCode {
            get {
                if((_AltatecOpts.Filters.GetFilter == null)) {
                    return __LinkCode;
                }
                else {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "LinkCode", __LinkCode)));
                }
            }
            set {
                object item = base.SetFilter(value, "LinkCode");
                if((item != null)){
                    __LinkCode = ((string)(item));
                }
            }
        }
        
        public string SeniorPartner {
            get {
                if((_AltatecOpts.Filters.GetFilter == null)) {
                    return __SeniorPartner;
                }
                else {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "SeniorPartner", __SeniorPartner)));
                }
            }
            set {
                object item = base.SetFilter(value, "SeniorPartner");
                if((item != null)){
                    __SeniorPartner = ((string)(item));
                }
            }
        }
        
        public string PCGCode {
            get {
                if((_AltatecOpts.Filters.GetFilter == null)) {
                    return __PCGCode;
                }
                else {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "PCGCode", __PCGCode)));
                }
            }
            set {
                object item = base.SetFilter(value, "PCGCode");
                if((item != null)){
                    __PCGCode = ((string)(item));
                }
            }
        }
        
        public string PCTCode {
            get {
                if((_AltatecOpts.Filters.GetFilter == null)) {
                    return __PCTCode;
                }
                else {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "PCTCode", __PCTCode)));
                }
            }
            set {
                object item = base.SetFilter(value, "PCTCode");
                if((item != null)){
                    __PCTCode = ((string)(item));
                }
            }
        }
        
        /// <summary>
        /// Array view that the serializer reads and writes as a GPLinkCodeList element with
        /// GPLinkCode items; null items are not written. Each get converts the collection with
        /// ToArray. Each set builds a new collection from the array and re-parents it to this
        /// location.
        /// </summary>
        [global::System.Xml.Serialization.XmlArray("GPLinkCodeList")]
        [global::System.Xml.Serialization.XmlArrayItem("GPLinkCode", IsNullable=false)]
        public LocationTypeGPLinkCode[] _GPLinkCodeList {
            get {
                return LocationTypeGPLinkCodeCollection.ToArray(__GPLinkCodeList);
            }
            set {
                __GPLinkCodeList = LocationTypeGPLinkCodeCollection.FromArray(value);
                if((__GPLinkCodeList != null)){
                    __GPLinkCodeList._DeserializeFixParents(this);
                }
            }
        }
        
        /// <summary>
        /// Hidden from XML. Unlike the other child properties, it creates an empty collection on
        /// its first read whatever DefaultCreate says, so this getter never returns null.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnore()]
        public LocationTypeGPLinkCodeCollection GPLinkCodeList {
            get {
                if((__GPLinkCodeList == null)){
                    __GPLinkCodeList = new LocationTypeGPLinkCodeCollection(this);
                }
                return __GPLinkCodeList;
            }
            set {
                __GPLinkCodeList = value;
                if((__GPLinkCodeList != null)){
                    __GPLinkCodeList._DeserializeFixParents(this);
                }
            }
        }
        
        /// <summary>
        /// Overrides IdentType's Xml and serializes with the runtime type, so every member declared
        /// here is included.
        /// </summary>
        public override string Xml {
            get {
                return global::Altatec.MessageFramework.Xml.EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }
        
        /// <summary>
        /// Deserializes as a location and then runs the fixup walk from the root, which reaches the
        /// address, the type identifier and the list.
        /// </summary>
        public static LocationType FromXml(string Xml) {
            LocationType item = ((LocationType)(global::Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(LocationType))));
            item._DeserializeFixParents(null);
            return item;
        }
        
        /// <summary>
        /// The options are attached before the fixup walk, so the thirteen strings are replayed
        /// through these options' set filter.
        /// </summary>
        public static LocationType FromXml(string Xml, global::Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            LocationType item = ((LocationType)(global::Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(LocationType))));
            item._AltatecOpts = xmlOptions;
            item._DeserializeFixParents(null);
            return item;
        }
        
        /// <summary>
        /// Fills a pre-built instance carrying the options; no fixup walk follows here.
        /// </summary>
        public static LocationType FromLegacyXml(string Xml, global::Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            LocationType item = new LocationType(xmlOptions);
            global::Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, item);
            return item;
        }
        
        /// <summary>
        /// Uses DefaultCreate on and DefaultAttributes off, so later reads of LocationTypeID or
        /// Address create those children.
        /// </summary>
        public static LocationType FromLegacyXml(string Xml) {
            LocationType item = new LocationType(true, false);
            global::Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, item);
            return item;
        }
        
        public override void InitAttrs() {
            base.InitAttrs();
        }
        
        public override void ClearAttributes() {
            base.ClearAttributes();
        }
        
        public LocationType(global::Altatec.MessageFramework.Xml.IEmfXML parentObj) : 
                base(parentObj) {
            this.ClearAttributes();
            InitAttrs();
        }
        
        public LocationType(global::Altatec.MessageFramework.Xml.EmfXmlOptions opts) : 
                base(opts) {
            this.ClearAttributes();
            InitAttrs();
        }
        
        public LocationType() : 
                base(((global::Altatec.MessageFramework.Xml.IEmfXML)(null))) {
            this.ClearAttributes();
            InitAttrs();
        }
        
        /// <summary>
        /// The flags are stored before ClearAttributes and InitAttrs run, as in the other classes.
        /// </summary>
        public LocationType(bool DefaultCreate, bool DefaultAttributes) : 
                base(((global::Altatec.MessageFramework.Xml.IEmfXML)(null))) {
            _AltatecOpts.DefaultCreate = DefaultCreate;
            _AltatecOpts.DefaultAttributes = DefaultAttributes;
            this.ClearAttributes();
            InitAttrs();
        }
        
        /// <summary>
        /// The base fixup runs first. Then the three complex children are relinked to this object,
        /// skipping any that are null so none are created.
        /// </summary>
        public override void _DeserializeFixParents(global::Altatec.MessageFramework.Xml.IEmfXML parentObj) {
            base._DeserializeFixParents(parentObj);
            if((__LocationTypeID != null)){
                __LocationTypeID._DeserializeFixParents(this);
            }
            if((__Address != null)){
                __Address._DeserializeFixParents(this);
            }
            if((__GPLinkCodeList != null)){
                __GPLinkCodeList._DeserializeFixParents(this);
            }
            // With a set filter configured, all thirteen strings are rewritten through their
            // setters. Their order does not matter, because each setter writes only its own field.
            if((_AltatecOpts.Filters.SetFilter != null)) {
                Cypher = __Cypher;
                PCGCode = __PCGCode;
                Email = __Email;
                Fax = __Fax;
                Telephone2 = __Telephone2;
                SeniorPartner = __SeniorPartner;
                LinkCode = __LinkCode;
                LocationName = __LocationName;
                Contact = __Contact;
                Interchange = __Interchange;
                NationalCode = __NationalCode;
                PCTCode = __PCTCode;
                Telephone1 = __Telephone1;
            }
        }
        
        /// <summary>
        /// Each string's presence check is a plain null test on its own backing field; the checks
        /// follow no particular order.
        /// </summary>
        public bool Interchange_IsDefined {
            get {
                return (this.__Interchange != null);
            }
        }
        
        public bool PCTCode_IsDefined {
            get {
                return (this.__PCTCode != null);
            }
        }
        
        public bool LocationName_IsDefined {
            get {
                return (this.__LocationName != null);
            }
        }
        
        public bool Telephone1_IsDefined {
            get {
                return (this.__Telephone1 != null);
            }
        }
        
        /// <summary>
        /// Defers to the child's own _IsDefined when the child exists. The field is read directly,
        /// so checking never triggers DefaultCreate.
        /// </summary>
        public bool LocationTypeID_IsDefined {
            get {
                if((this.__LocationTypeID == null)) return false;
                else if((this.__LocationTypeID != null)) return ((global::Altatec.MessageFramework.Xml.IEmfXML)(this.__LocationTypeID))._IsDefined();
                else return true;
            }
        }
        
        public bool LinkCode_IsDefined {
            get {
                return (this.__LinkCode != null);
            }
        }
        
        /// <summary>
        /// Same test as LocationTypeID_IsDefined, applied to the address.
        /// </summary>
        public bool Address_IsDefined {
            get {
                if((this.__Address == null)) return false;
                else if((this.__Address != null)) return ((global::Altatec.MessageFramework.Xml.IEmfXML)(this.__Address))._IsDefined();
                else return true;
            }
        }
        
        public bool Email_IsDefined {
            get {
                return (this.__Email != null);
            }
        }
        
        public bool SeniorPartner_IsDefined {
            get {
                return (this.__SeniorPartner != null);
            }
        }
        
        public bool Contact_IsDefined {
            get {
                return (this.__Contact != null);
            }
        }
        
        public bool PCGCode_IsDefined {
            get {
                return (this.__PCGCode != null);
            }
        }
        
        public bool Telephone2_IsDefined {
            get {
                return (this.__Telephone2 != null);
            }
        }
        
        public bool NationalCode_IsDefined {
            get {
                return (this.__NationalCode != null);
            }
        }
        
        /// <summary>
        /// Once GPLinkCodeList has been read, the field is non-null. From then on the result
        /// depends on the collection's own _IsDefined rather than on the field being null.
        /// </summary>
        public bool GPLinkCodeList_IsDefined {
            get {
                if((this.__GPLinkCodeList == null)) return false;
                else if((this.__GPLinkCodeList != null)) return ((global::Altatec.MessageFramework.Xml.IEmfXML)(this.__GPLinkCodeList))._IsDefined();
                else return true;
            }
        }
        
        public bool Fax_IsDefined {
            get {
                return (this.__Fax != null);
            }
        }
        
        /// <summary>
        /// Like the other string checks, this counts an empty Cypher as defined and only a null one
        /// as absent.
        /// </summary>
        public bool Cypher_IsDefined {
            get {
                return (this.__Cypher != null);
            }
        }
    }
}
#pragma warning restore 1591
#pragma warning restore 108
