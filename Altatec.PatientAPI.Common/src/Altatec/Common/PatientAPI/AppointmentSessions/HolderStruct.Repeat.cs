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
	public class HolderStruct : EmfXmlBaseType  {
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
		public int RefID {
			get {
				if( _AltatecOpts.Filters.GetFilter == null) {
					return this.__RefID; 
				} else { 
					return (int)_AltatecOpts.Filters.GetFilter( this, "RefID", this.__RefID); 
				}
			} 
			set {
				var Filter = SetFilter( value, "RefID");
				if( Filter != null ) {
					this.__RefID = (int)Filter; 
				}
			} 
		} 
		private int __RefID; 
		public string Title {
			get {
				if( _AltatecOpts.Filters.GetFilter == null) {
					return this.__Title; 
				} else { 
					return (string)_AltatecOpts.Filters.GetFilter( this, "Title", this.__Title); 
				}
			} 
			set {
				var Filter = SetFilter( value, "Title");
				if( Filter != null ) {
					this.__Title = (string)Filter; 
				}
			} 
		} 
		private string __Title; 
		public string FirstNames {
			get {
				if( _AltatecOpts.Filters.GetFilter == null) {
					return this.__FirstNames; 
				} else { 
					return (string)_AltatecOpts.Filters.GetFilter( this, "FirstNames", this.__FirstNames); 
				}
			} 
			set {
				var Filter = SetFilter( value, "FirstNames");
				if( Filter != null ) {
					this.__FirstNames = (string)Filter; 
				}
			} 
		} 
		private string __FirstNames; 
		public string LastName {
			get {
				if( _AltatecOpts.Filters.GetFilter == null) {
					return this.__LastName; 
				} else { 
					return (string)_AltatecOpts.Filters.GetFilter( this, "LastName", this.__LastName); 
				}
			} 
			set {
				var Filter = SetFilter( value, "LastName");
				if( Filter != null ) {
					this.__LastName = (string)Filter; 
				}
			} 
		} 
		private string __LastName; 

		public virtual string Xml {
			get {
				return (EmfXMLSerializer.ToXml( this, this.GetType()));
			} 
		}

		public static HolderStruct FromXml( string Xml ) {
			var obj = (HolderStruct)EmfXMLSerializer.FromXml( Xml, typeof( HolderStruct ));
			obj._DeserializeFixParents(null);
			 return(obj);
		}
		public static HolderStruct FromXml( string Xml, EmfXmlOptions xmlOptions ) {
			var obj = (HolderStruct)EmfXMLSerializer.FromXml( Xml, typeof( HolderStruct ));
			obj._AltatecOpts = xmlOptions;
			obj._DeserializeFixParents(null);
			return(obj);
		}
		public static HolderStruct FromLegacyXml( string Xml, EmfXmlOptions xmlOptions ) {
			var obj = new HolderStruct(xmlOptions);
			EmfXMLSerializer.FromLegacyXml( Xml, obj );
			return(obj);
		}
		public static HolderStruct FromLegacyXml( string Xml ) {
			var obj = new HolderStruct(true, false);
			EmfXMLSerializer.FromLegacyXml( Xml, obj );
			return(obj);
		}
		public override void InitAttrs() {
			base.InitAttrs();
		}

		public override void ClearAttributes() {
			base.ClearAttributes();
		}

		public HolderStruct( IEmfXML parentObj) : base (parentObj ) { 
			ClearAttributes();
			InitAttrs(); 
		}

		public HolderStruct( EmfXmlOptions opts) : base (opts ) { 
			ClearAttributes();
			InitAttrs(); 
		}

		public HolderStruct() : base (null ) { 
			ClearAttributes();
			InitAttrs(); 
		}
		public HolderStruct(bool DefaultCreate, bool DefaultAttributes) : base (null ) { 
			_AltatecOpts.DefaultCreate = DefaultCreate;
			_AltatecOpts.DefaultAttributes = DefaultAttributes;
			ClearAttributes();
			InitAttrs(); 
		}


		public override void _DeserializeFixParents( IEmfXML parentObj) {
			base._DeserializeFixParents(parentObj);
			if( _AltatecOpts.Filters.SetFilter != null ) {
				Title = __Title;
				FirstNames = __FirstNames;
				RefID = __RefID;
				DBID = __DBID;
				LastName = __LastName;
			}
		}

#region Optional Element helpers

		public bool Title_IsDefined {
			get {
				return (__Title != null);
			}
		}
		public bool LastName_IsDefined {
			get {
				return (__LastName != null);
			}
		}
		public bool FirstNames_IsDefined {
			get {
				return (__FirstNames != null);
			}
		}
#endregion Optional Element helpers

	} 
} 
