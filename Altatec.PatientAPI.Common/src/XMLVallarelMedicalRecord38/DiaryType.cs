namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38 {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.SerializableAttribute()]
    public class DiaryType : Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.CodedItemBaseType {

        private string __TemplateID;

        private string __TemplateInstanceID;

        private string __TemplateComponentName;

        private string __DurationTerm;

        private string __Reminder;

        private string __ReminderType;

        private Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.IdentType __LocationTypeID;

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="integer")]
        public string TemplateID {
            get {
                return ((string)(this._AltatecOpts.Filters.GetFilter != null ? this._AltatecOpts.Filters.GetFilter(this, "TemplateID", this.__TemplateID): this.__TemplateID));
            }
            set {
                object _ = this.SetFilter(value, "TemplateID");
                if ((_ != null)) {
                    this.__TemplateID = ((string)(_));
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="integer")]
        public string TemplateInstanceID {
            get {
                return ((string)(this._AltatecOpts.Filters.GetFilter != null ? this._AltatecOpts.Filters.GetFilter(this, "TemplateInstanceID", this.__TemplateInstanceID): this.__TemplateInstanceID));
            }
            set {
                object _ = this.SetFilter(value, "TemplateInstanceID");
                if ((_ != null)) {
                    this.__TemplateInstanceID = ((string)(_));
                }
            }
        }

        public string TemplateComponentName {
            get {
                return ((string)(this._AltatecOpts.Filters.GetFilter != null ? this._AltatecOpts.Filters.GetFilter(this, "TemplateComponentName", this.__TemplateComponentName): this.__TemplateComponentName));
            }
            set {
                object _ = this.SetFilter(value, "TemplateComponentName");
                if ((_ != null)) {
                    this.__TemplateComponentName = ((string)(_));
                }
            }
        }

        public string DurationTerm {
            get {
                return ((string)(this._AltatecOpts.Filters.GetFilter != null ? this._AltatecOpts.Filters.GetFilter(this, "DurationTerm", this.__DurationTerm): this.__DurationTerm));
            }
            set {
                object _ = this.SetFilter(value, "DurationTerm");
                if ((_ != null)) {
                    this.__DurationTerm = ((string)(_));
                }
            }
        }

        public string Reminder {
            get {
                return ((string)(this._AltatecOpts.Filters.GetFilter != null ? this._AltatecOpts.Filters.GetFilter(this, "Reminder", this.__Reminder): this.__Reminder));
            }
            set {
                object _ = this.SetFilter(value, "Reminder");
                if ((_ != null)) {
                    this.__Reminder = ((string)(_));
                }
            }
        }

        public string ReminderType {
            get {
                return ((string)(this._AltatecOpts.Filters.GetFilter != null ? this._AltatecOpts.Filters.GetFilter(this, "ReminderType", this.__ReminderType): this.__ReminderType));
            }
            set {
                object _ = this.SetFilter(value, "ReminderType");
                if ((_ != null)) {
                    this.__ReminderType = ((string)(_));
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("LocationTypeID", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.IdentType LocationTypeID {
            get {
                if ((this._AltatecOpts.DefaultCreate && (this.__LocationTypeID == null))) {
                    this.__LocationTypeID = new Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.IdentType(this);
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

        public override string Xml {
            get {
                return Altatec.MessageFramework.Xml.EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }

        public static DiaryType FromXml(string Xml) {
            DiaryType o = (DiaryType)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(DiaryType)));
            o._DeserializeFixParents(null);
            return o;
        }

        public static DiaryType FromXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            DiaryType o = (DiaryType)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(DiaryType)));
            o._AltatecOpts = xmlOptions;
            o._DeserializeFixParents(null);
            return o;
        }

        public static DiaryType FromLegacyXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            DiaryType o = new DiaryType(xmlOptions);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, o);
            return o;
        }

        public static DiaryType FromLegacyXml(string Xml) {
            DiaryType o = new DiaryType(true, false);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, o);
            return o;
        }

        public override void InitAttrs() {
            base.InitAttrs();
        }

        public override void ClearAttributes() {
            base.ClearAttributes();
        }

        public DiaryType(Altatec.MessageFramework.Xml.IEmfXML parentObj) : 
                base(parentObj) {
            ClearAttributes();
            InitAttrs();
        }

        public DiaryType(Altatec.MessageFramework.Xml.EmfXmlOptions opts) : 
                base(opts) {
            ClearAttributes();
            InitAttrs();
        }

        public DiaryType() : 
                base((Altatec.MessageFramework.Xml.IEmfXML)null) {
            ClearAttributes();
            InitAttrs();
        }

        public DiaryType(bool DefaultCreate, bool DefaultAttributes) : 
                base((Altatec.MessageFramework.Xml.IEmfXML)null) {
            this._AltatecOpts.DefaultCreate = DefaultCreate;
            this._AltatecOpts.DefaultAttributes = DefaultAttributes;
            ClearAttributes();
            InitAttrs();
        }

        public override void _DeserializeFixParents(Altatec.MessageFramework.Xml.IEmfXML parentObj) {
            base._DeserializeFixParents(parentObj);
            if ((this.__LocationTypeID != null)) {
                this.__LocationTypeID._DeserializeFixParents(this);
            }
            if ((this._AltatecOpts.Filters.SetFilter != null)) {
                this.TemplateInstanceID = this.__TemplateInstanceID;
                this.TemplateComponentName = this.__TemplateComponentName;
                this.ReminderType = this.__ReminderType;
                this.DurationTerm = this.__DurationTerm;
                this.TemplateID = this.__TemplateID;
                this.Reminder = this.__Reminder;
            }
        }

        public bool Reminder_IsDefined {
            get {
                return (this.__Reminder != null);
            }
        }

        public bool TemplateInstanceID_IsDefined {
            get {
                return (this.__TemplateInstanceID != null);
            }
        }

        public bool ReminderType_IsDefined {
            get {
                return (this.__ReminderType != null);
            }
        }

        public bool TemplateID_IsDefined {
            get {
                return (this.__TemplateID != null);
            }
        }
        
        public bool DurationTerm_IsDefined {
            get {
                return (this.__DurationTerm != null);
            }
        }

        public bool LocationTypeID_IsDefined {
            get {
                return ((this.__LocationTypeID == null)==false && 
                        ((this.__LocationTypeID == null)==false && ((Altatec.MessageFramework.Xml.IEmfXML)this.__LocationTypeID)._IsDefined())
                );
            }
        }

        public bool TemplateComponentName_IsDefined {
            get {
                return (this.__TemplateComponentName != null);
            }
        }
    }
}
