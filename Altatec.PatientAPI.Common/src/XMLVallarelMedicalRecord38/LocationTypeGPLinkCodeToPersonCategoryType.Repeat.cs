using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Schema;
using System.Xml.Serialization;

using Altatec.MessageFramework.Xml;

namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38
	{
	[GeneratedCodeAttribute("cxsc", "0.57.0.0")]
	[DebuggerStepThroughAttribute]
	[DesignerCategoryAttribute("code")]
	[SerializableAttribute]
	[XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.vendor.example/open/MedicalRecord")]
	public class LocationTypeGPLinkCode : IdentType
		{
		private string __LinkCode;

		public string LinkCode
			{
			get
				{
				if(_AltatecOpts.Filters.GetFilter == null)
					return __LinkCode;
				else
					return (string) _AltatecOpts.Filters.GetFilter(this, "LinkCode", __LinkCode);
				}
			set
				{
					object objRes = this.SetFilter(value, "LinkCode");
					if(objRes != null)
						__LinkCode = (string) objRes;
				}
			}

		public override string Xml
			{
			get
				{ return EmfXMLSerializer.ToXml((IEmfXML) this, this.GetType()); }
			}

		public static LocationTypeGPLinkCode FromXml(string Xml)
			{
			LocationTypeGPLinkCode __res = ((LocationTypeGPLinkCode) EmfXMLSerializer.FromXml(Xml, typeof(LocationTypeGPLinkCode)));
			__res._DeserializeFixParents(null);

			return __res;
			}

		public static LocationTypeGPLinkCode FromXml(string Xml, EmfXmlOptions xmlOptions)
			{
			LocationTypeGPLinkCode __res = ((LocationTypeGPLinkCode) EmfXMLSerializer.FromXml(Xml, typeof(LocationTypeGPLinkCode)));
			__res._AltatecOpts = xmlOptions;
			__res._DeserializeFixParents(null);

			return __res;
			}

		public static LocationTypeGPLinkCode FromLegacyXml(string Xml, EmfXmlOptions xmlOptions)
			{
			LocationTypeGPLinkCode o = new LocationTypeGPLinkCode(xmlOptions);
			EmfXMLSerializer.FromLegacyXml(Xml, o);
			return o;
			}

		public static LocationTypeGPLinkCode FromLegacyXml(string Xml)
			{
			LocationTypeGPLinkCode o = new LocationTypeGPLinkCode(true, false);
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


		public LocationTypeGPLinkCode(IEmfXML parentObj) : base(parentObj)
			{
			this.ClearAttributes();
			this.InitAttrs();
			}

		public LocationTypeGPLinkCode(EmfXmlOptions opts) : base(opts)
			{
			this.ClearAttributes();
			this.InitAttrs();
			}


		public LocationTypeGPLinkCode() : base(null)
			{
			this.ClearAttributes();
			this.InitAttrs();
			}

		public LocationTypeGPLinkCode(bool DefaultCreate, bool DefaultAttributes) : base(null)
			{
			_AltatecOpts.DefaultCreate = DefaultCreate;
			_AltatecOpts.DefaultAttributes = DefaultAttributes;
			this.ClearAttributes();
			this.InitAttrs();
			}


		public override void _DeserializeFixParents(IEmfXML parentObj)
			{
			base._DeserializeFixParents(parentObj);

			if(_AltatecOpts.Filters.SetFilter != null)
				{
					LinkCode = __LinkCode;
				}
			}
			public bool LinkCode_IsDefined { get { return !(__LinkCode == null); } }
		}

	[GeneratedCodeAttribute("cxsc", "0.57.0.0")]
	[DebuggerStepThroughAttribute]
	[DesignerCategoryAttribute("code")]
	[SerializableAttribute]
	[XmlTypeAttribute(Namespace = "http://www.vendor.example/open/MedicalRecord")]
	public class ApplicationType : IdentType
		{
		private string __ApplicationMnemonic;
		private string __ApplicationName;

		public string ApplicationMnemonic
			{
			get
				{
				if(_AltatecOpts.Filters.GetFilter == null)
					return __ApplicationMnemonic;
				else
					return (string) _AltatecOpts.Filters.GetFilter(this, "ApplicationMnemonic", __ApplicationMnemonic);
				}
			set
				{
					object objRes = this.SetFilter(value, "ApplicationMnemonic");
					if(objRes != null)
						__ApplicationMnemonic = (string) objRes;

				}
			}

		public string ApplicationName
			{
			get
				{
				if(_AltatecOpts.Filters.GetFilter == null)
					return __ApplicationName;
				else
					return (string) _AltatecOpts.Filters.GetFilter(this, "ApplicationName", __ApplicationName);
				}
			set
				{
					object objRes = this.SetFilter(value, "ApplicationName");
					if(objRes != null)
						__ApplicationName = (string) objRes;

				}
			}

		public override string Xml
			{
			get
				{ return EmfXMLSerializer.ToXml((IEmfXML) this, this.GetType()); }
			}

		public static ApplicationType FromXml(string Xml)
			{
			ApplicationType __res = ((ApplicationType) EmfXMLSerializer.FromXml(Xml, typeof(ApplicationType)));
			__res._DeserializeFixParents(null);

			return __res;
			}

		public static ApplicationType FromXml(string Xml, EmfXmlOptions xmlOptions)
			{
			ApplicationType __res = ((ApplicationType) EmfXMLSerializer.FromXml(Xml, typeof(ApplicationType)));
			__res._AltatecOpts = xmlOptions;
			__res._DeserializeFixParents(null);

			return __res;
			}

		public static ApplicationType FromLegacyXml(string Xml, EmfXmlOptions xmlOptions)
			{
			ApplicationType o = new ApplicationType(xmlOptions);
			EmfXMLSerializer.FromLegacyXml(Xml, o);
			return o;
			}

		public static ApplicationType FromLegacyXml(string Xml)
			{
			ApplicationType o = new ApplicationType(true, false);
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


		public ApplicationType(IEmfXML parentObj) : base(parentObj)
			{
			this.ClearAttributes();
			this.InitAttrs();
			}

		public ApplicationType(EmfXmlOptions opts) : base(opts)
			{
			this.ClearAttributes();
			this.InitAttrs();
			}


		public ApplicationType() : base(null)
			{
			this.ClearAttributes();
			this.InitAttrs();
			}

		public ApplicationType(bool DefaultCreate, bool DefaultAttributes) : base(null)
			{
			_AltatecOpts.DefaultCreate = DefaultCreate;
			_AltatecOpts.DefaultAttributes = DefaultAttributes;
			this.ClearAttributes();
			this.InitAttrs();
			}


		public override void _DeserializeFixParents(IEmfXML parentObj)
			{
			base._DeserializeFixParents(parentObj);

			if(_AltatecOpts.Filters.SetFilter != null)
				{
					ApplicationMnemonic = __ApplicationMnemonic;
					ApplicationName = __ApplicationName;
				}
			}
			public bool ApplicationMnemonic_IsDefined { get { return !(__ApplicationMnemonic == null); } }
			public bool ApplicationName_IsDefined { get { return !(__ApplicationName == null); } }
		}

	[GeneratedCodeAttribute("cxsc", "0.57.0.0")]
	[DebuggerStepThroughAttribute]
	[DesignerCategoryAttribute("code")]
	[SerializableAttribute]
	[XmlTypeAttribute(Namespace = "http://www.vendor.example/open/MedicalRecord")]
	public class RoleType : IdentType
		{
		private ApplicationType __Application;  


		private IdentType __Team;
		
		private IdentType __Location;

		[XmlElementAttribute("Application", IsNullable = false, Form = XmlSchemaForm.Qualified)]
		public ApplicationType Application
			{
			get
				{
				if(_AltatecOpts.DefaultCreate)
					if(__Application == null)
						__Application = new ApplicationType(this);
				return __Application;
				}
			set
				{
				__Application = value;
				if(__Application != null)
					__Application._DeserializeFixParents(this);
				}
			}
		[XmlElementAttribute("Team", IsNullable = false, Form = XmlSchemaForm.Qualified)]
		public IdentType Team
			{
			get
				{
				if(_AltatecOpts.DefaultCreate)
					if(__Team == null)
						__Team = new IdentType(this);
				return __Team;
				}
			set
				{
				__Team = value;
				if(__Team != null)
					__Team._DeserializeFixParents(this);
				}
			}
		[XmlElementAttribute("Location", IsNullable = false, Form = XmlSchemaForm.Qualified)]
		public IdentType Location
			{
			get
				{
				if(_AltatecOpts.DefaultCreate)
					if(__Location == null)
						__Location = new IdentType(this);
				return __Location;
				}
			set
				{
				__Location = value;
				if(__Location != null)
					__Location._DeserializeFixParents(this);
				}
			}

		public override string Xml
			{
			get
				{ return EmfXMLSerializer.ToXml((IEmfXML) this, this.GetType()); }
			}

		public static RoleType FromXml(string Xml)
			{
			RoleType __res = ((RoleType) EmfXMLSerializer.FromXml(Xml, typeof(RoleType)));
			__res._DeserializeFixParents(null);

			return __res;
			}

		public static RoleType FromXml(string Xml, EmfXmlOptions xmlOptions)
			{
			RoleType __res = ((RoleType) EmfXMLSerializer.FromXml(Xml, typeof(RoleType)));
			__res._AltatecOpts = xmlOptions;
			__res._DeserializeFixParents(null);

			return __res;
			}

		public static RoleType FromLegacyXml(string Xml, EmfXmlOptions xmlOptions)
			{
			RoleType o = new RoleType(xmlOptions);
			EmfXMLSerializer.FromLegacyXml(Xml, o);
			return o;
			}

		public static RoleType FromLegacyXml(string Xml)
			{
			RoleType o = new RoleType(true, false);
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


		public RoleType(IEmfXML parentObj) : base(parentObj)
			{
			this.ClearAttributes();
			this.InitAttrs();
			}

		public RoleType(EmfXmlOptions opts) : base(opts)
			{
			this.ClearAttributes();
			this.InitAttrs();
			}


		public RoleType() : base(null)
			{
			this.ClearAttributes();
			this.InitAttrs();
			}

		public RoleType(bool DefaultCreate, bool DefaultAttributes) : base(null)
			{
			_AltatecOpts.DefaultCreate = DefaultCreate;
			_AltatecOpts.DefaultAttributes = DefaultAttributes;
			this.ClearAttributes();
			this.InitAttrs();
			}


		public override void _DeserializeFixParents(IEmfXML parentObj)
			{
			base._DeserializeFixParents(parentObj);

			if(__Team != null)
				{
					__Team._DeserializeFixParents(this);
				}

			if(__Location != null)
				{
					__Location._DeserializeFixParents(this);
				}

			if(__Application != null)
				{
					__Application._DeserializeFixParents(this);
				}
			}

			public bool Application_IsDefined {get { if(__Application==null) return false; if(__Application != null) return ((IEmfXML) __Application)._IsDefined(); return true;} }
			public bool Team_IsDefined {get { if(__Team==null) return false; if(__Team != null) return ((IEmfXML) __Team)._IsDefined(); return true;} }
			public bool Location_IsDefined {get { if(__Location==null) return false; if(__Location != null) return ((IEmfXML) __Location)._IsDefined(); return true;} }
		}

	[GeneratedCodeAttribute("cxsc", "0.57.0.0")]
	[DebuggerStepThroughAttribute]
	[DesignerCategoryAttribute("code")]
	[SerializableAttribute]
	[XmlTypeAttribute(Namespace = "http://www.vendor.example/open/MedicalRecord")]
	public class AddressType : IdentType
		{
		private string __HouseNameFlat;
		private string __Street;
		private string __Village;
		private string __Town;
		private string __County;
		private string __PostCode;

		public string HouseNameFlat
			{
			get
				{
				if(_AltatecOpts.Filters.GetFilter == null)
					return __HouseNameFlat;
				else
					return (string) _AltatecOpts.Filters.GetFilter(this, "HouseNameFlat", __HouseNameFlat);
				}
			set
				{
					object objRes = this.SetFilter(value, "HouseNameFlat");
					if(objRes != null)
						__HouseNameFlat = (string) objRes;

				}
			}

		public string Street
			{
			get
				{
				if(_AltatecOpts.Filters.GetFilter == null)
					return __Street;
				else
					return (string) _AltatecOpts.Filters.GetFilter(this, "Street", __Street);
				}
			set
				{
					object objRes = this.SetFilter(value, "Street");
					if(objRes != null)
						__Street = (string) objRes;

				}
			}

		public string Village
			{
			get
				{
				if(_AltatecOpts.Filters.GetFilter == null)
					return __Village;
				else
					return (string) _AltatecOpts.Filters.GetFilter(this, "Village", __Village);
				}
			set
				{
					object objRes = this.SetFilter(value, "Village");
					if(objRes != null)
						__Village = (string) objRes;

				}
			}

		public string Town
			{
			get
				{
				if(_AltatecOpts.Filters.GetFilter == null)
					return __Town;
				else
					return (string) _AltatecOpts.Filters.GetFilter(this, "Town", __Town);
				}
			set
				{
					object objRes = this.SetFilter(value, "Town");
					if(objRes != null)
						__Town = (string) objRes;

				}
			}

		public string County
			{
			get
				{
				if(_AltatecOpts.Filters.GetFilter == null)
					return __County;
				else
					return (string) _AltatecOpts.Filters.GetFilter(this, "County", __County);
				}
			set
				{
					object objRes = this.SetFilter(value, "County");
					if(objRes != null)
						__County = (string) objRes;

				}
			}

		public string PostCode
			{
			get
				{
				if(_AltatecOpts.Filters.GetFilter == null)
					return __PostCode;
				else
					return (string) _AltatecOpts.Filters.GetFilter(this, "PostCode", __PostCode);
				}
			set
				{
					object objRes = this.SetFilter(value, "PostCode");
					if(objRes != null)
						__PostCode = (string) objRes;

				}
			}

		public override string Xml
			{
			get
				{ return EmfXMLSerializer.ToXml((IEmfXML) this, this.GetType()); }
			}

		public static AddressType FromXml(string Xml)
			{
			AddressType __res = ((AddressType) EmfXMLSerializer.FromXml(Xml, typeof(AddressType)));
			__res._DeserializeFixParents(null);

			return __res;
			}

		public static AddressType FromXml(string Xml, EmfXmlOptions xmlOptions)
			{
			AddressType __res = ((AddressType) EmfXMLSerializer.FromXml(Xml, typeof(AddressType)));
			__res._AltatecOpts = xmlOptions;
			__res._DeserializeFixParents(null);

			return __res;
			}

		public static AddressType FromLegacyXml(string Xml, EmfXmlOptions xmlOptions)
			{
			AddressType o = new AddressType(xmlOptions);
			EmfXMLSerializer.FromLegacyXml(Xml, o);
			return o;
			}

		public static AddressType FromLegacyXml(string Xml)
			{
			AddressType o = new AddressType(true, false);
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


		public AddressType(IEmfXML parentObj) : base(parentObj)
			{
			this.ClearAttributes();
			this.InitAttrs();
			}

		public AddressType(EmfXmlOptions opts) : base(opts)
			{
			this.ClearAttributes();
			this.InitAttrs();
			}


		public AddressType() : base(null)
			{
			this.ClearAttributes();
			this.InitAttrs();
			}

		public AddressType(bool DefaultCreate, bool DefaultAttributes) : base(null)
			{
			_AltatecOpts.DefaultCreate = DefaultCreate;
			_AltatecOpts.DefaultAttributes = DefaultAttributes;
			this.ClearAttributes();
			this.InitAttrs();
			}


		public override void _DeserializeFixParents(IEmfXML parentObj)
			{
			base._DeserializeFixParents(parentObj);

			if(_AltatecOpts.Filters.SetFilter != null)
				{
					County = __County;
					Town = __Town;
					PostCode = __PostCode;
					Street = __Street;
					Village = __Village;
					HouseNameFlat = __HouseNameFlat;
				}
			}
			public bool County_IsDefined { get { return !(__County == null); } }
			public bool PostCode_IsDefined { get { return !(__PostCode == null); } }
			public bool HouseNameFlat_IsDefined { get { return !(__HouseNameFlat == null); } }
			public bool Town_IsDefined { get { return !(__Town == null); } }
			public bool Street_IsDefined { get { return !(__Street == null); } }
			public bool Village_IsDefined { get { return !(__Village == null); } }
		}

	[GeneratedCodeAttribute("cxsc", "0.57.0.0")]
	[DebuggerStepThroughAttribute]
	[DesignerCategoryAttribute("code")]
	[SerializableAttribute]
	[XmlTypeAttribute(Namespace = "http://www.vendor.example/open/MedicalRecord")]
	public class PersonCategoryType : IdentType
		{
		private string __Mnemonic;
		private string __Description;

		private PersonCategoryTypePurpose __Purpose;
		private bool __PurposeSpecified;

		public string Mnemonic
			{
			get
				{
				if(_AltatecOpts.Filters.GetFilter == null)
					return __Mnemonic;
				else
					return (string) _AltatecOpts.Filters.GetFilter(this, "Mnemonic", __Mnemonic);
				}
			set
				{
					object objRes = this.SetFilter(value, "Mnemonic");
					if(objRes != null)
						__Mnemonic = (string) objRes;

				}
			}

		public string Description
			{
			get
				{
				if(_AltatecOpts.Filters.GetFilter == null)
					return __Description;
				else
					return (string) _AltatecOpts.Filters.GetFilter(this, "Description", __Description);
				}
			set
				{
					object objRes = this.SetFilter(value, "Description");
					if(objRes != null)
						__Description = (string) objRes;

				}
			}

		[XmlAttributeAttribute(Namespace = "http://www.vendor.example/open/MedicalRecord", Form = XmlSchemaForm.Unqualified)]
		public PersonCategoryTypePurpose Purpose
			{
			get
				{
				if(_AltatecOpts.Filters.GetFilter == null)
					return __Purpose;
				else
					return (PersonCategoryTypePurpose) _AltatecOpts.Filters.GetFilter(this, "Purpose", __Purpose);
				}
			set
				{
					object objRes = this.SetFilter(value, "Purpose");
					if(objRes != null)
						__Purpose = (PersonCategoryTypePurpose) objRes;

					this.PurposeSpecified = (objRes != null);
				}
			}

		[XmlIgnore()]
		public bool PurposeSpecified
			{
			get { return __PurposeSpecified; }
			set { __PurposeSpecified = value; }
			}

		public override string Xml
			{
			get
				{ return EmfXMLSerializer.ToXml((IEmfXML) this, this.GetType()); }
			}

		public static PersonCategoryType FromXml(string Xml)
			{
			PersonCategoryType __res = ((PersonCategoryType) EmfXMLSerializer.FromXml(Xml, typeof(PersonCategoryType)));
			__res._DeserializeFixParents(null);

			return __res;
			}

		public static PersonCategoryType FromXml(string Xml, EmfXmlOptions xmlOptions)
			{
			PersonCategoryType __res = ((PersonCategoryType) EmfXMLSerializer.FromXml(Xml, typeof(PersonCategoryType)));
			__res._AltatecOpts = xmlOptions;
			__res._DeserializeFixParents(null);

			return __res;
			}

		public static PersonCategoryType FromLegacyXml(string Xml, EmfXmlOptions xmlOptions)
			{
			PersonCategoryType o = new PersonCategoryType(xmlOptions);
			EmfXMLSerializer.FromLegacyXml(Xml, o);
			return o;
			}

		public static PersonCategoryType FromLegacyXml(string Xml)
			{
			PersonCategoryType o = new PersonCategoryType(true, false);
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
			this.PurposeSpecified = false;
			}


		public PersonCategoryType(IEmfXML parentObj) : base(parentObj)
			{
			this.ClearAttributes();
			this.InitAttrs();
			}

		public PersonCategoryType(EmfXmlOptions opts) : base(opts)
			{
			this.ClearAttributes();
			this.InitAttrs();
			}


		public PersonCategoryType() : base(null)
			{
			this.ClearAttributes();
			this.InitAttrs();
			}

		public PersonCategoryType(bool DefaultCreate, bool DefaultAttributes) : base(null)
			{
			_AltatecOpts.DefaultCreate = DefaultCreate;
			_AltatecOpts.DefaultAttributes = DefaultAttributes;
			this.ClearAttributes();
			this.InitAttrs();
			}


		public override void _DeserializeFixParents(IEmfXML parentObj)
			{
			base._DeserializeFixParents(parentObj);

			if(_AltatecOpts.Filters.SetFilter != null)
				{
					if(PurposeSpecified)
						this.Purpose = __Purpose;

					this.Mnemonic = __Mnemonic;
					this.Description = __Description;
				}
			}
			public bool Mnemonic_IsDefined { get { return !(__Mnemonic == null); } }
			public bool Description_IsDefined { get { return !(__Description == null); } }
		}
	}
