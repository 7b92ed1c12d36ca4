/*
 * Holds the common fields of a record item: assigned date and time text, a short DatePart with its
 * Specified flag, sequence, author references, display and descriptive text, data source and
 * policy ID. Every scalar property sends reads through the options' GetFilter when one is
 * installed and sends writes through SetFilter, storing the result only when it is non-null. The
 * child elements AuthorID and OriginalAuthor follow the lazy DefaultCreate pattern.
 * _DeserializeFixParents fixes up those children and, when a set filter exists, passes every
 * scalar field back through its setter. The _IsDefined properties tell which fields carry a value,
 * judged on the raw fields.
 */
namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38 {
    /// <summary>
    /// ItemBaseType
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.XmlIncludeAttribute(typeof(Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.CodedItemBaseType))]
    [global::System.Xml.Serialization.XmlIncludeAttribute(typeof(Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.AlertType))]
    [global::System.Xml.Serialization.XmlIncludeAttribute(typeof(Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.TestRequestType))]
    [global::System.Xml.Serialization.XmlIncludeAttribute(typeof(Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.AttachmentType))]
    [global::System.Xml.Serialization.XmlIncludeAttribute(typeof(Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.AllergyType))]
    [global::System.Xml.Serialization.XmlIncludeAttribute(typeof(Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.ReferralType))]
    [global::System.Xml.Serialization.XmlIncludeAttribute(typeof(Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.DiaryType))]
    [global::System.Xml.Serialization.XmlIncludeAttribute(typeof(Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.EventType))]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
    public class ItemBaseType : global::Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.IdentType {
        // Raw stored value. The public property may return something different when a get filter
        // is installed.
        private string __AssignedDate;
        /// <summary>
        /// AssignedDate
        /// </summary>
        public string AssignedDate {
            get {
                // With no get filter the raw field is returned. Otherwise the filter receives this
                // object, the name "AssignedDate" and the raw value, and its result is cast to
                // string, so a filter returning a non-string throws InvalidCastException.
                if (this._AltatecOpts.Filters.GetFilter == null) {
                    return __AssignedDate;
                }
                else {
                    return (string)this._AltatecOpts.Filters.GetFilter(this, "AssignedDate", __AssignedDate);
                }
            }
            set {
                // Writes go through SetFilter with the property name. A null result leaves the
                // earlier value in place rather than clearing it.
                object __itemToSet = this.SetFilter(value, "AssignedDate");
                if (__itemToSet != null)
                    this.__AssignedDate = (string)__itemToSet;
            }
        }
        // __DatePart holds the number and __DatePartSpecified records whether it should be
        // written, because a short's default of 0 cannot otherwise be told apart from an unset
        // value.
        private short __DatePart;
        private bool __DatePartSpecified;
        /// <summary>
        /// DatePart
        /// </summary>
        public short DatePart {
            get {
                if (this._AltatecOpts.Filters.GetFilter == null) {
                    return __DatePart;
                }
                else {
                    // The filter's result is unboxed to short, so it must return a boxed short. A
                    // boxed int or a null throws at this cast.
                    return (short)this._AltatecOpts.Filters.GetFilter(this, "DatePart", __DatePart);
                }
            }
            set {
                // The value is boxed to object before being passed to the filter.
                object __itemToSet = this.SetFilter(value, "DatePart");
                if (__itemToSet != null)
                    this.__DatePart = (short)__itemToSet;
                // The Specified flag follows the filter's result. If setting 5 gets a null back
                // from the filter, DatePart keeps its old number and DatePartSpecified turns
                // false, so the element is then left out of output.
                DatePartSpecified = __itemToSet != null;
            }
        }
        /// <summary>
        /// DatePart
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DatePartSpecified {
            // This follows XmlSerializer's Specified convention: while the flag is false the
            // DatePart element is omitted on output, and the serializer sets the flag when it
            // reads the element.
            get {
                return __DatePartSpecified;
            }
            set {
                __DatePartSpecified = value;
            }
        }
        // Raw time text, read and written through the same filter pattern as AssignedDate.
        private string __AssignedTime;
        /// <summary>
        /// AssignedTime
        /// </summary>
        public string AssignedTime {
            get {
                if (this._AltatecOpts.Filters.GetFilter == null) {
                    return __AssignedTime;
                }
                else {
                    return (string)this._AltatecOpts.Filters.GetFilter(this, "AssignedTime", __AssignedTime);
                }
            }
            set {
                object __itemToSet = this.SetFilter(value, "AssignedTime");
                if (__itemToSet != null)
                    this.__AssignedTime = (string)__itemToSet;
            }
        }
        // Held as text although it is serialized with the XML type integer, which keeps
        // arbitrarily large values exact. This class does not check the text against that type.
        private string __Sequence;
        /// <summary>
        /// Sequence
        /// </summary>
        [global::System.Xml.Serialization.XmlElementAttribute(DataType="integer", Form=global::System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string Sequence {
            get {
                if (this._AltatecOpts.Filters.GetFilter == null) {
                    return __Sequence;
                }
                else {
                    return (string)this._AltatecOpts.Filters.GetFilter(this, "Sequence", __Sequence);
                }
            }
            set {
                object __itemToSet = this.SetFilter(value, "Sequence");
                if (__itemToSet != null)
                    this.__Sequence = (string)__itemToSet;
            }
        }
        // Author reference held as an IdentType child. It is created on first read only when
        // DefaultCreate is on and is otherwise null until assigned.
        private IdentType __AuthorID;
        /// <summary>
        /// AuthorID
        /// </summary>
        [global::System.Xml.Serialization.XmlElementAttribute("AuthorID", Form=global::System.Xml.Schema.XmlSchemaForm.Qualified)]
        public IdentType AuthorID {
            get {
                if (this._AltatecOpts.DefaultCreate) {
                    if (__AuthorID == null) {
                        // The new child is constructed with this object, the same object later
                        // passed to its _DeserializeFixParents.
                        __AuthorID= new IdentType(this);
                    }
                }
                return __AuthorID;
            }
            set {
                __AuthorID = value;
                if (__AuthorID != null) {
                    __AuthorID._DeserializeFixParents(this);
                }
            }
        }
        // Original author as an AuthorType child, following the same lazy creation and fix-up as
        // AuthorID.
        private AuthorType __OriginalAuthor;
        /// <summary>
        /// OriginalAuthor
        /// </summary>
        [global::System.Xml.Serialization.XmlElementAttribute("OriginalAuthor", Form=global::System.Xml.Schema.XmlSchemaForm.Qualified)]
        public AuthorType OriginalAuthor {
            get {
                if (this._AltatecOpts.DefaultCreate) {
                    if (__OriginalAuthor == null) {
                        __OriginalAuthor= new AuthorType(this);
                    }
                }
                return __OriginalAuthor;
            }
            set {
                __OriginalAuthor = value;
                if (__OriginalAuthor != null) {
                    __OriginalAuthor._DeserializeFixParents(this);
                }
            }
        }
        // External consultant text. A get filter may replace what is returned without changing the
        // stored field.
        private string __ExternalConsultant;
        /// <summary>
        /// ExternalConsultant
        /// </summary>
        public string ExternalConsultant {
            get {
                if (this._AltatecOpts.Filters.GetFilter == null) {
                    return __ExternalConsultant;
                }
                else {
                    return (string)this._AltatecOpts.Filters.GetFilter(this, "ExternalConsultant", __ExternalConsultant);
                }
            }
            set {
                object __itemToSet = this.SetFilter(value, "ExternalConsultant");
                if (__itemToSet != null)
                    this.__ExternalConsultant = (string)__itemToSet;
            }
        }
        // Display term text; its IsDefined check below looks at the raw field, not the filtered
        // value.
        private string __DisplayTerm;
        /// <summary>
        /// DisplayTerm
        /// </summary>
        public string DisplayTerm {
            get {
                if (this._AltatecOpts.Filters.GetFilter == null) {
                    return __DisplayTerm;
                }
                else {
                    return (string)this._AltatecOpts.Filters.GetFilter(this, "DisplayTerm", __DisplayTerm);
                }
            }
            set {
                object __itemToSet = this.SetFilter(value, "DisplayTerm");
                if (__itemToSet != null)
                    this.__DisplayTerm = (string)__itemToSet;
            }
        }
        // Free descriptive text, using the same filter-and-store pattern as the other strings.
        private string __DescriptiveText;
        /// <summary>
        /// DescriptiveText
        /// </summary>
        public string DescriptiveText {
            get {
                if (this._AltatecOpts.Filters.GetFilter == null) {
                    return __DescriptiveText;
                }
                else {
                    return (string)this._AltatecOpts.Filters.GetFilter(this, "DescriptiveText", __DescriptiveText);
                }
            }
            set {
                object __itemToSet = this.SetFilter(value, "DescriptiveText");
                if (__itemToSet != null)
                    this.__DescriptiveText = (string)__itemToSet;
            }
        }
        // Like Sequence, an integer-typed element held as a string. PolicyID below uses the same
        // form.
        private string __DataSource;
        /// <summary>
        /// DataSource
        /// </summary>
        [global::System.Xml.Serialization.XmlElementAttribute(DataType="integer", Form=global::System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string DataSource {
            get {
                if (this._AltatecOpts.Filters.GetFilter == null) {
                    return __DataSource;
                }
                else {
                    return (string)this._AltatecOpts.Filters.GetFilter(this, "DataSource", __DataSource);
                }
            }
            set {
                object __itemToSet = this.SetFilter(value, "DataSource");
                if (__itemToSet != null)
                    this.__DataSource = (string)__itemToSet;
            }
        }
        // Policy identifier text, written as XML integer; the value is stored as given after the
        // set filter.
        private string __PolicyID;
        /// <summary>
        /// PolicyID
        /// </summary>
        [global::System.Xml.Serialization.XmlElementAttribute(DataType="integer", Form=global::System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string PolicyID {
            get {
                if (this._AltatecOpts.Filters.GetFilter == null) {
                    return __PolicyID;
                }
                else {
                    return (string)this._AltatecOpts.Filters.GetFilter(this, "PolicyID", __PolicyID);
                }
            }
            set {
                object __itemToSet = this.SetFilter(value, "PolicyID");
                if (__itemToSet != null)
                    this.__PolicyID = (string)__itemToSet;
            }
        }
        /// <summary>
        /// Get xml for this object
        /// </summary>
        public override string Xml {
            get {
                // Serializes with the runtime type, so a derived item listed in XmlInclude is
                // written with its own members rather than only these base fields.
                return global::Altatec.MessageFramework.Xml.EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }
        /// <summary>
        /// Create an instance from xml
        /// </summary>
        public static global::Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.ItemBaseType FromXml(string Xml) {
            // Parses the text as this type and then runs _DeserializeFixParents with null, since
            // the parsed object has no parent.
            ItemBaseType __myObject = (ItemBaseType)global::Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(ItemBaseType));
            __myObject._DeserializeFixParents(null);
            return __myObject;
        }
        /// <summary>
        /// Create an instance from xml
        /// </summary>
        public static global::Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.ItemBaseType FromXml(string Xml, global::Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            ItemBaseType __myObject = (ItemBaseType)global::Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(ItemBaseType));
            // The options are attached before _DeserializeFixParents, so that pass's SetFilter
            // check uses them. Filters therefore see the parsed scalar values once, in that pass,
            // rather than while the serializer fills the fields.
            __myObject._AltatecOpts = xmlOptions;
            __myObject._DeserializeFixParents(null);
            return __myObject;
        }
        /// <summary>
        /// Create an instance from legacy xml
        /// </summary>
        public static global::Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.ItemBaseType FromLegacyXml(string Xml, global::Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            // The instance is created with the options first and then filled in place by the
            // legacy reader, so setters run under those options during loading.
            ItemBaseType __myObject = new ItemBaseType(xmlOptions);
            global::Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, __myObject);
            return __myObject;
        }
        /// <summary>
        /// Create an instance from legacy xml
        /// </summary>
        public static global::Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.ItemBaseType FromLegacyXml(string Xml) {
            // Without options, DefaultCreate is on and DefaultAttributes is off, so after loading,
            // reads of unset author children return new empty objects.
            ItemBaseType __myObject = new ItemBaseType(true, false);
            global::Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, __myObject);
            return __myObject;
        }
        /// <summary>
        /// Initialize attribute variables
        /// </summary>
        public override void InitAttrs() {
            // Adds no attribute defaults of its own; only the inherited initialization runs.
            base.InitAttrs();
        }
        /// <summary>
        /// Clear all attribute flags
        /// </summary>
        public override void ClearAttributes() {
            base.ClearAttributes();
            // DatePartSpecified is the only flag this level owns. Resetting it here makes a fresh
            // item omit DatePart until a value is set.
            DatePartSpecified = false;
        }
        /// <summary>
        /// Construct a new Solrino element
        /// </summary>
        public ItemBaseType(global::Altatec.MessageFramework.Xml.IEmfXML parentObj) :
            base(parentObj) {
            // Flags are cleared before InitAttrs, so initialization starts from a cleared state.
            // The other constructors keep the same order.
            ClearAttributes();
            InitAttrs();
        }
        /// <summary>
        /// Construct a new Solrino element
        /// </summary>
        public ItemBaseType(global::Altatec.MessageFramework.Xml.EmfXmlOptions opts) :
            base(opts) {
            ClearAttributes();
            InitAttrs();
        }
        /// <summary>
        /// Construct a new Solrino element
        /// </summary>
        public ItemBaseType() :
            base((global::Altatec.MessageFramework.Xml.IEmfXML)null) {
            ClearAttributes();
            InitAttrs();
        }
        /// <summary>
        /// Construct a new Solrino element including default creation
        /// </summary>
        public ItemBaseType(bool DefaultCreate, bool DefaultAttributes)
            : base((global::Altatec.MessageFramework.Xml.IEmfXML)null) {
            // The options are set before ClearAttributes and InitAttrs, so both overrides and
            // later lazy getters see them.
            this._AltatecOpts.DefaultCreate = DefaultCreate;
            this._AltatecOpts.DefaultAttributes = DefaultAttributes;
            ClearAttributes();
            InitAttrs();
        }
        /// <summary>
        /// Fix up the parent nodes for this element
        /// </summary>
        public override void _DeserializeFixParents(global::Altatec.MessageFramework.Xml.IEmfXML parentObj) {
            // The inherited fields are fixed up first, then each non-null author child is given
            // this object.
            base._DeserializeFixParents(parentObj);
            if (__AuthorID != null) {
                __AuthorID._DeserializeFixParents(this);
            }
            if (__OriginalAuthor != null) {
                __OriginalAuthor._DeserializeFixParents(this);
            }
            // When a set filter exists, each scalar is reassigned to itself through its setter, so
            // values placed by the serializer pass through the filter too. A field the filter
            // rejects keeps its parsed value, because the setter ignores a null result.
            if (this._AltatecOpts.Filters.SetFilter != null) {
                // DatePart is replayed only when it was specified. Its setter sets
                // DatePartSpecified from the filter's result and would otherwise mark the default
                // 0 as present.
                if (DatePartSpecified)
                    DatePart = __DatePart;
                DisplayTerm = __DisplayTerm;
                PolicyID = __PolicyID;
                ExternalConsultant = __ExternalConsultant;
                Sequence = __Sequence;
                DescriptiveText = __DescriptiveText;
                DataSource = __DataSource;
                AssignedTime = __AssignedTime;
                AssignedDate = __AssignedDate;
            }
        }
        /// <summary>
        /// AuthorID Defined
        /// </summary>
        public bool AuthorID_IsDefined {
            get {
                // Null means undefined; otherwise the child's own _IsDefined decides. The raw
                // field is read, so no child is created by this check.
                if (__AuthorID == null) return false;
                else if (typeof(global::System.ValueType).IsInstanceOfType(__AuthorID)) return true;
                else return ((global::Altatec.MessageFramework.Xml.IEmfXML)__AuthorID)._IsDefined();
            }
        }
        /// <summary>
        /// ExternalConsultant Defined
        /// </summary>
        public bool ExternalConsultant_IsDefined {
            get {
                // A scalar text field counts as defined whenever the stored field is non-null,
                // even when it holds an empty string. The raw field is checked, not the filtered
                // getter value.
                return (__ExternalConsultant != null);
            }
        }
        /// <summary>
        /// Sequence Defined
        /// </summary>
        public bool Sequence_IsDefined {
            // Defined as soon as any non-null text is stored, whether or not it parses as an
            // integer.
            get {
                return (__Sequence != null);
            }
        }
        /// <summary>
        /// OriginalAuthor Defined
        /// </summary>
        public bool OriginalAuthor_IsDefined {
            get {
                if (__OriginalAuthor == null) return false;
                else if (typeof(global::System.ValueType).IsInstanceOfType(__OriginalAuthor)) return true;
                else return ((global::Altatec.MessageFramework.Xml.IEmfXML)__OriginalAuthor)._IsDefined();
            }
        }
        /// <summary>
        /// AssignedDate Defined
        /// </summary>
        public bool AssignedDate_IsDefined {
            get {
                // Reports on the stored date text only; a get filter that invents a value does not
                // make this true.
                return (__AssignedDate != null);
            }
        }
        /// <summary>
        /// AssignedTime Defined
        /// </summary>
        public bool AssignedTime_IsDefined {
            get {
                return (__AssignedTime != null);
            }
        }
        /// <summary>
        /// PolicyID Defined
        /// </summary>
        public bool PolicyID_IsDefined {
            get {
                return (__PolicyID != null);
            }
        }
        /// <summary>
        /// DescriptiveText Defined
        /// </summary>
        public bool DescriptiveText_IsDefined {
            get {
                return (__DescriptiveText != null);
            }
        }
        /// <summary>
        /// DisplayTerm Defined
        /// </summary>
        public bool DisplayTerm_IsDefined {
            get {
                return (__DisplayTerm != null);
            }
        }
        /// <summary>
        /// DataSource Defined
        /// </summary>
        public bool DataSource_IsDefined {
            get {
                // Same non-null test as the other integer-typed strings, PolicyID and Sequence.
                return (__DataSource != null);
            }
        }
    }
}
