namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35 {
    using System.Xml.Serialization;
    using Altatec.MessageFramework.Xml;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(InvestigationType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PathologyInvestigationType))]
    public class InvestigationTypeBase : IdentType {
        
        private string __DisplayTerm;
        
        private string __DataSource;
        
        private StringCodeType __Code;
        
        private StringCodeType __TermID;
        
        private string __Abnormal;
        
        private object __DataType;
        
        private string __ReportID;
        
        private string __SpecimenID;
        
        private string __SpecimenType;
        
        private string __NumberOfTests;
        
        private string __RepInvNumber;
        
        private string __UserComment;
        
        public string DisplayTerm {
            get {
                if (this._AltatecOpts.Filters.GetFilter == null) {
                    return this.__DisplayTerm;
                }
                else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "DisplayTerm", this.__DisplayTerm)));
                }
            }
            set {
                object tempval = this.SetFilter(value, "DisplayTerm");
                if ((tempval != null)) {
                    this.__DisplayTerm = ((string)(tempval));
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="integer")]
        public string DataSource {
            get {
                if (this._AltatecOpts.Filters.GetFilter == null) {
                    return this.__DataSource;
                }
                else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "DataSource", this.__DataSource)));
                }
            }
            set {
                object tempval = this.SetFilter(value, "DataSource");
                if ((tempval != null)) {
                    this.__DataSource = ((string)(tempval));
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Code", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public StringCodeType Code {
            get {
                if ((true && this._AltatecOpts.DefaultCreate)) {
                    if ((this.__Code == null)) {
                        this.__Code = new StringCodeType(this);
                    }
                }
                return this.__Code;
            }
            set {
                this.__Code = value;
                if ((this.__Code != null)) {
                    this.__Code._DeserializeFixParents(this);
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("TermID", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public StringCodeType TermID {
            get {
                if ((true && this._AltatecOpts.DefaultCreate)) {
                    if ((this.__TermID == null)) {
                        this.__TermID = new StringCodeType(this);
                    }
                }
                return this.__TermID;
            }
            set {
                this.__TermID = value;
                if ((this.__TermID != null)) {
                    this.__TermID._DeserializeFixParents(this);
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="integer")]
        public string Abnormal {
            get {
                if (this._AltatecOpts.Filters.GetFilter == null) {
                    return this.__Abnormal;
                }
                else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "Abnormal", this.__Abnormal)));
                }
            }
            set {
                object tempval = this.SetFilter(value, "Abnormal");
                if ((tempval != null)) {
                    this.__Abnormal = ((string)(tempval));
                }
            }
        }
        
        public object DataType {
            get {
                if (this._AltatecOpts.Filters.GetFilter == null) {
                    return this.__DataType;
                }
                else {
                    return this._AltatecOpts.Filters.GetFilter(this, "DataType", this.__DataType);
                }
            }
            set {
                object tempval = this.SetFilter(value, "DataType");
                if ((tempval != null)) {
                    this.__DataType = tempval;
                }
            }
        }
        
        public string ReportID {
            get {
                if (this._AltatecOpts.Filters.GetFilter == null) {
                    return this.__ReportID;
                }
                else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "ReportID", this.__ReportID)));
                }
            }
            set {
                object tempval = this.SetFilter(value, "ReportID");
                if ((tempval != null)) {
                    this.__ReportID = ((string)(tempval));
                }
            }
        }
        
        public string SpecimenID {
            get {
                if (this._AltatecOpts.Filters.GetFilter == null) {
                    return this.__SpecimenID;
                }
                else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "SpecimenID", this.__SpecimenID)));
                }
            }
            set {
                object tempval = this.SetFilter(value, "SpecimenID");
                if ((tempval != null)) {
                    this.__SpecimenID = ((string)(tempval));
                }
            }
        }
        
        public string SpecimenType {
            get {
                if (this._AltatecOpts.Filters.GetFilter == null) {
                    return this.__SpecimenType;
                }
                else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "SpecimenType", this.__SpecimenType)));
                }
            }
            set {
                object tempval = this.SetFilter(value, "SpecimenType");
                if ((tempval != null)) {
                    this.__SpecimenType = ((string)(tempval));
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="integer")]
        public string NumberOfTests {
            get {
                if (this._AltatecOpts.Filters.GetFilter == null) {
                    return this.__NumberOfTests;
                }
                else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "NumberOfTests", this.__NumberOfTests)));
                }
            }
            set {
                object tempval = this.SetFilter(value, "NumberOfTests");
                if ((tempval != null)) {
                    this.__NumberOfTests = ((string)(tempval));
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="integer")]
        public string RepInvNumber {
            get {
                if (this._AltatecOpts.Filters.GetFilter == null) {
                    return this.__RepInvNumber;
                }
                else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "RepInvNumber", this.__RepInvNumber)));
                }
            }
            set {
                object tempval = this.SetFilter(value, "RepInvNumber");
                if ((tempval != null)) {
                    this.__RepInvNumber = ((string)(tempval));
                }
            }
        }
        
        public string UserComment {
            get {
                if (this._AltatecOpts.Filters.GetFilter == null) {
                    return this.__UserComment;
                }
                else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "UserComment", this.__UserComment)));
                }
            }
            set {
                object tempval = this.SetFilter(value, "UserComment");
                if ((tempval != null)) {
                    this.__UserComment = ((string)(tempval));
                }
            }
        }

        public override string Xml {
            get {
                return EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }

        public static InvestigationTypeBase FromXml(string Xml) {
            InvestigationTypeBase obj = ((InvestigationTypeBase)(EmfXMLSerializer.FromXml(Xml, typeof(InvestigationTypeBase))));
            obj._DeserializeFixParents(null);
            return obj;
        }

        public static InvestigationTypeBase FromXml(string Xml, EmfXmlOptions xmlOptions) {
            InvestigationTypeBase obj = ((InvestigationTypeBase)(EmfXMLSerializer.FromXml(Xml, typeof(InvestigationTypeBase))));
            obj._AltatecOpts = xmlOptions;
            obj._DeserializeFixParents(null);
            return obj;
        }

        public static InvestigationTypeBase FromLegacyXml(string Xml, EmfXmlOptions xmlOptions) {
            InvestigationTypeBase obj = new InvestigationTypeBase(xmlOptions);
            EmfXMLSerializer.FromLegacyXml(Xml, obj);
            return obj;
        }

        public static InvestigationTypeBase FromLegacyXml(string Xml) {
            InvestigationTypeBase obj = new InvestigationTypeBase(true, false);
            EmfXMLSerializer.FromLegacyXml(Xml, obj);
            return obj;
        }

        public override void InitAttrs() {
            base.InitAttrs();
        }

        public override void ClearAttributes() {
            base.ClearAttributes();
        }

        public InvestigationTypeBase(IEmfXML parentObj) : 
                base(parentObj) {
            this.ClearAttributes();
            this.InitAttrs();
        }

        public InvestigationTypeBase(EmfXmlOptions opts) : 
                base(opts) {
            this.ClearAttributes();
            InitAttrs();
        }

        public InvestigationTypeBase() : 
                base(null) {
            this.ClearAttributes();
            InitAttrs();
        }

        public InvestigationTypeBase(bool DefaultCreate, bool DefaultAttributes) : 
                base(null) {
            this._AltatecOpts.DefaultCreate = DefaultCreate;
            this._AltatecOpts.DefaultAttributes = DefaultAttributes;
            this.ClearAttributes();
            InitAttrs();
        }
        
        public override void _DeserializeFixParents(IEmfXML parentObj) {
            base._DeserializeFixParents(parentObj);
            if ((this.__Code != null)) {
                this.__Code._DeserializeFixParents(this);
            }
            if ((this.__TermID != null)) {
                this.__TermID._DeserializeFixParents(this);
            }
            if ((this._AltatecOpts.Filters.SetFilter != null)) {
                this.DisplayTerm = this.__DisplayTerm;
                this.Abnormal = this.__Abnormal;
                this.SpecimenType = this.__SpecimenType;
                this.ReportID = this.__ReportID;
                this.UserComment = this.__UserComment;
                this.DataType = this.__DataType;
                this.DataSource = this.__DataSource;
                this.SpecimenID = this.__SpecimenID;
                this.NumberOfTests = this.__NumberOfTests;
                this.RepInvNumber = this.__RepInvNumber;
            }
        }

        public bool TermID_IsDefined {
            get {
                if ((this.__TermID == null)) {
                    return false;
                }
                if ((this.__TermID != null)) {
                    return ((IEmfXML)(this.__TermID))._IsDefined();
                }
                return true;
            }
        }

        public bool RepInvNumber_IsDefined {
            get {
                return (this.__RepInvNumber != null);
            }
        }

        public bool UserComment_IsDefined {
            get {
                return (this.__UserComment != null);
            }
        }

        public bool NumberOfTests_IsDefined {
            get {
                return (this.__NumberOfTests != null);
            }
        }

        public bool DataType_IsDefined {
            get {
                return (this.__DataType != null);
            }
        }

        public bool Abnormal_IsDefined {
            get {
                return (this.__Abnormal != null);
            }
        }

        public bool SpecimenID_IsDefined {
            get {
                return (this.__SpecimenID != null);
            }
        }

        public bool Code_IsDefined {
            get {
                if ((this.__Code == null)) {
                    return false;
                }
                if ((this.__Code != null)) {
                    return ((IEmfXML)(this.__Code))._IsDefined();
                }
                return true;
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

        public bool DisplayTerm_IsDefined {
            get {
                return (this.__DisplayTerm != null);
            }
        }

        public bool DataSource_IsDefined {
            get {
                return (this.__DataSource != null);
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord", IsNullable=true)]
    public class InvestigationListType : EmfXmlBaseType {
        
        private InvestigationTypeCollection __Investigation;
        
        [System.Xml.Serialization.XmlElementAttribute("Investigation", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public InvestigationType[] _Investigation {
            get {
                return InvestigationTypeCollection.ToArray(this.__Investigation);
            }
            set {
                this.__Investigation = InvestigationTypeCollection.FromArray(value);
                if ((this.__Investigation != null)) {
                    this.__Investigation._DeserializeFixParents(this);
                }
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public InvestigationTypeCollection Investigation {
            get {
                if ((this.__Investigation == null)) {
                    this.__Investigation = new InvestigationTypeCollection(this);
                }
                return this.__Investigation;
            }
            set {
                this.__Investigation = value;
                if ((this.__Investigation != null)) {
                    this.__Investigation._DeserializeFixParents(this);
                }
            }
        }
        public virtual string Xml {
            get {
                return EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }

        public static InvestigationListType FromXml(string Xml) {
            InvestigationListType obj = ((InvestigationListType)(EmfXMLSerializer.FromXml(Xml, typeof(InvestigationListType))));
            obj._DeserializeFixParents(null);
            return obj;
        }

        public static InvestigationListType FromXml(string Xml, EmfXmlOptions xmlOptions) {
            InvestigationListType obj = ((InvestigationListType)(EmfXMLSerializer.FromXml(Xml, typeof(InvestigationListType))));
            obj._AltatecOpts = xmlOptions;
            obj._DeserializeFixParents(null);
            return obj;
        }

        public static InvestigationListType FromLegacyXml(string Xml, EmfXmlOptions xmlOptions) {
            InvestigationListType obj = new InvestigationListType(xmlOptions);
            EmfXMLSerializer.FromLegacyXml(Xml, obj);
            return obj;
        }

        public static InvestigationListType FromLegacyXml(string Xml) {
            InvestigationListType obj = new InvestigationListType(true, false);
            EmfXMLSerializer.FromLegacyXml(Xml, obj);
            return obj;
        }

        public override void InitAttrs() {
            base.InitAttrs();
        }

        public override void ClearAttributes() {
            base.ClearAttributes();
        }

        public InvestigationListType(IEmfXML parentObj) : 
                base(parentObj) {
            this.ClearAttributes();
            this.InitAttrs();
        }

        public InvestigationListType(EmfXmlOptions opts) : 
                base(opts) {
            this.ClearAttributes();
            InitAttrs();
        }

        public InvestigationListType() : 
                base(null) {
            this.ClearAttributes();
            InitAttrs();
        }

        public InvestigationListType(bool DefaultCreate, bool DefaultAttributes) : 
                base(null) {
            this._AltatecOpts.DefaultCreate = DefaultCreate;
            this._AltatecOpts.DefaultAttributes = DefaultAttributes;
            this.ClearAttributes();
            InitAttrs();
        }
        
        public override void _DeserializeFixParents(IEmfXML parentObj) {
            base._DeserializeFixParents(parentObj);
            if ((this.__Investigation != null)) {
                this.__Investigation._DeserializeFixParents(this);
            }
        }

        public bool Investigation_IsDefined {
            get {
                if ((this.__Investigation == null)) {
                    return false;
                }
                if ((this.__Investigation != null)) {
                    return ((IEmfXML)(this.__Investigation))._IsDefined();
                }
                return true;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
    public class InvestigationType : InvestigationTypeBase {
        
        private string __AssignedDate;
        
        private short __DatePart;
        
        private bool __DatePartSpecified;
        
        private string __AssignedTime;
        
        private string __DescriptiveText;
        
        private AuthorType __OriginalAuthor;
        
        private IdentType __AuthorID;
        
        private string __PolicyID;
        
        private EventTypeCollection __EventList;
        
        public string AssignedDate {
            get {
                if (this._AltatecOpts.Filters.GetFilter == null) {
                    return this.__AssignedDate;
                }
                else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "AssignedDate", this.__AssignedDate)));
                }
            }
            set {
                object tempval = this.SetFilter(value, "AssignedDate");
                if ((tempval != null)) {
                    this.__AssignedDate = ((string)(tempval));
                }
            }
        }
        
        public short DatePart {
            get {
                if (this._AltatecOpts.Filters.GetFilter == null) {
                    return this.__DatePart;
                }
                else {
                    return ((short)(this._AltatecOpts.Filters.GetFilter(this, "DatePart", this.__DatePart)));
                }
            }
            set {
                object tempval = this.SetFilter(value, "DatePart");
                if ((tempval != null)) {
                    this.__DatePart = ((short)(tempval));
                }
                this.DatePartSpecified = (tempval != null);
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
        
        public string AssignedTime {
            get {
                if (this._AltatecOpts.Filters.GetFilter == null) {
                    return this.__AssignedTime;
                }
                else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "AssignedTime", this.__AssignedTime)));
                }
            }
            set {
                object tempval = this.SetFilter(value, "AssignedTime");
                if ((tempval != null)) {
                    this.__AssignedTime = ((string)(tempval));
                }
            }
        }
        
        public string DescriptiveText {
            get {
                if (this._AltatecOpts.Filters.GetFilter == null) {
                    return this.__DescriptiveText;
                }
                else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "DescriptiveText", this.__DescriptiveText)));
                }
            }
            set {
                object tempval = this.SetFilter(value, "DescriptiveText");
                if ((tempval != null)) {
                    this.__DescriptiveText = ((string)(tempval));
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("OriginalAuthor", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public AuthorType OriginalAuthor {
            get {
                if ((true && this._AltatecOpts.DefaultCreate)) {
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
        
        [System.Xml.Serialization.XmlElementAttribute("AuthorID", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public IdentType AuthorID {
            get {
                if ((true && this._AltatecOpts.DefaultCreate)) {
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
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="integer")]
        public string PolicyID {
            get {
                if (this._AltatecOpts.Filters.GetFilter == null) {
                    return this.__PolicyID;
                }
                else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "PolicyID", this.__PolicyID)));
                }
            }
            set {
                object tempval = this.SetFilter(value, "PolicyID");
                if ((tempval != null)) {
                    this.__PolicyID = ((string)(tempval));
                }
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("Event", IsNullable=false)]
        [System.Xml.Serialization.XmlArray("EventList")]
        public EventType[] _EventList {
            get {
                return EventTypeCollection.ToArray(this.__EventList);
            }
            set {
                this.__EventList = EventTypeCollection.FromArray(value);
                if ((this.__EventList != null)) {
                    this.__EventList._DeserializeFixParents(this);
                }
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public EventTypeCollection EventList {
            get {
                if ((this.__EventList == null)) {
                    this.__EventList = new EventTypeCollection(this);
                }
                return this.__EventList;
            }
            set {
                this.__EventList = value;
                if ((this.__EventList != null)) {
                    this.__EventList._DeserializeFixParents(this);
                }
            }
        }
        public override string Xml {
            get {
                return EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }

        public static InvestigationType FromXml(string Xml) {
            InvestigationType obj = ((InvestigationType)(EmfXMLSerializer.FromXml(Xml, typeof(InvestigationType))));
            obj._DeserializeFixParents(null);
            return obj;
        }

        public static InvestigationType FromXml(string Xml, EmfXmlOptions xmlOptions) {
            InvestigationType obj = ((InvestigationType)(EmfXMLSerializer.FromXml(Xml, typeof(InvestigationType))));
            obj._AltatecOpts = xmlOptions;
            obj._DeserializeFixParents(null);
            return obj;
        }

        public static InvestigationType FromLegacyXml(string Xml, EmfXmlOptions xmlOptions) {
            InvestigationType obj = new InvestigationType(xmlOptions);
            EmfXMLSerializer.FromLegacyXml(Xml, obj);
            return obj;
        }

        public static InvestigationType FromLegacyXml(string Xml) {
            InvestigationType obj = new InvestigationType(true, false);
            EmfXMLSerializer.FromLegacyXml(Xml, obj);
            return obj;
        }

        public override void InitAttrs() {
            base.InitAttrs();
        }

        public override void ClearAttributes() {
            base.ClearAttributes();
            this.__DatePartSpecified = false;
        }

        public InvestigationType(IEmfXML parentObj) : 
                base(parentObj) {
            this.ClearAttributes();
            this.InitAttrs();
        }

        public InvestigationType(EmfXmlOptions opts) : 
                base(opts) {
            this.ClearAttributes();
            InitAttrs();
        }

        public InvestigationType() : 
                base(null) {
            this.ClearAttributes();
            InitAttrs();
        }

        public InvestigationType(bool DefaultCreate, bool DefaultAttributes) : 
                base(null) {
            this._AltatecOpts.DefaultCreate = DefaultCreate;
            this._AltatecOpts.DefaultAttributes = DefaultAttributes;
            this.ClearAttributes();
            InitAttrs();
        }
        
        public override void _DeserializeFixParents(IEmfXML parentObj) {
            base._DeserializeFixParents(parentObj);
            if ((this.__AuthorID != null)) {
                this.__AuthorID._DeserializeFixParents(this);
            }
            if ((this.__OriginalAuthor != null)) {
                this.__OriginalAuthor._DeserializeFixParents(this);
            }
            if ((this.__EventList != null)) {
                this.__EventList._DeserializeFixParents(this);
            }
            if ((this._AltatecOpts.Filters.SetFilter != null)) {
                if (this.DatePartSpecified) {
                    this.DatePart = this.__DatePart;
                }
                this.AssignedDate = this.__AssignedDate;
                this.PolicyID = this.__PolicyID;
                this.AssignedTime = this.__AssignedTime;
                this.DescriptiveText = this.__DescriptiveText;
            }
        }

        public bool PolicyID_IsDefined {
            get {
                return (this.__PolicyID != null);
            }
        }

        public bool DescriptiveText_IsDefined {
            get {
                return (this.__DescriptiveText != null);
            }
        }

        public bool OriginalAuthor_IsDefined {
            get {
                if ((this.__OriginalAuthor == null)) {
                    return false;
                }
                if ((this.__OriginalAuthor != null)) {
                    return ((IEmfXML)(this.__OriginalAuthor))._IsDefined();
                }
                return true;
            }
        }

        public bool AuthorID_IsDefined {
            get {
                if ((this.__AuthorID == null)) {
                    return false;
                }
                if ((this.__AuthorID != null)) {
                    return ((IEmfXML)(this.__AuthorID))._IsDefined();
                }
                return true;
            }
        }

        public bool AssignedTime_IsDefined {
            get {
                return (this.__AssignedTime != null);
            }
        }

        public bool EventList_IsDefined {
            get {
                if ((this.__EventList == null)) {
                    return false;
                }
                if ((this.__EventList != null)) {
                    return ((IEmfXML)(this.__EventList))._IsDefined();
                }
                return true;
            }
        }

        public bool AssignedDate_IsDefined {
            get {
                return (this.__AssignedDate != null);
            }
        }
    }
}
