using System;
using System.Xml;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Security.Permissions;
using Altatec.MessageFramework.Xml;

namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38
{
	#region Type outer class
	[System.Diagnostics.DebuggerStepThrough()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
	[System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord", IsNullable=true)]
	[System.SerializableAttribute()]
	public class EventListType : Altatec.MessageFramework.Xml.EmfXmlBaseType
	{
		private EventTypeCollection __Event;

		[System.Xml.Serialization.XmlElementAttribute("Event", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		public EventType[] _Event 
		{
			get
			{
				return EventTypeCollection.ToArray( __Event );
			}
			set
			{
				__Event = EventTypeCollection.FromArray(value);
				if (__Event != null)
				{
					__Event._DeserializeFixParents(this);
				}
			}
		}
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public EventTypeCollection Event
		{
			get
			{
				if (__Event == null)
				{
					__Event = new EventTypeCollection(this);
				}
				return __Event;
			}
			set
			{
				__Event = value;
				if (__Event != null)
				{
					__Event._DeserializeFixParents(this);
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

		public static EventListType FromXml(string Xml)
		{
			EventListType tAs = (EventListType) EmfXMLSerializer.FromXml(Xml, typeof(EventListType));
			tAs._DeserializeFixParents(null);
			return tAs;
		}

		public static EventListType FromXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions)
		{
			EventListType tAs = (EventListType) EmfXMLSerializer.FromXml(Xml, typeof(EventListType));
			tAs._AltatecOpts = xmlOptions;
			tAs._DeserializeFixParents(null);
			return tAs;
		}
		
		public static EventListType FromLegacyXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions)
		{
			EventListType tAs = new EventListType( xmlOptions );
			Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, tAs);
			return tAs;
		}
		public static EventListType FromLegacyXml(string Xml)
		{
			EventListType tAs = new EventListType( true, false );
			Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, tAs);
			return tAs;
		}
		
		public override void InitAttrs()
		{
			base.InitAttrs();
			
		}

		public override void ClearAttributes()
		{
			base.ClearAttributes();
		}
		
		/// <param name="parentObj">The parent object of this object.</param>

		public EventListType(Altatec.MessageFramework.Xml.IEmfXML parentObj) : base(parentObj)
		{
			ClearAttributes();
			
			//Initialise the Default values for these attributes
			InitAttrs();
			
		}

		/// <param name="opts">The settings used when serializing/deserializing this type.</param>
		public EventListType(Altatec.MessageFramework.Xml.EmfXmlOptions opts) : base(opts)
		{
			ClearAttributes();
			
			//Initialise the Default values for these attributes
			InitAttrs();
			
		}

		public EventListType() : base(null)
		{
			ClearAttributes();
			
			//Initialise the Default values for these attributes
			InitAttrs();
		}
		
		public EventListType(bool DefaultCreate, bool DefaultAttributes) : base(null)
		{
			_AltatecOpts.DefaultCreate		= DefaultCreate;
			_AltatecOpts.DefaultAttributes	= DefaultAttributes;
			ClearAttributes();
			InitAttrs();
		}

		public override void _DeserializeFixParents(Altatec.MessageFramework.Xml.IEmfXML parentObj)
		{
			//Run on base first
			base._DeserializeFixParents(parentObj);
			if (__Event != null)
			{
				__Event._DeserializeFixParents(this);
			}
		}

		/// <summary><para>Returns true if the property has been set and is to be serialized. Return false to omit the element from serialized Xml.</para></summary>
		public bool Event_IsDefined {
			get {
				if (__Event == null)  return false;
				else if (__Event != null) return ((Altatec.MessageFramework.Xml.IEmfXML) __Event)._IsDefined();
				else return true;
			}
		}
	}
	#endregion
}
