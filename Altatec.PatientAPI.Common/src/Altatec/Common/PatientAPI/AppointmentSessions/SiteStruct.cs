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
	public class SiteStruct : EmfXmlBaseType  {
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
		public string Name {
			get {
				if( _AltatecOpts.Filters.GetFilter == null) {
					return this.__Name; 
				} else { 
					return (string)_AltatecOpts.Filters.GetFilter( this, "Name", this.__Name); 
				}
			} 
			set {
				var Filter = SetFilter( value, "Name");
				if( Filter != null ) {
					this.__Name = (string)Filter; 
				}
			} 
		} 
		private string __Name; 

		public virtual string Xml {
			get {
				return (EmfXMLSerializer.ToXml( this, this.GetType()));
			} 
		}

		public static SiteStruct FromXml( string Xml ) {
			var obj = (SiteStruct)EmfXMLSerializer.FromXml( Xml, typeof( SiteStruct ));
			obj._DeserializeFixParents(null);
			 return(obj);
		}
		public static SiteStruct FromXml( string Xml, EmfXmlOptions xmlOptions ) {
			var obj = (SiteStruct)EmfXMLSerializer.FromXml( Xml, typeof( SiteStruct ));
			obj._AltatecOpts = xmlOptions;
			obj._DeserializeFixParents(null);
			return(obj);
		}
		public static SiteStruct FromLegacyXml( string Xml, EmfXmlOptions xmlOptions ) {
			var obj = new SiteStruct(xmlOptions);
			EmfXMLSerializer.FromLegacyXml( Xml, obj );
			return(obj);
		}
		public static SiteStruct FromLegacyXml( string Xml ) {
			var obj = new SiteStruct(true, false);
			EmfXMLSerializer.FromLegacyXml( Xml, obj );
			return(obj);
		}
		public override void InitAttrs() {
			base.InitAttrs();
		}

		public override void ClearAttributes() {
			base.ClearAttributes();
		}

		public SiteStruct( IEmfXML parentObj) : base (parentObj ) { 
			ClearAttributes();
			InitAttrs(); 
		}

		public SiteStruct( EmfXmlOptions opts) : base (opts ) { 
			ClearAttributes();
			InitAttrs(); 
		}

		public SiteStruct() : base (null ) { 
			ClearAttributes();
			InitAttrs(); 
		}
		public SiteStruct(bool DefaultCreate, bool DefaultAttributes) : base (null ) { 
			_AltatecOpts.DefaultCreate = DefaultCreate;
			_AltatecOpts.DefaultAttributes = DefaultAttributes;
			ClearAttributes();
			InitAttrs(); 
		}


		public override void _DeserializeFixParents( IEmfXML parentObj) {
			base._DeserializeFixParents(parentObj);
			if( _AltatecOpts.Filters.SetFilter != null ) {
				Name = __Name;
				DBID = __DBID;
			}
		}

#region Optional Element helpers

		public bool Name_IsDefined {
			get {
				return (__Name != null);
			}
		}
#endregion Optional Element helpers

	} 
} 
