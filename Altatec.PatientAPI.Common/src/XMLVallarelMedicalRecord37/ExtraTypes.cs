using System;
using System.ComponentModel;
using System.Xml.Serialization;
using System.CodeDom.Compiler;
using System.Diagnostics;
using Altatec.MessageFramework.Xml;
namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37
{
	[SerializableAttribute()]
	[DebuggerStepThroughAttribute()]
	[XmlTypeAttribute(Namespace="http://www.vendor.example/recordopen/MedicalRecord")]
	[DesignerCategoryAttribute("code")]
	[GeneratedCodeAttribute("cxsc", "0.57.0.0")]
	public class AuthorType : EmfXmlBaseType
	{
		private IdentType __User;
		private System.String __SystemDate;
		[XmlElementAttribute("User", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public IdentType User
        {
            get
            {
                if (_AltatecOpts.DefaultCreate)
                {
                    if (__User == null)
                    {
                        __User = new IdentType (this);
                    }
                }
                return __User;
            }
            set
            {
				__User = value;
                if (__User != null) __User._DeserializeFixParents(this);
            }
        }
        public System.String SystemDate
        {
            get
            {
				if (_AltatecOpts.Filters.GetFilter == null) return (System.String) __SystemDate;
				return (System.String) _AltatecOpts.Filters.GetFilter(this, "SystemDate", __SystemDate);
            }
            set
            {
				object __x = SetFilter(value, "SystemDate");
				if (__x != null) __SystemDate = (System.String) __x;
            }
        }
		public virtual System.String Xml
		{ 
			get { return EmfXMLSerializer.ToXml(this, this.GetType()); }
		}
		public AuthorType() : base (null)
		{
			ClearAttributes();
			InitAttrs();
		}
		public AuthorType(IEmfXML parentObj) : base (parentObj)
		{
			ClearAttributes();
			InitAttrs();
		}
		public AuthorType(EmfXmlOptions opts) : base (opts)
		{
			ClearAttributes();
			InitAttrs();
		}
		public AuthorType(bool DefaultCreate, bool DefaultAttributes) : base (null)
		{
			_AltatecOpts.DefaultCreate = DefaultCreate;
			_AltatecOpts.DefaultAttributes = DefaultAttributes;
			ClearAttributes();
			InitAttrs();
		}
		public static AuthorType FromXml(System.String Xml)
		{
            AuthorType ret = (AuthorType)
				EmfXMLSerializer.FromXml(Xml, typeof(AuthorType));
			ret._DeserializeFixParents(null);
			return ret;
		}
		public static AuthorType FromXml (System.String Xml, EmfXmlOptions xmlOptions)
		{
			AuthorType ret = (AuthorType)
				EmfXMLSerializer.FromXml (Xml, typeof(AuthorType));
			ret._AltatecOpts = xmlOptions;
			ret._DeserializeFixParents(null);
			return ret;
		}
		public static AuthorType FromLegacyXml(System.String Xml, EmfXmlOptions xmlOptions)
		{
			AuthorType ret = new AuthorType(xmlOptions);
			EmfXMLSerializer.FromLegacyXml (Xml, ret);
			return ret;
		}
		public static AuthorType FromLegacyXml(System.String Xml)
		{
			AuthorType ret = new AuthorType(true, false);
			EmfXMLSerializer.FromLegacyXml (Xml, ret);
			return ret;
		}
		public override void InitAttrs()
		{
			base.InitAttrs();
		}
		public override void ClearAttributes()
		{
			base.ClearAttributes();
		} 
		public override void _DeserializeFixParents(IEmfXML parentObj)
		{
			base._DeserializeFixParents(parentObj);
			if (__User != null)	__User._DeserializeFixParents(this);
			if (_AltatecOpts.Filters.SetFilter != null)
			{
				SystemDate = __SystemDate;
			}
								
		}
		public bool SystemDate_IsDefined { get { return (__SystemDate != null); } }
		public bool User_IsDefined { get { if (__User == null) return false;
								else if (__User != null)
								return ((IEmfXML)__User)._IsDefined();
								else return true; } }
	} // End of class
	[SerializableAttribute()]
	[DebuggerStepThroughAttribute()]
	[XmlTypeAttribute(Namespace="http://www.vendor.example/recordopen/MedicalRecord")]
	[DesignerCategoryAttribute("code")]
	[GeneratedCodeAttribute("cxsc", "0.57.0.0")]
	public class StructuredIdentType : IdentType, IEmfXMLChoiceCheck
	{
		private System.Object __Item;
		private ItemChoiceType_StructuredIdentType_0 __ItemElementName;
		public void Item_Set_AgreedID(System.String value)
		{
			ItemElementName = ItemChoiceType_StructuredIdentType_0.AgreedID;
			Item = value;
		}
		[XmlIgnoreAttribute()]
		public System.String Item_GetAs_AgreedID
		{
			get
			{
				return (System.String)Item;
			}
		}
		[XmlIgnoreAttribute()]
		public bool Item_Is_AgreedID
		{
			get
			{
				if (Item_IsDefined && Item is System.String && ItemElementName == ItemChoiceType_StructuredIdentType_0.AgreedID) return true;
				return false;
			}
		}
		public void Item_Set_Name(System.String value)
		{
			ItemElementName = ItemChoiceType_StructuredIdentType_0.Name;
			Item = value;
		}
		[XmlIgnoreAttribute()]
		public System.String Item_GetAs_Name
		{
			get
			{
				return (System.String)Item;
			}
		}
		[XmlIgnoreAttribute()]
		public bool Item_Is_Name
		{
			get
			{
				if (Item_IsDefined && Item is System.String && ItemElementName == ItemChoiceType_StructuredIdentType_0.Name) return true;
				return false;
			}
		}
		public StructuredIdentTypeNationalCode Item_Create_NationalCode()
		{
			ItemElementName = ItemChoiceType_StructuredIdentType_0.NationalCode;
			StructuredIdentTypeNationalCode Item = new StructuredIdentTypeNationalCode(this);
			this.Item = Item;
			return Item;
		}
		public void Item_Set_NationalCode(StructuredIdentTypeNationalCode value)
		{
			ItemElementName = ItemChoiceType_StructuredIdentType_0.NationalCode;
			Item = value;
			value._DeserializeFixParents (this);
		}
		[XmlIgnoreAttribute()]
		public StructuredIdentTypeNationalCode Item_GetAs_NationalCode
		{
			get
			{
				return (StructuredIdentTypeNationalCode)Item;
			}
		}
		[XmlIgnoreAttribute()]
		public bool Item_Is_NationalCode
		{
			get
			{
				if (Item_IsDefined && Item is StructuredIdentTypeNationalCode && ItemElementName == ItemChoiceType_StructuredIdentType_0.NationalCode) return true;
				return false;
			}
		}
        [XmlElementAttribute("AgreedID", typeof(System.String), Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [XmlElementAttribute("Name", typeof(System.String), Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [XmlElementAttribute("NationalCode", typeof(StructuredIdentTypeNationalCode), Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [XmlChoiceIdentifierAttribute("ItemElementName")]
        public System.Object Item
        {
            get
            {
				if (_AltatecOpts.Filters.GetFilter == null) return __Item;
				return (System.Object) _AltatecOpts.Filters.GetFilter(this, "Item", __Item);
            }
            set
            {
				object __x = SetFilter(value, "Item");
				if (__x != null) __Item = (System.Object) __x;
            }
        }
        [XmlIgnoreAttribute()]
        public ItemChoiceType_StructuredIdentType_0 ItemElementName
        {
            get
            {
				if (_AltatecOpts.Filters.GetFilter == null) return __ItemElementName;
				return (ItemChoiceType_StructuredIdentType_0) _AltatecOpts.Filters.GetFilter(this, "ItemElementName", __ItemElementName);
            }
            set
            {
				object __x = SetFilter(value, "ItemElementName");
				if (__x != null) __ItemElementName = (ItemChoiceType_StructuredIdentType_0) __x;
            }
        }
		public override System.String Xml
		{ 
			get { return EmfXMLSerializer.ToXml(this, this.GetType()); }
		}
		public StructuredIdentType() : base ((IEmfXML)null)
		{
			ClearAttributes();
			InitAttrs();
		}
		public StructuredIdentType(IEmfXML parentObj) : base (parentObj)
		{
			ClearAttributes();
			InitAttrs();
		}
		public StructuredIdentType(EmfXmlOptions opts) : base (opts)
		{
			ClearAttributes();
			InitAttrs();
		}
		public StructuredIdentType(bool DefaultCreate, bool DefaultAttributes) : base ((IEmfXML)null)
		{
			_AltatecOpts.DefaultCreate = DefaultCreate;
			_AltatecOpts.DefaultAttributes = DefaultAttributes;
			ClearAttributes();
			InitAttrs();
		}
		public static StructuredIdentType FromXml(System.String Xml)
		{
            StructuredIdentType ret = (StructuredIdentType)
				EmfXMLSerializer.FromXml(Xml, typeof(StructuredIdentType));
			ret._DeserializeFixParents(null);
			return ret;
		}
		public static StructuredIdentType FromXml (System.String Xml, EmfXmlOptions xmlOptions)
		{
			StructuredIdentType ret = (StructuredIdentType)
				EmfXMLSerializer.FromXml (Xml, typeof(StructuredIdentType));
			ret._AltatecOpts = xmlOptions;
			ret._DeserializeFixParents(null);
			return ret;
		}
		public static StructuredIdentType FromLegacyXml(System.String Xml, EmfXmlOptions xmlOptions)
		{
			StructuredIdentType ret = new StructuredIdentType(xmlOptions);
			EmfXMLSerializer.FromLegacyXml (Xml, ret);
			return ret;
		}
		public static StructuredIdentType FromLegacyXml(System.String Xml)
		{
			StructuredIdentType ret = new StructuredIdentType(true, false);
			EmfXMLSerializer.FromLegacyXml (Xml, ret);
			return ret;
		}
		public override void InitAttrs()
		{
			base.InitAttrs();
		}
		public override void ClearAttributes()
		{
			base.ClearAttributes();
		} 
		public override void _DeserializeFixParents(IEmfXML parentObj)
		{
			base._DeserializeFixParents(parentObj);
			if (__Item != null) if (__Item is IEmfXML) ((IEmfXML)__Item)._DeserializeFixParents(this);
			if (_AltatecOpts.Filters.SetFilter != null)
			{
				if (!(__Item is IEmfXML)) Item = __Item;
				ItemElementName = __ItemElementName;
			}
								
		}
		public bool Item_IsDefined { get { return (__Item != null); } }
		public bool _ChoiceDoesElementExists(string elementName) { if (elementName == "Name") return true;
								else if (elementName == "AgreedID") return true;
								else if (elementName == "NationalCode") return true;
								else return false; }
		public object _ComplexChild(string elementName) { if (elementName == "NationalCode")
								return Item_Create_NationalCode();
								else return null; }
		public void _SetSimpleChild(string elementName, string elementValue) { if (elementName == "Name")
								Item_Set_Name(elementValue);
								if (elementName == "AgreedID")
								Item_Set_AgreedID(elementValue); }
	} // End of class
	[SerializableAttribute()]
	[DebuggerStepThroughAttribute()]
	[XmlTypeAttribute(AnonymousType=true, Namespace="http://www.vendor.example/recordopen/MedicalRecord")]
	[DesignerCategoryAttribute("code")]
	[GeneratedCodeAttribute("cxsc", "0.57.0.0")]
	public class StructuredIdentTypeNationalCode : EmfXmlBaseType
	{
		private System.String __CodeScheme;
		private System.String __Code;
        public System.String CodeScheme
        {
            get
            {
				if (_AltatecOpts.Filters.GetFilter == null) return (System.String) __CodeScheme;
				return (System.String) _AltatecOpts.Filters.GetFilter(this, "CodeScheme", __CodeScheme);
            }
            set
            {
				object __x = SetFilter(value, "CodeScheme");
				if (__x != null) __CodeScheme = (System.String) __x;
            }
        }
        public System.String Code
        {
            get
            {
				if (_AltatecOpts.Filters.GetFilter == null) return (System.String) __Code;
				return (System.String) _AltatecOpts.Filters.GetFilter(this, "Code", __Code);
            }
            set
            {
				object __x = SetFilter(value, "Code");
				if (__x != null) __Code = (System.String) __x;
            }
        }
		public virtual System.String Xml
		{ 
			get { return EmfXMLSerializer.ToXml(this, this.GetType()); }
		}
		public StructuredIdentTypeNationalCode() : base (null)
		{
			ClearAttributes();
			InitAttrs();
		}
		public StructuredIdentTypeNationalCode(IEmfXML parentObj) : base (parentObj)
		{
			ClearAttributes();
			InitAttrs();
		}
		public StructuredIdentTypeNationalCode(EmfXmlOptions opts) : base (opts)
		{
			ClearAttributes();
			InitAttrs();
		}
		public StructuredIdentTypeNationalCode(bool DefaultCreate, bool DefaultAttributes) : base (null)
		{
			_AltatecOpts.DefaultCreate = DefaultCreate;
			_AltatecOpts.DefaultAttributes = DefaultAttributes;
			ClearAttributes();
			InitAttrs();
		}
		public static StructuredIdentTypeNationalCode FromXml(System.String Xml)
		{
            StructuredIdentTypeNationalCode ret = (StructuredIdentTypeNationalCode)
				EmfXMLSerializer.FromXml(Xml, typeof(StructuredIdentTypeNationalCode));
			ret._DeserializeFixParents(null);
			return ret;
		}
		public static StructuredIdentTypeNationalCode FromXml (System.String Xml, EmfXmlOptions xmlOptions)
		{
			StructuredIdentTypeNationalCode ret = (StructuredIdentTypeNationalCode)
				EmfXMLSerializer.FromXml (Xml, typeof(StructuredIdentTypeNationalCode));
			ret._AltatecOpts = xmlOptions;
			ret._DeserializeFixParents(null);
			return ret;
		}
		public static StructuredIdentTypeNationalCode FromLegacyXml(System.String Xml, EmfXmlOptions xmlOptions)
		{
			StructuredIdentTypeNationalCode ret = new StructuredIdentTypeNationalCode(xmlOptions);
			EmfXMLSerializer.FromLegacyXml (Xml, ret);
			return ret;
		}
		public static StructuredIdentTypeNationalCode FromLegacyXml(System.String Xml)
		{
			StructuredIdentTypeNationalCode ret = new StructuredIdentTypeNationalCode(true, false);
			EmfXMLSerializer.FromLegacyXml (Xml, ret);
			return ret;
		}
		public override void InitAttrs()
		{
			base.InitAttrs();
		}
		public override void ClearAttributes()
		{
			base.ClearAttributes();
		}
		public override void _DeserializeFixParents(IEmfXML parentObj)
		{
			base._DeserializeFixParents(parentObj);
			if (_AltatecOpts.Filters.SetFilter != null)
			{
				CodeScheme = __CodeScheme;
				Code = __Code;
			}
								
		}
		public bool CodeScheme_IsDefined { get { return (__CodeScheme != null); } }
		public bool Code_IsDefined { get { return (__Code != null); } }
	} // End of class
	[SerializableAttribute()]
	[DebuggerStepThroughAttribute()]
	[XmlTypeAttribute(Namespace="http://www.vendor.example/recordopen/MedicalRecord")]
	[DesignerCategoryAttribute("code")]
	[GeneratedCodeAttribute("cxsc", "0.57.0.0")]
	public class TestRequestType : CodedItemBaseType
	{
		private System.String __Reference;
		private IdentType __RequestHeaderID;
		private System.String __SpecimenType;
		private StringCodeType __SpecimenTypeCode;
		private System.String __CollectionDate;
		private TestRequestTypeStatus __Status;
		private bool __StatusSpecified;
		private System.String __LastStatusDate;
		private IdentType __ResultsRef;
		private IdentTypeCollection __InvestigationRef;
		private System.String __ResultsDate;
        public System.String Reference
        {
            get
            {
				if (_AltatecOpts.Filters.GetFilter == null) return (System.String) __Reference;
				return (System.String) _AltatecOpts.Filters.GetFilter(this, "Reference", __Reference);
            }
            set
            {
				object __x = SetFilter(value, "Reference");
				if (__x != null) __Reference = (System.String) __x;
            }
        }
		[XmlElementAttribute("RequestHeaderID", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public IdentType RequestHeaderID
        {
            get
            {
                if (_AltatecOpts.DefaultCreate)
                {
                    if (__RequestHeaderID == null)
                    {
                        __RequestHeaderID = new IdentType (this);
                    }
                }
                return __RequestHeaderID;
            }
            set
            {
				__RequestHeaderID = value;
                if (__RequestHeaderID != null) __RequestHeaderID._DeserializeFixParents(this);
            }
        }
        public System.String SpecimenType
        {
            get
            {
				if (_AltatecOpts.Filters.GetFilter == null) return (System.String) __SpecimenType;
				return (System.String) _AltatecOpts.Filters.GetFilter(this, "SpecimenType", __SpecimenType);
            }
            set
            {
				object __x = SetFilter(value, "SpecimenType");
				if (__x != null) __SpecimenType = (System.String) __x;
            }
        }
		[XmlElementAttribute("SpecimenTypeCode", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public StringCodeType SpecimenTypeCode
        {
            get
            {
                if (_AltatecOpts.DefaultCreate)
                {
                    if (__SpecimenTypeCode == null)
                    {
                        __SpecimenTypeCode = new StringCodeType (this);
                    }
                }
                return __SpecimenTypeCode;
            }
            set
            {
				__SpecimenTypeCode = value;
                if (__SpecimenTypeCode != null) __SpecimenTypeCode._DeserializeFixParents(this);
            }
        }
        public System.String CollectionDate
        {
            get
            {
				if (_AltatecOpts.Filters.GetFilter == null) return (System.String) __CollectionDate;
				return (System.String) _AltatecOpts.Filters.GetFilter(this, "CollectionDate", __CollectionDate);
            }
            set
            {
				object __x = SetFilter(value, "CollectionDate");
				if (__x != null) __CollectionDate = (System.String) __x;
            }
        }
        public TestRequestTypeStatus Status
        {
            get
            {
				if (_AltatecOpts.Filters.GetFilter == null) return (TestRequestTypeStatus) __Status;
				return (TestRequestTypeStatus) _AltatecOpts.Filters.GetFilter(this, "Status", __Status);
            }
            set
            {
				object __x = SetFilter(value, "Status");
				if (__x != null) __Status = (TestRequestTypeStatus) __x;
				StatusSpecified = (__x != null);
            }
        }
		[XmlIgnoreAttribute()]
		public bool StatusSpecified
		{ get { return __StatusSpecified; } set { __StatusSpecified = value; } }
        public System.String LastStatusDate
        {
            get
            {
				if (_AltatecOpts.Filters.GetFilter == null) return (System.String) __LastStatusDate;
				return (System.String) _AltatecOpts.Filters.GetFilter(this, "LastStatusDate", __LastStatusDate);
            }
            set
            {
				object __x = SetFilter(value, "LastStatusDate");
				if (__x != null) __LastStatusDate = (System.String) __x;
            }
        }
		[XmlElementAttribute("ResultsRef", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public IdentType ResultsRef
        {
            get
            {
                if (_AltatecOpts.DefaultCreate)
                {
                    if (__ResultsRef == null)
                    {
                        __ResultsRef = new IdentType (this);
                    }
                }
                return __ResultsRef;
            }
            set
            {
				__ResultsRef = value;
                if (__ResultsRef != null) __ResultsRef._DeserializeFixParents(this);
            }
        }
		[XmlElementAttribute("InvestigationRef", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		public IdentType[] _InvestigationRef
		{
			get
			{
				return IdentTypeCollection.ToArray (__InvestigationRef);
			}
			set
			{
				__InvestigationRef = IdentTypeCollection.FromArray(value);
                if (__InvestigationRef != null) __InvestigationRef._DeserializeFixParents(this);
			}
		}
		[XmlIgnoreAttribute()]
		public IdentTypeCollection InvestigationRef
		{
			get
			{
				if (__InvestigationRef == null) __InvestigationRef = new IdentTypeCollection(this);
				return __InvestigationRef;
			}
			set
			{
				__InvestigationRef = value;
                if (__InvestigationRef != null) __InvestigationRef._DeserializeFixParents(this);
			}
		}
        public System.String ResultsDate
        {
            get
            {
				if (_AltatecOpts.Filters.GetFilter == null) return (System.String) __ResultsDate;
				return (System.String) _AltatecOpts.Filters.GetFilter(this, "ResultsDate", __ResultsDate);
            }
            set
            {
				object __x = SetFilter(value, "ResultsDate");
				if (__x != null) __ResultsDate = (System.String) __x;
            }
        }
		public override System.String Xml
		{ 
			get { return EmfXMLSerializer.ToXml(this, this.GetType()); }
		}
		public TestRequestType() : base ((IEmfXML)null)
		{
			ClearAttributes();
			InitAttrs();
		}
		public TestRequestType(IEmfXML parentObj) : base (parentObj)
		{
			ClearAttributes();
			InitAttrs();
		}
		public TestRequestType(EmfXmlOptions opts) : base (opts)
		{
			ClearAttributes();
			InitAttrs();
		}
		public TestRequestType(bool DefaultCreate, bool DefaultAttributes) : base ((IEmfXML)null)
		{
			_AltatecOpts.DefaultCreate = DefaultCreate;
			_AltatecOpts.DefaultAttributes = DefaultAttributes;
			ClearAttributes();
			InitAttrs();
		}
		public static TestRequestType FromXml(System.String Xml)
		{
            TestRequestType ret = (TestRequestType)
				EmfXMLSerializer.FromXml(Xml, typeof(TestRequestType));
			ret._DeserializeFixParents(null);
			return ret;
		}
		public static TestRequestType FromXml (System.String Xml, EmfXmlOptions xmlOptions)
		{
			TestRequestType ret = (TestRequestType)
				EmfXMLSerializer.FromXml (Xml, typeof(TestRequestType));
			ret._AltatecOpts = xmlOptions;
			ret._DeserializeFixParents(null);
			return ret;
		}
		public static TestRequestType FromLegacyXml(System.String Xml, EmfXmlOptions xmlOptions)
		{
			TestRequestType ret = new TestRequestType(xmlOptions);
			EmfXMLSerializer.FromLegacyXml (Xml, ret);
			return ret;
		}
		public static TestRequestType FromLegacyXml(System.String Xml)
		{
			TestRequestType ret = new TestRequestType(true, false);
			EmfXMLSerializer.FromLegacyXml (Xml, ret);
			return ret;
		}
		public override void InitAttrs()
		{
			base.InitAttrs();
		}
		[XmlIgnoreAttribute()]
		public System.String StatusStringRep
		{ 
		  get { return EmfEnum.XMLString( Status ); } 
		  set { Status = (TestRequestTypeStatus)EmfEnum.Parse(typeof(TestRequestTypeStatus), value); }
		}
		public override void ClearAttributes()
		{
			base.ClearAttributes();
			StatusSpecified = false;
		}
		public override void _DeserializeFixParents(IEmfXML parentObj)
		{
			base._DeserializeFixParents(parentObj);
			if (__RequestHeaderID != null) __RequestHeaderID._DeserializeFixParents(this);
			if (__SpecimenTypeCode != null) __SpecimenTypeCode._DeserializeFixParents(this);
			if (__ResultsRef != null) __ResultsRef._DeserializeFixParents(this);
			if (__InvestigationRef != null) __InvestigationRef._DeserializeFixParents(this);
			if (_AltatecOpts.Filters.SetFilter != null)
			{
				if (StatusSpecified) Status = __Status;
				ResultsDate = __ResultsDate;
				SpecimenType = __SpecimenType;
				CollectionDate = __CollectionDate;
				Reference = __Reference;
				LastStatusDate = __LastStatusDate;
			}
								
		}
		public bool LastStatusDate_IsDefined { get { return (__LastStatusDate != null); } }
		public bool SpecimenTypeCode_IsDefined { get { if (__SpecimenTypeCode == null) return false;
								else if (__SpecimenTypeCode != null)
								return ((IEmfXML)__SpecimenTypeCode)._IsDefined();
								else return true; } }
		public bool SpecimenType_IsDefined { get { return (__SpecimenType != null); } }
		public bool InvestigationRef_IsDefined { get { if (__InvestigationRef == null) return false;
								else if (__InvestigationRef != null)
								return ((IEmfXML)__InvestigationRef)._IsDefined();
								else return true; } }
		public bool ResultsDate_IsDefined { get { return (__ResultsDate != null); } }
		public bool RequestHeaderID_IsDefined { get { if (__RequestHeaderID == null) return false;
								else if (__RequestHeaderID != null)
								return ((IEmfXML)__RequestHeaderID)._IsDefined();
								else return true; } }
		public bool CollectionDate_IsDefined { get { return (__CollectionDate != null); } }
		public bool ResultsRef_IsDefined { get { if (__ResultsRef == null) return false;
								else if (__ResultsRef != null)
								return ((IEmfXML)__ResultsRef)._IsDefined();
								else return true; } }
		public bool Reference_IsDefined { get { return (__Reference != null); } }

	} // End of class
} // End of namespace
