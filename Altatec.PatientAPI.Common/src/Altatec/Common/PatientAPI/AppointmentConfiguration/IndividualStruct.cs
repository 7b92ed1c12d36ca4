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
	public class IndividualStruct:EmfXmlBaseType, IEmfXMLNameManglerHandler
	{
		private Int32 __DBID;
		private Int32 __RefID;
		private String __Title;
		private String __FirstNames;
		private String __Surname;
		private HolidayStructCollection __Dates;

		
		public Int32 DBID
		{
			get
			{
				if (_AltatecOpts.Filters.GetFilter == null)
					return __DBID;

				return (int)_AltatecOpts.Filters.GetFilter(this, "DBID", __DBID);
				
			}
			set
			{
				object newValue = SetFilter(value, "DBID");
				if (newValue != null)
				{
					__DBID = (int)newValue;
				}
			}
		}

		
		public Int32 RefID
		{
			get
			{
				if (_AltatecOpts.Filters.GetFilter == null)
					return __RefID;

				return (int)_AltatecOpts.Filters.GetFilter(this, "RefID", __RefID);
				
			}
			set
			{
				object newValue = SetFilter(value, "RefID");
				if (newValue != null)
				{
					__RefID = (int)newValue;
				}
			}
		}

		
		public String Title
		{
			get
			{
				if (_AltatecOpts.Filters.GetFilter == null)
					return __Title;

				return (string)_AltatecOpts.Filters.GetFilter(this, "Title", __Title);
				
			}
			set
			{
				object newValue = SetFilter(value, "Title");
				if (newValue != null)
				{
					__Title = (string)newValue;
				}
			}
		}

		
		public String FirstNames
		{
			get
			{
				if (_AltatecOpts.Filters.GetFilter == null)
					return __FirstNames;

				return (string)_AltatecOpts.Filters.GetFilter(this, "FirstNames", __FirstNames);
				
			}
			set
			{
				object newValue = SetFilter(value, "FirstNames");
				if (newValue != null)
				{
					__FirstNames = (string)newValue;
				}
			}
		}

		
		public String Surname
		{
			get
			{
				if (_AltatecOpts.Filters.GetFilter == null)
					return __Surname;

				return (string)_AltatecOpts.Filters.GetFilter(this, "Surname", __Surname);
				
			}
			set
			{
				object newValue = SetFilter(value, "Surname");
				if (newValue != null)
				{
					__Surname = (string)newValue;
				}
			}
		}

		[XmlArray("Dates")]
		
		[XmlArrayItem("Holiday", IsNullable=false)]

		public HolidayStruct[] _Dates 
		{
			get
			{
				return HolidayStructCollection.ToArray(__Dates);
			}
			set
			{
				__Dates = HolidayStructCollection.FromArray(value);
				
				if (__Dates != null)
				{
					__Dates._DeserializeFixParents(this);
				}
			}
		}

		[XmlIgnore()]
		
		public HolidayStructCollection Dates 
		{
			get
			{
				if (__Dates == null)
					__Dates = new HolidayStructCollection(this);
				return __Dates;
			}
			set
			{
				__Dates = value;
				if (__Dates != null)
				{
					__Dates._DeserializeFixParents(this);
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
		public static IndividualStruct FromXml(String Xml)
		{
			IndividualStruct r = (IndividualStruct)EmfXMLSerializer.FromXml(Xml, typeof(IndividualStruct));
			r._DeserializeFixParents(null);
			return r;
		}
		public static IndividualStruct FromXml(String Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions)
		{
			IndividualStruct r = (IndividualStruct)EmfXMLSerializer.FromXml(Xml, typeof(IndividualStruct));
			r._AltatecOpts = xmlOptions;
			r._DeserializeFixParents(null);
			return r;
		}

		public static IndividualStruct FromLegacyXml(String Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions)
		{
			IndividualStruct r = new IndividualStruct(xmlOptions);
			EmfXMLSerializer.FromLegacyXml(Xml, r);
			return r;
		}
		public static IndividualStruct FromLegacyXml(String Xml)
		{
			IndividualStruct r = new IndividualStruct(true, false);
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
		public IndividualStruct(Altatec.MessageFramework.Xml.IEmfXML parentObj)
			: base(parentObj)
		{
			ClearAttributes();
			InitAttrs();
		}
		public IndividualStruct(Altatec.MessageFramework.Xml.EmfXmlOptions opts)
			: base(opts)
		{
			ClearAttributes();
			InitAttrs();
		}
		public IndividualStruct()
		 : base(null)
		{
			ClearAttributes();
			InitAttrs();
		}
		
		public IndividualStruct(bool DefaultCreate, bool DefaultAttributes) : base(null)
		{
			_AltatecOpts.DefaultCreate = DefaultCreate;
			_AltatecOpts.DefaultAttributes = DefaultAttributes;
			ClearAttributes();
			InitAttrs();
		}
		public override void _DeserializeFixParents(Altatec.MessageFramework.Xml.IEmfXML parentObj)
		{
			base._DeserializeFixParents(parentObj);
			if (__Dates != null)
			{
				__Dates._DeserializeFixParents(this);
			}
			if (_AltatecOpts.Filters.SetFilter != null)
			{
				Title = __Title;
				Surname = __Surname;
				FirstNames = __FirstNames;
				RefID = __RefID;
				DBID = __DBID;
			}
		}

		public Boolean Title_IsDefined { get { return __Title != null; } }
		public Boolean Dates_IsDefined { get { if (__Dates == null) return false; if (__Dates != null) return __Dates._IsDefined(); return true; } }
		public Boolean Surname_IsDefined { get { return __Surname != null; } }
		public Boolean FirstNames_IsDefined { get { return __FirstNames != null; } }

		// name mangler
		public string _NameMangled(string elementName)
		{
			if (elementName == "Holiday")
				return "Dates";

			return null;
		}

	}

}
