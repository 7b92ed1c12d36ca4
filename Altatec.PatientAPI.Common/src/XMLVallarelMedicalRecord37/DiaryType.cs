namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37
{
    using System.Xml.Serialization;
    using AltatecXml = Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.altatec.com/emisopen/MedicalRecord")]
    public class DiaryType : CodedItemBaseType
    {
        #region Fields
        private string __TemplateID;
        private string __TemplateInstanceID;
        private string __TemplateComponentName;
        private string __DurationTerm;
        private string __Reminder;
        private string __ReminderType;
        private AltatecXml.IdentType __LocationTypeID;

        #endregion Fields

        #region XmlElements
        [System.Xml.Serialization.XmlElementAttribute(DataType = "integer", Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string TemplateID  { get  { if (_AltatecOpts.Filters.GetFilter==null) { return __TemplateID; } else { return (string)_AltatecOpts.Filters.GetFilter(this, "TemplateID", __TemplateID); } }   set { object obj = SetFilter(value, "TemplateID"); if (obj != null) { __TemplateID = (string)obj; } }  }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "integer", Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string TemplateInstanceID  { get  { if (_AltatecOpts.Filters.GetFilter==null) { return __TemplateInstanceID; } else { return (string)_AltatecOpts.Filters.GetFilter(this, "TemplateInstanceID", __TemplateInstanceID); } }   set { object obj = SetFilter(value, "TemplateInstanceID"); if (obj != null) { __TemplateInstanceID = (string)obj; } }  }

        public string TemplateComponentName  { get  { if (_AltatecOpts.Filters.GetFilter==null) { return __TemplateComponentName; } else { return (string)_AltatecOpts.Filters.GetFilter(this, "TemplateComponentName", __TemplateComponentName); } }   set { object obj = SetFilter(value, "TemplateComponentName"); if (obj != null) { __TemplateComponentName = (string)obj; } }  }

        public string DurationTerm  { get  { if (_AltatecOpts.Filters.GetFilter==null) { return __DurationTerm; } else { return (string)_AltatecOpts.Filters.GetFilter(this, "DurationTerm", __DurationTerm); } }   set { object obj = SetFilter(value, "DurationTerm"); if (obj != null) { __DurationTerm = (string)obj; } }  }

        public string Reminder  { get  { if (_AltatecOpts.Filters.GetFilter==null) { return __Reminder; } else { return (string)_AltatecOpts.Filters.GetFilter(this, "Reminder", __Reminder); } }   set { object obj = SetFilter(value, "Reminder"); if (obj != null) { __Reminder = (string)obj; } }  }

        public string ReminderType  { get  { if (_AltatecOpts.Filters.GetFilter==null) { return __ReminderType; } else { return (string)_AltatecOpts.Filters.GetFilter(this, "ReminderType", __ReminderType); } }   set { object obj = SetFilter(value, "ReminderType"); if (obj != null) { __ReminderType = (string)obj; } }  }

        [System.Xml.Serialization.XmlElementAttribute("LocationTypeID", Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public AltatecXml.IdentType LocationTypeID { get { if (_AltatecOpts.DefaultCreate) { if (__LocationTypeID == null) { __LocationTypeID = new AltatecXml.IdentType(this); } } return __LocationTypeID; } set { __LocationTypeID = value; if (__LocationTypeID != null) { __LocationTypeID._DeserializeFixParents(this); } } }
        #endregion XmlElements

        #region Methods
        public override string Xml
        {
            get
            {
                return MessageFramework.Xml.EmfXMLSerializer.ToXml(this, GetType());
            }
        }
        public static AltatecXml.DiaryType FromXml(string Xml)
        {
            AltatecXml.DiaryType obj = (AltatecXml.DiaryType)(MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(AltatecXml.DiaryType)));
            obj._DeserializeFixParents(null);
            return obj;
        }

        public static AltatecXml.DiaryType FromXml(string Xml, MessageFramework.Xml.EmfXmlOptions xmlOptions)
        {
            AltatecXml.DiaryType obj = (AltatecXml.DiaryType)(MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(AltatecXml.DiaryType)));
            obj._AltatecOpts = xmlOptions;
            obj._DeserializeFixParents(null);
            return obj;
        }
        public static DiaryType FromLegacyXml(string Xml, MessageFramework.Xml.EmfXmlOptions xmlOptions)
        {
            AltatecXml.DiaryType obj = new DiaryType(xmlOptions);
            MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, obj);
            return obj;
        }
        public static DiaryType FromLegacyXml(string Xml)
        {
            AltatecXml.DiaryType obj = new DiaryType(true, false);
            MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, obj);
            return obj;
        }
        public override void InitAttrs()
        {
            base.InitAttrs();
        }
        public override void ClearAttributes()
        {
            base.ClearAttributes();
        }
        public DiaryType(MessageFramework.Xml.IEmfXML parentObj) : base(parentObj)
        {
            ClearAttributes();
            InitAttrs();
        }
        public DiaryType(MessageFramework.Xml.EmfXmlOptions opts) : base(opts)
        {
            ClearAttributes();
            InitAttrs();
        }
        public DiaryType() : base((MessageFramework.Xml.IEmfXML)null)
        {
            ClearAttributes();
            InitAttrs();
        }
        public DiaryType(bool DefaultCreate, bool DefaultAttributes) : base((MessageFramework.Xml.IEmfXML)null)
        {
            _AltatecOpts.DefaultCreate = DefaultCreate;
            _AltatecOpts.DefaultAttributes = DefaultAttributes;
            ClearAttributes();
            InitAttrs();
        }
        public override void _DeserializeFixParents(MessageFramework.Xml.IEmfXML parentObj)
        {
            base._DeserializeFixParents(parentObj);
            if (!(__LocationTypeID == null)) { __LocationTypeID._DeserializeFixParents(this); }
            if (_AltatecOpts.Filters.SetFilter != null)
            {
                TemplateComponentName = __TemplateComponentName;
                TemplateInstanceID = __TemplateInstanceID;
                Reminder = __Reminder;
                TemplateID = __TemplateID;
                DurationTerm = __DurationTerm;
                ReminderType = __ReminderType;
            }
        }

        public bool TemplateInstanceID_IsDefined
        {
            get
            {
                return (!(__TemplateInstanceID==null));
            }
        }

        public bool ReminderType_IsDefined
        {
            get
            {
                return (!(__ReminderType==null));
            }
        }

        public bool TemplateComponentName_IsDefined
        {
            get
            {
                return (!(__TemplateComponentName==null));
            }
        }

        public bool TemplateID_IsDefined
        {
            get
            {
                return (!(__TemplateID==null));
            }
        }

        public bool DurationTerm_IsDefined
        {
            get
            {
                return (!(__DurationTerm==null));
            }
        }

        public bool Reminder_IsDefined
        {
            get
            {
                return (!(__Reminder==null));
            }
        }

        public bool LocationTypeID_IsDefined
        {
            get
            {
                if (__LocationTypeID==null) return false;
                if (__LocationTypeID!=null) return ((MessageFramework.Xml.IEmfXML)__LocationTypeID)._IsDefined();
                return true;
            }
        }

        #endregion Methods
    }
}
