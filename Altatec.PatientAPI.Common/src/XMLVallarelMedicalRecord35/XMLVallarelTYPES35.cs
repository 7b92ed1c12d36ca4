/*
 * Holds XML-serializable wrapper types for a medical record schema: four list types that each own
 * one typed collection of repeated child elements, and a registration status type that combines a
 * single current-status element with two history lists. Each type exposes its children twice, as
 * an array property that the standard XmlSerializer reads and writes and as a collection property
 * for code, and both routes hand the collection a back-reference to its owner. The static FromXml
 * methods deserialize a string and then walk the tree with _DeserializeFixParents so each child is
 * linked to its owner. FromLegacyXml instead builds an empty instance first and lets the legacy
 * reader fill it. Every constructor runs ClearAttributes before InitAttrs.
 */
namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35 {
    
    
    
    /// <summary>
    /// Wraps a repeated Attachment element; the list has no attributes beyond its base type's,
    /// since its ClearAttributes and InitAttrs overrides only call the base.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
    [global::System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord", IsNullable=true)]
    public class AttachmentListType : Altatec.MessageFramework.Xml.EmfXmlBaseType {
        
        /// <summary>
        /// Backing store shared by _Attachment and Attachment; it stays null until one of them
        /// assigns it or the Attachment getter creates it, and Attachment_IsDefined uses that null
        /// to tell an untouched list from one that was set up.
        /// </summary>
        private AttachmentTypeCollection __Attachment;
        
        /// <summary>
        /// Serializer-facing view: each array item becomes one qualified Attachment element
        /// directly under this list with no wrapper element, while the collection view is kept out
        /// of serialization by the XmlIgnore on Attachment.
        /// </summary>
        [global::System.Xml.Serialization.XmlElementAttribute("Attachment", Form=global::System.Xml.Schema.XmlSchemaForm.Qualified)]
        public AttachmentType[] _Attachment {
            get {
                // Reads the raw field rather than the Attachment property, so serializing a list
                // that was never touched does not create an empty collection as a side effect.
                return AttachmentTypeCollection.ToArray(this.__Attachment);
            }
            set {
                // The deserializer assigns the whole array here; the collection built from it is
                // then re-linked so its items point back to this list.
                this.__Attachment = AttachmentTypeCollection.FromArray(value);
                if (this.__Attachment != null)
                {
                    this.__Attachment._DeserializeFixParents(this);
                }
            }
        }
        
        /// <summary>
        /// Code-facing view of the same items; reading it never returns null because a missing
        /// collection is created with this list as its parent.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public AttachmentTypeCollection Attachment {
            get {
                // After this lazy creation the field is no longer null, so Attachment_IsDefined
                // stops returning false outright and defers to the collection's own _IsDefined.
                if (this.__Attachment == null)
                {
                    this.__Attachment = new AttachmentTypeCollection(this);
                }
                return this.__Attachment;
            }
            set {
                // An assigned collection is re-parented to this list; assigning null empties the
                // field and skips re-parenting, and the next read of Attachment creates a fresh
                // collection.
                this.__Attachment = value;
                if (this.__Attachment != null)
                {
                    this.__Attachment._DeserializeFixParents(this);
                }
            }
        }
        
        /// <summary>
        /// Serializes using the runtime type, so a subclass is written as itself rather than as
        /// AttachmentListType.
        /// </summary>
        public virtual string Xml {
            get {
                return Altatec.MessageFramework.Xml.EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }
        
        /// <summary>
        /// Hides the base class's static FromXml with a version typed to this class; the cast
        /// succeeds because the serializer is asked for exactly this type.
        /// </summary>
        public new static AttachmentListType FromXml(string Xml)
        {
            AttachmentListType obj = ((AttachmentListType)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(AttachmentListType))));
            // Starts the parent walk at the root: this object gets a null parent and its
            // attachment collection is re-linked to it, which marks the result as a top-level
            // object.
            obj._DeserializeFixParents(null);
            return obj;
        }
        
        public new static AttachmentListType FromXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions)
        {
            AttachmentListType obj = ((AttachmentListType)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(AttachmentListType))));
            // The caller's options are attached only after the serializer has built the object, so
            // they were not in effect during deserialization itself, but they are set before the
            // parent walk runs.
            obj._AltatecOpts = xmlOptions;
            obj._DeserializeFixParents(null);
            return obj;
        }
        
        public static AttachmentListType FromLegacyXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions)
        {
            // Unlike FromXml, the instance exists first with the caller's options and the legacy
            // reader fills it in place; no explicit parent walk follows here.
            AttachmentListType obj = new AttachmentListType(xmlOptions);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, obj);
            return obj;
        }
        
        public new static AttachmentListType FromLegacyXml(string Xml)
        {
            // Without options, legacy parsing uses the flag constructor with DefaultCreate true
            // and DefaultAttributes false.
            AttachmentListType obj = new AttachmentListType(true, false);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, obj);
            return obj;
        }
        
        /// <summary>
        /// Each constructor calls this right after ClearAttributes, so an override runs on an
        /// object whose attributes were just reset.
        /// </summary>
        public override void InitAttrs()
        {
            // Call base implementation
            base.InitAttrs();
        }

        public override void ClearAttributes()
        {
            base.ClearAttributes();
        }
        
        /// <summary>
        /// Child constructor: the base receives the parent link, then attributes are reset and
        /// initialised.
        /// </summary>
        public AttachmentListType(Altatec.MessageFramework.Xml.IEmfXML parentObj) : 
                base(parentObj)
        {
            this.ClearAttributes();
            this.InitAttrs();
        }

        public AttachmentListType(Altatec.MessageFramework.Xml.EmfXmlOptions opts) : 
                base(opts)
        {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        /// <summary>
        /// Root constructor: the base receives null as parent.
        /// </summary>
        public AttachmentListType() : 
                base(null)
        {
            this.ClearAttributes();
            this.InitAttrs();
        }

        public AttachmentListType(bool DefaultCreate, bool DefaultAttributes) : 
                base(null)
        {
            // The flags are written onto the options object that the base constructor set up,
            // before ClearAttributes and InitAttrs run, so both already see them.
            this._AltatecOpts.DefaultCreate=DefaultCreate;
            this._AltatecOpts.DefaultAttributes=DefaultAttributes;
            this.ClearAttributes();
            this.InitAttrs();
        }

/// <summary>
/// Re-links the tree after deserialization or reassignment: the base records the given parent
/// first, then the attachment collection is pointed back at this list.
/// </summary>
public override void _DeserializeFixParents(Altatec.MessageFramework.Xml.IEmfXML parentObj)
{
    base._DeserializeFixParents(parentObj);
    if (this.__Attachment != null)
    {
        this.__Attachment._DeserializeFixParents(this);
    }
}

public bool  Attachment_IsDefined
{ 
	get {
		// Reports false when the collection was never created or assigned; otherwise the answer
		// comes from the collection's own _IsDefined, so merely reading Attachment hands the check
		// over to the collection.
		if (this.__Attachment == null)
			return false;
		else if (this.__Attachment != null)
			return ((Altatec.MessageFramework.Xml.IEmfXML)this.__Attachment)._IsDefined();
		else 
			return true;
	}
}
    }
                    
    /// <summary>
    /// Same shape as AttachmentListType, holding repeated Diary elements directly under the list
    /// element.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
    [global::System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord", IsNullable=true)]
    public class DiaryListType : Altatec.MessageFramework.Xml.EmfXmlBaseType {
        
        /// <summary>
        /// Null until assigned through _Diary or Diary or lazily created by the Diary getter;
        /// Diary_IsDefined relies on that null.
        /// </summary>
        private DiaryTypeCollection __Diary;
        
        [global::System.Xml.Serialization.XmlElementAttribute("Diary", Form=global::System.Xml.Schema.XmlSchemaForm.Qualified)]
        public DiaryType[] _Diary {
            get {
                // Uses the raw field so serialization never triggers the lazy creation in the
                // Diary getter.
                return DiaryTypeCollection.ToArray(this.__Diary);
            }
            set {
                this.__Diary = DiaryTypeCollection.FromArray(value);
                if (this.__Diary != null)
                {
                    // Items arriving from the deserializer are re-linked to this list as their
                    // parent.
                    this.__Diary._DeserializeFixParents(this);
                }
            }
        }
        
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public DiaryTypeCollection Diary {
            get {
                if (this.__Diary == null)
                {
                    // Creates an empty collection owned by this list, so callers can add diary
                    // entries without a null check.
                    this.__Diary = new DiaryTypeCollection(this);
                }
                return this.__Diary;
            }
            set {
                this.__Diary = value;
                if (this.__Diary != null)
                {
                    this.__Diary._DeserializeFixParents(this);
                }
            }
        }
        
        public virtual string Xml {
            get {
                return Altatec.MessageFramework.Xml.EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }
        
        public new static DiaryListType FromXml(string Xml)
        {
            // The parameter name shadows the instance Xml property inside this static method; it
            // is simply the input string.
            DiaryListType obj = ((DiaryListType)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(DiaryListType))));
            // Sets this object as the root of the parent chain and re-links its diary collection.
            obj._DeserializeFixParents(null);
            return obj;
        }
        
        public new static DiaryListType FromXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions)
        {
            DiaryListType obj = ((DiaryListType)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(DiaryListType))));
            // Options replace the deserialized object's options after the fact and are in place
            // before the parent walk.
            obj._AltatecOpts = xmlOptions;
            obj._DeserializeFixParents(null);
            return obj;
        }
        
        public static DiaryListType FromLegacyXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions)
        {
            DiaryListType obj = new DiaryListType(xmlOptions);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, obj);
            return obj;
        }
        
        public new static DiaryListType FromLegacyXml(string Xml)
        {
            // Same legacy defaults as the other list types: DefaultCreate true, DefaultAttributes
            // false.
            DiaryListType obj = new DiaryListType(true, false);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, obj);
            return obj;
        }
        
        public override void InitAttrs()
        {
            // Call base implementation
            base.InitAttrs();
        }

        public override void ClearAttributes()
        {
            base.ClearAttributes();
        }
        
        public DiaryListType(Altatec.MessageFramework.Xml.IEmfXML parentObj) : 
                base(parentObj)
        {
            this.ClearAttributes();
            this.InitAttrs();
        }

        public DiaryListType(Altatec.MessageFramework.Xml.EmfXmlOptions opts) : 
                base(opts)
        {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public DiaryListType() : 
                base(null)
        {
            this.ClearAttributes();
            this.InitAttrs();
        }

        public DiaryListType(bool DefaultCreate, bool DefaultAttributes) : 
                base(null)
        {
            // Options are set before the attribute reset so ClearAttributes and InitAttrs observe
            // them.
            this._AltatecOpts.DefaultCreate=DefaultCreate;
            this._AltatecOpts.DefaultAttributes=DefaultAttributes;
            this.ClearAttributes();
            this.InitAttrs();
        }

public override void _DeserializeFixParents(Altatec.MessageFramework.Xml.IEmfXML parentObj)
{
    // Base parent link first, then the diary collection is re-linked to this object.
    base._DeserializeFixParents(parentObj);
    if (this.__Diary != null)
    {
        this.__Diary._DeserializeFixParents(this);
    }
}

public bool  Diary_IsDefined
{ 
	get {
		// False only when no collection exists; a created collection, even an empty one, is judged
		// by its own _IsDefined.
		if (this.__Diary == null)
			return false;
		else if (this.__Diary != null)
			return ((Altatec.MessageFramework.Xml.IEmfXML)this.__Diary)._IsDefined();
		else 
			return true;
	}
}
    }
                    
    /// <summary>
    /// Same shape as the other list types, holding repeated Alert elements directly under the list
    /// element.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
    [global::System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord", IsNullable=true)]
    public class AlertListType : Altatec.MessageFramework.Xml.EmfXmlBaseType {
        
        /// <summary>
        /// Null until set through either property or created by the Alert getter; Alert_IsDefined
        /// relies on that null.
        /// </summary>
        private AlertTypeCollection __Alert;
        
        [global::System.Xml.Serialization.XmlElementAttribute("Alert", Form=global::System.Xml.Schema.XmlSchemaForm.Qualified)]
        public AlertType[] _Alert {
            get {
                return AlertTypeCollection.ToArray(this.__Alert);
            }
            set {
                // Called by the deserializer with the parsed array; the resulting collection's
                // items are re-linked to this list.
                this.__Alert = AlertTypeCollection.FromArray(value);
                if (this.__Alert != null)
                {
                    this.__Alert._DeserializeFixParents(this);
                }
            }
        }
        
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public AlertTypeCollection Alert {
            get {
                // Lazy creation gives code a usable collection but makes Alert_IsDefined defer to
                // the collection instead of returning false.
                if (this.__Alert == null)
                {
                    this.__Alert = new AlertTypeCollection(this);
                }
                return this.__Alert;
            }
            set {
                this.__Alert = value;
                if (this.__Alert != null)
                {
                    this.__Alert._DeserializeFixParents(this);
                }
            }
        }
        
        public virtual string Xml {
            get {
                return Altatec.MessageFramework.Xml.EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }
        
        public new static AlertListType FromXml(string Xml)
        {
            // Deserializes with default options, then runs the parent walk from this root.
            AlertListType obj = ((AlertListType)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(AlertListType))));
            obj._DeserializeFixParents(null);
            return obj;
        }
        
        public new static AlertListType FromXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions)
        {
            AlertListType obj = ((AlertListType)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(AlertListType))));
            // Assigned after deserialization, so only later behaviour of this object sees these
            // options.
            obj._AltatecOpts = xmlOptions;
            obj._DeserializeFixParents(null);
            return obj;
        }
        
        public static AlertListType FromLegacyXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions)
        {
            // The instance is built with the given options before the legacy reader populates it.
            AlertListType obj = new AlertListType(xmlOptions);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, obj);
            return obj;
        }
        
        public new static AlertListType FromLegacyXml(string Xml)
        {
            AlertListType obj = new AlertListType(true, false);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, obj);
            return obj;
        }
        
        public override void InitAttrs()
        {
            // Call base implementation
            base.InitAttrs();
        }

        public override void ClearAttributes()
        {
            base.ClearAttributes();
        }
        
        public AlertListType(Altatec.MessageFramework.Xml.IEmfXML parentObj) : 
                base(parentObj)
        {
            this.ClearAttributes();
            this.InitAttrs();
        }

        public AlertListType(Altatec.MessageFramework.Xml.EmfXmlOptions opts) : 
                base(opts)
        {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public AlertListType() : 
                base(null)
        {
            this.ClearAttributes();
            this.InitAttrs();
        }

        public AlertListType(bool DefaultCreate, bool DefaultAttributes) : 
                base(null)
        {
            // Flag values go onto the base's options before attributes are reset and initialised.
            this._AltatecOpts.DefaultCreate=DefaultCreate;
            this._AltatecOpts.DefaultAttributes=DefaultAttributes;
            this.ClearAttributes();
            this.InitAttrs();
        }

public override void _DeserializeFixParents(Altatec.MessageFramework.Xml.IEmfXML parentObj)
{
    base._DeserializeFixParents(parentObj);
    // Base records the parent, then the alert collection is re-linked to this object.
    if (this.__Alert != null)
    {
        this.__Alert._DeserializeFixParents(this);
    }
}

public bool  Alert_IsDefined
{ 
	get {
		// False when the collection was never created; otherwise delegates to the collection's
		// _IsDefined.
		if (this.__Alert == null)
			return false;
		else if (this.__Alert != null)
			return ((Altatec.MessageFramework.Xml.IEmfXML)this.__Alert)._IsDefined();
		else 
			return true;
	}
}
    }
                    
    /// <summary>
    /// Same list shape, but the element name differs from the item type: each child is a
    /// TestRequestDetail element holding a TestRequestType.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
    [global::System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord", IsNullable=true)]
    public class TestRequestListType : Altatec.MessageFramework.Xml.EmfXmlBaseType {
        
        /// <summary>
        /// Null until assigned or lazily created; TestRequestDetail_IsDefined relies on that null.
        /// </summary>
        private TestRequestTypeCollection __TestRequestDetail;
        
        /// <summary>
        /// Items are written as qualified TestRequestDetail elements directly under this list, with
        /// no wrapper element.
        /// </summary>
        [global::System.Xml.Serialization.XmlElementAttribute("TestRequestDetail", Form=global::System.Xml.Schema.XmlSchemaForm.Qualified)]
        public TestRequestType[] _TestRequestDetail {
            get {
                return TestRequestTypeCollection.ToArray(this.__TestRequestDetail);
            }
            set {
                // The parsed array becomes a collection whose items are re-linked to this list.
                this.__TestRequestDetail = TestRequestTypeCollection.FromArray(value);
                if (this.__TestRequestDetail != null)
                {
                    this.__TestRequestDetail._DeserializeFixParents(this);
                }
            }
        }
        
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public TestRequestTypeCollection TestRequestDetail {
            get {
                if (this.__TestRequestDetail == null)
                {
                    // Creates an empty collection parented to this list on first read.
                    this.__TestRequestDetail = new TestRequestTypeCollection(this);
                }
                return this.__TestRequestDetail;
            }
            set {
                this.__TestRequestDetail = value;
                if (this.__TestRequestDetail != null)
                {
                    this.__TestRequestDetail._DeserializeFixParents(this);
                }
            }
        }
        
        public virtual string Xml {
            get {
                return Altatec.MessageFramework.Xml.EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }
        
        public new static TestRequestListType FromXml(string Xml)
        {
            TestRequestListType obj = ((TestRequestListType)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(TestRequestListType))));
            // Makes the deserialized object the root of the parent chain and re-links its
            // children.
            obj._DeserializeFixParents(null);
            return obj;
        }
        
        public new static TestRequestListType FromXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions)
        {
            TestRequestListType obj = ((TestRequestListType)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(TestRequestListType))));
            // Options are attached after deserialization, before the parent walk.
            obj._AltatecOpts = xmlOptions;
            obj._DeserializeFixParents(null);
            return obj;
        }
        
        public static TestRequestListType FromLegacyXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions)
        {
            TestRequestListType obj = new TestRequestListType(xmlOptions);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, obj);
            return obj;
        }
        
        public new static TestRequestListType FromLegacyXml(string Xml)
        {
            // Legacy parsing without options uses DefaultCreate true and DefaultAttributes false.
            TestRequestListType obj = new TestRequestListType(true, false);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, obj);
            return obj;
        }
        
        public override void InitAttrs()
        {
            // Call base implementation
            base.InitAttrs();
        }

        public override void ClearAttributes()
        {
            base.ClearAttributes();
        }
        
        public TestRequestListType(Altatec.MessageFramework.Xml.IEmfXML parentObj) : 
                base(parentObj)
        {
            this.ClearAttributes();
            this.InitAttrs();
        }

        public TestRequestListType(Altatec.MessageFramework.Xml.EmfXmlOptions opts) : 
                base(opts)
        {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public TestRequestListType() : 
                base(null)
        {
            this.ClearAttributes();
            this.InitAttrs();
        }

        public TestRequestListType(bool DefaultCreate, bool DefaultAttributes) : 
                base(null)
        {
            // Flags are applied before ClearAttributes and InitAttrs so both see them.
            this._AltatecOpts.DefaultCreate=DefaultCreate;
            this._AltatecOpts.DefaultAttributes=DefaultAttributes;
            this.ClearAttributes();
            this.InitAttrs();
        }

public override void _DeserializeFixParents(Altatec.MessageFramework.Xml.IEmfXML parentObj)
{
    base._DeserializeFixParents(parentObj);
    if (this.__TestRequestDetail != null)
    {
        // Re-links the test request collection after the base has recorded this object's parent.
        this.__TestRequestDetail._DeserializeFixParents(this);
    }
}

public bool  TestRequestDetail_IsDefined
{ 
	get {
		// False when the collection was never created; otherwise the collection's _IsDefined
		// decides.
		if (this.__TestRequestDetail == null)
			return false;
		else if (this.__TestRequestDetail != null)
			return ((Altatec.MessageFramework.Xml.IEmfXML)this.__TestRequestDetail)._IsDefined();
		else 
			return true;
	}
}
    }
                    
    /// <summary>
    /// Combines one optional CurrentStatus element with two wrapped history lists; unlike the list
    /// types, its single child is created lazily only when the options ask for it.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
    [global::System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord", IsNullable=true)]
    public class RegistrationStatusType : Altatec.MessageFramework.Xml.EmfXmlBaseType {
        
        /// <summary>
        /// Single child; stays null unless set or created by the CurrentStatus getter under
        /// DefaultCreate.
        /// </summary>
        private RegistrationStatusTypeCurrentStatus __CurrentStatus;
        
        private StatusTypeCollection __StatusHistoryList;
        
        private RegistrationHistoryTypeCollection __RegistrationHistoryList;
        
        /// <summary>
        /// Unlike the collections, this one property is both the serializer's view and the code's
        /// view of the current status.
        /// </summary>
        [global::System.Xml.Serialization.XmlElementAttribute("CurrentStatus", Form=global::System.Xml.Schema.XmlSchemaForm.Qualified)]
        public RegistrationStatusTypeCurrentStatus CurrentStatus {
            get {
                // Creates the child only when DefaultCreate is true; with it false the getter
                // returns null until a value is set. For example, an object from
                // FromLegacyXml(string) has DefaultCreate true, so reading CurrentStatus yields a
                // new element parented to this status.
                if ((this._AltatecOpts.DefaultCreate == true)) {
                    if ((this.__CurrentStatus == null)) {
                        this.__CurrentStatus = new RegistrationStatusTypeCurrentStatus(this);
                    }
                }
                return this.__CurrentStatus;
            }
            set {
                // An assigned element is re-parented to this object; null is stored as is.
                this.__CurrentStatus = value;
                if ((this.__CurrentStatus != null))
                {
                    this.__CurrentStatus._DeserializeFixParents(this);
                }
            }
        }
        
        /// <summary>
        /// Unlike the list types, these items sit inside a StatusHistoryList wrapper element with
        /// one StatusHistory element each; IsNullable=false makes null items be skipped rather than
        /// written as nil elements.
        /// </summary>
        [global::System.Xml.Serialization.XmlArrayAttribute("StatusHistoryList")]
        [global::System.Xml.Serialization.XmlArrayItemAttribute("StatusHistory", IsNullable=false)]
        public StatusType[] _StatusHistoryList {
            get {
                // Reads the raw field so serializing does not create an empty history collection.
                return StatusTypeCollection.ToArray(this.__StatusHistoryList);
            }
            set {
                this.__StatusHistoryList = StatusTypeCollection.FromArray(value);
                if (this.__StatusHistoryList != null)
                {
                    this.__StatusHistoryList._DeserializeFixParents(this);
                }
            }
        }
        
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public StatusTypeCollection StatusHistoryList {
            // Returns a non-null collection, creating an empty one parented to this object if
            // needed.
            get {
                if (this.__StatusHistoryList == null)
                {
                    this.__StatusHistoryList = new StatusTypeCollection(this);
                }
                return this.__StatusHistoryList;
            }
            set {
                this.__StatusHistoryList = value;
                if (this.__StatusHistoryList != null)
                {
                    this.__StatusHistoryList._DeserializeFixParents(this);
                }
            }
        }
        
        /// <summary>
        /// Wrapped like the status history: a RegistrationHistoryList element containing
        /// RegistrationHistory items, null items skipped.
        /// </summary>
        [global::System.Xml.Serialization.XmlArrayAttribute("RegistrationHistoryList")]
        [global::System.Xml.Serialization.XmlArrayItemAttribute("RegistrationHistory", IsNullable=false)]
        public RegistrationHistoryType[] _RegistrationHistoryList {
            get {
                return RegistrationHistoryTypeCollection.ToArray(this.__RegistrationHistoryList);
            }
            set {
                this.__RegistrationHistoryList = RegistrationHistoryTypeCollection.FromArray(value);
                if (this.__RegistrationHistoryList != null)
                {
                    this.__RegistrationHistoryList._DeserializeFixParents(this);
                }
            }
        }
        
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public RegistrationHistoryTypeCollection RegistrationHistoryList {
            // Lazily creates an empty registration history owned by this object.
            get {
                if (this.__RegistrationHistoryList == null)
                {
                    this.__RegistrationHistoryList = new RegistrationHistoryTypeCollection(this);
                }
                return this.__RegistrationHistoryList;
            }
            set {
                this.__RegistrationHistoryList = value;
                if (this.__RegistrationHistoryList != null)
                {
                    this.__RegistrationHistoryList._DeserializeFixParents(this);
                }
            }
        }
        
        /// <summary>
        /// Serializes using the runtime type, including both wrapped lists and the current status.
        /// </summary>
        public virtual string Xml {
            get {
                return Altatec.MessageFramework.Xml.EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }
        
        public new static RegistrationStatusType FromXml(string Xml)
        {
            RegistrationStatusType obj = ((RegistrationStatusType)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(RegistrationStatusType))));
            obj._DeserializeFixParents(null);
            return obj;
        }
        
        public new static RegistrationStatusType FromXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions)
        {
            RegistrationStatusType obj = ((RegistrationStatusType)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(RegistrationStatusType))));
            // Options are attached after deserialization, so DefaultCreate from them only affects
            // later reads of CurrentStatus.
            obj._AltatecOpts = xmlOptions;
            obj._DeserializeFixParents(null);
            return obj;
        }
        
        public static RegistrationStatusType FromLegacyXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions)
        {
            RegistrationStatusType obj = new RegistrationStatusType(xmlOptions);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, obj);
            return obj;
        }
        
        public new static RegistrationStatusType FromLegacyXml(string Xml)
        {
            // With these defaults DefaultCreate is true, so the result creates a CurrentStatus on
            // first read when none was parsed.
            RegistrationStatusType obj = new RegistrationStatusType(true, false);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, obj);
            return obj;
        }
        
        public override void InitAttrs()
        {
            // Call base implementation
            base.InitAttrs();
        }

        public override void ClearAttributes()
        {
            base.ClearAttributes();
        }
        
        public RegistrationStatusType(Altatec.MessageFramework.Xml.IEmfXML parentObj) : 
                base(parentObj)
        {
            this.ClearAttributes();
            this.InitAttrs();
        }

        public RegistrationStatusType(Altatec.MessageFramework.Xml.EmfXmlOptions opts) : 
                base(opts)
        {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public RegistrationStatusType() : 
                base(null)
        {
            this.ClearAttributes();
            this.InitAttrs();
        }

        public RegistrationStatusType(bool DefaultCreate, bool DefaultAttributes) : 
                base(null)
        {
            // Flags must be set before ClearAttributes and InitAttrs, and they also govern the
            // lazy creation in the CurrentStatus getter.
            this._AltatecOpts.DefaultCreate=DefaultCreate;
            this._AltatecOpts.DefaultAttributes=DefaultAttributes;
            this.ClearAttributes();
            this.InitAttrs();
        }

public override void _DeserializeFixParents(Altatec.MessageFramework.Xml.IEmfXML parentObj)
{
    // After the base records the parent, re-links the three children in the order registration
    // history, status history, current status; each null child is skipped.
    base._DeserializeFixParents(parentObj);
    if (this.__RegistrationHistoryList != null)
    {
        this.__RegistrationHistoryList._DeserializeFixParents(this);
    }
    if (this.__StatusHistoryList != null)
    {
        this.__StatusHistoryList._DeserializeFixParents(this);
    }
    if (this.__CurrentStatus != null)
    {
        this.__CurrentStatus._DeserializeFixParents(this);
    }
}

public bool  RegistrationHistoryList_IsDefined
{ 
	get {
		// False when the registration history was never created; otherwise the collection's
		// _IsDefined decides.
		if (this.__RegistrationHistoryList == null)
			return false;
		else if (this.__RegistrationHistoryList != null)
			return ((Altatec.MessageFramework.Xml.IEmfXML)this.__RegistrationHistoryList)._IsDefined();
		else 
			return true;
	}
}

public bool  StatusHistoryList_IsDefined
{ 
	get {
		// False when the status history was never created; otherwise the collection's _IsDefined
		// decides.
		if (this.__StatusHistoryList == null)
			return false;
		else if (this.__StatusHistoryList != null)
			return ((Altatec.MessageFramework.Xml.IEmfXML)this.__StatusHistoryList)._IsDefined();
		else 
			return true;
	}
}

public bool  CurrentStatus_IsDefined
{ 
	get {
		// False when CurrentStatus is null, so with DefaultCreate false an unset status reports
		// undefined; otherwise the element's own _IsDefined decides.
		if (this.__CurrentStatus == null)
			return false;
		else if (this.__CurrentStatus != null)
			return ((Altatec.MessageFramework.Xml.IEmfXML)this.__CurrentStatus)._IsDefined();
		else 
			return true;
	}
}
    }
}
