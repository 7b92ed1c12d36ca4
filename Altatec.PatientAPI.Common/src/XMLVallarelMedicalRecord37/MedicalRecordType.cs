namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37 {
    using System.Xml.Serialization;
    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
    [System.Xml.Serialization.XmlRootAttribute("MedicalRecord", Namespace="http://www.altatec.com/emisopen/MedicalRecord", IsNullable=false)]
    public class MedicalRecordType : Altatec.MessageFramework.Xml.EmfXmlBaseType, Altatec.MessageFramework.Xml.IEmfXMLRootElement, Altatec.MessageFramework.Xml.IEmfXML, Altatec.MessageFramework.Xml.IEmfXMLNameManglerHandler {
        [System.Xml.Serialization.XmlElementAttribute("Registration", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public RegistrationType Registration {
            get {
                if ((_AltatecOpts.DefaultCreate)) {
                    if ((this.__Registration == null)) {
                        this.__Registration = new RegistrationType(this);
                    }
                }
                return this.__Registration;
            }
            set {
                this.__Registration = value;
                if ((this.__Registration != null)) {
                    this.__Registration._DeserializeFixParents(this);
                }
            }
        }
        [System.Xml.Serialization.XmlArrayItemAttribute("RegistrationEntry", IsNullable=false)]
        [System.Xml.Serialization.XmlArrayAttribute("RegistrationChangeHistory")]
        public MedicalRecordTypeRegistrationEntry[] _RegistrationChangeHistory {
            get {
                return MedicalRecordTypeRegistrationEntryCollection.ToArray(this.__RegistrationChangeHistory);
            }
            set {
                this.__RegistrationChangeHistory = MedicalRecordTypeRegistrationEntryCollection.FromArray(value);
                if ((this.__RegistrationChangeHistory != null)) {
                    this.__RegistrationChangeHistory._DeserializeFixParents(this);
                }
            }
        }
        [System.Xml.Serialization.XmlIgnore()]
        public MedicalRecordTypeRegistrationEntryCollection RegistrationChangeHistory {
            get {
                if ((this.__RegistrationChangeHistory == null)) {
                    this.__RegistrationChangeHistory = new MedicalRecordTypeRegistrationEntryCollection(this);
                }
                return this.__RegistrationChangeHistory;
            }
            set {
                this.__RegistrationChangeHistory = value;
                if ((this.__RegistrationChangeHistory != null)) {
                    this.__RegistrationChangeHistory._DeserializeFixParents(this);
                }
            }
        }
        [System.Xml.Serialization.XmlElementAttribute("MiscellaneousData", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public MedicalRecordTypeMiscellaneousData MiscellaneousData {
            get {
                if ((_AltatecOpts.DefaultCreate)) {
                    if ((this.__MiscellaneousData == null)) {
                        this.__MiscellaneousData = new MedicalRecordTypeMiscellaneousData(this);
                    }
                }
                return this.__MiscellaneousData;
            }
            set {
                this.__MiscellaneousData = value;
                if ((this.__MiscellaneousData != null)) {
                    this.__MiscellaneousData._DeserializeFixParents(this);
                }
            }
        }
        [System.Xml.Serialization.XmlArrayItemAttribute("Event", IsNullable=false)]
        [System.Xml.Serialization.XmlArrayAttribute("EventList")]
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
        [System.Xml.Serialization.XmlIgnore()]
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
        [System.Xml.Serialization.XmlArrayItemAttribute("Consultation", IsNullable=false)]
        [System.Xml.Serialization.XmlArrayAttribute("ConsultationList")]
        public ConsultationType[] _ConsultationList {
            get {
                return ConsultationTypeCollection.ToArray(this.__ConsultationList);
            }
            set {
                this.__ConsultationList = ConsultationTypeCollection.FromArray(value);
                if ((this.__ConsultationList != null)) {
                    this.__ConsultationList._DeserializeFixParents(this);
                }
            }
        }
        [System.Xml.Serialization.XmlIgnore()]
        public ConsultationTypeCollection ConsultationList {
            get {
                if ((this.__ConsultationList == null)) {
                    this.__ConsultationList = new ConsultationTypeCollection(this);
                }
                return this.__ConsultationList;
            }
            set {
                this.__ConsultationList = value;
                if ((this.__ConsultationList != null)) {
                    this.__ConsultationList._DeserializeFixParents(this);
                }
            }
        }
        [System.Xml.Serialization.XmlArrayItemAttribute("Investigation", IsNullable=false)]
        [System.Xml.Serialization.XmlArrayAttribute("InvestigationList")]
        public InvestigationType[] _InvestigationList {
            get {
                return InvestigationTypeCollection.ToArray(this.__InvestigationList);
            }
            set {
                this.__InvestigationList = InvestigationTypeCollection.FromArray(value);
                if ((this.__InvestigationList != null)) {
                    this.__InvestigationList._DeserializeFixParents(this);
                }
            }
        }
        [System.Xml.Serialization.XmlIgnore()]
        public InvestigationTypeCollection InvestigationList {
            get {
                if ((this.__InvestigationList == null)) {
                    this.__InvestigationList = new InvestigationTypeCollection(this);
                }
                return this.__InvestigationList;
            }
            set {
                this.__InvestigationList = value;
                if ((this.__InvestigationList != null)) {
                    this.__InvestigationList._DeserializeFixParents(this);
                }
            }
        }
        [System.Xml.Serialization.XmlArrayItemAttribute("Referral", IsNullable=false)]
        [System.Xml.Serialization.XmlArrayAttribute("ReferralList")]
        public ReferralType[] _ReferralList {
            get {
                return ReferralTypeCollection.ToArray(this.__ReferralList);
            }
            set {
                this.__ReferralList = ReferralTypeCollection.FromArray(value);
                if ((this.__ReferralList != null)) {
                    this.__ReferralList._DeserializeFixParents(this);
                }
            }
        }
        [System.Xml.Serialization.XmlIgnore()]
        public ReferralTypeCollection ReferralList {
            get {
                if ((this.__ReferralList == null)) {
                    this.__ReferralList = new ReferralTypeCollection(this);
                }
                return this.__ReferralList;
            }
            set {
                this.__ReferralList = value;
                if ((this.__ReferralList != null)) {
                    this.__ReferralList._DeserializeFixParents(this);
                }
            }
        }
        [System.Xml.Serialization.XmlArrayItemAttribute("Allergy", IsNullable=false)]
        [System.Xml.Serialization.XmlArrayAttribute("AllergyList")]
        public AllergyType[] _AllergyList {
            get {
                return AllergyTypeCollection.ToArray(this.__AllergyList);
            }
            set {
                this.__AllergyList = AllergyTypeCollection.FromArray(value);
                if ((this.__AllergyList != null)) {
                    this.__AllergyList._DeserializeFixParents(this);
                }
            }
        }
        [System.Xml.Serialization.XmlIgnore()]
        public AllergyTypeCollection AllergyList {
            get {
                if ((this.__AllergyList == null)) {
                    this.__AllergyList = new AllergyTypeCollection(this);
                }
                return this.__AllergyList;
            }
            set {
                this.__AllergyList = value;
                if ((this.__AllergyList != null)) {
                    this.__AllergyList._DeserializeFixParents(this);
                }
            }
        }
        [System.Xml.Serialization.XmlArrayItemAttribute("Medication", IsNullable=false)]
        [System.Xml.Serialization.XmlArrayAttribute("MedicationList")]
        public MedicationType[] _MedicationList {
            get {
                return MedicationTypeCollection.ToArray(this.__MedicationList);
            }
            set {
                this.__MedicationList = MedicationTypeCollection.FromArray(value);
                if ((this.__MedicationList != null)) {
                    this.__MedicationList._DeserializeFixParents(this);
                }
            }
        }
        [System.Xml.Serialization.XmlIgnore()]
        public MedicationTypeCollection MedicationList {
            get {
                if ((this.__MedicationList == null)) {
                    this.__MedicationList = new MedicationTypeCollection(this);
                }
                return this.__MedicationList;
            }
            set {
                this.__MedicationList = value;
                if ((this.__MedicationList != null)) {
                    this.__MedicationList._DeserializeFixParents(this);
                }
            }
        }
        [System.Xml.Serialization.XmlArrayItemAttribute("Issue", IsNullable=false)]
        [System.Xml.Serialization.XmlArrayAttribute("IssueList")]
        public IssueType[] _IssueList {
            get {
                return IssueTypeCollection.ToArray(this.__IssueList);
            }
            set {
                this.__IssueList = IssueTypeCollection.FromArray(value);
                if ((this.__IssueList != null)) {
                    this.__IssueList._DeserializeFixParents(this);
                }
            }
        }
        [System.Xml.Serialization.XmlIgnore()]
        public IssueTypeCollection IssueList {
            get {
                if ((this.__IssueList == null)) {
                    this.__IssueList = new IssueTypeCollection(this);
                }
                return this.__IssueList;
            }
            set {
                this.__IssueList = value;
                if ((this.__IssueList != null)) {
                    this.__IssueList._DeserializeFixParents(this);
                }
            }
        }
        [System.Xml.Serialization.XmlArrayItemAttribute("Attachment", IsNullable=false)]
        [System.Xml.Serialization.XmlArrayAttribute("AttachmentList")]
        public AttachmentType[] _AttachmentList {
            get {
                return AttachmentTypeCollection.ToArray(this.__AttachmentList);
            }
            set {
                this.__AttachmentList = AttachmentTypeCollection.FromArray(value);
                if ((this.__AttachmentList != null)) {
                    this.__AttachmentList._DeserializeFixParents(this);
                }
            }
        }
        [System.Xml.Serialization.XmlIgnore()]
        public AttachmentTypeCollection AttachmentList {
            get {
                if ((this.__AttachmentList == null)) {
                    this.__AttachmentList = new AttachmentTypeCollection(this);
                }
                return this.__AttachmentList;
            }
            set {
                this.__AttachmentList = value;
                if ((this.__AttachmentList != null)) {
                    this.__AttachmentList._DeserializeFixParents(this);
                }
            }
        }
        [System.Xml.Serialization.XmlArrayItemAttribute("Diary", IsNullable=false)]
        [System.Xml.Serialization.XmlArrayAttribute("DiaryList")]
        public DiaryType[] _DiaryList {
            get {
                return DiaryTypeCollection.ToArray(this.__DiaryList);
            }
            set {
                this.__DiaryList = DiaryTypeCollection.FromArray(value);
                if ((this.__DiaryList != null)) {
                    this.__DiaryList._DeserializeFixParents(this);
                }
            }
        }
        [System.Xml.Serialization.XmlIgnore()]
        public DiaryTypeCollection DiaryList {
            get {
                if ((this.__DiaryList == null)) {
                    this.__DiaryList = new DiaryTypeCollection(this);
                }
                return this.__DiaryList;
            }
            set {
                this.__DiaryList = value;
                if ((this.__DiaryList != null)) {
                    this.__DiaryList._DeserializeFixParents(this);
                }
            }
        }
        [System.Xml.Serialization.XmlArrayItemAttribute("Alert", IsNullable=false)]
        [System.Xml.Serialization.XmlArrayAttribute("AlertList")]
        public AlertType[] _AlertList {
            get {
                return AlertTypeCollection.ToArray(this.__AlertList);
            }
            set {
                this.__AlertList = AlertTypeCollection.FromArray(value);
                if ((this.__AlertList != null)) {
                    this.__AlertList._DeserializeFixParents(this);
                }
            }
        }
        [System.Xml.Serialization.XmlIgnore()]
        public AlertTypeCollection AlertList {
            get {
                if ((this.__AlertList == null)) {
                    this.__AlertList = new AlertTypeCollection(this);
                }
                return this.__AlertList;
            }
            set {
                this.__AlertList = value;
                if ((this.__AlertList != null)) {
                    this.__AlertList._DeserializeFixParents(this);
                }
            }
        }
        [System.Xml.Serialization.XmlElementAttribute("RegistrationStatus", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public RegistrationStatusType RegistrationStatus {
            get {
                if ((_AltatecOpts.DefaultCreate)) {
                    if ((this.__RegistrationStatus == null)) {
                        this.__RegistrationStatus = new RegistrationStatusType(this);
                    }
                }
                return this.__RegistrationStatus;
            }
            set {
                this.__RegistrationStatus = value;
                if ((this.__RegistrationStatus != null)) {
                    this.__RegistrationStatus._DeserializeFixParents(this);
                }
            }
        }
        [System.Xml.Serialization.XmlArrayItemAttribute("PathologyReport", IsNullable=false)]
        [System.Xml.Serialization.XmlArrayAttribute("EDIPathologyReportList")]
        public PathologyReportType[] _EDIPathologyReportList {
            get {
                return PathologyReportTypeCollection.ToArray(this.__EDIPathologyReportList);
            }
            set {
                this.__EDIPathologyReportList = PathologyReportTypeCollection.FromArray(value);
                if ((this.__EDIPathologyReportList != null)) {
                    this.__EDIPathologyReportList._DeserializeFixParents(this);
                }
            }
        }
        [System.Xml.Serialization.XmlIgnore()]
        public PathologyReportTypeCollection EDIPathologyReportList {
            get {
                if ((this.__EDIPathologyReportList == null)) {
                    this.__EDIPathologyReportList = new PathologyReportTypeCollection(this);
                }
                return this.__EDIPathologyReportList;
            }
            set {
                this.__EDIPathologyReportList = value;
                if ((this.__EDIPathologyReportList != null)) {
                    this.__EDIPathologyReportList._DeserializeFixParents(this);
                }
            }
        }
        [System.Xml.Serialization.XmlArrayItemAttribute("TestRequestHeader", IsNullable=false)]
        [System.Xml.Serialization.XmlArrayAttribute("TestRequestHeaderList")]
        public TestRequestHeaderType[] _TestRequestHeaderList {
            get {
                return TestRequestHeaderTypeCollection.ToArray(this.__TestRequestHeaderList);
            }
            set {
                this.__TestRequestHeaderList = TestRequestHeaderTypeCollection.FromArray(value);
                if ((this.__TestRequestHeaderList != null)) {
                    this.__TestRequestHeaderList._DeserializeFixParents(this);
                }
            }
        }
        [System.Xml.Serialization.XmlIgnore()]
        public TestRequestHeaderTypeCollection TestRequestHeaderList {
            get {
                if ((this.__TestRequestHeaderList == null)) {
                    this.__TestRequestHeaderList = new TestRequestHeaderTypeCollection(this);
                }
                return this.__TestRequestHeaderList;
            }
            set {
                this.__TestRequestHeaderList = value;
                if ((this.__TestRequestHeaderList != null)) {
                    this.__TestRequestHeaderList._DeserializeFixParents(this);
                }
            }
        }
        [System.Xml.Serialization.XmlArrayItemAttribute("Note", IsNullable=false)]
        [System.Xml.Serialization.XmlArrayAttribute("NoteList")]
        public NoteType[] _NoteList {
            get {
                return NoteTypeCollection.ToArray(this.__NoteList);
            }
            set {
                this.__NoteList = NoteTypeCollection.FromArray(value);
                if ((this.__NoteList != null)) {
                    this.__NoteList._DeserializeFixParents(this);
                }
            }
        }
        [System.Xml.Serialization.XmlIgnore()]
        public NoteTypeCollection NoteList {
            get {
                if ((this.__NoteList == null)) {
                    this.__NoteList = new NoteTypeCollection(this);
                }
                return this.__NoteList;
            }
            set {
                this.__NoteList = value;
                if ((this.__NoteList != null)) {
                    this.__NoteList._DeserializeFixParents(this);
                }
            }
        }
        [System.Xml.Serialization.XmlArrayItemAttribute("Appointment", IsNullable=false)]
        [System.Xml.Serialization.XmlArrayAttribute("AppointmentList")]
        public AppointmentType[] _AppointmentList {
            get {
                return AppointmentTypeCollection.ToArray(this.__AppointmentList);
            }
            set {
                this.__AppointmentList = AppointmentTypeCollection.FromArray(value);
                if ((this.__AppointmentList != null)) {
                    this.__AppointmentList._DeserializeFixParents(this);
                }
            }
        }
        [System.Xml.Serialization.XmlIgnore()]
        public AppointmentTypeCollection AppointmentList {
            get {
                if ((this.__AppointmentList == null)) {
                    this.__AppointmentList = new AppointmentTypeCollection(this);
                }
                return this.__AppointmentList;
            }
            set {
                this.__AppointmentList = value;
                if ((this.__AppointmentList != null)) {
                    this.__AppointmentList._DeserializeFixParents(this);
                }
            }
        }
        [System.Xml.Serialization.XmlArrayItemAttribute("Person", IsNullable=false)]
        [System.Xml.Serialization.XmlArrayAttribute("PeopleList")]
        public PersonType[] _PeopleList {
            get {
                return PersonTypeCollection.ToArray(this.__PeopleList);
            }
            set {
                this.__PeopleList = PersonTypeCollection.FromArray(value);
                if ((this.__PeopleList != null)) {
                    this.__PeopleList._DeserializeFixParents(this);
                }
            }
        }
        [System.Xml.Serialization.XmlIgnore()]
        public PersonTypeCollection PeopleList {
            get {
                if ((this.__PeopleList == null)) {
                    this.__PeopleList = new PersonTypeCollection(this);
                }
                return this.__PeopleList;
            }
            set {
                this.__PeopleList = value;
                if ((this.__PeopleList != null)) {
                    this.__PeopleList._DeserializeFixParents(this);
                }
            }
        }
        [System.Xml.Serialization.XmlArrayItemAttribute("Location", IsNullable=false)]
        [System.Xml.Serialization.XmlArrayAttribute("LocationList")]
        public LocationType[] _LocationList {
            get {
                return LocationTypeCollection.ToArray(this.__LocationList);
            }
            set {
                this.__LocationList = LocationTypeCollection.FromArray(value);
                if ((this.__LocationList != null)) {
                    this.__LocationList._DeserializeFixParents(this);
                }
            }
        }
        [System.Xml.Serialization.XmlIgnore()]
        public LocationTypeCollection LocationList {
            get {
                if ((this.__LocationList == null)) {
                    this.__LocationList = new LocationTypeCollection(this);
                }
                return this.__LocationList;
            }
            set {
                this.__LocationList = value;
                if ((this.__LocationList != null)) {
                    this.__LocationList._DeserializeFixParents(this);
                }
            }
        }
        [System.Xml.Serialization.XmlArrayItemAttribute("LocationType", IsNullable=false)]
        [System.Xml.Serialization.XmlArrayAttribute("LocationTypeList")]
        public TypeOfLocationType[] _LocationTypeList {
            get {
                return TypeOfLocationTypeCollection.ToArray(this.__LocationTypeList);
            }
            set {
                this.__LocationTypeList = TypeOfLocationTypeCollection.FromArray(value);
                if ((this.__LocationTypeList != null)) {
                    this.__LocationTypeList._DeserializeFixParents(this);
                }
            }
        }
        [System.Xml.Serialization.XmlIgnore()]
        public TypeOfLocationTypeCollection LocationTypeList {
            get {
                if ((this.__LocationTypeList == null)) {
                    this.__LocationTypeList = new TypeOfLocationTypeCollection(this);
                }
                return this.__LocationTypeList;
            }
            set {
                this.__LocationTypeList = value;
                if ((this.__LocationTypeList != null)) {
                    this.__LocationTypeList._DeserializeFixParents(this);
                }
            }
        }
        [System.Xml.Serialization.XmlElementAttribute("Originator", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public OriginatorType Originator {
            get {
                if ((_AltatecOpts.DefaultCreate)) {
                    if ((this.__Originator == null)) {
                        this.__Originator = new OriginatorType(this);
                    }
                }
                return this.__Originator;
            }
            set {
                this.__Originator = value;
                if ((this.__Originator != null)) {
                    this.__Originator._DeserializeFixParents(this);
                }
            }
        }
        [System.Xml.Serialization.XmlElementAttribute("RecipientID", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public IdentType RecipientID {
            get {
                if ((_AltatecOpts.DefaultCreate)) {
                    if ((this.__RecipientID == null)) {
                        this.__RecipientID = new IdentType(this);
                    }
                }
                return this.__RecipientID;
            }
            set {
                this.__RecipientID = value;
                if ((this.__RecipientID != null)) {
                    this.__RecipientID._DeserializeFixParents(this);
                }
            }
        }
        [System.Xml.Serialization.XmlElementAttribute("MessageInformation", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public MedicalRecordTypeMessageInformation MessageInformation {
            get {
                if ((_AltatecOpts.DefaultCreate)) {
                    if ((this.__MessageInformation == null)) {
                        this.__MessageInformation = new MedicalRecordTypeMessageInformation(this);
                    }
                }
                return this.__MessageInformation;
            }
            set {
                this.__MessageInformation = value;
                if ((this.__MessageInformation != null)) {
                    this.__MessageInformation._DeserializeFixParents(this);
                }
            }
        }
        [System.Xml.Serialization.XmlArrayItemAttribute("PolicyType", IsNullable=false)]
        [System.Xml.Serialization.XmlArrayAttribute("PolicyList")]
        public PolicyListTypePolicyType[] _PolicyList {
            get {
                return PolicyListTypePolicyTypeCollection.ToArray(this.__PolicyList);
            }
            set {
                this.__PolicyList = PolicyListTypePolicyTypeCollection.FromArray(value);
                if ((this.__PolicyList != null)) {
                    this.__PolicyList._DeserializeFixParents(this);
                }
            }
        }
        [System.Xml.Serialization.XmlIgnore()]
        public PolicyListTypePolicyTypeCollection PolicyList {
            get {
                if ((this.__PolicyList == null)) {
                    this.__PolicyList = new PolicyListTypePolicyTypeCollection(this);
                }
                return this.__PolicyList;
            }
            set {
                this.__PolicyList = value;
                if ((this.__PolicyList != null)) {
                    this.__PolicyList._DeserializeFixParents(this);
                }
            }
        }
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="integer", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
        public string PatientID {
            get {
                if ((this._AltatecOpts.Filters.GetFilter != null)) {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "PatientID", this.__PatientID)));
                }
                else {
                    return this.__PatientID;
                }
            }
            set {
                object checkVal = this.SetFilter(value, "PatientID");
                if ((checkVal != null)) {
                    this.__PatientID = ((string)(checkVal));
                }
                this.PatientIDSpecified = (checkVal != null);
            }
        }
        [System.Xml.Serialization.XmlIgnore()]
        public bool PatientIDSpecified;
        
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

        public virtual string Xml {
            get {
                return Altatec.MessageFramework.Xml.EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }


        public static MedicalRecordType FromXml(string Xml) {
            MedicalRecordType obj = ((MedicalRecordType)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(MedicalRecordType))));
            obj._DeserializeFixParents(null);
            return obj;
        }
        
        public static MedicalRecordType FromXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            MedicalRecordType obj = ((MedicalRecordType)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(MedicalRecordType))));
            obj._AltatecOpts = xmlOptions;
            obj._DeserializeFixParents(null);
            return obj;
        }
        
        public static MedicalRecordType FromLegacyXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            MedicalRecordType obj = new MedicalRecordType(xmlOptions);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, obj);
            return obj;
        }
        
        public static MedicalRecordType FromLegacyXml(string Xml) {
            MedicalRecordType obj = new MedicalRecordType(true, false);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, obj);
            return obj;
        }

        public override void InitAttrs() {
            base.InitAttrs();
        }
        
        public override void ClearAttributes() {
            base.ClearAttributes();
            this.PatientIDSpecified = false;
        }
        
        public MedicalRecordType(Altatec.MessageFramework.Xml.IEmfXML parentObj) : 
                base(parentObj) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public MedicalRecordType(Altatec.MessageFramework.Xml.EmfXmlOptions opts) : 
                base(opts) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public MedicalRecordType() : 
                base(null) {
            this.ClearAttributes();
            this.InitAttrs();
        }

        public MedicalRecordType(bool DefaultCreate, bool DefaultAttributes) 
                : base(null) {
            _AltatecOpts.DefaultCreate = DefaultCreate;
            _AltatecOpts.DefaultAttributes = DefaultAttributes;
            this.ClearAttributes();
            this.InitAttrs();
        }

        public override void _DeserializeFixParents(Altatec.MessageFramework.Xml.IEmfXML parentObj) {
            base._DeserializeFixParents(parentObj);
            if ((this.__InvestigationList != null)) {
                this.__InvestigationList._DeserializeFixParents(this);
            }
            if ((this.__MiscellaneousData != null)) {
                this.__MiscellaneousData._DeserializeFixParents(this);
            }
            if ((this.__RecipientID != null)) {
                this.__RecipientID._DeserializeFixParents(this);
            }
            if ((this.__MedicationList != null)) {
                this.__MedicationList._DeserializeFixParents(this);
            }
            if ((this.__DiaryList != null)) {
                this.__DiaryList._DeserializeFixParents(this);
            }
            if ((this.__LocationTypeList != null)) {
                this.__LocationTypeList._DeserializeFixParents(this);
            }
            if ((this.__AllergyList != null)) {
                this.__AllergyList._DeserializeFixParents(this);
            }
            if ((this.__EDIPathologyReportList != null)) {
                this.__EDIPathologyReportList._DeserializeFixParents(this);
            }
            if ((this.__RegistrationStatus != null)) {
                this.__RegistrationStatus._DeserializeFixParents(this);
            }
            if ((this.__ConsultationList != null)) {
                this.__ConsultationList._DeserializeFixParents(this);
            }
            if ((this.__NoteList != null)) {
                this.__NoteList._DeserializeFixParents(this);
            }
            if ((this.__AppointmentList != null)) {
                this.__AppointmentList._DeserializeFixParents(this);
            }
            if ((this.__TestRequestHeaderList != null)) {
                this.__TestRequestHeaderList._DeserializeFixParents(this);
            }
            if ((this.__PolicyList != null)) {
                this.__PolicyList._DeserializeFixParents(this);
            }
            if ((this.__Originator != null)) {
                this.__Originator._DeserializeFixParents(this);
            }
            if ((this.__RegistrationChangeHistory != null)) {
                this.__RegistrationChangeHistory._DeserializeFixParents(this);
            }
            if ((this.__ReferralList != null)) {
                this.__ReferralList._DeserializeFixParents(this);
            }
            if ((this.__IssueList != null)) {
                this.__IssueList._DeserializeFixParents(this);
            }
            if ((this.__PeopleList != null)) {
                this.__PeopleList._DeserializeFixParents(this);
            }
            if ((this.__EventList != null)) {
                this.__EventList._DeserializeFixParents(this);
            }
            if ((this.__LocationList != null)) {
                this.__LocationList._DeserializeFixParents(this);
            }
            if ((this.__Registration != null)) {
                this.__Registration._DeserializeFixParents(this);
            }
            if ((this.__AlertList != null)) {
                this.__AlertList._DeserializeFixParents(this);
            }
            if ((this.__MessageInformation != null)) {
                this.__MessageInformation._DeserializeFixParents(this);
            }
            if ((this.__AttachmentList != null)) {
                this.__AttachmentList._DeserializeFixParents(this);
            }
            if ((this._AltatecOpts.Filters.SetFilter != null)) {
                if (this.PatientIDSpecified) {
                    this.PatientID = this.__PatientID;
                }
            }
        }

        public bool IssueList_IsDefined {
            get {
                if ((this.__IssueList == null)) {
                    return false;
                }
                if ((this.__IssueList != null)) {
                    return this.__IssueList._IsDefined();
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
                    return this.__PolicyList._IsDefined();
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
                    return this.__AttachmentList._IsDefined();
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
                    return this.__AppointmentList._IsDefined();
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
                    return this.__LocationTypeList._IsDefined();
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
                    return this.__Registration._IsDefined();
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
                    return this.__PeopleList._IsDefined();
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
                    return this.__DiaryList._IsDefined();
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
                    return this.__EventList._IsDefined();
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
                    return this.__MedicationList._IsDefined();
                }
                return true;
            }
        }
        
        public bool LocationList_IsDefined {
            get {
                if ((this.__LocationList == null)) {
                    return false;
                }
                if ((this.__LocationList != null)) {
                    return this.__LocationList._IsDefined();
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
                    return this.__MiscellaneousData._IsDefined();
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
                    return this.__InvestigationList._IsDefined();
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
                    return this.__ConsultationList._IsDefined();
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
                    return this.__AlertList._IsDefined();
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
                    return this.__AllergyList._IsDefined();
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
                    return this.__RegistrationStatus._IsDefined();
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
                    return this.__Originator._IsDefined();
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
                    return this.__ReferralList._IsDefined();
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
                    return this.__MessageInformation._IsDefined();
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
                    return this.__EDIPathologyReportList._IsDefined();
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
                    return this.__NoteList._IsDefined();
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
                    return this.__RecipientID._IsDefined();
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
                    return this.__RegistrationChangeHistory._IsDefined();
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
                    return this.__TestRequestHeaderList._IsDefined();
                }
                return true;
            }
        }
        
        public string TargetNamespace() {
            return "http://www.altatec.com/emisopen/MedicalRecord";
        }
        
        public System.Xml.Serialization.XmlSerializerNamespaces GetNamespaces() {
            System.Xml.Serialization.XmlSerializerNamespaces ns = new System.Xml.Serialization.XmlSerializerNamespaces();
            ns.Add("", "http://www.altatec.com/emisopen/MedicalRecord");
            ns.Add("xs", "http://www.w3.org/2001/XMLSchema");
            ns.Add("xsi", "http://www.w3.org/2001/XMLSchema-instance");
            return ns;
        }
        
        public string RootElementName {
            get {
                return "MedicalRecord";
            }
        }
        
        public string _xmlRootXSD {
            get {
                return "EomMedicalRecord37.xsd";
            }
        }

        public bool Validate(out string error) {
            Altatec.MessageFramework.Xml.EmfXmlValidation x = new Altatec.MessageFramework.Xml.EmfXmlValidation();
            return x.Validate(this.Xml, this, System.Reflection.Assembly.GetExecutingAssembly(), out error);
        }

        public static bool Validate(string xml, out string error) {
            Altatec.MessageFramework.Xml.EmfXmlValidation x = new Altatec.MessageFramework.Xml.EmfXmlValidation();
            return x.Validate(xml, "EomMedicalRecord37.xsd", System.Reflection.Assembly.GetExecutingAssembly(), out error);
        }

        public string RootXML() {
            return this.Xml;
        }

        public string _NameMangled(string elementName) {
            if ((elementName == "TestRequestHeader")) {
                return "TestRequestHeaderList";
            }
            if ((elementName == "PathologyReport")) {
                return "EDIPathologyReportList";
            }
            if ((elementName == "Investigation")) {
                return "InvestigationList";
            }
            if ((elementName == "Issue")) {
                return "IssueList";
            }
            if ((elementName == "Attachment")) {
                return "AttachmentList";
            }
            if ((elementName == "Note")) {
                return "NoteList";
            }
            if ((elementName == "Location")) {
                return "LocationList";
            }
            if ((elementName == "Person")) {
                return "PeopleList";
            }
            if ((elementName == "PolicyType")) {
                return "PolicyList";
            }
            if ((elementName == "LocationType")) {
                return "LocationTypeList";
            }
            if ((elementName == "Medication")) {
                return "MedicationList";
            }
            if ((elementName == "Appointment")) {
                return "AppointmentList";
            }
            if ((elementName == "Diary")) {
                return "DiaryList";
            }
            if ((elementName == "Alert")) {
                return "AlertList";
            }
            if ((elementName == "Referral")) {
                return "ReferralList";
            }
            if ((elementName == "Event")) {
                return "EventList";
            }
            if ((elementName == "Allergy")) {
                return "AllergyList";
            }
            if ((elementName == "Consultation")) {
                return "ConsultationList";
            }
            if ((elementName == "RegistrationEntry")) {
                return "RegistrationChangeHistory";
            }
            return null;
        }
    }
}
