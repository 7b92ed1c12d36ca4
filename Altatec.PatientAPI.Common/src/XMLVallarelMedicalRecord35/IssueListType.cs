namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35
{
	using System;
#if DOTNET2
	using System.Xml.Serialization;
	using System.Diagnostics;
	using System.CodeDom.Compiler;
	using System.ComponentModel;
#endif
	using Altatec.MessageFramework.Xml;

	#pragma warning disable 1591
#if DOTNET2
	[GeneratedCodeAttribute("cxsc", "0.57.0.0")]
	[SerializableAttribute()]
	[DebuggerStepThroughAttribute()]
	[DesignerCategoryAttribute("code")]
	[XmlTypeAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
	[XmlRootAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord", IsNullable=true)]
#endif
	#pragma warning restore 1591
	public partial class IssueListType : EmfXmlBaseType
	{

#region Fields

		// Embedded serializable fields field
		private IssueTypeCollection __Issue;

#endregion
#region Public properties
		[XmlElementAttribute("Issue", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		public IssueType[] _Issue{
			get { return IssueTypeCollection.ToArray(__Issue); }
			set { __Issue = IssueTypeCollection.FromArray(value);
			if(__Issue != null){__Issue._DeserializeFixParents(this);} }
		}

		[XmlIgnore]
		public IssueTypeCollection Issue {
			get { 
				if ((__Issue == null)) { __Issue = new IssueTypeCollection(this); }
				return __Issue;
			}
			set { 
				__Issue = value;
				if(__Issue != null){__Issue._DeserializeFixParents(this);}
			}
		}
#endregion
#region Public methods


		public virtual string Xml {
			get {
			 return EmfXMLSerializer.ToXml(this, this.GetType());
			 }
		}

		/// <summary>
		/// Deserializes an object of type IssueListType from xml string parameter
		/// </summary>
		/// <param name="Xml">An XML string to be deserialized</param>
		/// <returns>Object of type <see cref="IssueListType"/> deserialized from string</returns>
		public static IssueListType FromXml(string Xml){
			IssueListType o =(IssueListType)EmfXMLSerializer.FromXml(Xml, typeof(IssueListType));
			o._DeserializeFixParents(null);
			return o;
		}

		/// <summary>
		/// Deserializes an object of type IssueListType from xml string parameter using the given options
		/// </summary>
		/// <param name="Xml">An XML string to be deserialized</param>
		/// <param name="xmlOptions">Options to assign to the deserialized object</param>
		/// <returns>An object of type <see cref="IssueListType"/> deserialized from string, with its options set</returns>
		public static IssueListType FromXml(string Xml, EmfXmlOptions xmlOptions) {
			IssueListType o = (IssueListType)EmfXMLSerializer.FromXml(Xml, typeof(IssueListType));
			o._AltatecOpts = xmlOptions;
			o._DeserializeFixParents(null);
			return o;
		}

		/// <summary>
		/// Deserializes an object of type IssueListType from a legacy xml string parameter using the given options
		/// </summary>
		/// <param name="Xml">An XML string to be deserialized</param>
		/// <param name="xmlOptions">Options for the new object</param>
		/// <returns>An object of type <see cref="IssueListType"/> deserialized from string, with its options set</returns>
		public static IssueListType FromLegacyXml(string Xml, EmfXmlOptions xmlOptions){
			IssueListType o = new IssueListType(xmlOptions);
			EmfXMLSerializer.FromLegacyXml(Xml, o);
			return o;
		}

		/// <summary>
		/// Deserializes an object of type IssueListType from a legacy xml string parameter
		/// </summary>
		/// <param name="Xml">An XML string to be deserialized</param>
		/// <returns>An object of type <see cref="IssueListType"/> deserialized from string</returns>
		public static IssueListType FromLegacyXml(string Xml) {
			IssueListType o = new IssueListType(true, false);
			EmfXMLSerializer.FromLegacyXml(Xml, o);
			return o;
		}
#endregion
#region Public methods

		/// <summary>
		/// Initializes attribute values.
		/// </summary>
		public override void InitAttrs() {
			base.InitAttrs();
		}
		/// <summary>
		/// Clear values of all serializable public fields.
		/// </summary>
		public override void ClearAttributes() {
			base.ClearAttributes();
			
		}
#endregion
#region Constructors and initializers
		/// <summary>
		/// Constructor that attaches the new object to a parent object.
		/// </summary>
		public IssueListType(IEmfXML parentObj) : base(parentObj) {
			ClearAttributes();
			InitAttrs();
		}

		/// <summary>
		/// Constructor that uses the given options.
		/// </summary>
		public IssueListType(EmfXmlOptions opts) : base(opts) {
			ClearAttributes();
			InitAttrs();
		}

		/// <summary>
		/// Default constructor.
		/// </summary>
		public IssueListType() : base() {
			ClearAttributes();
			InitAttrs();
		}

		/// <summary>
		/// Double flag constructor - sets the DefaultCreate and DefaultAttributes options.
		/// </summary>
		public IssueListType(bool DefaultCreate, bool DefaultAttributes):base() {
			_AltatecOpts.DefaultCreate = DefaultCreate;
			_AltatecOpts.DefaultAttributes = DefaultAttributes;
			ClearAttributes();
			InitAttrs();
		}

		/// <summary>
		/// Fixes object parents for fixed lists that have been deserialized as a fixed object. This is because an array within an XML like &lt;item&gt;&lt;subitems/&gt;&lt;subitems/&gt;&lt;/item&gt; should have had a parent item object, but in the deserialized document only one list would have the item object as a parent. Called automatically by FromXml functions during deserialization.
		/// </summary>
		public override void _DeserializeFixParents(IEmfXML parentObj){
			base._DeserializeFixParents(parentObj);
			if (__Issue != null) {__Issue._DeserializeFixParents(this);}
		}
#endregion
#region ID marking properties - for use to set MinOccurs=0
		public bool Issue_IsDefined {
			get { 
				if ((__Issue == null)) { return false; }
				if (__Issue != null) {return ((IEmfXML)__Issue)._IsDefined();}
				return true;
				}
			}

#endregion
	}
}
