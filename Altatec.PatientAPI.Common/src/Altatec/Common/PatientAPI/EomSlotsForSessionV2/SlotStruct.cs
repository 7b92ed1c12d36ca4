// SlotStruct: the Slot element of a SlotList (GetSlotsForSessionV2). Holds the slot's own values and the
// TypeStruct and PatientListStruct children declared beside it.
namespace Altatec.Common.PatientAPI.EomSlotsForSessionV2 {
	using Altatec.MessageFramework.Xml;
	[System.SerializableAttribute()]
	public class SlotStruct : EmfXmlBaseType {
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
		public int Duration {
			get {
				if( _AltatecOpts.Filters.GetFilter == null) {
					return this.__Duration;
				} else {
					return (int)_AltatecOpts.Filters.GetFilter( this, "Duration", this.__Duration);
				}
			}
			set {
				var Filter = SetFilter( value, "Duration");
				if( Filter != null ) {
					this.__Duration = (int)Filter;
				}
			}
		}
		private int __Duration;
		[System.Xml.Serialization.XmlElementAttribute("Type")]
		public TypeStruct Type {
			get {
				if( _AltatecOpts.DefaultCreate && __Type == null) {
					__Type = new TypeStruct(this);
				}
				return __Type;
			}
			set {
				__Type = value;
				if( __Type != null ) {
					__Type._DeserializeFixParents(this);
				}
			}
		}
		private TypeStruct __Type;
		[System.Xml.Serialization.XmlElementAttribute("PatientList")]
		public PatientListStruct PatientList {
			get {
				if( _AltatecOpts.DefaultCreate && __PatientList == null) {
					__PatientList = new PatientListStruct(this);
				}
				return __PatientList;
			}
			set {
				__PatientList = value;
				if( __PatientList != null ) {
					__PatientList._DeserializeFixParents(this);
				}
			}
		}
		private PatientListStruct __PatientList;
		public virtual string Xml {
			get {
				return (EmfXMLSerializer.ToXml( this, this.GetType()));
			}
		}
		public static SlotStruct FromXml( string Xml ) {
			var obj = (SlotStruct)EmfXMLSerializer.FromXml( Xml, typeof( SlotStruct ));
			obj._DeserializeFixParents(null);
			return(obj);
		}
		public SlotStruct( IEmfXML parentObj) : base (parentObj ) {
			ClearAttributes();
			InitAttrs();
		}
		public SlotStruct() : base ((IEmfXML)null ) {
			ClearAttributes();
			InitAttrs();
		}
		public override void _DeserializeFixParents( IEmfXML parentObj) {
			base._DeserializeFixParents(parentObj);
			if( _AltatecOpts.Filters.SetFilter != null ) {
				DBID = __DBID;
				StartTime = __StartTime;
				Duration = __Duration;
			}
			if( __Type != null ) {
				__Type._DeserializeFixParents(this);
			}
			if( __PatientList != null ) {
				__PatientList._DeserializeFixParents(this);
			}
		}
#region Optional Element helpers
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool StartTime_IsDefined {
			get {
				return (__StartTime != null);
			}
		}
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool Type_IsDefined {
			get {
				return (__Type != null && ((IEmfXML)__Type)._IsDefined());
			}
		}
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool PatientList_IsDefined {
			get {
				return (__PatientList != null && ((IEmfXML)__PatientList)._IsDefined());
			}
		}
#endregion Optional Element helpers
	}
}
