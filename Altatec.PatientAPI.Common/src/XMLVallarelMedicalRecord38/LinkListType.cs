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
	public class LinkListType : Altatec.MessageFramework.Xml.EmfXmlBaseType
	{
		private LinkTypeCollection __Link;

		[System.Xml.Serialization.XmlElementAttribute("Link", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		public LinkType[] _Link 
		{
			get
			{
				return LinkTypeCollection.ToArray( __Link );
			}
			set
			{
				__Link = LinkTypeCollection.FromArray(value);
				if (__Link != null)
				{
					__Link._DeserializeFixParents(this);
				}
			}
		}
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public LinkTypeCollection Link
		{
			get
			{
				if (__Link == null)
				{
					__Link = new LinkTypeCollection(this);
				}
				return __Link;
			}
			set
			{
				__Link = value;
				if (__Link != null)
				{
					__Link._DeserializeFixParents(this);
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

		public static LinkListType FromXml(string Xml)
		{
			LinkListType tAs = (LinkListType) EmfXMLSerializer.FromXml(Xml, typeof(LinkListType));
			tAs._DeserializeFixParents(null);
			return tAs;
		}

		public static LinkListType FromXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions)
		{
			LinkListType tAs = (LinkListType) EmfXMLSerializer.FromXml(Xml, typeof(LinkListType));
			tAs._AltatecOpts = xmlOptions;
			tAs._DeserializeFixParents(null);
			return tAs;
		}
		
		public static LinkListType FromLegacyXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions)
		{
			LinkListType tAs = new LinkListType( xmlOptions );
			Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, tAs);
			return tAs;
		}
		public static LinkListType FromLegacyXml(string Xml)
		{
			LinkListType tAs = new LinkListType( true, false );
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

		public LinkListType(Altatec.MessageFramework.Xml.IEmfXML parentObj) : base(parentObj)
		{
			ClearAttributes();
			
			//Initialise the Default values for these attributes
			InitAttrs();
			
		}

		/// <param name="opts">The settings used when serializing/deserializing this type.</param>
		public LinkListType(Altatec.MessageFramework.Xml.EmfXmlOptions opts) : base(opts)
		{
			ClearAttributes();
			
			//Initialise the Default values for these attributes
			InitAttrs();
			
		}

		public LinkListType() : base(null)
		{
			ClearAttributes();
			
			//Initialise the Default values for these attributes
			InitAttrs();
		}
		
		public LinkListType(bool DefaultCreate, bool DefaultAttributes) : base(null)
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
			if (__Link != null)
			{
				__Link._DeserializeFixParents(this);
			}
		}

		/// <summary><para>Returns true if the property has been set and is to be serialized. Return false to omit the element from serialized Xml.</para></summary>
		public bool Link_IsDefined {
			get {
				if (__Link == null)  return false;
				else if (__Link != null) return ((Altatec.MessageFramework.Xml.IEmfXML) __Link)._IsDefined();
				else return true;
			}
		}
	}
	#endregion
}
