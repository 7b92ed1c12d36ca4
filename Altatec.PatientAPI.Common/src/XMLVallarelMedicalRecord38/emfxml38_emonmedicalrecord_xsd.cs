using Altatec.MessageFramework.Xml;

namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38
{
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.altatec.com/emisopen/MedicalRecord")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.CodeDom.Compiler.GeneratedCode("cxsc", "0.57.0.0")]
    public class MedicalRecordTypeRegistrationEntry : EmfXmlBaseType
    {
        private string __FieldName;
        private string __FieldValue;
        private string __DateChanged;
        private IdentType __UserID;

        public string FieldName
        {
            get
            {
                if (_AltatecOpts.Filters.GetFilter == null) return __FieldName;
                return (string)_AltatecOpts.Filters.GetFilter(this, "FieldName", (object)__FieldName);
            }
            set
            {
                object hlpValue = SetFilter((object)value, "FieldName");
                if( hlpValue != null ) __FieldName = (string)hlpValue;
            }
        }

        public string FieldValue
        {
            get
            {
                if (_AltatecOpts.Filters.GetFilter == null) return __FieldValue;
                return (string)_AltatecOpts.Filters.GetFilter(this, "FieldValue", (object)__FieldValue);
            }
            set
            {
                object hlpValue = SetFilter((object)value, "FieldValue");
                if( hlpValue != null ) __FieldValue = (string)hlpValue;
            }
        }

        public string DateChanged
        {
            get
            {
                if (_AltatecOpts.Filters.GetFilter == null) return __DateChanged;
                return (string)_AltatecOpts.Filters.GetFilter(this, "DateChanged", (object)__DateChanged);
            }
            set
            {
                object hlpValue = SetFilter((object)value, "DateChanged");
                if( hlpValue != null ) __DateChanged = (string)hlpValue;
            }
        }

        [global::System.Xml.Serialization.XmlElementAttribute("UserID", Form = global::System.Xml.Schema.XmlSchemaForm.Qualified)]
        public IdentType UserID
        {
            get
            {
                if (_AltatecOpts.DefaultCreate)
                    if (__UserID == null) __UserID = new IdentType(this);
                return __UserID;
            }
            set
            {
                __UserID = value;
                if (__UserID != null) __UserID._DeserializeFixParents(this);
            }
        }

        public virtual string Xml
        {
            get
            {
                return EmfXMLSerializer.ToXml(this, GetType());
            }
        }

        public static MedicalRecordTypeRegistrationEntry FromXml(string Xml)
        {
            MedicalRecordTypeRegistrationEntry rootObj;
            rootObj = (MedicalRecordTypeRegistrationEntry)EmfXMLSerializer.FromXml(Xml, typeof(MedicalRecordTypeRegistrationEntry));
            rootObj._DeserializeFixParents(null);
            return rootObj;
        }

        public static MedicalRecordTypeRegistrationEntry FromXml(string Xml, EmfXmlOptions xmlOptions)
        {
            MedicalRecordTypeRegistrationEntry rootObj;
            rootObj = (MedicalRecordTypeRegistrationEntry)EmfXMLSerializer.FromXml(Xml, typeof(MedicalRecordTypeRegistrationEntry));
            rootObj._AltatecOpts = xmlOptions;
            rootObj._DeserializeFixParents(null);
            return rootObj;
        }

        public static MedicalRecordTypeRegistrationEntry FromLegacyXml(string Xml, EmfXmlOptions xmlOptions)
        {
            MedicalRecordTypeRegistrationEntry retNode = new MedicalRecordTypeRegistrationEntry(xmlOptions);
            EmfXMLSerializer.FromLegacyXml(Xml, retNode);
            return retNode;
        }

        public static MedicalRecordTypeRegistrationEntry FromLegacyXml(string Xml)
        {
            MedicalRecordTypeRegistrationEntry retNode = new MedicalRecordTypeRegistrationEntry(true, false);
            EmfXMLSerializer.FromLegacyXml(Xml, retNode);
            return retNode;
        }

        public override void InitAttrs()
        {
            base.InitAttrs();
        }

        public override void ClearAttributes()
        {
            base.ClearAttributes();
        }

        public MedicalRecordTypeRegistrationEntry(IEmfXML parentObj)
            : base(parentObj)
        {
            ClearAttributes();
            InitAttrs();
        }

        public MedicalRecordTypeRegistrationEntry(EmfXmlOptions opts)
            : base(opts)
        {
            ClearAttributes();
            InitAttrs();
        }

        public MedicalRecordTypeRegistrationEntry()
            : base((object)null)
        {
            ClearAttributes();
            InitAttrs();
        }

        public MedicalRecordTypeRegistrationEntry(bool DefaultCreate, bool DefaultAttributes)
            : base((object)null)
        {
            _AltatecOpts.DefaultCreate = DefaultCreate;
            _AltatecOpts.DefaultAttributes = DefaultAttributes;
            ClearAttributes();
            InitAttrs();
        }

        public override void _DeserializeFixParents(IEmfXML parentObj)
        {
            base._DeserializeFixParents(parentObj);
            if (__UserID != null)
                __UserID._DeserializeFixParents(this);

            if (_AltatecOpts.Filters.SetFilter != null)
            {
                DateChanged = __DateChanged;
                FieldName = __FieldName;
                FieldValue = __FieldValue;
            }
        }
        public bool DateChanged_IsDefined { get { return __DateChanged != null; } }

        public bool FieldValue_IsDefined { get { return __FieldValue != null; } }

        public bool FieldName_IsDefined { get { return __FieldName != null; } }

        public bool UserID_IsDefined
        {
            get
            {
                if (__UserID == null) return false;
                if (__UserID != null) return ((IEmfXML)__UserID)._IsDefined();
                return true;
            }
        }

    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.altatec.com/emisopen/MedicalRecord")]
    [System.CodeDom.Compiler.GeneratedCode("cxsc", "0.57.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class MedicalRecordTypeMiscellaneousData : EmfXmlBaseType
    {
        private string __MedicationMessage;
        private string __AutomaticWeekNumber;

        public string MedicationMessage
        {
            get
            {
                if (_AltatecOpts.Filters.GetFilter == null) return __MedicationMessage;
                return (string)_AltatecOpts.Filters.GetFilter(this, "MedicationMessage", (object)__MedicationMessage);
            }
            set
            {
                object hlpValue = SetFilter((object)value, "MedicationMessage");
                if( hlpValue != null ) __MedicationMessage = (string)hlpValue;
            }
        }

        [global::System.Xml.Serialization.XmlElementAttribute(DataType = "integer", Form = global::System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string AutomaticWeekNumber
        {
            get
            {
                if (_AltatecOpts.Filters.GetFilter == null) return __AutomaticWeekNumber;
                return (string)_AltatecOpts.Filters.GetFilter(this, "AutomaticWeekNumber", (object)__AutomaticWeekNumber);
            }
            set
            {
                object hlpValue = SetFilter((object)value, "AutomaticWeekNumber");
                if( hlpValue != null ) __AutomaticWeekNumber = (string)hlpValue;
            }
        }

        public virtual string Xml
        {
            get
            {
                return EmfXMLSerializer.ToXml(this, GetType());
            }
        }

        public static MedicalRecordTypeMiscellaneousData FromXml(string Xml)
        {
            MedicalRecordTypeMiscellaneousData rootObj;
            rootObj = (MedicalRecordTypeMiscellaneousData)EmfXMLSerializer.FromXml(Xml, typeof(MedicalRecordTypeMiscellaneousData));
            rootObj._DeserializeFixParents(null);
            return rootObj;
        }

        public static MedicalRecordTypeMiscellaneousData FromXml(string Xml, EmfXmlOptions xmlOptions)
        {
            MedicalRecordTypeMiscellaneousData rootObj;
            rootObj = (MedicalRecordTypeMiscellaneousData)EmfXMLSerializer.FromXml(Xml, typeof(MedicalRecordTypeMiscellaneousData));
            rootObj._AltatecOpts = xmlOptions;
            rootObj._DeserializeFixParents(null);
            return rootObj;
        }

        public static MedicalRecordTypeMiscellaneousData FromLegacyXml(string Xml, EmfXmlOptions xmlOptions)
        {
            MedicalRecordTypeMiscellaneousData retNode = new MedicalRecordTypeMiscellaneousData(xmlOptions);
            EmfXMLSerializer.FromLegacyXml(Xml, retNode);
            return retNode;
        }

        public static MedicalRecordTypeMiscellaneousData FromLegacyXml(string Xml)
        {
            MedicalRecordTypeMiscellaneousData retNode = new MedicalRecordTypeMiscellaneousData(true, false);
            EmfXMLSerializer.FromLegacyXml(Xml, retNode);
            return retNode;
        }

        public override void InitAttrs()
        {
            base.InitAttrs();
        }

        public override void ClearAttributes()
        {
            base.ClearAttributes();
        }

        public MedicalRecordTypeMiscellaneousData(IEmfXML parentObj)
            : base(parentObj)
        {
            ClearAttributes();
            InitAttrs();
        }

        public MedicalRecordTypeMiscellaneousData(EmfXmlOptions opts)
            : base(opts)
        {
            ClearAttributes();
            InitAttrs();
        }

        public MedicalRecordTypeMiscellaneousData()
            : base((object)null)
        {
            ClearAttributes();
            InitAttrs();
        }

        public MedicalRecordTypeMiscellaneousData(bool DefaultCreate, bool DefaultAttributes)
            : base((object)null)
        {
            _AltatecOpts.DefaultCreate = DefaultCreate;
            _AltatecOpts.DefaultAttributes = DefaultAttributes;
            ClearAttributes();
            InitAttrs();
        }

        public override void _DeserializeFixParents(IEmfXML parentObj)
        {
            base._DeserializeFixParents(parentObj);
            if (_AltatecOpts.Filters.SetFilter != null)
            {
                AutomaticWeekNumber = __AutomaticWeekNumber;
                MedicationMessage = __MedicationMessage;
            }
        }
        public bool AutomaticWeekNumber_IsDefined { get { return __AutomaticWeekNumber != null; } }

        public bool MedicationMessage_IsDefined { get { return __MedicationMessage != null; } }

    }

    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.altatec.com/emisopen/MedicalRecord")]
    [System.CodeDom.Compiler.GeneratedCode("cxsc", "0.57.0.0")]
    public class MedicalRecordTypeMessageInformation : EmfXmlBaseType
    {
        private string __DateCreated;
        private string __TimeCreated;
        private MedicalRecordTypeMessageInformationMessagePurpose __MessagePurpose;
        private MedicalRecordTypeMessageInformationMessagingError __MessagingError;

        public string DateCreated
        {
            get
            {
                if (_AltatecOpts.Filters.GetFilter == null) return __DateCreated;
                return (string)_AltatecOpts.Filters.GetFilter(this, "DateCreated", (object)__DateCreated);
            }
            set
            {
                object hlpValue = SetFilter((object)value, "DateCreated");
                if( hlpValue != null ) __DateCreated = (string)hlpValue;
            }
        }

        public string TimeCreated
        {
            get
            {
                if (_AltatecOpts.Filters.GetFilter == null) return __TimeCreated;
                return (string)_AltatecOpts.Filters.GetFilter(this, "TimeCreated", (object)__TimeCreated);
            }
            set
            {
                object hlpValue = SetFilter((object)value, "TimeCreated");
                if( hlpValue != null ) __TimeCreated = (string)hlpValue;
            }
        }

        [global::System.Xml.Serialization.XmlElementAttribute("MessagePurpose", Form = global::System.Xml.Schema.XmlSchemaForm.Qualified)]
        public MedicalRecordTypeMessageInformationMessagePurpose MessagePurpose
        {
            get
            {
                if (_AltatecOpts.DefaultCreate)
                    if (__MessagePurpose == null) __MessagePurpose = new MedicalRecordTypeMessageInformationMessagePurpose(this);
                return __MessagePurpose;
            }
            set
            {
                __MessagePurpose = value;
                if (__MessagePurpose != null) __MessagePurpose._DeserializeFixParents(this);
            }
        }

        [global::System.Xml.Serialization.XmlElementAttribute("MessagingError", Form = global::System.Xml.Schema.XmlSchemaForm.Qualified)]
        public MedicalRecordTypeMessageInformationMessagingError MessagingError
        {
            get
            {
                if (_AltatecOpts.DefaultCreate)
                    if (__MessagingError == null) __MessagingError = new MedicalRecordTypeMessageInformationMessagingError(this);
                return __MessagingError;
            }
            set
            {
                __MessagingError = value;
                if (__MessagingError != null) __MessagingError._DeserializeFixParents(this);
            }
        }

        public virtual string Xml
        {
            get
            {
                return EmfXMLSerializer.ToXml(this, GetType());
            }
        }

        public static MedicalRecordTypeMessageInformation FromXml(string Xml)
        {
            MedicalRecordTypeMessageInformation rootObj;
            rootObj = (MedicalRecordTypeMessageInformation)EmfXMLSerializer.FromXml(Xml, typeof(MedicalRecordTypeMessageInformation));
            rootObj._DeserializeFixParents(null);
            return rootObj;
        }

        public static MedicalRecordTypeMessageInformation FromXml(string Xml, EmfXmlOptions xmlOptions)
        {
            MedicalRecordTypeMessageInformation rootObj;
            rootObj = (MedicalRecordTypeMessageInformation)EmfXMLSerializer.FromXml(Xml, typeof(MedicalRecordTypeMessageInformation));
            rootObj._AltatecOpts = xmlOptions;
            rootObj._DeserializeFixParents(null);
            return rootObj;
        }

        public static MedicalRecordTypeMessageInformation FromLegacyXml(string Xml, EmfXmlOptions xmlOptions)
        {
            MedicalRecordTypeMessageInformation retNode = new MedicalRecordTypeMessageInformation(xmlOptions);
            EmfXMLSerializer.FromLegacyXml(Xml, retNode);
            return retNode;
        }

        public static MedicalRecordTypeMessageInformation FromLegacyXml(string Xml)
        {
            MedicalRecordTypeMessageInformation retNode = new MedicalRecordTypeMessageInformation(true, false);
            EmfXMLSerializer.FromLegacyXml(Xml, retNode);
            return retNode;
        }

        public override void InitAttrs()
        {
            base.InitAttrs();
        }

        public override void ClearAttributes()
        {
            base.ClearAttributes();
        }

        public MedicalRecordTypeMessageInformation(IEmfXML parentObj)
            : base(parentObj)
        {
            ClearAttributes();
            InitAttrs();
        }

        public MedicalRecordTypeMessageInformation(EmfXmlOptions opts)
            : base(opts)
        {
            ClearAttributes();
            InitAttrs();
        }

        public MedicalRecordTypeMessageInformation()
            : base((object)null)
        {
            ClearAttributes();
            InitAttrs();
        }

        public MedicalRecordTypeMessageInformation(bool DefaultCreate, bool DefaultAttributes)
            : base((object)null)
        {
            _AltatecOpts.DefaultCreate = DefaultCreate;
            _AltatecOpts.DefaultAttributes = DefaultAttributes;
            ClearAttributes();
            InitAttrs();
        }

        public override void _DeserializeFixParents(IEmfXML parentObj)
        {
            base._DeserializeFixParents(parentObj);
            if (__MessagePurpose != null)
                __MessagePurpose._DeserializeFixParents(this);
            if (__MessagingError != null)
                __MessagingError._DeserializeFixParents(this);

            if (_AltatecOpts.Filters.SetFilter != null)
            {
                TimeCreated = __TimeCreated;
                DateCreated = __DateCreated;
            }
        }
        public bool DateCreated_IsDefined { get { return __DateCreated != null; } }

        public bool MessagePurpose_IsDefined
        {
            get
            {
                if (__MessagePurpose == null) return false;
                if (__MessagePurpose != null) return ((IEmfXML)__MessagePurpose)._IsDefined();
                return true;
            }
        }

        public bool MessagingError_IsDefined
        {
            get
            {
                if (__MessagingError == null) return false;
                if (__MessagingError != null) return ((IEmfXML)__MessagingError)._IsDefined();
                return true;
            }
        }

        public bool TimeCreated_IsDefined { get { return __TimeCreated != null; } }

    }

    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.altatec.com/emisopen/MedicalRecord")]
    [System.CodeDom.Compiler.GeneratedCode("cxsc", "0.57.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class MedicalRecordTypeMessageInformationMessagePurpose : EmfXmlBaseType, IEmfXMLChoiceCheck
    {
        private object __Item;

        public MedicalRecordTypeMessageInformationMessagePurposeGet Item_Create_Get()
        {
            MedicalRecordTypeMessageInformationMessagePurposeGet hlpObj = new MedicalRecordTypeMessageInformationMessagePurposeGet(this);
            this.Item = hlpObj;
            return hlpObj;
        }

        public void Item_Set_Get(MedicalRecordTypeMessageInformationMessagePurposeGet value)
        {
            this.Item = value;
            value._DeserializeFixParents(this);
        }

        [global::System.Xml.Serialization.XmlIgnore]
        public MedicalRecordTypeMessageInformationMessagePurposeGet Item_GetAs_Get
        {
            get
            {
                return (MedicalRecordTypeMessageInformationMessagePurposeGet)this.Item;
            }
        }

        public MedicalRecordTypeMessageInformationMessagePurposePost Item_Create_Post()
        {
            MedicalRecordTypeMessageInformationMessagePurposePost hlpObj = new MedicalRecordTypeMessageInformationMessagePurposePost(this);
            this.Item = hlpObj;
            return hlpObj;
        }

        public void Item_Set_Post(MedicalRecordTypeMessageInformationMessagePurposePost value)
        {
            this.Item = value;
            value._DeserializeFixParents(this);
        }

        [global::System.Xml.Serialization.XmlIgnore]
        public MedicalRecordTypeMessageInformationMessagePurposePost Item_GetAs_Post
        {
            get
            {
                return (MedicalRecordTypeMessageInformationMessagePurposePost)this.Item;
            }
        }

        [global::System.Xml.Serialization.XmlElementAttribute("Get", typeof(MedicalRecordTypeMessageInformationMessagePurposeGet), Form = global::System.Xml.Schema.XmlSchemaForm.Qualified)]
        [global::System.Xml.Serialization.XmlElementAttribute("Post", typeof(MedicalRecordTypeMessageInformationMessagePurposePost), Form = global::System.Xml.Schema.XmlSchemaForm.Qualified)]
        public object Item
        {
            get
            {
                if (_AltatecOpts.Filters.GetFilter == null) return __Item;
                return _AltatecOpts.Filters.GetFilter(this, "Item", __Item);
            }
            set
            {
                object hlpValue = SetFilter(value, "Item");
                if( hlpValue != null ) __Item = hlpValue;
            }
        }

        public virtual string Xml
        {
            get
            {
                return EmfXMLSerializer.ToXml(this, GetType());
            }
        }

        public static MedicalRecordTypeMessageInformationMessagePurpose FromXml(string Xml)
        {
            MedicalRecordTypeMessageInformationMessagePurpose rootObj;
            rootObj = (MedicalRecordTypeMessageInformationMessagePurpose)EmfXMLSerializer.FromXml(Xml, typeof(MedicalRecordTypeMessageInformationMessagePurpose));
            rootObj._DeserializeFixParents(null);
            return rootObj;
        }

        public static MedicalRecordTypeMessageInformationMessagePurpose FromXml(string Xml, EmfXmlOptions xmlOptions)
        {
            MedicalRecordTypeMessageInformationMessagePurpose rootObj;
            rootObj = (MedicalRecordTypeMessageInformationMessagePurpose)EmfXMLSerializer.FromXml(Xml, typeof(MedicalRecordTypeMessageInformationMessagePurpose));
            rootObj._AltatecOpts = xmlOptions;
            rootObj._DeserializeFixParents(null);
            return rootObj;
        }

        public static MedicalRecordTypeMessageInformationMessagePurpose FromLegacyXml(string Xml, EmfXmlOptions xmlOptions)
        {
            MedicalRecordTypeMessageInformationMessagePurpose retNode = new MedicalRecordTypeMessageInformationMessagePurpose(xmlOptions);
            EmfXMLSerializer.FromLegacyXml(Xml, retNode);
            return retNode;
        }

        public static MedicalRecordTypeMessageInformationMessagePurpose FromLegacyXml(string Xml)
        {
            MedicalRecordTypeMessageInformationMessagePurpose retNode = new MedicalRecordTypeMessageInformationMessagePurpose(true, false);
            EmfXMLSerializer.FromLegacyXml(Xml, retNode);
            return retNode;
        }

        public override void InitAttrs()
        {
            base.InitAttrs();
        }

        public override void ClearAttributes()
        {
            base.ClearAttributes();
        }

        public MedicalRecordTypeMessageInformationMessagePurpose(IEmfXML parentObj)
            : base(parentObj)
        {
            ClearAttributes();
            InitAttrs();
        }

        public MedicalRecordTypeMessageInformationMessagePurpose(EmfXmlOptions opts)
            : base(opts)
        {
            ClearAttributes();
            InitAttrs();
        }

        public MedicalRecordTypeMessageInformationMessagePurpose()
            : base((object)null)
        {
            ClearAttributes();
            InitAttrs();
        }

        public MedicalRecordTypeMessageInformationMessagePurpose(bool DefaultCreate, bool DefaultAttributes)
            : base((object)null)
        {
            _AltatecOpts.DefaultCreate = DefaultCreate;
            _AltatecOpts.DefaultAttributes = DefaultAttributes;
            ClearAttributes();
            InitAttrs();
        }

        public override void _DeserializeFixParents(IEmfXML parentObj)
        {
            base._DeserializeFixParents(parentObj);
            if (__Item != null)
                if (__Item is IEmfXML)
                    ((IEmfXML)__Item)._DeserializeFixParents(this);
        }
        /// <summary>
        /// Returns true if Choice's subelement is defined(is not null)
        /// </summary>
        public bool Item_IsDefined { get { return __Item != null; } }

        public bool _ChoiceDoesElementExists(string elementName)
        {
            if (elementName == "Post") return true;
            if (elementName == "Get") return true;
            return false;
        }

        public object _ComplexChild(string elementName)
        {
            if (elementName == "Post") return this.Item_Create_Post();
            if (elementName == "Get") return this.Item_Create_Get();
            return null;
        }

        public void _SetSimpleChild(string elementName, string elementValue)
        {
        }
    }
}
