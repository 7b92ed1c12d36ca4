namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35 {
    
    
    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
    public class PathologyReportTypeOriginalMessageDetails : Altatec.MessageFramework.Xml.EmfXmlBaseType {
        
        private string __SenderEDICode;
        
        private string __ReceiverEDICode;
        
        private string __InterChange;
        
        private string __MessageID;
        
        private PathologyReportTypeOriginalMessageDetailsMessageType __MessageType;

        private bool __MessageTypeSpecified;
        
        public string SenderEDICode {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__SenderEDICode;
                }
                else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "SenderEDICode", this.__SenderEDICode)));
                }
            }
            set {
                object tmp = this.SetFilter(value, "SenderEDICode");
                if ((tmp != null)) {
                    this.__SenderEDICode = ((string)(tmp));
                }
            }
        }
        
        public string ReceiverEDICode {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__ReceiverEDICode;
                }
                else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "ReceiverEDICode", this.__ReceiverEDICode)));
                }
            }
            set {
                object tmp = this.SetFilter(value, "ReceiverEDICode");
                if ((tmp != null)) {
                    this.__ReceiverEDICode = ((string)(tmp));
                }
            }
        }
        
        public string InterChange {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__InterChange;
                }
                else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "InterChange", this.__InterChange)));
                }
            }
            set {
                object tmp = this.SetFilter(value, "InterChange");
                if ((tmp != null)) {
                    this.__InterChange = ((string)(tmp));
                }
            }
        }
        
        public string MessageID {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__MessageID;
                }
                else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "MessageID", this.__MessageID)));
                }
            }
            set {
                object tmp = this.SetFilter(value, "MessageID");
                if ((tmp != null)) {
                    this.__MessageID = ((string)(tmp));
                }
            }
        }
        
        public PathologyReportTypeOriginalMessageDetailsMessageType MessageType {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__MessageType;
                }
                else {
                    return ((PathologyReportTypeOriginalMessageDetailsMessageType)(this._AltatecOpts.Filters.GetFilter(this, "MessageType", this.__MessageType)));
                }
            }
            set {
                object tmp = this.SetFilter(value, "MessageType");
                if ((tmp != null)) {
                    this.__MessageType = ((PathologyReportTypeOriginalMessageDetailsMessageType)(tmp));
                }
                this.MessageTypeSpecified = (tmp != null);
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MessageTypeSpecified {
            get {
                return this.__MessageTypeSpecified;
            }
            set {
                this.__MessageTypeSpecified = value;
            }
        }
        
        public virtual string Xml {
            get {
                return Altatec.MessageFramework.Xml.EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }
        
        public static PathologyReportTypeOriginalMessageDetails FromXml(string Xml) {
            PathologyReportTypeOriginalMessageDetails tmp = ((PathologyReportTypeOriginalMessageDetails)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(PathologyReportTypeOriginalMessageDetails))));
            tmp._DeserializeFixParents(null);
            return tmp;
        }
        
        public static PathologyReportTypeOriginalMessageDetails FromXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            PathologyReportTypeOriginalMessageDetails tmp = ((PathologyReportTypeOriginalMessageDetails)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(PathologyReportTypeOriginalMessageDetails))));
            tmp._AltatecOpts = xmlOptions;
            tmp._DeserializeFixParents(null);
            return tmp;
        }
        
        public static PathologyReportTypeOriginalMessageDetails FromLegacyXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            PathologyReportTypeOriginalMessageDetails tmp = new PathologyReportTypeOriginalMessageDetails(xmlOptions);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, tmp);
            return tmp;
        }
        
        public static PathologyReportTypeOriginalMessageDetails FromLegacyXml(string Xml) {
            PathologyReportTypeOriginalMessageDetails tmp = new PathologyReportTypeOriginalMessageDetails(true, false);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, tmp);
            return tmp;
        }
        
        public override void InitAttrs() {
            base.InitAttrs();
        }
        
        public override void ClearAttributes() {
            base.ClearAttributes();
            this.MessageTypeSpecified = false;
        }
        
        public PathologyReportTypeOriginalMessageDetails(Altatec.MessageFramework.Xml.IEmfXML parentObj) : 
                base(parentObj) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public PathologyReportTypeOriginalMessageDetails(Altatec.MessageFramework.Xml.EmfXmlOptions opts) : 
                base(opts) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public PathologyReportTypeOriginalMessageDetails() : 
                base(null) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public PathologyReportTypeOriginalMessageDetails(bool DefaultCreate, bool DefaultAttributes) : 
                base(null) {
            this._AltatecOpts.DefaultCreate = DefaultCreate;
            this._AltatecOpts.DefaultAttributes = DefaultAttributes;
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public override void _DeserializeFixParents(Altatec.MessageFramework.Xml.IEmfXML parentObj) {
            base._DeserializeFixParents(parentObj);
            if ((this._AltatecOpts.Filters.SetFilter != null)) {
                if (this.MessageTypeSpecified) {
                    this.MessageType = this.__MessageType;
                }
                this.MessageID = this.__MessageID;
                this.ReceiverEDICode = this.__ReceiverEDICode;
                this.SenderEDICode = this.__SenderEDICode;
                this.InterChange = this.__InterChange;
            }
        }
        
        public bool SenderEDICode_IsDefined {
            get {
                return (this.__SenderEDICode != null);
            }
        }
        
        public bool MessageID_IsDefined {
            get {
                return (this.__MessageID != null);
            }
        }
        
        public bool ReceiverEDICode_IsDefined {
            get {
                return (this.__ReceiverEDICode != null);
            }
        }
        
        public bool InterChange_IsDefined {
            get {
                return (this.__InterChange != null);
            }
        }
    }
    
    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord", IsNullable=true)]
    public class SpecimenListType : Altatec.MessageFramework.Xml.EmfXmlBaseType {
        
        private PathologySpecimenTypeCollection __Specimen;
        
        [System.Xml.Serialization.XmlElementAttribute("Specimen", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public PathologySpecimenType[] _Specimen {
            get {
                return PathologySpecimenTypeCollection.ToArray(this.__Specimen);
            }
            set {
                this.__Specimen = PathologySpecimenTypeCollection.FromArray(value);
                if ((this.__Specimen != null)) {
                    this.__Specimen._DeserializeFixParents(this);
                }
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public PathologySpecimenTypeCollection Specimen {
            get {
                if ((this.__Specimen == null)) {
                    this.__Specimen = new PathologySpecimenTypeCollection(this);
                }
                return this.__Specimen;
            }
            set {
                this.__Specimen = value;
                if ((this.__Specimen != null)) {
                    this.__Specimen._DeserializeFixParents(this);
                }
            }
        }
        
        public virtual string Xml {
            get {
                return Altatec.MessageFramework.Xml.EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }
        
        public static SpecimenListType FromXml(string Xml) {
            SpecimenListType tmp = ((SpecimenListType)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(SpecimenListType))));
            tmp._DeserializeFixParents(null);
            return tmp;
        }
        
        public static SpecimenListType FromXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            SpecimenListType tmp = ((SpecimenListType)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(SpecimenListType))));
            tmp._AltatecOpts = xmlOptions;
            tmp._DeserializeFixParents(null);
            return tmp;
        }
        
        public static SpecimenListType FromLegacyXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            SpecimenListType tmp = new SpecimenListType(xmlOptions);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, tmp);
            return tmp;
        }
        
        public static SpecimenListType FromLegacyXml(string Xml) {
            SpecimenListType tmp = new SpecimenListType(true, false);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, tmp);
            return tmp;
        }
        
        public override void InitAttrs() {
            base.InitAttrs();
        }
        
        public override void ClearAttributes() {
            base.ClearAttributes();
        }
        
        public SpecimenListType(Altatec.MessageFramework.Xml.IEmfXML parentObj) : 
                base(parentObj) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public SpecimenListType(Altatec.MessageFramework.Xml.EmfXmlOptions opts) : 
                base(opts) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public SpecimenListType() : 
                base(null) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public SpecimenListType(bool DefaultCreate, bool DefaultAttributes) : 
                base(null) {
            this._AltatecOpts.DefaultCreate = DefaultCreate;
            this._AltatecOpts.DefaultAttributes = DefaultAttributes;
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public override void _DeserializeFixParents(Altatec.MessageFramework.Xml.IEmfXML parentObj) {
            base._DeserializeFixParents(parentObj);
            if ((this.__Specimen != null)) {
                this.__Specimen._DeserializeFixParents(this);
            }
        }
        
        public bool Specimen_IsDefined {
            get {
                if ((this.__Specimen == null)) {
                    return false;
                }
                else {
                    return this.__Specimen._IsDefined();
                }
            }
        }
    }
    
    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
    public class PathologySpecimenType : IdentType {
        
        private string __ReportID;
        
        private string __SpecimenID;
        
        private string __SpecimenType;
        
        private string __FastingStatus;
        
        private float __SpecimenVolume;

        private bool __SpecimenVolumeSpecified;
        
        private string __SpecimenUnits;
        
        private string __CollectionProcedure;
        
        private string __AnotomicalOrigin;
        
        private EDICommentCollection __SpecimenTextList;
        
        private string __SampleDateTime;
        
        private string __CollectionStartDate;
        
        private string __CollectionEndDate;
        
        private string __ReceivedByLabDateTime;
        
        private PathologyInvestigationTypeCollection __EDIInvestigationList;
        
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
                object tmp = this.SetFilter(value, "ReportID");
                if ((tmp != null)) {
                    this.__ReportID = ((string)(tmp));
                }
            }
        }
        
        public string SpecimenID {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__SpecimenID;
                }
                else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "SpecimenID", this.__SpecimenID)));
                }
            }
            set {
                object tmp = this.SetFilter(value, "SpecimenID");
                if ((tmp != null)) {
                    this.__SpecimenID = ((string)(tmp));
                }
            }
        }
        
        public string SpecimenType {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__SpecimenType;
                }
                else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "SpecimenType", this.__SpecimenType)));
                }
            }
            set {
                object tmp = this.SetFilter(value, "SpecimenType");
                if ((tmp != null)) {
                    this.__SpecimenType = ((string)(tmp));
                }
            }
        }
        
        public string FastingStatus {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__FastingStatus;
                }
                else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "FastingStatus", this.__FastingStatus)));
                }
            }
            set {
                object tmp = this.SetFilter(value, "FastingStatus");
                if ((tmp != null)) {
                    this.__FastingStatus = ((string)(tmp));
                }
            }
        }
        
        public float SpecimenVolume {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__SpecimenVolume;
                }
                else {
                    return ((float)(this._AltatecOpts.Filters.GetFilter(this, "SpecimenVolume", this.__SpecimenVolume)));
                }
            }
            set {
                object tmp = this.SetFilter(value, "SpecimenVolume");
                if ((tmp != null)) {
                    this.__SpecimenVolume = ((float)(tmp));
                }
                this.SpecimenVolumeSpecified = (tmp != null);
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SpecimenVolumeSpecified {
            get {
                return this.__SpecimenVolumeSpecified;
            }
            set {
                this.__SpecimenVolumeSpecified = value;
            }
        }
        
        public string SpecimenUnits {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__SpecimenUnits;
                }
                else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "SpecimenUnits", this.__SpecimenUnits)));
                }
            }
            set {
                object tmp = this.SetFilter(value, "SpecimenUnits");
                if ((tmp != null)) {
                    this.__SpecimenUnits = ((string)(tmp));
                }
            }
        }
        
        public string CollectionProcedure {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__CollectionProcedure;
                }
                else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "CollectionProcedure", this.__CollectionProcedure)));
                }
            }
            set {
                object tmp = this.SetFilter(value, "CollectionProcedure");
                if ((tmp != null)) {
                    this.__CollectionProcedure = ((string)(tmp));
                }
            }
        }
        
        public string AnotomicalOrigin {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__AnotomicalOrigin;
                }
                else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "AnotomicalOrigin", this.__AnotomicalOrigin)));
                }
            }
            set {
                object tmp = this.SetFilter(value, "AnotomicalOrigin");
                if ((tmp != null)) {
                    this.__AnotomicalOrigin = ((string)(tmp));
                }
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute("SpecimenTextList")]
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public EDIComment[] _SpecimenTextList {
            get {
                return EDICommentCollection.ToArray(this.__SpecimenTextList);
            }
            set {
                this.__SpecimenTextList = EDICommentCollection.FromArray(value);
                if ((this.__SpecimenTextList != null)) {
                    this.__SpecimenTextList._DeserializeFixParents(this);
                }
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public EDICommentCollection SpecimenTextList {
            get {
                if ((this.__SpecimenTextList == null)) {
                    this.__SpecimenTextList = new EDICommentCollection(this);
                }
                return this.__SpecimenTextList;
            }
            set {
                this.__SpecimenTextList = value;
                if ((this.__SpecimenTextList != null)) {
                    this.__SpecimenTextList._DeserializeFixParents(this);
                }
            }
        }
        
        public string SampleDateTime {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__SampleDateTime;
                }
                else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "SampleDateTime", this.__SampleDateTime)));
                }
            }
            set {
                object tmp = this.SetFilter(value, "SampleDateTime");
                if ((tmp != null)) {
                    this.__SampleDateTime = ((string)(tmp));
                }
            }
        }
        
        public string CollectionStartDate {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__CollectionStartDate;
                }
                else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "CollectionStartDate", this.__CollectionStartDate)));
                }
            }
            set {
                object tmp = this.SetFilter(value, "CollectionStartDate");
                if ((tmp != null)) {
                    this.__CollectionStartDate = ((string)(tmp));
                }
            }
        }
        
        public string CollectionEndDate {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__CollectionEndDate;
                }
                else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "CollectionEndDate", this.__CollectionEndDate)));
                }
            }
            set {
                object tmp = this.SetFilter(value, "CollectionEndDate");
                if ((tmp != null)) {
                    this.__CollectionEndDate = ((string)(tmp));
                }
            }
        }
        
        public string ReceivedByLabDateTime {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__ReceivedByLabDateTime;
                }
                else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "ReceivedByLabDateTime", this.__ReceivedByLabDateTime)));
                }
            }
            set {
                object tmp = this.SetFilter(value, "ReceivedByLabDateTime");
                if ((tmp != null)) {
                    this.__ReceivedByLabDateTime = ((string)(tmp));
                }
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute("EDIInvestigationList")]
        [System.Xml.Serialization.XmlArrayItemAttribute("EDIInvestigation", IsNullable=false)]
        public PathologyInvestigationType[] _EDIInvestigationList {
            get {
                return PathologyInvestigationTypeCollection.ToArray(this.__EDIInvestigationList);
            }
            set {
                this.__EDIInvestigationList = PathologyInvestigationTypeCollection.FromArray(value);
                if ((this.__EDIInvestigationList != null)) {
                    this.__EDIInvestigationList._DeserializeFixParents(this);
                }
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public PathologyInvestigationTypeCollection EDIInvestigationList {
            get {
                if ((this.__EDIInvestigationList == null)) {
                    this.__EDIInvestigationList = new PathologyInvestigationTypeCollection(this);
                }
                return this.__EDIInvestigationList;
            }
            set {
                this.__EDIInvestigationList = value;
                if ((this.__EDIInvestigationList != null)) {
                    this.__EDIInvestigationList._DeserializeFixParents(this);
                }
            }
        }
        
        public override string Xml {
            get {
                return Altatec.MessageFramework.Xml.EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }
        
        public static PathologySpecimenType FromXml(string Xml) {
            PathologySpecimenType tmp = ((PathologySpecimenType)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(PathologySpecimenType))));
            tmp._DeserializeFixParents(null);
            return tmp;
        }
        
        public static PathologySpecimenType FromXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            PathologySpecimenType tmp = ((PathologySpecimenType)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(PathologySpecimenType))));
            tmp._AltatecOpts = xmlOptions;
            tmp._DeserializeFixParents(null);
            return tmp;
        }
        
        public static PathologySpecimenType FromLegacyXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            PathologySpecimenType tmp = new PathologySpecimenType(xmlOptions);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, tmp);
            return tmp;
        }
        
        public static PathologySpecimenType FromLegacyXml(string Xml) {
            PathologySpecimenType tmp = new PathologySpecimenType(true, false);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, tmp);
            return tmp;
        }
        
        public override void InitAttrs() {
            base.InitAttrs();
        }
        
        public override void ClearAttributes() {
            base.ClearAttributes();
            this.SpecimenVolumeSpecified = false;
        }
        
        public PathologySpecimenType(Altatec.MessageFramework.Xml.IEmfXML parentObj) : 
                base(parentObj) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public PathologySpecimenType(Altatec.MessageFramework.Xml.EmfXmlOptions opts) : 
                base(opts) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public PathologySpecimenType() : 
                base(((Altatec.MessageFramework.Xml.IEmfXML)(null))) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public PathologySpecimenType(bool DefaultCreate, bool DefaultAttributes) : 
                base(((Altatec.MessageFramework.Xml.IEmfXML)(null))) {
            this._AltatecOpts.DefaultCreate = DefaultCreate;
            this._AltatecOpts.DefaultAttributes = DefaultAttributes;
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public override void _DeserializeFixParents(Altatec.MessageFramework.Xml.IEmfXML parentObj) {
            base._DeserializeFixParents(parentObj);
            if ((this.__SpecimenTextList != null)) {
                this.__SpecimenTextList._DeserializeFixParents(this);
            }
            if ((this.__EDIInvestigationList != null)) {
                this.__EDIInvestigationList._DeserializeFixParents(this);
            }
            if ((this._AltatecOpts.Filters.SetFilter != null)) {
                if (this.SpecimenVolumeSpecified) {
                    this.SpecimenVolume = this.__SpecimenVolume;
                }
                this.SpecimenUnits = this.__SpecimenUnits;
                this.CollectionEndDate = this.__CollectionEndDate;
                this.SpecimenType = this.__SpecimenType;
                this.FastingStatus = this.__FastingStatus;
                this.CollectionProcedure = this.__CollectionProcedure;
                this.SampleDateTime = this.__SampleDateTime;
                this.ReportID = this.__ReportID;
                this.SpecimenID = this.__SpecimenID;
                this.AnotomicalOrigin = this.__AnotomicalOrigin;
                this.ReceivedByLabDateTime = this.__ReceivedByLabDateTime;
                this.CollectionStartDate = this.__CollectionStartDate;
            }
        }
        
        public bool CollectionProcedure_IsDefined {
            get {
                return (this.__CollectionProcedure != null);
            }
        }
        
        public bool SpecimenID_IsDefined {
            get {
                return (this.__SpecimenID != null);
            }
        }
        
        public bool CollectionEndDate_IsDefined {
            get {
                return (this.__CollectionEndDate != null);
            }
        }
        
        public bool FastingStatus_IsDefined {
            get {
                return (this.__FastingStatus != null);
            }
        }
        
        public bool SpecimenUnits_IsDefined {
            get {
                return (this.__SpecimenUnits != null);
            }
        }
        
        public bool ReportID_IsDefined {
            get {
                return (this.__ReportID != null);
            }
        }
        
        public bool SpecimenType_IsDefined {
            get {
                return (this.__SpecimenType != null);
            }
        }
        
        public bool EDIInvestigationList_IsDefined {
            get {
                if ((this.__EDIInvestigationList == null)) {
                    return false;
                }
                else {
                    return this.__EDIInvestigationList._IsDefined();
                }
            }
        }
        
        public bool SampleDateTime_IsDefined {
            get {
                return (this.__SampleDateTime != null);
            }
        }
        
        public bool AnotomicalOrigin_IsDefined {
            get {
                return (this.__AnotomicalOrigin != null);
            }
        }
        
        public bool SpecimenTextList_IsDefined {
            get {
                if ((this.__SpecimenTextList == null)) {
                    return false;
                }
                else {
                    return this.__SpecimenTextList._IsDefined();
                }
            }
        }
        
        public bool ReceivedByLabDateTime_IsDefined {
            get {
                return (this.__ReceivedByLabDateTime != null);
            }
        }
        
        public bool CollectionStartDate_IsDefined {
            get {
                return (this.__CollectionStartDate != null);
            }
        }
    }
}
#pragma warning restore 1591
