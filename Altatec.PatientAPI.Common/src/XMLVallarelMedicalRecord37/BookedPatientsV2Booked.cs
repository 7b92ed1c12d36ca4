namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37 {
	using System.Xml.Serialization;
	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
	[System.SerializableAttribute()]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	public class BookedPatientsV2Booked : Altatec.MessageFramework.Xml.EmfXmlBaseType {
		
		private RegistrationType __Patient;
		private BookedPatientsV2BookedAppointment __Appointment;
		private BookedPatientsV2BookedAlert __Alert;
		private bool __AlertSpecified;

		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute("Patient", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		public RegistrationType Patient {
			get {
				if (_AltatecOpts.DefaultCreate) {
					if ( __Patient == null ) {
						__Patient = new RegistrationType(this);
					}
				}
				return __Patient;
			}
			set {
				__Patient = value;
				if (__Patient != null) {
					__Patient._DeserializeFixParents(this);
				}
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute("Appointment", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		public BookedPatientsV2BookedAppointment Appointment {
			get {
				if (_AltatecOpts.DefaultCreate) {
					if ( __Appointment == null ) {
						__Appointment = new BookedPatientsV2BookedAppointment(this);
					}
				}
				return __Appointment;
			}
			set {
				__Appointment = value;
				if (__Appointment != null) {
					__Appointment._DeserializeFixParents(this);
				}
			}
		}
		
		/// <remarks/>
		public BookedPatientsV2BookedAlert Alert {
			get {
				
				if (_AltatecOpts.Filters.GetFilter == null) {
					return __Alert;
				}
				else {
					return (BookedPatientsV2BookedAlert) _AltatecOpts.Filters.GetFilter(this, "Alert", __Alert);
				}
			}
			set {
				object _xx =(object) SetFilter((object) value, "Alert");
				if (_xx != null) {
					__Alert = (BookedPatientsV2BookedAlert) _xx;
				}

AlertSpecified = (_xx != null)
;			}
		}
		/// <remarks/>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool AlertSpecified {
			get {
				return this.__AlertSpecified;
			}
			set {
				this.__AlertSpecified = value;
			}
		}

		public virtual string Xml {
			get { return Altatec.MessageFramework.Xml.EmfXMLSerializer.ToXml(this, this.GetType());  }
		}
		
		public static BookedPatientsV2Booked FromXml(string Xml) {
			BookedPatientsV2Booked _x = (BookedPatientsV2Booked) Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(BookedPatientsV2Booked));
			_x._DeserializeFixParents(null);
			return _x;
		}
		public static BookedPatientsV2Booked FromXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
			BookedPatientsV2Booked _x = (BookedPatientsV2Booked) Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(BookedPatientsV2Booked));
			_x._AltatecOpts = xmlOptions;
			_x._DeserializeFixParents(null);
			return _x;
		}
		public static BookedPatientsV2Booked FromLegacyXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
			BookedPatientsV2Booked _x = new BookedPatientsV2Booked(xmlOptions);
			Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, _x);
			return _x;
		}
		public static BookedPatientsV2Booked FromLegacyXml(string Xml) {
			BookedPatientsV2Booked _x = new BookedPatientsV2Booked(true, false);
			Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, _x);
			return _x;
		}
		public override void InitAttrs() {
			base.InitAttrs();
			}
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public string AlertStringRep {
			get {
				return Altatec.MessageFramework.Xml.EmfEnum.XMLString(Alert);
			}
			set {
				Alert = (BookedPatientsV2BookedAlert) Altatec.MessageFramework.Xml.EmfEnum.Parse(typeof(BookedPatientsV2BookedAlert), value);
			}
		}
		public override void ClearAttributes() {
			base.ClearAttributes(); 
AlertSpecified = false;		}
		public BookedPatientsV2Booked(Altatec.MessageFramework.Xml.IEmfXML parentObj) : base(parentObj) {
			ClearAttributes();
			InitAttrs();
		}
		
		public BookedPatientsV2Booked(Altatec.MessageFramework.Xml.EmfXmlOptions opts) : base(opts) {
			ClearAttributes();
			InitAttrs();
		}
		public BookedPatientsV2Booked() :base(null) {
			ClearAttributes();
			InitAttrs();
		}

		public BookedPatientsV2Booked(bool DefaultCreate, bool DefaultAttributes) : base(null) {
			_AltatecOpts.DefaultCreate = DefaultCreate;
			_AltatecOpts.DefaultAttributes = DefaultAttributes;
			ClearAttributes();
			InitAttrs();
		}
		
		public override void _DeserializeFixParents(Altatec.MessageFramework.Xml.IEmfXML parentObj ) {
			base._DeserializeFixParents(parentObj);
			if (!(__Appointment == null)) {
				__Appointment._DeserializeFixParents(this);
			}
			if (!(__Patient == null)) {
				__Patient._DeserializeFixParents(this);
			}
			if (!(_AltatecOpts.Filters.SetFilter == null)) {
				if (AlertSpecified) {
					Alert = __Alert;				}
			}
		}
		public bool Appointment_IsDefined {
			get {
				if (__Appointment == null) return false;
				else if (!(__Appointment is Altatec.MessageFramework.Xml.IEmfXML)) return true;
				else return ((Altatec.MessageFramework.Xml.IEmfXML) __Appointment)._IsDefined();
			}
		}
		public bool Patient_IsDefined {
			get {
				if (__Patient == null) return false;
				else if (!(__Patient is Altatec.MessageFramework.Xml.IEmfXML)) return true;
				else return ((Altatec.MessageFramework.Xml.IEmfXML) __Patient)._IsDefined();
			}
		}
	}
}
