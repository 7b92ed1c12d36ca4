namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37 {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
    [System.Xml.Serialization.XmlRootAttribute("MedicalRecord", Namespace="http://www.altatec.com/emisopen/MedicalRecord", IsNullable=false)]
    public class MedicalRecordType : Altatec.MessageFramework.Xml.EmfXmlBaseType, Altatec.MessageFramework.Xml.IEmfXMLRootElement, Altatec.MessageFramework.Xml.IEmfXML, Altatec.MessageFramework.Xml.IEmfXMLNameManglerHandler {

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

        [System.Xml.Serialization.XmlElementAttribute("Registration", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public RegistrationType Registration {
            get {
                if (this._AltatecOpts.DefaultCreate) {
                    if ((__Registration==null)) {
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
        
        [System.Xml.Serialization.XmlArrayAttribute("RegistrationChangeHistory")]
        [System.Xml.Serialization.XmlArrayItemAttribute("RegistrationEntry", IsNullable=false)]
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

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public MedicalRecordTypeRegistrationEntryCollection RegistrationChangeHistory {
            get {
                if ((this.__RegistrationChangeHistory==null)) {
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
                if (this._AltatecOpts.DefaultCreate) {
                    if ((__MiscellaneousData==null)) {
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
        
        [System.Xml.Serialization.XmlArrayAttribute("EventList")]
        [System.Xml.Serialization.XmlArrayItemAttribute("Event", IsNullable=false)]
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
                if ((this.__EventList==null)) {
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
        
        [System.Xml.Serialization.XmlArrayAttribute("ConsultationList")]
        [System.Xml.Serialization.XmlArrayItemAttribute("Consultation", IsNullable=false)]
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

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ConsultationTypeCollection ConsultationList {
            get {
                if ((this.__ConsultationList==null)) {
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
        
        [System.Xml.Serialization.XmlArrayAttribute("InvestigationList")]
        [System.Xml.Serialization.XmlArrayItemAttribute("Investigation", IsNullable=false)]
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

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public InvestigationTypeCollection InvestigationList {
            get {
                if ((this.__InvestigationList==null)) {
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
        
        [System.Xml.Serialization.XmlArrayAttribute("ReferralList")]
        [System.Xml.Serialization.XmlArrayItemAttribute("Referral", IsNullable=false)]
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

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ReferralTypeCollection ReferralList {
            get {
                if ((this.__ReferralList==null)) {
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
        
        [System.Xml.Serialization.XmlArrayAttribute("AllergyList")]
        [System.Xml.Serialization.XmlArrayItemAttribute("Allergy", IsNullable=false)]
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

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public AllergyTypeCollection AllergyList {
            get {
                if ((this.__AllergyList==null)) {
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
        
        [System.Xml.Serialization.XmlArrayAttribute("MedicationList")]
        [System.Xml.Serialization.XmlArrayItemAttribute("Medication", IsNullable=false)]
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

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public MedicationTypeCollection MedicationList {
            get {
                if ((this.__MedicationList==null)) {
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
        
        [System.Xml.Serialization.XmlArrayAttribute("IssueList")]
        [System.Xml.Serialization.XmlArrayItemAttribute("Issue", IsNullable=false)]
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

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public IssueTypeCollection IssueList {
            get {
                if ((this.__IssueList==null)) {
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
        
        [System.Xml.Serialization.XmlArrayAttribute("AttachmentList")]
        [System.Xml.Serialization.XmlArrayItemAttribute("Attachment", IsNullable=false)]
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

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public AttachmentTypeCollection AttachmentList {
            get {
                if ((this.__AttachmentList==null)) {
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
        
        [System.Xml.Serialization.XmlArrayAttribute("DiaryList")]
        [System.Xml.Serialization.XmlArrayItemAttribute("Diary", IsNullable=false)]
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

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public DiaryTypeCollection DiaryList {
            get {
                if ((this.__DiaryList==null)) {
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
        
        [System.Xml.Serialization.XmlArrayAttribute("AlertList")]
        [System.Xml.Serialization.XmlArrayItemAttribute("Alert", IsNullable=false)]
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

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public AlertTypeCollection AlertList {
            get {
                if ((this.__AlertList==null)) {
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
                if (this._AltatecOpts.DefaultCreate) {
                    if ((__RegistrationStatus==null)) {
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
        
        [System.Xml.Serialization.XmlArrayAttribute("EDIPathologyReportList")]
        [System.Xml.Serialization.XmlArrayItemAttribute("PathologyReport", IsNullable=false)]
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

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public PathologyReportTypeCollection EDIPathologyReportList {
            get {
                if ((this.__EDIPathologyReportList==null)) {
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
        
        [System.Xml.Serialization.XmlArrayAttribute("TestRequestHeaderList")]
        [System.Xml.Serialization.XmlArrayItemAttribute("TestRequestHeader", IsNullable=false)]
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

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public TestRequestHeaderTypeCollection TestRequestHeaderList {
            get {
                if ((this.__TestRequestHeaderList==null)) {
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
        
        [System.Xml.Serialization.XmlArrayAttribute("NoteList")]
        [System.Xml.Serialization.XmlArrayItemAttribute("Note", IsNullable=false)]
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

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public NoteTypeCollection NoteList {
            get {
                if ((this.__NoteList==null)) {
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
        
        [System.Xml.Serialization.XmlArrayAttribute("AppointmentList")]
        [System.Xml.Serialization.XmlArrayItemAttribute("Appointment", IsNullable=false)]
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

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public AppointmentTypeCollection AppointmentList {
            get {
                if ((this.__AppointmentList==null)) {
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
        
        [System.Xml.Serialization.XmlArrayAttribute("PeopleList")]
        [System.Xml.Serialization.XmlArrayItemAttribute("Person", IsNullable=false)]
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

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public PersonTypeCollection PeopleList {
            get {
                if ((this.__PeopleList==null)) {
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
        
        [System.Xml.Serialization.XmlArrayAttribute("LocationList")]
        [System.Xml.Serialization.XmlArrayItemAttribute("Location", IsNullable=false)]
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

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public LocationTypeCollection LocationList {
            get {
                if ((this.__LocationList==null)) {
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
        
        [System.Xml.Serialization.XmlArrayAttribute("LocationTypeList")]
        [System.Xml.Serialization.XmlArrayItemAttribute("LocationType", IsNullable=false)]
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

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public TypeOfLocationTypeCollection LocationTypeList {
            get {
                if ((this.__LocationTypeList==null)) {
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
                if (this._AltatecOpts.DefaultCreate) {
                    if ((__Originator==null)) {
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
                if (this._AltatecOpts.DefaultCreate) {
                    if ((__RecipientID==null)) {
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
                if (this._AltatecOpts.DefaultCreate) {
                    if ((__MessageInformation==null)) {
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
        
        [System.Xml.Serialization.XmlArrayAttribute("PolicyList")]
        [System.Xml.Serialization.XmlArrayItemAttribute("PolicyType", IsNullable=false)]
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

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public PolicyListTypePolicyTypeCollection PolicyList {
            get {
                if ((this.__PolicyList==null)) {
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
        
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="integer", Namespace="http://www.altatec.com/emisopen/MedicalRecord", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string PatientID {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__PatientID;
                }
                else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "PatientID", this.__PatientID)));
                }
            }
            set {
                object return_from_set_filter = this.SetFilter(value, "PatientID");
                if ((return_from_set_filter != null)) {
                    this.__PatientID = ((string)(return_from_set_filter));
                }
                this.PatientIDSpecified = (return_from_set_filter != null);
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PatientIDSpecified;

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

        public MedicalRecordType(bool DefaultCreate, bool DefaultAttributes) : 
                base(null) {
            this._AltatecOpts.DefaultCreate = DefaultCreate;
            this._AltatecOpts.DefaultAttributes = DefaultAttributes;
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
                if ((__IssueList == null)) return false;
                else if ((this.__IssueList != null)) return ((Altatec.MessageFramework.Xml.IEmfXML) __IssueList)._IsDefined();
                else return true;
            }
        }

        public bool PolicyList_IsDefined {
            get {
                if ((__PolicyList == null)) return false;
                else if ((this.__PolicyList != null)) return ((Altatec.MessageFramework.Xml.IEmfXML) __PolicyList)._IsDefined();
                else return true;
            }
        }

        public bool AttachmentList_IsDefined {
            get {
                if ((__AttachmentList == null)) return false;
                else if ((this.__AttachmentList != null)) return ((Altatec.MessageFramework.Xml.IEmfXML) __AttachmentList)._IsDefined();
                else return true;
            }
        }

        public bool AppointmentList_IsDefined {
            get {
                if ((__AppointmentList == null)) return false;
                else if ((this.__AppointmentList != null)) return ((Altatec.MessageFramework.Xml.IEmfXML) __AppointmentList)._IsDefined();
                else return true;
            }
        }

        public bool LocationTypeList_IsDefined {
            get {
                if ((__LocationTypeList == null)) return false;
                else if ((this.__LocationTypeList != null)) return ((Altatec.MessageFramework.Xml.IEmfXML) __LocationTypeList)._IsDefined();
                else return true;
            }
        }

        public bool Registration_IsDefined {
            get {
                if ((__Registration == null)) return false;
                else if ((this.__Registration != null)) return ((Altatec.MessageFramework.Xml.IEmfXML) __Registration)._IsDefined();
                else return true;
            }
        }

        public bool PeopleList_IsDefined {
            get {
                if ((__PeopleList == null)) return false;
                else if ((this.__PeopleList != null)) return ((Altatec.MessageFramework.Xml.IEmfXML) __PeopleList)._IsDefined();
                else return true;
            }
        }

        public bool DiaryList_IsDefined {
            get {
                if ((__DiaryList == null)) return false;
                else if ((this.__DiaryList != null)) return ((Altatec.MessageFramework.Xml.IEmfXML) __DiaryList)._IsDefined();
                else return true;
            }
        }

        public bool EventList_IsDefined {
            get {
                if ((__EventList == null)) return false;
                else if ((this.__EventList != null)) return ((Altatec.MessageFramework.Xml.IEmfXML) __EventList)._IsDefined();
                else return true;
            }
        }

        public bool MedicationList_IsDefined {
            get {
                if ((__MedicationList == null)) return false;
                else if ((this.__MedicationList != null)) return ((Altatec.MessageFramework.Xml.IEmfXML) __MedicationList)._IsDefined();
                else return true;
            }
        }

        public bool LocationList_IsDefined {
            get {
                if ((__LocationList == null)) return false;
                else if ((this.__LocationList != null)) return ((Altatec.MessageFramework.Xml.IEmfXML) __LocationList)._IsDefined();
                else return true;
            }
        }

        public bool MiscellaneousData_IsDefined {
            get {
                if ((__MiscellaneousData == null)) return false;
                else if ((this.__MiscellaneousData != null)) return ((Altatec.MessageFramework.Xml.IEmfXML) __MiscellaneousData)._IsDefined();
                else return true;
            }
        }

        public bool InvestigationList_IsDefined {
            get {
                if ((__InvestigationList == null)) return false;
                else if ((this.__InvestigationList != null)) return ((Altatec.MessageFramework.Xml.IEmfXML) __InvestigationList)._IsDefined();
                else return true;
            }
        }

        public bool ConsultationList_IsDefined {
            get {
                if ((__ConsultationList == null)) return false;
                else if ((this.__ConsultationList != null)) return ((Altatec.MessageFramework.Xml.IEmfXML) __ConsultationList)._IsDefined();
                else return true;
            }
        }

        public bool AlertList_IsDefined {
            get {
                if ((__AlertList == null)) return false;
                else if ((this.__AlertList != null)) return ((Altatec.MessageFramework.Xml.IEmfXML) __AlertList)._IsDefined();
                else return true;
            }
        }

        public bool AllergyList_IsDefined {
            get {
                if ((__AllergyList == null)) return false;
                else if ((this.__AllergyList != null)) return ((Altatec.MessageFramework.Xml.IEmfXML) __AllergyList)._IsDefined();
                else return true;
            }
        }

        public bool RegistrationStatus_IsDefined {
            get {
                if ((__RegistrationStatus == null)) return false;
                else if ((this.__RegistrationStatus != null)) return ((Altatec.MessageFramework.Xml.IEmfXML) __RegistrationStatus)._IsDefined();
                else return true;
            }
        }

        public bool Originator_IsDefined {
            get {
                if ((__Originator == null)) return false;
                else if ((this.__Originator != null)) return ((Altatec.MessageFramework.Xml.IEmfXML) __Originator)._IsDefined();
                else return true;
            }
        }

        public bool ReferralList_IsDefined {
            get {
                if ((__ReferralList == null)) return false;
                else if ((this.__ReferralList != null)) return ((Altatec.MessageFramework.Xml.IEmfXML) __ReferralList)._IsDefined();
                else return true;
            }
        }

        public bool MessageInformation_IsDefined {
            get {
                if ((__MessageInformation == null)) return false;
                else if ((this.__MessageInformation != null)) return ((Altatec.MessageFramework.Xml.IEmfXML) __MessageInformation)._IsDefined();
                else return true;
            }
        }

        public bool EDIPathologyReportList_IsDefined {
            get {
                if ((__EDIPathologyReportList == null)) return false;
                else if ((this.__EDIPathologyReportList != null)) return ((Altatec.MessageFramework.Xml.IEmfXML) __EDIPathologyReportList)._IsDefined();
                else return true;
            }
        }

        public bool NoteList_IsDefined {
            get {
                if ((__NoteList == null)) return false;
                else if ((this.__NoteList != null)) return ((Altatec.MessageFramework.Xml.IEmfXML) __NoteList)._IsDefined();
                else return true;
            }
        }

        public bool RecipientID_IsDefined {
            get {
                if ((__RecipientID == null)) return false;
                else if ((this.__RecipientID != null)) return ((Altatec.MessageFramework.Xml.IEmfXML) __RecipientID)._IsDefined();
                else return true;
            }
        }

        public bool RegistrationChangeHistory_IsDefined {
            get {
                if ((__RegistrationChangeHistory == null)) return false;
                else if ((this.__RegistrationChangeHistory != null)) return ((Altatec.MessageFramework.Xml.IEmfXML) __RegistrationChangeHistory)._IsDefined();
                else return true;
            }
        }

        public bool TestRequestHeaderList_IsDefined {
            get {
                if ((__TestRequestHeaderList == null)) return false;
                else if ((this.__TestRequestHeaderList != null)) return ((Altatec.MessageFramework.Xml.IEmfXML) __TestRequestHeaderList)._IsDefined();
                else return true;
            }
        }

        public string TargetNamespace() {
            return "http://www.altatec.com/emisopen/MedicalRecord";
        }

        public System.Xml.Serialization.XmlSerializerNamespaces GetNamespaces() {
            System.Xml.Serialization.XmlSerializerNamespaces XMLSerializers = new System.Xml.Serialization.XmlSerializerNamespaces();
            XMLSerializers.Add("", "http://www.altatec.com/emisopen/MedicalRecord");
            XMLSerializers.Add("xs", "http://www.w3.org/2001/XMLSchema");
            XMLSerializers.Add("xsi", "http://www.w3.org/2001/XMLSchema-instance");
            return XMLSerializers;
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
            Altatec.MessageFramework.Xml.EmfXmlValidation Validator = new Altatec.MessageFramework.Xml.EmfXmlValidation();
            return Validator.Validate(this.Xml, this, System.Reflection.Assembly.GetExecutingAssembly(), out error);
        }

        public static bool Validate(string xml, out string error) {
            Altatec.MessageFramework.Xml.EmfXmlValidation Validator = new Altatec.MessageFramework.Xml.EmfXmlValidation();
            return Validator.Validate(xml, "EomMedicalRecord37.xsd", System.Reflection.Assembly.GetExecutingAssembly(), out error);
        }

        public string RootXML() {
            return this.Xml;
        }

        public string _NameMangled(string elementName) {
            if ((elementName == "TestRequestHeader")) {
                return "TestRequestHeaderList";
            }
            else if ((elementName == "PathologyReport")) {
                return "EDIPathologyReportList";
            }
            else if ((elementName == "Investigation")) {
                return "InvestigationList";
            }
            else if ((elementName == "Issue")) {
                return "IssueList";
            }
            else if ((elementName == "Attachment")) {
                return "AttachmentList";
            }
            else if ((elementName == "Note")) {
                return "NoteList";
            }
            else if ((elementName == "Location")) {
                return "LocationList";
            }
            else if ((elementName == "Person")) {
                return "PeopleList";
            }
            else if ((elementName == "PolicyType")) {
                return "PolicyList";
            }
            else if ((elementName == "LocationType")) {
                return "LocationTypeList";
            }
            else if ((elementName == "Medication")) {
                return "MedicationList";
            }
            else if ((elementName == "Appointment")) {
                return "AppointmentList";
            }
            else if ((elementName == "Diary")) {
                return "DiaryList";
            }
            else if ((elementName == "Alert")) {
                return "AlertList";
            }
            else if ((elementName == "Referral")) {
                return "ReferralList";
            }
            else if ((elementName == "Event")) {
                return "EventList";
            }
            else if ((elementName == "Allergy")) {
                return "AllergyList";
            }
            else if ((elementName == "Consultation")) {
                return "ConsultationList";
            }
            else if ((elementName == "RegistrationEntry")) {
                return "RegistrationChangeHistory";
            }
            else {
                return null;
            }
        }
    }
}
