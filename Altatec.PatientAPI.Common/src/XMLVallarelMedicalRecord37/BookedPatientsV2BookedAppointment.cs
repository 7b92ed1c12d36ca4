namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37 {
	using System.Xml.Serialization;
	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
	[System.SerializableAttribute()]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	public class BookedPatientsV2BookedAppointment : Altatec.MessageFramework.Xml.EmfXmlBaseType, Altatec.MessageFramework.Xml.IEmfXMLNameManglerHandler {
		
		private IdentType __ID;
		private string __AppointmentSite;
		private string __AppointmentName;
		private string __Date;
		private string __Time;
		private IdentType __SessionHolder;
		private IdentTypeCollection __SessionUsersList;
		private IdentTypeCollection __SessionLocationsList;
		private long __SessionId;
		private BookedPatientsV2BookedAppointmentSlotType __SlotType;

		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute("ID", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		public IdentType ID {
			get {
				if (_AltatecOpts.DefaultCreate) {
					if ( __ID == null ) {
						__ID = new IdentType(this);
					}
				}
				return __ID;
			}
			set {
				__ID = value;
				if (__ID != null) {
					__ID._DeserializeFixParents(this);
				}
			}
		}
		/// <remarks/>
		public string AppointmentSite {
			get {
				
				if (_AltatecOpts.Filters.GetFilter == null) {
					return __AppointmentSite;
				}
				else {
					return (string) _AltatecOpts.Filters.GetFilter(this, "AppointmentSite", __AppointmentSite);
				}
			}
			set {
				object _xx =(object) SetFilter((object) value, "AppointmentSite");
				if (_xx != null) {
					__AppointmentSite = (string) _xx;
				}
			}
		}
		/// <remarks/>
		public string AppointmentName {
			get {
				
				if (_AltatecOpts.Filters.GetFilter == null) {
					return __AppointmentName;
				}
				else {
					return (string) _AltatecOpts.Filters.GetFilter(this, "AppointmentName", __AppointmentName);
				}
			}
			set {
				object _xx =(object) SetFilter((object) value, "AppointmentName");
				if (_xx != null) {
					__AppointmentName = (string) _xx;
				}
			}
		}
		/// <remarks/>
		public string Date {
			get {
				
				if (_AltatecOpts.Filters.GetFilter == null) {
					return __Date;
				}
				else {
					return (string) _AltatecOpts.Filters.GetFilter(this, "Date", __Date);
				}
			}
			set {
				object _xx =(object) SetFilter((object) value, "Date");
				if (_xx != null) {
					__Date = (string) _xx;
				}
			}
		}
		/// <remarks/>
		public string Time {
			get {
				
				if (_AltatecOpts.Filters.GetFilter == null) {
					return __Time;
				}
				else {
					return (string) _AltatecOpts.Filters.GetFilter(this, "Time", __Time);
				}
			}
			set {
				object _xx =(object) SetFilter((object) value, "Time");
				if (_xx != null) {
					__Time = (string) _xx;
				}
			}
		}
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute("SessionHolder", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		public IdentType SessionHolder {
			get {
				if (_AltatecOpts.DefaultCreate) {
					if ( __SessionHolder == null ) {
						__SessionHolder = new IdentType(this);
					}
				}
				return __SessionHolder;
			}
			set {
				__SessionHolder = value;
				if (__SessionHolder != null) {
					__SessionHolder._DeserializeFixParents(this);
				}
			}
		}
		[System.Xml.Serialization.XmlArrayAttribute("SessionUsersList")]
		[System.Xml.Serialization.XmlArrayItemAttribute("SessionUser", IsNullable=false)]
		public IdentType[] _SessionUsersList {
			get {
				return IdentTypeCollection.ToArray(__SessionUsersList);
			}
			set {
				__SessionUsersList = IdentTypeCollection.FromArray(value);
				if (__SessionUsersList != null) {
					__SessionUsersList._DeserializeFixParents(this);
				}
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public IdentTypeCollection SessionUsersList {
			get {
				if (__SessionUsersList == null) {
					__SessionUsersList = new  IdentTypeCollection(this);
				}
				return __SessionUsersList;
			}
			set {
				__SessionUsersList = value;
				if (__SessionUsersList != null) {
					__SessionUsersList._DeserializeFixParents(this);
				}
			}
		}
		[System.Xml.Serialization.XmlArrayAttribute("SessionLocationsList")]
		[System.Xml.Serialization.XmlArrayItemAttribute("SessionLocation", IsNullable=false)]
		public IdentType[] _SessionLocationsList {
			get {
				return IdentTypeCollection.ToArray(__SessionLocationsList);
			}
			set {
				__SessionLocationsList = IdentTypeCollection.FromArray(value);
				if (__SessionLocationsList != null) {
					__SessionLocationsList._DeserializeFixParents(this);
				}
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public IdentTypeCollection SessionLocationsList {
			get {
				if (__SessionLocationsList == null) {
					__SessionLocationsList = new  IdentTypeCollection(this);
				}
				return __SessionLocationsList;
			}
			set {
				__SessionLocationsList = value;
				if (__SessionLocationsList != null) {
					__SessionLocationsList._DeserializeFixParents(this);
				}
			}
		}
		/// <remarks/>
		public long SessionId {
			get {
				
				if (_AltatecOpts.Filters.GetFilter == null) {
					return __SessionId;
				}
				else {
					return (long) _AltatecOpts.Filters.GetFilter(this, "SessionId", __SessionId);
				}
			}
			set {
				object _xx =(object) SetFilter((object) value, "SessionId");
				if (_xx != null) {
					__SessionId = (long) _xx;
				}
			}
		}
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute("SlotType", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		public BookedPatientsV2BookedAppointmentSlotType SlotType {
			get {
				if (_AltatecOpts.DefaultCreate) {
					if ( __SlotType == null ) {
						__SlotType = new BookedPatientsV2BookedAppointmentSlotType(this);
					}
				}
				return __SlotType;
			}
			set {
				__SlotType = value;
				if (__SlotType != null) {
					__SlotType._DeserializeFixParents(this);
				}
			}
		}

		public virtual string Xml {
			get { return Altatec.MessageFramework.Xml.EmfXMLSerializer.ToXml(this, this.GetType());  }
		}
		
		public static BookedPatientsV2BookedAppointment FromXml(string Xml) {
			BookedPatientsV2BookedAppointment _x = (BookedPatientsV2BookedAppointment) Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(BookedPatientsV2BookedAppointment));
			_x._DeserializeFixParents(null);
			return _x;
		}
		public static BookedPatientsV2BookedAppointment FromXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
			BookedPatientsV2BookedAppointment _x = (BookedPatientsV2BookedAppointment) Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(BookedPatientsV2BookedAppointment));
			_x._AltatecOpts = xmlOptions;
			_x._DeserializeFixParents(null);
			return _x;
		}
		public static BookedPatientsV2BookedAppointment FromLegacyXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
			BookedPatientsV2BookedAppointment _x = new BookedPatientsV2BookedAppointment(xmlOptions);
			Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, _x);
			return _x;
		}
		public static BookedPatientsV2BookedAppointment FromLegacyXml(string Xml) {
			BookedPatientsV2BookedAppointment _x = new BookedPatientsV2BookedAppointment(true, false);
			Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, _x);
			return _x;
		}
		public override void InitAttrs() {
			base.InitAttrs();
			}
		public override void ClearAttributes() {
			base.ClearAttributes(); 
		}
		public BookedPatientsV2BookedAppointment(Altatec.MessageFramework.Xml.IEmfXML parentObj) : base(parentObj) {
			ClearAttributes();
			InitAttrs();
		}
		
		public BookedPatientsV2BookedAppointment(Altatec.MessageFramework.Xml.EmfXmlOptions opts) : base(opts) {
			ClearAttributes();
			InitAttrs();
		}
		public BookedPatientsV2BookedAppointment() :base(null) {
			ClearAttributes();
			InitAttrs();
		}

		public BookedPatientsV2BookedAppointment(bool DefaultCreate, bool DefaultAttributes) : base(null) {
			_AltatecOpts.DefaultCreate = DefaultCreate;
			_AltatecOpts.DefaultAttributes = DefaultAttributes;
			ClearAttributes();
			InitAttrs();
		}
		
		public override void _DeserializeFixParents(Altatec.MessageFramework.Xml.IEmfXML parentObj ) {
			base._DeserializeFixParents(parentObj);
			if (!(__ID == null)) {
				__ID._DeserializeFixParents(this);
			}
			if (!(__SessionLocationsList == null)) {
				__SessionLocationsList._DeserializeFixParents(this);
			}
			if (!(__SessionHolder == null)) {
				__SessionHolder._DeserializeFixParents(this);
			}
			if (!(__SlotType == null)) {
				__SlotType._DeserializeFixParents(this);
			}
			if (!(__SessionUsersList == null)) {
				__SessionUsersList._DeserializeFixParents(this);
			}
			if (!(_AltatecOpts.Filters.SetFilter == null)) {
				Time = __Time;
				AppointmentName = __AppointmentName;
				SessionId = __SessionId;
				Date = __Date;
				AppointmentSite = __AppointmentSite;
			}
		}
		public bool SessionLocationsList_IsDefined {
			get {
				if (__SessionLocationsList == null) return false;
				else if (!(__SessionLocationsList is Altatec.MessageFramework.Xml.IEmfXML)) return true;
				else return ((Altatec.MessageFramework.Xml.IEmfXML) __SessionLocationsList)._IsDefined();
			}
		}
		public bool Date_IsDefined {
			get {
				return __Date != null;
			}
		}
		public bool Time_IsDefined {
			get {
				return __Time != null;
			}
		}
		public bool AppointmentName_IsDefined {
			get {
				return __AppointmentName != null;
			}
		}
		public bool SessionUsersList_IsDefined {
			get {
				if (__SessionUsersList == null) return false;
				else if (!(__SessionUsersList is Altatec.MessageFramework.Xml.IEmfXML)) return true;
				else return ((Altatec.MessageFramework.Xml.IEmfXML) __SessionUsersList)._IsDefined();
			}
		}
		public bool SessionHolder_IsDefined {
			get {
				if (__SessionHolder == null) return false;
				else if (!(__SessionHolder is Altatec.MessageFramework.Xml.IEmfXML)) return true;
				else return ((Altatec.MessageFramework.Xml.IEmfXML) __SessionHolder)._IsDefined();
			}
		}
		public bool AppointmentSite_IsDefined {
			get {
				return __AppointmentSite != null;
			}
		}
		public bool ID_IsDefined {
			get {
				if (__ID == null) return false;
				else if (!(__ID is Altatec.MessageFramework.Xml.IEmfXML)) return true;
				else return ((Altatec.MessageFramework.Xml.IEmfXML) __ID)._IsDefined();
			}
		}
		public bool SlotType_IsDefined {
			get {
				if (__SlotType == null) return false;
				else if (!(__SlotType is Altatec.MessageFramework.Xml.IEmfXML)) return true;
				else return ((Altatec.MessageFramework.Xml.IEmfXML) __SlotType)._IsDefined();
			}
		}

		public string _NameMangled(string elementName) {
			if (elementName == "SessionLocation") {
				return "SessionLocationsList";
			}
			else if (elementName == "SessionUser") {
				return "SessionUsersList";
			}
			else return null;
		}
	}
}
