// AppointmentSessionStruct: one AppointmentSession of an AppointmentSessionList (GetAppointmentSessions),
// with the SiteStruct, HolderStruct and SlotsStruct children declared beside it.
namespace Altatec.Common.PatientAPI.AppointmentSessions {
	using Altatec.MessageFramework.Xml;
	[System.SerializableAttribute()]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
	public class AppointmentSessionStruct : EmfXmlBaseType {
		public int DBID {
			get {
				if( _AltatecOpts.Filters.GetFilter == null) {
					return this.__DBID;
				} else {
					return (int)_AltatecOpts.Filters.GetFilter( this, "DBID", this.__DBID);
				}
			}
			set {
				var Filter = SetFilter( value, "DBID");
				if( Filter != null ) {
					this.__DBID = (int)Filter;
				}
			}
		}
		private int __DBID;
		public string Description {
			get {
				if( _AltatecOpts.Filters.GetFilter == null) {
					return this.__Description;
				} else {
					return (string)_AltatecOpts.Filters.GetFilter( this, "Description", this.__Description);
				}
			}
			set {
				var Filter = SetFilter( value, "Description");
				if( Filter != null ) {
					this.__Description = (string)Filter;
				}
			}
		}
		private string __Description;
		public string Date {
			get {
				if( _AltatecOpts.Filters.GetFilter == null) {
					return this.__Date;
				} else {
					return (string)_AltatecOpts.Filters.GetFilter( this, "Date", this.__Date);
				}
			}
			set {
				var Filter = SetFilter( value, "Date");
				if( Filter != null ) {
					this.__Date = (string)Filter;
				}
			}
		}
		private string __Date;
		public string StartTime {
			get {
				if( _AltatecOpts.Filters.GetFilter == null) {
					return this.__StartTime;
				} else {
					return (string)_AltatecOpts.Filters.GetFilter( this, "StartTime", this.__StartTime);
				}
			}
			set {
				var Filter = SetFilter( value, "StartTime");
				if( Filter != null ) {
					this.__StartTime = (string)Filter;
				}
			}
		}
		private string __StartTime;
		public string EndTime {
			get {
				if( _AltatecOpts.Filters.GetFilter == null) {
					return this.__EndTime;
				} else {
					return (string)_AltatecOpts.Filters.GetFilter( this, "EndTime", this.__EndTime);
				}
			}
			set {
				var Filter = SetFilter( value, "EndTime");
				if( Filter != null ) {
					this.__EndTime = (string)Filter;
				}
			}
		}
		private string __EndTime;
		[System.Xml.Serialization.XmlElementAttribute("Site")]
		public SiteStruct Site {
			get {
				if( _AltatecOpts.DefaultCreate && __Site == null) {
					__Site = new SiteStruct(this);
				}
				return __Site;
			}
			set {
				__Site = value;
				if( __Site != null ) {
					__Site._DeserializeFixParents(this);
				}
			}
		}
		private SiteStruct __Site;
		[System.Xml.Serialization.XmlElementAttribute("Holder")]
		public HolderStruct[] _Holder {
			get {
				return HolderStructCollection.ToArray(this.__Holder);
			}
			set {
				this.__Holder = HolderStructCollection.FromArray(value);
				if( this.__Holder != null ) {
					this.__Holder._DeserializeFixParents(this);
				}
			}
		}
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public HolderStructCollection Holder {
			get {
				if( this.__Holder == null ) {
					this.__Holder = new HolderStructCollection(this);
				}
				return this.__Holder;
			}
			set {
				this.__Holder = value;
				if( this.__Holder != null ) {
					this.__Holder._DeserializeFixParents(this);
				}
			}
		}
		private HolderStructCollection __Holder;
		[System.Xml.Serialization.XmlElementAttribute("Slots")]
		public SlotsStruct[] _Slots {
			get {
				return SlotsStructCollection.ToArray(this.__Slots);
			}
			set {
				this.__Slots = SlotsStructCollection.FromArray(value);
				if( this.__Slots != null ) {
					this.__Slots._DeserializeFixParents(this);
				}
			}
		}
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public SlotsStructCollection Slots {
			get {
				if( this.__Slots == null ) {
					this.__Slots = new SlotsStructCollection(this);
				}
				return this.__Slots;
			}
			set {
				this.__Slots = value;
				if( this.__Slots != null ) {
					this.__Slots._DeserializeFixParents(this);
				}
			}
		}
		private SlotsStructCollection __Slots;
		public virtual string Xml {
			get {
				return (EmfXMLSerializer.ToXml( this, this.GetType()));
			}
		}
		public static AppointmentSessionStruct FromXml( string Xml ) {
			var obj = (AppointmentSessionStruct)EmfXMLSerializer.FromXml( Xml, typeof( AppointmentSessionStruct ));
			obj._DeserializeFixParents(null);
			return(obj);
		}
		public AppointmentSessionStruct( IEmfXML parentObj) : base (parentObj ) {
			ClearAttributes();
			InitAttrs();
		}
		public AppointmentSessionStruct() : base ((IEmfXML)null ) {
			ClearAttributes();
			InitAttrs();
		}
		public override void _DeserializeFixParents( IEmfXML parentObj) {
			base._DeserializeFixParents(parentObj);
			if( _AltatecOpts.Filters.SetFilter != null ) {
				DBID = __DBID;
				Description = __Description;
				Date = __Date;
				StartTime = __StartTime;
				EndTime = __EndTime;
			}
			if( __Site != null ) {
				__Site._DeserializeFixParents(this);
			}
			if( __Holder != null ) {
				__Holder._DeserializeFixParents(this);
			}
			if( __Slots != null ) {
				__Slots._DeserializeFixParents(this);
			}
		}
#region Optional Element helpers
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool Description_IsDefined {
			get {
				return (__Description != null);
			}
		}
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool Date_IsDefined {
			get {
				return (__Date != null);
			}
		}
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool StartTime_IsDefined {
			get {
				return (__StartTime != null);
			}
		}
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool EndTime_IsDefined {
			get {
				return (__EndTime != null);
			}
		}
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool Site_IsDefined {
			get {
				return (__Site != null && ((IEmfXML)__Site)._IsDefined());
			}
		}
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool Holder_IsDefined {
			get {
				return (__Holder != null && ((IEmfXML)__Holder)._IsDefined());
			}
		}
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool Slots_IsDefined {
			get {
				return (__Slots != null && ((IEmfXML)__Slots)._IsDefined());
			}
		}
#endregion Optional Element helpers
	}
}
