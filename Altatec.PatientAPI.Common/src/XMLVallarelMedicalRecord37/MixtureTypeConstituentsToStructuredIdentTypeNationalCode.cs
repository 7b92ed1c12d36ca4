using Altatec.MessageFramework.Xml;
using System;
namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37
{
	[System.Serializable]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
	public class MixtureTypeConstituents : Altatec.MessageFramework.Xml.EmfXmlBaseType
	{
		private IntegerCodeType __PreparationID;
		private string __StrengthQuantity;
		[System.Xml.Serialization.XmlElementAttribute("PreparationID", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		public IntegerCodeType PreparationID
		{
			
			get {
				if (this._AltatecOpts.DefaultCreate)
				{
					if (__PreparationID == null)
					{
						__PreparationID = new IntegerCodeType(this);
					}
				}
				return __PreparationID;
			}
			set {
				__PreparationID = value;
				if (__PreparationID != null)
				{
					__PreparationID._DeserializeFixParents(this);
				}
			}
		}
		
		
		public string StrengthQuantity 
		{
			
			get {
				if (base._AltatecOpts.Filters.GetFilter == null)
				{
					return __StrengthQuantity;
				}
				else
				{
					return (string)base._AltatecOpts.Filters.GetFilter(this, "StrengthQuantity", __StrengthQuantity);
				}
			
			}
			
			set {
				object v;
				v = base.SetFilter(value, "StrengthQuantity");;
				if ((v != null))
				{
					__StrengthQuantity = ((string)(v));
				}
			
			}
			
		} 
		
		public virtual string Xml
		{
			get
			{
				return EmfXMLSerializer.ToXml(this, this.GetType());
			}
		}
		
		public static MixtureTypeConstituents FromXml(string Xml)
		{
			MixtureTypeConstituents x = ((MixtureTypeConstituents)(EmfXMLSerializer.FromXml(Xml, typeof(MixtureTypeConstituents))));
			x._DeserializeFixParents(null);
			return x;
		}
		
		public static MixtureTypeConstituents FromXml(string Xml, EmfXmlOptions xmlOptions)
		{
			MixtureTypeConstituents x = ((MixtureTypeConstituents)(EmfXMLSerializer.FromXml(Xml, typeof(MixtureTypeConstituents))));
			x._AltatecOpts = xmlOptions;
			x._DeserializeFixParents(null);
			return x;
		}
		
		public static MixtureTypeConstituents FromLegacyXml(string Xml, EmfXmlOptions xmlOptions)
		{
			MixtureTypeConstituents o = new MixtureTypeConstituents(xmlOptions);
			EmfXMLSerializer.FromLegacyXml(Xml, o);
			return o;
		}
		
		public static MixtureTypeConstituents FromLegacyXml(string Xml)
		{
			MixtureTypeConstituents o = new MixtureTypeConstituents(true, false);
			EmfXMLSerializer.FromLegacyXml(Xml, o);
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
		
		public MixtureTypeConstituents(IEmfXML parentObj) : 
				base(parentObj)
		{
			ClearAttributes();
			InitAttrs();
		}
		
		public MixtureTypeConstituents(EmfXmlOptions opts) : 
				base(opts)
		{
			ClearAttributes();
			InitAttrs();
		}
		
		public MixtureTypeConstituents() : 
				base(null)
		{
			ClearAttributes();
			InitAttrs();
		}
		
		public MixtureTypeConstituents(bool DefaultCreate, bool DefaultAttributes) : 
				base(null)
		{
			this._AltatecOpts.DefaultCreate = DefaultCreate;
			this._AltatecOpts.DefaultAttributes = DefaultAttributes;
			ClearAttributes();
			InitAttrs();
		}
		
		//DeserializeFixParents is used to traverse our Xml tree setting parents
		//which are useful so we can do things like traverse upwards.
		public override void _DeserializeFixParents(IEmfXML parentObj)
		{
			base._DeserializeFixParents(parentObj);
			if (__PreparationID != null)
			{
				__PreparationID._DeserializeFixParents(this);
			}
			if (this._AltatecOpts.Filters.SetFilter != null)
			{
				this.StrengthQuantity = __StrengthQuantity;
			}
		}
		
		public bool PreparationID_IsDefined
		{
			get
			{
				if (__PreparationID == null)
					return false;
				if (__PreparationID != null)
					return ((IEmfXML)__PreparationID)._IsDefined();
				else
					return true;
			}
		}
		
		public bool StrengthQuantity_IsDefined
		{
			get
			{
				return !(__StrengthQuantity == null);
			}
		}
	}
}
namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37
{
	[System.Serializable]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	public class AuthorType : Altatec.MessageFramework.Xml.EmfXmlBaseType
	{
		private IdentType __User;
		private string __SystemDate;
		[System.Xml.Serialization.XmlElementAttribute("User", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		public IdentType User
		{
			
			get {
				if (this._AltatecOpts.DefaultCreate)
				{
					if (__User == null)
					{
						__User = new IdentType(this);
					}
				}
				return __User;
			}
			set {
				__User = value;
				if (__User != null)
				{
					__User._DeserializeFixParents(this);
				}
			}
		}
		
		
		public string SystemDate 
		{
			
			get {
				if (base._AltatecOpts.Filters.GetFilter == null)
				{
					return __SystemDate;
				}
				else
				{
					return (string)base._AltatecOpts.Filters.GetFilter(this, "SystemDate", __SystemDate);
				}
			
			}
			
			set {
				object v;
				v = base.SetFilter(value, "SystemDate");;
				if ((v != null))
				{
					__SystemDate = ((string)(v));
				}
			
			}
			
		} 
		
		public virtual string Xml
		{
			get
			{
				return EmfXMLSerializer.ToXml(this, this.GetType());
			}
		}
		
		public static AuthorType FromXml(string Xml)
		{
			AuthorType x = ((AuthorType)(EmfXMLSerializer.FromXml(Xml, typeof(AuthorType))));
			x._DeserializeFixParents(null);
			return x;
		}
		
		public static AuthorType FromXml(string Xml, EmfXmlOptions xmlOptions)
		{
			AuthorType x = ((AuthorType)(EmfXMLSerializer.FromXml(Xml, typeof(AuthorType))));
			x._AltatecOpts = xmlOptions;
			x._DeserializeFixParents(null);
			return x;
		}
		
		public static AuthorType FromLegacyXml(string Xml, EmfXmlOptions xmlOptions)
		{
			AuthorType o = new AuthorType(xmlOptions);
			EmfXMLSerializer.FromLegacyXml(Xml, o);
			return o;
		}
		
		public static AuthorType FromLegacyXml(string Xml)
		{
			AuthorType o = new AuthorType(true, false);
			EmfXMLSerializer.FromLegacyXml(Xml, o);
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
		
		public AuthorType(IEmfXML parentObj) : 
				base(parentObj)
		{
			ClearAttributes();
			InitAttrs();
		}
		
		public AuthorType(EmfXmlOptions opts) : 
				base(opts)
		{
			ClearAttributes();
			InitAttrs();
		}
		
		public AuthorType() : 
				base(null)
		{
			ClearAttributes();
			InitAttrs();
		}
		
		public AuthorType(bool DefaultCreate, bool DefaultAttributes) : 
				base(null)
		{
			this._AltatecOpts.DefaultCreate = DefaultCreate;
			this._AltatecOpts.DefaultAttributes = DefaultAttributes;
			ClearAttributes();
			InitAttrs();
		}
		
		//DeserializeFixParents is used to traverse our Xml tree setting parents
		//which are useful so we can do things like traverse upwards.
		public override void _DeserializeFixParents(IEmfXML parentObj)
		{
			base._DeserializeFixParents(parentObj);
			if (__User != null)
			{
				__User._DeserializeFixParents(this);
			}
			if (this._AltatecOpts.Filters.SetFilter != null)
			{
				this.SystemDate = __SystemDate;
			}
		}
		
		public bool SystemDate_IsDefined
		{
			get
			{
				return !(__SystemDate == null);
			}
		}
		
		public bool User_IsDefined
		{
			get
			{
				if (__User == null)
					return false;
				if (__User != null)
					return ((IEmfXML)__User)._IsDefined();
				else
					return true;
			}
		}
	}
}
namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37
{
	[System.Serializable]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
	public class StructuredIdentType : IdentType, IEmfXMLChoiceCheck
	{
		private object __Item;
		private ItemChoiceType_StructuredIdentType_0 __ItemElementName;
		
		public void Item_Set_AgreedID(string value)
		{
			this.ItemElementName = ItemChoiceType_StructuredIdentType_0.AgreedID;
			this.Item = value;
		}
		
		[System.Xml.Serialization.XmlIgnore()]
		public string Item_GetAs_AgreedID
		{
			get
			{
				return ((string)(this.Item));
			}
		}
		
		[System.Xml.Serialization.XmlIgnore()]
		public bool Item_Is_AgreedID
		{
			get
			{
				if (Item_IsDefined)
				{
					if ((this.Item is string))
					{
						if ((this.ItemElementName == ItemChoiceType_StructuredIdentType_0.AgreedID))
						{
							return true;
						}
					}
				}
				return false;
			}
		}
		
		public void Item_Set_Name(string value)
		{
			this.ItemElementName = ItemChoiceType_StructuredIdentType_0.Name;
			this.Item = value;
		}
		
		[System.Xml.Serialization.XmlIgnore()]
		public string Item_GetAs_Name
		{
			get
			{
				return ((string)(this.Item));
			}
		}
		
		[System.Xml.Serialization.XmlIgnore()]
		public bool Item_Is_Name
		{
			get
			{
				if (Item_IsDefined)
				{
					if ((this.Item is string))
					{
						if ((this.ItemElementName == ItemChoiceType_StructuredIdentType_0.Name))
						{
							return true;
						}
					}
				}
				return false;
			}
		}
		
		public StructuredIdentTypeNationalCode Item_Create_NationalCode()
		{
			this.ItemElementName = ItemChoiceType_StructuredIdentType_0.NationalCode;
			StructuredIdentTypeNationalCode n = new StructuredIdentTypeNationalCode(this);
			this.Item = n;
			return n;
		}
		
		public void Item_Set_NationalCode(StructuredIdentTypeNationalCode value)
		{
			this.ItemElementName = ItemChoiceType_StructuredIdentType_0.NationalCode;
			this.Item = value;
			value._DeserializeFixParents(this);
		}
		
		[System.Xml.Serialization.XmlIgnore()]
		public StructuredIdentTypeNationalCode Item_GetAs_NationalCode
		{
			get
			{
				return ((StructuredIdentTypeNationalCode)(this.Item));
			}
		}
		
		[System.Xml.Serialization.XmlIgnore()]
		public bool Item_Is_NationalCode
		{
			get
			{
				if (Item_IsDefined)
				{
					if ((this.Item is StructuredIdentTypeNationalCode))
					{
						if ((this.ItemElementName == ItemChoiceType_StructuredIdentType_0.NationalCode))
						{
							return true;
						}
					}
				}
				return false;
			}
		}
		
		[System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemElementName")]
		[System.Xml.Serialization.XmlElementAttribute("AgreedID", typeof(string), Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[System.Xml.Serialization.XmlElementAttribute("Name", typeof(string), Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[System.Xml.Serialization.XmlElementAttribute("NationalCode", typeof(StructuredIdentTypeNationalCode), Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		public object Item
		{
			
			get {
				if (base._AltatecOpts.Filters.GetFilter == null)
				{
					return __Item;
				}
				else
				{
					return base._AltatecOpts.Filters.GetFilter(this, "Item", __Item);
				}
			
			}
			
			set {
				object v;
				v = base.SetFilter(value, "Item");;
				if ((v != null))
				{
					__Item = v;
				}
			
			}
			
		} 
		
		[System.Xml.Serialization.XmlIgnore()]
		public ItemChoiceType_StructuredIdentType_0 ItemElementName
		{
			
			get {
				if (base._AltatecOpts.Filters.GetFilter == null)
				{
					return __ItemElementName;
				}
				else
				{
					return (ItemChoiceType_StructuredIdentType_0)base._AltatecOpts.Filters.GetFilter(this, "ItemElementName", __ItemElementName);
				}
			
			}
			
			set {
				object v;
				v = base.SetFilter(value, "ItemElementName");;
				if ((v != null))
				{
					__ItemElementName = ((ItemChoiceType_StructuredIdentType_0)(v));
				}
			
			}
			
		}
		
		public override string Xml
		{
			get
			{
				return EmfXMLSerializer.ToXml(this, this.GetType());
			}
		}
		
		public static StructuredIdentType FromXml(string Xml)
		{
			StructuredIdentType x = ((StructuredIdentType)(EmfXMLSerializer.FromXml(Xml, typeof(StructuredIdentType))));
			x._DeserializeFixParents(null);
			return x;
		}
		
		public static StructuredIdentType FromXml(string Xml, EmfXmlOptions xmlOptions)
		{
			StructuredIdentType x = ((StructuredIdentType)(EmfXMLSerializer.FromXml(Xml, typeof(StructuredIdentType))));
			x._AltatecOpts = xmlOptions;
			x._DeserializeFixParents(null);
			return x;
		}
		
		public static StructuredIdentType FromLegacyXml(string Xml, EmfXmlOptions xmlOptions)
		{
			StructuredIdentType o = new StructuredIdentType(xmlOptions);
			EmfXMLSerializer.FromLegacyXml(Xml, o);
			return o;
		}
		
		public static StructuredIdentType FromLegacyXml(string Xml)
		{
			StructuredIdentType o = new StructuredIdentType(true, false);
			EmfXMLSerializer.FromLegacyXml(Xml, o);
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
		
		public StructuredIdentType(IEmfXML parentObj) : 
				base(parentObj)
		{
			ClearAttributes();
			InitAttrs();
		}
		
		public StructuredIdentType(EmfXmlOptions opts) : 
				base(opts)
		{
			ClearAttributes();
			InitAttrs();
		}
		
		public StructuredIdentType() : 
				base((IEmfXML)null)
		{
			ClearAttributes();
			InitAttrs();
		}
		
		public StructuredIdentType(bool DefaultCreate, bool DefaultAttributes) : 
				base((IEmfXML)null)
		{
			this._AltatecOpts.DefaultCreate = DefaultCreate;
			this._AltatecOpts.DefaultAttributes = DefaultAttributes;
			ClearAttributes();
			InitAttrs();
		}
		
		//DeserializeFixParents is used to traverse our Xml tree setting parents
		//which are useful so we can do things like traverse upwards.
		public override void _DeserializeFixParents(IEmfXML parentObj)
		{
			base._DeserializeFixParents(parentObj);
			if (__Item != null)
			{
				if ((__Item is IEmfXML))
				{
					((IEmfXML)(__Item))._DeserializeFixParents(this);
				}
			}
			if (this._AltatecOpts.Filters.SetFilter != null)
			{
				if ((__Item is IEmfXML))
				{
				}
				else
				{
					this.Item = __Item;
				}
				this.ItemElementName = __ItemElementName;
			}
		}
		
		public bool Item_IsDefined
		{
			get
			{
				return !(__Item == null);
			}
		}
		
		//Used to check if an element exists:
		public bool _ChoiceDoesElementExists(string elementName)
		{
			if ((elementName == "Name"))
			{
				return true;
			}
			if ((elementName == "AgreedID"))
			{
				return true;
			}
			if ((elementName == "NationalCode"))
			{
				return true;
			}
			return false;
		}
		
		public object _ComplexChild(string elementName)
		{
			if ((elementName == "NationalCode"))
			{
				return this.Item_Create_NationalCode();
			}
			return null;
		}
		
		public void _SetSimpleChild(string elementName, string elementValue)
		{
			if ((elementName == "Name"))
			{
				this.Item_Set_Name(elementValue);
			}
			if ((elementName == "AgreedID"))
			{
				this.Item_Set_AgreedID(elementValue);
			}
		}
	}
}
namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37
{
	[System.Serializable()]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	public class StructuredIdentTypeNationalCode : Altatec.MessageFramework.Xml.EmfXmlBaseType
	{
		private string __CodeScheme;
		private string __Code;
		public string CodeScheme 
		{
			
			get {
				if (base._AltatecOpts.Filters.GetFilter == null)
				{
					return __CodeScheme;
				}
				else
				{
					return (string)base._AltatecOpts.Filters.GetFilter(this, "CodeScheme", __CodeScheme);
				}
			
			}
			
			set {
				object v;
				v = base.SetFilter(value, "CodeScheme");;
				if ((v != null))
				{
					__CodeScheme = ((string)(v));
				}
			
			}
			
		} 
		
		
		public string Code 
		{
			
			get {
				if (base._AltatecOpts.Filters.GetFilter == null)
				{
					return __Code;
				}
				else
				{
					return (string)base._AltatecOpts.Filters.GetFilter(this, "Code", __Code);
				}
			
			}
			
			set {
				object v;
				v = base.SetFilter(value, "Code");;
				if ((v != null))
				{
					__Code = ((string)(v));
				}
			
			}
			
		} 
		
		public virtual string Xml
		{
			get
			{
				return EmfXMLSerializer.ToXml(this, this.GetType());
			}
		}
		
		public static StructuredIdentTypeNationalCode FromXml(string Xml)
		{
			StructuredIdentTypeNationalCode x = ((StructuredIdentTypeNationalCode)(EmfXMLSerializer.FromXml(Xml, typeof(StructuredIdentTypeNationalCode))));
			x._DeserializeFixParents(null);
			return x;
		}
		
		public static StructuredIdentTypeNationalCode FromXml(string Xml, EmfXmlOptions xmlOptions)
		{
			StructuredIdentTypeNationalCode x = ((StructuredIdentTypeNationalCode)(EmfXMLSerializer.FromXml(Xml, typeof(StructuredIdentTypeNationalCode))));
			x._AltatecOpts = xmlOptions;
			x._DeserializeFixParents(null);
			return x;
		}
		
		public static StructuredIdentTypeNationalCode FromLegacyXml(string Xml, EmfXmlOptions xmlOptions)
		{
			StructuredIdentTypeNationalCode o = new StructuredIdentTypeNationalCode(xmlOptions);
			EmfXMLSerializer.FromLegacyXml(Xml, o);
			return o;
		}
		
		public static StructuredIdentTypeNationalCode FromLegacyXml(string Xml)
		{
			StructuredIdentTypeNationalCode o = new StructuredIdentTypeNationalCode(true, false);
			EmfXMLSerializer.FromLegacyXml(Xml, o);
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
		
		public StructuredIdentTypeNationalCode(IEmfXML parentObj) : 
				base(parentObj)
		{
			ClearAttributes();
			InitAttrs();
		}
		
		public StructuredIdentTypeNationalCode(EmfXmlOptions opts) : 
				base(opts)
		{
			ClearAttributes();
			InitAttrs();
		}
		
		public StructuredIdentTypeNationalCode() : 
				base(null)
		{
			ClearAttributes();
			InitAttrs();
		}
		
		public StructuredIdentTypeNationalCode(bool DefaultCreate, bool DefaultAttributes) : 
				base(null)
		{
			this._AltatecOpts.DefaultCreate = DefaultCreate;
			this._AltatecOpts.DefaultAttributes = DefaultAttributes;
			ClearAttributes();
			InitAttrs();
		}
		
		//DeserializeFixParents is used to traverse our Xml tree setting parents
		//which are useful so we can do things like traverse upwards.
		public override void _DeserializeFixParents(IEmfXML parentObj)
		{
			base._DeserializeFixParents(parentObj);
			if (this._AltatecOpts.Filters.SetFilter != null)
			{
				this.CodeScheme = __CodeScheme;
				this.Code = __Code;
			}
		}
		
		//Accessors for optional data
		public bool CodeScheme_IsDefined
		{
			get
			{
				return !(__CodeScheme == null);
			}
		}
		
		public bool Code_IsDefined
		{
			get
			{
				return !(__Code == null);
			}
		}
	}
}
