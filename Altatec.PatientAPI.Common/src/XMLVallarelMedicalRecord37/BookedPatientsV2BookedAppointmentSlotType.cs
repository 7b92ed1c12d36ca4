namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37 {
	using System.Xml.Serialization;
	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
	[System.SerializableAttribute()]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	public class BookedPatientsV2BookedAppointmentSlotType : Altatec.MessageFramework.Xml.EmfXmlBaseType {
		
		private string __ID;
		private string __Display;
		private string __Description;
		private bool __Bookable;
		private string __ALTATECAccess;

		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(DataType="integer", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		public string ID {
			get {
				
				if (_AltatecOpts.Filters.GetFilter == null) {
					return __ID;
				}
				else {
					return (string) _AltatecOpts.Filters.GetFilter(this, "ID", __ID);
				}
			}
			set {
				object _xx =(object) SetFilter((object) value, "ID");
				if (_xx != null) {
					__ID = (string) _xx;
				}
			}
		}
		
		/// <remarks/>
		public string Display {
			get {
				
				if (_AltatecOpts.Filters.GetFilter == null) {
					return __Display;
				}
				else {
					return (string) _AltatecOpts.Filters.GetFilter(this, "Display", __Display);
				}
			}
			set {
				object _xx =(object) SetFilter((object) value, "Display");
				if (_xx != null) {
					__Display = (string) _xx;
				}
			}
		}
		
		/// <remarks/>
		public string Description {
			get {
				
				if (_AltatecOpts.Filters.GetFilter == null) {
					return __Description;
				}
				else {
					return (string) _AltatecOpts.Filters.GetFilter(this, "Description", __Description);
				}
			}
			set {
				object _xx =(object) SetFilter((object) value, "Description");
				if (_xx != null) {
					__Description = (string) _xx;
				}
			}
		}
		
		/// <remarks/>
		public bool Bookable {
			get {
				
				if (_AltatecOpts.Filters.GetFilter == null) {
					return __Bookable;
				}
				else {
					return (bool) _AltatecOpts.Filters.GetFilter(this, "Bookable", __Bookable);
				}
			}
			set {
				object _xx =(object) SetFilter((object) value, "Bookable");
				if (_xx != null) {
					__Bookable = (bool) _xx;
				}
			}
		}
		
		/// <remarks/>
		public string ALTATECAccess {
			get {
				
				if (_AltatecOpts.Filters.GetFilter == null) {
					return __ALTATECAccess;
				}
				else {
					return (string) _AltatecOpts.Filters.GetFilter(this, "ALTATECAccess", __ALTATECAccess);
				}
			}
			set {
				object _xx =(object) SetFilter((object) value, "ALTATECAccess");
				if (_xx != null) {
					__ALTATECAccess = (string) _xx;
				}
			}
		}

		public virtual string Xml {
			get { return Altatec.MessageFramework.Xml.EmfXMLSerializer.ToXml(this, this.GetType());  }
		}
		
		public static BookedPatientsV2BookedAppointmentSlotType FromXml(string Xml) {
			BookedPatientsV2BookedAppointmentSlotType _x = (BookedPatientsV2BookedAppointmentSlotType) Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(BookedPatientsV2BookedAppointmentSlotType));
			_x._DeserializeFixParents(null);
			return _x;
		}
		public static BookedPatientsV2BookedAppointmentSlotType FromXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
			BookedPatientsV2BookedAppointmentSlotType _x = (BookedPatientsV2BookedAppointmentSlotType) Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(BookedPatientsV2BookedAppointmentSlotType));
			_x._AltatecOpts = xmlOptions;
			_x._DeserializeFixParents(null);
			return _x;
		}
		public static BookedPatientsV2BookedAppointmentSlotType FromLegacyXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
			BookedPatientsV2BookedAppointmentSlotType _x = new BookedPatientsV2BookedAppointmentSlotType(xmlOptions);
			Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, _x);
			return _x;
		}
		public static BookedPatientsV2BookedAppointmentSlotType FromLegacyXml(string Xml) {
			BookedPatientsV2BookedAppointmentSlotType _x = new BookedPatientsV2BookedAppointmentSlotType(true, false);
			Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, _x);
			return _x;
		}
		public override void InitAttrs() {
			base.InitAttrs();
			}
		public override void ClearAttributes() {
			base.ClearAttributes(); 
		}
		public BookedPatientsV2BookedAppointmentSlotType(Altatec.MessageFramework.Xml.IEmfXML parentObj) : base(parentObj) {
			ClearAttributes();
			InitAttrs();
		}
		
		public BookedPatientsV2BookedAppointmentSlotType(Altatec.MessageFramework.Xml.EmfXmlOptions opts) : base(opts) {
			ClearAttributes();
			InitAttrs();
		}
		public BookedPatientsV2BookedAppointmentSlotType() :base(null) {
			ClearAttributes();
			InitAttrs();
		}

		public BookedPatientsV2BookedAppointmentSlotType(bool DefaultCreate, bool DefaultAttributes) : base(null) {
			_AltatecOpts.DefaultCreate = DefaultCreate;
			_AltatecOpts.DefaultAttributes = DefaultAttributes;
			ClearAttributes();
			InitAttrs();
		}
		
		public override void _DeserializeFixParents(Altatec.MessageFramework.Xml.IEmfXML parentObj ) {
			base._DeserializeFixParents(parentObj);
			if (!(_AltatecOpts.Filters.SetFilter == null)) {
				ID = __ID;
				Display = __Display;
				Bookable = __Bookable;
				ALTATECAccess = __ALTATECAccess;
				Description = __Description;
			}
		}
		public bool Description_IsDefined {
			get {
				return __Description != null;
			}
		}
		public bool ALTATECAccess_IsDefined {
			get {
				return __ALTATECAccess != null;
			}
		}
		public bool Display_IsDefined {
			get {
				return __Display != null;
			}
		}
		public bool ID_IsDefined {
			get {
				return __ID != null;
			}
		}
	}
}
