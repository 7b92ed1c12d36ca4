using System;
using System.Xml.Serialization;
using Altatec.MessageFramework.Xml;
namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38
{

    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace=@"http://www.records.example/open/MedicalRecord")]
    [System.Xml.Serialization.XmlRootAttribute("MedicalRecord", Namespace="http://www.records.example/open/MedicalRecord", IsNullable = false)]
    public class MedicalRecordType : EmfXmlBaseType, IEmfXMLRootElement, IEmfXML {
    
        private RegistrationType __Registration;
    
        private MedicalRecordTypeRegistrationEntryCollection __RegistrationChangeHistory;
    
        private MedicalRecordTypeMiscellaneousData __MiscellaneousData;
    
        private EventTypeCollection __EventList;
    
        private ConsultationTypeCollection __ConsultationList;
    
        private InvestigationTypeCollection __InvestigationList;
    
        private ReferralTypeCollection __ReferralList;
    
        private AllergyTypeCollection __AllergyList;
    
        private MedicationTypeCollection __MedicationList;
    
        private IssueTypeCollection __IssueList;
    
        private AttachmentTypeCollection __AttachmentList;
    
        private DiaryTypeCollection __DiaryList;
    
        private AlertTypeCollection __AlertList;
    
        private RegistrationStatusType __RegistrationStatus;
    
        private PathologyReportTypeCollection __EDIPathologyReportList;
    
        private TestRequestHeaderTypeCollection __TestRequestHeaderList;
    
        private NoteTypeCollection __NoteList;
    
        private AppointmentTypeCollection __AppointmentList;
    
        private PersonTypeCollection __PeopleList;
    
        private LocationTypeCollection __LocationList;
    
        private TypeOfLocationTypeCollection __LocationTypeList;
    
        private OriginatorType __Originator;
    
        private IdentType __RecipientID;
    
        private MedicalRecordTypeMessageInformation __MessageInformation;
    
        private PolicyListTypePolicyTypeCollection __PolicyList;
    
        private string __PatientID;
        
        [System.Xml.Serialization.XmlIgnoreAttribute]
        public bool PatientIDSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute("Registration", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public RegistrationType Registration {
            get {
                if ((_AltatecOpts.DefaultCreate && (__Registration == null))) {
                    __Registration = new RegistrationType(this);
                }
                return __Registration;
            }
            set {
                __Registration = value;
                if ((__Registration != null)) {
                    __Registration._DeserializeFixParents(this);
                }
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute("RegistrationChangeHistory")]
        [System.Xml.Serialization.XmlArrayItemAttribute("RegistrationEntry", IsNullable=false)]
        public MedicalRecordTypeRegistrationEntry[] _RegistrationChangeHistory {
            get {
                return MedicalRecordTypeRegistrationEntryCollection.ToArray(__RegistrationChangeHistory);
            }
            set {
                __RegistrationChangeHistory = MedicalRecordTypeRegistrationEntryCollection.FromArray(value);
                if ((__RegistrationChangeHistory != null)) {
                    __RegistrationChangeHistory._DeserializeFixParents(this);
                }
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute]
        public MedicalRecordTypeRegistrationEntryCollection RegistrationChangeHistory {
            get {
                if ((__RegistrationChangeHistory == null)) {
                    __RegistrationChangeHistory = new MedicalRecordTypeRegistrationEntryCollection(this);
                }
                return __RegistrationChangeHistory;
            }
            set {
                __RegistrationChangeHistory = value;
                if ((__RegistrationChangeHistory != null)) {
                    __RegistrationChangeHistory._DeserializeFixParents(this);
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("MiscellaneousData", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public MedicalRecordTypeMiscellaneousData MiscellaneousData {
            get {
                if ((_AltatecOpts.DefaultCreate && (__MiscellaneousData == null))) {
                    __MiscellaneousData = new MedicalRecordTypeMiscellaneousData(this);
                }
                return __MiscellaneousData;
            }
            set {
                __MiscellaneousData = value;
                if ((__MiscellaneousData != null)) {
                    __MiscellaneousData._DeserializeFixParents(this);
                }
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute("EventList")]
        [System.Xml.Serialization.XmlArrayItemAttribute("Event", IsNullable=false)]
        public EventType[] _EventList {
            get {
                return EventTypeCollection.ToArray(__EventList);
            }
            set {
                __EventList = EventTypeCollection.FromArray(value);
                if ((__EventList != null)) {
                    __EventList._DeserializeFixParents(this);
                }
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute]
        public EventTypeCollection EventList {
            get {
                if ((__EventList == null)) {
                    __EventList = new EventTypeCollection(this);
                }
                return __EventList;
            }
            set {
                __EventList = value;
                if ((__EventList != null)) {
                    __EventList._DeserializeFixParents(this);
                }
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute("ConsultationList")]
        [System.Xml.Serialization.XmlArrayItemAttribute("Consultation", IsNullable=false)]
        public ConsultationType[] _ConsultationList {
            get {
                return ConsultationTypeCollection.ToArray(__ConsultationList);
            }
            set {
                __ConsultationList = ConsultationTypeCollection.FromArray(value);
                if ((__ConsultationList != null)) {
                    __ConsultationList._DeserializeFixParents(this);
                }
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute]
        public ConsultationTypeCollection ConsultationList {
            get {
                if ((__ConsultationList == null)) {
                    __ConsultationList = new ConsultationTypeCollection(this);
                }
                return __ConsultationList;
            }
            set {
                __ConsultationList = value;
                if ((__ConsultationList != null)) {
                    __ConsultationList._DeserializeFixParents(this);
                }
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute("InvestigationList")]
        [System.Xml.Serialization.XmlArrayItemAttribute("Investigation", IsNullable=false)]
        public InvestigationType[] _InvestigationList {
            get {
                return InvestigationTypeCollection.ToArray(__InvestigationList);
            }
            set {
                __InvestigationList = InvestigationTypeCollection.FromArray(value);
                if ((__InvestigationList != null)) {
                    __InvestigationList._DeserializeFixParents(this);
                }
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute]
        public InvestigationTypeCollection InvestigationList {
            get {
                if ((__InvestigationList == null)) {
                    __InvestigationList = new InvestigationTypeCollection(this);
                }
                return __InvestigationList;
            }
            set {
                __InvestigationList = value;
                if ((__InvestigationList != null)) {
                    __InvestigationList._DeserializeFixParents(this);
                }
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute("ReferralList")]
        [System.Xml.Serialization.XmlArrayItemAttribute("Referral", IsNullable=false)]
        public ReferralType[] _ReferralList {
            get {
                return ReferralTypeCollection.ToArray(__ReferralList);
            }
            set {
                __ReferralList = ReferralTypeCollection.FromArray(value);
                if ((__ReferralList != null)) {
                    __ReferralList._DeserializeFixParents(this);
                }
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute]
        public ReferralTypeCollection ReferralList {
            get {
                if ((__ReferralList == null)) {
                    __ReferralList = new ReferralTypeCollection(this);
                }
                return __ReferralList;
            }
            set {
                __ReferralList = value;
                if ((__ReferralList != null)) {
                    __ReferralList._DeserializeFixParents(this);
                }
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute("AllergyList")]
        [System.Xml.Serialization.XmlArrayItemAttribute("Allergy", IsNullable=false)]
        public AllergyType[] _AllergyList {
            get {
                return AllergyTypeCollection.ToArray(__AllergyList);
            }
            set {
                __AllergyList = AllergyTypeCollection.FromArray(value);
                if ((__AllergyList != null)) {
                    __AllergyList._DeserializeFixParents(this);
                }
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute]
        public AllergyTypeCollection AllergyList {
            get {
                if ((__AllergyList == null)) {
                    __AllergyList = new AllergyTypeCollection(this);
                }
                return __AllergyList;
            }
            set {
                __AllergyList = value;
                if ((__AllergyList != null)) {
                    __AllergyList._DeserializeFixParents(this);
                }
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute("MedicationList")]
        [System.Xml.Serialization.XmlArrayItemAttribute("Medication", IsNullable=false)]
        public MedicationType[] _MedicationList {
            get {
                return MedicationTypeCollection.ToArray(__MedicationList);
            }
            set {
                __MedicationList = MedicationTypeCollection.FromArray(value);
                if ((__MedicationList != null)) {
                    __MedicationList._DeserializeFixParents(this);
                }
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute]
        public MedicationTypeCollection MedicationList {
            get {
                if ((__MedicationList == null)) {
                    __MedicationList = new MedicationTypeCollection(this);
                }
                return __MedicationList;
            }
            set {
                __MedicationList = value;
                if ((__MedicationList != null)) {
                    __MedicationList._DeserializeFixParents(this);
                }
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute("IssueList")]
        [System.Xml.Serialization.XmlArrayItemAttribute("Issue", IsNullable=false)]
        public IssueType[] _IssueList {
            get {
                return IssueTypeCollection.ToArray(__IssueList);
            }
            set {
                __IssueList = IssueTypeCollection.FromArray(value);
                if ((__IssueList != null)) {
                    __IssueList._DeserializeFixParents(this);
                }
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute]
        public IssueTypeCollection IssueList {
            get {
                if ((__IssueList == null)) {
                    __IssueList = new IssueTypeCollection(this);
                }
                return __IssueList;
            }
            set {
                __IssueList = value;
                if ((__IssueList != null)) {
                    __IssueList._DeserializeFixParents(this);
                }
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute("AttachmentList")]
        [System.Xml.Serialization.XmlArrayItemAttribute("Attachment", IsNullable=false)]
        public AttachmentType[] _AttachmentList {
            get {
                return AttachmentTypeCollection.ToArray(__AttachmentList);
            }
            set {
                __AttachmentList = AttachmentTypeCollection.FromArray(value);
                if ((__AttachmentList != null)) {
                    __AttachmentList._DeserializeFixParents(this);
                }
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute]
        public AttachmentTypeCollection AttachmentList {
            get {
                if ((__AttachmentList == null)) {
                    __AttachmentList = new AttachmentTypeCollection(this);
                }
                return __AttachmentList;
            }
            set {
                __AttachmentList = value;
                if ((__AttachmentList != null)) {
                    __AttachmentList._DeserializeFixParents(this);
                }
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute("DiaryList")]
        [System.Xml.Serialization.XmlArrayItemAttribute("Diary", IsNullable=false)]
        public DiaryType[] _DiaryList {
            get {
                return DiaryTypeCollection.ToArray(__DiaryList);
            }
            set {
                __DiaryList = DiaryTypeCollection.FromArray(value);
                if ((__DiaryList != null)) {
                    __DiaryList._DeserializeFixParents(this);
                }
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute]
        public DiaryTypeCollection DiaryList {
            get {
                if ((__DiaryList == null)) {
                    __DiaryList = new DiaryTypeCollection(this);
                }
                return __DiaryList;
            }
            set {
                __DiaryList = value;
                if ((__DiaryList != null)) {
                    __DiaryList._DeserializeFixParents(this);
                }
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute("AlertList")]
        [System.Xml.Serialization.XmlArrayItemAttribute("Alert", IsNullable=false)]
        public AlertType[] _AlertList {
            get {
                return AlertTypeCollection.ToArray(__AlertList);
            }
            set {
                __AlertList = AlertTypeCollection.FromArray(value);
                if ((__AlertList != null)) {
                    __AlertList._DeserializeFixParents(this);
                }
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute]
        public AlertTypeCollection AlertList {
            get {
                if ((__AlertList == null)) {
                    __AlertList = new AlertTypeCollection(this);
                }
                return __AlertList;
            }
            set {
                __AlertList = value;
                if ((__AlertList != null)) {
                    __AlertList._DeserializeFixParents(this);
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("RegistrationStatus", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public RegistrationStatusType RegistrationStatus {
            get {
                if ((_AltatecOpts.DefaultCreate && (__RegistrationStatus == null))) {
                    __RegistrationStatus = new RegistrationStatusType(this);
                }
                return __RegistrationStatus;
            }
            set {
                __RegistrationStatus = value;
                if ((__RegistrationStatus != null)) {
                    __RegistrationStatus._DeserializeFixParents(this);
                }
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute("EDIPathologyReportList")]
        [System.Xml.Serialization.XmlArrayItemAttribute("PathologyReport", IsNullable=false)]
        public PathologyReportType[] _EDIPathologyReportList {
            get {
                return PathologyReportTypeCollection.ToArray(__EDIPathologyReportList);
            }
            set {
                __EDIPathologyReportList = PathologyReportTypeCollection.FromArray(value);
                if ((__EDIPathologyReportList != null)) {
                    __EDIPathologyReportList._DeserializeFixParents(this);
                }
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute]
        public PathologyReportTypeCollection EDIPathologyReportList {
            get {
                if ((__EDIPathologyReportList == null)) {
                    __EDIPathologyReportList = new PathologyReportTypeCollection(this);
                }
                return __EDIPathologyReportList;
            }
            set {
                __EDIPathologyReportList = value;
                if ((__EDIPathologyReportList != null)) {
                    __EDIPathologyReportList._DeserializeFixParents(this);
                }
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute("TestRequestHeaderList")]
        [System.Xml.Serialization.XmlArrayItemAttribute("TestRequestHeader", IsNullable=false)]
        public TestRequestHeaderType[] _TestRequestHeaderList {
            get {
                return TestRequestHeaderTypeCollection.ToArray(__TestRequestHeaderList);
            }
            set {
                __TestRequestHeaderList = TestRequestHeaderTypeCollection.FromArray(value);
                if ((__TestRequestHeaderList != null)) {
                    __TestRequestHeaderList._DeserializeFixParents(this);
                }
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute]
        public TestRequestHeaderTypeCollection TestRequestHeaderList {
            get {
                if ((__TestRequestHeaderList == null)) {
                    __TestRequestHeaderList = new TestRequestHeaderTypeCollection(this);
                }
                return __TestRequestHeaderList;
            }
            set {
                __TestRequestHeaderList = value;
                if ((__TestRequestHeaderList != null)) {
                    __TestRequestHeaderList._DeserializeFixParents(this);
                }
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute("NoteList")]
        [System.Xml.Serialization.XmlArrayItemAttribute("Note", IsNullable=false)]
        public NoteType[] _NoteList {
            get {
                return NoteTypeCollection.ToArray(__NoteList);
            }
            set {
                __NoteList = NoteTypeCollection.FromArray(value);
                if ((__NoteList != null)) {
                    __NoteList._DeserializeFixParents(this);
                }
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute]
        public NoteTypeCollection NoteList {
            get {
                if ((__NoteList == null)) {
                    __NoteList = new NoteTypeCollection(this);
                }
                return __NoteList;
            }
            set {
                __NoteList = value;
                if ((__NoteList != null)) {
                    __NoteList._DeserializeFixParents(this);
                }
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute("AppointmentList")]
        [System.Xml.Serialization.XmlArrayItemAttribute("Appointment", IsNullable=false)]
        public AppointmentType[] _AppointmentList {
            get {
                return AppointmentTypeCollection.ToArray(__AppointmentList);
            }
            set {
                __AppointmentList = AppointmentTypeCollection.FromArray(value);
                if ((__AppointmentList != null)) {
                    __AppointmentList._DeserializeFixParents(this);
                }
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute]
        public AppointmentTypeCollection AppointmentList {
            get {
                if ((__AppointmentList == null)) {
                    __AppointmentList = new AppointmentTypeCollection(this);
                }
                return __AppointmentList;
            }
            set {
                __AppointmentList = value;
                if ((__AppointmentList != null)) {
                    __AppointmentList._DeserializeFixParents(this);
                }
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute("PeopleList")]
        [System.Xml.Serialization.XmlArrayItemAttribute("Person", IsNullable=false)]
        public PersonType[] _PeopleList {
            get {
                return PersonTypeCollection.ToArray(__PeopleList);
            }
            set {
                __PeopleList = PersonTypeCollection.FromArray(value);
                if ((__PeopleList != null)) {
                    __PeopleList._DeserializeFixParents(this);
                }
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute]
        public PersonTypeCollection PeopleList {
            get {
                if ((__PeopleList == null)) {
                    __PeopleList = new PersonTypeCollection(this);
                }
                return __PeopleList;
            }
            set {
                __PeopleList = value;
                if ((__PeopleList != null)) {
                    __PeopleList._DeserializeFixParents(this);
                }
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute("LocationList")]
        [System.Xml.Serialization.XmlArrayItemAttribute("Location", IsNullable=false)]
        public LocationType[] _LocationList {
            get {
                return LocationTypeCollection.ToArray(__LocationList);
            }
            set {
                __LocationList = LocationTypeCollection.FromArray(value);
                if ((__LocationList != null)) {
                    __LocationList._DeserializeFixParents(this);
                }
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute]
        public LocationTypeCollection LocationList {
            get {
                if ((__LocationList == null)) {
                    __LocationList = new LocationTypeCollection(this);
                }
                return __LocationList;
            }
            set {
                __LocationList = value;
                if ((__LocationList != null)) {
                    __LocationList._DeserializeFixParents(this);
                }
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute("LocationTypeList")]
        [System.Xml.Serialization.XmlArrayItemAttribute("LocationType", IsNullable=false)]
        public TypeOfLocationType[] _LocationTypeList {
            get {
                return TypeOfLocationTypeCollection.ToArray(__LocationTypeList);
            }
            set {
                __LocationTypeList = TypeOfLocationTypeCollection.FromArray(value);
                if ((__LocationTypeList != null)) {
                    __LocationTypeList._DeserializeFixParents(this);
                }
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute]
        public TypeOfLocationTypeCollection LocationTypeList {
            get {
                if ((__LocationTypeList == null)) {
                    __LocationTypeList = new TypeOfLocationTypeCollection(this);
                }
                return __LocationTypeList;
            }
            set {
                __LocationTypeList = value;
                if ((__LocationTypeList != null)) {
                    __LocationTypeList._DeserializeFixParents(this);
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Originator", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public OriginatorType Originator {
            get {
                if ((_AltatecOpts.DefaultCreate && (__Originator == null))) {
                    __Originator = new OriginatorType(this);
                }
                return __Originator;
            }
            set {
                __Originator = value;
                if ((__Originator != null)) {
                    __Originator._DeserializeFixParents(this);
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("RecipientID", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public IdentType RecipientID {
            get {
                if ((_AltatecOpts.DefaultCreate && (__RecipientID == null))) {
                    __RecipientID = new IdentType(this);
                }
                return __RecipientID;
            }
            set {
                __RecipientID = value;
                if ((__RecipientID != null)) {
                    __RecipientID._DeserializeFixParents(this);
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("MessageInformation", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public MedicalRecordTypeMessageInformation MessageInformation {
            get {
                if ((_AltatecOpts.DefaultCreate && (__MessageInformation == null))) {
                    __MessageInformation = new MedicalRecordTypeMessageInformation(this);
                }
                return __MessageInformation;
            }
            set {
                __MessageInformation = value;
                if ((__MessageInformation != null)) {
                    __MessageInformation._DeserializeFixParents(this);
                }
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute("PolicyList")]
        [System.Xml.Serialization.XmlArrayItemAttribute("PolicyType", IsNullable=false)]
        public PolicyListTypePolicyType[] _PolicyList {
            get {
                return PolicyListTypePolicyTypeCollection.ToArray(__PolicyList);
            }
            set {
                __PolicyList = PolicyListTypePolicyTypeCollection.FromArray(value);
                if ((__PolicyList != null)) {
                    __PolicyList._DeserializeFixParents(this);
                }
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute]
        public PolicyListTypePolicyTypeCollection PolicyList {
            get {
                if ((__PolicyList == null)) {
                    __PolicyList = new PolicyListTypePolicyTypeCollection(this);
                }
                return __PolicyList;
            }
            set {
                __PolicyList = value;
                if ((__PolicyList != null)) {
                    __PolicyList._DeserializeFixParents(this);
                }
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="integer", Namespace="http://www.records.example/open/MedicalRecord", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string PatientID {
            get {
                if ((_AltatecOpts.Filters.GetFilter == null)) {
                    // Equivalent to having no filter
                    return __PatientID;
                }
                else {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "PatientID", __PatientID)));
                }
            }
            set {
                System.Object result = SetFilter(value, "PatientID");
                if ((result == null)) {
                    // Equivalent to filter replacing value with null
                }
                else {
                    __PatientID = ((string)(result));
                }
                PatientIDSpecified = !(result == null);
            }
        }
        
        public virtual string Xml {
            get {
                return EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }
        
        public static MedicalRecordType FromXml(string Xml) {
            MedicalRecordType __obj = ((MedicalRecordType)(EmfXMLSerializer.FromXml(Xml, typeof(MedicalRecordType))));
            __obj._DeserializeFixParents(null);
            return __obj;
        }
        
        public static MedicalRecordType FromXml(string Xml, EmfXmlOptions xmlOptions) {
            MedicalRecordType __obj = ((MedicalRecordType)(EmfXMLSerializer.FromXml(Xml, typeof(MedicalRecordType))));
            __obj._AltatecOpts = xmlOptions;
            __obj._DeserializeFixParents(null);
            return __obj;
        }
        
        public static MedicalRecordType FromLegacyXml(string Xml, EmfXmlOptions xmlOptions) {
            MedicalRecordType __obj = new MedicalRecordType(xmlOptions);
            EmfXMLSerializer.FromLegacyXml(Xml, __obj);
            return __obj;
        }
        
        public static MedicalRecordType FromLegacyXml(string Xml) {
            MedicalRecordType __obj = new MedicalRecordType(true, false);
            EmfXMLSerializer.FromLegacyXml(Xml, __obj);
            return __obj;
        }
        
        public override void InitAttrs() {
            base.InitAttrs();
        }
        
        public override void ClearAttributes() {
            base.ClearAttributes();
            this.PatientIDSpecified = false;
        }
        
        public MedicalRecordType(IEmfXML parentObj) : 
                base(parentObj) {
            ClearAttributes();
            InitAttrs();
        }
        
        public MedicalRecordType(EmfXmlOptions opts) : 
                base(opts) {
            ClearAttributes();
            InitAttrs();
        }
        
        public MedicalRecordType() : 
                base(null) {
            ClearAttributes();
            InitAttrs();
        }
        
        public MedicalRecordType(bool DefaultCreate, bool DefaultAttributes) : 
                base(null) {
            _AltatecOpts.DefaultCreate = DefaultCreate;
            _AltatecOpts.DefaultAttributes = DefaultAttributes;
            ClearAttributes();
            InitAttrs();
        }
        
        public override void _DeserializeFixParents(IEmfXML parentObj) {
            base._DeserializeFixParents(parentObj);
            if ((this.__EventList != null)) {
                this.__EventList._DeserializeFixParents(this);
            }
            if ((this.__TestRequestHeaderList != null)) {
                this.__TestRequestHeaderList._DeserializeFixParents(this);
            }
            if ((this.__AlertList != null)) {
                this.__AlertList._DeserializeFixParents(this);
            }
            if ((this.__Originator != null)) {
                this.__Originator._DeserializeFixParents(this);
            }
            if ((this.__Registration != null)) {
                this.__Registration._DeserializeFixParents(this);
            }
            if ((this.__MessageInformation != null)) {
                this.__MessageInformation._DeserializeFixParents(this);
            }
            if ((this.__NoteList != null)) {
                this.__NoteList._DeserializeFixParents(this);
            }
            if ((this.__ConsultationList != null)) {
                this.__ConsultationList._DeserializeFixParents(this);
            }
            if ((this.__AttachmentList != null)) {
                this.__AttachmentList._DeserializeFixParents(this);
            }
            if ((this.__AppointmentList != null)) {
                this.__AppointmentList._DeserializeFixParents(this);
            }
            if ((this.__DiaryList != null)) {
                this.__DiaryList._DeserializeFixParents(this);
            }
            if ((this.__IssueList != null)) {
                this.__IssueList._DeserializeFixParents(this);
            }
            if ((this.__RegistrationChangeHistory != null)) {
                this.__RegistrationChangeHistory._DeserializeFixParents(this);
            }
            if ((this.__EDIPathologyReportList != null)) {
                this.__EDIPathologyReportList._DeserializeFixParents(this);
            }
            if ((this.__ReferralList != null)) {
                this.__ReferralList._DeserializeFixParents(this);
            }
            if ((this.__MiscellaneousData != null)) {
                this.__MiscellaneousData._DeserializeFixParents(this);
            }
            if ((this.__PeopleList != null)) {
                this.__PeopleList._DeserializeFixParents(this);
            }
            if ((this.__LocationTypeList != null)) {
                this.__LocationTypeList._DeserializeFixParents(this);
            }
            if ((this.__MedicationList != null)) {
                this.__MedicationList._DeserializeFixParents(this);
            }
            if ((this.__PolicyList != null)) {
                this.__PolicyList._DeserializeFixParents(this);
            }
            if ((this.__AllergyList != null)) {
                this.__AllergyList._DeserializeFixParents(this);
            }
            if ((this.__LocationList != null)) {
                this.__LocationList._DeserializeFixParents(this);
            }
            if ((this.__InvestigationList != null)) {
                this.__InvestigationList._DeserializeFixParents(this);
            }
            if ((this.__RecipientID != null)) {
                this.__RecipientID._DeserializeFixParents(this);
            }
            if ((this.__RegistrationStatus != null)) {
                this.__RegistrationStatus._DeserializeFixParents(this);
            }
            if ((_AltatecOpts.Filters.SetFilter != null)) {
                this.PatientID = this.__PatientID;
            }
        }
        
        public bool LocationList_IsDefined {
            get {
                if ((this.__LocationList == null)) {
                    return false;
                }
                if ((this.__LocationList != null)) {
                    return ((IEmfXML)(this.__LocationList))._IsDefined();
                }
                return true;
            }
        }
        
        public bool ReferralList_IsDefined {
            get {
                if ((this.__ReferralList == null)) {
                    return false;
                }
                if ((this.__ReferralList != null)) {
                    return ((IEmfXML)(this.__ReferralList))._IsDefined();
                }
                return true;
            }
        }
        
        public bool MedicationList_IsDefined {
            get {
                if ((this.__MedicationList == null)) {
                    return false;
                }
                if ((this.__MedicationList != null)) {
                    return ((IEmfXML)(this.__MedicationList))._IsDefined();
                }
                return true;
            }
        }
        
        public bool MessageInformation_IsDefined {
            get {
                if ((this.__MessageInformation == null)) {
                    return false;
                }
                if ((this.__MessageInformation != null)) {
                    return ((IEmfXML)(this.__MessageInformation))._IsDefined();
                }
                return true;
            }
        }
        
        public bool AllergyList_IsDefined {
            get {
                if ((this.__AllergyList == null)) {
                    return false;
                }
                if ((this.__AllergyList != null)) {
                    return ((IEmfXML)(this.__AllergyList))._IsDefined();
                }
                return true;
            }
        }
        
        public bool PeopleList_IsDefined {
            get {
                if ((this.__PeopleList == null)) {
                    return false;
                }
                if ((this.__PeopleList != null)) {
                    return ((IEmfXML)(this.__PeopleList))._IsDefined();
                }
                return true;
            }
        }
        
        public bool PolicyList_IsDefined {
            get {
                if ((this.__PolicyList == null)) {
                    return false;
                }
                if ((this.__PolicyList != null)) {
                    return ((IEmfXML)(this.__PolicyList))._IsDefined();
                }
                return true;
            }
        }
        
        public bool RegistrationChangeHistory_IsDefined {
            get {
                if ((this.__RegistrationChangeHistory == null)) {
                    return false;
                }
                if ((this.__RegistrationChangeHistory != null)) {
                    return ((IEmfXML)(this.__RegistrationChangeHistory))._IsDefined();
                }
                return true;
            }
        }
        
        public bool RecipientID_IsDefined {
            get {
                if ((this.__RecipientID == null)) {
                    return false;
                }
                if ((this.__RecipientID != null)) {
                    return ((IEmfXML)(this.__RecipientID))._IsDefined();
                }
                return true;
            }
        }
        
        public bool DiaryList_IsDefined {
            get {
                if ((this.__DiaryList == null)) {
                    return false;
                }
                if ((this.__DiaryList != null)) {
                    return ((IEmfXML)(this.__DiaryList))._IsDefined();
                }
                return true;
            }
        }
        
        public bool TestRequestHeaderList_IsDefined {
            get {
                if ((this.__TestRequestHeaderList == null)) {
                    return false;
                }
                if ((this.__TestRequestHeaderList != null)) {
                    return ((IEmfXML)(this.__TestRequestHeaderList))._IsDefined();
                }
                return true;
            }
        }
        
        public bool MiscellaneousData_IsDefined {
            get {
                if ((this.__MiscellaneousData == null)) {
                    return false;
                }
                if ((this.__MiscellaneousData != null)) {
                    return ((IEmfXML)(this.__MiscellaneousData))._IsDefined();
                }
                return true;
            }
        }
        
        public bool Originator_IsDefined {
            get {
                if ((this.__Originator == null)) {
                    return false;
                }
                if ((this.__Originator != null)) {
                    return ((IEmfXML)(this.__Originator))._IsDefined();
                }
                return true;
            }
        }
        
        public bool RegistrationStatus_IsDefined {
            get {
                if ((this.__RegistrationStatus == null)) {
                    return false;
                }
                if ((this.__RegistrationStatus != null)) {
                    return ((IEmfXML)(this.__RegistrationStatus))._IsDefined();
                }
                return true;
            }
        }
        
        public bool NoteList_IsDefined {
            get {
                if ((this.__NoteList == null)) {
                    return false;
                }
                if ((this.__NoteList != null)) {
                    return ((IEmfXML)(this.__NoteList))._IsDefined();
                }
                return true;
            }
        }
        
        public bool Registration_IsDefined {
            get {
                if ((this.__Registration == null)) {
                    return false;
                }
                if ((this.__Registration != null)) {
                    return ((IEmfXML)(this.__Registration))._IsDefined();
                }
                return true;
            }
        }
        
        public bool ConsultationList_IsDefined {
            get {
                if ((this.__ConsultationList == null)) {
                    return false;
                }
                if ((this.__ConsultationList != null)) {
                    return ((IEmfXML)(this.__ConsultationList))._IsDefined();
                }
                return true;
            }
        }
        
        public bool IssueList_IsDefined {
            get {
                if ((this.__IssueList == null)) {
                    return false;
                }
                if ((this.__IssueList != null)) {
                    return ((IEmfXML)(this.__IssueList))._IsDefined();
                }
                return true;
            }
        }
        
        public bool LocationTypeList_IsDefined {
            get {
                if ((this.__LocationTypeList == null)) {
                    return false;
                }
                if ((this.__LocationTypeList != null)) {
                    return ((IEmfXML)(this.__LocationTypeList))._IsDefined();
                }
                return true;
            }
        }
        
        public bool AppointmentList_IsDefined {
            get {
                if ((this.__AppointmentList == null)) {
                    return false;
                }
                if ((this.__AppointmentList != null)) {
                    return ((IEmfXML)(this.__AppointmentList))._IsDefined();
                }
                return true;
            }
        }
        
        public bool EDIPathologyReportList_IsDefined {
            get {
                if ((this.__EDIPathologyReportList == null)) {
                    return false;
                }
                if ((this.__EDIPathologyReportList != null)) {
                    return ((IEmfXML)(this.__EDIPathologyReportList))._IsDefined();
                }
                return true;
            }
        }
        
        public bool AlertList_IsDefined {
            get {
                if ((this.__AlertList == null)) {
                    return false;
                }
                if ((this.__AlertList != null)) {
                    return ((IEmfXML)(this.__AlertList))._IsDefined();
                }
                return true;
            }
        }
        
        public bool InvestigationList_IsDefined {
            get {
                if ((this.__InvestigationList == null)) {
                    return false;
                }
                if ((this.__InvestigationList != null)) {
                    return ((IEmfXML)(this.__InvestigationList))._IsDefined();
                }
                return true;
            }
        }
        
        public bool AttachmentList_IsDefined {
            get {
                if ((this.__AttachmentList == null)) {
                    return false;
                }
                if ((this.__AttachmentList != null)) {
                    return ((IEmfXML)(this.__AttachmentList))._IsDefined();
                }
                return true;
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
        
        public string TargetNamespace() {
            return @"http://www.records.example/open/MedicalRecord";
        }
        
        public System.Xml.Serialization.XmlSerializerNamespaces GetNamespaces() {
            System.Xml.Serialization.XmlSerializerNamespaces result = new System.Xml.Serialization.XmlSerializerNamespaces();
            result.Add(@"", @"http://www.records.example/open/MedicalRecord");
            result.Add(@"xs", @"http://www.w3.org/2001/XMLSchema");
            result.Add(@"xsi", @"http://www.w3.org/2001/XMLSchema-instance");
            return result;
        }

        public string RootElementName {get {return "MedicalRecord";}}

        public string _xmlRootXSD { get { return "EomMedicalRecord38.xsd"; } }

        public bool Validate(out string error)
        {
            EmfXmlValidation validation = new EmfXmlValidation();
            return validation.Validate(Xml, this, System.Reflection.Assembly.GetExecutingAssembly(), out error);
        }

         public string RootXML()
        {
            return Xml;
        }
    }
}
