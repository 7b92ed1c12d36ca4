namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35 {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
    [System.Xml.Serialization.XmlRootAttribute(
        Namespace="http://www.altatec.com/emisopen/MedicalRecord",
        IsNullable=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class DiaryType : CodedItemBaseType {
        
        private string __TemplateID;

        private string __TemplateInstanceID;

        private string __TemplateComponentName;

        private string __DurationTerm;

        private string __Reminder;

        private string __ReminderType;
        
        private IdentType __LocationTypeID;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        
        public string TemplateID {
            get {
                if ((_AltatecOpts.Filters.GetFilter == null)) {
                    return __TemplateID;
                }
                else {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "TemplateID", __TemplateID)));
                }
            }
            set {
                var result = SetFilter(value, "TemplateID");
                if ((result != null)) {
                    __TemplateID = ((string)(result));
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        
        public string TemplateInstanceID {
            get {
                if ((_AltatecOpts.Filters.GetFilter == null)) {
                    return __TemplateInstanceID;
                }
                else {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "TemplateInstanceID", __TemplateInstanceID)));
                }
            }
            set {
                var result = SetFilter(value, "TemplateInstanceID");
                if ((result != null)) {
                    __TemplateInstanceID = ((string)(result));
                }
            }
        }

        public string TemplateComponentName {
            get {
                if ((_AltatecOpts.Filters.GetFilter == null)) {
                    return __TemplateComponentName;
                }
                else {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "TemplateComponentName", __TemplateComponentName)));
                }
            }
            set {
                var result = SetFilter(value, "TemplateComponentName");
                if ((result != null)) {
                    __TemplateComponentName = ((string)(result));
                }
            }
        }

        public string DurationTerm {
            get {
                if ((_AltatecOpts.Filters.GetFilter == null)) {
                    return __DurationTerm;
                }
                else {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "DurationTerm", __DurationTerm)));
                }
            }
            set {
                var result = SetFilter(value, "DurationTerm");
                if ((result != null)) {
                    __DurationTerm = ((string)(result));
                }
            }
        }

        public string Reminder {
            get {
                if ((_AltatecOpts.Filters.GetFilter == null)) {
                    return __Reminder;
                }
                else {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "Reminder", __Reminder)));
                }
            }
            set {
                var result = SetFilter(value, "Reminder");
                if ((result != null)) {
                    __Reminder = ((string)(result));
                }
            }
        }

        public string ReminderType {
            get {
                if ((_AltatecOpts.Filters.GetFilter == null)) {
                    return __ReminderType;
                }
                else {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "ReminderType", __ReminderType)));
                }
            }
            set {
                var result = SetFilter(value, "ReminderType");
                if ((result != null)) {
                    __ReminderType = ((string)(result));
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("LocationTypeID", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public IdentType LocationTypeID {
            get {
                if ((_AltatecOpts.DefaultCreate == true)) {
                    if ((__LocationTypeID == null)) {
                        __LocationTypeID = new IdentType(this);
                    }
                }
                return __LocationTypeID;
            }
            set {
                __LocationTypeID = value;
                if ((__LocationTypeID != null)) {
                    __LocationTypeID._DeserializeFixParents(this);
                }
            }
        }
        
        public override string Xml {
            get {
                return Altatec.MessageFramework.Xml.EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }

        public static new DiaryType FromXml(string Xml) {
            var retval = ((DiaryType)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(DiaryType))));
            retval._DeserializeFixParents(null);
            return retval;
        }

        public static DiaryType FromXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            var retval = ((DiaryType)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(DiaryType))));
            retval._AltatecOpts = xmlOptions;
            retval._DeserializeFixParents(null);
            return retval;
        }

        public static new DiaryType FromLegacyXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            DiaryType retval = new DiaryType(xmlOptions);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, retval);
            return retval;
        }

        public new static DiaryType FromLegacyXml(string Xml) {
            DiaryType retval = new DiaryType(true, false);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, retval);
            return retval;
        }

        public override void InitAttrs() {
            base.InitAttrs();
        }
        
        public override void ClearAttributes() {
            base.ClearAttributes();
        }
        
        public DiaryType(Altatec.MessageFramework.Xml.IEmfXML parentObj) : 
                base(parentObj) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public DiaryType(Altatec.MessageFramework.Xml.EmfXmlOptions opts) : 
                base(opts) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public DiaryType() : 
                base((Altatec.MessageFramework.Xml.IEmfXML)null) {
            this.ClearAttributes();
            this.InitAttrs();
        }

        public DiaryType(bool DefaultCreate, bool DefaultAttributes) : 
                base((Altatec.MessageFramework.Xml.IEmfXML)null) {
            _AltatecOpts.DefaultCreate = DefaultCreate;
            _AltatecOpts.DefaultAttributes = DefaultAttributes;
            this.ClearAttributes();
            this.InitAttrs();
        }

        public override void _DeserializeFixParents(Altatec.MessageFramework.Xml.IEmfXML parentObj) {
            base._DeserializeFixParents(parentObj);
            if ((__LocationTypeID != null)) {
                __LocationTypeID._DeserializeFixParents(this);
            }
            if ((_AltatecOpts.Filters.SetFilter != null)) {
                TemplateInstanceID = __TemplateInstanceID;
                TemplateComponentName = __TemplateComponentName;
                ReminderType = __ReminderType;
                DurationTerm = __DurationTerm;
                TemplateID = __TemplateID;
                Reminder = __Reminder;
            }
        }

        #region "Default Checkers"

        public bool Reminder_IsDefined {
            get {
                return (__Reminder != null);
            }
        }

        public bool TemplateInstanceID_IsDefined {
            get {
                return (__TemplateInstanceID != null);
            }
        }

        public bool ReminderType_IsDefined {
            get {
                return (__ReminderType != null);
            }
        }

        public bool TemplateID_IsDefined {
            get {
                return (__TemplateID != null);
            }
        }

        public bool DurationTerm_IsDefined {
            get {
                return (__DurationTerm != null);
            }
        }

        public bool LocationTypeID_IsDefined {
            get {
                if ((__LocationTypeID == null)) return false;
                else if ((__LocationTypeID != null)) return ((Altatec.MessageFramework.Xml.IEmfXML)(this.__LocationTypeID))._IsDefined();
                else return true;
            }
        }

        public bool TemplateComponentName_IsDefined {
            get {
                return (__TemplateComponentName != null);
            }
        }

        #endregion
    }
}
