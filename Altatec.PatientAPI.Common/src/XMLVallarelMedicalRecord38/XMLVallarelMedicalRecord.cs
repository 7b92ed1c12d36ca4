namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38 {
    
    
    [System.Xml.Serialization.XmlType(Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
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
                    return this.__TemplateID;
                }
                else {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "TemplateID", this.__TemplateID)));
                }
            }
            set {
                object _setvalue = SetFilter(value, "TemplateID");
                if ((_setvalue != null)) {
                    this.__TemplateID = ((string)(_setvalue));
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string TemplateInstanceID {
            get {
                if ((_AltatecOpts.Filters.GetFilter == null)) {
                    return this.__TemplateInstanceID;
                }
                else {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "TemplateInstanceID", this.__TemplateInstanceID)));
                }
            }
            set {
                object _setvalue = SetFilter(value, "TemplateInstanceID");
                if ((_setvalue != null)) {
                    this.__TemplateInstanceID = ((string)(_setvalue));
                }
            }
        }
        
        public string TemplateComponentName {
            get {
                if ((_AltatecOpts.Filters.GetFilter == null)) {
                    return this.__TemplateComponentName;
                }
                else {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "TemplateComponentName", this.__TemplateComponentName)));
                }
            }
            set {
                object _setvalue = SetFilter(value, "TemplateComponentName");
                if ((_setvalue != null)) {
                    this.__TemplateComponentName = ((string)(_setvalue));
                }
            }
        }
        
        public string DurationTerm {
            get {
                if ((_AltatecOpts.Filters.GetFilter == null)) {
                    return this.__DurationTerm;
                }
                else {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "DurationTerm", this.__DurationTerm)));
                }
            }
            set {
                object _setvalue = SetFilter(value, "DurationTerm");
                if ((_setvalue != null)) {
                    this.__DurationTerm = ((string)(_setvalue));
                }
            }
        }
        
        public string Reminder {
            get {
                if ((_AltatecOpts.Filters.GetFilter == null)) {
                    return this.__Reminder;
                }
                else {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "Reminder", this.__Reminder)));
                }
            }
            set {
                object _setvalue = SetFilter(value, "Reminder");
                if ((_setvalue != null)) {
                    this.__Reminder = ((string)(_setvalue));
                }
            }
        }
        
        public string ReminderType {
            get {
                if ((_AltatecOpts.Filters.GetFilter == null)) {
                    return this.__ReminderType;
                }
                else {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "ReminderType", this.__ReminderType)));
                }
            }
            set {
                object _setvalue = SetFilter(value, "ReminderType");
                if ((_setvalue != null)) {
                    this.__ReminderType = ((string)(_setvalue));
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("LocationTypeID", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public IdentType LocationTypeID {
            get {
                if ((_AltatecOpts.DefaultCreate == true)) {
                    if ((this.__LocationTypeID == null)) {
                        this.__LocationTypeID = new IdentType(this);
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
        
        public override string Xml {
            get {
                return Altatec.MessageFramework.Xml.EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }
        
        public static DiaryType FromXml(string Xml) {
            DiaryType msg = ((DiaryType)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(DiaryType))));
            msg._DeserializeFixParents(null);
            return msg;
        }
        
        public static DiaryType FromXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            DiaryType msg = ((DiaryType)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(DiaryType))));
            msg._AltatecOpts = xmlOptions;
            msg._DeserializeFixParents(null);
            return msg;
        }
        
        public static DiaryType FromLegacyXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            DiaryType msg = new DiaryType(xmlOptions);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, msg);
            return msg;
        }
        
        public static DiaryType FromLegacyXml(string Xml) {
            DiaryType msg = new DiaryType(true, false);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, msg);
            return msg;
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
                base(((Altatec.MessageFramework.Xml.IEmfXML)(null))) {
            ClearAttributes();
            InitAttrs();
        }
        
        public DiaryType(bool DefaultCreate, bool DefaultAttributes) : 
                base(((Altatec.MessageFramework.Xml.IEmfXML)(null))) {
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
                if ((this.__LocationTypeID == null)) {
                    return false;
                }
                else {
                    if ((this.__LocationTypeID != null)) {
                        return ((Altatec.MessageFramework.Xml.IEmfXML)(this.__LocationTypeID))._IsDefined();
                    }
                    else {
                        return true;
                    }
                }
            }
        }
        
        public bool TemplateComponentName_IsDefined {
            get {
                return (this.__TemplateComponentName != null);
            }
        }
    }
    
    [System.Xml.Serialization.XmlType(Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class LinkType : Altatec.MessageFramework.Xml.EmfXmlBaseType, Altatec.MessageFramework.Xml.IEmfXMLNameManglerHandler {
        
        private IdentType __Target;
        
        private LinkTypeLinkType __LinkType1;
        
        [System.Xml.Serialization.XmlElementAttribute("Target", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public IdentType Target {
            get {
                if ((_AltatecOpts.DefaultCreate == true)) {
                    if ((this.__Target == null)) {
                        this.__Target = new IdentType(this);
                    }
                }
                return this.__Target;
            }
            set {
                this.__Target = value;
                if ((this.__Target != null)) {
                    this.__Target._DeserializeFixParents(this);
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("LinkType", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public LinkTypeLinkType LinkType1 {
            get {
                if ((_AltatecOpts.Filters.GetFilter == null)) {
                    return this.__LinkType1;
                }
                else {
                    return ((LinkTypeLinkType)(_AltatecOpts.Filters.GetFilter(this, "LinkType", this.__LinkType1)));
                }
            }
            set {
                object _setvalue = SetFilter(value, "LinkType");
                if ((_setvalue != null)) {
                    this.__LinkType1 = ((LinkTypeLinkType)(_setvalue));
                }
            }
        }
        
        public virtual string Xml {
            get {
                return Altatec.MessageFramework.Xml.EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }
        
        public static LinkType FromXml(string Xml) {
            LinkType msg = ((LinkType)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(LinkType))));
            msg._DeserializeFixParents(null);
            return msg;
        }
        
        public static LinkType FromXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            LinkType msg = ((LinkType)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(LinkType))));
            msg._AltatecOpts = xmlOptions;
            msg._DeserializeFixParents(null);
            return msg;
        }
        
        public static LinkType FromLegacyXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            LinkType msg = new LinkType(xmlOptions);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, msg);
            return msg;
        }
        
        public static LinkType FromLegacyXml(string Xml) {
            LinkType msg = new LinkType(true, false);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, msg);
            return msg;
        }
        
        public override void InitAttrs() {
            base.InitAttrs();
        }
        
        public override void ClearAttributes() {
            base.ClearAttributes();
        }
        
        public LinkType(Altatec.MessageFramework.Xml.IEmfXML parentObj) : 
                base(((object)(parentObj))) {
            ClearAttributes();
            InitAttrs();
        }
        
        public LinkType(Altatec.MessageFramework.Xml.EmfXmlOptions opts) : 
                base(((object)(opts))) {
            ClearAttributes();
            InitAttrs();
        }
        
        public LinkType() : 
                base(((object)(null))) {
            ClearAttributes();
            InitAttrs();
        }
        
        public LinkType(bool DefaultCreate, bool DefaultAttributes) : 
                base(((object)(null))) {
            this._AltatecOpts.DefaultCreate = DefaultCreate;
            this._AltatecOpts.DefaultAttributes = DefaultAttributes;
            ClearAttributes();
            InitAttrs();
        }
        
        public override void _DeserializeFixParents(Altatec.MessageFramework.Xml.IEmfXML parentObj) {
            base._DeserializeFixParents(parentObj);
            if ((this.__Target != null)) {
                this.__Target._DeserializeFixParents(this);
            }
            if ((this._AltatecOpts.Filters.SetFilter != null)) {
                this.LinkType1 = this.__LinkType1;
            }
        }
        
        public bool Target_IsDefined {
            get {
                if ((this.__Target == null)) {
                    return false;
                }
                else {
                    if ((this.__Target != null)) {
                        return ((Altatec.MessageFramework.Xml.IEmfXML)(this.__Target))._IsDefined();
                    }
                    else {
                        return true;
                    }
                }
            }
        }
        
        public string _NameMangled(string elementName) {
            if ((elementName == "LinkType")) {
                return "LinkType1";
            }
            return null;
        }
    }
    
    [System.Xml.Serialization.XmlType(Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ConsultationType : IdentType, Altatec.MessageFramework.Xml.IEmfXMLNameManglerHandler {
        
        private string __AssignedDate;
        
        private short __DatePart;
        
        private bool __DatePartSpecified;
        
        private IdentType __UserID;
        
        private string __ExternalConsultant;
        
        private IdentType __LocationID;
        
        private IdentType __LocationTypeID;
        
        private IdentType __AccompanyingHCPID;
        
        private sbyte __ConsultationType1;
        
        private bool __ConsultationType1Specified;
        
        private string __Duration;
        
        private string __TravelTime;
        
        private string __AppointmentSlotID;
        
        private string __DataSource;
        
        private string __PolicyID;
        
        private AuthorType __OriginalAuthor;
        
        private ElementListTypeConsultationElementCollection __ElementList;
        
        public string AssignedDate {
            get {
                if ((_AltatecOpts.Filters.GetFilter == null)) {
                    return this.__AssignedDate;
                }
                else {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "AssignedDate", this.__AssignedDate)));
                }
            }
            set {
                object _setvalue = SetFilter(value, "AssignedDate");
                if ((_setvalue != null)) {
                    this.__AssignedDate = ((string)(_setvalue));
                }
            }
        }
        
        public short DatePart {
            get {
                if ((_AltatecOpts.Filters.GetFilter == null)) {
                    return this.__DatePart;
                }
                else {
                    return ((short)(_AltatecOpts.Filters.GetFilter(this, "DatePart", this.__DatePart)));
                }
            }
            set {
                object _setvalue = SetFilter(value, "DatePart");
                if ((_setvalue != null)) {
                    this.__DatePart = ((short)(_setvalue));
                }
                this.DatePartSpecified = (_setvalue != null);
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DatePartSpecified {
            get {
                return this.__DatePartSpecified;
            }
            set {
                this.__DatePartSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("UserID", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public IdentType UserID {
            get {
                if ((_AltatecOpts.DefaultCreate == true)) {
                    if ((this.__UserID == null)) {
                        this.__UserID = new IdentType(this);
                    }
                }
                return this.__UserID;
            }
            set {
                this.__UserID = value;
                if ((this.__UserID != null)) {
                    this.__UserID._DeserializeFixParents(this);
                }
            }
        }
        
        public string ExternalConsultant {
            get {
                if ((_AltatecOpts.Filters.GetFilter == null)) {
                    return this.__ExternalConsultant;
                }
                else {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "ExternalConsultant", this.__ExternalConsultant)));
                }
            }
            set {
                object _setvalue = SetFilter(value, "ExternalConsultant");
                if ((_setvalue != null)) {
                    this.__ExternalConsultant = ((string)(_setvalue));
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("LocationID", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public IdentType LocationID {
            get {
                if ((_AltatecOpts.DefaultCreate == true)) {
                    if ((this.__LocationID == null)) {
                        this.__LocationID = new IdentType(this);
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
        
        [System.Xml.Serialization.XmlElementAttribute("LocationTypeID", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public IdentType LocationTypeID {
            get {
                if ((_AltatecOpts.DefaultCreate == true)) {
                    if ((this.__LocationTypeID == null)) {
                        this.__LocationTypeID = new IdentType(this);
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
        
        [System.Xml.Serialization.XmlElementAttribute("AccompanyingHCPID", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public IdentType AccompanyingHCPID {
            get {
                if ((_AltatecOpts.DefaultCreate == true)) {
                    if ((this.__AccompanyingHCPID == null)) {
                        this.__AccompanyingHCPID = new IdentType(this);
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
        
        [System.Xml.Serialization.XmlElementAttribute("ConsultationType", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public sbyte ConsultationType1 {
            get {
                if ((_AltatecOpts.Filters.GetFilter == null)) {
                    return this.__ConsultationType1;
                }
                else {
                    return ((sbyte)(_AltatecOpts.Filters.GetFilter(this, "ConsultationType", this.__ConsultationType1)));
                }
            }
            set {
                object _setvalue = SetFilter(value, "ConsultationType");
                if ((_setvalue != null)) {
                    this.__ConsultationType1 = ((sbyte)(_setvalue));
                }
                this.ConsultationType1Specified = (_setvalue != null);
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ConsultationType1Specified {
            get {
                return this.__ConsultationType1Specified;
            }
            set {
                this.__ConsultationType1Specified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string Duration {
            get {
                if ((_AltatecOpts.Filters.GetFilter == null)) {
                    return this.__Duration;
                }
                else {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "Duration", this.__Duration)));
                }
            }
            set {
                object _setvalue = SetFilter(value, "Duration");
                if ((_setvalue != null)) {
                    this.__Duration = ((string)(_setvalue));
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string TravelTime {
            get {
                if ((_AltatecOpts.Filters.GetFilter == null)) {
                    return this.__TravelTime;
                }
                else {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "TravelTime", this.__TravelTime)));
                }
            }
            set {
                object _setvalue = SetFilter(value, "TravelTime");
                if ((_setvalue != null)) {
                    this.__TravelTime = ((string)(_setvalue));
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string AppointmentSlotID {
            get {
                if ((_AltatecOpts.Filters.GetFilter == null)) {
                    return this.__AppointmentSlotID;
                }
                else {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "AppointmentSlotID", this.__AppointmentSlotID)));
                }
            }
            set {
                object _setvalue = SetFilter(value, "AppointmentSlotID");
                if ((_setvalue != null)) {
                    this.__AppointmentSlotID = ((string)(_setvalue));
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string DataSource {
            get {
                if ((_AltatecOpts.Filters.GetFilter == null)) {
                    return this.__DataSource;
                }
                else {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "DataSource", this.__DataSource)));
                }
            }
            set {
                object _setvalue = SetFilter(value, "DataSource");
                if ((_setvalue != null)) {
                    this.__DataSource = ((string)(_setvalue));
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string PolicyID {
            get {
                if ((_AltatecOpts.Filters.GetFilter == null)) {
                    return this.__PolicyID;
                }
                else {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "PolicyID", this.__PolicyID)));
                }
            }
            set {
                object _setvalue = SetFilter(value, "PolicyID");
                if ((_setvalue != null)) {
                    this.__PolicyID = ((string)(_setvalue));
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("OriginalAuthor", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public AuthorType OriginalAuthor {
            get {
                if ((_AltatecOpts.DefaultCreate == true)) {
                    if ((this.__OriginalAuthor == null)) {
                        this.__OriginalAuthor = new AuthorType(this);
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
        
        [System.Xml.Serialization.XmlArrayAttribute("ElementList")]
        [System.Xml.Serialization.XmlArrayItemAttribute("ConsultationElement", IsNullable=false)]
        public ElementListTypeConsultationElement[] _ElementList {
            get {
                return ElementListTypeConsultationElementCollection.ToArray(this.__ElementList);
            }
            set {
                this.__ElementList = ElementListTypeConsultationElementCollection.FromArray(value);
                if ((this.__ElementList != null)) {
                    this.__ElementList._DeserializeFixParents(this);
                }
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ElementListTypeConsultationElementCollection ElementList {
            get {
                if ((this.__ElementList == null)) {
                    this.__ElementList = new ElementListTypeConsultationElementCollection(this);
                }
                return this.__ElementList;
            }
            set {
                this.__ElementList = value;
                if ((this.__ElementList != null)) {
                    this.__ElementList._DeserializeFixParents(this);
                }
            }
        }
        
        public override string Xml {
            get {
                return Altatec.MessageFramework.Xml.EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }
        
        public static ConsultationType FromXml(string Xml) {
            ConsultationType msg = ((ConsultationType)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(ConsultationType))));
            msg._DeserializeFixParents(null);
            return msg;
        }
        
        public static ConsultationType FromXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            ConsultationType msg = ((ConsultationType)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(ConsultationType))));
            msg._AltatecOpts = xmlOptions;
            msg._DeserializeFixParents(null);
            return msg;
        }
        
        public static ConsultationType FromLegacyXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            ConsultationType msg = new ConsultationType(xmlOptions);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, msg);
            return msg;
        }
        
        public static ConsultationType FromLegacyXml(string Xml) {
            ConsultationType msg = new ConsultationType(true, false);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, msg);
            return msg;
        }
        
        public override void InitAttrs() {
            base.InitAttrs();
        }
        
        public override void ClearAttributes() {
            base.ClearAttributes();
            this.DatePartSpecified = false;
            this.ConsultationType1Specified = false;
        }
        
        public ConsultationType(Altatec.MessageFramework.Xml.IEmfXML parentObj) : 
                base(parentObj) {
            ClearAttributes();
            InitAttrs();
        }
        
        public ConsultationType(Altatec.MessageFramework.Xml.EmfXmlOptions opts) : 
                base(opts) {
            ClearAttributes();
            InitAttrs();
        }
        
        public ConsultationType() : 
                base(((Altatec.MessageFramework.Xml.IEmfXML)(null))) {
            ClearAttributes();
            InitAttrs();
        }
        
        public ConsultationType(bool DefaultCreate, bool DefaultAttributes) : 
                base(((Altatec.MessageFramework.Xml.IEmfXML)(null))) {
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
            if ((this.__OriginalAuthor != null)) {
                this.__OriginalAuthor._DeserializeFixParents(this);
            }
            if ((this.__LocationID != null)) {
                this.__LocationID._DeserializeFixParents(this);
            }
            if ((this.__ElementList != null)) {
                this.__ElementList._DeserializeFixParents(this);
            }
            if ((this.__AccompanyingHCPID != null)) {
                this.__AccompanyingHCPID._DeserializeFixParents(this);
            }
            if ((this.__UserID != null)) {
                this.__UserID._DeserializeFixParents(this);
            }
            if ((this._AltatecOpts.Filters.SetFilter != null)) {
                if (this.ConsultationType1Specified) {
                    this.ConsultationType1 = this.__ConsultationType1;
                }
                if (this.DatePartSpecified) {
                    this.DatePart = this.__DatePart;
                }
                this.ExternalConsultant = this.__ExternalConsultant;
                this.PolicyID = this.__PolicyID;
                this.TravelTime = this.__TravelTime;
                this.DataSource = this.__DataSource;
                this.AppointmentSlotID = this.__AppointmentSlotID;
                this.Duration = this.__Duration;
                this.AssignedDate = this.__AssignedDate;
            }
        }
        
        public bool LocationID_IsDefined {
            get {
                if ((this.__LocationID == null)) {
                    return false;
                }
                else {
                    if ((this.__LocationID != null)) {
                        return ((Altatec.MessageFramework.Xml.IEmfXML)(this.__LocationID))._IsDefined();
                    }
                    else {
                        return true;
                    }
                }
            }
        }
        
        public bool LocationTypeID_IsDefined {
            get {
                if ((this.__LocationTypeID == null)) {
                    return false;
                }
                else {
                    if ((this.__LocationTypeID != null)) {
                        return ((Altatec.MessageFramework.Xml.IEmfXML)(this.__LocationTypeID))._IsDefined();
                    }
                    else {
                        return true;
                    }
                }
            }
        }
        
        public bool ExternalConsultant_IsDefined {
            get {
                return (this.__ExternalConsultant != null);
            }
        }
        
        public bool OriginalAuthor_IsDefined {
            get {
                if ((this.__OriginalAuthor == null)) {
                    return false;
                }
                else {
                    if ((this.__OriginalAuthor != null)) {
                        return ((Altatec.MessageFramework.Xml.IEmfXML)(this.__OriginalAuthor))._IsDefined();
                    }
                    else {
                        return true;
                    }
                }
            }
        }
        
        public bool AssignedDate_IsDefined {
            get {
                return (this.__AssignedDate != null);
            }
        }
        
        public bool AppointmentSlotID_IsDefined {
            get {
                return (this.__AppointmentSlotID != null);
            }
        }
        
        public bool Duration_IsDefined {
            get {
                return (this.__Duration != null);
            }
        }
        
        public bool DataSource_IsDefined {
            get {
                return (this.__DataSource != null);
            }
        }
        
        public bool AccompanyingHCPID_IsDefined {
            get {
                if ((this.__AccompanyingHCPID == null)) {
                    return false;
                }
                else {
                    if ((this.__AccompanyingHCPID != null)) {
                        return ((Altatec.MessageFramework.Xml.IEmfXML)(this.__AccompanyingHCPID))._IsDefined();
                    }
                    else {
                        return true;
                    }
                }
            }
        }
        
        public bool TravelTime_IsDefined {
            get {
                return (this.__TravelTime != null);
            }
        }
        
        public bool ElementList_IsDefined {
            get {
                if ((this.__ElementList == null)) {
                    return false;
                }
                else {
                    if ((this.__ElementList != null)) {
                        return ((Altatec.MessageFramework.Xml.IEmfXML)(this.__ElementList))._IsDefined();
                    }
                    else {
                        return true;
                    }
                }
            }
        }
        
        public bool PolicyID_IsDefined {
            get {
                return (this.__PolicyID != null);
            }
        }
        
        public bool UserID_IsDefined {
            get {
                if ((this.__UserID == null)) {
                    return false;
                }
                else {
                    if ((this.__UserID != null)) {
                        return ((Altatec.MessageFramework.Xml.IEmfXML)(this.__UserID))._IsDefined();
                    }
                    else {
                        return true;
                    }
                }
            }
        }
        
        public string _NameMangled(string elementName) {
            if ((elementName == "ConsultationType")) {
                return "ConsultationType1";
            }
            return null;
        }
    }
}
