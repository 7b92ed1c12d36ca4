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
	[XmlType(AnonymousType=true, Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
	public class PathologyTestTypeRangeInformation : EmfXmlBaseType {

		private string __MinRange;
		private string __MaxRange;
		private EDICommentCollection __RangeFTXList;
		private string __RangeQualifier;

		/// <remarks/>
		public string MinRange {
			get {
				if ( _AltatecOpts.Filters.GetFilter == null ) {
					return __MinRange; 
				} else {
					return (string) _AltatecOpts.Filters.GetFilter( this, "MinRange", __MinRange );
				}
			}
			set {
				object tmp = SetFilter( value, "MinRange" );
				if ( tmp != null ) { __MinRange = (string) tmp; } 
			}
		}

		/// <remarks/>
		public string MaxRange {
			get {
				if ( _AltatecOpts.Filters.GetFilter == null ) {
					return __MaxRange; 
				} else {
					return (string) _AltatecOpts.Filters.GetFilter( this, "MaxRange", __MaxRange );
				}
			}
			set {
				object tmp = SetFilter( value, "MaxRange" );
				if ( tmp != null ) { __MaxRange = (string) tmp; } 
			}
		}

		/// <remarks/>
		[XmlArray("RangeFTXList")]
		[XmlArrayItem(IsNullable=false)]
		public EDIComment[] _RangeFTXList {
			get {
				return EDICommentCollection.ToArray( __RangeFTXList );
			}
			set {
				__RangeFTXList = EDICommentCollection.FromArray( value );
				if ( __RangeFTXList != null) { 
					__RangeFTXList._DeserializeFixParents( this );
				}
			}
		}
		/// <remarks/>
		[XmlIgnore()]
		public EDICommentCollection RangeFTXList {
			get {
				if (__RangeFTXList == null) {
					__RangeFTXList = new EDICommentCollection(this); 
				}
				return __RangeFTXList;
			}
			set {
				__RangeFTXList = value;
				if ( __RangeFTXList != null) {
					__RangeFTXList._DeserializeFixParents( this );
				}
			}
		}

		/// <remarks/>
		public string RangeQualifier {
			get {
				if ( _AltatecOpts.Filters.GetFilter == null ) {
					return __RangeQualifier; 
				} else {
					return (string) _AltatecOpts.Filters.GetFilter( this, "RangeQualifier", __RangeQualifier );
				}
			}
			set {
				object tmp = SetFilter( value, "RangeQualifier" );
				if ( tmp != null ) { __RangeQualifier = (string) tmp; } 
			}
		}
		

		/// <remarks/>
		[XmlIgnore]
		public virtual string Xml {
			get {
				return EmfXMLSerializer.ToXml( this, this.GetType() );
			}
		}
		public static PathologyTestTypeRangeInformation FromXml( string Xml ) {
			PathologyTestTypeRangeInformation reObj = (PathologyTestTypeRangeInformation) EmfXMLSerializer.FromXml( Xml, typeof( PathologyTestTypeRangeInformation ) );
			reObj._DeserializeFixParents( null );
			return reObj;
		}
		public static PathologyTestTypeRangeInformation FromXml( string Xml, EmfXmlOptions xmlOptions ) {
			PathologyTestTypeRangeInformation reObj = (PathologyTestTypeRangeInformation) EmfXMLSerializer.FromXml( Xml, typeof( PathologyTestTypeRangeInformation ) );
			reObj._AltatecOpts = xmlOptions;
			reObj._DeserializeFixParents( null );
			return reObj;
		}
		public static PathologyTestTypeRangeInformation FromLegacyXml( string Xml, EmfXmlOptions xmlOptions ) {
			PathologyTestTypeRangeInformation reObj = new PathologyTestTypeRangeInformation( xmlOptions );
			EmfXMLSerializer.FromLegacyXml( Xml, reObj );
			return reObj;
		}
		public static PathologyTestTypeRangeInformation FromLegacyXml( string Xml ) {
			PathologyTestTypeRangeInformation reObj = new PathologyTestTypeRangeInformation( true, false );
			EmfXMLSerializer.FromLegacyXml( Xml, reObj );
			return reObj;
		}
		public override void InitAttrs() {
			base.InitAttrs();
		}
		public override void ClearAttributes() {
			base.ClearAttributes();
		}
		public PathologyTestTypeRangeInformation( IEmfXML parentObj ) : base ( (object) parentObj) {
			ClearAttributes();
			InitAttrs();
		}
		public PathologyTestTypeRangeInformation( EmfXmlOptions opts ) : base ( (object) opts) {
			ClearAttributes();
			InitAttrs();
		}
		public PathologyTestTypeRangeInformation() : base ((object) null) {
			ClearAttributes();
			InitAttrs();
		}
		public PathologyTestTypeRangeInformation(bool DefaultCreate, bool DefaultAttributes ) : base ((object) null) {
			_AltatecOpts.DefaultCreate = DefaultCreate;
			_AltatecOpts.DefaultAttributes = DefaultAttributes;
			ClearAttributes();
			InitAttrs();
		}
		public override void _DeserializeFixParents( IEmfXML parentObj ) {
			base._DeserializeFixParents( parentObj );
			if ( __RangeFTXList != null ) { 
				__RangeFTXList._DeserializeFixParents( this );
			}
			if ( _AltatecOpts.Filters.SetFilter != null ) {
				RangeQualifier = __RangeQualifier;
				MinRange = __MinRange;
				MaxRange = __MaxRange;
			}
		}
		public bool RangeFTXList_IsDefined {
			get {
				if ( __RangeFTXList == null ) return false;
				if ( __RangeFTXList != null ) return ((IEmfXML) __RangeFTXList)._IsDefined();
				return true;
			}
		}
		public bool MinRange_IsDefined {
			get {
				return !( __MinRange == null );
			}
		}
		public bool RangeQualifier_IsDefined {
			get {
				return !( __RangeQualifier == null );
			}
		}
		public bool MaxRange_IsDefined {
			get {
				return !( __MaxRange == null );
			}
		}

	}
}
