using System;
using System.Xml;
using System.Xml.Serialization;
using System.Diagnostics;
using System.ComponentModel;
using System.CodeDom.Compiler;
using Altatec.MessageFramework.Xml;
namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37
{
	[Serializable]
	[GeneratedCode("cxsc","0.57.0.0")]
	[DebuggerStepThrough]
	[DesignerCategory("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.medrecord.example/emisopen/MedicalRecord")]
	[XmlInclude(typeof(TeamType))]
	[XmlInclude(typeof(RegistrationType))]
	[XmlInclude(typeof(PathologySpecimenType))]
	[XmlInclude(typeof(StructuredIdentType))]
	[XmlInclude(typeof(PathologyReportType))]
	[XmlInclude(typeof(TypeOfLocationType))]
	[XmlInclude(typeof(LocationType))]
	[XmlInclude(typeof(ApplicationType))]
	[XmlInclude(typeof(RoleType))]
	[XmlInclude(typeof(AddressType))]
	[XmlInclude(typeof(PersonCategoryType))]
	[XmlInclude(typeof(PersonType))]
	[XmlInclude(typeof(NoteType))]
	[XmlInclude(typeof(AppointmentType))]
	[XmlInclude(typeof(StatusType))]
	[XmlInclude(typeof(PathologyTestType))]
	[XmlInclude(typeof(InvestigationTypeBase))]
	[XmlInclude(typeof(PathologyInvestigationType))]
	[XmlInclude(typeof(InvestigationType))]
	[XmlInclude(typeof(EDIOrderType))]
	[XmlInclude(typeof(TestRequestHeaderType))]
	[XmlInclude(typeof(ConsultationType))]
	[XmlInclude(typeof(ItemBaseType))]
	[XmlInclude(typeof(CodedItemBaseType))]
	[XmlInclude(typeof(AlertType))]
	[XmlInclude(typeof(TestRequestType))]
	[XmlInclude(typeof(AttachmentType))]
	[XmlInclude(typeof(AllergyType))]
	[XmlInclude(typeof(ReferralType))]
	[XmlInclude(typeof(DiaryType))]
	[XmlInclude(typeof(EventType))]
	[XmlInclude(typeof(MedicationType))]
	[XmlInclude(typeof(IssueType))]
	[XmlInclude(typeof(MixtureItemType))]
	public class IdentType : EmfXmlBaseType
	{
		private string __DBID;
		private string __RefID;
		private string __GUID;
		private string __FileStatus;
		private string __OldGUID;
		[XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Qualified,DataType="integer")]
		public string DBID
		{
			get
			{
				if(_AltatecOpts.Filters.GetFilter == null)
				{
					return __DBID;
				}
				else
				{
					return (string)_AltatecOpts.Filters.GetFilter(this,"DBID",__DBID);
				}
			}
			set
			{
				object tempvar1 = SetFilter(value,"DBID");
				if(tempvar1 != null)
				{
					__DBID = (string)tempvar1;
				}
			}
		}
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified,DataType="integer")]
		public string RefID
		{
			get
			{
				if(_AltatecOpts.Filters.GetFilter == null)
				{
					return __RefID;
				}
				else
				{
					return (string)_AltatecOpts.Filters.GetFilter(this,"RefID",__RefID);
				}
			}
			set
			{
				object tempvar2 = SetFilter(value,"RefID");
				if(tempvar2 != null)
				{
					__RefID = (string)tempvar2;
				}
			}
		}
		public string GUID
		{
			get
			{
				if(_AltatecOpts.Filters.GetFilter == null)
				{
					return __GUID;
				}
				else
				{
					return (string)_AltatecOpts.Filters.GetFilter(this,"GUID",__GUID);
				}
			}
			set
			{
				object tempvar3 = SetFilter(value,"GUID");
				if(tempvar3 != null)
				{
					__GUID = (string)tempvar3;
				}
			}
		}
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified,DataType="integer")]
		public string FileStatus
		{
			get
			{
				if(_AltatecOpts.Filters.GetFilter == null)
				{
					return __FileStatus;
				}
				else
				{
					return (string)_AltatecOpts.Filters.GetFilter(this,"FileStatus",__FileStatus);
				}
			}
			set
			{
				object tempvar4 = SetFilter(value,"FileStatus");
				if(tempvar4 != null)
				{
					__FileStatus = (string)tempvar4;
				}
			}
		}
		public string OldGUID
		{
			get
			{
				if(_AltatecOpts.Filters.GetFilter == null)
				{
					return __OldGUID;
				}
				else
				{
					return (string)_AltatecOpts.Filters.GetFilter(this,"OldGUID",__OldGUID);
				}
			}
			set
			{
				object tempvar5 = SetFilter(value,"OldGUID");
				if(tempvar5 != null)
				{
					__OldGUID = (string)tempvar5;
				}
			}
		}
		public virtual string Xml
		{
			get
			{
				return EmfXMLSerializer.ToXml(this,GetType());
			}
		}
		public static IdentType FromXml(string Xml)
		{
			IdentType o = (IdentType)EmfXMLSerializer.FromXml(Xml,typeof(IdentType));
			o._DeserializeFixParents(null);
			return o;
		}
		public static IdentType FromXml(string Xml, EmfXmlOptions xmlOptions)
		{
			IdentType o = (IdentType)EmfXMLSerializer.FromXml(Xml,typeof(IdentType));
			o._AltatecOpts = xmlOptions;
			o._DeserializeFixParents(null);
			return o;
		}
		public static IdentType FromLegacyXml(string Xml, EmfXmlOptions xmlOptions)
		{
			IdentType o = new IdentType(xmlOptions);
			EmfXMLSerializer.FromLegacyXml(Xml,o);
			return o;
		}
		public static IdentType FromLegacyXml(string Xml)
		{
			IdentType o = new IdentType(true,false);
			EmfXMLSerializer.FromLegacyXml(Xml,o);
			return o;
		}
		public override void InitAttrs()
		{
			base.InitAttrs();
		}
		public override void ClearAttributes()
		{
			base.ClearAttributes();
		}
		public IdentType(IEmfXML parentObj) : base(parentObj)
		{
			ClearAttributes();
			InitAttrs();
		}
		public IdentType(EmfXmlOptions opts) : base(opts)
		{
			ClearAttributes();
			InitAttrs();
		}
		public IdentType() : base(null)
		{
			ClearAttributes();
			InitAttrs();
		}
		public IdentType(bool DefaultCreate, bool DefaultAttributes) : base(null)
		{
			_AltatecOpts.DefaultCreate = DefaultCreate;
			_AltatecOpts.DefaultAttributes = DefaultAttributes;
			ClearAttributes();
			InitAttrs();
		}
		public override void _DeserializeFixParents(IEmfXML parentObj)
		{
			base._DeserializeFixParents(parentObj);
			if(_AltatecOpts.Filters.SetFilter != null)
			{
				OldGUID = __OldGUID;
				FileStatus = __FileStatus;
				GUID = __GUID;
				RefID = __RefID;
				DBID = __DBID;
			}
		}
		public bool RefID_IsDefined
		{
			get
			{
				return __RefID != null;
			}
		}
		public bool DBID_IsDefined
		{
			get
			{
				return __DBID != null;
			}
		}
		public bool OldGUID_IsDefined
		{
			get
			{
				return __OldGUID != null;
			}
		}
		public bool FileStatus_IsDefined
		{
			get
			{
				return __FileStatus != null;
			}
		}
		public bool GUID_IsDefined
		{
			get
			{
				return __GUID != null;
			}
		}
	}
}
namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37
{
	///<summary>
	///Serializable format for "PeopleListType"<br></br>
	///</summary>
	[Serializable]
	[System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.medrecord.example/emisopen/MedicalRecord",IsNullable=true)]
	[GeneratedCode("cxsc","0.57.0.0")]
	[DebuggerStepThrough]
	[DesignerCategory("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.medrecord.example/emisopen/MedicalRecord")]
	public class PeopleListType : EmfXmlBaseType
	{
		private PersonTypeCollection __Person;
		[XmlElement("Person",Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		public PersonType[] _Person
		{
			get
			{
				return PersonTypeCollection.ToArray(__Person);
			}
			set
			{
				__Person = PersonTypeCollection.FromArray(value);
				if(__Person != null)
				{
					__Person._DeserializeFixParents(this);
				}
			}
		}
		[XmlIgnore]
		public PersonTypeCollection Person
		{
			get
			{
				if(__Person == null)
				{
					__Person = new PersonTypeCollection(this);
				}
				return __Person;
			}
			set
			{
				__Person = value;
				if(__Person != null)
				{
					__Person._DeserializeFixParents(this);
				}
			}
		}
		public virtual string Xml
		{
			get
			{
				return EmfXMLSerializer.ToXml(this,GetType());
			}
		}
		public static PeopleListType FromXml(string Xml)
		{
			PeopleListType o = (PeopleListType)EmfXMLSerializer.FromXml(Xml,typeof(PeopleListType));
			o._DeserializeFixParents(null);
			return o;
		}
		public static PeopleListType FromXml(string Xml, EmfXmlOptions xmlOptions)
		{
			PeopleListType o = (PeopleListType)EmfXMLSerializer.FromXml(Xml,typeof(PeopleListType));
			o._AltatecOpts = xmlOptions;
			o._DeserializeFixParents(null);
			return o;
		}
		public static PeopleListType FromLegacyXml(string Xml, EmfXmlOptions xmlOptions)
		{
			PeopleListType o = new PeopleListType(xmlOptions);
			EmfXMLSerializer.FromLegacyXml(Xml,o);
			return o;
		}
		public static PeopleListType FromLegacyXml(string Xml)
		{
			PeopleListType o = new PeopleListType(true,false);
			EmfXMLSerializer.FromLegacyXml(Xml,o);
			return o;
		}
		public override void InitAttrs()
		{
			base.InitAttrs();
		}
		public override void ClearAttributes()
		{
			base.ClearAttributes();
		}
		public PeopleListType(IEmfXML parentObj) : base(parentObj)
		{
			ClearAttributes();
			InitAttrs();
		}
		public PeopleListType(EmfXmlOptions opts) : base(opts)
		{
			ClearAttributes();
			InitAttrs();
		}
		public PeopleListType() : base(null)
		{
			ClearAttributes();
			InitAttrs();
		}
		public PeopleListType(bool DefaultCreate, bool DefaultAttributes) : base(null)
		{
			_AltatecOpts.DefaultCreate = DefaultCreate;
			_AltatecOpts.DefaultAttributes = DefaultAttributes;
			ClearAttributes();
			InitAttrs();
		}
		public override void _DeserializeFixParents(IEmfXML parentObj)
		{
			base._DeserializeFixParents(parentObj);
			if(__Person != null)
			{
				__Person._DeserializeFixParents(this);
			}
		}
		public bool Person_IsDefined
		{
			get
			{
				if(__Person == null) return false;
				if(__Person != null) return __Person._IsDefined();
				return true;
			}
		}
	}
}
namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37
{
	///<summary>
	///Serializable format for "LocationListType"<br></br>
	///</summary>
	[Serializable]
	[System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.medrecord.example/emisopen/MedicalRecord",IsNullable=true)]
	[GeneratedCode("cxsc","0.57.0.0")]
	[DebuggerStepThrough]
	[DesignerCategory("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.medrecord.example/emisopen/MedicalRecord")]
	public class LocationListType : EmfXmlBaseType
	{
		private LocationTypeCollection __Location;
		[XmlElement("Location",Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		public LocationType[] _Location
		{
			get
			{
				return LocationTypeCollection.ToArray(__Location);
			}
			set
			{
				__Location = LocationTypeCollection.FromArray(value);
				if(__Location != null)
				{
					__Location._DeserializeFixParents(this);
				}
			}
		}
		[XmlIgnore]
		public LocationTypeCollection Location
		{
			get
			{
				if(__Location == null)
				{
					__Location = new LocationTypeCollection(this);
				}
				return __Location;
			}
			set
			{
				__Location = value;
				if(__Location != null)
				{
					__Location._DeserializeFixParents(this);
				}
			}
		}
		public virtual string Xml
		{
			get
			{
				return EmfXMLSerializer.ToXml(this,GetType());
			}
		}
		public static LocationListType FromXml(string Xml)
		{
			LocationListType o = (LocationListType)EmfXMLSerializer.FromXml(Xml,typeof(LocationListType));
			o._DeserializeFixParents(null);
			return o;
		}
		public static LocationListType FromXml(string Xml, EmfXmlOptions xmlOptions)
		{
			LocationListType o = (LocationListType)EmfXMLSerializer.FromXml(Xml,typeof(LocationListType));
			o._AltatecOpts = xmlOptions;
			o._DeserializeFixParents(null);
			return o;
		}
		public static LocationListType FromLegacyXml(string Xml, EmfXmlOptions xmlOptions)
		{
			LocationListType o = new LocationListType(xmlOptions);
			EmfXMLSerializer.FromLegacyXml(Xml,o);
			return o;
		}
		public static LocationListType FromLegacyXml(string Xml)
		{
			LocationListType o = new LocationListType(true,false);
			EmfXMLSerializer.FromLegacyXml(Xml,o);
			return o;
		}
		public override void InitAttrs()
		{
			base.InitAttrs();
		}
		public override void ClearAttributes()
		{
			base.ClearAttributes();
		}
		public LocationListType(IEmfXML parentObj) : base(parentObj)
		{
			ClearAttributes();
			InitAttrs();
		}
		public LocationListType(EmfXmlOptions opts) : base(opts)
		{
			ClearAttributes();
			InitAttrs();
		}
		public LocationListType() : base(null)
		{
			ClearAttributes();
			InitAttrs();
		}
		public LocationListType(bool DefaultCreate, bool DefaultAttributes) : base(null)
		{
			_AltatecOpts.DefaultCreate = DefaultCreate;
			_AltatecOpts.DefaultAttributes = DefaultAttributes;
			ClearAttributes();
			InitAttrs();
		}
		public override void _DeserializeFixParents(IEmfXML parentObj)
		{
			base._DeserializeFixParents(parentObj);
			if(__Location != null)
			{
				__Location._DeserializeFixParents(this);
			}
		}
		public bool Location_IsDefined
		{
			get
			{
				if(__Location == null) return false;
				if(__Location != null) return __Location._IsDefined();
				return true;
			}
		}
	}
}
namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37
{
	///<summary>
	///Serializable format for "LocationTypeListType"<br></br>
	///</summary>
	[Serializable]
	[System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.medrecord.example/emisopen/MedicalRecord",IsNullable=true)]
	[GeneratedCode("cxsc","0.57.0.0")]
	[DebuggerStepThrough]
	[DesignerCategory("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.medrecord.example/emisopen/MedicalRecord")]
	public class LocationTypeListType : EmfXmlBaseType
	{
		private TypeOfLocationTypeCollection __LocationType;
		[XmlElement("LocationType",Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		public TypeOfLocationType[] _LocationType
		{
			get
			{
				return TypeOfLocationTypeCollection.ToArray(__LocationType);
			}
			set
			{
				__LocationType = TypeOfLocationTypeCollection.FromArray(value);
				if(__LocationType != null)
				{
					__LocationType._DeserializeFixParents(this);
				}
			}
		}
		[XmlIgnore]
		public TypeOfLocationTypeCollection LocationType
		{
			get
			{
				if(__LocationType == null)
				{
					__LocationType = new TypeOfLocationTypeCollection(this);
				}
				return __LocationType;
			}
			set
			{
				__LocationType = value;
				if(__LocationType != null)
				{
					__LocationType._DeserializeFixParents(this);
				}
			}
		}
		public virtual string Xml
		{
			get
			{
				return EmfXMLSerializer.ToXml(this,GetType());
			}
		}
		public static LocationTypeListType FromXml(string Xml)
		{
			LocationTypeListType o = (LocationTypeListType)EmfXMLSerializer.FromXml(Xml,typeof(LocationTypeListType));
			o._DeserializeFixParents(null);
			return o;
		}
		public static LocationTypeListType FromXml(string Xml, EmfXmlOptions xmlOptions)
		{
			LocationTypeListType o = (LocationTypeListType)EmfXMLSerializer.FromXml(Xml,typeof(LocationTypeListType));
			o._AltatecOpts = xmlOptions;
			o._DeserializeFixParents(null);
			return o;
		}
		public static LocationTypeListType FromLegacyXml(string Xml, EmfXmlOptions xmlOptions)
		{
			LocationTypeListType o = new LocationTypeListType(xmlOptions);
			EmfXMLSerializer.FromLegacyXml(Xml,o);
			return o;
		}
		public static LocationTypeListType FromLegacyXml(string Xml)
		{
			LocationTypeListType o = new LocationTypeListType(true,false);
			EmfXMLSerializer.FromLegacyXml(Xml,o);
			return o;
		}
		public override void InitAttrs()
		{
			base.InitAttrs();
		}
		public override void ClearAttributes()
		{
			base.ClearAttributes();
		}
		public LocationTypeListType(IEmfXML parentObj) : base(parentObj)
		{
			ClearAttributes();
			InitAttrs();
		}
		public LocationTypeListType(EmfXmlOptions opts) : base(opts)
		{
			ClearAttributes();
			InitAttrs();
		}
		public LocationTypeListType() : base(null)
		{
			ClearAttributes();
			InitAttrs();
		}
		public LocationTypeListType(bool DefaultCreate, bool DefaultAttributes) : base(null)
		{
			_AltatecOpts.DefaultCreate = DefaultCreate;
			_AltatecOpts.DefaultAttributes = DefaultAttributes;
			ClearAttributes();
			InitAttrs();
		}
		public override void _DeserializeFixParents(IEmfXML parentObj)
		{
			base._DeserializeFixParents(parentObj);
			if(__LocationType != null)
			{
				__LocationType._DeserializeFixParents(this);
			}
		}
		public bool LocationType_IsDefined
		{
			get
			{
				if(__LocationType == null) return false;
				if(__LocationType != null) return __LocationType._IsDefined();
				return true;
			}
		}
	}
}
namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37
{
	[Serializable]
	[GeneratedCode("cxsc","0.57.0.0")]
	[DebuggerStepThrough]
	[DesignerCategory("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.medrecord.example/emisopen/MedicalRecord")]
	public class TeamType : IdentType
	{
		private string __Name;
		private StringCodeType __Speciality;
		public string Name
		{
			get
			{
				if(_AltatecOpts.Filters.GetFilter == null)
				{
					return __Name;
				}
				else
				{
					return (string)_AltatecOpts.Filters.GetFilter(this,"Name",__Name);
				}
			}
			set
			{
				object tempvar6 = SetFilter(value,"Name");
				if(tempvar6 != null)
				{
					__Name = (string)tempvar6;
				}
			}
		}
		[XmlElement("Speciality",Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		public StringCodeType Speciality
		{
			get
			{
				if(_AltatecOpts.DefaultCreate)
				{
					if(__Speciality == null)
					{
						__Speciality = new StringCodeType(this);
					}
				}
				return __Speciality;
			}
			set
			{
				__Speciality = value;
				if(__Speciality != null)
				{
					__Speciality._DeserializeFixParents(this);
				}
			}
		}
		public override string Xml
		{
			get
			{
				return EmfXMLSerializer.ToXml(this,GetType());
			}
		}
		public static TeamType FromXml(string Xml)
		{
			TeamType o = (TeamType)EmfXMLSerializer.FromXml(Xml,typeof(TeamType));
			o._DeserializeFixParents(null);
			return o;
		}
		public static TeamType FromXml(string Xml, EmfXmlOptions xmlOptions)
		{
			TeamType o = (TeamType)EmfXMLSerializer.FromXml(Xml,typeof(TeamType));
			o._AltatecOpts = xmlOptions;
			o._DeserializeFixParents(null);
			return o;
		}
		public static TeamType FromLegacyXml(string Xml, EmfXmlOptions xmlOptions)
		{
			TeamType o = new TeamType(xmlOptions);
			EmfXMLSerializer.FromLegacyXml(Xml,o);
			return o;
		}
		public static TeamType FromLegacyXml(string Xml)
		{
			TeamType o = new TeamType(true,false);
			EmfXMLSerializer.FromLegacyXml(Xml,o);
			return o;
		}
		public override void InitAttrs()
		{
			base.InitAttrs();
		}
		public override void ClearAttributes()
		{
			base.ClearAttributes();
		}
		public TeamType(IEmfXML parentObj) : base(parentObj)
		{
			ClearAttributes();
			InitAttrs();
		}
		public TeamType(EmfXmlOptions opts) : base(opts)
		{
			ClearAttributes();
			InitAttrs();
		}
		public TeamType() : base((IEmfXML)null)
		{
			ClearAttributes();
			InitAttrs();
		}
		public TeamType(bool DefaultCreate, bool DefaultAttributes) : base((IEmfXML)null)
		{
			_AltatecOpts.DefaultCreate = DefaultCreate;
			_AltatecOpts.DefaultAttributes = DefaultAttributes;
			ClearAttributes();
			InitAttrs();
		}
		public override void _DeserializeFixParents(IEmfXML parentObj)
		{
			base._DeserializeFixParents(parentObj);
			if(__Speciality != null)
			{
				__Speciality._DeserializeFixParents(this);
			}
			if(_AltatecOpts.Filters.SetFilter != null)
			{
				Name = __Name;
			}
		}
		public bool Name_IsDefined
		{
			get
			{
				return __Name != null;
			}
		}
		public bool Speciality_IsDefined
		{
			get
			{
				if(__Speciality == null) return false;
				if(__Speciality != null) return __Speciality._IsDefined();
				return true;
			}
		}
	}
}
