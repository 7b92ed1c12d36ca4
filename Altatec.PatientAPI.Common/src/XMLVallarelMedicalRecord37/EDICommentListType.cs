using System;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using Altatec.MessageFramework.Xml;
using System.Diagnostics;
using System.CodeDom.Compiler;
using System.ComponentModel;

namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37
{
	/// <remarks/>
	[GeneratedCode("cxsc", "0.57.0.0")]
	[Serializable()]
	[DebuggerStepThrough()]
	[DesignerCategory("code")]
	[XmlType(Namespace = "http://www.altatec.com/emisopen/MedicalRecord")]
	[XmlRoot(Namespace = "http://www.altatec.com/emisopen/MedicalRecord", IsNullable=true)]
	public class EDICommentListType : EmfXmlBaseType {

		private EDICommentCollection __EDIComment;

		/// <remarks/>
		[XmlElement("EDIComment", Form=XmlSchemaForm.Qualified)]
		public EDIComment[] _EDIComment {
			get {
				return EDICommentCollection.ToArray( __EDIComment );
			}
			set {
				__EDIComment = EDICommentCollection.FromArray( value );
				if ( __EDIComment != null) { 
					__EDIComment._DeserializeFixParents( this );
				}
			}
		}
		/// <remarks/>
		[XmlIgnore()]
		public EDICommentCollection EDIComment {
			get {
				if (__EDIComment == null) {
					__EDIComment = new EDICommentCollection(this); 
				}
				return __EDIComment;
			}
			set {
				__EDIComment = value;
				if ( __EDIComment != null) {
					__EDIComment._DeserializeFixParents( this );
				}
			}
		}
		

		/// <remarks/>
		[XmlIgnore]
		public virtual string Xml {
			get {
				return EmfXMLSerializer.ToXml( this, this.GetType() );
			}
		}
		public static EDICommentListType FromXml( string Xml ) {
			EDICommentListType reObj = (EDICommentListType) EmfXMLSerializer.FromXml( Xml, typeof( EDICommentListType ) );
			reObj._DeserializeFixParents( null );
			return reObj;
		}
		public static EDICommentListType FromXml( string Xml, EmfXmlOptions xmlOptions ) {
			EDICommentListType reObj = (EDICommentListType) EmfXMLSerializer.FromXml( Xml, typeof( EDICommentListType ) );
			reObj._AltatecOpts = xmlOptions;
			reObj._DeserializeFixParents( null );
			return reObj;
		}
		public static EDICommentListType FromLegacyXml( string Xml, EmfXmlOptions xmlOptions ) {
			EDICommentListType reObj = new EDICommentListType( xmlOptions );
			EmfXMLSerializer.FromLegacyXml( Xml, reObj );
			return reObj;
		}
		public static EDICommentListType FromLegacyXml( string Xml ) {
			EDICommentListType reObj = new EDICommentListType( true, false );
			EmfXMLSerializer.FromLegacyXml( Xml, reObj );
			return reObj;
		}
		public override void InitAttrs() {
			base.InitAttrs();
		}
		public override void ClearAttributes() {
			base.ClearAttributes();
		}
		public EDICommentListType( IEmfXML parentObj ) : base ( (object) parentObj) {
			ClearAttributes();
			InitAttrs();
		}
		public EDICommentListType( EmfXmlOptions opts ) : base ( (object) opts) {
			ClearAttributes();
			InitAttrs();
		}
		public EDICommentListType() : base ((object) null) {
			ClearAttributes();
			InitAttrs();
		}
		public EDICommentListType(bool DefaultCreate, bool DefaultAttributes ) : base ((object) null) {
			_AltatecOpts.DefaultCreate = DefaultCreate;
			_AltatecOpts.DefaultAttributes = DefaultAttributes;
			ClearAttributes();
			InitAttrs();
		}
		public override void _DeserializeFixParents( IEmfXML parentObj ) {
			base._DeserializeFixParents( parentObj );
			if ( __EDIComment != null ) { 
				__EDIComment._DeserializeFixParents( this );
			}
		}
		public bool EDIComment_IsDefined {
			get {
				if ( __EDIComment == null ) return false;
				if ( __EDIComment != null ) return ((IEmfXML) __EDIComment)._IsDefined();
				return true;
			}
		}

	}
}
