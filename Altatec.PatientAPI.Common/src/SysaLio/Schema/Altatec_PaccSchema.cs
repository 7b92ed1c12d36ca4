using System.Xml.Serialization;

namespace SysaLio.Schema
{
	using System;
	using System.CodeDom.Compiler;
	using EmfXml = Altatec.MessageFramework.Xml;
	
	
	[System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
	[System.Serializable()]
	[GeneratedCodeAttribute("cxsc", "0.57.0.0")]
	public class EWDS : EmfXml.EmfXmlBaseType, EmfXml.IEmfXMLRootElement, EmfXml.IEmfXML {
		
		private EWDSRequestHeader __RequestHeader;
		
		private EWDSRequestBody __RequestBody;
		
		[System.Xml.Serialization.XmlElementAttribute("RequestHeader", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		public EWDSRequestHeader RequestHeader {
			get {
				if (this._AltatecOpts.DefaultCreate) {
					if ((this.__RequestHeader == null)) {
						this.__RequestHeader = new EWDSRequestHeader(this);
					}
				}
				return this.__RequestHeader;
			}
			set {
				this.__RequestHeader = value;
				if ((this.__RequestHeader != null)) {
					this.__RequestHeader._DeserializeFixParents(this);
				}
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute("RequestBody", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		public EWDSRequestBody RequestBody {
			get {
				if (this._AltatecOpts.DefaultCreate) {
					if ((this.__RequestBody == null)) {
						this.__RequestBody = new EWDSRequestBody(this);
					}
				}
				return this.__RequestBody;
			}
			set {
				this.__RequestBody = value;
				if ((this.__RequestBody != null)) {
					this.__RequestBody._DeserializeFixParents(this);
				}
			}
		}

		/// <summary>
		/// Gets the XML string representation of all the class members
		/// </summary>
		public virtual string Xml {
			get {
				return EmfXml.EmfXMLSerializer.ToXml(this, this.GetType());
			}
		}
		
		/// <summary>
		/// Returns the results of a deserialization
		/// </summary>
		/// <param name="Xml">The Xml to deserialize</param>
		/// <returns>An instance of EWDS</returns>
		public static EWDS FromXml(string Xml) {
			EWDS result = ((EWDS)(EmfXml.EmfXMLSerializer.FromXml(Xml, typeof(EWDS))));
			result._DeserializeFixParents(null);
			return result;
		}

		/// <summary>
		/// Returns the results of a deserialization
		/// </summary>
		/// <param name="Xml">The Xml to deserialize</param>
		/// <param name="xmlOptions">Options that detail what fields to insert default values into</param>
		/// <returns>An instance of EWDS</returns>
		public static EWDS FromXml(string Xml, EmfXml.EmfXmlOptions xmlOptions) {
			EWDS result = ((EWDS)(EmfXml.EmfXMLSerializer.FromXml(Xml, typeof(EWDS))));
			result._AltatecOpts = xmlOptions;
			result._DeserializeFixParents(null);
			return result;
		}

		/// <summary>
		/// deserializes a legacy xml
		/// </summary>
		public static EWDS FromLegacyXml(string Xml, EmfXml.EmfXmlOptions xmlOptions) {
			EWDS result = new EWDS(xmlOptions);
			EmfXml.EmfXMLSerializer.FromLegacyXml(Xml, result);
			return result;
		}

		/// <summary>
		/// deserializes a legacy xml
		/// </summary>
		public static EWDS FromLegacyXml(string Xml) {
			EWDS result = new EWDS(true, false);
			EmfXml.EmfXMLSerializer.FromLegacyXml(Xml, result);
			return result;
		}
		
		public override void InitAttrs() {
			base.InitAttrs();
		}
		
		public override void ClearAttributes() {
			base.ClearAttributes();
		}
		
		public EWDS(EmfXml.IEmfXML parentObj) : 
				base(parentObj) {
			this.ClearAttributes();
			this.InitAttrs();
		}
		
		public EWDS(EmfXml.EmfXmlOptions opts) : 
				base(opts) {
			this.ClearAttributes();
			this.InitAttrs();
		}
		
		public EWDS() : 
				base(null) {
			this.ClearAttributes();
			this.InitAttrs();
		}
		
		public EWDS(bool DefaultCreate, bool DefaultAttributes) : 
				base(null) {
			this._AltatecOpts.DefaultCreate = DefaultCreate;
			this._AltatecOpts.DefaultAttributes = DefaultAttributes;
			this.ClearAttributes();
			this.InitAttrs();
		}
		
		// fix parental references and any other post deserialization post processing
		public override void _DeserializeFixParents(EmfXml.IEmfXML parentObj) {
			base._DeserializeFixParents(parentObj);
			if ((this.__RequestHeader != null)) {
				this.__RequestHeader._DeserializeFixParents(this);
			}
			if ((this.__RequestBody != null)) {
				this.__RequestBody._DeserializeFixParents(this);
			}
		}

		public bool RequestHeader_IsDefined {
			get {
				if ((this.__RequestHeader == null))
					return false;
				else if ((this.__RequestHeader != null))
					return (((EmfXml.IEmfXML)this.__RequestHeader)._TotalInList() > 0);
				else
					return true;
			}
		}
		
		public bool RequestBody_IsDefined {
			get {
				if ((this.__RequestBody == null))
					return false;
				else if ((this.__RequestBody != null))
					return (((EmfXml.IEmfXML)this.__RequestBody)._TotalInList() > 0);
				else
					return true;
			}
		}
		
		public string TargetNamespace() {
			return "";
		}
		
		public System.Xml.Serialization.XmlSerializerNamespaces GetNamespaces() {
			System.Xml.Serialization.XmlSerializerNamespaces ns = new System.Xml.Serialization.XmlSerializerNamespaces();
			
			ns.Add("xs", "http://www.w3.org/2001/XMLSchema");
			ns.Add("xsi", "http://www.w3.org/2001/XMLSchema-instance");
			return ns;
		}

		public string RootElementName {
			get {
				return "EWDS";
			}
		}

		public string _xmlRootXSD {
			get {
				return "BelnoRaSchema.xsd";
			}
		}

		public bool Validate(out string error) {
			EmfXml.EmfXmlValidation validation = new EmfXml.EmfXmlValidation();
			return validation.Validate(Xml, this, System.Reflection.Assembly.GetExecutingAssembly(), out error);
		}

		public string RootXML() {
			return this.Xml;
		}
	}
	
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
	[System.Serializable()]
	[GeneratedCodeAttribute("cxsc", "0.57.0.0")]
	public class EWDSRequestHeader : EmfXml.EmfXmlBaseType {
		
		private string __Organisation;
		
		private string __ExternalUserName;
		
		public string Organisation {
			get {
				if (this._AltatecOpts.Filters.GetFilter == null) {
					return this.__Organisation;
				}
				return ((string)(this._AltatecOpts.Filters.GetFilter(this, "Organisation", this.__Organisation)));
			}
			set {
				object result = this.SetFilter(value, "Organisation");
				if ((result != null)) {
					this.__Organisation = ((string)(result));
				}
			}
		}
		
		public string ExternalUserName {
			get {
				if (this._AltatecOpts.Filters.GetFilter == null) {
					return this.__ExternalUserName;
				}
				return ((string)(this._AltatecOpts.Filters.GetFilter(this, "ExternalUserName", this.__ExternalUserName)));
			}
			set {
				object result = this.SetFilter(value, "ExternalUserName");
				if ((result != null)) {
					this.__ExternalUserName = ((string)(result));
				}
			}
		}

		/// <summary>
		/// Gets the XML string representation of all the class members
		/// </summary>
		public virtual string Xml {
			get {
				return EmfXml.EmfXMLSerializer.ToXml(this, this.GetType());
			}
		}
		
		/// <summary>
		/// Returns the results of a deserialization
		/// </summary>
		/// <param name="Xml">The Xml to deserialize</param>
		/// <returns>An instance of EWDSRequestHeader</returns>
		public static EWDSRequestHeader FromXml(string Xml) {
			EWDSRequestHeader result = ((EWDSRequestHeader)(EmfXml.EmfXMLSerializer.FromXml(Xml, typeof(EWDSRequestHeader))));
			result._DeserializeFixParents(null);
			return result;
		}

		/// <summary>
		/// Returns the results of a deserialization
		/// </summary>
		/// <param name="Xml">The Xml to deserialize</param>
		/// <param name="xmlOptions">Options that detail what fields to insert default values into</param>
		/// <returns>An instance of EWDSRequestHeader</returns>
		public static EWDSRequestHeader FromXml(string Xml, EmfXml.EmfXmlOptions xmlOptions) {
			EWDSRequestHeader result = ((EWDSRequestHeader)(EmfXml.EmfXMLSerializer.FromXml(Xml, typeof(EWDSRequestHeader))));
			result._AltatecOpts = xmlOptions;
			result._DeserializeFixParents(null);
			return result;
		}

		/// <summary>
		/// deserializes a legacy xml
		/// </summary>
		public static EWDSRequestHeader FromLegacyXml(string Xml, EmfXml.EmfXmlOptions xmlOptions) {
			EWDSRequestHeader result = new EWDSRequestHeader(xmlOptions);
			EmfXml.EmfXMLSerializer.FromLegacyXml(Xml, result);
			return result;
		}

		/// <summary>
		/// deserializes a legacy xml
		/// </summary>
		public static EWDSRequestHeader FromLegacyXml(string Xml) {
			EWDSRequestHeader result = new EWDSRequestHeader(true, false);
			EmfXml.EmfXMLSerializer.FromLegacyXml(Xml, result);
			return result;
		}
		
		public override void InitAttrs() {
			base.InitAttrs();
		}
		
		public override void ClearAttributes() {
			base.ClearAttributes();
		}
		
		public EWDSRequestHeader(EmfXml.IEmfXML parentObj) : 
				base(parentObj) {
			this.ClearAttributes();
			this.InitAttrs();
		}
		
		public EWDSRequestHeader(EmfXml.EmfXmlOptions opts) : 
				base(opts) {
			this.ClearAttributes();
			this.InitAttrs();
		}
		
		public EWDSRequestHeader() : 
				base(null) {
			this.ClearAttributes();
			this.InitAttrs();
		}
		
		public EWDSRequestHeader(bool DefaultCreate, bool DefaultAttributes) : 
				base(null) {
			this._AltatecOpts.DefaultCreate = DefaultCreate;
			this._AltatecOpts.DefaultAttributes = DefaultAttributes;
			this.ClearAttributes();
			this.InitAttrs();
		}
		
		// fix parental references and any other post deserialization post processing
		public override void _DeserializeFixParents(EmfXml.IEmfXML parentObj) {
			base._DeserializeFixParents(parentObj);
			if ((this._AltatecOpts.Filters.SetFilter != null)) {
				this.Organisation = this.__Organisation;
				this.ExternalUserName = this.__ExternalUserName;
			}
		}

		public bool Organisation_IsDefined {
			get {
				return (this.__Organisation != null);
			}
		}
		
		public bool ExternalUserName_IsDefined {
			get {
				return (this.__ExternalUserName != null);
			}
		}
	}
	
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
	[System.Serializable()]
	[GeneratedCodeAttribute("cxsc", "0.57.0.0")]
	public class EWDSRequestBody : EmfXml.EmfXmlBaseType {
		
		private EWDSRequestBodyRequestMethod __RequestMethod;
		
		[System.Xml.Serialization.XmlElementAttribute("RequestMethod", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		public EWDSRequestBodyRequestMethod RequestMethod {
			get {
				if (this._AltatecOpts.DefaultCreate) {
					if ((this.__RequestMethod == null)) {
						this.__RequestMethod = new EWDSRequestBodyRequestMethod(this);
					}
				}
				return this.__RequestMethod;
			}
			set {
				this.__RequestMethod = value;
				if ((this.__RequestMethod != null)) {
					this.__RequestMethod._DeserializeFixParents(this);
				}
			}
		}

		/// <summary>
		/// Gets the XML string representation of all the class members
		/// </summary>
		public virtual string Xml {
			get {
				return EmfXml.EmfXMLSerializer.ToXml(this, this.GetType());
			}
		}
		
		/// <summary>
		/// Returns the results of a deserialization
		/// </summary>
		/// <param name="Xml">The Xml to deserialize</param>
		/// <returns>An instance of EWDSRequestBody</returns>
		public static EWDSRequestBody FromXml(string Xml) {
			EWDSRequestBody result = ((EWDSRequestBody)(EmfXml.EmfXMLSerializer.FromXml(Xml, typeof(EWDSRequestBody))));
			result._DeserializeFixParents(null);
			return result;
		}

		/// <summary>
		/// Returns the results of a deserialization
		/// </summary>
		/// <param name="Xml">The Xml to deserialize</param>
		/// <param name="xmlOptions">Options that detail what fields to insert default values into</param>
		/// <returns>An instance of EWDSRequestBody</returns>
		public static EWDSRequestBody FromXml(string Xml, EmfXml.EmfXmlOptions xmlOptions) {
			EWDSRequestBody result = ((EWDSRequestBody)(EmfXml.EmfXMLSerializer.FromXml(Xml, typeof(EWDSRequestBody))));
			result._AltatecOpts = xmlOptions;
			result._DeserializeFixParents(null);
			return result;
		}

		/// <summary>
		/// deserializes a legacy xml
		/// </summary>
		public static EWDSRequestBody FromLegacyXml(string Xml, EmfXml.EmfXmlOptions xmlOptions) {
			EWDSRequestBody result = new EWDSRequestBody(xmlOptions);
			EmfXml.EmfXMLSerializer.FromLegacyXml(Xml, result);
			return result;
		}

		/// <summary>
		/// deserializes a legacy xml
		/// </summary>
		public static EWDSRequestBody FromLegacyXml(string Xml) {
			EWDSRequestBody result = new EWDSRequestBody(true, false);
			EmfXml.EmfXMLSerializer.FromLegacyXml(Xml, result);
			return result;
		}
		
		public override void InitAttrs() {
			base.InitAttrs();
		}
		
		public override void ClearAttributes() {
			base.ClearAttributes();
		}
		
		public EWDSRequestBody(EmfXml.IEmfXML parentObj) : 
				base(parentObj) {
			this.ClearAttributes();
			this.InitAttrs();
		}
		
		public EWDSRequestBody(EmfXml.EmfXmlOptions opts) : 
				base(opts) {
			this.ClearAttributes();
			this.InitAttrs();
		}
		
		public EWDSRequestBody() : 
				base(null) {
			this.ClearAttributes();
			this.InitAttrs();
		}
		
		public EWDSRequestBody(bool DefaultCreate, bool DefaultAttributes) : 
				base(null) {
			this._AltatecOpts.DefaultCreate = DefaultCreate;
			this._AltatecOpts.DefaultAttributes = DefaultAttributes;
			this.ClearAttributes();
			this.InitAttrs();
		}
		
		// fix parental references and any other post deserialization post processing
		public override void _DeserializeFixParents(EmfXml.IEmfXML parentObj) {
			base._DeserializeFixParents(parentObj);
			if ((this.__RequestMethod != null)) {
				this.__RequestMethod._DeserializeFixParents(this);
			}
		}

		public bool RequestMethod_IsDefined {
			get {
				if ((this.__RequestMethod == null))
					return false;
				else if ((this.__RequestMethod != null))
					return (((EmfXml.IEmfXML)this.__RequestMethod)._TotalInList() > 0);
				else
					return true;
			}
		}
	}
	
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
	[System.Serializable()]
	[GeneratedCodeAttribute("cxsc", "0.57.0.0")]
	public class EWDSRequestBodyRequestMethod : EmfXml.EmfXmlBaseType {
		
		private EWDSRequestBodyRequestMethodMethodDefinition __MethodDefinition;
		
		private EWDSRequestBodyRequestMethodContent __Content;
		
		[System.Xml.Serialization.XmlElementAttribute("MethodDefinition", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		public EWDSRequestBodyRequestMethodMethodDefinition MethodDefinition {
			get {
				if (this._AltatecOpts.DefaultCreate) {
					if ((this.__MethodDefinition == null)) {
						this.__MethodDefinition = new EWDSRequestBodyRequestMethodMethodDefinition(this);
					}
				}
				return this.__MethodDefinition;
			}
			set {
				this.__MethodDefinition = value;
				if ((this.__MethodDefinition != null)) {
					this.__MethodDefinition._DeserializeFixParents(this);
				}
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute("Content", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		public EWDSRequestBodyRequestMethodContent Content {
			get {
				if (this._AltatecOpts.DefaultCreate) {
					if ((this.__Content == null)) {
						this.__Content = new EWDSRequestBodyRequestMethodContent(this);
					}
				}
				return this.__Content;
			}
			set {
				this.__Content = value;
				if ((this.__Content != null)) {
					this.__Content._DeserializeFixParents(this);
				}
			}
		}

		/// <summary>
		/// Gets the XML string representation of all the class members
		/// </summary>
		public virtual string Xml {
			get {
				return EmfXml.EmfXMLSerializer.ToXml(this, this.GetType());
			}
		}
		
		/// <summary>
		/// Returns the results of a deserialization
		/// </summary>
		/// <param name="Xml">The Xml to deserialize</param>
		/// <returns>An instance of EWDSRequestBodyRequestMethod</returns>
		public static EWDSRequestBodyRequestMethod FromXml(string Xml) {
			EWDSRequestBodyRequestMethod result = ((EWDSRequestBodyRequestMethod)(EmfXml.EmfXMLSerializer.FromXml(Xml, typeof(EWDSRequestBodyRequestMethod))));
			result._DeserializeFixParents(null);
			return result;
		}

		/// <summary>
		/// Returns the results of a deserialization
		/// </summary>
		/// <param name="Xml">The Xml to deserialize</param>
		/// <param name="xmlOptions">Options that detail what fields to insert default values into</param>
		/// <returns>An instance of EWDSRequestBodyRequestMethod</returns>
		public static EWDSRequestBodyRequestMethod FromXml(string Xml, EmfXml.EmfXmlOptions xmlOptions) {
			EWDSRequestBodyRequestMethod result = ((EWDSRequestBodyRequestMethod)(EmfXml.EmfXMLSerializer.FromXml(Xml, typeof(EWDSRequestBodyRequestMethod))));
			result._AltatecOpts = xmlOptions;
			result._DeserializeFixParents(null);
			return result;
		}

		/// <summary>
		/// deserializes a legacy xml
		/// </summary>
		public static EWDSRequestBodyRequestMethod FromLegacyXml(string Xml, EmfXml.EmfXmlOptions xmlOptions) {
			EWDSRequestBodyRequestMethod result = new EWDSRequestBodyRequestMethod(xmlOptions);
			EmfXml.EmfXMLSerializer.FromLegacyXml(Xml, result);
			return result;
		}

		/// <summary>
		/// deserializes a legacy xml
		/// </summary>
		public static EWDSRequestBodyRequestMethod FromLegacyXml(string Xml) {
			EWDSRequestBodyRequestMethod result = new EWDSRequestBodyRequestMethod(true, false);
			EmfXml.EmfXMLSerializer.FromLegacyXml(Xml, result);
			return result;
		}
		
		public override void InitAttrs() {
			base.InitAttrs();
		}
		
		public override void ClearAttributes() {
			base.ClearAttributes();
		}
		
		public EWDSRequestBodyRequestMethod(EmfXml.IEmfXML parentObj) : 
				base(parentObj) {
			this.ClearAttributes();
			this.InitAttrs();
		}
		
		public EWDSRequestBodyRequestMethod(EmfXml.EmfXmlOptions opts) : 
				base(opts) {
			this.ClearAttributes();
			this.InitAttrs();
		}
		
		public EWDSRequestBodyRequestMethod() : 
				base(null) {
			this.ClearAttributes();
			this.InitAttrs();
		}
		
		public EWDSRequestBodyRequestMethod(bool DefaultCreate, bool DefaultAttributes) : 
				base(null) {
			this._AltatecOpts.DefaultCreate = DefaultCreate;
			this._AltatecOpts.DefaultAttributes = DefaultAttributes;
			this.ClearAttributes();
			this.InitAttrs();
		}
		
		// fix parental references and any other post deserialization post processing
		public override void _DeserializeFixParents(EmfXml.IEmfXML parentObj) {
			base._DeserializeFixParents(parentObj);
			if ((this.__MethodDefinition != null)) {
				this.__MethodDefinition._DeserializeFixParents(this);
			}
			if ((this.__Content != null)) {
				this.__Content._DeserializeFixParents(this);
			}
		}

		public bool MethodDefinition_IsDefined {
			get {
				if ((this.__MethodDefinition == null))
					return false;
				else if ((this.__MethodDefinition != null))
					return (((EmfXml.IEmfXML)this.__MethodDefinition)._TotalInList() > 0);
				else
					return true;
			}
		}
		
		public bool Content_IsDefined {
			get {
				if ((this.__Content == null))
					return false;
				else if ((this.__Content != null))
					return (((EmfXml.IEmfXML)this.__Content)._TotalInList() > 0);
				else
					return true;
			}
		}
	}
	
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
	[System.Serializable()]
	[GeneratedCodeAttribute("cxsc", "0.57.0.0")]
	public class EWDSRequestBodyRequestMethodMethodDefinition : EmfXml.EmfXmlBaseType {
		
		private string __Name;
		
		private string __Version;
		
		public string Name {
			get {
				if (this._AltatecOpts.Filters.GetFilter == null) {
					return this.__Name;
				}
				return ((string)(this._AltatecOpts.Filters.GetFilter(this, "Name", this.__Name)));
			}
			set {
				object result = this.SetFilter(value, "Name");
				if ((result != null)) {
					this.__Name = ((string)(result));
				}
			}
		}
		
		public string Version {
			get {
				if (this._AltatecOpts.Filters.GetFilter == null) {
					return this.__Version;
				}
				return ((string)(this._AltatecOpts.Filters.GetFilter(this, "Version", this.__Version)));
			}
			set {
				object result = this.SetFilter(value, "Version");
				if ((result != null)) {
					this.__Version = ((string)(result));
				}
			}
		}

		/// <summary>
		/// Gets the XML string representation of all the class members
		/// </summary>
		public virtual string Xml {
			get {
				return EmfXml.EmfXMLSerializer.ToXml(this, this.GetType());
			}
		}
		
		/// <summary>
		/// Returns the results of a deserialization
		/// </summary>
		/// <param name="Xml">The Xml to deserialize</param>
		/// <returns>An instance of EWDSRequestBodyRequestMethodMethodDefinition</returns>
		public static EWDSRequestBodyRequestMethodMethodDefinition FromXml(string Xml) {
			EWDSRequestBodyRequestMethodMethodDefinition result = ((EWDSRequestBodyRequestMethodMethodDefinition)(EmfXml.EmfXMLSerializer.FromXml(Xml, typeof(EWDSRequestBodyRequestMethodMethodDefinition))));
			result._DeserializeFixParents(null);
			return result;
		}

		/// <summary>
		/// Returns the results of a deserialization
		/// </summary>
		/// <param name="Xml">The Xml to deserialize</param>
		/// <param name="xmlOptions">Options that detail what fields to insert default values into</param>
		/// <returns>An instance of EWDSRequestBodyRequestMethodMethodDefinition</returns>
		public static EWDSRequestBodyRequestMethodMethodDefinition FromXml(string Xml, EmfXml.EmfXmlOptions xmlOptions) {
			EWDSRequestBodyRequestMethodMethodDefinition result = ((EWDSRequestBodyRequestMethodMethodDefinition)(EmfXml.EmfXMLSerializer.FromXml(Xml, typeof(EWDSRequestBodyRequestMethodMethodDefinition))));
			result._AltatecOpts = xmlOptions;
			result._DeserializeFixParents(null);
			return result;
		}

		/// <summary>
		/// deserializes a legacy xml
		/// </summary>
		public static EWDSRequestBodyRequestMethodMethodDefinition FromLegacyXml(string Xml, EmfXml.EmfXmlOptions xmlOptions) {
			EWDSRequestBodyRequestMethodMethodDefinition result = new EWDSRequestBodyRequestMethodMethodDefinition(xmlOptions);
			EmfXml.EmfXMLSerializer.FromLegacyXml(Xml, result);
			return result;
		}

		/// <summary>
		/// deserializes a legacy xml
		/// </summary>
		public static EWDSRequestBodyRequestMethodMethodDefinition FromLegacyXml(string Xml) {
			EWDSRequestBodyRequestMethodMethodDefinition result = new EWDSRequestBodyRequestMethodMethodDefinition(true, false);
			EmfXml.EmfXMLSerializer.FromLegacyXml(Xml, result);
			return result;
		}
		
		public override void InitAttrs() {
			base.InitAttrs();
		}
		
		public override void ClearAttributes() {
			base.ClearAttributes();
		}
		
		public EWDSRequestBodyRequestMethodMethodDefinition(EmfXml.IEmfXML parentObj) : 
				base(parentObj) {
			this.ClearAttributes();
			this.InitAttrs();
		}
		
		public EWDSRequestBodyRequestMethodMethodDefinition(EmfXml.EmfXmlOptions opts) : 
				base(opts) {
			this.ClearAttributes();
			this.InitAttrs();
		}
		
		public EWDSRequestBodyRequestMethodMethodDefinition() : 
				base(null) {
			this.ClearAttributes();
			this.InitAttrs();
		}
		
		public EWDSRequestBodyRequestMethodMethodDefinition(bool DefaultCreate, bool DefaultAttributes) : 
				base(null) {
			this._AltatecOpts.DefaultCreate = DefaultCreate;
			this._AltatecOpts.DefaultAttributes = DefaultAttributes;
			this.ClearAttributes();
			this.InitAttrs();
		}
		
		// fix parental references and any other post deserialization post processing
		public override void _DeserializeFixParents(EmfXml.IEmfXML parentObj) {
			base._DeserializeFixParents(parentObj);
			if ((this._AltatecOpts.Filters.SetFilter != null)) {
				this.Name = this.__Name;
				this.Version = this.__Version;
			}
		}

		public bool Name_IsDefined {
			get {
				return (this.__Name != null);
			}
		}
		
		public bool Version_IsDefined {
			get {
				return (this.__Version != null);
			}
		}
	}
}
