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
	public class ScheduleStruct:EmfXmlBaseType
	{
		private String __Name;
		private String __StartTime;
		private String __EndTime;
		private String __SlotLength;

		
		public String Name
		{
			get
			{
				if (_AltatecOpts.Filters.GetFilter == null)
					return __Name;

				return (string)_AltatecOpts.Filters.GetFilter(this, "Name", __Name);
				
			}
			set
			{
				object newValue = SetFilter(value, "Name");
				if (newValue != null)
				{
					__Name = (string)newValue;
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

		
		public String SlotLength
		{
			get
			{
				if (_AltatecOpts.Filters.GetFilter == null)
					return __SlotLength;

				return (string)_AltatecOpts.Filters.GetFilter(this, "SlotLength", __SlotLength);
				
			}
			set
			{
				object newValue = SetFilter(value, "SlotLength");
				if (newValue != null)
				{
					__SlotLength = (string)newValue;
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
		public static ScheduleStruct FromXml(String Xml)
		{
			ScheduleStruct r = (ScheduleStruct)EmfXMLSerializer.FromXml(Xml, typeof(ScheduleStruct));
			r._DeserializeFixParents(null);
			return r;
		}
		public static ScheduleStruct FromXml(String Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions)
		{
			ScheduleStruct r = (ScheduleStruct)EmfXMLSerializer.FromXml(Xml, typeof(ScheduleStruct));
			r._AltatecOpts = xmlOptions;
			r._DeserializeFixParents(null);
			return r;
		}

		public static ScheduleStruct FromLegacyXml(String Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions)
		{
			ScheduleStruct r = new ScheduleStruct(xmlOptions);
			EmfXMLSerializer.FromLegacyXml(Xml, r);
			return r;
		}
		public static ScheduleStruct FromLegacyXml(String Xml)
		{
			ScheduleStruct r = new ScheduleStruct(true, false);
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
		public ScheduleStruct(Altatec.MessageFramework.Xml.IEmfXML parentObj)
			: base(parentObj)
		{
			ClearAttributes();
			InitAttrs();
		}
		public ScheduleStruct(Altatec.MessageFramework.Xml.EmfXmlOptions opts)
			: base(opts)
		{
			ClearAttributes();
			InitAttrs();
		}
		public ScheduleStruct()
		 : base(null)
		{
			ClearAttributes();
			InitAttrs();
		}
		
		public ScheduleStruct(bool DefaultCreate, bool DefaultAttributes) : base(null)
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
				SlotLength = __SlotLength;
				EndTime = __EndTime;
				Name = __Name;
				StartTime = __StartTime;
			}
		}

		public Boolean StartTime_IsDefined { get { return __StartTime != null; } }
		public Boolean EndTime_IsDefined { get { return __EndTime != null; } }
		public Boolean Name_IsDefined { get { return __Name != null; } }
		public Boolean SlotLength_IsDefined { get { return __SlotLength != null; } }
	}

}
