/*
 * Holds a coded record item that extends ItemBaseType with a Code, a TermID, a Problem and three
 * lists: qualifiers, problem links and referral links. A single child element is created on first
 * read only when the DefaultCreate option is on. Each list instead has two views over one backing
 * collection: an array property that the XML serializer reads and writes, and a collection
 * property for code, which creates itself on demand. Every setter passes a non-null child to its
 * _DeserializeFixParents with this object as the argument, and the FromXml factories run the same
 * pass over all children after parsing. The XmlInclude list lets XmlSerializer accept the listed
 * derived item types wherever this type is declared, and the _IsDefined properties report which
 * children hold data.
 */
namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38 {
    /// <summary>
    /// CodedItemBaseType
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.XmlIncludeAttribute(typeof(Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.AlertType))]
    [global::System.Xml.Serialization.XmlIncludeAttribute(typeof(Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.TestRequestType))]
    [global::System.Xml.Serialization.XmlIncludeAttribute(typeof(Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.AttachmentType))]
    [global::System.Xml.Serialization.XmlIncludeAttribute(typeof(Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.AllergyType))]
    [global::System.Xml.Serialization.XmlIncludeAttribute(typeof(Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.ReferralType))]
    [global::System.Xml.Serialization.XmlIncludeAttribute(typeof(Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.DiaryType))]
    [global::System.Xml.Serialization.XmlIncludeAttribute(typeof(Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.EventType))]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
    public class CodedItemBaseType : global::Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.ItemBaseType {
        /// <summary>
        /// Backing field for Code. It stays null until it is assigned, filled by deserialization,
        /// or read through the getter while DefaultCreate is on.
        /// </summary>
        private global::Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.StringCodeType __Code;
        /// <summary>
        /// Code
        /// </summary>
        [global::System.Xml.Serialization.XmlElementAttribute("Code", Form=global::System.Xml.Schema.XmlSchemaForm.Qualified)]
        public StringCodeType Code {
            get {
                // Lazy creation depends on the options. With DefaultCreate false, a Code that was
                // never set reads as null, so callers must check for null. With it true, the first
                // read builds an empty StringCodeType constructed with this object, and later
                // reads return that same instance.
                if (this._AltatecOpts.DefaultCreate) {
                    if (__Code == null) {
                        __Code= new StringCodeType(this);
                    }
                }
                return __Code;
            }
            set {
                // Assigning null only clears the element. A non-null value is stored first and is
                // then passed to its own _DeserializeFixParents with this object, the same step
                // FromXml applies to every child after parsing.
                __Code = value;
                if (__Code != null) {
                    __Code._DeserializeFixParents(this);
                }
            }
        }
        /// <summary>
        /// Backing field for TermID, handled like Code: it is created on read only under
        /// DefaultCreate and is fixed up on assignment.
        /// </summary>
        private global::Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.StringCodeType __TermID;
        /// <summary>
        /// TermID
        /// </summary>
        [global::System.Xml.Serialization.XmlElementAttribute("TermID", Form=global::System.Xml.Schema.XmlSchemaForm.Qualified)]
        public StringCodeType TermID {
            get {
                if (this._AltatecOpts.DefaultCreate) {
                    if (__TermID == null) {
                        __TermID= new StringCodeType(this);
                    }
                }
                return __TermID;
            }
            set {
                __TermID = value;
                if (__TermID != null) {
                    __TermID._DeserializeFixParents(this);
                }
            }
        }
        /// <summary>
        /// One backing field serves both the _QualifierList array view and the QualifierList
        /// collection view. Assigning through either view replaces what the other one returns.
        /// </summary>
        private global::Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.QualifierTypeCollection __QualifierList;
        /// <summary>
        /// QualifierList
        /// </summary>
        [global::System.Xml.Serialization.XmlArrayAttribute("QualifierList")]
        [global::System.Xml.Serialization.XmlArrayItemAttribute("Qualifier", IsNullable=false)]
        public Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.QualifierType[] _QualifierList {
            get {
                // Each read converts the current backing collection through
                // QualifierTypeCollection.ToArray, so the serializer sees whatever the collection
                // holds at the moment of output.
                return QualifierTypeCollection.ToArray(__QualifierList);
            }
            set {
                // On deserialization the serializer assigns the parsed array here. FromArray wraps
                // it into the backing collection, and a non-null result is then fixed up with this
                // object as the argument.
                __QualifierList = QualifierTypeCollection.FromArray(value);
                if (__QualifierList != null) {
                    __QualifierList._DeserializeFixParents(this);
                }
            }
        }
        /// <summary>
        /// QualifierList
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public global::Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.QualifierTypeCollection QualifierList {
            get {
                // Unlike Code, this view creates an empty collection on first read whatever
                // DefaultCreate says, so a read never returns null. The read also makes the
                // backing field non-null, so QualifierList_IsDefined then depends on the
                // collection's own _IsDefined instead of returning false at once.
                if (__QualifierList == null) {
                    __QualifierList= new QualifierTypeCollection(this);
                }
                return __QualifierList;
            }
            set {
                __QualifierList = value;
                if (__QualifierList != null) {
                    __QualifierList._DeserializeFixParents(this);
                }
            }
        }
        /// <summary>
        /// Backing field for Problem, following the Code pattern: it is created on read only under
        /// DefaultCreate and is fixed up on assignment.
        /// </summary>
        private global::Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.ProblemType __Problem;
        /// <summary>
        /// Problem
        /// </summary>
        [global::System.Xml.Serialization.XmlElementAttribute("Problem", Form=global::System.Xml.Schema.XmlSchemaForm.Qualified)]
        public ProblemType Problem {
            get {
                if (this._AltatecOpts.DefaultCreate) {
                    if (__Problem == null) {
                        __Problem= new ProblemType(this);
                    }
                }
                return __Problem;
            }
            set {
                __Problem = value;
                if (__Problem != null) {
                    __Problem._DeserializeFixParents(this);
                }
            }
        }
        /// <summary>
        /// Backing field shared by the _ProblemLinkList array view and the ProblemLinkList
        /// collection view. It is serialized as a ProblemLinkList element whose items are named
        /// Link.
        /// </summary>
        private global::Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.LinkTypeCollection __ProblemLinkList;
        /// <summary>
        /// ProblemLinkList
        /// </summary>
        [global::System.Xml.Serialization.XmlArrayAttribute("ProblemLinkList")]
        [global::System.Xml.Serialization.XmlArrayItemAttribute("Link", IsNullable=false)]
        public Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.LinkType[] _ProblemLinkList {
            get {
                return LinkTypeCollection.ToArray(__ProblemLinkList);
            }
            set {
                // The parsed array is wrapped by LinkTypeCollection.FromArray and then fixed up,
                // as for the qualifier list.
                __ProblemLinkList = LinkTypeCollection.FromArray(value);
                if (__ProblemLinkList != null) {
                    __ProblemLinkList._DeserializeFixParents(this);
                }
            }
        }
        /// <summary>
        /// ProblemLinkList
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public global::Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.LinkTypeCollection ProblemLinkList {
            get {
                if (__ProblemLinkList == null) {
                    // Created on demand whatever DefaultCreate says, as with QualifierList, so
                    // reading this property always yields a collection.
                    __ProblemLinkList= new LinkTypeCollection(this);
                }
                return __ProblemLinkList;
            }
            set {
                __ProblemLinkList = value;
                if (__ProblemLinkList != null) {
                    __ProblemLinkList._DeserializeFixParents(this);
                }
            }
        }
        /// <summary>
        /// Uses the same array/collection pairing as ProblemLinkList, serialized under
        /// ReferralLinkList. The two link lists hold the same LinkType items but have separate
        /// backing fields, so a link added to one does not appear in the other.
        /// </summary>
        private global::Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.LinkTypeCollection __ReferralLinkList;
        /// <summary>
        /// ReferralLinkList
        /// </summary>
        [global::System.Xml.Serialization.XmlArrayAttribute("ReferralLinkList")]
        [global::System.Xml.Serialization.XmlArrayItemAttribute("Link", IsNullable=false)]
        public Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.LinkType[] _ReferralLinkList {
            get {
                return LinkTypeCollection.ToArray(__ReferralLinkList);
            }
            set {
                __ReferralLinkList = LinkTypeCollection.FromArray(value);
                if (__ReferralLinkList != null) {
                    __ReferralLinkList._DeserializeFixParents(this);
                }
            }
        }
        /// <summary>
        /// ReferralLinkList
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public global::Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.LinkTypeCollection ReferralLinkList {
            get {
                if (__ReferralLinkList == null) {
                    // Created on first read whatever DefaultCreate says, so the result can be
                    // filled in directly without a null check.
                    __ReferralLinkList= new LinkTypeCollection(this);
                }
                return __ReferralLinkList;
            }
            set {
                __ReferralLinkList = value;
                if (__ReferralLinkList != null) {
                    __ReferralLinkList._DeserializeFixParents(this);
                }
            }
        }
        /// <summary>
        /// Get xml for this object
        /// </summary>
        public override string Xml {
            get {
                // Serializes with the runtime type rather than CodedItemBaseType, so an instance
                // of a derived type listed in XmlInclude, such as AllergyType, is written with its
                // own members.
                return global::Altatec.MessageFramework.Xml.EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }
        /// <summary>
        /// Create an instance from xml
        /// </summary>
        public static global::Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.CodedItemBaseType FromXml(string Xml) {
            // Parses the text as this type and then runs _DeserializeFixParents with null, since
            // the parsed object has no parent. That call walks the children and passes this object
            // to each one that is present.
            CodedItemBaseType __myObject = (CodedItemBaseType)global::Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(CodedItemBaseType));
            __myObject._DeserializeFixParents(null);
            return __myObject;
        }
        /// <summary>
        /// Create an instance from xml
        /// </summary>
        public static global::Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.CodedItemBaseType FromXml(string Xml, global::Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            CodedItemBaseType __myObject = (CodedItemBaseType)global::Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(CodedItemBaseType));
            // The options are attached only after parsing. They are therefore in effect for the
            // _DeserializeFixParents pass and for every later property read, but not while the
            // serializer fills the object.
            __myObject._AltatecOpts = xmlOptions;
            __myObject._DeserializeFixParents(null);
            return __myObject;
        }
        /// <summary>
        /// Create an instance from legacy xml
        /// </summary>
        public static global::Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.CodedItemBaseType FromLegacyXml(string Xml, global::Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            // Legacy parsing fills an instance that already exists, so the options are in place
            // from construction. No separate _DeserializeFixParents call is made here.
            CodedItemBaseType __myObject = new CodedItemBaseType(xmlOptions);
            global::Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, __myObject);
            return __myObject;
        }
        /// <summary>
        /// Create an instance from legacy xml
        /// </summary>
        public static global::Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.CodedItemBaseType FromLegacyXml(string Xml) {
            // Without options, the instance is built with DefaultCreate true and DefaultAttributes
            // false. After loading, a read of an unset child such as Code or Problem returns a new
            // empty object instead of null.
            CodedItemBaseType __myObject = new CodedItemBaseType(true, false);
            global::Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, __myObject);
            return __myObject;
        }
        /// <summary>
        /// Initialize attribute variables
        /// </summary>
        public override void InitAttrs() {
            // Adds no attribute defaults at this level; only the base initialization runs.
            base.InitAttrs();
        }
        /// <summary>
        /// Clear all attribute flags
        /// </summary>
        public override void ClearAttributes() {
            base.ClearAttributes();
        }
        /// <summary>
        /// Construct a new Solrino element
        /// </summary>
        public CodedItemBaseType(global::Altatec.MessageFramework.Xml.IEmfXML parentObj) :
            base(parentObj) {
            // Attribute flags are cleared before InitAttrs runs, so initialization always starts
            // from a cleared state. Every constructor here keeps this order.
            ClearAttributes();
            InitAttrs();
        }
        /// <summary>
        /// Construct a new Solrino element
        /// </summary>
        public CodedItemBaseType(global::Altatec.MessageFramework.Xml.EmfXmlOptions opts) :
            base(opts) {
            ClearAttributes();
            InitAttrs();
        }
        /// <summary>
        /// Construct a new Solrino element
        /// </summary>
        public CodedItemBaseType() :
            base((global::Altatec.MessageFramework.Xml.IEmfXML)null) {
            // The parameterless form passes a null parent, which XmlSerializer needs in order to
            // construct the type while parsing.
            ClearAttributes();
            InitAttrs();
        }
        /// <summary>
        /// Construct a new Solrino element including default creation
        /// </summary>
        public CodedItemBaseType(bool DefaultCreate, bool DefaultAttributes)
            : base((global::Altatec.MessageFramework.Xml.IEmfXML)null) {
            // The options are written before ClearAttributes and InitAttrs run, so both overrides,
            // and any lazy getter used afterwards, see the requested DefaultCreate and
            // DefaultAttributes values.
            this._AltatecOpts.DefaultCreate = DefaultCreate;
            this._AltatecOpts.DefaultAttributes = DefaultAttributes;
            ClearAttributes();
            InitAttrs();
        }
        /// <summary>
        /// Fix up the parent nodes for this element
        /// </summary>
        public override void _DeserializeFixParents(global::Altatec.MessageFramework.Xml.IEmfXML parentObj) {
            // Fixes up the inherited part first. It then passes this object to every non-null
            // child, single elements and lists alike, and skips null children so the walk also
            // works on partly filled items.
            base._DeserializeFixParents(parentObj);
            if (__Code != null) {
                __Code._DeserializeFixParents(this);
            }
            if (__ReferralLinkList != null) {
                __ReferralLinkList._DeserializeFixParents(this);
            }
            if (__ProblemLinkList != null) {
                __ProblemLinkList._DeserializeFixParents(this);
            }
            if (__QualifierList != null) {
                __QualifierList._DeserializeFixParents(this);
            }
            if (__Problem != null) {
                __Problem._DeserializeFixParents(this);
            }
            if (__TermID != null) {
                __TermID._DeserializeFixParents(this);
            }
        }
        /// <summary>
        /// QualifierList Defined
        /// </summary>
        public bool QualifierList_IsDefined {
            get {
                // An absent collection is undefined. Otherwise the answer comes from the
                // collection's own _IsDefined, not from the field merely being non-null.
                if (__QualifierList == null) return false;
                else if (typeof(global::System.ValueType).IsInstanceOfType(__QualifierList)) return true;
                else return ((global::Altatec.MessageFramework.Xml.IEmfXML)__QualifierList)._IsDefined();
            }
        }
        /// <summary>
        /// ReferralLinkList Defined
        /// </summary>
        public bool ReferralLinkList_IsDefined {
            get {
                // Same rule for the referral link list: null means undefined, otherwise the
                // collection decides.
                if (__ReferralLinkList == null) return false;
                else if (typeof(global::System.ValueType).IsInstanceOfType(__ReferralLinkList)) return true;
                else return ((global::Altatec.MessageFramework.Xml.IEmfXML)__ReferralLinkList)._IsDefined();
            }
        }
        /// <summary>
        /// TermID Defined
        /// </summary>
        public bool TermID_IsDefined {
            get {
                // Checks the raw TermID field, so it never triggers the lazy creation that the
                // TermID getter would.
                if (__TermID == null) return false;
                else if (typeof(global::System.ValueType).IsInstanceOfType(__TermID)) return true;
                else return ((global::Altatec.MessageFramework.Xml.IEmfXML)__TermID)._IsDefined();
            }
        }
        /// <summary>
        /// ProblemLinkList Defined
        /// </summary>
        public bool ProblemLinkList_IsDefined {
            get {
                // Same rule for the problem link list; reading ProblemLinkList beforehand makes
                // this defer to the collection.
                if (__ProblemLinkList == null) return false;
                else if (typeof(global::System.ValueType).IsInstanceOfType(__ProblemLinkList)) return true;
                else return ((global::Altatec.MessageFramework.Xml.IEmfXML)__ProblemLinkList)._IsDefined();
            }
        }
        /// <summary>
        /// Problem Defined
        /// </summary>
        public bool Problem_IsDefined {
            get {
                // Reads the backing field directly, so asking this question never creates a
                // Problem even when DefaultCreate is on.
                if (__Problem == null) return false;
                else if (typeof(global::System.ValueType).IsInstanceOfType(__Problem)) return true;
                else return ((global::Altatec.MessageFramework.Xml.IEmfXML)__Problem)._IsDefined();
            }
        }
        /// <summary>
        /// Code Defined
        /// </summary>
        public bool Code_IsDefined {
            get {
                // Null means undefined; otherwise the StringCodeType reports through its own
                // _IsDefined.
                if (__Code == null) return false;
                else if (typeof(global::System.ValueType).IsInstanceOfType(__Code)) return true;
                else return ((global::Altatec.MessageFramework.Xml.IEmfXML)__Code)._IsDefined();
            }
        }
    }
}
