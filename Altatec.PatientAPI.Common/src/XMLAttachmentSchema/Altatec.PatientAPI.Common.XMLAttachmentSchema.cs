namespace Altatec.PatientAPI.Common.XMLAttachmentSchema
{
	using System;
	using System.Diagnostics;
	using System.Xml;
	using System.Xml.Serialization;
	using Altatec.MessageFramework.Xml;
	using EmfXML = Altatec.MessageFramework.Xml;
	[System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
	[System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
	public class Root : global::Altatec.MessageFramework.Xml.EmfXmlBaseType, global::Altatec.MessageFramework.Xml.IEmfXMLRootElement{
				
		private string __filedata;
		private string __filename;
		public string filedata
		{
			get { return _AltatecOpts.Filters.GetFilter==null? __filedata : (string)_AltatecOpts.Filters.GetFilter(this,"filedata",__filedata); }
			set { object t=SetFilter(value,"filedata"); if(t!=null) __filedata=(string)t; }
		}
			
		public string filename
		{
			get { return _AltatecOpts.Filters.GetFilter==null? __filename : (string)_AltatecOpts.Filters.GetFilter(this,"filename",__filename); }
			set { object t=SetFilter(value,"filename"); if(t!=null) __filename=(string)t; }
		}
		

		/// <summary>
		/// This method will serialize a calling instance of the object
		/// </summary>
		public virtual string Xml
		{
			get { return EmfXML.EmfXMLSerializer.ToXml(this, this.GetType()); }
		}

		/// <summary>
		/// This method is used to create an instance of a Root from XML output that conforms to the 
		/// Schema definition found in AttachmentSchema.xsd (located in the XSD folder of your project)
		/// </summary>
		public static Root FromXml(string Xml)
		{
			Root c = (Root)EmfXML.EmfXMLSerializer.FromXml(Xml, typeof(Root));
			//Call the the parent fix method
			c._DeserializeFixParents(null);
			return c;
		}

		/// <summary>
		/// This method is used to create an instance of a Root from XML output that conforms to the 
		/// Schema definition found in AttachmentSchema.xsd (located in the XSD folder of your project)
		/// </summary>
		public static Root FromXml(string Xml, EmfXmlOptions xmlOptions)
		{
			Root c = (Root)EmfXML.EmfXMLSerializer.FromXml(Xml, typeof(Root));
			//Apply the passed in Filters
			c._AltatecOpts=xmlOptions;			
			
			//Call the the parent fix method
			c._DeserializeFixParents(null);
			return c;
		}

		public static Root FromLegacyXml(string Xml, EmfXmlOptions xmlOptions)
		{
			Root c = new Root(xmlOptions);
			EmfXML.EmfXMLSerializer.FromLegacyXml(Xml, c);
			return c;
		}

		public static Root FromLegacyXml(string Xml)
		{
			Root c = new Root(true, false);
			EmfXML.EmfXMLSerializer.FromLegacyXml(Xml, c);
			return c;
		}

		public override void InitAttrs()
		{
			//Call parent function
			base.InitAttrs();
			
		}
		public override void ClearAttributes()
		{
			//Call parent function
			base.ClearAttributes();
		}
		

		/// <summary>
		/// Base Constructor
		/// </summary>
		public Root(IEmfXML parentObj) : base(parentObj)	{ ClearAttributes(); InitAttrs(); }

		/// <summary>
		/// Base Constructor
		/// </summary>
		public Root(EmfXmlOptions opts) : base(opts)	{ ClearAttributes(); InitAttrs(); }

		/// <summary>
		/// Base Constructor
		/// </summary>
		public Root() : base(null)	{ ClearAttributes(); InitAttrs(); }

		/// <summary>
		/// Base constructor
		/// </summary>
		public Root(bool DefaultCreate, bool DefaultAttributes) : base(null)
		{
			_AltatecOpts.DefaultCreate = DefaultCreate;
			_AltatecOpts.DefaultAttributes = DefaultAttributes;
			ClearAttributes();
			InitAttrs();
		}

		public override void _DeserializeFixParents(IEmfXML parentObj)
		{
			//Call the parent Root
			base._DeserializeFixParents(parentObj);

			//Apply filters for this object only if needed
			if(_AltatecOpts.Filters.SetFilter!=null)
			{
				//For each member apply the filter to it
				
				filename = __filename;
				
				filedata = __filedata;
				
			}
		}
		
		public bool filename_IsDefined{get { return (__filename!=null); }}
		
		public bool filedata_IsDefined{get { return (__filedata!=null); }}
		
		#region IEmfXMLRootElement Interface
		/// <summary>
		/// This method returns the target namespace of the Xsd.
		/// </summary>
		public string TargetNamespace()
		{
			return "";
		}

		/// <summary>
		/// This method returns the namespaces used when serializing and deserializing
		/// </summary>
		public XmlSerializerNamespaces GetNamespaces()
		{
			XmlSerializerNamespaces namespaces = new XmlSerializerNamespaces();
			namespaces.Add("xs", "http://www.w3.org/2001/XMLSchema");
			namespaces.Add("xsi", "http://www.w3.org/2001/XMLSchema-instance");
			return namespaces;
		}

		/// <summary>
		/// This method returns the root element name
		/// </summary>
		public string RootElementName{get{return "Root";}}
		public string _xmlRootXSD{get{return "AttachmentSchema.xsd";}}

		/// <summary>
		/// This method determines if the current object is valid based on the Xsd
		/// </summary>
		public bool Validate(out string error)
		{
			EmfXmlValidation v = new EmfXmlValidation();
			return v.Validate(Xml, this, System.Reflection.Assembly.GetExecutingAssembly(), out error);
		}
		#endregion

		#region IEmfXML Interface

		/// <summary>
		/// This method returns the XML representation of the entire Xml document.
		/// This method will include the top level tags
		/// </summary>
		public string RootXML()
		{
			return Xml;
		}
		#endregion
	}
}
