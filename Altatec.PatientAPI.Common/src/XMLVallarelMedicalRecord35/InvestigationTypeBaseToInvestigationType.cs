namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35 {
    [System.Serializable()]
    [System.Xml.Serialization.XmlType(Namespace = "http://www.altatec.com/emisopen/MedicalRecord")]
    [System.Xml.Serialization.XmlInclude(typeof(PathologyInvestigationType))]
    [System.Xml.Serialization.XmlInclude(typeof(InvestigationType))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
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
                if ((_AltatecOpts.Filters.GetFilter == null)) {
                    return __DisplayTerm;
                }
                else {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "DisplayTerm", __DisplayTerm)));
                }
            }
            set {
                object f__DisplayTerm = SetFilter(value, "DisplayTerm");
                if ((f__DisplayTerm != null)) {
                    __DisplayTerm = ((string)(f__DisplayTerm));
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "integer")]
        public string DataSource {
            get {
                if ((_AltatecOpts.Filters.GetFilter == null)) {
                    return __DataSource;
                }
                else {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "DataSource", __DataSource)));
                }
            }
            set {
                object f__DataSource = SetFilter(value, "DataSource");
                if ((f__DataSource != null)) {
                    __DataSource = ((string)(f__DataSource));
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified, ElementName = "Code")]
        public StringCodeType Code {
            get {
                if ((_AltatecOpts.DefaultCreate)) {
                    if ((__Code == null)) {
                        __Code = new StringCodeType(this);
                    }
                }
                return this.__Code;
            }
            set {
                __Code = value;
                if ((__Code != null)) {
                    __Code._DeserializeFixParents(this);
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified, ElementName = "TermID")]
        public StringCodeType TermID {
            get {
                if ((_AltatecOpts.DefaultCreate)) {
                    if ((__TermID == null)) {
                        __TermID = new StringCodeType(this);
                    }
                }
                return this.__TermID;
            }
            set {
                __TermID = value;
                if ((__TermID != null)) {
                    __TermID._DeserializeFixParents(this);
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "integer")]
        public string Abnormal {
            get {
                if ((_AltatecOpts.Filters.GetFilter == null)) {
                    return __Abnormal;
                }
                else {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "Abnormal", __Abnormal)));
                }
            }
            set {
                object f__Abnormal = SetFilter(value, "Abnormal");
                if ((f__Abnormal != null)) {
                    __Abnormal = ((string)(f__Abnormal));
                }
            }
        }

        public object DataType {
            get {
                if ((_AltatecOpts.Filters.GetFilter == null)) {
                    return __DataType;
                }
                else {
                    return _AltatecOpts.Filters.GetFilter(this, "DataType", __DataType);
                }
            }
            set {
                object f__DataType = SetFilter(value, "DataType");
                if ((f__DataType != null)) {
                    __DataType = f__DataType;
                }
            }
        }

        public string ReportID {
            get {
                if ((_AltatecOpts.Filters.GetFilter == null)) {
                    return __ReportID;
                }
                else {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "ReportID", __ReportID)));
                }
            }
            set {
                object f__ReportID = SetFilter(value, "ReportID");
                if ((f__ReportID != null)) {
                    __ReportID = ((string)(f__ReportID));
                }
            }
        }

        public string SpecimenID {
            get {
                if ((_AltatecOpts.Filters.GetFilter == null)) {
                    return __SpecimenID;
                }
                else {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "SpecimenID", __SpecimenID)));
                }
            }
            set {
                object f__SpecimenID = SetFilter(value, "SpecimenID");
                if ((f__SpecimenID != null)) {
                    __SpecimenID = ((string)(f__SpecimenID));
                }
            }
        }

        public string SpecimenType {
            get {
                if ((_AltatecOpts.Filters.GetFilter == null)) {
                    return __SpecimenType;
                }
                else {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "SpecimenType", __SpecimenType)));
                }
            }
            set {
                object f__SpecimenType = SetFilter(value, "SpecimenType");
                if ((f__SpecimenType != null)) {
                    __SpecimenType = ((string)(f__SpecimenType));
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "integer")]
        public string NumberOfTests {
            get {
                if ((_AltatecOpts.Filters.GetFilter == null)) {
                    return __NumberOfTests;
                }
                else {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "NumberOfTests", __NumberOfTests)));
                }
            }
            set {
                object f__NumberOfTests = SetFilter(value, "NumberOfTests");
                if ((f__NumberOfTests != null)) {
                    __NumberOfTests = ((string)(f__NumberOfTests));
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "integer")]
        public string RepInvNumber {
            get {
                if ((_AltatecOpts.Filters.GetFilter == null)) {
                    return __RepInvNumber;
                }
                else {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "RepInvNumber", __RepInvNumber)));
                }
            }
            set {
                object f__RepInvNumber = SetFilter(value, "RepInvNumber");
                if ((f__RepInvNumber != null)) {
                    __RepInvNumber = ((string)(f__RepInvNumber));
                }
            }
        }

        public string UserComment {
            get {
                if ((_AltatecOpts.Filters.GetFilter == null)) {
                    return __UserComment;
                }
                else {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "UserComment", __UserComment)));
                }
            }
            set {
                object f__UserComment = SetFilter(value, "UserComment");
                if ((f__UserComment != null)) {
                    __UserComment = ((string)(f__UserComment));
                }
            }
        }

        public override string Xml {
            get {
                return Altatec.MessageFramework.Xml.EmfXMLSerializer.ToXml(this, GetType());
            }
        }

        public  static  InvestigationTypeBase FromXml(string Xml) {
            InvestigationTypeBase r = ((InvestigationTypeBase)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(InvestigationTypeBase))));
            r._DeserializeFixParents(null);
            return r;
        }

        public  static  InvestigationTypeBase FromXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            InvestigationTypeBase r = ((InvestigationTypeBase)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(InvestigationTypeBase))));
            r._AltatecOpts = xmlOptions;
            r._DeserializeFixParents(null);
            return r;
        }

        public static  InvestigationTypeBase FromLegacyXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            InvestigationTypeBase r = new InvestigationTypeBase(xmlOptions);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, r);
            return r;
        }

        public static  InvestigationTypeBase FromLegacyXml(string Xml) {
            InvestigationTypeBase r = new InvestigationTypeBase(true, false);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, r);
            return r;
        }

        public override void InitAttrs() {
            base.InitAttrs();
        }

        public override void ClearAttributes() {
            base.ClearAttributes();
        }

        public InvestigationTypeBase(Altatec.MessageFramework.Xml.IEmfXML parentObj) : 
                base(parentObj) {
            ClearAttributes();
            InitAttrs();
        }

        public InvestigationTypeBase(Altatec.MessageFramework.Xml.EmfXmlOptions opts) : 
                base(opts) {
            ClearAttributes();
            InitAttrs();
        }

        public InvestigationTypeBase() : 
                base(((Altatec.MessageFramework.Xml.IEmfXML)(null))) {
            ClearAttributes();
            InitAttrs();
        }

        public InvestigationTypeBase(bool DefaultCreate, bool DefaultAttributes) : 
                base(((Altatec.MessageFramework.Xml.IEmfXML)(null))) {
            _AltatecOpts.DefaultCreate = DefaultCreate;
            _AltatecOpts.DefaultAttributes = DefaultAttributes;
            ClearAttributes();
            InitAttrs();
        }

        public override void _DeserializeFixParents(Altatec.MessageFramework.Xml.IEmfXML parentObj) {
            base._DeserializeFixParents(parentObj);
            if ((__Code != null)) {
                __Code._DeserializeFixParents(this);
            }
            if ((__TermID != null)) {
                __TermID._DeserializeFixParents(this);
            }
            if ((_AltatecOpts.Filters.SetFilter != null)) {
                DisplayTerm = __DisplayTerm;
                Abnormal = __Abnormal;
                SpecimenType = __SpecimenType;
                ReportID = __ReportID;
                UserComment = __UserComment;
                DataType = __DataType;
                DataSource = __DataSource;
                SpecimenID = __SpecimenID;
                NumberOfTests = __NumberOfTests;
                RepInvNumber = __RepInvNumber;
            }
        }

        public bool TermID_IsDefined {
            get {
                if ((__TermID == null))                    return false; else if ((__TermID != null))                    return ((Altatec.MessageFramework.Xml.IEmfXML)(__TermID))._IsDefined(); else                    return true;
            }
        }

        public bool RepInvNumber_IsDefined {
            get {
                return (__RepInvNumber != null);
            }
        }

        public bool UserComment_IsDefined {
            get {
                return (__UserComment != null);
            }
        }

        public bool NumberOfTests_IsDefined {
            get {
                return (__NumberOfTests != null);
            }
        }

        public bool DataType_IsDefined {
            get {
                return (__DataType != null);
            }
        }

        public bool Abnormal_IsDefined {
            get {
                return (__Abnormal != null);
            }
        }

        public bool SpecimenID_IsDefined {
            get {
                return (__SpecimenID != null);
            }
        }

        public bool Code_IsDefined {
            get {
                if ((__Code == null))                    return false; else if ((__Code != null))                    return ((Altatec.MessageFramework.Xml.IEmfXML)(__Code))._IsDefined(); else                    return true;
            }
        }

        public bool ReportID_IsDefined {
            get {
                return (__ReportID != null);
            }
        }

        public bool SpecimenType_IsDefined {
            get {
                return (__SpecimenType != null);
            }
        }

        public bool DisplayTerm_IsDefined {
            get {
                return (__DisplayTerm != null);
            }
        }

        public bool DataSource_IsDefined {
            get {
                return (__DataSource != null);
            }
        }
    }

    [System.Serializable()]
    [System.Xml.Serialization.XmlType(Namespace = "http://www.altatec.com/emisopen/MedicalRecord")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://www.altatec.com/emisopen/MedicalRecord", IsNullable = true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class InvestigationListType : Altatec.MessageFramework.Xml.EmfXmlBaseType {

        private InvestigationTypeCollection __Investigation;

        [System.Xml.Serialization.XmlElementAttribute(ElementName = "Investigation", Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public InvestigationType[] _Investigation {
            get {
                return InvestigationTypeCollection.ToArray(this.__Investigation);
            }
            set {
                __Investigation = InvestigationTypeCollection.FromArray(value);
                if ((__Investigation != null)) {
                    __Investigation._DeserializeFixParents(this);
                }
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public InvestigationTypeCollection Investigation {
            get {
                if ((__Investigation == null)) {
                    __Investigation = new InvestigationTypeCollection(this);
                }
                return this.__Investigation;
            }
            set {
                __Investigation = value;
                if ((__Investigation != null)) {
                    __Investigation._DeserializeFixParents(this);
                }
            }
        }

        public virtual string Xml {
            get {
                return Altatec.MessageFramework.Xml.EmfXMLSerializer.ToXml(this, GetType());
            }
        }

        public  static  InvestigationListType FromXml(string Xml) {
            InvestigationListType r = ((InvestigationListType)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(InvestigationListType))));
            r._DeserializeFixParents(null);
            return r;
        }

        public  static  InvestigationListType FromXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            InvestigationListType r = ((InvestigationListType)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(InvestigationListType))));
            r._AltatecOpts = xmlOptions;
            r._DeserializeFixParents(null);
            return r;
        }

        public static  InvestigationListType FromLegacyXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            InvestigationListType r = new InvestigationListType(xmlOptions);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, r);
            return r;
        }

        public static  InvestigationListType FromLegacyXml(string Xml) {
            InvestigationListType r = new InvestigationListType(true, false);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, r);
            return r;
        }

        public override void InitAttrs() {
            base.InitAttrs();
        }

        public override void ClearAttributes() {
            base.ClearAttributes();
        }

        public InvestigationListType(Altatec.MessageFramework.Xml.IEmfXML parentObj) : 
                base(parentObj) {
            ClearAttributes();
            InitAttrs();
        }

        public InvestigationListType(Altatec.MessageFramework.Xml.EmfXmlOptions opts) : 
                base(opts) {
            ClearAttributes();
            InitAttrs();
        }

        public InvestigationListType() : 
                base(null) {
            ClearAttributes();
            InitAttrs();
        }

        public InvestigationListType(bool DefaultCreate, bool DefaultAttributes) : 
                base(null) {
            _AltatecOpts.DefaultCreate = DefaultCreate;
            _AltatecOpts.DefaultAttributes = DefaultAttributes;
            ClearAttributes();
            InitAttrs();
        }

        public override void _DeserializeFixParents(Altatec.MessageFramework.Xml.IEmfXML parentObj) {
            base._DeserializeFixParents(parentObj);
            if ((__Investigation != null)) {
                __Investigation._DeserializeFixParents(this);
            }
        }

        public bool Investigation_IsDefined {
            get {
                if ((__Investigation == null))                    return false; else if ((__Investigation != null))                    return ((Altatec.MessageFramework.Xml.IEmfXML)(__Investigation))._IsDefined(); else                    return true;
            }
        }
    }

    [System.Serializable()]
    [System.Xml.Serialization.XmlType(Namespace = "http://www.altatec.com/emisopen/MedicalRecord")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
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
                if ((_AltatecOpts.Filters.GetFilter == null)) {
                    return __AssignedDate;
                }
                else {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "AssignedDate", __AssignedDate)));
                }
            }
            set {
                object f__AssignedDate = SetFilter(value, "AssignedDate");
                if ((f__AssignedDate != null)) {
                    __AssignedDate = ((string)(f__AssignedDate));
                }
            }
        }

        public short DatePart {
            get {
                if ((_AltatecOpts.Filters.GetFilter == null)) {
                    return __DatePart;
                }
                else {
                    return ((short)(_AltatecOpts.Filters.GetFilter(this, "DatePart", __DatePart)));
                }
            }
            set {
                object f__DatePart = SetFilter(value, "DatePart");
                if ((f__DatePart != null)) {
                    __DatePart = ((short)(f__DatePart));
                }
                DatePartSpecified = (f__DatePart != null);
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DatePartSpecified {
            get {
                return __DatePartSpecified;
            }
            set {
                __DatePartSpecified = value;
            }
        }

        public string AssignedTime {
            get {
                if ((_AltatecOpts.Filters.GetFilter == null)) {
                    return __AssignedTime;
                }
                else {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "AssignedTime", __AssignedTime)));
                }
            }
            set {
                object f__AssignedTime = SetFilter(value, "AssignedTime");
                if ((f__AssignedTime != null)) {
                    __AssignedTime = ((string)(f__AssignedTime));
                }
            }
        }

        public string DescriptiveText {
            get {
                if ((_AltatecOpts.Filters.GetFilter == null)) {
                    return __DescriptiveText;
                }
                else {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "DescriptiveText", __DescriptiveText)));
                }
            }
            set {
                object f__DescriptiveText = SetFilter(value, "DescriptiveText");
                if ((f__DescriptiveText != null)) {
                    __DescriptiveText = ((string)(f__DescriptiveText));
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified, ElementName = "OriginalAuthor")]
        public AuthorType OriginalAuthor {
            get {
                if ((_AltatecOpts.DefaultCreate)) {
                    if ((__OriginalAuthor == null)) {
                        __OriginalAuthor = new AuthorType(this);
                    }
                }
                return this.__OriginalAuthor;
            }
            set {
                __OriginalAuthor = value;
                if ((__OriginalAuthor != null)) {
                    __OriginalAuthor._DeserializeFixParents(this);
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified, ElementName = "AuthorID")]
        public IdentType AuthorID {
            get {
                if ((_AltatecOpts.DefaultCreate)) {
                    if ((__AuthorID == null)) {
                        __AuthorID = new IdentType(this);
                    }
                }
                return this.__AuthorID;
            }
            set {
                __AuthorID = value;
                if ((__AuthorID != null)) {
                    __AuthorID._DeserializeFixParents(this);
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "integer")]
        public string PolicyID {
            get {
                if ((_AltatecOpts.Filters.GetFilter == null)) {
                    return __PolicyID;
                }
                else {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "PolicyID", __PolicyID)));
                }
            }
            set {
                object f__PolicyID = SetFilter(value, "PolicyID");
                if ((f__PolicyID != null)) {
                    __PolicyID = ((string)(f__PolicyID));
                }
            }
        }

        [System.Xml.Serialization.XmlArrayAttribute("EventList")]
        [System.Xml.Serialization.XmlArrayItemAttribute("Event", IsNullable = false)]
        public EventType[] _EventList {
            get {
                return EventTypeCollection.ToArray(this.__EventList);
            }
            set {
                __EventList = EventTypeCollection.FromArray(value);
                if ((__EventList != null)) {
                    __EventList._DeserializeFixParents(this);
                }
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public EventTypeCollection EventList {
            get {
                if ((__EventList == null)) {
                    __EventList = new EventTypeCollection(this);
                }
                return this.__EventList;
            }
            set {
                __EventList = value;
                if ((__EventList != null)) {
                    __EventList._DeserializeFixParents(this);
                }
            }
        }

        public override string Xml {
            get {
                return Altatec.MessageFramework.Xml.EmfXMLSerializer.ToXml(this, GetType());
            }
        }

        public  static  InvestigationType FromXml(string Xml) {
            InvestigationType r = ((InvestigationType)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(InvestigationType))));
            r._DeserializeFixParents(null);
            return r;
        }

        public  static  InvestigationType FromXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            InvestigationType r = ((InvestigationType)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(InvestigationType))));
            r._AltatecOpts = xmlOptions;
            r._DeserializeFixParents(null);
            return r;
        }

        public static  InvestigationType FromLegacyXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            InvestigationType r = new InvestigationType(xmlOptions);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, r);
            return r;
        }

        public static  InvestigationType FromLegacyXml(string Xml) {
            InvestigationType r = new InvestigationType(true, false);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, r);
            return r;
        }

        public override void InitAttrs() {
            base.InitAttrs();
        }

        public override void ClearAttributes() {
            base.ClearAttributes();
            DatePartSpecified = false;
        }

        public InvestigationType(Altatec.MessageFramework.Xml.IEmfXML parentObj) : 
                base(parentObj) {
            ClearAttributes();
            InitAttrs();
        }

        public InvestigationType(Altatec.MessageFramework.Xml.EmfXmlOptions opts) : 
                base(opts) {
            ClearAttributes();
            InitAttrs();
        }

        public InvestigationType() : 
                base(((Altatec.MessageFramework.Xml.IEmfXML)(null))) {
            ClearAttributes();
            InitAttrs();
        }

        public InvestigationType(bool DefaultCreate, bool DefaultAttributes) : 
                base(((Altatec.MessageFramework.Xml.IEmfXML)(null))) {
            _AltatecOpts.DefaultCreate = DefaultCreate;
            _AltatecOpts.DefaultAttributes = DefaultAttributes;
            ClearAttributes();
            InitAttrs();
        }

        public override void _DeserializeFixParents(Altatec.MessageFramework.Xml.IEmfXML parentObj) {
            base._DeserializeFixParents(parentObj);
            if ((__AuthorID != null)) {
                __AuthorID._DeserializeFixParents(this);
            }
            if ((__OriginalAuthor != null)) {
                __OriginalAuthor._DeserializeFixParents(this);
            }
            if ((__EventList != null)) {
                __EventList._DeserializeFixParents(this);
            }
            if ((_AltatecOpts.Filters.SetFilter != null)) {
                if (DatePartSpecified) {
                    DatePart = __DatePart;
                }
                AssignedDate = __AssignedDate;
                PolicyID = __PolicyID;
                AssignedTime = __AssignedTime;
                DescriptiveText = __DescriptiveText;
            }
        }

        public bool PolicyID_IsDefined {
            get {
                return (__PolicyID != null);
            }
        }

        public bool DescriptiveText_IsDefined {
            get {
                return (__DescriptiveText != null);
            }
        }

        public bool OriginalAuthor_IsDefined {
            get {
                if ((__OriginalAuthor == null))                    return false; else if ((__OriginalAuthor != null))                    return ((Altatec.MessageFramework.Xml.IEmfXML)(__OriginalAuthor))._IsDefined(); else                    return true;
            }
        }

        public bool AuthorID_IsDefined {
            get {
                if ((__AuthorID == null))                    return false; else if ((__AuthorID != null))                    return ((Altatec.MessageFramework.Xml.IEmfXML)(__AuthorID))._IsDefined(); else                    return true;
            }
        }

        public bool AssignedTime_IsDefined {
            get {
                return (__AssignedTime != null);
            }
        }

        public bool EventList_IsDefined {
            get {
                if ((__EventList == null))                    return false; else if ((__EventList != null))                    return ((Altatec.MessageFramework.Xml.IEmfXML)(__EventList))._IsDefined(); else                    return true;
            }
        }

        public bool AssignedDate_IsDefined {
            get {
                return (__AssignedDate != null);
            }
        }
    }
}
