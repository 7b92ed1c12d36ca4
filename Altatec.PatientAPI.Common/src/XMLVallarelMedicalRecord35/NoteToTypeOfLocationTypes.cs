namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35 {
    
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class NoteType : IdentType {
        
        private string __AssignedDate;

        private string __Time;

        private string __Urgency;

        private IdentType __OwnerID;

        private IdentType __AuthorID;

        private string __ActionBefore;

        private string __NoteCode;

        private string __Status;

        private string __NoteText;

        private string __DataType;

        private string __ReportID;

        public string AssignedDate {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__AssignedDate;
                }
                else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "AssignedDate", this.__AssignedDate)));
                }
            }
            set {
                object tmpValue = this.SetFilter(value, "AssignedDate");
                if ((tmpValue != null)) {
                    this.__AssignedDate = ((string)(tmpValue));
                }
            }
        }
        
        public string Time {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__Time;
                }
                else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "Time", this.__Time)));
                }
            }
            set {
                object tmpValue = this.SetFilter(value, "Time");
                if ((tmpValue != null)) {
                    this.__Time = ((string)(tmpValue));
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string Urgency {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__Urgency;
                }
                else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "Urgency", this.__Urgency)));
                }
            }
            set {
                object tmpValue = this.SetFilter(value, "Urgency");
                if ((tmpValue != null)) {
                    this.__Urgency = ((string)(tmpValue));
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("OwnerID", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public IdentType OwnerID {
            get {
                if ((this._AltatecOpts.DefaultCreate)) {
                    if ((this.__OwnerID == null)) {
                        this.__OwnerID = new IdentType(this);
                    }
                }
                return this.__OwnerID;
            }
            set {
                this.__OwnerID = value;
                if ((this.__OwnerID != null)) {
                    this.__OwnerID._DeserializeFixParents(this);
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("AuthorID", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public IdentType AuthorID {
            get {
                if ((this._AltatecOpts.DefaultCreate)) {
                    if ((this.__AuthorID == null)) {
                        this.__AuthorID = new IdentType(this);
                    }
                }
                return this.__AuthorID;
            }
            set {
                this.__AuthorID = value;
                if ((this.__AuthorID != null)) {
                    this.__AuthorID._DeserializeFixParents(this);
                }
            }
        }

        public string ActionBefore {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__ActionBefore;
                }
                else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "ActionBefore", this.__ActionBefore)));
                }
            }
            set {
                object tmpValue = this.SetFilter(value, "ActionBefore");
                if ((tmpValue != null)) {
                    this.__ActionBefore = ((string)(tmpValue));
                }
            }
        }

        public string NoteCode {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__NoteCode;
                }
                else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "NoteCode", this.__NoteCode)));
                }
            }
            set {
                object tmpValue = this.SetFilter(value, "NoteCode");
                if ((tmpValue != null)) {
                    this.__NoteCode = ((string)(tmpValue));
                }
            }
        }

        public string Status {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__Status;
                }
                else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "Status", this.__Status)));
                }
            }
            set {
                object tmpValue = this.SetFilter(value, "Status");
                if ((tmpValue != null)) {
                    this.__Status = ((string)(tmpValue));
                }
            }
        }

        public string NoteText {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__NoteText;
                }
                else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "NoteText", this.__NoteText)));
                }
            }
            set {
                object tmpValue = this.SetFilter(value, "NoteText");
                if ((tmpValue != null)) {
                    this.__NoteText = ((string)(tmpValue));
                }
            }
        }

        public string DataType {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__DataType;
                }
                else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "DataType", this.__DataType)));
                }
            }
            set {
                object tmpValue = this.SetFilter(value, "DataType");
                if ((tmpValue != null)) {
                    this.__DataType = ((string)(tmpValue));
                }
            }
        }

        public string ReportID {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__ReportID;
                }
                else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "ReportID", this.__ReportID)));
                }
            }
            set {
                object tmpValue = this.SetFilter(value, "ReportID");
                if ((tmpValue != null)) {
                    this.__ReportID = ((string)(tmpValue));
                }
            }
        }
        
        public override string Xml {
            get {
                return Altatec.MessageFramework.Xml.EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }

        public static NoteType FromXml(string Xml) {
            NoteType obj = ((NoteType)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(NoteType))));
            obj._DeserializeFixParents(null);
            return obj;
        }

        public static NoteType FromXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            NoteType obj = ((NoteType)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(NoteType))));
            obj._AltatecOpts = xmlOptions;
            obj._DeserializeFixParents(null);
            return obj;
        }

        public static NoteType FromLegacyXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            NoteType obj = new NoteType(xmlOptions);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, obj);
            return obj;
        }

        public static NoteType FromLegacyXml(string Xml) {
            NoteType obj = new NoteType(true, false);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, obj);
            return obj;
        }

        public override void InitAttrs() {
            base.InitAttrs();
        }

        public override void ClearAttributes() {
            base.ClearAttributes();
        }

        public NoteType(Altatec.MessageFramework.Xml.IEmfXML parentObj)
                            : base(parentObj) {
            this.ClearAttributes();
            this.InitAttrs();
        }

        public NoteType(Altatec.MessageFramework.Xml.EmfXmlOptions opts)
                            : base(opts) {
            this.ClearAttributes();
            this.InitAttrs();
        }

        public NoteType()
                            : base(((Altatec.MessageFramework.Xml.IEmfXML)(null))) {
            this.ClearAttributes();
            this.InitAttrs();
        }

        public NoteType(bool DefaultCreate, bool DefaultAttributes)
                            : base(((Altatec.MessageFramework.Xml.IEmfXML)(null))) {
            this._AltatecOpts.DefaultCreate = DefaultCreate;
            this._AltatecOpts.DefaultAttributes = DefaultAttributes;
            this.ClearAttributes();
            this.InitAttrs();
        }

        public override void _DeserializeFixParents(Altatec.MessageFramework.Xml.IEmfXML parentObj) {
            base._DeserializeFixParents(parentObj);
            if ((this.__AuthorID != null)) {
                this.__AuthorID._DeserializeFixParents(this);
            }
            if ((this.__OwnerID != null)) {
                this.__OwnerID._DeserializeFixParents(this);
            }
            if ((this._AltatecOpts.Filters.SetFilter != null)) {
                this.ReportID = this.__ReportID;
                this.NoteText = this.__NoteText;
                this.DataType = this.__DataType;
                this.Time = this.__Time;
                this.Status = this.__Status;
                this.NoteCode = this.__NoteCode;
                this.Urgency = this.__Urgency;
                this.AssignedDate = this.__AssignedDate;
                this.ActionBefore = this.__ActionBefore;
            }
        }

        public bool AuthorID_IsDefined {
            get {
                if ((this.__AuthorID == null)) {
                    return false;
                }
                else if ((this.__AuthorID != null)) {
                    return ((Altatec.MessageFramework.Xml.IEmfXML)(this.__AuthorID))._IsDefined();
                }
                else {
                    return true;
                }
            }
        }

        public bool ActionBefore_IsDefined {
            get {
                return !(this.__ActionBefore == null);
            }
        }

        public bool AssignedDate_IsDefined {
            get {
                return !(this.__AssignedDate == null);
            }
        }

        public bool NoteCode_IsDefined {
            get {
                return !(this.__NoteCode == null);
            }
        }

        public bool Urgency_IsDefined {
            get {
                return !(this.__Urgency == null);
            }
        }

        public bool DataType_IsDefined {
            get {
                return !(this.__DataType == null);
            }
        }

        public bool OwnerID_IsDefined {
            get {
                if ((this.__OwnerID == null)) {
                    return false;
                }
                else if ((this.__OwnerID != null)) {
                    return ((Altatec.MessageFramework.Xml.IEmfXML)(this.__OwnerID))._IsDefined();
                }
                else {
                    return true;
                }
            }
        }

        public bool NoteText_IsDefined {
            get {
                return !(this.__NoteText == null);
            }
        }

        public bool Status_IsDefined {
            get {
                return !(this.__Status == null);
            }
        }

        public bool ReportID_IsDefined {
            get {
                return !(this.__ReportID == null);
            }
        }

        public bool Time_IsDefined {
            get {
                return !(this.__Time == null);
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord", IsNullable=true)]
    public class OriginatorType : Altatec.MessageFramework.Xml.EmfXmlBaseType {
        
        private OriginatorTypeSystem __System;

        private IdentType __OrganisationType;

        private IdentType __Organisation;

        [System.Xml.Serialization.XmlElementAttribute("System", Form=global::System.Xml.Schema.XmlSchemaForm.Qualified)]
        public OriginatorTypeSystem System {
            get {
                if ((this._AltatecOpts.DefaultCreate)) {
                    if ((this.__System == null)) {
                        this.__System = new OriginatorTypeSystem(this);
                    }
                }
                return this.__System;
            }
            set {
                this.__System = value;
                if ((this.__System != null)) {
                    this.__System._DeserializeFixParents(this);
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("OrganisationType", Form=global::System.Xml.Schema.XmlSchemaForm.Qualified)]
        public IdentType OrganisationType {
            get {
                if ((this._AltatecOpts.DefaultCreate)) {
                    if ((this.__OrganisationType == null)) {
                        this.__OrganisationType = new IdentType(this);
                    }
                }
                return this.__OrganisationType;
            }
            set {
                this.__OrganisationType = value;
                if ((this.__OrganisationType != null)) {
                    this.__OrganisationType._DeserializeFixParents(this);
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("Organisation", Form=global::System.Xml.Schema.XmlSchemaForm.Qualified)]
        public IdentType Organisation {
            get {
                if ((this._AltatecOpts.DefaultCreate)) {
                    if ((this.__Organisation == null)) {
                        this.__Organisation = new IdentType(this);
                    }
                }
                return this.__Organisation;
            }
            set {
                this.__Organisation = value;
                if ((this.__Organisation != null)) {
                    this.__Organisation._DeserializeFixParents(this);
                }
            }
        }
        
        public virtual string Xml {
            get {
                return Altatec.MessageFramework.Xml.EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }

        public static OriginatorType FromXml(string Xml) {
            OriginatorType obj = ((OriginatorType)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(OriginatorType))));
            obj._DeserializeFixParents(null);
            return obj;
        }

        public static OriginatorType FromXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            OriginatorType obj = ((OriginatorType)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(OriginatorType))));
            obj._AltatecOpts = xmlOptions;
            obj._DeserializeFixParents(null);
            return obj;
        }

        public static OriginatorType FromLegacyXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            OriginatorType obj = new OriginatorType(xmlOptions);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, obj);
            return obj;
        }

        public static OriginatorType FromLegacyXml(string Xml) {
            OriginatorType obj = new OriginatorType(true, false);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, obj);
            return obj;
        }

        public override void InitAttrs() {
            base.InitAttrs();
        }

        public override void ClearAttributes() {
            base.ClearAttributes();
        }

        public OriginatorType(Altatec.MessageFramework.Xml.IEmfXML parentObj)
                            : base(parentObj) {
            this.ClearAttributes();
            this.InitAttrs();
        }

        public OriginatorType(Altatec.MessageFramework.Xml.EmfXmlOptions opts)
                            : base(opts) {
            this.ClearAttributes();
            this.InitAttrs();
        }

        public OriginatorType()
                            : base(null) {
            this.ClearAttributes();
            this.InitAttrs();
        }

        public OriginatorType(bool DefaultCreate, bool DefaultAttributes)
                            : base(null) {
            this._AltatecOpts.DefaultCreate = DefaultCreate;
            this._AltatecOpts.DefaultAttributes = DefaultAttributes;
            this.ClearAttributes();
            this.InitAttrs();
        }

        public override void _DeserializeFixParents(Altatec.MessageFramework.Xml.IEmfXML parentObj) {
            base._DeserializeFixParents(parentObj);
            if ((this.__System != null)) {
                this.__System._DeserializeFixParents(this);
            }
            if ((this.__Organisation != null)) {
                this.__Organisation._DeserializeFixParents(this);
            }
            if ((this.__OrganisationType != null)) {
                this.__OrganisationType._DeserializeFixParents(this);
            }
        }

        public bool System_IsDefined {
            get {
                if ((this.__System == null)) {
                    return false;
                }
                else if ((this.__System != null)) {
                    return ((Altatec.MessageFramework.Xml.IEmfXML)(this.__System))._IsDefined();
                }
                else {
                    return true;
                }
            }
        }

        public bool Organisation_IsDefined {
            get {
                if ((this.__Organisation == null)) {
                    return false;
                }
                else if ((this.__Organisation != null)) {
                    return ((Altatec.MessageFramework.Xml.IEmfXML)(this.__Organisation))._IsDefined();
                }
                else {
                    return true;
                }
            }
        }

        public bool OrganisationType_IsDefined {
            get {
                if ((this.__OrganisationType == null)) {
                    return false;
                }
                else if ((this.__OrganisationType != null)) {
                    return ((Altatec.MessageFramework.Xml.IEmfXML)(this.__OrganisationType))._IsDefined();
                }
                else {
                    return true;
                }
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
    public class OriginatorTypeSystem : Altatec.MessageFramework.Xml.EmfXmlBaseType {
        
        private string __Name;

        private string __Version;

        public string Name {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__Name;
                }
                else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "Name", this.__Name)));
                }
            }
            set {
                object tmpValue = this.SetFilter(value, "Name");
                if ((tmpValue != null)) {
                    this.__Name = ((string)(tmpValue));
                }
            }
        }

        public string Version {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__Version;
                }
                else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "Version", this.__Version)));
                }
            }
            set {
                object tmpValue = this.SetFilter(value, "Version");
                if ((tmpValue != null)) {
                    this.__Version = ((string)(tmpValue));
                }
            }
        }
        
        public virtual string Xml {
            get {
                return Altatec.MessageFramework.Xml.EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }

        public static OriginatorTypeSystem FromXml(string Xml) {
            OriginatorTypeSystem obj = ((OriginatorTypeSystem)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(OriginatorTypeSystem))));
            obj._DeserializeFixParents(null);
            return obj;
        }

        public static OriginatorTypeSystem FromXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            OriginatorTypeSystem obj = ((OriginatorTypeSystem)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(OriginatorTypeSystem))));
            obj._AltatecOpts = xmlOptions;
            obj._DeserializeFixParents(null);
            return obj;
        }

        public static OriginatorTypeSystem FromLegacyXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            OriginatorTypeSystem obj = new OriginatorTypeSystem(xmlOptions);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, obj);
            return obj;
        }

        public static OriginatorTypeSystem FromLegacyXml(string Xml) {
            OriginatorTypeSystem obj = new OriginatorTypeSystem(true, false);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, obj);
            return obj;
        }

        public override void InitAttrs() {
            base.InitAttrs();
        }

        public override void ClearAttributes() {
            base.ClearAttributes();
        }

        public OriginatorTypeSystem(Altatec.MessageFramework.Xml.IEmfXML parentObj)
                            : base(parentObj) {
            this.ClearAttributes();
            this.InitAttrs();
        }

        public OriginatorTypeSystem(Altatec.MessageFramework.Xml.EmfXmlOptions opts)
                            : base(opts) {
            this.ClearAttributes();
            this.InitAttrs();
        }

        public OriginatorTypeSystem()
                            : base(null) {
            this.ClearAttributes();
            this.InitAttrs();
        }

        public OriginatorTypeSystem(bool DefaultCreate, bool DefaultAttributes)
                            : base(null) {
            this._AltatecOpts.DefaultCreate = DefaultCreate;
            this._AltatecOpts.DefaultAttributes = DefaultAttributes;
            this.ClearAttributes();
            this.InitAttrs();
        }

        public override void _DeserializeFixParents(Altatec.MessageFramework.Xml.IEmfXML parentObj) {
            base._DeserializeFixParents(parentObj);
            if ((this._AltatecOpts.Filters.SetFilter != null)) {
                this.Name = this.__Name;
                this.Version = this.__Version;
            }
        }

        public bool Name_IsDefined {
            get {
                return !(this.__Name == null);
            }
        }

        public bool Version_IsDefined {
            get {
                return !(this.__Version == null);
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord", IsNullable=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class TypeOfLocationType : IdentType {
        
        private string __Description;

        public string Description {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__Description;
                }
                else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "Description", this.__Description)));
                }
            }
            set {
                object tmpValue = this.SetFilter(value, "Description");
                if ((tmpValue != null)) {
                    this.__Description = ((string)(tmpValue));
                }
            }
        }
        
        public override string Xml {
            get {
                return Altatec.MessageFramework.Xml.EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }

        public static TypeOfLocationType FromXml(string Xml) {
            TypeOfLocationType obj = ((TypeOfLocationType)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(TypeOfLocationType))));
            obj._DeserializeFixParents(null);
            return obj;
        }

        public static TypeOfLocationType FromXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            TypeOfLocationType obj = ((TypeOfLocationType)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(TypeOfLocationType))));
            obj._AltatecOpts = xmlOptions;
            obj._DeserializeFixParents(null);
            return obj;
        }

        public static TypeOfLocationType FromLegacyXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            TypeOfLocationType obj = new TypeOfLocationType(xmlOptions);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, obj);
            return obj;
        }

        public static TypeOfLocationType FromLegacyXml(string Xml) {
            TypeOfLocationType obj = new TypeOfLocationType(true, false);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, obj);
            return obj;
        }

        public override void InitAttrs() {
            base.InitAttrs();
        }

        public override void ClearAttributes() {
            base.ClearAttributes();
        }

        public TypeOfLocationType(Altatec.MessageFramework.Xml.IEmfXML parentObj)
                            : base(parentObj) {
            this.ClearAttributes();
            this.InitAttrs();
        }

        public TypeOfLocationType(Altatec.MessageFramework.Xml.EmfXmlOptions opts)
                            : base(opts) {
            this.ClearAttributes();
            this.InitAttrs();
        }

        public TypeOfLocationType()
                            : base(((Altatec.MessageFramework.Xml.IEmfXML)(null))) {
            this.ClearAttributes();
            this.InitAttrs();
        }

        public TypeOfLocationType(bool DefaultCreate, bool DefaultAttributes)
                            : base(((Altatec.MessageFramework.Xml.IEmfXML)(null))) {
            this._AltatecOpts.DefaultCreate = DefaultCreate;
            this._AltatecOpts.DefaultAttributes = DefaultAttributes;
            this.ClearAttributes();
            this.InitAttrs();
        }

        public override void _DeserializeFixParents(Altatec.MessageFramework.Xml.IEmfXML parentObj) {
            base._DeserializeFixParents(parentObj);
            if ((this._AltatecOpts.Filters.SetFilter != null)) {
                this.Description = this.__Description;
            }
        }

        public bool Description_IsDefined {
            get {
                return !(this.__Description == null);
            }
        }
    }
}
