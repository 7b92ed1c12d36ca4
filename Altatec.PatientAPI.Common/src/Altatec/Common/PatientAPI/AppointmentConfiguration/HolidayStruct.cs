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
	public class HolidayStruct:EmfXmlBaseType
	{
		private String __Description;
		private String __Day;
		private String __StartTime;
		private String __EndTime;

		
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

		
		public String Day
		{
			get
			{
				if (_AltatecOpts.Filters.GetFilter == null)
					return __Day;

				return (string)_AltatecOpts.Filters.GetFilter(this, "Day", __Day);
				
			}
			set
			{
				object newValue = SetFilter(value, "Day");
				if (newValue != null)
				{
					__Day = (string)newValue;
				}
			}
		}

		
		public String StartTime
		{
			get
			{
				if (_AltatecOpts.Filters.GetFilter == null)
					return __StartTime;

				return (string)_AltatecOpts.Filters.GetFilter(this, "StartTime", __StartTime);
				
			}
			set
			{
				object newValue = SetFilter(value, "StartTime");
				if (newValue != null)
				{
					__StartTime = (string)newValue;
				}
			}
		}

		
		public String EndTime
		{
			get
			{
				if (_AltatecOpts.Filters.GetFilter == null)
					return __EndTime;

				return (string)_AltatecOpts.Filters.GetFilter(this, "EndTime", __EndTime);
				
			}
			set
			{
				object newValue = SetFilter(value, "EndTime");
				if (newValue != null)
				{
					__EndTime = (string)newValue;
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
		public static HolidayStruct FromXml(String Xml)
		{
			HolidayStruct r = (HolidayStruct)EmfXMLSerializer.FromXml(Xml, typeof(HolidayStruct));
			r._DeserializeFixParents(null);
			return r;
		}
		public static HolidayStruct FromXml(String Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions)
		{
			HolidayStruct r = (HolidayStruct)EmfXMLSerializer.FromXml(Xml, typeof(HolidayStruct));
			r._AltatecOpts = xmlOptions;
			r._DeserializeFixParents(null);
			return r;
		}

		public static HolidayStruct FromLegacyXml(String Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions)
		{
			HolidayStruct r = new HolidayStruct(xmlOptions);
			EmfXMLSerializer.FromLegacyXml(Xml, r);
			return r;
		}
		public static HolidayStruct FromLegacyXml(String Xml)
		{
			HolidayStruct r = new HolidayStruct(true, false);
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
		public HolidayStruct(Altatec.MessageFramework.Xml.IEmfXML parentObj)
			: base(parentObj)
		{
			ClearAttributes();
			InitAttrs();
		}
		public HolidayStruct(Altatec.MessageFramework.Xml.EmfXmlOptions opts)
			: base(opts)
		{
			ClearAttributes();
			InitAttrs();
		}
		public HolidayStruct()
		 : base(null)
		{
			ClearAttributes();
			InitAttrs();
		}
		
		public HolidayStruct(bool DefaultCreate, bool DefaultAttributes) : base(null)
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
				EndTime = __EndTime;
				StartTime = __StartTime;
				Day = __Day;
				Description = __Description;
			}
		}

		public Boolean StartTime_IsDefined { get { return __StartTime != null; } }
		public Boolean Description_IsDefined { get { return __Description != null; } }
		public Boolean EndTime_IsDefined { get { return __EndTime != null; } }
		public Boolean Day_IsDefined { get { return __Day != null; } }
	}

}
