using System;
using System.Xml;
using System.Xml.Serialization;

namespace SysaLio.Schema {
	[System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
	public class EWDSRequestBodyRequestMethodContent : Altatec.MessageFramework.Xml.EmfXmlBaseType {
		//-----------------------------------------------------------------------------
		private EWDSRequestBodyRequestMethodContentPatientAPI __PatientAPI;
		/// <summary>
		/// Access to the element "PatientAPI"
		/// </summary>
		[XmlElement("PatientAPI", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		public EWDSRequestBodyRequestMethodContentPatientAPI PatientAPI {
			get {
				if ( _AltatecOpts.DefaultCreate ) {
					if ( this.__PatientAPI == null )
						this.__PatientAPI = new EWDSRequestBodyRequestMethodContentPatientAPI(this);
				}
				return this.__PatientAPI;
			}
			set { this.__PatientAPI = value; 
				if (this.__PatientAPI != null)
					this.__PatientAPI._DeserializeFixParents(this);
			}
		}
		//-----------------------------------------------------------------------------
		private EWDSRequestBodyRequestMethodContentAltatecAccess __AltatecAccess;
		/// <summary>
		/// Access to the element "AltatecAccess"
		/// </summary>
		[XmlElement("AltatecAccess", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		public EWDSRequestBodyRequestMethodContentAltatecAccess AltatecAccess {
			get {
				if ( _AltatecOpts.DefaultCreate ) {
					if ( this.__AltatecAccess == null )
						this.__AltatecAccess = new EWDSRequestBodyRequestMethodContentAltatecAccess(this);
				}
				return this.__AltatecAccess;
			}
			set { this.__AltatecAccess = value; 
				if (this.__AltatecAccess != null)
					this.__AltatecAccess._DeserializeFixParents(this);
			}
		}
		//-----------------------------------------------------------------------------
		// Functions
		public virtual string Xml {
			get { 
				return Altatec.MessageFramework.Xml.EmfXMLSerializer.ToXml(this, GetType()); 
			}
		}
		
		// Return an object of this type/base - auto-detects xml schema
		public static EWDSRequestBodyRequestMethodContent FromXml(string Xml) {
			EWDSRequestBodyRequestMethodContent newObj = (EWDSRequestBodyRequestMethodContent) Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(EWDSRequestBodyRequestMethodContent));
			newObj._DeserializeFixParents(null);
			return newObj;
		}

		public static EWDSRequestBodyRequestMethodContent FromXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
			EWDSRequestBodyRequestMethodContent newObj = (EWDSRequestBodyRequestMethodContent) Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(EWDSRequestBodyRequestMethodContent));
			newObj._AltatecOpts = xmlOptions;
			newObj._DeserializeFixParents(null);
			return newObj;
		}

        /// <summary>
		/// From Legacy XML - populate using the legacy serialized data 
		/// </summary>
		/// <param name="Xml">Legacy serialized data</param>
		/// <param name="xmlOptions">Stores the Altatec options for the generated object</param>
		public static EWDSRequestBodyRequestMethodContent FromLegacyXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
			EWDSRequestBodyRequestMethodContent newObj = new EWDSRequestBodyRequestMethodContent(xmlOptions);
			Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, newObj);
			return newObj;
		}
		/// <summary>
		/// From Legacy XML - populate using the legacy serialized data 
		/// </summary>
		/// <param name="Xml">Legacy serialized data</param>
		public static EWDSRequestBodyRequestMethodContent FromLegacyXml(string Xml) {
			EWDSRequestBodyRequestMethodContent newObj = new EWDSRequestBodyRequestMethodContent(true, false);
			Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, newObj);
			return newObj;
		}
		public override void InitAttrs() {
			 base.InitAttrs();
		}
		//-----------------------------------------------------------------------------
		public override void ClearAttributes() {
			 base.ClearAttributes();
		}
		//-----------------------------------------------------------------------------
		public EWDSRequestBodyRequestMethodContent(Altatec.MessageFramework.Xml.IEmfXML parentObj) : base(parentObj) {
			ClearAttributes();
			InitAttrs();
		}
		public EWDSRequestBodyRequestMethodContent(Altatec.MessageFramework.Xml.EmfXmlOptions opts) : base(opts) {
			ClearAttributes();
			InitAttrs();
		}
		public EWDSRequestBodyRequestMethodContent() : base() {
			ClearAttributes();
			InitAttrs();
		}
		// Constructor with option to populate default attributes
		public EWDSRequestBodyRequestMethodContent(bool DefaultCreate, bool DefaultAttributes) : base() {
			_AltatecOpts.DefaultCreate = DefaultCreate;
			_AltatecOpts.DefaultAttributes = DefaultAttributes;
			ClearAttributes();
			InitAttrs();
		}
		//-----------------------------------------------------------------------------
		/// <summary>
		/// _DeserializeFixParents - since the child elements don't carry their parent through serialization, it is fixed up afterwards.
		/// </summary>
		public override void _DeserializeFixParents(Altatec.MessageFramework.Xml.IEmfXML parentObj) {
			base._DeserializeFixParents(parentObj);
			if (this.__PatientAPI != null)
				this.__PatientAPI._DeserializeFixParents(this);
			if (this.__AltatecAccess != null)
				this.__AltatecAccess._DeserializeFixParents(this);
		}
		
		// Informational access - returns whether the element is actually populated. getting the property
		// will cause auto-element creation (if opts is set to default create.)
		public bool PatientAPI_IsDefined {
			get { 
				if (this.__PatientAPI == null)
					return false;
				if (this.__PatientAPI != null)
					return this.__PatientAPI._TotalInList() > 0; 
				return true;
			}
		}
		public bool AltatecAccess_IsDefined {
			get { 
				if (this.__AltatecAccess == null)
					return false;
				if (this.__AltatecAccess != null)
					return this.__AltatecAccess._TotalInList() > 0; 
				return true;
			}
		}
	}
}
