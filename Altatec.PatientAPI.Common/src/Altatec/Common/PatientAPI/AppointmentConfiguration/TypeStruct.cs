using System;
using System.Xml;
using System.Xml.Serialization;
using System.ComponentModel;
using Altatec.MessageFramework.Xml;
namespace Altatec.Common.PatientAPI.AppointmentConfiguration
{
	[Serializable()]
	[System.CodeDom.Compiler.GeneratedCode("cxsc", "0.57.0.0")]
	[System.Diagnostics.DebuggerStepThrough()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	public class TypeStruct:EmfXmlBaseType
	{
		private String __ID;
		private String __Display;
		private String __Description;
		private String __Bookable;
		private String __ALTATECAccess;

		
		public String ID
		{
			get
			{
				if (_AltatecOpts.Filters.GetFilter == null)
					return __ID;

				return (string)_AltatecOpts.Filters.GetFilter(this, "ID", __ID);
				
			}
			set
			{
				object newValue = SetFilter(value, "ID");
				if (newValue != null)
				{
					__ID = (string)newValue;
				}
			}
		}

		
		public String Display
		{
			get
			{
				if (_AltatecOpts.Filters.GetFilter == null)
					return __Display;

				return (string)_AltatecOpts.Filters.GetFilter(this, "Display", __Display);
				
			}
			set
			{
				object newValue = SetFilter(value, "Display");
				if (newValue != null)
				{
					__Display = (string)newValue;
				}
			}
		}

		
		public String Description
		{
			get
			{
				if (_AltatecOpts.Filters.GetFilter == null)
					return __Description;

				return (string)_AltatecOpts.Filters.GetFilter(this, "Description", __Description);
				
			}
			set
			{
				object newValue = SetFilter(value, "Description");
				if (newValue != null)
				{
					__Description = (string)newValue;
				}
			}
		}

		
		public String Bookable
		{
			get
			{
				if (_AltatecOpts.Filters.GetFilter == null)
					return __Bookable;

				return (string)_AltatecOpts.Filters.GetFilter(this, "Bookable", __Bookable);
				
			}
			set
			{
				object newValue = SetFilter(value, "Bookable");
				if (newValue != null)
				{
					__Bookable = (string)newValue;
				}
			}
		}

		
		public String ALTATECAccess
		{
			get
			{
				if (_AltatecOpts.Filters.GetFilter == null)
					return __ALTATECAccess;

				return (string)_AltatecOpts.Filters.GetFilter(this, "ALTATECAccess", __ALTATECAccess);
				
			}
			set
			{
				object newValue = SetFilter(value, "ALTATECAccess");
				if (newValue != null)
				{
					__ALTATECAccess = (string)newValue;
				}
			}
		}

		public virtual String Xml 
		{
			get
			{
				return EmfXMLSerializer.ToXml(this, GetType());
			}
		}
		public static TypeStruct FromXml(String Xml)
		{
			TypeStruct r = (TypeStruct)EmfXMLSerializer.FromXml(Xml, typeof(TypeStruct));
			r._DeserializeFixParents(null);
			return r;
		}
		public static TypeStruct FromXml(String Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions)
		{
			TypeStruct r = (TypeStruct)EmfXMLSerializer.FromXml(Xml, typeof(TypeStruct));
			r._AltatecOpts = xmlOptions;
			r._DeserializeFixParents(null);
			return r;
		}

		public static TypeStruct FromLegacyXml(String Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions)
		{
			TypeStruct r = new TypeStruct(xmlOptions);
			EmfXMLSerializer.FromLegacyXml(Xml, r);
			return r;
		}
		public static TypeStruct FromLegacyXml(String Xml)
		{
			TypeStruct r = new TypeStruct(true, false);
			EmfXMLSerializer.FromLegacyXml(Xml, r);
			return r;
		}

		public override void InitAttrs()
		{
			base.InitAttrs();
		}
		public override void ClearAttributes()
		{
			base.ClearAttributes();
		}
		public TypeStruct(Altatec.MessageFramework.Xml.IEmfXML parentObj)
			: base(parentObj)
		{
			ClearAttributes();
			InitAttrs();
		}
		public TypeStruct(Altatec.MessageFramework.Xml.EmfXmlOptions opts)
			: base(opts)
		{
			ClearAttributes();
			InitAttrs();
		}
		public TypeStruct()
		 : base(null)
		{
			ClearAttributes();
			InitAttrs();
		}
		
		public TypeStruct(bool DefaultCreate, bool DefaultAttributes) : base(null)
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
				ID = __ID;
				Display = __Display;
				Bookable = __Bookable;
				ALTATECAccess = __ALTATECAccess;
				Description = __Description;
			}
		}

		public Boolean Description_IsDefined { get { return __Description != null; } }
		public Boolean ALTATECAccess_IsDefined { get { return __ALTATECAccess != null; } }
		public Boolean Bookable_IsDefined { get { return __Bookable != null; } }
		public Boolean Display_IsDefined { get { return __Display != null; } }
		public Boolean ID_IsDefined { get { return __ID != null; } }
	}

}
