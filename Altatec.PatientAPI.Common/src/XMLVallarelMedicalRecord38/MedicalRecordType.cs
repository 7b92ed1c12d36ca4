namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38
{
	using System.CodeDom.Compiler;
	using System.Diagnostics;
	using System.Xml.Serialization;
	using System;
	using System.ComponentModel;
	using System.Reflection;
	using Altatec.MessageFramework.Xml;

	[Serializable()]
	[GeneratedCode("cxsc", "0.57.0.0")]
	[DesignerCategory("code")]
	[DebuggerStepThrough()]
	[XmlType(Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
	[XmlRoot("MedicalRecord", Namespace="http://www.altatec.com/emisopen/MedicalRecord", IsNullable=false)]
	public class MedicalRecordType : EmfXmlBaseType, IEmfXMLRootElement
	{
		[XmlElement("Registration", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		public RegistrationType Registration
		{
		  get
		  {
		    if (this._AltatecOpts.DefaultCreate)
		    {
				if (__Registration == null) __Registration = new RegistrationType(this);
		    }
		    return __Registration;
		  }
		  set
		  {
		    __Registration = value;
		    if (__Registration != null) __Registration._DeserializeFixParents(this);
		  }
		}

		private RegistrationType __Registration = null;

// Array with wrapper:
//	RegistrationChangeHistory


		[XmlArray("RegistrationChangeHistory")]
		[XmlArrayItem("RegistrationEntry", IsNullable=false)]
		public MedicalRecordTypeRegistrationEntry[] _RegistrationChangeHistory
		{
			get
			{
				return MedicalRecordTypeRegistrationEntryCollection.ToArray(__RegistrationChangeHistory);
			}

			set
			{
				__RegistrationChangeHistory = MedicalRecordTypeRegistrationEntryCollection.FromArray(value);
				if (__RegistrationChangeHistory != null) __RegistrationChangeHistory._DeserializeFixParents(this);
			}
		}

		[XmlIgnore()]
		public MedicalRecordTypeRegistrationEntryCollection RegistrationChangeHistory
		{
			get
			{
				if (__RegistrationChangeHistory == null) {
					__RegistrationChangeHistory = new MedicalRecordTypeRegistrationEntryCollection(this);
				}
				return __RegistrationChangeHistory;
			}
			set
			{
				__RegistrationChangeHistory = value;
				if (__RegistrationChangeHistory != null) __RegistrationChangeHistory._DeserializeFixParents(this);
			}
		}

		private MedicalRecordTypeRegistrationEntryCollection __RegistrationChangeHistory = null;

		[XmlElement("MiscellaneousData", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		public MedicalRecordTypeMiscellaneousData MiscellaneousData
		{
		  get
		  {
		    if (this._AltatecOpts.DefaultCreate)
		    {
				if (__MiscellaneousData == null) __MiscellaneousData = new MedicalRecordTypeMiscellaneousData(this);
		    }
		    return __MiscellaneousData;
		  }
		  set
		  {
		    __MiscellaneousData = value;
		    if (__MiscellaneousData != null) __MiscellaneousData._DeserializeFixParents(this);
		  }
		}

		private MedicalRecordTypeMiscellaneousData __MiscellaneousData = null;

// Array with wrapper:
//	EventList


		[XmlArray("EventList")]
		[XmlArrayItem("Event", IsNullable=false)]
		public EventType[] _EventList
		{
			get
			{
				return EventTypeCollection.ToArray(__EventList);
			}

			set
			{
				__EventList = EventTypeCollection.FromArray(value);
				if (__EventList != null) __EventList._DeserializeFixParents(this);
			}
		}

		[XmlIgnore()]
		public EventTypeCollection EventList
		{
			get
			{
				if (__EventList == null) {
					__EventList = new EventTypeCollection(this);
				}
				return __EventList;
			}
			set
			{
				__EventList = value;
				if (__EventList != null) __EventList._DeserializeFixParents(this);
			}
		}

		private EventTypeCollection __EventList = null;

// Array with wrapper:
//	ConsultationList


		[XmlArray("ConsultationList")]
		[XmlArrayItem("Consultation", IsNullable=false)]
		public ConsultationType[] _ConsultationList
		{
			get
			{
				return ConsultationTypeCollection.ToArray(__ConsultationList);
			}

			set
			{
				__ConsultationList = ConsultationTypeCollection.FromArray(value);
				if (__ConsultationList != null) __ConsultationList._DeserializeFixParents(this);
			}
		}

		[XmlIgnore()]
		public ConsultationTypeCollection ConsultationList
		{
			get
			{
				if (__ConsultationList == null) {
					__ConsultationList = new ConsultationTypeCollection(this);
				}
				return __ConsultationList;
			}
			set
			{
				__ConsultationList = value;
				if (__ConsultationList != null) __ConsultationList._DeserializeFixParents(this);
			}
		}

		private ConsultationTypeCollection __ConsultationList = null;

// Array with wrapper:
//	InvestigationList


		[XmlArray("InvestigationList")]
		[XmlArrayItem("Investigation", IsNullable=false)]
		public InvestigationType[] _InvestigationList
		{
			get
			{
				return InvestigationTypeCollection.ToArray(__InvestigationList);
			}

			set
			{
				__InvestigationList = InvestigationTypeCollection.FromArray(value);
				if (__InvestigationList != null) __InvestigationList._DeserializeFixParents(this);
			}
		}

		[XmlIgnore()]
		public InvestigationTypeCollection InvestigationList
		{
			get
			{
				if (__InvestigationList == null) {
					__InvestigationList = new InvestigationTypeCollection(this);
				}
				return __InvestigationList;
			}
			set
			{
				__InvestigationList = value;
				if (__InvestigationList != null) __InvestigationList._DeserializeFixParents(this);
			}
		}

		private InvestigationTypeCollection __InvestigationList = null;

// Array with wrapper:
//	ReferralList


		[XmlArray("ReferralList")]
		[XmlArrayItem("Referral", IsNullable=false)]
		public ReferralType[] _ReferralList
		{
			get
			{
				return ReferralTypeCollection.ToArray(__ReferralList);
			}

			set
			{
				__ReferralList = ReferralTypeCollection.FromArray(value);
				if (__ReferralList != null) __ReferralList._DeserializeFixParents(this);
			}
		}

		[XmlIgnore()]
		public ReferralTypeCollection ReferralList
		{
			get
			{
				if (__ReferralList == null) {
					__ReferralList = new ReferralTypeCollection(this);
				}
				return __ReferralList;
			}
			set
			{
				__ReferralList = value;
				if (__ReferralList != null) __ReferralList._DeserializeFixParents(this);
			}
		}

		private ReferralTypeCollection __ReferralList = null;

// Array with wrapper:
//	AllergyList


		[XmlArray("AllergyList")]
		[XmlArrayItem("Allergy", IsNullable=false)]
		public AllergyType[] _AllergyList
		{
			get
			{
				return AllergyTypeCollection.ToArray(__AllergyList);
			}

			set
			{
				__AllergyList = AllergyTypeCollection.FromArray(value);
				if (__AllergyList != null) __AllergyList._DeserializeFixParents(this);
			}
		}

		[XmlIgnore()]
		public AllergyTypeCollection AllergyList
		{
			get
			{
				if (__AllergyList == null) {
					__AllergyList = new AllergyTypeCollection(this);
				}
				return __AllergyList;
			}
			set
			{
				__AllergyList = value;
				if (__AllergyList != null) __AllergyList._DeserializeFixParents(this);
			}
		}

		private AllergyTypeCollection __AllergyList = null;

// Array with wrapper:
//	MedicationList


		[XmlArray("MedicationList")]
		[XmlArrayItem("Medication", IsNullable=false)]
		public MedicationType[] _MedicationList
		{
			get
			{
				return MedicationTypeCollection.ToArray(__MedicationList);
			}

			set
			{
				__MedicationList = MedicationTypeCollection.FromArray(value);
				if (__MedicationList != null) __MedicationList._DeserializeFixParents(this);
			}
		}

		[XmlIgnore()]
		public MedicationTypeCollection MedicationList
		{
			get
			{
				if (__MedicationList == null) {
					__MedicationList = new MedicationTypeCollection(this);
				}
				return __MedicationList;
			}
			set
			{
				__MedicationList = value;
				if (__MedicationList != null) __MedicationList._DeserializeFixParents(this);
			}
		}

		private MedicationTypeCollection __MedicationList = null;

// Array with wrapper:
//	IssueList


		[XmlArray("IssueList")]
		[XmlArrayItem("Issue", IsNullable=false)]
		public IssueType[] _IssueList
		{
			get
			{
				return IssueTypeCollection.ToArray(__IssueList);
			}

			set
			{
				__IssueList = IssueTypeCollection.FromArray(value);
				if (__IssueList != null) __IssueList._DeserializeFixParents(this);
			}
		}

		[XmlIgnore()]
		public IssueTypeCollection IssueList
		{
			get
			{
				if (__IssueList == null) {
					__IssueList = new IssueTypeCollection(this);
				}
				return __IssueList;
			}
			set
			{
				__IssueList = value;
				if (__IssueList != null) __IssueList._DeserializeFixParents(this);
			}
		}

		private IssueTypeCollection __IssueList = null;

// Array with wrapper:
//	AttachmentList


		[XmlArray("AttachmentList")]
		[XmlArrayItem("Attachment", IsNullable=false)]
		public AttachmentType[] _AttachmentList
		{
			get
			{
				return AttachmentTypeCollection.ToArray(__AttachmentList);
			}

			set
			{
				__AttachmentList = AttachmentTypeCollection.FromArray(value);
				if (__AttachmentList != null) __AttachmentList._DeserializeFixParents(this);
			}
		}

		[XmlIgnore()]
		public AttachmentTypeCollection AttachmentList
		{
			get
			{
				if (__AttachmentList == null) {
					__AttachmentList = new AttachmentTypeCollection(this);
				}
				return __AttachmentList;
			}
			set
			{
				__AttachmentList = value;
				if (__AttachmentList != null) __AttachmentList._DeserializeFixParents(this);
			}
		}

		private AttachmentTypeCollection __AttachmentList = null;

// Array with wrapper:
//	DiaryList


		[XmlArray("DiaryList")]
		[XmlArrayItem("Diary", IsNullable=false)]
		public DiaryType[] _DiaryList
		{
			get
			{
				return DiaryTypeCollection.ToArray(__DiaryList);
			}

			set
			{
				__DiaryList = DiaryTypeCollection.FromArray(value);
				if (__DiaryList != null) __DiaryList._DeserializeFixParents(this);
			}
		}

		[XmlIgnore()]
		public DiaryTypeCollection DiaryList
		{
			get
			{
				if (__DiaryList == null) {
					__DiaryList = new DiaryTypeCollection(this);
				}
				return __DiaryList;
			}
			set
			{
				__DiaryList = value;
				if (__DiaryList != null) __DiaryList._DeserializeFixParents(this);
			}
		}

		private DiaryTypeCollection __DiaryList = null;

// Array with wrapper:
//	AlertList


		[XmlArray("AlertList")]
		[XmlArrayItem("Alert", IsNullable=false)]
		public AlertType[] _AlertList
		{
			get
			{
				return AlertTypeCollection.ToArray(__AlertList);
			}

			set
			{
				__AlertList = AlertTypeCollection.FromArray(value);
				if (__AlertList != null) __AlertList._DeserializeFixParents(this);
			}
		}

		[XmlIgnore()]
		public AlertTypeCollection AlertList
		{
			get
			{
				if (__AlertList == null) {
					__AlertList = new AlertTypeCollection(this);
				}
				return __AlertList;
			}
			set
			{
				__AlertList = value;
				if (__AlertList != null) __AlertList._DeserializeFixParents(this);
			}
		}

		private AlertTypeCollection __AlertList = null;

		[XmlElement("RegistrationStatus", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		public RegistrationStatusType RegistrationStatus
		{
		  get
		  {
		    if (this._AltatecOpts.DefaultCreate)
		    {
				if (__RegistrationStatus == null) __RegistrationStatus = new RegistrationStatusType(this);
		    }
		    return __RegistrationStatus;
		  }
		  set
		  {
		    __RegistrationStatus = value;
		    if (__RegistrationStatus != null) __RegistrationStatus._DeserializeFixParents(this);
		  }
		}

		private RegistrationStatusType __RegistrationStatus = null;

// Array with wrapper:
//	EDIPathologyReportList


		[XmlArray("EDIPathologyReportList")]
		[XmlArrayItem("PathologyReport", IsNullable=false)]
		public PathologyReportType[] _EDIPathologyReportList
		{
			get
			{
				return PathologyReportTypeCollection.ToArray(__EDIPathologyReportList);
			}

			set
			{
				__EDIPathologyReportList = PathologyReportTypeCollection.FromArray(value);
				if (__EDIPathologyReportList != null) __EDIPathologyReportList._DeserializeFixParents(this);
			}
		}

		[XmlIgnore()]
		public PathologyReportTypeCollection EDIPathologyReportList
		{
			get
			{
				if (__EDIPathologyReportList == null) {
					__EDIPathologyReportList = new PathologyReportTypeCollection(this);
				}
				return __EDIPathologyReportList;
			}
			set
			{
				__EDIPathologyReportList = value;
				if (__EDIPathologyReportList != null) __EDIPathologyReportList._DeserializeFixParents(this);
			}
		}

		private PathologyReportTypeCollection __EDIPathologyReportList = null;

// Array with wrapper:
//	TestRequestHeaderList


		[XmlArray("TestRequestHeaderList")]
		[XmlArrayItem("TestRequestHeader", IsNullable=false)]
		public TestRequestHeaderType[] _TestRequestHeaderList
		{
			get
			{
				return TestRequestHeaderTypeCollection.ToArray(__TestRequestHeaderList);
			}

			set
			{
				__TestRequestHeaderList = TestRequestHeaderTypeCollection.FromArray(value);
				if (__TestRequestHeaderList != null) __TestRequestHeaderList._DeserializeFixParents(this);
			}
		}

		[XmlIgnore()]
		public TestRequestHeaderTypeCollection TestRequestHeaderList
		{
			get
			{
				if (__TestRequestHeaderList == null) {
					__TestRequestHeaderList = new TestRequestHeaderTypeCollection(this);
				}
				return __TestRequestHeaderList;
			}
			set
			{
				__TestRequestHeaderList = value;
				if (__TestRequestHeaderList != null) __TestRequestHeaderList._DeserializeFixParents(this);
			}
		}

		private TestRequestHeaderTypeCollection __TestRequestHeaderList = null;

// Array with wrapper:
//	NoteList


		[XmlArray("NoteList")]
		[XmlArrayItem("Note", IsNullable=false)]
		public NoteType[] _NoteList
		{
			get
			{
				return NoteTypeCollection.ToArray(__NoteList);
			}

			set
			{
				__NoteList = NoteTypeCollection.FromArray(value);
				if (__NoteList != null) __NoteList._DeserializeFixParents(this);
			}
		}

		[XmlIgnore()]
		public NoteTypeCollection NoteList
		{
			get
			{
				if (__NoteList == null) {
					__NoteList = new NoteTypeCollection(this);
				}
				return __NoteList;
			}
			set
			{
				__NoteList = value;
				if (__NoteList != null) __NoteList._DeserializeFixParents(this);
			}
		}

		private NoteTypeCollection __NoteList = null;

// Array with wrapper:
//	AppointmentList


		[XmlArray("AppointmentList")]
		[XmlArrayItem("Appointment", IsNullable=false)]
		public AppointmentType[] _AppointmentList
		{
			get
			{
				return AppointmentTypeCollection.ToArray(__AppointmentList);
			}

			set
			{
				__AppointmentList = AppointmentTypeCollection.FromArray(value);
				if (__AppointmentList != null) __AppointmentList._DeserializeFixParents(this);
			}
		}

		[XmlIgnore()]
		public AppointmentTypeCollection AppointmentList
		{
			get
			{
				if (__AppointmentList == null) {
					__AppointmentList = new AppointmentTypeCollection(this);
				}
				return __AppointmentList;
			}
			set
			{
				__AppointmentList = value;
				if (__AppointmentList != null) __AppointmentList._DeserializeFixParents(this);
			}
		}

		private AppointmentTypeCollection __AppointmentList = null;

// Array with wrapper:
//	PeopleList


		[XmlArray("PeopleList")]
		[XmlArrayItem("Person", IsNullable=false)]
		public PersonType[] _PeopleList
		{
			get
			{
				return PersonTypeCollection.ToArray(__PeopleList);
			}

			set
			{
				__PeopleList = PersonTypeCollection.FromArray(value);
				if (__PeopleList != null) __PeopleList._DeserializeFixParents(this);
			}
		}

		[XmlIgnore()]
		public PersonTypeCollection PeopleList
		{
			get
			{
				if (__PeopleList == null) {
					__PeopleList = new PersonTypeCollection(this);
				}
				return __PeopleList;
			}
			set
			{
				__PeopleList = value;
				if (__PeopleList != null) __PeopleList._DeserializeFixParents(this);
			}
		}

		private PersonTypeCollection __PeopleList = null;

// Array with wrapper:
//	LocationList


		[XmlArray("LocationList")]
		[XmlArrayItem("Location", IsNullable=false)]
		public LocationType[] _LocationList
		{
			get
			{
				return LocationTypeCollection.ToArray(__LocationList);
			}

			set
			{
				__LocationList = LocationTypeCollection.FromArray(value);
				if (__LocationList != null) __LocationList._DeserializeFixParents(this);
			}
		}

		[XmlIgnore()]
		public LocationTypeCollection LocationList
		{
			get
			{
				if (__LocationList == null) {
					__LocationList = new LocationTypeCollection(this);
				}
				return __LocationList;
			}
			set
			{
				__LocationList = value;
				if (__LocationList != null) __LocationList._DeserializeFixParents(this);
			}
		}

		private LocationTypeCollection __LocationList = null;

// Array with wrapper:
//	LocationTypeList


		[XmlArray("LocationTypeList")]
		[XmlArrayItem("LocationType", IsNullable=false)]
		public TypeOfLocationType[] _LocationTypeList
		{
			get
			{
				return TypeOfLocationTypeCollection.ToArray(__LocationTypeList);
			}

			set
			{
				__LocationTypeList = TypeOfLocationTypeCollection.FromArray(value);
				if (__LocationTypeList != null) __LocationTypeList._DeserializeFixParents(this);
			}
		}

		[XmlIgnore()]
		public TypeOfLocationTypeCollection LocationTypeList
		{
			get
			{
				if (__LocationTypeList == null) {
					__LocationTypeList = new TypeOfLocationTypeCollection(this);
				}
				return __LocationTypeList;
			}
			set
			{
				__LocationTypeList = value;
				if (__LocationTypeList != null) __LocationTypeList._DeserializeFixParents(this);
			}
		}

		private TypeOfLocationTypeCollection __LocationTypeList = null;

		[XmlElement("Originator", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		public OriginatorType Originator
		{
		  get
		  {
		    if (this._AltatecOpts.DefaultCreate)
		    {
				if (__Originator == null) __Originator = new OriginatorType(this);
		    }
		    return __Originator;
		  }
		  set
		  {
		    __Originator = value;
		    if (__Originator != null) __Originator._DeserializeFixParents(this);
		  }
		}

		private OriginatorType __Originator = null;

		[XmlElement("RecipientID", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		public IdentType RecipientID
		{
		  get
		  {
		    if (this._AltatecOpts.DefaultCreate)
		    {
				if (__RecipientID == null) __RecipientID = new IdentType(this);
		    }
		    return __RecipientID;
		  }
		  set
		  {
		    __RecipientID = value;
		    if (__RecipientID != null) __RecipientID._DeserializeFixParents(this);
		  }
		}

		private IdentType __RecipientID = null;

		[XmlElement("MessageInformation", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		public MedicalRecordTypeMessageInformation MessageInformation
		{
		  get
		  {
		    if (this._AltatecOpts.DefaultCreate)
		    {
				if (__MessageInformation == null) __MessageInformation = new MedicalRecordTypeMessageInformation(this);
		    }
		    return __MessageInformation;
		  }
		  set
		  {
		    __MessageInformation = value;
		    if (__MessageInformation != null) __MessageInformation._DeserializeFixParents(this);
		  }
		}

		private MedicalRecordTypeMessageInformation __MessageInformation = null;

// Array with wrapper:
//	PolicyList


		[XmlArray("PolicyList")]
		[XmlArrayItem("PolicyType", IsNullable=false)]
		public PolicyListTypePolicyType[] _PolicyList
		{
			get
			{
				return PolicyListTypePolicyTypeCollection.ToArray(__PolicyList);
			}

			set
			{
				__PolicyList = PolicyListTypePolicyTypeCollection.FromArray(value);
				if (__PolicyList != null) __PolicyList._DeserializeFixParents(this);
			}
		}

		[XmlIgnore()]
		public PolicyListTypePolicyTypeCollection PolicyList
		{
			get
			{
				if (__PolicyList == null) {
					__PolicyList = new PolicyListTypePolicyTypeCollection(this);
				}
				return __PolicyList;
			}
			set
			{
				__PolicyList = value;
				if (__PolicyList != null) __PolicyList._DeserializeFixParents(this);
			}
		}

		private PolicyListTypePolicyTypeCollection __PolicyList = null;

		[XmlAttribute(DataType="integer", Namespace="http://www.altatec.com/emisopen/MedicalRecord", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string PatientID
		{
			get
			{
				if (this._AltatecOpts.Filters.GetFilter == null)
					return __PatientID;
				else
					return (string)this._AltatecOpts.Filters.GetFilter(this, "PatientID", __PatientID);
			}
			set
			{
				object tempValue = this.SetFilter(value, "PatientID");
				if (tempValue != null) __PatientID = (string)tempValue;
				PatientIDSpecified = tempValue != null;
			}
		}
		private string __PatientID = null;

		[XmlIgnore]
		public bool PatientIDSpecified;

		public virtual string Xml
		{
		  get
		  {
		    return EmfXMLSerializer.ToXml(this, this.GetType());
		  }
		}

		public static MedicalRecordType FromXml(string Xml)
		{
		    MedicalRecordType x = (MedicalRecordType)EmfXMLSerializer.FromXml(Xml, typeof(MedicalRecordType));
		    x._DeserializeFixParents(null);
		    return x;
		}

		public static MedicalRecordType FromXml(string Xml, EmfXmlOptions xmlOptions)
		{
		    MedicalRecordType x = (MedicalRecordType)EmfXMLSerializer.FromXml(Xml, typeof(MedicalRecordType));
		    x._AltatecOpts = xmlOptions;
		    x._DeserializeFixParents(null);
		    return x;
		}

		public static MedicalRecordType FromLegacyXml(string Xml, EmfXmlOptions xmlOptions)
		{
		    MedicalRecordType Obj = new MedicalRecordType(xmlOptions);
		    EmfXMLSerializer.FromLegacyXml(Xml, Obj);
		    return Obj;
		}

		public static MedicalRecordType FromLegacyXml(string Xml)
		{
		    MedicalRecordType Obj = new MedicalRecordType(true, false);
		    EmfXMLSerializer.FromLegacyXml(Xml, Obj);
		    return Obj;
		}

		public override void InitAttrs()
		{
		    base.InitAttrs();
		}

		public override void ClearAttributes()
		{
		    base.ClearAttributes();
			PatientIDSpecified = false;
		}

		public MedicalRecordType(IEmfXML parentObj): base(parentObj)
		{
		    ClearAttributes();
		    InitAttrs();
		}

		public MedicalRecordType(EmfXmlOptions opts): base(opts)
		{
		    ClearAttributes();
		    InitAttrs();
		}

		public MedicalRecordType(): base(null)
		{
		    ClearAttributes();
		    InitAttrs();
		}

		public MedicalRecordType(bool DefaultCreate, bool DefaultAttributes): base(null)
		{
		    this._AltatecOpts.DefaultCreate = DefaultCreate;
		    this._AltatecOpts.DefaultAttributes = DefaultAttributes;
		    ClearAttributes();
		    InitAttrs();
		}

		public override void _DeserializeFixParents(IEmfXML parentObj)
		{
		    base._DeserializeFixParents(parentObj);
			if (__EventList != null) __EventList._DeserializeFixParents(this);
			if (__TestRequestHeaderList != null) __TestRequestHeaderList._DeserializeFixParents(this);
			if (__AlertList != null) __AlertList._DeserializeFixParents(this);
			if (__Originator != null) __Originator._DeserializeFixParents(this);
			if (__Registration != null) __Registration._DeserializeFixParents(this);
			if (__MessageInformation != null) __MessageInformation._DeserializeFixParents(this);
			if (__NoteList != null) __NoteList._DeserializeFixParents(this);
			if (__ConsultationList != null) __ConsultationList._DeserializeFixParents(this);
			if (__AttachmentList != null) __AttachmentList._DeserializeFixParents(this);
			if (__AppointmentList != null) __AppointmentList._DeserializeFixParents(this);
			if (__DiaryList != null) __DiaryList._DeserializeFixParents(this);
			if (__IssueList != null) __IssueList._DeserializeFixParents(this);
			if (__RegistrationChangeHistory != null) __RegistrationChangeHistory._DeserializeFixParents(this);
			if (__EDIPathologyReportList != null) __EDIPathologyReportList._DeserializeFixParents(this);
			if (__ReferralList != null) __ReferralList._DeserializeFixParents(this);
			if (__MiscellaneousData != null) __MiscellaneousData._DeserializeFixParents(this);
			if (__PeopleList != null) __PeopleList._DeserializeFixParents(this);
			if (__LocationTypeList != null) __LocationTypeList._DeserializeFixParents(this);
			if (__MedicationList != null) __MedicationList._DeserializeFixParents(this);
			if (__PolicyList != null) __PolicyList._DeserializeFixParents(this);
			if (__AllergyList != null) __AllergyList._DeserializeFixParents(this);
			if (__LocationList != null) __LocationList._DeserializeFixParents(this);
			if (__InvestigationList != null) __InvestigationList._DeserializeFixParents(this);
			if (__RecipientID != null) __RecipientID._DeserializeFixParents(this);
			if (__RegistrationStatus != null) __RegistrationStatus._DeserializeFixParents(this);
			if (this._AltatecOpts.Filters.SetFilter != null)
			{
				PatientID = __PatientID;
			}
		}

		public bool LocationList_IsDefined
		{
			get
			{
				if ((object)this.__LocationList == null) return false;
				else if (this.__LocationList != null) return this.__LocationList._IsDefined();
                else return true;
			}
		}

		public bool ReferralList_IsDefined
		{
			get
			{
				if ((object)this.__ReferralList == null) return false;
				else if (this.__ReferralList != null) return this.__ReferralList._IsDefined();
                else return true;
			}
		}

		public bool MedicationList_IsDefined
		{
			get
			{
				if ((object)this.__MedicationList == null) return false;
				else if (this.__MedicationList != null) return this.__MedicationList._IsDefined();
                else return true;
			}
		}

		public bool MessageInformation_IsDefined
		{
			get
			{
				if ((object)this.__MessageInformation == null) return false;
				else if (this.__MessageInformation != null) return this.__MessageInformation._IsDefined();
                else return true;
			}
		}

		public bool AllergyList_IsDefined
		{
			get
			{
				if ((object)this.__AllergyList == null) return false;
				else if (this.__AllergyList != null) return this.__AllergyList._IsDefined();
                else return true;
			}
		}

		public bool PeopleList_IsDefined
		{
			get
			{
				if ((object)this.__PeopleList == null) return false;
				else if (this.__PeopleList != null) return this.__PeopleList._IsDefined();
                else return true;
			}
		}

		public bool PolicyList_IsDefined
		{
			get
			{
				if ((object)this.__PolicyList == null) return false;
				else if (this.__PolicyList != null) return this.__PolicyList._IsDefined();
                else return true;
			}
		}

		public bool RegistrationChangeHistory_IsDefined
		{
			get
			{
				if ((object)this.__RegistrationChangeHistory == null) return false;
				else if (this.__RegistrationChangeHistory != null) return this.__RegistrationChangeHistory._IsDefined();
                else return true;
			}
		}

		public bool RecipientID_IsDefined
		{
			get
			{
				if ((object)this.__RecipientID == null) return false;
				else if (this.__RecipientID != null) return this.__RecipientID._IsDefined();
                else return true;
			}
		}

		public bool DiaryList_IsDefined
		{
			get
			{
				if ((object)this.__DiaryList == null) return false;
				else if (this.__DiaryList != null) return this.__DiaryList._IsDefined();
                else return true;
			}
		}

		public bool TestRequestHeaderList_IsDefined
		{
			get
			{
				if ((object)this.__TestRequestHeaderList == null) return false;
				else if (this.__TestRequestHeaderList != null) return this.__TestRequestHeaderList._IsDefined();
                else return true;
			}
		}

		public bool MiscellaneousData_IsDefined
		{
			get
			{
				if ((object)this.__MiscellaneousData == null) return false;
				else if (this.__MiscellaneousData != null) return this.__MiscellaneousData._IsDefined();
                else return true;
			}
		}

		public bool Originator_IsDefined
		{
			get
			{
				if ((object)this.__Originator == null) return false;
				else if (this.__Originator != null) return this.__Originator._IsDefined();
                else return true;
			}
		}

		public bool RegistrationStatus_IsDefined
		{
			get
			{
				if ((object)this.__RegistrationStatus == null) return false;
				else if (this.__RegistrationStatus != null) return this.__RegistrationStatus._IsDefined();
                else return true;
			}
		}

		public bool NoteList_IsDefined
		{
			get
			{
				if ((object)this.__NoteList == null) return false;
				else if (this.__NoteList != null) return this.__NoteList._IsDefined();
                else return true;
			}
		}

		public bool Registration_IsDefined
		{
			get
			{
				if ((object)this.__Registration == null) return false;
				else if (this.__Registration != null) return this.__Registration._IsDefined();
                else return true;
			}
		}

		public bool ConsultationList_IsDefined
		{
			get
			{
				if ((object)this.__ConsultationList == null) return false;
				else if (this.__ConsultationList != null) return this.__ConsultationList._IsDefined();
                else return true;
			}
		}

		public bool IssueList_IsDefined
		{
			get
			{
				if ((object)this.__IssueList == null) return false;
				else if (this.__IssueList != null) return this.__IssueList._IsDefined();
                else return true;
			}
		}

		public bool LocationTypeList_IsDefined
		{
			get
			{
				if ((object)this.__LocationTypeList == null) return false;
				else if (this.__LocationTypeList != null) return this.__LocationTypeList._IsDefined();
                else return true;
			}
		}

		public bool AppointmentList_IsDefined
		{
			get
			{
				if ((object)this.__AppointmentList == null) return false;
				else if (this.__AppointmentList != null) return this.__AppointmentList._IsDefined();
                else return true;
			}
		}

		public bool EDIPathologyReportList_IsDefined
		{
			get
			{
				if ((object)this.__EDIPathologyReportList == null) return false;
				else if (this.__EDIPathologyReportList != null) return this.__EDIPathologyReportList._IsDefined();
                else return true;
			}
		}

		public bool AlertList_IsDefined
		{
			get
			{
				if ((object)this.__AlertList == null) return false;
				else if (this.__AlertList != null) return this.__AlertList._IsDefined();
                else return true;
			}
		}

		public bool InvestigationList_IsDefined
		{
			get
			{
				if ((object)this.__InvestigationList == null) return false;
				else if (this.__InvestigationList != null) return this.__InvestigationList._IsDefined();
                else return true;
			}
		}

		public bool AttachmentList_IsDefined
		{
			get
			{
				if ((object)this.__AttachmentList == null) return false;
				else if (this.__AttachmentList != null) return this.__AttachmentList._IsDefined();
                else return true;
			}
		}

		public bool EventList_IsDefined
		{
			get
			{
				if ((object)this.__EventList == null) return false;
				else if (this.__EventList != null) return this.__EventList._IsDefined();
                else return true;
			}
		}

		public string TargetNamespace() { return "http://www.altatec.com/emisopen/MedicalRecord"; }
		public XmlSerializerNamespaces GetNamespaces()
		{
		    XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
			ns.Add("", "http://www.altatec.com/emisopen/MedicalRecord");
			ns.Add("xs", "http://www.w3.org/2001/XMLSchema");
			ns.Add("xsi", "http://www.w3.org/2001/XMLSchema-instance");
		    return ns;
		}

		public string RootElementName { get { return "MedicalRecord"; } }
		public string _xmlRootXSD { get { return "EomMedicalRecord38.xsd"; } }
		public bool Validate ( out string error)
		{
		    EmfXmlValidation x = new EmfXmlValidation();
		    return x.Validate(this.Xml, this, Assembly.GetExecutingAssembly(), out error);
		}

		public string RootXML()
		{
		    return Xml;
		}

	}
}
