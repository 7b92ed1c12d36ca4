using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml;
using System.Xml.Serialization;
using Altatec.MessageFramework.Xml;
using System.Xml.Schema;

namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37
{
	/// <remarks/>
	[GeneratedCode("cxsc", "0.57.0.0")]
	[Serializable()]
	[DebuggerStepThrough()]
	[DesignerCategory("code")]
	[XmlType(Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
	public class PathologyTestType : IdentType , IEmfXMLNameManglerHandler {

		private string __ReportID;
		private string __SpecimenID;
		private string __DisplayTerm;
		private StringCodeType __Code;
		private StringCodeType __TermID;
		private NumericValueType __NumericValue;
		private string __TextValue;
		private string __AbnormalIndicator;
		private string __EDIResultStatus;
		private EDICommentCollection __LabSpecifiedCommentList;
		private PathologyTestTypeRangeInformationCollection __RangeInformationList;
		private StringCodeType __FiledCode;
		private string __TestNumber;

		/// <remarks/>
		public string ReportID {
			get {
				if ( _AltatecOpts.Filters.GetFilter == null ) {
					return __ReportID; 
				} else {
					return (string) _AltatecOpts.Filters.GetFilter( this, "ReportID", __ReportID );
				}
			}
			set {
				object tmp = SetFilter( value, "ReportID" );
				if ( tmp != null ) { __ReportID = (string) tmp; } 
			}
		}

		/// <remarks/>
		public string SpecimenID {
			get {
				if ( _AltatecOpts.Filters.GetFilter == null ) {
					return __SpecimenID; 
				} else {
					return (string) _AltatecOpts.Filters.GetFilter( this, "SpecimenID", __SpecimenID );
				}
			}
			set {
				object tmp = SetFilter( value, "SpecimenID" );
				if ( tmp != null ) { __SpecimenID = (string) tmp; } 
			}
		}

		/// <remarks/>
		public string DisplayTerm {
			get {
				if ( _AltatecOpts.Filters.GetFilter == null ) {
					return __DisplayTerm; 
				} else {
					return (string) _AltatecOpts.Filters.GetFilter( this, "DisplayTerm", __DisplayTerm );
				}
			}
			set {
				object tmp = SetFilter( value, "DisplayTerm" );
				if ( tmp != null ) { __DisplayTerm = (string) tmp; } 
			}
		}

		/// <remarks/>
		[XmlElement("Code", Form=XmlSchemaForm.Qualified)]
		public StringCodeType Code {
			get {
				if ( _AltatecOpts.DefaultCreate && ( __Code == null ) ) {
					__Code = new StringCodeType(this); 
				}
				return __Code;
			}
			set {
				__Code = value;
				if ( __Code != null) {
					__Code._DeserializeFixParents( this );
				}
			}
		}

		/// <remarks/>
		[XmlElement("TermID", Form=XmlSchemaForm.Qualified)]
		public StringCodeType TermID {
			get {
				if ( _AltatecOpts.DefaultCreate && ( __TermID == null ) ) {
					__TermID = new StringCodeType(this); 
				}
				return __TermID;
			}
			set {
				__TermID = value;
				if ( __TermID != null) {
					__TermID._DeserializeFixParents( this );
				}
			}
		}

		/// <remarks/>
		[XmlElement("NumericValue", Form=XmlSchemaForm.Qualified)]
		public NumericValueType NumericValue {
			get {
				if ( _AltatecOpts.DefaultCreate && ( __NumericValue == null ) ) {
					__NumericValue = new NumericValueType(this); 
				}
				return __NumericValue;
			}
			set {
				__NumericValue = value;
				if ( __NumericValue != null) {
					__NumericValue._DeserializeFixParents( this );
				}
			}
		}

		/// <remarks/>
		public string TextValue {
			get {
				if ( _AltatecOpts.Filters.GetFilter == null ) {
					return __TextValue; 
				} else {
					return (string) _AltatecOpts.Filters.GetFilter( this, "TextValue", __TextValue );
				}
			}
			set {
				object tmp = SetFilter( value, "TextValue" );
				if ( tmp != null ) { __TextValue = (string) tmp; } 
			}
		}

		/// <remarks/>
		public string AbnormalIndicator {
			get {
				if ( _AltatecOpts.Filters.GetFilter == null ) {
					return __AbnormalIndicator; 
				} else {
					return (string) _AltatecOpts.Filters.GetFilter( this, "AbnormalIndicator", __AbnormalIndicator );
				}
			}
			set {
				object tmp = SetFilter( value, "AbnormalIndicator" );
				if ( tmp != null ) { __AbnormalIndicator = (string) tmp; } 
			}
		}

		/// <remarks/>
		public string EDIResultStatus {
			get {
				if ( _AltatecOpts.Filters.GetFilter == null ) {
					return __EDIResultStatus; 
				} else {
					return (string) _AltatecOpts.Filters.GetFilter( this, "EDIResultStatus", __EDIResultStatus );
				}
			}
			set {
				object tmp = SetFilter( value, "EDIResultStatus" );
				if ( tmp != null ) { __EDIResultStatus = (string) tmp; } 
			}
		}

		/// <remarks/>
		[XmlArray("LabSpecifiedCommentList")]
		[XmlArrayItem(IsNullable=false)]
		public EDIComment[] _LabSpecifiedCommentList {
			get {
				return EDICommentCollection.ToArray( __LabSpecifiedCommentList );
			}
			set {
				__LabSpecifiedCommentList = EDICommentCollection.FromArray( value );
				if ( __LabSpecifiedCommentList != null) { 
					__LabSpecifiedCommentList._DeserializeFixParents( this );
				}
			}
		}
		/// <remarks/>
		[XmlIgnore()]
		public EDICommentCollection LabSpecifiedCommentList {
			get {
				if (__LabSpecifiedCommentList == null) {
					__LabSpecifiedCommentList = new EDICommentCollection(this); 
				}
				return __LabSpecifiedCommentList;
			}
			set {
				__LabSpecifiedCommentList = value;
				if ( __LabSpecifiedCommentList != null) {
					__LabSpecifiedCommentList._DeserializeFixParents( this );
				}
			}
		}
		/// <remarks/>
		[XmlArray("RangeInformationList")]
		[XmlArrayItem("RangeInformation",IsNullable=false)]
		public PathologyTestTypeRangeInformation[] _RangeInformationList {
			get {
				return PathologyTestTypeRangeInformationCollection.ToArray( __RangeInformationList );
			}
			set {
				__RangeInformationList = PathologyTestTypeRangeInformationCollection.FromArray( value );
				if ( __RangeInformationList != null) { 
					__RangeInformationList._DeserializeFixParents( this );
				}
			}
		}
		/// <remarks/>
		[XmlIgnore()]
		public PathologyTestTypeRangeInformationCollection RangeInformationList {
			get {
				if (__RangeInformationList == null) {
					__RangeInformationList = new PathologyTestTypeRangeInformationCollection(this); 
				}
				return __RangeInformationList;
			}
			set {
				__RangeInformationList = value;
				if ( __RangeInformationList != null) {
					__RangeInformationList._DeserializeFixParents( this );
				}
			}
		}

		/// <remarks/>
		[XmlElement("FiledCode", Form=XmlSchemaForm.Qualified)]
		public StringCodeType FiledCode {
			get {
				if ( _AltatecOpts.DefaultCreate && ( __FiledCode == null ) ) {
					__FiledCode = new StringCodeType(this); 
				}
				return __FiledCode;
			}
			set {
				__FiledCode = value;
				if ( __FiledCode != null) {
					__FiledCode._DeserializeFixParents( this );
				}
			}
		}

		/// <remarks/>
		[XmlElement(DataType="integer", Form=XmlSchemaForm.Qualified)]
		public string TestNumber {
			get {
				if ( _AltatecOpts.Filters.GetFilter == null ) {
					return __TestNumber; 
				} else {
					return (string) _AltatecOpts.Filters.GetFilter( this, "TestNumber", __TestNumber );
				}
			}
			set {
				object tmp = SetFilter( value, "TestNumber" );
				if ( tmp != null ) { __TestNumber = (string) tmp; } 
			}
		}
		


		/// <remarks/>
		[XmlIgnore]
		public override string Xml {
			get {
				return EmfXMLSerializer.ToXml( this, this.GetType() );
			}
		}
		public static PathologyTestType FromXml( string Xml ) {
			PathologyTestType reObj = (PathologyTestType) EmfXMLSerializer.FromXml( Xml, typeof( PathologyTestType ) );
			reObj._DeserializeFixParents( null );
			return reObj;
		}
		public static PathologyTestType FromXml( string Xml, EmfXmlOptions xmlOptions ) {
			PathologyTestType reObj = (PathologyTestType) EmfXMLSerializer.FromXml( Xml, typeof( PathologyTestType ) );
			reObj._AltatecOpts = xmlOptions;
			reObj._DeserializeFixParents( null );
			return reObj;
		}
		public static PathologyTestType FromLegacyXml( string Xml, EmfXmlOptions xmlOptions ) {
			PathologyTestType reObj = new PathologyTestType( xmlOptions );
			EmfXMLSerializer.FromLegacyXml( Xml, reObj );
			return reObj;
		}
		public static PathologyTestType FromLegacyXml( string Xml ) {
			PathologyTestType reObj = new PathologyTestType( true, false );
			EmfXMLSerializer.FromLegacyXml( Xml, reObj );
			return reObj;
		}
		public override void InitAttrs() {
			base.InitAttrs();
		}
		public override void ClearAttributes() {
			base.ClearAttributes();
		}
		public PathologyTestType( IEmfXML parentObj ) : base ( parentObj ) {
			ClearAttributes();
			InitAttrs();
		}
		public PathologyTestType( EmfXmlOptions opts ) : base ( opts ) {
			ClearAttributes();
			InitAttrs();
		}
		public PathologyTestType() : base ( (IEmfXML) null ) {
			ClearAttributes();
			InitAttrs();
		}
		public PathologyTestType(bool DefaultCreate, bool DefaultAttributes ) : base ( (IEmfXML) null ) {
			_AltatecOpts.DefaultCreate = DefaultCreate;
			_AltatecOpts.DefaultAttributes = DefaultAttributes;
			ClearAttributes();
			InitAttrs();
		}
		public override void _DeserializeFixParents( IEmfXML parentObj ) {
			base._DeserializeFixParents( parentObj );
			if ( __RangeInformationList != null ) { 
				__RangeInformationList._DeserializeFixParents( this );
			}
			if ( __Code != null ) { 
				__Code._DeserializeFixParents( this );
			}
			if ( __NumericValue != null ) { 
				__NumericValue._DeserializeFixParents( this );
			}
			if ( __TermID != null ) { 
				__TermID._DeserializeFixParents( this );
			}
			if ( __FiledCode != null ) { 
				__FiledCode._DeserializeFixParents( this );
			}
			if ( __LabSpecifiedCommentList != null ) { 
				__LabSpecifiedCommentList._DeserializeFixParents( this );
			}
			if ( _AltatecOpts.Filters.SetFilter != null ) {
				ReportID = __ReportID;
				DisplayTerm = __DisplayTerm;
				EDIResultStatus = __EDIResultStatus;
				TextValue = __TextValue;
				TestNumber = __TestNumber;
				SpecimenID = __SpecimenID;
				AbnormalIndicator = __AbnormalIndicator;
			}
		}
		public bool Code_IsDefined {
			get {
				if ( __Code == null ) return false;
				if ( __Code != null ) return ((IEmfXML) __Code)._IsDefined();
				return true;
			}
		}
		public bool EDIResultStatus_IsDefined {
			get {
				return !( __EDIResultStatus == null );
			}
		}
		public bool FiledCode_IsDefined {
			get {
				if ( __FiledCode == null ) return false;
				if ( __FiledCode != null ) return ((IEmfXML) __FiledCode)._IsDefined();
				return true;
			}
		}
		public bool DisplayTerm_IsDefined {
			get {
				return !( __DisplayTerm == null );
			}
		}
		public bool TermID_IsDefined {
			get {
				if ( __TermID == null ) return false;
				if ( __TermID != null ) return ((IEmfXML) __TermID)._IsDefined();
				return true;
			}
		}
		public bool RangeInformationList_IsDefined {
			get {
				if ( __RangeInformationList == null ) return false;
				if ( __RangeInformationList != null ) return ((IEmfXML) __RangeInformationList)._IsDefined();
				return true;
			}
		}
		public bool LabSpecifiedCommentList_IsDefined {
			get {
				if ( __LabSpecifiedCommentList == null ) return false;
				if ( __LabSpecifiedCommentList != null ) return ((IEmfXML) __LabSpecifiedCommentList)._IsDefined();
				return true;
			}
		}
		public bool SpecimenID_IsDefined {
			get {
				return !( __SpecimenID == null );
			}
		}
		public bool ReportID_IsDefined {
			get {
				return !( __ReportID == null );
			}
		}
		public bool TestNumber_IsDefined {
			get {
				return !( __TestNumber == null );
			}
		}
		public bool NumericValue_IsDefined {
			get {
				if ( __NumericValue == null ) return false;
				if ( __NumericValue != null ) return ((IEmfXML) __NumericValue)._IsDefined();
				return true;
			}
		}
		public bool TextValue_IsDefined {
			get {
				return !( __TextValue == null );
			}
		}
		public bool AbnormalIndicator_IsDefined {
			get {
				return !( __AbnormalIndicator == null );
			}
		}
		public string _NameMangled( string elementName ) {
			if ( elementName == "RangeInformation") return "RangeInformationList";
			return null;
		}

	}
}
