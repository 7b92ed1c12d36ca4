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
	[XmlTypeAttribute(AnonymousType=true, Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
#endif
	#pragma warning restore 1591
	public partial class RegistrationTypeCustomRegistrationEntry : EmfXmlBaseType
	{
#region Fields

		// Plain private fields
		private string __FieldName;
		private string __FieldValue;

#endregion
#region Public properties
		public string FieldName
		{
			get { return ( _AltatecOpts.Filters.GetFilter == null) ? (__FieldName) : ((string)_AltatecOpts.Filters.GetFilter(this, "FieldName", (__FieldName))); }
			set {
				object __o = SetFilter(value, "FieldName");
				if (__o != null) { __FieldName = ((string)__o); }
				}
					}

		public string FieldValue
		{
			get { return ( _AltatecOpts.Filters.GetFilter == null) ? (__FieldValue) : ((string)_AltatecOpts.Filters.GetFilter(this, "FieldValue", (__FieldValue))); }
			set {
				object __o = SetFilter(value, "FieldValue");
				if (__o != null) { __FieldValue = ((string)__o); }
				}
					}

		public virtual string Xml {
			get {
			 return EmfXMLSerializer.ToXml(this, this.GetType());
			 }
		}
		/// <summary>
		/// Deserializes an object of type RegistrationTypeCustomRegistrationEntry from xml string parameter
		/// </summary>
		/// <param name="Xml">An XML string to be deserialized</param>
		/// <returns>Object of type <see cref="RegistrationTypeCustomRegistrationEntry"/> deserialized from string</returns>
		public static RegistrationTypeCustomRegistrationEntry FromXml(string Xml){
			RegistrationTypeCustomRegistrationEntry o =(RegistrationTypeCustomRegistrationEntry)EmfXMLSerializer.FromXml(Xml, typeof(RegistrationTypeCustomRegistrationEntry));
			o._DeserializeFixParents(null);
			return o;
		}

		/// <summary>
		/// Deserializes an object of type RegistrationTypeCustomRegistrationEntry from xml string parameter using the given options
		/// </summary>
		/// <param name="Xml">An XML string to be deserialized</param>
		/// <param name="xmlOptions">Options to assign to the deserialized object</param>
		/// <returns>An object of type <see cref="RegistrationTypeCustomRegistrationEntry"/> deserialized from string, with its options set</returns>
		public static RegistrationTypeCustomRegistrationEntry FromXml(string Xml, EmfXmlOptions xmlOptions) {
			RegistrationTypeCustomRegistrationEntry o = (RegistrationTypeCustomRegistrationEntry)EmfXMLSerializer.FromXml(Xml, typeof(RegistrationTypeCustomRegistrationEntry));
			o._AltatecOpts = xmlOptions;
			o._DeserializeFixParents(null);
			return o;
		}

		/// <summary>
		/// Deserializes an object of type RegistrationTypeCustomRegistrationEntry from a legacy xml string parameter using the given options
		/// </summary>
		/// <param name="Xml">An XML string to be deserialized</param>
		/// <param name="xmlOptions">Options for the new object</param>
		/// <returns>An object of type <see cref="RegistrationTypeCustomRegistrationEntry"/> deserialized from string, with its options set</returns>
		public static RegistrationTypeCustomRegistrationEntry FromLegacyXml(string Xml, EmfXmlOptions xmlOptions){
			RegistrationTypeCustomRegistrationEntry o = new RegistrationTypeCustomRegistrationEntry(xmlOptions);
			EmfXMLSerializer.FromLegacyXml(Xml, o);
			return o;
		}

		/// <summary>
		/// Deserializes an object of type RegistrationTypeCustomRegistrationEntry from a legacy xml string parameter
		/// </summary>
		/// <param name="Xml">An XML string to be deserialized</param>
		/// <returns>An object of type <see cref="RegistrationTypeCustomRegistrationEntry"/> deserialized from string</returns>
		public static RegistrationTypeCustomRegistrationEntry FromLegacyXml(string Xml) {
			RegistrationTypeCustomRegistrationEntry o = new RegistrationTypeCustomRegistrationEntry(true, false);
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
		public RegistrationTypeCustomRegistrationEntry(IEmfXML parentObj) : base(parentObj) {
			ClearAttributes();
			InitAttrs();
		}


		/// <summary>
		/// Constructor that uses the given options.
		/// </summary>
		public RegistrationTypeCustomRegistrationEntry(EmfXmlOptions opts) : base(opts) {
			ClearAttributes();
			InitAttrs();
		}

		/// <summary>
		/// Default constructor.
		/// </summary>
		public RegistrationTypeCustomRegistrationEntry() : base() {
			ClearAttributes();
			InitAttrs();
		}

		/// <summary>
		/// Double flag constructor - sets the DefaultCreate and DefaultAttributes options.
		/// </summary>
		public RegistrationTypeCustomRegistrationEntry(bool DefaultCreate, bool DefaultAttributes):base() {
			_AltatecOpts.DefaultCreate = DefaultCreate;
			_AltatecOpts.DefaultAttributes = DefaultAttributes;
			ClearAttributes();
			InitAttrs();
		}

		/// <summary>
		/// Fixes object parents after deserialization and re-applies the set filter to the field values. Called automatically by FromXml functions during deserialization.
		/// </summary>
		public override void _DeserializeFixParents(IEmfXML parentObj){
			base._DeserializeFixParents(parentObj);
			if (_AltatecOpts.Filters.SetFilter != null) {
				FieldName = __FieldName;
				FieldValue = __FieldValue;
			}
		}
#endregion
#region ID marking properties - for use to set MinOccurs=0
		public bool FieldName_IsDefined {
			get { return __FieldName !=null; }
		}
		public bool FieldValue_IsDefined {
			get { return __FieldValue !=null; }
		}

#endregion
	}
}
