using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37 {
	[System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
	[Serializable]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.altatec.com/emisopen/MedicalRecord")]
	public class AttachmentType : CodedItemBaseType {

		private string __Title;

		private string __Address;

		private string __Version;

		private string __DDSIdentifier;

		public string Title
		{ 
			get {
				if (this._AltatecOpts.Filters.GetFilter == null) {
					return this.__Title;
				} else {
					return ((string)(this._AltatecOpts.Filters.GetFilter(this, "Title", this.__Title)));
				}
			} 
			set {
				object temp = this.SetFilter(value, "Title");
				if (temp != null) {
					this.__Title = ((string)(temp));
				}
			} 
		}
		public string Address
		{ 
			get {
				if (this._AltatecOpts.Filters.GetFilter == null) {
					return this.__Address;
				} else {
					return ((string)(this._AltatecOpts.Filters.GetFilter(this, "Address", this.__Address)));
				}
			} 
			set {
				object temp = this.SetFilter(value, "Address");
				if (temp != null) {
					this.__Address = ((string)(temp));
				}
			} 
		}
		[System.Xml.Serialization.XmlElementAttribute(DataType = "integer", Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
		public string Version
		{ 
			get {
				if (this._AltatecOpts.Filters.GetFilter == null) {
					return this.__Version;
				} else {
					return ((string)(this._AltatecOpts.Filters.GetFilter(this, "Version", this.__Version)));
				}
			} 
			set {
				object temp = this.SetFilter(value, "Version");
				if (temp != null) {
					this.__Version = ((string)(temp));
				}
			} 
		}
		public string DDSIdentifier
		{ 
			get {
				if (this._AltatecOpts.Filters.GetFilter == null) {
					return this.__DDSIdentifier;
				} else {
					return ((string)(this._AltatecOpts.Filters.GetFilter(this, "DDSIdentifier", this.__DDSIdentifier)));
				}
			} 
			set {
				object temp = this.SetFilter(value, "DDSIdentifier");
				if (temp != null) {
					this.__DDSIdentifier = ((string)(temp));
				}
			} 
		}
		public override string Xml
		{ 
			get {
				return Altatec.MessageFramework.Xml.EmfXMLSerializer.ToXml(this, this.GetType());
			} 
		}
		/// <summary>Fill the current object's properties from the XML.</summary>
		public static AttachmentType FromXml(string Xml) {
			AttachmentType Result = ((AttachmentType)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(AttachmentType))));
			Result._DeserializeFixParents(null);
			return Result;
		}
		/// <summary>Fill the current object's properties from the XML.</summary>
		public static AttachmentType FromXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
			AttachmentType Result = ((AttachmentType)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(AttachmentType))));
			Result._AltatecOpts = xmlOptions;
			Result._DeserializeFixParents(null);
			return Result;
		}
		/// <summary>Fill the current object's properties from the XML.</summary>
		public static AttachmentType FromLegacyXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
			AttachmentType Result = new AttachmentType(xmlOptions);
			Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, Result);
			return Result;
		}
		/// <summary>Fill the current object's properties from the XML.</summary>
		public static AttachmentType FromLegacyXml(string Xml) {
			AttachmentType Result = new AttachmentType(true, false);
			Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, Result);
			return Result;
		}
		public override void InitAttrs() {
			base.InitAttrs();
		}
		public override void ClearAttributes() {
			base.ClearAttributes();
		}
		/// <summary>Default constructor: will initialise all attributes to remain backwards compatible with v1.0.0.0</summary>
		public AttachmentType(Altatec.MessageFramework.Xml.IEmfXML parentObj) : 
				base(parentObj) {
			this.ClearAttributes();
			this.InitAttrs();
		}
		/// <summary>Default constructor: will initialise all attributes to remain backwards compatible with v1.0.0.0</summary>
		public AttachmentType(Altatec.MessageFramework.Xml.EmfXmlOptions opts) : 
				base(opts) {
			this.ClearAttributes();
			this.InitAttrs();
		}
		///<summary>Default constructor: will initialise all attributes to remain backwards compatible with v1.0.0.0</summary> 
		public AttachmentType() : 
				base((Altatec.MessageFramework.Xml.IEmfXML)null) {
			this.ClearAttributes();
			this.InitAttrs();
		}
		///<summary>Constructor for specifying create and attribute options</summary> 
		public AttachmentType(bool DefaultCreate, bool DefaultAttributes) : 
				base((Altatec.MessageFramework.Xml.IEmfXML)null) {
			this._AltatecOpts.DefaultCreate = DefaultCreate;
			this._AltatecOpts.DefaultAttributes = DefaultAttributes;
			this.ClearAttributes();
			this.InitAttrs();
		}

		///<summary>Fix the object model parent / child relationships after deserialisation</summary>
		public override void _DeserializeFixParents(Altatec.MessageFramework.Xml.IEmfXML parentObj) {
			base._DeserializeFixParents(parentObj);
			if (this._AltatecOpts.Filters.SetFilter != null) {
				this.DDSIdentifier = this.__DDSIdentifier;
				this.Title = this.__Title;
				this.Address = this.__Address;
				this.Version = this.__Version;
			}
		}

		
		/// <summary>Check if the element is defined in the XML.</summary>
		/// <returns>Bool: Is the property defined?</returns>
		public bool Title_IsDefined {  get { return this.__Title!=null; } }
		
		/// <summary>Check if the element is defined in the XML.</summary>
		/// <returns>Bool: Is the property defined?</returns>
		public bool Version_IsDefined {  get { return this.__Version!=null; } }
		
		/// <summary>Check if the element is defined in the XML.</summary>
		/// <returns>Bool: Is the property defined?</returns>
		public bool DDSIdentifier_IsDefined {  get { return this.__DDSIdentifier!=null; } }
		
		/// <summary>Check if the element is defined in the XML.</summary>
		/// <returns>Bool: Is the property defined?</returns>
		public bool Address_IsDefined {  get { return this.__Address!=null; } }
	}
}
