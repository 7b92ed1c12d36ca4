namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38 {
    using System.Xml.Serialization;
    using Altatec.MessageFramework.Xml;

    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PathologyInvestigationType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(InvestigationType))]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.Serializable()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
    public class InvestigationTypeBase : IdentType {
        
        private string _DisplayTerm;
        
        private string _DataSource;
        
        private StringCodeType _Code;
        
        private StringCodeType _TermID;
        
        private string _Abnormal;
        
        private object _DataType;
        
        private string _ReportID;
        
        private string _SpecimenID;
        
        private string _SpecimenType;
        
        private string _NumberOfTests;
        
        private string _RepInvNumber;
        
        private string _UserComment;
        
        public string DisplayTerm {
            get {
                if(_AltatecOpts.Filters.GetFilter == null) {
                    return _DisplayTerm;
                } else {
                    return ((string)(object) _AltatecOpts.Filters.GetFilter(
                                this, "DisplayTerm", _DisplayTerm));
                }
            }
            set {
                object tempValue = this.SetFilter(value, "DisplayTerm");
                if(tempValue != null) _DisplayTerm = (string)tempValue;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string DataSource {
            get {
                if(_AltatecOpts.Filters.GetFilter == null) {
                    return _DataSource;
                } else {
                    return ((string)(object) _AltatecOpts.Filters.GetFilter(
                                this, "DataSource", _DataSource));
                }
            }
            set {
                object tempValue = this.SetFilter(value, "DataSource");
                if(tempValue != null) _DataSource = (string)tempValue;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Code", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public StringCodeType Code {
            get {
                if(_AltatecOpts.DefaultCreate) {
                    if (_Code == null) {
                        _Code = new StringCodeType(this);
                    }
                }
                return _Code;
            }
            set {
                _Code = value;
                if(_Code != null) {
                    _Code._DeserializeFixParents(this);
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("TermID", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public StringCodeType TermID {
            get {
                if(_AltatecOpts.DefaultCreate) {
                    if (_TermID == null) {
                        _TermID = new StringCodeType(this);
                    }
                }
                return _TermID;
            }
            set {
                _TermID = value;
                if(_TermID != null) {
                    _TermID._DeserializeFixParents(this);
                }
            }
        }
        
        public string Abnormal {
            get {
                if(_AltatecOpts.Filters.GetFilter == null) {
                    return _Abnormal;
                } else {
                    return ((string)(object) _AltatecOpts.Filters.GetFilter(
                                this, "Abnormal", _Abnormal));
                }
            }
            set {
                object tempValue = this.SetFilter(value, "Abnormal");
                if(tempValue != null) _Abnormal = (string)tempValue;
            }
        }
        
        public object DataType {
            get {
                if(_AltatecOpts.Filters.GetFilter == null) {
                    return _DataType;
                } else {
                    return ((object) _AltatecOpts.Filters.GetFilter(
                                this, "DataType", _DataType));
                }
            }
            set {
                object tempValue = this.SetFilter(value, "DataType");
                if(tempValue != null) _DataType = tempValue;
            }
        }
        
        public string ReportID {
            get {
                if(_AltatecOpts.Filters.GetFilter == null) {
                    return _ReportID;
                } else {
                    return ((string)(object) _AltatecOpts.Filters.GetFilter(
                                this, "ReportID", _ReportID));
                }
            }
            set {
                object tempValue = this.SetFilter(value, "ReportID");
                if(tempValue != null) _ReportID = (string)tempValue;
            }
        }
        
        public string SpecimenID {
            get {
                if(_AltatecOpts.Filters.GetFilter == null) {
                    return _SpecimenID;
                } else {
                    return ((string)(object) _AltatecOpts.Filters.GetFilter(
                                this, "SpecimenID", _SpecimenID));
                }
            }
            set {
                object tempValue = this.SetFilter(value, "SpecimenID");
                if(tempValue != null) _SpecimenID = (string)tempValue;
            }
        }
        
        public string SpecimenType {
            get {
                if(_AltatecOpts.Filters.GetFilter == null) {
                    return _SpecimenType;
                } else {
                    return ((string)(object) _AltatecOpts.Filters.GetFilter(
                                this, "SpecimenType", _SpecimenType));
                }
            }
            set {
                object tempValue = this.SetFilter(value, "SpecimenType");
                if(tempValue != null) _SpecimenType = (string)tempValue;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string NumberOfTests {
            get {
                if(_AltatecOpts.Filters.GetFilter == null) {
                    return _NumberOfTests;
                } else {
                    return ((string)(object) _AltatecOpts.Filters.GetFilter(
                                this, "NumberOfTests", _NumberOfTests));
                }
            }
            set {
                object tempValue = this.SetFilter(value, "NumberOfTests");
                if(tempValue != null) _NumberOfTests = (string)tempValue;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string RepInvNumber {
            get {
                if(_AltatecOpts.Filters.GetFilter == null) {
                    return _RepInvNumber;
                } else {
                    return ((string)(object) _AltatecOpts.Filters.GetFilter(
                                this, "RepInvNumber", _RepInvNumber));
                }
            }
            set {
                object tempValue = this.SetFilter(value, "RepInvNumber");
                if(tempValue != null) _RepInvNumber = (string)tempValue;
            }
        }
        
        public string UserComment {
            get {
                if(_AltatecOpts.Filters.GetFilter == null) {
                    return _UserComment;
                } else {
                    return ((string)(object) _AltatecOpts.Filters.GetFilter(
                                this, "UserComment", _UserComment));
                }
            }
            set {
                object tempValue = this.SetFilter(value, "UserComment");
                if(tempValue != null) _UserComment = (string)tempValue;
            }
        }
        
        public override string Xml {
            get {
                return EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }
        
        public static InvestigationTypeBase FromXml(string Xml) {
            InvestigationTypeBase ObjectFromXml = ((InvestigationTypeBase)(EmfXMLSerializer.FromXml(Xml, typeof(InvestigationTypeBase))));
            ObjectFromXml._DeserializeFixParents(null);
            return ObjectFromXml;
        }
        
        public static InvestigationTypeBase FromXml(string Xml, EmfXmlOptions xmlOptions) {
            InvestigationTypeBase ObjectFromXml = ((InvestigationTypeBase)(EmfXMLSerializer.FromXml(Xml, typeof(InvestigationTypeBase))));
            ObjectFromXml._AltatecOpts = xmlOptions;
            ObjectFromXml._DeserializeFixParents(null);
            return ObjectFromXml;
        }
        
        public static InvestigationTypeBase FromLegacyXml(string Xml, EmfXmlOptions xmlOptions) {
            InvestigationTypeBase ObjectFromXml = new InvestigationTypeBase(xmlOptions);
            EmfXMLSerializer.FromLegacyXml(Xml, ObjectFromXml);
            return ObjectFromXml;
        }
        
        public static InvestigationTypeBase FromLegacyXml(string Xml) {
            InvestigationTypeBase ObjectFromXml = new InvestigationTypeBase(true, false);
            EmfXMLSerializer.FromLegacyXml(Xml, ObjectFromXml);
            return ObjectFromXml;
        }
        
        public override void InitAttrs() { base.InitAttrs(); }
        
        public override void ClearAttributes() { base.ClearAttributes(); }

        public InvestigationTypeBase(IEmfXML parentObj) : base(parentObj) {
            ClearAttributes(); InitAttrs();
        }
        
        public InvestigationTypeBase(EmfXmlOptions opts) : base(opts) {
            ClearAttributes(); InitAttrs();
        }
        
        public InvestigationTypeBase() : base((IEmfXML)null) {
            ClearAttributes(); InitAttrs();
        }
        
        public InvestigationTypeBase(bool DefaultCreate, bool DefaultAttributes) : base((IEmfXML)null) {
            _AltatecOpts.DefaultCreate = DefaultCreate;
            _AltatecOpts.DefaultAttributes = DefaultAttributes;
            ClearAttributes(); InitAttrs();
        }
        
        public override void _DeserializeFixParents(IEmfXML parentObj) {
            base._DeserializeFixParents(parentObj);
            if(_Code != null) { _Code._DeserializeFixParents(this); }
            if(_TermID != null) { _TermID._DeserializeFixParents(this); }
            if(_AltatecOpts.Filters.SetFilter != null) {
                DisplayTerm = _DisplayTerm;
                Abnormal = _Abnormal;
                SpecimenType = _SpecimenType;
                ReportID = _ReportID;
                UserComment = _UserComment;
                DataType = _DataType;
                DataSource = _DataSource;
                SpecimenID = _SpecimenID;
                NumberOfTests = _NumberOfTests;
                RepInvNumber = _RepInvNumber;
            }
        }
        
        public bool TermID_IsDefined
        {
            get
            {
                if(_TermID == null) return false;
                if(_TermID != null) return ((IEmfXML)_TermID)._IsDefined();
                return true;
            }
        }
        
        public bool RepInvNumber_IsDefined
        {
            get
            {
                return (_RepInvNumber != null);
            }
        }
        
        public bool UserComment_IsDefined
        {
            get
            {
                return (_UserComment != null);
            }
        }
        
        public bool NumberOfTests_IsDefined
        {
            get
            {
                return (_NumberOfTests != null);
            }
        }
        
        public bool DataType_IsDefined
        {
            get
            {
                return (_DataType != null);
            }
        }
        
        public bool Abnormal_IsDefined
        {
            get
            {
                return (_Abnormal != null);
            }
        }
        
        public bool SpecimenID_IsDefined
        {
            get
            {
                return (_SpecimenID != null);
            }
        }
        
        public bool Code_IsDefined
        {
            get
            {
                if(_Code == null) return false;
                if(_Code != null) return ((IEmfXML)_Code)._IsDefined();
                return true;
            }
        }
        
        public bool ReportID_IsDefined
        {
            get
            {
                return (_ReportID != null);
            }
        }
        
        public bool SpecimenType_IsDefined
        {
            get
            {
                return (_SpecimenType != null);
            }
        }
        
        public bool DisplayTerm_IsDefined
        {
            get
            {
                return (_DisplayTerm != null);
            }
        }
        
        public bool DataSource_IsDefined
        {
            get
            {
                return (_DataSource != null);
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord", IsNullable=true)]
    [System.Serializable()]
    public class InvestigationListType : EmfXmlBaseType {
        
        private InvestigationTypeCollection __Investigation;
        
        [System.Xml.Serialization.XmlElementAttribute("Investigation", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public InvestigationType[] _Investigation {
            get {
                return InvestigationTypeCollection.ToArray(__Investigation);
            }
            set {
                __Investigation = InvestigationTypeCollection.FromArray(value);
                if(__Investigation != null) {
                    __Investigation._DeserializeFixParents(this);
                }
            }
        }
        
        [System.Xml.Serialization.XmlIgnore()]
        public InvestigationTypeCollection Investigation {
            get {
                if(__Investigation == null) {
                    __Investigation = new InvestigationTypeCollection(this);
                }
                return __Investigation;
            }
            set {
                __Investigation = value;
                if(__Investigation != null) {
                    __Investigation._DeserializeFixParents(this);
                }
            }
        }

        public virtual string Xml {
            get {
                return EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }
        
        public static InvestigationListType FromXml(string Xml) {
            InvestigationListType ObjectFromXml = ((InvestigationListType)(EmfXMLSerializer.FromXml(Xml, typeof(InvestigationListType))));
            ObjectFromXml._DeserializeFixParents(null);
            return ObjectFromXml;
        }
        
        public static InvestigationListType FromXml(string Xml, EmfXmlOptions xmlOptions) {
            InvestigationListType ObjectFromXml = ((InvestigationListType)(EmfXMLSerializer.FromXml(Xml, typeof(InvestigationListType))));
            ObjectFromXml._AltatecOpts = xmlOptions;
            ObjectFromXml._DeserializeFixParents(null);
            return ObjectFromXml;
        }
        
        public static InvestigationListType FromLegacyXml(string Xml, EmfXmlOptions xmlOptions) {
            InvestigationListType ObjectFromXml = new InvestigationListType(xmlOptions);
            EmfXMLSerializer.FromLegacyXml(Xml, ObjectFromXml);
            return ObjectFromXml;
        }
        
        public static InvestigationListType FromLegacyXml(string Xml) {
            InvestigationListType ObjectFromXml = new InvestigationListType(true, false);
            EmfXMLSerializer.FromLegacyXml(Xml, ObjectFromXml);
            return ObjectFromXml;
        }
        
        public override void InitAttrs() { base.InitAttrs(); }
        
        public override void ClearAttributes() { base.ClearAttributes(); }

        public InvestigationListType(IEmfXML parentObj) : base(parentObj) {
            ClearAttributes(); InitAttrs();
        }
        
        public InvestigationListType(EmfXmlOptions opts) : base(opts) {
            ClearAttributes(); InitAttrs();
        }
        
        public InvestigationListType() : base((object)null) {
            ClearAttributes(); InitAttrs();
        }
        
        public InvestigationListType(bool DefaultCreate, bool DefaultAttributes) : base((object)null) {
            _AltatecOpts.DefaultCreate = DefaultCreate;
            _AltatecOpts.DefaultAttributes = DefaultAttributes;
            ClearAttributes(); InitAttrs();
        }
        
        public override void _DeserializeFixParents(IEmfXML parentObj) {
            base._DeserializeFixParents(parentObj);
            if (__Investigation != null) { __Investigation._DeserializeFixParents(this); }
        }
        
        public bool Investigation_IsDefined
        {
            get
            {
                if(__Investigation == null) return false;
                if(__Investigation != null) return ((IEmfXML)__Investigation)._IsDefined();
                return true;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.Serializable()]
    public class InvestigationType : InvestigationTypeBase {
        
        private string _AssignedDate;
        
        private short _DatePart;

        private bool _DatePartSpecified;

        private string _AssignedTime;
        
        private string _DescriptiveText;
        
        private AuthorType _OriginalAuthor;
        
        private IdentType _AuthorID;
        
        private string _PolicyID;
        
        private EventTypeCollection __EventList;
        
        public string AssignedDate {
            get {
                if(_AltatecOpts.Filters.GetFilter == null) {
                    return _AssignedDate;
                } else {
                    return ((string)(object) _AltatecOpts.Filters.GetFilter(
                                this, "AssignedDate", _AssignedDate));
                }
            }
            set {
                object tempValue = this.SetFilter(value, "AssignedDate");
                if(tempValue != null) _AssignedDate = (string)tempValue;
            }
        }
        
        public short DatePart {
            get {
                if(_AltatecOpts.Filters.GetFilter == null) {
                    return _DatePart;
                } else {
                    return ((short)(object) _AltatecOpts.Filters.GetFilter(
                                this, "DatePart", _DatePart));
                }
            }
            set {
                object tempValue = this.SetFilter(value, "DatePart");
                if(tempValue != null) _DatePart = (short)tempValue;
                DatePartSpecified = (tempValue != null);
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DatePartSpecified {
            get {
                return _DatePartSpecified;
            }
            set {
                _DatePartSpecified = value;
            }
        }
        
        public string AssignedTime {
            get {
                if(_AltatecOpts.Filters.GetFilter == null) {
                    return _AssignedTime;
                } else {
                    return ((string)(object) _AltatecOpts.Filters.GetFilter(
                                this, "AssignedTime", _AssignedTime));
                }
            }
            set {
                object tempValue = this.SetFilter(value, "AssignedTime");
                if(tempValue != null) _AssignedTime = (string)tempValue;
            }
        }
        
        public string DescriptiveText {
            get {
                if(_AltatecOpts.Filters.GetFilter == null) {
                    return _DescriptiveText;
                } else {
                    return ((string)(object) _AltatecOpts.Filters.GetFilter(
                                this, "DescriptiveText", _DescriptiveText));
                }
            }
            set {
                object tempValue = this.SetFilter(value, "DescriptiveText");
                if(tempValue != null) _DescriptiveText = (string)tempValue;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("OriginalAuthor", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public AuthorType OriginalAuthor {
            get {
                if(_AltatecOpts.DefaultCreate) {
                    if (_OriginalAuthor == null) {
                        _OriginalAuthor = new AuthorType(this);
                    }
                }
                return _OriginalAuthor;
            }
            set {
                _OriginalAuthor = value;
                if(_OriginalAuthor != null) {
                    _OriginalAuthor._DeserializeFixParents(this);
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("AuthorID", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public IdentType AuthorID {
            get {
                if(_AltatecOpts.DefaultCreate) {
                    if (_AuthorID == null) {
                        _AuthorID = new IdentType(this);
                    }
                }
                return _AuthorID;
            }
            set {
                _AuthorID = value;
                if(_AuthorID != null) {
                    _AuthorID._DeserializeFixParents(this);
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string PolicyID {
            get {
                if(_AltatecOpts.Filters.GetFilter == null) {
                    return _PolicyID;
                } else {
                    return ((string)(object) _AltatecOpts.Filters.GetFilter(
                                this, "PolicyID", _PolicyID));
                }
            }
            set {
                object tempValue = this.SetFilter(value, "PolicyID");
                if(tempValue != null) _PolicyID = (string)tempValue;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("Event", IsNullable=false)]
        [System.Xml.Serialization.XmlArrayAttribute("EventList")]
        public EventType[] _EventList {
            get {
                return EventTypeCollection.ToArray(__EventList);
            }
            set {
                __EventList = EventTypeCollection.FromArray(value);
                if(__EventList != null) {
                    __EventList._DeserializeFixParents(this);
                }
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public EventTypeCollection EventList {
            get {
                if(__EventList == null) {
                    __EventList = new EventTypeCollection(this);
                }
                return __EventList;
            }
            set {
                __EventList = value;
                if(__EventList != null) {
                    __EventList._DeserializeFixParents(this);
                }
            }
        }

        public override string Xml {
            get {
                return EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }
        
        public static InvestigationType FromXml(string Xml) {
            InvestigationType ObjectFromXml = ((InvestigationType)(EmfXMLSerializer.FromXml(Xml, typeof(InvestigationType))));
            ObjectFromXml._DeserializeFixParents(null);
            return ObjectFromXml;
        }
        
        public static InvestigationType FromXml(string Xml, EmfXmlOptions xmlOptions) {
            InvestigationType ObjectFromXml = ((InvestigationType)(EmfXMLSerializer.FromXml(Xml, typeof(InvestigationType))));
            ObjectFromXml._AltatecOpts = xmlOptions;
            ObjectFromXml._DeserializeFixParents(null);
            return ObjectFromXml;
        }
        
        public static InvestigationType FromLegacyXml(string Xml, EmfXmlOptions xmlOptions) {
            InvestigationType ObjectFromXml = new InvestigationType(xmlOptions);
            EmfXMLSerializer.FromLegacyXml(Xml, ObjectFromXml);
            return ObjectFromXml;
        }
        
        public static InvestigationType FromLegacyXml(string Xml) {
            InvestigationType ObjectFromXml = new InvestigationType(true, false);
            EmfXMLSerializer.FromLegacyXml(Xml, ObjectFromXml);
            return ObjectFromXml;
        }
        
        public override void InitAttrs() { base.InitAttrs(); }
        
        public override void ClearAttributes() { base.ClearAttributes(); DatePartSpecified = false; }

        public InvestigationType(IEmfXML parentObj) : base(parentObj) {
            ClearAttributes(); InitAttrs();
        }
        
        public InvestigationType(EmfXmlOptions opts) : base(opts) {
            ClearAttributes(); InitAttrs();
        }
        
        public InvestigationType() : base((IEmfXML)null) {
            ClearAttributes(); InitAttrs();
        }
        
        public InvestigationType(bool DefaultCreate, bool DefaultAttributes) : base((IEmfXML)null) {
            _AltatecOpts.DefaultCreate = DefaultCreate;
            _AltatecOpts.DefaultAttributes = DefaultAttributes;
            ClearAttributes(); InitAttrs();
        }
        
        public override void _DeserializeFixParents(IEmfXML parentObj) {
            base._DeserializeFixParents(parentObj);
            if(_AuthorID != null) { _AuthorID._DeserializeFixParents(this); }
            if(_OriginalAuthor != null) { _OriginalAuthor._DeserializeFixParents(this); }
            if(__EventList != null) { __EventList._DeserializeFixParents(this); }
            if(_AltatecOpts.Filters.SetFilter != null) {
                if(DatePartSpecified) DatePart = _DatePart; 
                AssignedDate = _AssignedDate; 
                PolicyID = _PolicyID; 
                AssignedTime = _AssignedTime; 
                DescriptiveText = _DescriptiveText; 
            }
        }
        
        public bool PolicyID_IsDefined
        {
            get
            {
                return (_PolicyID != null);
            }
        }
        
        public bool DescriptiveText_IsDefined
        {
            get
            {
                return (_DescriptiveText != null);
            }
        }
        
        public bool OriginalAuthor_IsDefined
        {
            get
            {
                if(_OriginalAuthor == null) return false;
                if(_OriginalAuthor != null) return ((IEmfXML)_OriginalAuthor)._IsDefined();
                return true;
            }
        }
        
        public bool AuthorID_IsDefined
        {
            get
            {
                if(_AuthorID == null) return false;
                if(_AuthorID != null) return ((IEmfXML)_AuthorID)._IsDefined();
                return true;
            }
        }
        
        public bool AssignedTime_IsDefined
        {
            get
            {
                return (_AssignedTime != null);
            }
        }
        
        public bool EventList_IsDefined
        {
            get
            {
                if(__EventList == null) return false;
                if(__EventList != null) return ((IEmfXML)__EventList)._IsDefined();
                return true;
            }
        }
        
        public bool AssignedDate_IsDefined
        {
            get
            {
                return (_AssignedDate != null);
            }
        }
    }
}
