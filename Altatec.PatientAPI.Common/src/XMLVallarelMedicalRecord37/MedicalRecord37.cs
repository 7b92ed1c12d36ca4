/*
 * Maps a consultation record, and separate lists of events and links, onto XML in the
 * medical-record namespace, for both XmlSerializer and the message framework's serializer. Every
 * scalar value passes through the options' get filter when read and the set filter when written.
 * Child objects are created lazily only when DefaultCreate is on. Each collection is exposed
 * twice: as a live collection for code and as an array for the serializer. After any standard
 * deserialization, _DeserializeFixParents must run so that each child points back at its owner and
 * stored values are replayed through the set filter. The _IsDefined properties and the Specified
 * flags report which values are present.
 */
using System;
namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37
{
    #pragma warning disable 1591 // no xml doc comments on this class
    
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [global::System.SerializableAttribute()]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ConsultationType : Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37.IdentType, Altatec.MessageFramework.Xml.IEmfXMLNameManglerHandler {
        /// <summary>
        /// Backing fields hold raw, unfiltered values. The public getters read them through the get
        /// filter, while the _IsDefined properties and the replay in _DeserializeFixParents read
        /// them directly.
        /// </summary>
        private string __AssignedDate;
        private short __DatePart;
        /// <summary>
        /// A short cannot be null, so this flag records whether DatePart carries a value. The
        /// setter keeps it in step with whether the set filter accepted the last write.
        /// </summary>
        private bool __DatePartSpecified;
        private Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37.IdentType __UserID;
        private string __ExternalConsultant;
        private Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37.IdentType __LocationID;
        private Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37.IdentType __LocationTypeID;
        private Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37.IdentType __AccompanyingHCPID;
        /// <summary>
        /// Carries a trailing 1 because C# forbids a member named like its enclosing class. In XML
        /// the element is still called ConsultationType, and _NameMangled maps between the two.
        /// </summary>
        private sbyte __ConsultationType1;
        private bool __ConsultationType1Specified;
        /// <summary>
        /// Integer-valued elements are kept as strings because XmlSerializer maps the schema's
        /// unbounded integer type only onto string. For example, Duration holds "15" rather than
        /// 15.
        /// </summary>
        private string __Duration;
        private string __TravelTime;
        private string __AppointmentSlotID;
        private string __DataSource;
        private string __PolicyID;
        private Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37.AuthorType __OriginalAuthor;
        /// <summary>
        /// The one collection behind both the ElementList property used by code and the array-typed
        /// _ElementList used by XmlSerializer. It stays null until one of them assigns it or
        /// ElementList is read.
        /// </summary>
        private Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37.ElementListTypeConsultationElementCollection __ElementList;
        /// <remarks/>
        public string AssignedDate {
            get {
                // With no get filter installed, the raw field is returned as is. Otherwise the
                // filter receives this object, the property name and the raw value, and its result
                // replaces the stored value in what callers read.
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__AssignedDate;
                }
                else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "AssignedDate", this.__AssignedDate)));
                }
            }
            set {
                // SetFilter decides what gets stored. A non-null result is cast and stored, while
                // a null result leaves the previous value in place, so a rejected write is dropped
                // rather than clearing the field.
                object ch = this.SetFilter(value, "AssignedDate");
                if ((ch != null)) {
                    // The string cast throws InvalidCastException if the set filter hands back a
                    // non-string object.
                    this.__AssignedDate = ((string)(ch));
                }
            }
        }
        /// <remarks/>
        public short DatePart {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__DatePart;
                }
                else {
                    // The filter result is unboxed straight to short, so a get filter must return
                    // a boxed short for this property or the cast throws.
                    return ((short)(this._AltatecOpts.Filters.GetFilter(this, "DatePart", this.__DatePart)));
                }
            }
            set {
                // Unlike the string setters, this one records the outcome. An accepted value sets
                // DatePartSpecified to true; a rejected one sets it to false while the old number
                // stays in the field.
                object ch = this.SetFilter(value, "DatePart");
                if ((ch != null)) {
                    this.__DatePart = ((short)(ch));
                }
                this.DatePartSpecified = !((ch == null));
            }
        }
        
        /// <summary>
        /// XmlSerializer pairs a public bool named after a member plus "Specified" with that
        /// member. It writes DatePart only while this flag is true, and sets the flag to true when
        /// it reads the element.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DatePartSpecified {
            get {
                return this.__DatePartSpecified;
            }
            set {
                this.__DatePartSpecified = value;
            }
        }
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute("UserID", Form=global::System.Xml.Schema.XmlSchemaForm.Qualified)]
        public Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37.IdentType UserID {
            get {
                // Lazy creation happens only when the options' DefaultCreate is on; otherwise an
                // absent child comes back as null, so callers must check it. A newly created
                // IdentType gets this consultation as its parent.
                bool ch = !(this._AltatecOpts.DefaultCreate);
                if ((ch == false)) {
                    ch = !((this.__UserID == null));
                    if ((ch == false)) {
                        this.__UserID = new Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37.IdentType(this);
                    }
                }
                return this.__UserID;
            }
            set {
                // Assigning a child re-parents it to this consultation through
                // _DeserializeFixParents, so an object taken from another tree ends up pointing
                // here. Assigning null simply clears the field.
                this.__UserID = value;
                if ((this.__UserID != null)) {
                    this.__UserID._DeserializeFixParents(this);
                }
            }
        }
        /// <remarks/>
        public string ExternalConsultant {
            get {
                // Same filtered read as AssignedDate, keyed by the name ExternalConsultant.
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__ExternalConsultant;
                }
                else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "ExternalConsultant", this.__ExternalConsultant)));
                }
            }
            set {
                object ch = this.SetFilter(value, "ExternalConsultant");
                if ((ch != null)) {
                    this.__ExternalConsultant = ((string)(ch));
                }
            }
        }
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute("LocationID", Form=global::System.Xml.Schema.XmlSchemaForm.Qualified)]
        public Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37.IdentType LocationID {
            get {
                // Same rule as UserID: a new IdentType is created and parented here only under
                // DefaultCreate.
                bool ch = !(this._AltatecOpts.DefaultCreate);
                if ((ch == false)) {
                    ch = !((this.__LocationID == null));
                    if ((ch == false)) {
                        this.__LocationID = new Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37.IdentType(this);
                    }
                }
                return this.__LocationID;
            }
            set {
                this.__LocationID = value;
                if ((this.__LocationID != null)) {
                    this.__LocationID._DeserializeFixParents(this);
                }
            }
        }
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute("LocationTypeID", Form=global::System.Xml.Schema.XmlSchemaForm.Qualified)]
        public Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37.IdentType LocationTypeID {
            get {
                // LocationTypeID follows the same lazy rule, independently of LocationID, so
                // reading one never creates the other.
                bool ch = !(this._AltatecOpts.DefaultCreate);
                if ((ch == false)) {
                    ch = !((this.__LocationTypeID == null));
                    if ((ch == false)) {
                        this.__LocationTypeID = new Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37.IdentType(this);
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
        [global::System.Xml.Serialization.XmlElementAttribute("AccompanyingHCPID", Form=global::System.Xml.Schema.XmlSchemaForm.Qualified)]
        public Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37.IdentType AccompanyingHCPID {
            get {
                // AccompanyingHCPID is created lazily under DefaultCreate too, with this
                // consultation as its parent.
                bool ch = !(this._AltatecOpts.DefaultCreate);
                if ((ch == false)) {
                    ch = !((this.__AccompanyingHCPID == null));
                    if ((ch == false)) {
                        this.__AccompanyingHCPID = new Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37.IdentType(this);
                    }
                }
                return this.__AccompanyingHCPID;
            }
            set {
                this.__AccompanyingHCPID = value;
                if ((this.__AccompanyingHCPID != null)) {
                    this.__AccompanyingHCPID._DeserializeFixParents(this);
                }
            }
        }
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute("ConsultationType", Form=global::System.Xml.Schema.XmlSchemaForm.Qualified)]
        public sbyte ConsultationType1 {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__ConsultationType1;
                }
                else {
                    // The filter is keyed by the XML element name ConsultationType, not the
                    // property name ConsultationType1. Its result must be a boxed sbyte for the
                    // unboxing cast to succeed.
                    return ((sbyte)(this._AltatecOpts.Filters.GetFilter(this, "ConsultationType", this.__ConsultationType1)));
                }
            }
            set {
                // The set filter uses the same element name. As with DatePart,
                // ConsultationType1Specified then follows whether the filter accepted the value.
                object ch = this.SetFilter(value, "ConsultationType");
                if ((ch != null)) {
                    this.__ConsultationType1 = ((sbyte)(ch));
                }
                this.ConsultationType1Specified = !((ch == null));
            }
        }
        
        /// <summary>
        /// Controls whether the ConsultationType element is written, by the same XmlSerializer
        /// Specified convention as DatePartSpecified. ClearAttributes resets it to false.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ConsultationType1Specified {
            get {
                return this.__ConsultationType1Specified;
            }
            set {
                this.__ConsultationType1Specified = value;
            }
        }
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute(DataType="integer", Form=global::System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string Duration {
            get {
                // Duration is read through the get filter like the other strings.
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__Duration;
                }
                else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "Duration", this.__Duration)));
                }
            }
            set {
                // Nothing in this setter checks that the text is an integer; whatever non-null
                // value the set filter returns is stored.
                object ch = this.SetFilter(value, "Duration");
                if ((ch != null)) {
                    this.__Duration = ((string)(ch));
                }
            }
        }
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute(DataType="integer", Form=global::System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string TravelTime {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__TravelTime;
                }
                else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "TravelTime", this.__TravelTime)));
                }
            }
            set {
                // TravelTime, AppointmentSlotID, DataSource and PolicyID use the same pass-through
                // as Duration, each under its own property name as the filter key.
                object ch = this.SetFilter(value, "TravelTime");
                if ((ch != null)) {
                    this.__TravelTime = ((string)(ch));
                }
            }
        }
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute(DataType="integer", Form=global::System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string AppointmentSlotID {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__AppointmentSlotID;
                }
                else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "AppointmentSlotID", this.__AppointmentSlotID)));
                }
            }
            set {
                object ch = this.SetFilter(value, "AppointmentSlotID");
                if ((ch != null)) {
                    this.__AppointmentSlotID = ((string)(ch));
                }
            }
        }
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute(DataType="integer", Form=global::System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string DataSource {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__DataSource;
                }
                else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "DataSource", this.__DataSource)));
                }
            }
            set {
                object ch = this.SetFilter(value, "DataSource");
                if ((ch != null)) {
                    this.__DataSource = ((string)(ch));
                }
            }
        }
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute(DataType="integer", Form=global::System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string PolicyID {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__PolicyID;
                }
                else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "PolicyID", this.__PolicyID)));
                }
            }
            set {
                object ch = this.SetFilter(value, "PolicyID");
                if ((ch != null)) {
                    this.__PolicyID = ((string)(ch));
                }
            }
        }
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute("OriginalAuthor", Form=global::System.Xml.Schema.XmlSchemaForm.Qualified)]
        public Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37.AuthorType OriginalAuthor {
            get {
                // Creates an AuthorType rather than an IdentType, again only under DefaultCreate
                // and parented to this consultation.
                bool ch = !(this._AltatecOpts.DefaultCreate);
                if ((ch == false)) {
                    ch = !((this.__OriginalAuthor == null));
                    if ((ch == false)) {
                        this.__OriginalAuthor = new Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37.AuthorType(this);
                    }
                }
                return this.__OriginalAuthor;
            }
            set {
                this.__OriginalAuthor = value;
                if ((this.__OriginalAuthor != null)) {
                    this.__OriginalAuthor._DeserializeFixParents(this);
                }
            }
        }
        /// <remarks/>
        [global::System.Xml.Serialization.XmlArrayAttribute("ElementList")]
        [global::System.Xml.Serialization.XmlArrayItemAttribute("ConsultationElement", IsNullable=false)]
        public Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37.ElementListTypeConsultationElement[] _ElementList {
            get {
                // The serializer reads the list through this array view. It takes the raw field,
                // so reading it goes around the lazy creation in the ElementList getter.
                return Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37.ElementListTypeConsultationElementCollection.ToArray(__ElementList);
            }
            set {
                // During deserialization XmlSerializer assigns the whole array here. It is
                // converted to a collection, and the collection and its items are re-parented to
                // this consultation.
                __ElementList = Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37.ElementListTypeConsultationElementCollection.FromArray(value); 
                if (__ElementList != null) { __ElementList._DeserializeFixParents(this); }
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37.ElementListTypeConsultationElementCollection ElementList {
            get {
                // Unlike the child-object getters, the collection is created on first read
                // whatever DefaultCreate says, so code can add elements without a null check. Once
                // it exists, ElementList_IsDefined is decided by the collection's own _IsDefined.
                if ((__ElementList == null)) {
                    __ElementList = new Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37.ElementListTypeConsultationElementCollection(this);
                }
                return __ElementList;
            }
            set {
                __ElementList = value;
                if (__ElementList != null) { __ElementList._DeserializeFixParents(this); }
            }
        }
        
        public override string Xml {
            get {
                // Serializes by the runtime type rather than ConsultationType, so a derived class
                // is written with its own members too.
                return global::Altatec.MessageFramework.Xml.EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }
        /// <remarks/>
        public static new Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37.ConsultationType FromXml(string Xml) {
            // Deserializes with default options, then calls _DeserializeFixParents with null
            // because the returned object is a root with no parent. Without that call, children
            // would keep no back-reference and the set filter would not be replayed.
            Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37.ConsultationType o = (Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37.ConsultationType)global::Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37.ConsultationType));
            o._DeserializeFixParents(null);
            return o;
        }
        /// <remarks/>
        public new static Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37.ConsultationType FromXml(string Xml, global::Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37.ConsultationType o = (Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37.ConsultationType)global::Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37.ConsultationType));
            // The caller's options are attached only after XmlSerializer has filled the
            // properties, so their filters play no part in that step. _DeserializeFixParents then
            // runs with these options and replays the stored values through their set filter.
            o._AltatecOpts = xmlOptions;
            o._DeserializeFixParents(null);
            return o;
        }
        /// <remarks/>
        public new static Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37.ConsultationType FromLegacyXml(string Xml, global::Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            // Legacy input is read into an instance already built with the caller's options, so
            // their filters and DefaultCreate are in place while the framework's legacy reader
            // populates it. No separate parent pass follows.
            Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37.ConsultationType o = new Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37.ConsultationType(xmlOptions);
            global::Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, o);
            return o;
        }
        /// <remarks/>
        public new static Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37.ConsultationType FromLegacyXml(string Xml) {
            // Without options, the instance is built with DefaultCreate on and DefaultAttributes
            // off, so its child getters create absent objects on demand.
            Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37.ConsultationType o = new Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37.ConsultationType(true, false);
            global::Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, o);
            return o;
        }
        /// <remarks/>
        public override void InitAttrs() {
            base.InitAttrs();
        }
        /// <remarks/>
        public override void ClearAttributes() {
            // After the base class has cleared its own state, both Specified flags drop to false,
            // so neither optional number is written until something sets it.
            base.ClearAttributes();
            this.DatePartSpecified = false;
            this.ConsultationType1Specified = false;
        }
        /// <remarks/>
        public ConsultationType(global::Altatec.MessageFramework.Xml.IEmfXML parentObj) : 
                base(parentObj) {
            // Every constructor runs ClearAttributes before InitAttrs, so InitAttrs always starts
            // from reset flags.
            this.ClearAttributes();
            this.InitAttrs();
        }
        /// <remarks/>
        public ConsultationType(global::Altatec.MessageFramework.Xml.EmfXmlOptions opts) : 
                base(opts) {
            // Takes its options from the caller through the base constructor and leaves them as
            // given.
            this.ClearAttributes();
            this.InitAttrs();
        }
        /// <remarks/>
        public ConsultationType() : 
                base(((global::Altatec.MessageFramework.Xml.IEmfXML)(null))) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        /// <remarks/>
        public ConsultationType(bool DefaultCreate, bool DefaultAttributes) : 
                base(((global::Altatec.MessageFramework.Xml.IEmfXML)(null))) {
            // Options are set before ClearAttributes and InitAttrs run, so both already see the
            // chosen DefaultCreate and DefaultAttributes.
            this._AltatecOpts.DefaultCreate = DefaultCreate;
            this._AltatecOpts.DefaultAttributes = DefaultAttributes;
            this.ClearAttributes();
            this.InitAttrs();
        }
        /// <remarks/>
        public override void _DeserializeFixParents(Altatec.MessageFramework.Xml.IEmfXML parentObj) {
            // The base pass runs first with the given parent (null for a root). Then each non-null
            // child and the element list are pointed back at this object, and each recurses down
            // its own subtree.
            base._DeserializeFixParents(parentObj);
            bool ch = (this.__UserID == null);
            if ((ch == false)) {
                this.__UserID._DeserializeFixParents(this);
            }
            ch = (this.__AccompanyingHCPID == null);
            if ((ch == false)) {
                this.__AccompanyingHCPID._DeserializeFixParents(this);
            }
            ch = (this.__ElementList == null);
            if ((ch == false)) {
                this.__ElementList._DeserializeFixParents(this);
            }
            ch = (this.__OriginalAuthor == null);
            if ((ch == false)) {
                this.__OriginalAuthor._DeserializeFixParents(this);
            }
            ch = (this.__LocationTypeID == null);
            if ((ch == false)) {
                this.__LocationTypeID._DeserializeFixParents(this);
            }
            ch = (this.__LocationID == null);
            if ((ch == false)) {
                this.__LocationID._DeserializeFixParents(this);
            }
            // Only when a set filter is installed are the raw values pushed back through their own
            // setters. Values stored before these options were attached thereby get the same
            // filtering as values assigned later.
            ch = (this._AltatecOpts.Filters.SetFilter == null);
            if ((ch == false)) {
                // The two numbers are replayed only when Specified, because their setters force
                // Specified to true on acceptance. Replaying an absent DatePart would otherwise
                // turn its default 0 into a written value, while a replay the filter rejects
                // clears the flag.
                ch = this.DatePartSpecified;
                if ((ch == true)) {
                    this.DatePart = this.__DatePart;
                }
                ch = this.ConsultationType1Specified;
                if ((ch == true)) {
                    this.ConsultationType1 = this.__ConsultationType1;
                }
                // String values are replayed even when null, so the filter is also asked about
                // absent values; a null result keeps the field as it was. The replay order is
                // fixed as written and matters only if the filter's answers depend on earlier
                // calls.
                this.AppointmentSlotID = this.__AppointmentSlotID;
                this.ExternalConsultant = this.__ExternalConsultant;
                this.DataSource = this.__DataSource;
                this.Duration = this.__Duration;
                this.AssignedDate = this.__AssignedDate;
                this.PolicyID = this.__PolicyID;
                this.TravelTime = this.__TravelTime;
            }
        }
        /// <remarks/>
        public bool ElementList_IsDefined {
            get {
                // A list that was never created counts as undefined. Once it exists, even if it
                // only came from reading ElementList, the answer comes from the collection's own
                // _IsDefined.
                bool ch = !((this.__ElementList == null));
                if ((ch == false)) {
                    return false;
                }
                ch = (this.__ElementList == null);
                if ((ch == false)) {
                    return ((Altatec.MessageFramework.Xml.IEmfXML)(this.__ElementList))._IsDefined();
                }
                return true;
            }
        }
        /// <remarks/>
        public bool AssignedDate_IsDefined {
            get {
                // Tests the raw field, not the filtered getter, so a get filter that hides or
                // rewrites the value does not change this result; only a null field counts as
                // absent.
                return !((this.__AssignedDate == null));
            }
        }
        /// <remarks/>
        public bool PolicyID_IsDefined {
            get {
                // Like AssignedDate_IsDefined, this reads PolicyID's raw field and ignores the get
                // filter.
                return !((this.__PolicyID == null));
            }
        }
        /// <remarks/>
        public bool DataSource_IsDefined {
            get {
                return !((this.__DataSource == null));
            }
        }
        /// <remarks/>
        public bool AppointmentSlotID_IsDefined {
            get {
                // Any non-null text counts as defined, whether or not it holds a valid integer.
                return !((this.__AppointmentSlotID == null));
            }
        }
        /// <remarks/>
        public bool Duration_IsDefined {
            get {
                return !((this.__Duration == null));
            }
        }
        /// <remarks/>
        public bool LocationTypeID_IsDefined {
            get {
                // Null means undefined. Otherwise the child answers through its own _IsDefined, so
                // whether an auto-created IdentType counts depends on that child's own test.
                bool ch = !((this.__LocationTypeID == null));
                if ((ch == false)) {
                    return false;
                }
                ch = (this.__LocationTypeID == null);
                if ((ch == false)) {
                    return ((Altatec.MessageFramework.Xml.IEmfXML)(this.__LocationTypeID))._IsDefined();
                }
                return true;
            }
        }
        /// <remarks/>
        public bool OriginalAuthor_IsDefined {
            get {
                // OriginalAuthor is judged the same way, by its AuthorType's own _IsDefined once
                // it exists.
                bool ch = !((this.__OriginalAuthor == null));
                if ((ch == false)) {
                    return false;
                }
                ch = (this.__OriginalAuthor == null);
                if ((ch == false)) {
                    return ((Altatec.MessageFramework.Xml.IEmfXML)(this.__OriginalAuthor))._IsDefined();
                }
                return true;
            }
        }
        /// <remarks/>
        public bool ExternalConsultant_IsDefined {
            get {
                return !((this.__ExternalConsultant == null));
            }
        }
        /// <remarks/>
        public bool LocationID_IsDefined {
            get {
                bool ch = !((this.__LocationID == null));
                if ((ch == false)) {
                    return false;
                }
                ch = (this.__LocationID == null);
                if ((ch == false)) {
                    return ((Altatec.MessageFramework.Xml.IEmfXML)(this.__LocationID))._IsDefined();
                }
                return true;
            }
        }
        /// <remarks/>
        public bool UserID_IsDefined {
            get {
                // A UserID that DefaultCreate made while reading is judged by its own _IsDefined,
                // not just by being present.
                bool ch = !((this.__UserID == null));
                if ((ch == false)) {
                    return false;
                }
                ch = (this.__UserID == null);
                if ((ch == false)) {
                    return ((Altatec.MessageFramework.Xml.IEmfXML)(this.__UserID))._IsDefined();
                }
                return true;
            }
        }
        /// <remarks/>
        public bool AccompanyingHCPID_IsDefined {
            get {
                bool ch = !((this.__AccompanyingHCPID == null));
                if ((ch == false)) {
                    return false;
                }
                ch = (this.__AccompanyingHCPID == null);
                if ((ch == false)) {
                    return ((Altatec.MessageFramework.Xml.IEmfXML)(this.__AccompanyingHCPID))._IsDefined();
                }
                return true;
            }
        }
        /// <remarks/>
        public bool TravelTime_IsDefined {
            get {
                // Reads the raw field like the other string tests; only null counts as absent.
                return !((this.__TravelTime == null));
            }
        }
        /// <remarks/>
        public string _NameMangled(string elementName) {
            // Maps XML element names onto the properties that hold them, for the framework's
            // name-mangler interface. ConsultationType maps to ConsultationType1, and each
            // ConsultationElement item maps to the ElementList collection.
            bool ch = (elementName == "ConsultationType");
            if ((ch == true)) {
                return "ConsultationType1";
            }
            ch = (elementName == "ConsultationElement");
            if ((ch == true)) {
                return "ElementList";
            }
            // Any other name returns null. For example "UserID" gets no mapping here, since its
            // property already bears that name.
            return null;
        }
    }
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [global::System.SerializableAttribute()]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord", IsNullable=true)]
    public class EventListType : global::Altatec.MessageFramework.Xml.EmfXmlBaseType {
        /// <summary>
        /// The raw event collection shared by the _Event array view for XmlSerializer and the Event
        /// property for code. It stays null until one of them assigns it or Event is read.
        /// </summary>
        private Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37.EventTypeCollection __Event;
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute("Event", Form=global::System.Xml.Schema.XmlSchemaForm.Qualified)]
        public Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37.EventType[] _Event {
            get {
                // The array carries XmlElement rather than XmlArray, so each event is written as a
                // sibling Event element with no wrapper, unlike ConsultationType's ElementList.
                return Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37.EventTypeCollection.ToArray(__Event);
            }
            set {
                // XmlSerializer sets the events as one array. It is converted to a collection, and
                // each event is re-parented to this list.
                __Event = Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37.EventTypeCollection.FromArray(value); 
                if (__Event != null) { __Event._DeserializeFixParents(this); }
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37.EventTypeCollection Event {
            get {
                // Created on first read regardless of DefaultCreate, so Event is never null to
                // callers. After that, Event_IsDefined reflects the collection's own _IsDefined.
                if ((__Event == null)) {
                    __Event = new Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37.EventTypeCollection(this);
                }
                return __Event;
            }
            set {
                __Event = value;
                if (__Event != null) { __Event._DeserializeFixParents(this); }
            }
        }
        
        public virtual string Xml {
            get {
                // Serializes by runtime type, so a subclass of EventListType is written with its
                // own members.
                return global::Altatec.MessageFramework.Xml.EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }
        /// <remarks/>
        public static new Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37.EventListType FromXml(string Xml) {
            // The same two-step load as ConsultationType: deserialize, then run the parent pass
            // from the root with null.
            Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37.EventListType o = (Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37.EventListType)global::Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37.EventListType));
            o._DeserializeFixParents(null);
            return o;
        }
        /// <remarks/>
        public new static Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37.EventListType FromXml(string Xml, global::Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            // Options are attached after deserialization and before the parent pass, so they are
            // in place when that pass reaches the events.
            Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37.EventListType o = (Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37.EventListType)global::Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37.EventListType));
            o._AltatecOpts = xmlOptions;
            o._DeserializeFixParents(null);
            return o;
        }
        /// <remarks/>
        public new static Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37.EventListType FromLegacyXml(string Xml, global::Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            // Legacy reading fills an instance that already carries the caller's options, with no
            // parent pass afterwards.
            Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37.EventListType o = new Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37.EventListType(xmlOptions);
            global::Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, o);
            return o;
        }
        /// <remarks/>
        public new static Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37.EventListType FromLegacyXml(string Xml) {
            // The default legacy instance has DefaultCreate on and DefaultAttributes off, matching
            // the ConsultationType overload.
            Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37.EventListType o = new Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37.EventListType(true, false);
            global::Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, o);
            return o;
        }
        /// <remarks/>
        public override void InitAttrs() {
            base.InitAttrs();
        }
        /// <remarks/>
        public override void ClearAttributes() {
            // EventListType adds no optional flags of its own, so only the base class state is
            // reset.
            base.ClearAttributes();
        }
        /// <remarks/>
        public EventListType(global::Altatec.MessageFramework.Xml.IEmfXML parentObj) : 
                base(((object)(parentObj))) {
            // The parent goes to the base constructor as a plain object. The options constructor
            // below hands its options through the same parameter.
            this.ClearAttributes();
            this.InitAttrs();
        }
        /// <remarks/>
        public EventListType(global::Altatec.MessageFramework.Xml.EmfXmlOptions opts) : 
                base(((object)(opts))) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        /// <remarks/>
        public EventListType() : 
                base(((object)(null))) {
            // A null object gives a root list with no parent.
            this.ClearAttributes();
            this.InitAttrs();
        }
        /// <remarks/>
        public EventListType(bool DefaultCreate, bool DefaultAttributes) : 
                base(((object)(null))) {
            // Options are set before ClearAttributes and InitAttrs, as in ConsultationType.
            this._AltatecOpts.DefaultCreate = DefaultCreate;
            this._AltatecOpts.DefaultAttributes = DefaultAttributes;
            this.ClearAttributes();
            this.InitAttrs();
        }
        /// <remarks/>
        public override void _DeserializeFixParents(Altatec.MessageFramework.Xml.IEmfXML parentObj) {
            // Re-parents the event collection to this list after the base pass. With no
            // collection, only the base pass runs.
            base._DeserializeFixParents(parentObj);
            bool ch = (this.__Event == null);
            if ((ch == false)) {
                this.__Event._DeserializeFixParents(this);
            }
        }
        /// <remarks/>
        public bool Event_IsDefined {
            get {
                // Undefined while the collection was never created; once it exists, the collection
                // answers through its own _IsDefined.
                bool ch = !((this.__Event == null));
                if ((ch == false)) {
                    return false;
                }
                ch = (this.__Event == null);
                if ((ch == false)) {
                    return ((Altatec.MessageFramework.Xml.IEmfXML)(this.__Event))._IsDefined();
                }
                return true;
            }
        }
    }
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord", IsNullable=true)]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
    public class LinkListType : global::Altatec.MessageFramework.Xml.EmfXmlBaseType {
        /// <summary>
        /// The raw link collection behind the _Link array view and the Link property, null until
        /// one of them assigns it or Link is read.
        /// </summary>
        private Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37.LinkTypeCollection __Link;
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute("Link", Form=global::System.Xml.Schema.XmlSchemaForm.Qualified)]
        public Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37.LinkType[] _Link {
            get {
                // Links are written as repeated Link elements directly under the list, the
                // unwrapped form that XmlElement on an array gives.
                return Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37.LinkTypeCollection.ToArray(__Link);
            }
            set {
                // The array from XmlSerializer becomes a collection, and each link is re-parented
                // to this list.
                __Link = Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37.LinkTypeCollection.FromArray(value); 
                if (__Link != null) { __Link._DeserializeFixParents(this); }
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37.LinkTypeCollection Link {
            get {
                // Created on first read whatever DefaultCreate says, so Link is never null to
                // callers.
                if ((__Link == null)) {
                    __Link = new Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37.LinkTypeCollection(this);
                }
                return __Link;
            }
            set {
                __Link = value;
                if (__Link != null) { __Link._DeserializeFixParents(this); }
            }
        }
        
        public virtual string Xml {
            get {
                // Serializes by runtime type, like the other Xml properties here.
                return global::Altatec.MessageFramework.Xml.EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }
        /// <remarks/>
        public static new Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37.LinkListType FromXml(string Xml) {
            Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37.LinkListType o = (Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37.LinkListType)global::Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37.LinkListType));
            // The root has no parent, so the parent pass starts with null.
            o._DeserializeFixParents(null);
            return o;
        }
        /// <remarks/>
        public new static Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37.LinkListType FromXml(string Xml, global::Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37.LinkListType o = (Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37.LinkListType)global::Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37.LinkListType));
            // The caller's options apply from the parent pass onward, not during XmlSerializer's
            // own read.
            o._AltatecOpts = xmlOptions;
            o._DeserializeFixParents(null);
            return o;
        }
        /// <remarks/>
        public new static Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37.LinkListType FromLegacyXml(string Xml, global::Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37.LinkListType o = new Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37.LinkListType(xmlOptions);
            // Legacy input fills an instance already built with the caller's options.
            global::Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, o);
            return o;
        }
        /// <remarks/>
        public new static Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37.LinkListType FromLegacyXml(string Xml) {
            Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37.LinkListType o = new Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37.LinkListType(true, false);
            // Defaults to DefaultCreate on and DefaultAttributes off when no options are given.
            global::Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, o);
            return o;
        }
        /// <remarks/>
        public override void InitAttrs() {
            base.InitAttrs();
        }
        /// <remarks/>
        public override void ClearAttributes() {
            base.ClearAttributes();
        }
        /// <remarks/>
        public LinkListType(global::Altatec.MessageFramework.Xml.IEmfXML parentObj) : 
                base(((object)(parentObj))) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        /// <remarks/>
        public LinkListType(global::Altatec.MessageFramework.Xml.EmfXmlOptions opts) : 
                base(((object)(opts))) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        /// <remarks/>
        public LinkListType() : 
                base(((object)(null))) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        /// <remarks/>
        public LinkListType(bool DefaultCreate, bool DefaultAttributes) : 
                base(((object)(null))) {
            // Options are set before ClearAttributes and InitAttrs so both see them.
            this._AltatecOpts.DefaultCreate = DefaultCreate;
            this._AltatecOpts.DefaultAttributes = DefaultAttributes;
            this.ClearAttributes();
            this.InitAttrs();
        }
        /// <remarks/>
        public override void _DeserializeFixParents(Altatec.MessageFramework.Xml.IEmfXML parentObj) {
            // After the base pass, the link collection, if any, is pointed back at this list.
            base._DeserializeFixParents(parentObj);
            bool ch = (this.__Link == null);
            if ((ch == false)) {
                this.__Link._DeserializeFixParents(this);
            }
        }
        /// <remarks/>
        public bool Link_IsDefined {
            get {
                // Undefined until the collection exists; then the collection's own _IsDefined
                // decides.
                bool ch = !((this.__Link == null));
                if ((ch == false)) {
                    return false;
                }
                ch = (this.__Link == null);
                if ((ch == false)) {
                    return ((Altatec.MessageFramework.Xml.IEmfXML)(this.__Link))._IsDefined();
                }
                return true;
            }
        }
    }
}
