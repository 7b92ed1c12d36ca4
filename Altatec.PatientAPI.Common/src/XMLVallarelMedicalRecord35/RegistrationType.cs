using System.Xml.Serialization;
using System.CodeDom.Compiler;
using System.Xml.Schema;
using System.Diagnostics;
using System.ComponentModel;
using System;

namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35
{

/// <remarks/>
[GeneratedCodeAttribute("cxsc", "0.57.0.0")]
[SerializableAttribute()]
[DebuggerStepThroughAttribute()]
[DesignerCategoryAttribute("code")]
[XmlTypeAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
[XmlRootAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord", IsNullable=true)]
public class RegistrationType : IdentType 
{
	public string DateOfBirth
	{
		get
		{
			if(_AltatecOpts.Filters.GetFilter == null)
			{
				return __DateOfBirth;
			}
			return (string)_AltatecOpts.Filters.GetFilter(this, "DateOfBirth", __DateOfBirth);
		}
		set
		{
			object _filter = SetFilter(value, "DateOfBirth");
			if(_filter!=null)
			{
				__DateOfBirth = (string)_filter;
			}
		}
	}
	private string __DateOfBirth;

	public string Sex
	{
		get
		{
			if(_AltatecOpts.Filters.GetFilter == null)
			{
				return __Sex;
			}
			return (string)_AltatecOpts.Filters.GetFilter(this, "Sex", __Sex);
		}
		set
		{
			object _filter = SetFilter(value, "Sex");
			if(_filter!=null)
			{
				__Sex = (string)_filter;
			}
		}
	}
	private string __Sex;

	public string PreviousNames
	{
		get
		{
			if(_AltatecOpts.Filters.GetFilter == null)
			{
				return __PreviousNames;
			}
			return (string)_AltatecOpts.Filters.GetFilter(this, "PreviousNames", __PreviousNames);
		}
		set
		{
			object _filter = SetFilter(value, "PreviousNames");
			if(_filter!=null)
			{
				__PreviousNames = (string)_filter;
			}
		}
	}
	private string __PreviousNames;

	public string FamilyName
	{
		get
		{
			if(_AltatecOpts.Filters.GetFilter == null)
			{
				return __FamilyName;
			}
			return (string)_AltatecOpts.Filters.GetFilter(this, "FamilyName", __FamilyName);
		}
		set
		{
			object _filter = SetFilter(value, "FamilyName");
			if(_filter!=null)
			{
				__FamilyName = (string)_filter;
			}
		}
	}
	private string __FamilyName;

	public string CallingName
	{
		get
		{
			if(_AltatecOpts.Filters.GetFilter == null)
			{
				return __CallingName;
			}
			return (string)_AltatecOpts.Filters.GetFilter(this, "CallingName", __CallingName);
		}
		set
		{
			object _filter = SetFilter(value, "CallingName");
			if(_filter!=null)
			{
				__CallingName = (string)_filter;
			}
		}
	}
	private string __CallingName;

	public string FirstNames
	{
		get
		{
			if(_AltatecOpts.Filters.GetFilter == null)
			{
				return __FirstNames;
			}
			return (string)_AltatecOpts.Filters.GetFilter(this, "FirstNames", __FirstNames);
		}
		set
		{
			object _filter = SetFilter(value, "FirstNames");
			if(_filter!=null)
			{
				__FirstNames = (string)_filter;
			}
		}
	}
	private string __FirstNames;

	public string Title
	{
		get
		{
			if(_AltatecOpts.Filters.GetFilter == null)
			{
				return __Title;
			}
			return (string)_AltatecOpts.Filters.GetFilter(this, "Title", __Title);
		}
		set
		{
			object _filter = SetFilter(value, "Title");
			if(_filter!=null)
			{
				__Title = (string)_filter;
			}
		}
	}
	private string __Title;

	public string NhsNumber
	{
		get
		{
			if(_AltatecOpts.Filters.GetFilter == null)
			{
				return __NhsNumber;
			}
			return (string)_AltatecOpts.Filters.GetFilter(this, "NhsNumber", __NhsNumber);
		}
		set
		{
			object _filter = SetFilter(value, "NhsNumber");
			if(_filter!=null)
			{
				__NhsNumber = (string)_filter;
			}
		}
	}
	private string __NhsNumber;

	[XmlElement("Address", Form=XmlSchemaForm.Qualified)]
	public AddressType Address
	{
		get
		{
			if(_AltatecOpts.DefaultCreate==true)
			{
				if(__Address==null)
				{
					__Address = new AddressType(this);
				}
			}
			return __Address;
		}
		set
		{
			__Address = value;
			if(__Address!=null)
			{
				__Address._DeserializeFixParents(this);
			}
		}
	}
	private AddressType __Address;

	public string HomeTelephone
	{
		get
		{
			if(_AltatecOpts.Filters.GetFilter == null)
			{
				return __HomeTelephone;
			}
			return (string)_AltatecOpts.Filters.GetFilter(this, "HomeTelephone", __HomeTelephone);
		}
		set
		{
			object _filter = SetFilter(value, "HomeTelephone");
			if(_filter!=null)
			{
				__HomeTelephone = (string)_filter;
			}
		}
	}
	private string __HomeTelephone;

	[XmlElement("RegisteredGpID", Form=XmlSchemaForm.Qualified)]
	public IdentType RegisteredGpID
	{
		get
		{
			if(_AltatecOpts.DefaultCreate==true)
			{
				if(__RegisteredGpID==null)
				{
					__RegisteredGpID = new IdentType(this);
				}
			}
			return __RegisteredGpID;
		}
		set
		{
			__RegisteredGpID = value;
			if(__RegisteredGpID!=null)
			{
				__RegisteredGpID._DeserializeFixParents(this);
			}
		}
	}
	private IdentType __RegisteredGpID;

	[XmlElement("UsualGpID", Form=XmlSchemaForm.Qualified)]
	public IdentType UsualGpID
	{
		get
		{
			if(_AltatecOpts.DefaultCreate==true)
			{
				if(__UsualGpID==null)
				{
					__UsualGpID = new IdentType(this);
				}
			}
			return __UsualGpID;
		}
		set
		{
			__UsualGpID = value;
			if(__UsualGpID!=null)
			{
				__UsualGpID._DeserializeFixParents(this);
			}
		}
	}
	private IdentType __UsualGpID;

	[XmlElement("TradingHaID", Form=XmlSchemaForm.Qualified)]
	public IdentType TradingHaID
	{
		get
		{
			if(_AltatecOpts.DefaultCreate==true)
			{
				if(__TradingHaID==null)
				{
					__TradingHaID = new IdentType(this);
				}
			}
			return __TradingHaID;
		}
		set
		{
			__TradingHaID = value;
			if(__TradingHaID!=null)
			{
				__TradingHaID._DeserializeFixParents(this);
			}
		}
	}
	private IdentType __TradingHaID;

	[XmlElement(DataType="integer", Form=XmlSchemaForm.Qualified)]
	public string WalkingQuarters
	{
		get
		{
			if(_AltatecOpts.Filters.GetFilter == null)
			{
				return __WalkingQuarters;
			}
			return (string)_AltatecOpts.Filters.GetFilter(this, "WalkingQuarters", __WalkingQuarters);
		}
		set
		{
			object _filter = SetFilter(value, "WalkingQuarters");
			if(_filter!=null)
			{
				__WalkingQuarters = (string)_filter;
			}
		}
	}
	private string __WalkingQuarters;

	public string Dispensing
	{
		get
		{
			if(_AltatecOpts.Filters.GetFilter == null)
			{
				return __Dispensing;
			}
			return (string)_AltatecOpts.Filters.GetFilter(this, "Dispensing", __Dispensing);
		}
		set
		{
			object _filter = SetFilter(value, "Dispensing");
			if(_filter!=null)
			{
				__Dispensing = (string)_filter;
			}
		}
	}
	private string __Dispensing;

	[XmlElement(DataType="integer", Form=XmlSchemaForm.Qualified)]
	public string RuralMileage
	{
		get
		{
			if(_AltatecOpts.Filters.GetFilter == null)
			{
				return __RuralMileage;
			}
			return (string)_AltatecOpts.Filters.GetFilter(this, "RuralMileage", __RuralMileage);
		}
		set
		{
			object _filter = SetFilter(value, "RuralMileage");
			if(_filter!=null)
			{
				__RuralMileage = (string)_filter;
			}
		}
	}
	private string __RuralMileage;

	[XmlElement(DataType="integer", Form=XmlSchemaForm.Qualified)]
	public string DifficultQuarters
	{
		get
		{
			if(_AltatecOpts.Filters.GetFilter == null)
			{
				return __DifficultQuarters;
			}
			return (string)_AltatecOpts.Filters.GetFilter(this, "DifficultQuarters", __DifficultQuarters);
		}
		set
		{
			object _filter = SetFilter(value, "DifficultQuarters");
			if(_filter!=null)
			{
				__DifficultQuarters = (string)_filter;
			}
		}
	}
	private string __DifficultQuarters;

	public string ResidentialInstitute
	{
		get
		{
			if(_AltatecOpts.Filters.GetFilter == null)
			{
				return __ResidentialInstitute;
			}
			return (string)_AltatecOpts.Filters.GetFilter(this, "ResidentialInstitute", __ResidentialInstitute);
		}
		set
		{
			object _filter = SetFilter(value, "ResidentialInstitute");
			if(_filter!=null)
			{
				__ResidentialInstitute = (string)_filter;
			}
		}
	}
	private string __ResidentialInstitute;

	public string BlockedSpecial
	{
		get
		{
			if(_AltatecOpts.Filters.GetFilter == null)
			{
				return __BlockedSpecial;
			}
			return (string)_AltatecOpts.Filters.GetFilter(this, "BlockedSpecial", __BlockedSpecial);
		}
		set
		{
			object _filter = SetFilter(value, "BlockedSpecial");
			if(_filter!=null)
			{
				__BlockedSpecial = (string)_filter;
			}
		}
	}
	private string __BlockedSpecial;

	public string RecordsAt
	{
		get
		{
			if(_AltatecOpts.Filters.GetFilter == null)
			{
				return __RecordsAt;
			}
			return (string)_AltatecOpts.Filters.GetFilter(this, "RecordsAt", __RecordsAt);
		}
		set
		{
			object _filter = SetFilter(value, "RecordsAt");
			if(_filter!=null)
			{
				__RecordsAt = (string)_filter;
			}
		}
	}
	private string __RecordsAt;

	public string HospitalNumbers
	{
		get
		{
			if(_AltatecOpts.Filters.GetFilter == null)
			{
				return __HospitalNumbers;
			}
			return (string)_AltatecOpts.Filters.GetFilter(this, "HospitalNumbers", __HospitalNumbers);
		}
		set
		{
			object _filter = SetFilter(value, "HospitalNumbers");
			if(_filter!=null)
			{
				__HospitalNumbers = (string)_filter;
			}
		}
	}
	private string __HospitalNumbers;

	public string DeductedDate
	{
		get
		{
			if(_AltatecOpts.Filters.GetFilter == null)
			{
				return __DeductedDate;
			}
			return (string)_AltatecOpts.Filters.GetFilter(this, "DeductedDate", __DeductedDate);
		}
		set
		{
			object _filter = SetFilter(value, "DeductedDate");
			if(_filter!=null)
			{
				__DeductedDate = (string)_filter;
			}
		}
	}
	private string __DeductedDate;

	public string DateOfDeath
	{
		get
		{
			if(_AltatecOpts.Filters.GetFilter == null)
			{
				return __DateOfDeath;
			}
			return (string)_AltatecOpts.Filters.GetFilter(this, "DateOfDeath", __DateOfDeath);
		}
		set
		{
			object _filter = SetFilter(value, "DateOfDeath");
			if(_filter!=null)
			{
				__DateOfDeath = (string)_filter;
			}
		}
	}
	private string __DateOfDeath;

	public RegistrationTypeDead Dead
	{
		get
		{
			if(_AltatecOpts.Filters.GetFilter == null)
			{
				return __Dead;
			}
			return (RegistrationTypeDead)_AltatecOpts.Filters.GetFilter(this, "Dead", __Dead);
		}
		set
		{
			object _filter = SetFilter(value, "Dead");
			if(_filter!=null)
			{
				__Dead = (RegistrationTypeDead)_filter;
			}
			DeadSpecified = _filter!=null;
		}
	}
	private RegistrationTypeDead __Dead;

	[XmlIgnoreAttribute()]
	public bool DeadSpecified
	{
		get { return __DeadSpecified; }
		set { __DeadSpecified = value; }
	}
	private bool __DeadSpecified;

	public string DateAdded
	{
		get
		{
			if(_AltatecOpts.Filters.GetFilter == null)
			{
				return __DateAdded;
			}
			return (string)_AltatecOpts.Filters.GetFilter(this, "DateAdded", __DateAdded);
		}
		set
		{
			object _filter = SetFilter(value, "DateAdded");
			if(_filter!=null)
			{
				__DateAdded = (string)_filter;
			}
		}
	}
	private string __DateAdded;

	public string OldNhsNumber
	{
		get
		{
			if(_AltatecOpts.Filters.GetFilter == null)
			{
				return __OldNhsNumber;
			}
			return (string)_AltatecOpts.Filters.GetFilter(this, "OldNhsNumber", __OldNhsNumber);
		}
		set
		{
			object _filter = SetFilter(value, "OldNhsNumber");
			if(_filter!=null)
			{
				__OldNhsNumber = (string)_filter;
			}
		}
	}
	private string __OldNhsNumber;

	public string WorkTelephone
	{
		get
		{
			if(_AltatecOpts.Filters.GetFilter == null)
			{
				return __WorkTelephone;
			}
			return (string)_AltatecOpts.Filters.GetFilter(this, "WorkTelephone", __WorkTelephone);
		}
		set
		{
			object _filter = SetFilter(value, "WorkTelephone");
			if(_filter!=null)
			{
				__WorkTelephone = (string)_filter;
			}
		}
	}
	private string __WorkTelephone;

	public string Mobile
	{
		get
		{
			if(_AltatecOpts.Filters.GetFilter == null)
			{
				return __Mobile;
			}
			return (string)_AltatecOpts.Filters.GetFilter(this, "Mobile", __Mobile);
		}
		set
		{
			object _filter = SetFilter(value, "Mobile");
			if(_filter!=null)
			{
				__Mobile = (string)_filter;
			}
		}
	}
	private string __Mobile;

	public string Email
	{
		get
		{
			if(_AltatecOpts.Filters.GetFilter == null)
			{
				return __Email;
			}
			return (string)_AltatecOpts.Filters.GetFilter(this, "Email", __Email);
		}
		set
		{
			object _filter = SetFilter(value, "Email");
			if(_filter!=null)
			{
				__Email = (string)_filter;
			}
		}
	}
	private string __Email;

	[XmlElement("HomeAddress", Form=XmlSchemaForm.Qualified)]
	public AddressType HomeAddress
	{
		get
		{
			if(_AltatecOpts.DefaultCreate==true)
			{
				if(__HomeAddress==null)
				{
					__HomeAddress = new AddressType(this);
				}
			}
			return __HomeAddress;
		}
		set
		{
			__HomeAddress = value;
			if(__HomeAddress!=null)
			{
				__HomeAddress._DeserializeFixParents(this);
			}
		}
	}
	private AddressType __HomeAddress;

	public string HomeGP
	{
		get
		{
			if(_AltatecOpts.Filters.GetFilter == null)
			{
				return __HomeGP;
			}
			return (string)_AltatecOpts.Filters.GetFilter(this, "HomeGP", __HomeGP);
		}
		set
		{
			object _filter = SetFilter(value, "HomeGP");
			if(_filter!=null)
			{
				__HomeGP = (string)_filter;
			}
		}
	}
	private string __HomeGP;

	public string HomeGPCode
	{
		get
		{
			if(_AltatecOpts.Filters.GetFilter == null)
			{
				return __HomeGPCode;
			}
			return (string)_AltatecOpts.Filters.GetFilter(this, "HomeGPCode", __HomeGPCode);
		}
		set
		{
			object _filter = SetFilter(value, "HomeGPCode");
			if(_filter!=null)
			{
				__HomeGPCode = (string)_filter;
			}
		}
	}
	private string __HomeGPCode;

	public string CHINumber
	{
		get
		{
			if(_AltatecOpts.Filters.GetFilter == null)
			{
				return __CHINumber;
			}
			return (string)_AltatecOpts.Filters.GetFilter(this, "CHINumber", __CHINumber);
		}
		set
		{
			object _filter = SetFilter(value, "CHINumber");
			if(_filter!=null)
			{
				__CHINumber = (string)_filter;
			}
		}
	}
	private string __CHINumber;

	public string FootpathMiles
	{
		get
		{
			if(_AltatecOpts.Filters.GetFilter == null)
			{
				return __FootpathMiles;
			}
			return (string)_AltatecOpts.Filters.GetFilter(this, "FootpathMiles", __FootpathMiles);
		}
		set
		{
			object _filter = SetFilter(value, "FootpathMiles");
			if(_filter!=null)
			{
				__FootpathMiles = (string)_filter;
			}
		}
	}
	private string __FootpathMiles;

	public string WaterMiles
	{
		get
		{
			if(_AltatecOpts.Filters.GetFilter == null)
			{
				return __WaterMiles;
			}
			return (string)_AltatecOpts.Filters.GetFilter(this, "WaterMiles", __WaterMiles);
		}
		set
		{
			object _filter = SetFilter(value, "WaterMiles");
			if(_filter!=null)
			{
				__WaterMiles = (string)_filter;
			}
		}
	}
	private string __WaterMiles;

	public string ServiceType
	{
		get
		{
			if(_AltatecOpts.Filters.GetFilter == null)
			{
				return __ServiceType;
			}
			return (string)_AltatecOpts.Filters.GetFilter(this, "ServiceType", __ServiceType);
		}
		set
		{
			object _filter = SetFilter(value, "ServiceType");
			if(_filter!=null)
			{
				__ServiceType = (string)_filter;
			}
		}
	}
	private string __ServiceType;

	public string ServiceNumber
	{
		get
		{
			if(_AltatecOpts.Filters.GetFilter == null)
			{
				return __ServiceNumber;
			}
			return (string)_AltatecOpts.Filters.GetFilter(this, "ServiceNumber", __ServiceNumber);
		}
		set
		{
			object _filter = SetFilter(value, "ServiceNumber");
			if(_filter!=null)
			{
				__ServiceNumber = (string)_filter;
			}
		}
	}
	private string __ServiceNumber;

	[XmlArrayItem("CustomRegistrationEntry", IsNullable=false)]
	[XmlArray("CustomRegistrationFields")]
	public RegistrationTypeCustomRegistrationEntry[] _CustomRegistrationFields
	{
		get
		{
			return RegistrationTypeCustomRegistrationEntryCollection.ToArray(__CustomRegistrationFields);
		}
		set
		{
			__CustomRegistrationFields = RegistrationTypeCustomRegistrationEntryCollection.FromArray(value);
			if(__CustomRegistrationFields!=null)
			{
				__CustomRegistrationFields._DeserializeFixParents(this);
			}
		}
	}

	[XmlIgnoreAttribute()]
	public RegistrationTypeCustomRegistrationEntryCollection CustomRegistrationFields
	{
		get
		{
			if(__CustomRegistrationFields == null)
			{
				__CustomRegistrationFields = new RegistrationTypeCustomRegistrationEntryCollection(this);
			}
			return __CustomRegistrationFields;
		}
		set
		{
			__CustomRegistrationFields = value;
			if(__CustomRegistrationFields!=null)
			{
				__CustomRegistrationFields._DeserializeFixParents(this);
			}
		}
	}
	private RegistrationTypeCustomRegistrationEntryCollection __CustomRegistrationFields;

	public string GRONumber
	{
		get
		{
			if(_AltatecOpts.Filters.GetFilter == null)
			{
				return __GRONumber;
			}
			return (string)_AltatecOpts.Filters.GetFilter(this, "GRONumber", __GRONumber);
		}
		set
		{
			object _filter = SetFilter(value, "GRONumber");
			if(_filter!=null)
			{
				__GRONumber = (string)_filter;
			}
		}
	}
	private string __GRONumber;

	public string UPCINumber
	{
		get
		{
			if(_AltatecOpts.Filters.GetFilter == null)
			{
				return __UPCINumber;
			}
			return (string)_AltatecOpts.Filters.GetFilter(this, "UPCINumber", __UPCINumber);
		}
		set
		{
			object _filter = SetFilter(value, "UPCINumber");
			if(_filter!=null)
			{
				__UPCINumber = (string)_filter;
			}
		}
	}
	private string __UPCINumber;

	public string MaritalStatus
	{
		get
		{
			if(_AltatecOpts.Filters.GetFilter == null)
			{
				return __MaritalStatus;
			}
			return (string)_AltatecOpts.Filters.GetFilter(this, "MaritalStatus", __MaritalStatus);
		}
		set
		{
			object _filter = SetFilter(value, "MaritalStatus");
			if(_filter!=null)
			{
				__MaritalStatus = (string)_filter;
			}
		}
	}
	private string __MaritalStatus;

	public string MedicationReviewDate
	{
		get
		{
			if(_AltatecOpts.Filters.GetFilter == null)
			{
				return __MedicationReviewDate;
			}
			return (string)_AltatecOpts.Filters.GetFilter(this, "MedicationReviewDate", __MedicationReviewDate);
		}
		set
		{
			object _filter = SetFilter(value, "MedicationReviewDate");
			if(_filter!=null)
			{
				__MedicationReviewDate = (string)_filter;
			}
		}
	}
	private string __MedicationReviewDate;

	public string ExemptionExpiry
	{
		get
		{
			if(_AltatecOpts.Filters.GetFilter == null)
			{
				return __ExemptionExpiry;
			}
			return (string)_AltatecOpts.Filters.GetFilter(this, "ExemptionExpiry", __ExemptionExpiry);
		}
		set
		{
			object _filter = SetFilter(value, "ExemptionExpiry");
			if(_filter!=null)
			{
				__ExemptionExpiry = (string)_filter;
			}
		}
	}
	private string __ExemptionExpiry;

	public string ScreenMessage
	{
		get
		{
			if(_AltatecOpts.Filters.GetFilter == null)
			{
				return __ScreenMessage;
			}
			return (string)_AltatecOpts.Filters.GetFilter(this, "ScreenMessage", __ScreenMessage);
		}
		set
		{
			object _filter = SetFilter(value, "ScreenMessage");
			if(_filter!=null)
			{
				__ScreenMessage = (string)_filter;
			}
		}
	}
	private string __ScreenMessage;

	public string ReminderSent
	{
		get
		{
			if(_AltatecOpts.Filters.GetFilter == null)
			{
				return __ReminderSent;
			}
			return (string)_AltatecOpts.Filters.GetFilter(this, "ReminderSent", __ReminderSent);
		}
		set
		{
			object _filter = SetFilter(value, "ReminderSent");
			if(_filter!=null)
			{
				__ReminderSent = (string)_filter;
			}
		}
	}
	private string __ReminderSent;

	public string EthnicCode
	{
		get
		{
			if(_AltatecOpts.Filters.GetFilter == null)
			{
				return __EthnicCode;
			}
			return (string)_AltatecOpts.Filters.GetFilter(this, "EthnicCode", __EthnicCode);
		}
		set
		{
			object _filter = SetFilter(value, "EthnicCode");
			if(_filter!=null)
			{
				__EthnicCode = (string)_filter;
			}
		}
	}
	private string __EthnicCode;

	public override string Xml 
	{
		get 
		{
			return Altatec.MessageFramework.Xml.EmfXMLSerializer.ToXml(this, GetType());
		}
	}

	public static new RegistrationType FromXml(string Xml)
	{
		var val = (RegistrationType)Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(RegistrationType));
		val._DeserializeFixParents(null);
		return val;
	}

	public static new RegistrationType FromXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions)
	{
		var val = (RegistrationType)Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(RegistrationType));
		val._AltatecOpts = xmlOptions;
		val._DeserializeFixParents(null);
		return val;
	}

	public static RegistrationType FromLegacyXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions)
	{
		RegistrationType val = new RegistrationType(xmlOptions);
		Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, val);
		return val;
	}

	public static new RegistrationType FromLegacyXml(string Xml)
	{
		RegistrationType val = new RegistrationType(true, false);
		Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, val);
		return val;
	}

	public override void InitAttrs()
	{
		base.InitAttrs();
	}

	public override void ClearAttributes()
	{
		base.ClearAttributes();
		DeadSpecified = false;
	}

	public RegistrationType(Altatec.MessageFramework.Xml.IEmfXML parentObj): base(parentObj)
	{
		ClearAttributes();
		InitAttrs();
	}
	public RegistrationType(Altatec.MessageFramework.Xml.EmfXmlOptions opts): base(opts)
	{
		ClearAttributes();
		InitAttrs();
	}
	public RegistrationType() : base((Altatec.MessageFramework.Xml.IEmfXML)null)
	{
		ClearAttributes();
		InitAttrs();
	}

	public RegistrationType(bool DefaultCreate, bool DefaultAttributes): base((Altatec.MessageFramework.Xml.IEmfXML)null)
	{
		_AltatecOpts.DefaultCreate = DefaultCreate;
		_AltatecOpts.DefaultAttributes = DefaultAttributes;
		ClearAttributes();
		InitAttrs();
	}

	public override void _DeserializeFixParents(Altatec.MessageFramework.Xml.IEmfXML parentObj)
	{
		base._DeserializeFixParents(parentObj);
		if(__UsualGpID != null)
		{
			__UsualGpID._DeserializeFixParents(this);
		}
		if(__RegisteredGpID != null)
		{
			__RegisteredGpID._DeserializeFixParents(this);
		}
		if(__Address != null)
		{
			__Address._DeserializeFixParents(this);
		}
		if(__CustomRegistrationFields != null)
		{
			__CustomRegistrationFields._DeserializeFixParents(this);
		}
		if(__TradingHaID != null)
		{
			__TradingHaID._DeserializeFixParents(this);
		}
		if(__HomeAddress != null)
		{
			__HomeAddress._DeserializeFixParents(this);
		}
		if(_AltatecOpts.Filters.SetFilter != null)
		{
			if(DeadSpecified != false)
			{
				Dead = __Dead;
			}
			Title = __Title;
			FamilyName = __FamilyName;
			ExemptionExpiry = __ExemptionExpiry;
			ResidentialInstitute = __ResidentialInstitute;
			WalkingQuarters = __WalkingQuarters;
			MaritalStatus = __MaritalStatus;
			DeductedDate = __DeductedDate;
			DateOfBirth = __DateOfBirth;
			RuralMileage = __RuralMileage;
			Dispensing = __Dispensing;
			DateAdded = __DateAdded;
			HomeTelephone = __HomeTelephone;
			CHINumber = __CHINumber;
			BlockedSpecial = __BlockedSpecial;
			Email = __Email;
			HomeGP = __HomeGP;
			FootpathMiles = __FootpathMiles;
			DateOfDeath = __DateOfDeath;
			Sex = __Sex;
			FirstNames = __FirstNames;
			ReminderSent = __ReminderSent;
			RecordsAt = __RecordsAt;
			UPCINumber = __UPCINumber;
			GRONumber = __GRONumber;
			WaterMiles = __WaterMiles;
			OldNhsNumber = __OldNhsNumber;
			WorkTelephone = __WorkTelephone;
			Mobile = __Mobile;
			HospitalNumbers = __HospitalNumbers;
			ServiceType = __ServiceType;
			HomeGPCode = __HomeGPCode;
			PreviousNames = __PreviousNames;
			ServiceNumber = __ServiceNumber;
			EthnicCode = __EthnicCode;
			DifficultQuarters = __DifficultQuarters;
			ScreenMessage = __ScreenMessage;
			MedicationReviewDate = __MedicationReviewDate;
			CallingName = __CallingName;
			NhsNumber = __NhsNumber;
		}
	}
	public bool UPCINumber_IsDefined
	{
		get
		{
			return __UPCINumber != null;
		}
	}

	public bool DateOfDeath_IsDefined
	{
		get
		{
			return __DateOfDeath != null;
		}
	}

	public bool Sex_IsDefined
	{
		get
		{
			return __Sex != null;
		}
	}

	public bool NhsNumber_IsDefined
	{
		get
		{
			return __NhsNumber != null;
		}
	}

	public bool RecordsAt_IsDefined
	{
		get
		{
			return __RecordsAt != null;
		}
	}

	public bool WalkingQuarters_IsDefined
	{
		get
		{
			return __WalkingQuarters != null;
		}
	}

	public bool MedicationReviewDate_IsDefined
	{
		get
		{
			return __MedicationReviewDate != null;
		}
	}

	public bool HomeAddress_IsDefined
	{
		get
		{
			if(__HomeAddress == null)
				return false;
			if(__HomeAddress != null)
				return __HomeAddress._IsDefined();
			return true;
		}
	}

	public bool FamilyName_IsDefined
	{
		get
		{
			return __FamilyName != null;
		}
	}

	public bool RegisteredGpID_IsDefined
	{
		get
		{
			if(__RegisteredGpID == null)
				return false;
			if(__RegisteredGpID != null)
				return __RegisteredGpID._IsDefined();
			return true;
		}
	}

	public bool GRONumber_IsDefined
	{
		get
		{
			return __GRONumber != null;
		}
	}

	public bool FootpathMiles_IsDefined
	{
		get
		{
			return __FootpathMiles != null;
		}
	}

	public bool Address_IsDefined
	{
		get
		{
			if(__Address == null)
				return false;
			if(__Address != null)
				return __Address._IsDefined();
			return true;
		}
	}

	public bool UsualGpID_IsDefined
	{
		get
		{
			if(__UsualGpID == null)
				return false;
			if(__UsualGpID != null)
				return __UsualGpID._IsDefined();
			return true;
		}
	}

	public bool CHINumber_IsDefined
	{
		get
		{
			return __CHINumber != null;
		}
	}

	public bool MaritalStatus_IsDefined
	{
		get
		{
			return __MaritalStatus != null;
		}
	}

	public bool DateAdded_IsDefined
	{
		get
		{
			return __DateAdded != null;
		}
	}

	public bool DifficultQuarters_IsDefined
	{
		get
		{
			return __DifficultQuarters != null;
		}
	}

	public bool ResidentialInstitute_IsDefined
	{
		get
		{
			return __ResidentialInstitute != null;
		}
	}

	public bool TradingHaID_IsDefined
	{
		get
		{
			if(__TradingHaID == null)
				return false;
			if(__TradingHaID != null)
				return __TradingHaID._IsDefined();
			return true;
		}
	}

	public bool HospitalNumbers_IsDefined
	{
		get
		{
			return __HospitalNumbers != null;
		}
	}

	public bool PreviousNames_IsDefined
	{
		get
		{
			return __PreviousNames != null;
		}
	}

	public bool BlockedSpecial_IsDefined
	{
		get
		{
			return __BlockedSpecial != null;
		}
	}

	public bool EthnicCode_IsDefined
	{
		get
		{
			return __EthnicCode != null;
		}
	}

	public bool ReminderSent_IsDefined
	{
		get
		{
			return __ReminderSent != null;
		}
	}

	public bool FirstNames_IsDefined
	{
		get
		{
			return __FirstNames != null;
		}
	}

	public bool ServiceType_IsDefined
	{
		get
		{
			return __ServiceType != null;
		}
	}

	public bool ServiceNumber_IsDefined
	{
		get
		{
			return __ServiceNumber != null;
		}
	}

	public bool RuralMileage_IsDefined
	{
		get
		{
			return __RuralMileage != null;
		}
	}

	public bool ExemptionExpiry_IsDefined
	{
		get
		{
			return __ExemptionExpiry != null;
		}
	}

	public bool Dispensing_IsDefined
	{
		get
		{
			return __Dispensing != null;
		}
	}

	public bool Email_IsDefined
	{
		get
		{
			return __Email != null;
		}
	}

	public bool Mobile_IsDefined
	{
		get
		{
			return __Mobile != null;
		}
	}

	public bool Title_IsDefined
	{
		get
		{
			return __Title != null;
		}
	}

	public bool DateOfBirth_IsDefined
	{
		get
		{
			return __DateOfBirth != null;
		}
	}

	public bool WorkTelephone_IsDefined
	{
		get
		{
			return __WorkTelephone != null;
		}
	}

	public bool HomeTelephone_IsDefined
	{
		get
		{
			return __HomeTelephone != null;
		}
	}

	public bool DeductedDate_IsDefined
	{
		get
		{
			return __DeductedDate != null;
		}
	}

	public bool ScreenMessage_IsDefined
	{
		get
		{
			return __ScreenMessage != null;
		}
	}

	public bool HomeGP_IsDefined
	{
		get
		{
			return __HomeGP != null;
		}
	}

	public bool CustomRegistrationFields_IsDefined
	{
		get
		{
			if(__CustomRegistrationFields == null)
				return false;
			if(__CustomRegistrationFields != null)
				return __CustomRegistrationFields._IsDefined();
			return true;
		}
	}

	public bool WaterMiles_IsDefined
	{
		get
		{
			return __WaterMiles != null;
		}
	}

	public bool HomeGPCode_IsDefined
	{
		get
		{
			return __HomeGPCode != null;
		}
	}

	public bool OldNhsNumber_IsDefined
	{
		get
		{
			return __OldNhsNumber != null;
		}
	}

	public bool CallingName_IsDefined
	{
		get
		{
			return __CallingName != null;
		}
	}
}
}
