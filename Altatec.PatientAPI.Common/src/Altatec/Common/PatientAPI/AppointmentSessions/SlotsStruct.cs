namespace Altatec.Common.PatientAPI.AppointmentSessions {
	using System;
	using System.ComponentModel;
	using System.Diagnostics;
	using Altatec.MessageFramework.Xml;
	[System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
	public class SlotsStruct : EmfXmlBaseType  {
		public string TypeID {
			get {
				if( _AltatecOpts.Filters.GetFilter == null) {
					return this.__TypeID; 
				} else { 
					return (string)_AltatecOpts.Filters.GetFilter( this, "TypeID", this.__TypeID); 
				}
			} 
			set {
				var Filter = SetFilter( value, "TypeID");
				if( Filter != null ) {
					this.__TypeID = (string)Filter; 
				}
			} 
		} 
		private string __TypeID; 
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
		public int Total {
			get {
				if( _AltatecOpts.Filters.GetFilter == null) {
					return this.__Total; 
				} else { 
					return (int)_AltatecOpts.Filters.GetFilter( this, "Total", this.__Total); 
				}
			} 
			set {
				var Filter = SetFilter( value, "Total");
				if( Filter != null ) {
					this.__Total = (int)Filter; 
				}
			} 
		} 
		private int __Total; 
		public int Booked {
			get {
				if( _AltatecOpts.Filters.GetFilter == null) {
					return this.__Booked; 
				} else { 
					return (int)_AltatecOpts.Filters.GetFilter( this, "Booked", this.__Booked); 
				}
			} 
			set {
				var Filter = SetFilter( value, "Booked");
				if( Filter != null ) {
					this.__Booked = (int)Filter; 
				}
			} 
		} 
		private int __Booked; 
		public int Blocked {
			get {
				if( _AltatecOpts.Filters.GetFilter == null) {
					return this.__Blocked; 
				} else { 
					return (int)_AltatecOpts.Filters.GetFilter( this, "Blocked", this.__Blocked); 
				}
			} 
			set {
				var Filter = SetFilter( value, "Blocked");
				if( Filter != null ) {
					this.__Blocked = (int)Filter; 
				}
			} 
		} 
		private int __Blocked; 
		public int Embargoed {
			get {
				if( _AltatecOpts.Filters.GetFilter == null) {
					return this.__Embargoed; 
				} else { 
					return (int)_AltatecOpts.Filters.GetFilter( this, "Embargoed", this.__Embargoed); 
				}
			} 
			set {
				var Filter = SetFilter( value, "Embargoed");
				if( Filter != null ) {
					this.__Embargoed = (int)Filter; 
				}
			} 
		} 
		private int __Embargoed; 
		public int Available {
			get {
				if( _AltatecOpts.Filters.GetFilter == null) {
					return this.__Available; 
				} else { 
					return (int)_AltatecOpts.Filters.GetFilter( this, "Available", this.__Available); 
				}
			} 
			set {
				var Filter = SetFilter( value, "Available");
				if( Filter != null ) {
					this.__Available = (int)Filter; 
				}
			} 
		} 
		private int __Available; 

		public virtual string Xml {
			get {
				return (EmfXMLSerializer.ToXml( this, this.GetType()));
			} 
		}

		public static SlotsStruct FromXml( string Xml ) {
			var obj = (SlotsStruct)EmfXMLSerializer.FromXml( Xml, typeof( SlotsStruct ));
			obj._DeserializeFixParents(null);
			 return(obj);
		}
		public static SlotsStruct FromXml( string Xml, EmfXmlOptions xmlOptions ) {
			var obj = (SlotsStruct)EmfXMLSerializer.FromXml( Xml, typeof( SlotsStruct ));
			obj._AltatecOpts = xmlOptions;
			obj._DeserializeFixParents(null);
			return(obj);
		}
		public static SlotsStruct FromLegacyXml( string Xml, EmfXmlOptions xmlOptions ) {
			var obj = new SlotsStruct(xmlOptions);
			EmfXMLSerializer.FromLegacyXml( Xml, obj );
			return(obj);
		}
		public static SlotsStruct FromLegacyXml( string Xml ) {
			var obj = new SlotsStruct(true, false);
			EmfXMLSerializer.FromLegacyXml( Xml, obj );
			return(obj);
		}
		public override void InitAttrs() {
			base.InitAttrs();
		}

		public override void ClearAttributes() {
			base.ClearAttributes();
		}

		public SlotsStruct( IEmfXML parentObj) : base (parentObj ) { 
			ClearAttributes();
			InitAttrs(); 
		}

		public SlotsStruct( EmfXmlOptions opts) : base (opts ) { 
			ClearAttributes();
			InitAttrs(); 
		}

		public SlotsStruct() : base (null ) { 
			ClearAttributes();
			InitAttrs(); 
		}
		public SlotsStruct(bool DefaultCreate, bool DefaultAttributes) : base (null ) { 
			_AltatecOpts.DefaultCreate = DefaultCreate;
			_AltatecOpts.DefaultAttributes = DefaultAttributes;
			ClearAttributes();
			InitAttrs(); 
		}


		public override void _DeserializeFixParents( IEmfXML parentObj) {
			base._DeserializeFixParents(parentObj);
			if( _AltatecOpts.Filters.SetFilter != null ) {
				Booked = __Booked;
				Blocked = __Blocked;
				Total = __Total;
				Embargoed = __Embargoed;
				TypeID = __TypeID;
				Description = __Description;
				Available = __Available;
			}
		}

#region Optional Element helpers

		public bool TypeID_IsDefined {
			get {
				return (__TypeID != null);
			}
		}
		public bool Description_IsDefined {
			get {
				return (__Description != null);
			}
		}
#endregion Optional Element helpers

	} 
} 
