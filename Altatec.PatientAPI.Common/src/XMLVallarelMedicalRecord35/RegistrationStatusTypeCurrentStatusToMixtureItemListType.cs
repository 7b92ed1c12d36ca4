namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35
{
// Begin type #XMLVallarelMedicalRecord35_RegistrationStatusTypeCurrentStatus
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
	[System.CodeDom.Compiler.GeneratedCode("cxsc", "0.57.0.0")]
	[System.Diagnostics.DebuggerStepThrough()]
	[System.ComponentModel.DesignerCategory("code")]
	[System.SerializableAttribute()]
	public class RegistrationStatusTypeCurrentStatus : StatusType
	{
		private string __PracticeRegistered;
		private string __HARegistered;
		[System.Xml.Serialization.XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="integer")]
		public string PracticeRegistered
		{
			get
			{
				if (_AltatecOpts.Filters.GetFilter == null)
					return __PracticeRegistered;
				else
					return (string)_AltatecOpts.Filters.GetFilter(this, "PracticeRegistered", __PracticeRegistered);
			}
			set
			{
				object __emisoffobj__ = SetFilter(value, "PracticeRegistered");
				if(__emisoffobj__ != null)
					__PracticeRegistered = (string)__emisoffobj__;
			}
		}
		[System.Xml.Serialization.XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="integer")]
		public string HARegistered
		{
			get
			{
				if (_AltatecOpts.Filters.GetFilter == null)
					return __HARegistered;
				else
					return (string)_AltatecOpts.Filters.GetFilter(this, "HARegistered", __HARegistered);
			}
			set
			{
				object __emisoffobj__ = SetFilter(value, "HARegistered");
				if(__emisoffobj__ != null)
					__HARegistered = (string)__emisoffobj__;
			}
		}
		public override string Xml
		{
			get
			{
				return Altatec.MessageFramework.Xml.EmfXMLSerializer.ToXml(this, GetType());
			}
		}
		public static Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35.RegistrationStatusTypeCurrentStatus FromXml(string Xml)
		{
			Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35.RegistrationStatusTypeCurrentStatus __emisoffobj__ = (Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35.RegistrationStatusTypeCurrentStatus)Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35.RegistrationStatusTypeCurrentStatus));
			__emisoffobj__._DeserializeFixParents(null);
			return __emisoffobj__;
		}
		public static Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35.RegistrationStatusTypeCurrentStatus FromXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions)
		{
			Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35.RegistrationStatusTypeCurrentStatus __emisoffobj__ = (Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35.RegistrationStatusTypeCurrentStatus)Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35.RegistrationStatusTypeCurrentStatus));
			__emisoffobj__._AltatecOpts = xmlOptions;
			__emisoffobj__._DeserializeFixParents(null);
			return __emisoffobj__;
		}
		public static Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35.RegistrationStatusTypeCurrentStatus FromLegacyXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions)
		{
			Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35.RegistrationStatusTypeCurrentStatus __emisoffobj__ = new Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35.RegistrationStatusTypeCurrentStatus(xmlOptions);
			Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, __emisoffobj__);
			return __emisoffobj__;
		}
		public static Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35.RegistrationStatusTypeCurrentStatus FromLegacyXml(string Xml)
		{
			Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35.RegistrationStatusTypeCurrentStatus __emisoffobj__ = new Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35.RegistrationStatusTypeCurrentStatus(true, false);
			Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, __emisoffobj__);
			return __emisoffobj__;
		}
		public override void InitAttrs()
		{
			base.InitAttrs();
		}
		public override void ClearAttributes()
		{
			base.ClearAttributes();
		}
		public RegistrationStatusTypeCurrentStatus(Altatec.MessageFramework.Xml.IEmfXML parentObj) : base(parentObj)
		{
			ClearAttributes();
			InitAttrs();
		}
		public RegistrationStatusTypeCurrentStatus(Altatec.MessageFramework.Xml.EmfXmlOptions opts): base(opts)
		{
			ClearAttributes();
			InitAttrs();
		}
		public RegistrationStatusTypeCurrentStatus() : base((Altatec.MessageFramework.Xml.IEmfXML)null)
		{
			ClearAttributes();
			InitAttrs();
		}
		public RegistrationStatusTypeCurrentStatus(bool DefaultCreate, bool DefaultAttributes): base((Altatec.MessageFramework.Xml.IEmfXML)null)
		{
			_AltatecOpts.DefaultCreate = DefaultCreate;
			_AltatecOpts.DefaultAttributes = DefaultAttributes;
			ClearAttributes();
			InitAttrs();
		}
		public override void _DeserializeFixParents(Altatec.MessageFramework.Xml.IEmfXML parentObj)
		{
			base._DeserializeFixParents(parentObj);
			if (_AltatecOpts.Filters.SetFilter != null)
			{
				HARegistered = __HARegistered;
				PracticeRegistered = __PracticeRegistered;
			}
		}
		public bool HARegistered_IsDefined
		{
			get
			{
				return __HARegistered != null;
			}
		}
		public bool PracticeRegistered_IsDefined
		{
			get
			{
				return __PracticeRegistered != null;
			}
		}
	}
// End type #XMLVallarelMedicalRecord35_RegistrationStatusTypeCurrentStatus

// Begin type #XMLVallarelMedicalRecord35_ElementListType
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
	[System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord", IsNullable=true)]
	[System.CodeDom.Compiler.GeneratedCode("cxsc", "0.57.0.0")]
	[System.Diagnostics.DebuggerStepThrough()]
	[System.ComponentModel.DesignerCategory("code")]
	[System.SerializableAttribute()]
	public class ElementListType : Altatec.MessageFramework.Xml.EmfXmlBaseType
	{
		private Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35.ElementListTypeConsultationElementCollection __ConsultationElement;
		[System.Xml.Serialization.XmlElement("ConsultationElement", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		public Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35.ElementListTypeConsultationElement[] _ConsultationElement
		{
			get
			{
				return Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35.ElementListTypeConsultationElementCollection.ToArray(__ConsultationElement);
			}
			set
			{
				__ConsultationElement = Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35.ElementListTypeConsultationElementCollection.FromArray(value);
				if (__ConsultationElement != null) __ConsultationElement._DeserializeFixParents(this);
			}
		}
		[System.Xml.Serialization.XmlIgnore()]
		public Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35.ElementListTypeConsultationElementCollection ConsultationElement
		{
			get
			{
				if(__ConsultationElement == null) __ConsultationElement = new Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35.ElementListTypeConsultationElementCollection(this);
				return __ConsultationElement;
			}
			set
			{
				__ConsultationElement = value;
				if(__ConsultationElement != null) __ConsultationElement._DeserializeFixParents(this);
			}
		}
		public virtual string Xml
		{
			get
			{
				return Altatec.MessageFramework.Xml.EmfXMLSerializer.ToXml(this, GetType());
			}
		}
		public static Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35.ElementListType FromXml(string Xml)
		{
			Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35.ElementListType __emisoffobj__ = (Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35.ElementListType)Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35.ElementListType));
			__emisoffobj__._DeserializeFixParents(null);
			return __emisoffobj__;
		}
		public static Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35.ElementListType FromXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions)
		{
			Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35.ElementListType __emisoffobj__ = (Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35.ElementListType)Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35.ElementListType));
			__emisoffobj__._AltatecOpts = xmlOptions;
			__emisoffobj__._DeserializeFixParents(null);
			return __emisoffobj__;
		}
		public static Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35.ElementListType FromLegacyXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions)
		{
			Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35.ElementListType __emisoffobj__ = new Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35.ElementListType(xmlOptions);
			Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, __emisoffobj__);
			return __emisoffobj__;
		}
		public static Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35.ElementListType FromLegacyXml(string Xml)
		{
			Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35.ElementListType __emisoffobj__ = new Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35.ElementListType(true, false);
			Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, __emisoffobj__);
			return __emisoffobj__;
		}
		public override void InitAttrs()
		{
			base.InitAttrs();
		}
		public override void ClearAttributes()
		{
			base.ClearAttributes();
		}
		public ElementListType(Altatec.MessageFramework.Xml.IEmfXML parentObj) : base(parentObj)
		{
			ClearAttributes();
			InitAttrs();
		}
		public ElementListType(Altatec.MessageFramework.Xml.EmfXmlOptions opts): base(opts)
		{
			ClearAttributes();
			InitAttrs();
		}
		public ElementListType() : base(null)
		{
			ClearAttributes();
			InitAttrs();
		}
		public ElementListType(bool DefaultCreate, bool DefaultAttributes): base(null)
		{
			_AltatecOpts.DefaultCreate = DefaultCreate;
			_AltatecOpts.DefaultAttributes = DefaultAttributes;
			ClearAttributes();
			InitAttrs();
		}
		public override void _DeserializeFixParents(Altatec.MessageFramework.Xml.IEmfXML parentObj)
		{
			base._DeserializeFixParents(parentObj);
			if(__ConsultationElement != null) __ConsultationElement._DeserializeFixParents(this);
		}
		public bool ConsultationElement_IsDefined
		{
			get
			{
				if(__ConsultationElement == null) return false;
				else if(__ConsultationElement != null) return ((Altatec.MessageFramework.Xml.IEmfXML)__ConsultationElement)._IsDefined();
				else return true;
			}
		}
	}
// End type #XMLVallarelMedicalRecord35_ElementListType

// Begin type #XMLVallarelMedicalRecord35_ElementListTypeConsultationElement
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
	[System.CodeDom.Compiler.GeneratedCode("cxsc", "0.57.0.0")]
	[System.Diagnostics.DebuggerStepThrough()]
	[System.ComponentModel.DesignerCategory("code")]
	[System.SerializableAttribute()]
	public class ElementListTypeConsultationElement : IdentType, Altatec.MessageFramework.Xml.IEmfXMLChoiceCheck
	{
		private sbyte __DisplayOrder;
		private bool __DisplayOrderSpecified;
		private sbyte __ProblemSection;
		private bool __ProblemSectionSpecified;
		private Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35.IntegerCodeType __Header;
		private Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35.IdentType __Item;
		public Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35.AllergyType Item_Create_Allergy()
		{
			Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35.AllergyType __emisobj__ = new Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35.AllergyType(this); 
			Item = __emisobj__;
			return __emisobj__;
		}

		public void Item_Set_Allergy(Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35.AllergyType value)
		{
			Item = value;
			value._DeserializeFixParents(this);
		}
		[System.Xml.Serialization.XmlIgnore()]
		public Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35.AllergyType Item_GetAs_Allergy
		{
			get
			{
				return (Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35.AllergyType)Item;
			}
		}
		public Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35.AttachmentType Item_Create_Attachment()
		{
			Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35.AttachmentType __emisobj__ = new Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35.AttachmentType(this); 
			Item = __emisobj__;
			return __emisobj__;
		}

		public void Item_Set_Attachment(Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35.AttachmentType value)
		{
			Item = value;
			value._DeserializeFixParents(this);
		}
		[System.Xml.Serialization.XmlIgnore()]
		public Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35.AttachmentType Item_GetAs_Attachment
		{
			get
			{
				return (Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35.AttachmentType)Item;
			}
		}
		public Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35.DiaryType Item_Create_Diary()
		{
			Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35.DiaryType __emisobj__ = new Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35.DiaryType(this); 
			Item = __emisobj__;
			return __emisobj__;
		}

		public void Item_Set_Diary(Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35.DiaryType value)
		{
			Item = value;
			value._DeserializeFixParents(this);
		}
		[System.Xml.Serialization.XmlIgnore()]
		public Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35.DiaryType Item_GetAs_Diary
		{
			get
			{
				return (Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35.DiaryType)Item;
			}
		}
		public Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35.EventType Item_Create_Event()
		{
			Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35.EventType __emisobj__ = new Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35.EventType(this); 
			Item = __emisobj__;
			return __emisobj__;
		}

		public void Item_Set_Event(Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35.EventType value)
		{
			Item = value;
			value._DeserializeFixParents(this);
		}
		[System.Xml.Serialization.XmlIgnore()]
		public Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35.EventType Item_GetAs_Event
		{
			get
			{
				return (Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35.EventType)Item;
			}
		}
		public Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35.InvestigationType Item_Create_Investigation()
		{
			Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35.InvestigationType __emisobj__ = new Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35.InvestigationType(this); 
			Item = __emisobj__;
			return __emisobj__;
		}

		public void Item_Set_Investigation(Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35.InvestigationType value)
		{
			Item = value;
			value._DeserializeFixParents(this);
		}
		[System.Xml.Serialization.XmlIgnore()]
		public Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35.InvestigationType Item_GetAs_Investigation
		{
			get
			{
				return (Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35.InvestigationType)Item;
			}
		}
		public Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35.MedicationType Item_Create_Medication()
		{
			Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35.MedicationType __emisobj__ = new Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35.MedicationType(this); 
			Item = __emisobj__;
			return __emisobj__;
		}

		public void Item_Set_Medication(Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35.MedicationType value)
		{
			Item = value;
			value._DeserializeFixParents(this);
		}
		[System.Xml.Serialization.XmlIgnore()]
		public Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35.MedicationType Item_GetAs_Medication
		{
			get
			{
				return (Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35.MedicationType)Item;
			}
		}
		public Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35.ReferralType Item_Create_Referral()
		{
			Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35.ReferralType __emisobj__ = new Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35.ReferralType(this); 
			Item = __emisobj__;
			return __emisobj__;
		}

		public void Item_Set_Referral(Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35.ReferralType value)
		{
			Item = value;
			value._DeserializeFixParents(this);
		}
		[System.Xml.Serialization.XmlIgnore()]
		public Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35.ReferralType Item_GetAs_Referral
		{
			get
			{
				return (Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35.ReferralType)Item;
			}
		}
		public Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35.TestRequestHeaderType Item_Create_TestRequest()
		{
			Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35.TestRequestHeaderType __emisobj__ = new Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35.TestRequestHeaderType(this); 
			Item = __emisobj__;
			return __emisobj__;
		}

		public void Item_Set_TestRequest(Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35.TestRequestHeaderType value)
		{
			Item = value;
			value._DeserializeFixParents(this);
		}
		[System.Xml.Serialization.XmlIgnore()]
		public Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35.TestRequestHeaderType Item_GetAs_TestRequest
		{
			get
			{
				return (Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35.TestRequestHeaderType)Item;
			}
		}
		public sbyte DisplayOrder
		{
			get
			{
				if (_AltatecOpts.Filters.GetFilter == null)
					return __DisplayOrder;
				else
					return (sbyte)_AltatecOpts.Filters.GetFilter(this, "DisplayOrder", __DisplayOrder);
			}
			set
			{
				object __emisoffobj__ = SetFilter(value, "DisplayOrder");
				if(__emisoffobj__ != null)
					__DisplayOrder = (sbyte)__emisoffobj__;
				DisplayOrderSpecified = (__emisoffobj__ != null);
			}
		}
		[System.Xml.Serialization.XmlIgnore()]
		public bool DisplayOrderSpecified
		{
			get
			{
				return __DisplayOrderSpecified;
			}
			set
			{
				__DisplayOrderSpecified = value;
			}
		}
		public sbyte ProblemSection
		{
			get
			{
				if (_AltatecOpts.Filters.GetFilter == null)
					return __ProblemSection;
				else
					return (sbyte)_AltatecOpts.Filters.GetFilter(this, "ProblemSection", __ProblemSection);
			}
			set
			{
				object __emisoffobj__ = SetFilter(value, "ProblemSection");
				if(__emisoffobj__ != null)
					__ProblemSection = (sbyte)__emisoffobj__;
				ProblemSectionSpecified = (__emisoffobj__ != null);
			}
		}
		[System.Xml.Serialization.XmlIgnore()]
		public bool ProblemSectionSpecified
		{
			get
			{
				return __ProblemSectionSpecified;
			}
			set
			{
				__ProblemSectionSpecified = value;
			}
		}
		[System.Xml.Serialization.XmlElement("Header", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		public Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35.IntegerCodeType Header
		{
			get
			{
				if(_AltatecOpts.DefaultCreate)
				{
					if(__Header == null) __Header = new Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35.IntegerCodeType(this);
				}
				return __Header;
			}
			set
			{
				__Header = value;
				if(__Header != null) __Header._DeserializeFixParents(this);
			}
		}
		[System.Xml.Serialization.XmlElement("Allergy", typeof(Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35.AllergyType), Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[System.Xml.Serialization.XmlElement("Attachment", typeof(Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35.AttachmentType), Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[System.Xml.Serialization.XmlElement("Diary", typeof(Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35.DiaryType), Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[System.Xml.Serialization.XmlElement("Event", typeof(Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35.EventType), Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[System.Xml.Serialization.XmlElement("Investigation", typeof(Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35.InvestigationType), Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[System.Xml.Serialization.XmlElement("Medication", typeof(Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35.MedicationType), Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[System.Xml.Serialization.XmlElement("Referral", typeof(Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35.ReferralType), Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[System.Xml.Serialization.XmlElement("TestRequest", typeof(Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35.TestRequestHeaderType), Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		public Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35.IdentType Item
		{
			get
			{
				if(_AltatecOpts.DefaultCreate)
				{
					if(__Item == null) __Item = new Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35.IdentType(this);
				}
				return __Item;
			}
			set
			{
				__Item = value;
				if(__Item != null) __Item._DeserializeFixParents(this);
			}
		}
		public override string Xml
		{
			get
			{
				return Altatec.MessageFramework.Xml.EmfXMLSerializer.ToXml(this, GetType());
			}
		}
		public static Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35.ElementListTypeConsultationElement FromXml(string Xml)
		{
			Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35.ElementListTypeConsultationElement __emisoffobj__ = (Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35.ElementListTypeConsultationElement)Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35.ElementListTypeConsultationElement));
			__emisoffobj__._DeserializeFixParents(null);
			return __emisoffobj__;
		}
		public static Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35.ElementListTypeConsultationElement FromXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions)
		{
			Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35.ElementListTypeConsultationElement __emisoffobj__ = (Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35.ElementListTypeConsultationElement)Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35.ElementListTypeConsultationElement));
			__emisoffobj__._AltatecOpts = xmlOptions;
			__emisoffobj__._DeserializeFixParents(null);
			return __emisoffobj__;
		}
		public static Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35.ElementListTypeConsultationElement FromLegacyXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions)
		{
			Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35.ElementListTypeConsultationElement __emisoffobj__ = new Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35.ElementListTypeConsultationElement(xmlOptions);
			Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, __emisoffobj__);
			return __emisoffobj__;
		}
		public static Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35.ElementListTypeConsultationElement FromLegacyXml(string Xml)
		{
			Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35.ElementListTypeConsultationElement __emisoffobj__ = new Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35.ElementListTypeConsultationElement(true, false);
			Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, __emisoffobj__);
			return __emisoffobj__;
		}
		public override void InitAttrs()
		{
			base.InitAttrs();
		}
		public override void ClearAttributes()
		{
			base.ClearAttributes();
			DisplayOrderSpecified = false;
			ProblemSectionSpecified = false;
		}
		public ElementListTypeConsultationElement(Altatec.MessageFramework.Xml.IEmfXML parentObj) : base(parentObj)
		{
			ClearAttributes();
			InitAttrs();
		}
		public ElementListTypeConsultationElement(Altatec.MessageFramework.Xml.EmfXmlOptions opts): base(opts)
		{
			ClearAttributes();
			InitAttrs();
		}
		public ElementListTypeConsultationElement() : base((Altatec.MessageFramework.Xml.IEmfXML)null)
		{
			ClearAttributes();
			InitAttrs();
		}
		public ElementListTypeConsultationElement(bool DefaultCreate, bool DefaultAttributes): base((Altatec.MessageFramework.Xml.IEmfXML)null)
		{
			_AltatecOpts.DefaultCreate = DefaultCreate;
			_AltatecOpts.DefaultAttributes = DefaultAttributes;
			ClearAttributes();
			InitAttrs();
		}
		public override void _DeserializeFixParents(Altatec.MessageFramework.Xml.IEmfXML parentObj)
		{
			base._DeserializeFixParents(parentObj);
			if(__Header != null) __Header._DeserializeFixParents(this);
			if(__Item != null) __Item._DeserializeFixParents(this);
			if (_AltatecOpts.Filters.SetFilter != null)
			{
				if (ProblemSectionSpecified) ProblemSection = __ProblemSection;
				if (DisplayOrderSpecified) DisplayOrder = __DisplayOrder;
			}
		}
		public bool Header_IsDefined
		{
			get
			{
				if(__Header == null) return false;
				else if(__Header != null) return ((Altatec.MessageFramework.Xml.IEmfXML)__Header)._IsDefined();
				else return true;
			}
		}
		public bool Item_IsDefined
		{
			get
			{
				if(__Item == null) return false;
				else if(__Item != null) return ((Altatec.MessageFramework.Xml.IEmfXML)__Item)._IsDefined();
				else return true;
			}
		}
		public bool _ChoiceDoesElementExists(string elementName)
		{
			if(elementName == "Diary") return true;
			else if(elementName == "Event") return true;
			else if(elementName == "Medication") return true;
			else if(elementName == "Referral") return true;
			else if(elementName == "Investigation") return true;
			else if(elementName == "Attachment") return true;
			else if(elementName == "TestRequest") return true;
			else if(elementName == "Allergy") return true;
			else return false;
		}
		public object _ComplexChild(string elementName)
		{
			if(elementName == "Diary") return Item_Create_Diary();
			else if(elementName == "Event") return Item_Create_Event();
			else if(elementName == "Medication") return Item_Create_Medication();
			else if(elementName == "Referral") return Item_Create_Referral();
			else if(elementName == "Investigation") return Item_Create_Investigation();
			else if(elementName == "Attachment") return Item_Create_Attachment();
			else if(elementName == "TestRequest") return Item_Create_TestRequest();
			else if(elementName == "Allergy") return Item_Create_Allergy();
			else return null;
		}
		public void _SetSimpleChild(string elementName, string elementValue)
		{
		}
	}
// End type #XMLVallarelMedicalRecord35_ElementListTypeConsultationElement

// Begin type #XMLVallarelMedicalRecord35_MixtureItemListType
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
	[System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord", IsNullable=true)]
	[System.CodeDom.Compiler.GeneratedCode("cxsc", "0.57.0.0")]
	[System.Diagnostics.DebuggerStepThrough()]
	[System.ComponentModel.DesignerCategory("code")]
	[System.SerializableAttribute()]
	public class MixtureItemListType : Altatec.MessageFramework.Xml.EmfXmlBaseType
	{
		private Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35.MixtureItemTypeCollection __MixtureItem;
		[System.Xml.Serialization.XmlElement("MixtureItem", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		public Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35.MixtureItemType[] _MixtureItem
		{
			get
			{
				return Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35.MixtureItemTypeCollection.ToArray(__MixtureItem);
			}
			set
			{
				__MixtureItem = Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35.MixtureItemTypeCollection.FromArray(value);
				if (__MixtureItem != null) __MixtureItem._DeserializeFixParents(this);
			}
		}
		[System.Xml.Serialization.XmlIgnore()]
		public Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35.MixtureItemTypeCollection MixtureItem
		{
			get
			{
				if(__MixtureItem == null) __MixtureItem = new Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35.MixtureItemTypeCollection(this);
				return __MixtureItem;
			}
			set
			{
				__MixtureItem = value;
				if(__MixtureItem != null) __MixtureItem._DeserializeFixParents(this);
			}
		}
		public virtual string Xml
		{
			get
			{
				return Altatec.MessageFramework.Xml.EmfXMLSerializer.ToXml(this, GetType());
			}
		}
		public static Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35.MixtureItemListType FromXml(string Xml)
		{
			Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35.MixtureItemListType __emisoffobj__ = (Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35.MixtureItemListType)Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35.MixtureItemListType));
			__emisoffobj__._DeserializeFixParents(null);
			return __emisoffobj__;
		}
		public static Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35.MixtureItemListType FromXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions)
		{
			Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35.MixtureItemListType __emisoffobj__ = (Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35.MixtureItemListType)Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35.MixtureItemListType));
			__emisoffobj__._AltatecOpts = xmlOptions;
			__emisoffobj__._DeserializeFixParents(null);
			return __emisoffobj__;
		}
		public static Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35.MixtureItemListType FromLegacyXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions)
		{
			Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35.MixtureItemListType __emisoffobj__ = new Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35.MixtureItemListType(xmlOptions);
			Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, __emisoffobj__);
			return __emisoffobj__;
		}
		public static Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35.MixtureItemListType FromLegacyXml(string Xml)
		{
			Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35.MixtureItemListType __emisoffobj__ = new Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35.MixtureItemListType(true, false);
			Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, __emisoffobj__);
			return __emisoffobj__;
		}
		public override void InitAttrs()
		{
			base.InitAttrs();
		}
		public override void ClearAttributes()
		{
			base.ClearAttributes();
		}
		public MixtureItemListType(Altatec.MessageFramework.Xml.IEmfXML parentObj) : base(parentObj)
		{
			ClearAttributes();
			InitAttrs();
		}
		public MixtureItemListType(Altatec.MessageFramework.Xml.EmfXmlOptions opts): base(opts)
		{
			ClearAttributes();
			InitAttrs();
		}
		public MixtureItemListType() : base(null)
		{
			ClearAttributes();
			InitAttrs();
		}
		public MixtureItemListType(bool DefaultCreate, bool DefaultAttributes): base(null)
		{
			_AltatecOpts.DefaultCreate = DefaultCreate;
			_AltatecOpts.DefaultAttributes = DefaultAttributes;
			ClearAttributes();
			InitAttrs();
		}
		public override void _DeserializeFixParents(Altatec.MessageFramework.Xml.IEmfXML parentObj)
		{
			base._DeserializeFixParents(parentObj);
			if(__MixtureItem != null) __MixtureItem._DeserializeFixParents(this);
		}
		public bool MixtureItem_IsDefined
		{
			get
			{
				if(__MixtureItem == null) return false;
				else if(__MixtureItem != null) return ((Altatec.MessageFramework.Xml.IEmfXML)__MixtureItem)._IsDefined();
				else return true;
			}
		}
	}
// End type #XMLVallarelMedicalRecord35_MixtureItemListType
}
