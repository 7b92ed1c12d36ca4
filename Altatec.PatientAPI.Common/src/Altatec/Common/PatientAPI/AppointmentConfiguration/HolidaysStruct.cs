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
	public class HolidaysStruct:EmfXmlBaseType, IEmfXMLNameManglerHandler
	{
		private HolidayStructCollection __Practice;
		private IndividualStructCollection __Staff;

		[XmlArray("Practice")]
		
		[XmlArrayItem("Holiday", IsNullable=false)]

		public HolidayStruct[] _Practice 
		{
			get
			{
				return HolidayStructCollection.ToArray(__Practice);
			}
			set
			{
				__Practice = HolidayStructCollection.FromArray(value);
				
				if (__Practice != null)
				{
					__Practice._DeserializeFixParents(this);
				}
			}
		}

		[XmlIgnore()]
		
		public HolidayStructCollection Practice 
		{
			get
			{
				if (__Practice == null)
					__Practice = new HolidayStructCollection(this);
				return __Practice;
			}
			set
			{
				__Practice = value;
				if (__Practice != null)
				{
					__Practice._DeserializeFixParents(this);
				}		
			}
		}

		[XmlArray("Staff")]
		
		[XmlArrayItem("Individual", IsNullable=false)]

		public IndividualStruct[] _Staff 
		{
			get
			{
				return IndividualStructCollection.ToArray(__Staff);
			}
			set
			{
				__Staff = IndividualStructCollection.FromArray(value);
				
				if (__Staff != null)
				{
					__Staff._DeserializeFixParents(this);
				}
			}
		}

		[XmlIgnore()]
		
		public IndividualStructCollection Staff 
		{
			get
			{
				if (__Staff == null)
					__Staff = new IndividualStructCollection(this);
				return __Staff;
			}
			set
			{
				__Staff = value;
				if (__Staff != null)
				{
					__Staff._DeserializeFixParents(this);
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
		public static HolidaysStruct FromXml(String Xml)
		{
			HolidaysStruct r = (HolidaysStruct)EmfXMLSerializer.FromXml(Xml, typeof(HolidaysStruct));
			r._DeserializeFixParents(null);
			return r;
		}
		public static HolidaysStruct FromXml(String Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions)
		{
			HolidaysStruct r = (HolidaysStruct)EmfXMLSerializer.FromXml(Xml, typeof(HolidaysStruct));
			r._AltatecOpts = xmlOptions;
			r._DeserializeFixParents(null);
			return r;
		}

		public static HolidaysStruct FromLegacyXml(String Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions)
		{
			HolidaysStruct r = new HolidaysStruct(xmlOptions);
			EmfXMLSerializer.FromLegacyXml(Xml, r);
			return r;
		}
		public static HolidaysStruct FromLegacyXml(String Xml)
		{
			HolidaysStruct r = new HolidaysStruct(true, false);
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
		public HolidaysStruct(Altatec.MessageFramework.Xml.IEmfXML parentObj)
			: base(parentObj)
		{
			ClearAttributes();
			InitAttrs();
		}
		public HolidaysStruct(Altatec.MessageFramework.Xml.EmfXmlOptions opts)
			: base(opts)
		{
			ClearAttributes();
			InitAttrs();
		}
		public HolidaysStruct()
		 : base(null)
		{
			ClearAttributes();
			InitAttrs();
		}
		
		public HolidaysStruct(bool DefaultCreate, bool DefaultAttributes) : base(null)
		{
			_AltatecOpts.DefaultCreate = DefaultCreate;
			_AltatecOpts.DefaultAttributes = DefaultAttributes;
			ClearAttributes();
			InitAttrs();
		}
		public override void _DeserializeFixParents(Altatec.MessageFramework.Xml.IEmfXML parentObj)
		{
			base._DeserializeFixParents(parentObj);
			if (__Staff != null)
			{
				__Staff._DeserializeFixParents(this);
			}
			if (__Practice != null)
			{
				__Practice._DeserializeFixParents(this);
			}
		}

		public Boolean Staff_IsDefined { get { if (__Staff == null) return false; if (__Staff != null) return __Staff._IsDefined(); return true; } }
		public Boolean Practice_IsDefined { get { if (__Practice == null) return false; if (__Practice != null) return __Practice._IsDefined(); return true; } }

		// name mangler
		public string _NameMangled(string elementName)
		{
			if (elementName == "Holiday")
				return "Practice";

			if (elementName == "Individual")
				return "Staff";

			return null;
		}

	}

}
