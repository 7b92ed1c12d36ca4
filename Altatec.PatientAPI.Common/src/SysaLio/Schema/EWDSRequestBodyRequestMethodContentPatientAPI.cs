using System;
using System.Xml;
using System.Xml.Serialization;

namespace SysaLio.Schema {
	[System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
	public class EWDSRequestBodyRequestMethodContentPatientAPI : Altatec.MessageFramework.Xml.EmfXmlBaseType {
		//-----------------------------------------------------------------------------
		// Begin Access Methods
		//-----------------------------------------------------------------------------
		private string __Type;
		public string Type {
			get {
				if (_AltatecOpts.Filters.GetFilter == null) {
					return this.__Type;
				} else
					return (string) _AltatecOpts.Filters.GetFilter(this, "Type", this.__Type);
			}
			set {
				object retFilterValue = this.SetFilter(value, "Type");
    			if (retFilterValue != null)
					this.__Type = (string) retFilterValue; }
		}
		//-----------------------------------------------------------------------------
		private string __OrganisationID;
		public string OrganisationID {
			get {
				if (_AltatecOpts.Filters.GetFilter == null) {
					return this.__OrganisationID;
				} else
					return (string) _AltatecOpts.Filters.GetFilter(this, "OrganisationID", this.__OrganisationID);
			}
			set {
				object retFilterValue = this.SetFilter(value, "OrganisationID");
    			if (retFilterValue != null)
					this.__OrganisationID = (string) retFilterValue; }
		}
		//-----------------------------------------------------------------------------
		private string __PatientId;
		/// <summary>
		/// Access to the element "PatientId"
		/// </summary>
		[XmlElement(DataType="integer", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		public string PatientId {
			get {
				if (_AltatecOpts.Filters.GetFilter == null) {
					return this.__PatientId;
				} else
					return (string) _AltatecOpts.Filters.GetFilter(this, "PatientId", this.__PatientId);
			}
			set {
				object retFilterValue = this.SetFilter(value, "PatientId");
    			if (retFilterValue != null)
					this.__PatientId = (string) retFilterValue; }
		}
		//-----------------------------------------------------------------------------
		private string __NoOfDays;
		/// <summary>
		/// Access to the element "NoOfDays"
		/// </summary>
		[XmlElement(DataType="integer", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		public string NoOfDays {
			get {
				if (_AltatecOpts.Filters.GetFilter == null) {
					return this.__NoOfDays;
				} else
					return (string) _AltatecOpts.Filters.GetFilter(this, "NoOfDays", this.__NoOfDays);
			}
			set {
				object retFilterValue = this.SetFilter(value, "NoOfDays");
    			if (retFilterValue != null)
					this.__NoOfDays = (string) retFilterValue; }
		}
		//-----------------------------------------------------------------------------
		private string __StartId;
		/// <summary>
		/// Access to the element "StartId"
		/// </summary>
		[XmlElement(DataType="integer", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		public string StartId {
			get {
				if (_AltatecOpts.Filters.GetFilter == null) {
					return this.__StartId;
				} else
					return (string) _AltatecOpts.Filters.GetFilter(this, "StartId", this.__StartId);
			}
			set {
				object retFilterValue = this.SetFilter(value, "StartId");
    			if (retFilterValue != null)
					this.__StartId = (string) retFilterValue; }
		}
		//-----------------------------------------------------------------------------
		private string __BatchSize;
		/// <summary>
		/// Access to the element "BatchSize"
		/// </summary>
		[XmlElement(DataType="integer", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		public string BatchSize {
			get {
				if (_AltatecOpts.Filters.GetFilter == null) {
					return this.__BatchSize;
				} else
					return (string) _AltatecOpts.Filters.GetFilter(this, "BatchSize", this.__BatchSize);
			}
			set {
				object retFilterValue = this.SetFilter(value, "BatchSize");
    			if (retFilterValue != null)
					this.__BatchSize = (string) retFilterValue; }
		}
		//-----------------------------------------------------------------------------
		private string __FromDate;
		public string FromDate {
			get {
				if (_AltatecOpts.Filters.GetFilter == null) {
					return this.__FromDate;
				} else
					return (string) _AltatecOpts.Filters.GetFilter(this, "FromDate", this.__FromDate);
			}
			set {
				object retFilterValue = this.SetFilter(value, "FromDate");
    			if (retFilterValue != null)
					this.__FromDate = (string) retFilterValue; }
		}
		//-----------------------------------------------------------------------------
		private string __MinutesBefore;
		/// <summary>
		/// Access to the element "MinutesBefore"
		/// </summary>
		[XmlElement(DataType="integer", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		public string MinutesBefore {
			get {
				if (_AltatecOpts.Filters.GetFilter == null) {
					return this.__MinutesBefore;
				} else
					return (string) _AltatecOpts.Filters.GetFilter(this, "MinutesBefore", this.__MinutesBefore);
			}
			set {
				object retFilterValue = this.SetFilter(value, "MinutesBefore");
    			if (retFilterValue != null)
					this.__MinutesBefore = (string) retFilterValue; }
		}
		//-----------------------------------------------------------------------------
		private string __MinutesWithin;
		/// <summary>
		/// Access to the element "MinutesWithin"
		/// </summary>
		[XmlElement(DataType="integer", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		public string MinutesWithin {
			get {
				if (_AltatecOpts.Filters.GetFilter == null) {
					return this.__MinutesWithin;
				} else
					return (string) _AltatecOpts.Filters.GetFilter(this, "MinutesWithin", this.__MinutesWithin);
			}
			set {
				object retFilterValue = this.SetFilter(value, "MinutesWithin");
    			if (retFilterValue != null)
					this.__MinutesWithin = (string) retFilterValue; }
		}
		//-----------------------------------------------------------------------------
		private string __FileRecord;
		public string FileRecord {
			get {
				if (_AltatecOpts.Filters.GetFilter == null) {
					return this.__FileRecord;
				} else
					return (string) _AltatecOpts.Filters.GetFilter(this, "FileRecord", this.__FileRecord);
			}
			set {
				object retFilterValue = this.SetFilter(value, "FileRecord");
    			if (retFilterValue != null)
					this.__FileRecord = (string) retFilterValue; }
		}
		//-----------------------------------------------------------------------------
		private string __AppointmentId;
		/// <summary>
		/// Access to the element "AppointmentId"
		/// </summary>
		[XmlElement(DataType="integer", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		public string AppointmentId {
			get {
				if (_AltatecOpts.Filters.GetFilter == null) {
					return this.__AppointmentId;
				} else
					return (string) _AltatecOpts.Filters.GetFilter(this, "AppointmentId", this.__AppointmentId);
			}
			set {
				object retFilterValue = this.SetFilter(value, "AppointmentId");
    			if (retFilterValue != null)
					this.__AppointmentId = (string) retFilterValue; }
		}
		//-----------------------------------------------------------------------------
		private string __StatusId;
		/// <summary>
		/// Access to the element "StatusId"
		/// </summary>
		[XmlElement(DataType="integer", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		public string StatusId {
			get {
				if (_AltatecOpts.Filters.GetFilter == null) {
					return this.__StatusId;
				} else
					return (string) _AltatecOpts.Filters.GetFilter(this, "StatusId", this.__StatusId);
			}
			set {
				object retFilterValue = this.SetFilter(value, "StatusId");
    			if (retFilterValue != null)
					this.__StatusId = (string) retFilterValue; }
		}
		//-----------------------------------------------------------------------------
		private string __DocumentId;
		public string DocumentId {
			get {
				if (_AltatecOpts.Filters.GetFilter == null) {
					return this.__DocumentId;
				} else
					return (string) _AltatecOpts.Filters.GetFilter(this, "DocumentId", this.__DocumentId);
			}
			set {
				object retFilterValue = this.SetFilter(value, "DocumentId");
    			if (retFilterValue != null)
					this.__DocumentId = (string) retFilterValue; }
		}
		//-----------------------------------------------------------------------------
		private string __AttachmentPath;
		public string AttachmentPath {
			get {
				if (_AltatecOpts.Filters.GetFilter == null) {
					return this.__AttachmentPath;
				} else
					return (string) _AltatecOpts.Filters.GetFilter(this, "AttachmentPath", this.__AttachmentPath);
			}
			set {
				object retFilterValue = this.SetFilter(value, "AttachmentPath");
    			if (retFilterValue != null)
					this.__AttachmentPath = (string) retFilterValue; }
		}
		//-----------------------------------------------------------------------------
		// Functions
		public virtual string Xml {
			get { 
				return Altatec.MessageFramework.Xml.EmfXMLSerializer.ToXml(this, GetType()); 
			}
		}
		
		// Return an object of this type/base - auto-detects xml schema
		public static EWDSRequestBodyRequestMethodContentPatientAPI FromXml(string Xml) {
			EWDSRequestBodyRequestMethodContentPatientAPI newObj = (EWDSRequestBodyRequestMethodContentPatientAPI) Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(EWDSRequestBodyRequestMethodContentPatientAPI));
			newObj._DeserializeFixParents(null);
			return newObj;
		}

		public static EWDSRequestBodyRequestMethodContentPatientAPI FromXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
			EWDSRequestBodyRequestMethodContentPatientAPI newObj = (EWDSRequestBodyRequestMethodContentPatientAPI) Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(EWDSRequestBodyRequestMethodContentPatientAPI));
			newObj._AltatecOpts = xmlOptions;
			newObj._DeserializeFixParents(null);
			return newObj;
		}

        /// <summary>
		/// From Legacy XML - populate using the legacy serialized data 
		/// </summary>
		/// <param name="Xml">Legacy serialized data</param>
		/// <param name="xmlOptions">Stores the Altatec options for the generated object</param>
		public static EWDSRequestBodyRequestMethodContentPatientAPI FromLegacyXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
			EWDSRequestBodyRequestMethodContentPatientAPI newObj = new EWDSRequestBodyRequestMethodContentPatientAPI(xmlOptions);
			Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, newObj);
			return newObj;
		}
		/// <summary>
		/// From Legacy XML - populate using the legacy serialized data 
		/// </summary>
		/// <param name="Xml">Legacy serialized data</param>
		public static EWDSRequestBodyRequestMethodContentPatientAPI FromLegacyXml(string Xml) {
			EWDSRequestBodyRequestMethodContentPatientAPI newObj = new EWDSRequestBodyRequestMethodContentPatientAPI(true, false);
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
		public EWDSRequestBodyRequestMethodContentPatientAPI(Altatec.MessageFramework.Xml.IEmfXML parentObj) : base(parentObj) {
			ClearAttributes();
			InitAttrs();
		}
		public EWDSRequestBodyRequestMethodContentPatientAPI(Altatec.MessageFramework.Xml.EmfXmlOptions opts) : base(opts) {
			ClearAttributes();
			InitAttrs();
		}
		public EWDSRequestBodyRequestMethodContentPatientAPI() : base() {
			ClearAttributes();
			InitAttrs();
		}
		// Constructor with option to populate default attributes
		public EWDSRequestBodyRequestMethodContentPatientAPI(bool DefaultCreate, bool DefaultAttributes) : base() {
			_AltatecOpts.DefaultCreate = DefaultCreate;
			_AltatecOpts.DefaultAttributes = DefaultAttributes;
			ClearAttributes();
			InitAttrs();
		}
		//-----------------------------------------------------------------------------
		/// <summary>
		/// _DeserializeFixParents - after deserialization, re-applies the set filter to the element values.
		/// </summary>
		public override void _DeserializeFixParents(Altatec.MessageFramework.Xml.IEmfXML parentObj) {
			base._DeserializeFixParents(parentObj);
			if (_AltatecOpts.Filters.SetFilter != null) {
				NoOfDays = this.__NoOfDays; // Encode the value
				PatientId = this.__PatientId; // Encode the value
				AttachmentPath = this.__AttachmentPath; // Encode the value
				DocumentId = this.__DocumentId; // Encode the value
				FromDate = this.__FromDate; // Encode the value
				MinutesWithin = this.__MinutesWithin; // Encode the value
				MinutesBefore = this.__MinutesBefore; // Encode the value
				Type = this.__Type; // Encode the value
				BatchSize = this.__BatchSize; // Encode the value
				FileRecord = this.__FileRecord; // Encode the value
				AppointmentId = this.__AppointmentId; // Encode the value
				OrganisationID = this.__OrganisationID; // Encode the value
				StartId = this.__StartId; // Encode the value
				StatusId = this.__StatusId; // Encode the value
			}
		}
		
		// Informational access - returns whether the element is actually populated.
		public bool AttachmentPath_IsDefined {
			get { 
				return this.__AttachmentPath != null;
			}
		}
		public bool OrganisationID_IsDefined {
			get { 
				return this.__OrganisationID != null;
			}
		}
		public bool MinutesBefore_IsDefined {
			get { 
				return this.__MinutesBefore != null;
			}
		}
		public bool StatusId_IsDefined {
			get { 
				return this.__StatusId != null;
			}
		}
		public bool MinutesWithin_IsDefined {
			get { 
				return this.__MinutesWithin != null;
			}
		}
		public bool Type_IsDefined {
			get { 
				return this.__Type != null;
			}
		}
		public bool AppointmentId_IsDefined {
			get { 
				return this.__AppointmentId != null;
			}
		}
		public bool FromDate_IsDefined {
			get { 
				return this.__FromDate != null;
			}
		}
		public bool DocumentId_IsDefined {
			get { 
				return this.__DocumentId != null;
			}
		}
		public bool FileRecord_IsDefined {
			get { 
				return this.__FileRecord != null;
			}
		}
		public bool StartId_IsDefined {
			get { 
				return this.__StartId != null;
			}
		}
		public bool BatchSize_IsDefined {
			get { 
				return this.__BatchSize != null;
			}
		}
		public bool PatientId_IsDefined {
			get { 
				return this.__PatientId != null;
			}
		}
		public bool NoOfDays_IsDefined {
			get { 
				return this.__NoOfDays != null;
			}
		}
	}
}
