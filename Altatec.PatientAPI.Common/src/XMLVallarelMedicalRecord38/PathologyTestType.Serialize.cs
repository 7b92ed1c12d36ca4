using System;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.Collections.Generic;
using Altatec.MessageFramework.Xml;
using System.ComponentModel;
using System.Diagnostics;

namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38
{
	#pragma warning disable 1591

	///<summary>
	///<para>PathologyTestType</para>
	///<para xml:lang="en-GB" lang="en-GB"><para>
	///Details of an individual pathology test.
	///</para>
	///	</para>
	///</summary>
	[System.CodeDom.Compiler.GeneratedCode("cxsc", "0.57.0.0")]
	[DesignerCategory("code"), XmlType(Namespace="http://www.altatec.com/emisopen/MedicalRecord"), DebuggerStepThrough]
	[Serializable()]
	public class PathologyTestType : IdentType
	{
		
		private string       __ReportID;
		public  string ReportID
		{
			get
			{
				if (_AltatecOpts.Filters.GetFilter==null)
					return __ReportID;
				else
					return (string)_AltatecOpts.Filters.GetFilter(this,"ReportID",__ReportID);
			}
			set
			{
				object res=SetFilter(value,"ReportID");
				if (res!=null)
					__ReportID=(string)res;
			}
		}
		
		private string       __SpecimenID;
		public  string SpecimenID
		{
			get
			{
				if (_AltatecOpts.Filters.GetFilter==null)
					return __SpecimenID;
				else
					return (string)_AltatecOpts.Filters.GetFilter(this,"SpecimenID",__SpecimenID);
			}
			set
			{
				object res=SetFilter(value,"SpecimenID");
				if (res!=null)
					__SpecimenID=(string)res;
			}
		}
		
		private string       __DisplayTerm;
		public  string DisplayTerm
		{
			get
			{
				if (_AltatecOpts.Filters.GetFilter==null)
					return __DisplayTerm;
				else
					return (string)_AltatecOpts.Filters.GetFilter(this,"DisplayTerm",__DisplayTerm);
			}
			set
			{
				object res=SetFilter(value,"DisplayTerm");
				if (res!=null)
					__DisplayTerm=(string)res;
			}
		}
		
		private StringCodeType __Code;
		///<summary>
		///	<para xml:lang="en-GB">Contains a basic data item</para>
		///</summary>
		[XmlElement("Code", Form=XmlSchemaForm.Qualified)]
		public  StringCodeType Code
		{
			get
			{
				if (_AltatecOpts.DefaultCreate)
				{
					if (__Code==null)
					{
						__Code = new StringCodeType(this);
					}
				}
				return __Code;
			}
			set
			{
				__Code = value;
				if (__Code!=null) 
					__Code._DeserializeFixParents(this);
			}
		}
		
		private StringCodeType __TermID;
		///<summary>
		///<para xml:lang="en-GB">Summary term code</para>
		///	<para xml:lang="en-GB">Contains a basic data item</para>
		///</summary>
		[XmlElement("TermID", Form=XmlSchemaForm.Qualified)]
		public  StringCodeType TermID
		{
			get
			{
				if (_AltatecOpts.DefaultCreate)
				{
					if (__TermID==null)
					{
						__TermID = new StringCodeType(this);
					}
				}
				return __TermID;
			}
			set
			{
				__TermID = value;
				if (__TermID!=null) 
					__TermID._DeserializeFixParents(this);
			}
		}
		
		private NumericValueType __NumericValue;
		///<summary>
		///<para xml:lang="en-GB">Numeric Value</para>
		///	<para xml:lang="en-GB">The UNITS representation for the numeric findings, normally will correspond to SI units. This should normally be expressed in the International System of Units (SI).</para>
		///	<para xml:lang="en-GB">UCUM M2005002
		///Units of Measure for Health Level</para>
		///	<para xml:lang="en-GB">This data might be intended to be professional practice standard.</para>
		///</summary>
		[XmlElement("NumericValue", Form=XmlSchemaForm.Qualified)]
		public  NumericValueType NumericValue
		{
			get
			{
				if (_AltatecOpts.DefaultCreate)
				{
					if (__NumericValue==null)
					{
						__NumericValue = new NumericValueType(this);
					}
				}
				return __NumericValue;
			}
			set
			{
				__NumericValue = value;
				if (__NumericValue!=null) 
					__NumericValue._DeserializeFixParents(this);
			}
		}
		
		private string       __TextValue;
		///<summary>
		///<para xml:lang="en-GB">Where the pathology test value is a non-numeric value</para>
		///</summary>
		public  string TextValue
		{
			get
			{
				if (_AltatecOpts.Filters.GetFilter==null)
					return __TextValue;
				else
					return (string)_AltatecOpts.Filters.GetFilter(this,"TextValue",__TextValue);
			}
			set
			{
				object res=SetFilter(value,"TextValue");
				if (res!=null)
					__TextValue=(string)res;
			}
		}
		
		private string       __AbnormalIndicator;
		///<summary>
		///<para xml:lang="en-GB">If present and true the numeric value is abnormal.</para>
		///</summary>
		public  string AbnormalIndicator
		{
			get
			{
				if (_AltatecOpts.Filters.GetFilter==null)
					return __AbnormalIndicator;
				else
					return (string)_AltatecOpts.Filters.GetFilter(this,"AbnormalIndicator",__AbnormalIndicator);
			}
			set
			{
				object res=SetFilter(value,"AbnormalIndicator");
				if (res!=null)
					__AbnormalIndicator=(string)res;
			}
		}
		
		private string       __EDIResultStatus;
		///<summary>
		///<para xml:lang="en-GB" lang="en-GB"><para>
		///<para>NHS Data Dictionary Attributes</para>
		///<para>DM Ref: DM307 EDI Result Status (2026178)</para>
		///<para>CDS Ref: CDSU9003  EDI Result Status (2026178)</para>
		///<para><b>Department of Health and Information&apos;s 
		/// definition</b></para>
		///<para> Status of the result (order item segment). A tag indicating that the 
		/// result/report has been confirmed.</para>
		///</para>
		///	</para>
		///</summary>
		public  string EDIResultStatus
		{
			get
			{
				if (_AltatecOpts.Filters.GetFilter==null)
					return __EDIResultStatus;
				else
					return (string)_AltatecOpts.Filters.GetFilter(this,"EDIResultStatus",__EDIResultStatus);
			}
			set
			{
				object res=SetFilter(value,"EDIResultStatus");
				if (res!=null)
					__EDIResultStatus=(string)res;
			}
		}
		
		private EDICommentCollection __LabSpecifiedCommentList;
		[XmlArray("LabSpecifiedCommentList"),XmlArrayItem(IsNullable=false)]
		public  EDIComment[] _LabSpecifiedCommentList
		{
			get
			{
				return EDICommentCollection.ToArray(__LabSpecifiedCommentList);
			}
			set
			{
				__LabSpecifiedCommentList = EDICommentCollection.FromArray(value);
				if (__LabSpecifiedCommentList!=null) 
					__LabSpecifiedCommentList._DeserializeFixParents(this);
			}
		}
		[XmlIgnore]
		public  EDICommentCollection LabSpecifiedCommentList
		{
			get
			{
				if (__LabSpecifiedCommentList==null)
				{
					__LabSpecifiedCommentList=new EDICommentCollection(this);
				}
				return __LabSpecifiedCommentList;
			}
			set
			{
				__LabSpecifiedCommentList = value;
				if (__LabSpecifiedCommentList!=null) 
					__LabSpecifiedCommentList._DeserializeFixParents(this);
			}
		}
		
		private PathologyTestTypeRangeInformationCollection __RangeInformationList;
		///<summary>
		///<para xml:lang="en-GB" lang="en-GB"><para>
		///Information reating to the range of typically expected values and not the range of references values the lab or 
		/// analyser is configured to provide. This value may be included with a 
		/// value as provided by an external system.
		///</para>
		///	</para>
		///</summary>
		[XmlArray("RangeInformationList"),XmlArrayItem("RangeInformation", IsNullable = false)]
		public  PathologyTestTypeRangeInformation[] _RangeInformationList
		{
			get
			{
				return PathologyTestTypeRangeInformationCollection.ToArray(__RangeInformationList);
			}
			set
			{
				__RangeInformationList = PathologyTestTypeRangeInformationCollection.FromArray(value);
				if (__RangeInformationList!=null) 
					__RangeInformationList._DeserializeFixParents(this);
			}
		}
		[XmlIgnore]
		public  PathologyTestTypeRangeInformationCollection RangeInformationList
		{
			get
			{
				if (__RangeInformationList==null)
				{
					__RangeInformationList=new PathologyTestTypeRangeInformationCollection(this);
				}
				return __RangeInformationList;
			}
			set
			{
				__RangeInformationList = value;
				if (__RangeInformationList!=null) 
					__RangeInformationList._DeserializeFixParents(this);
			}
		}
		
		private StringCodeType __FiledCode;
		[XmlElement("FiledCode", Form=XmlSchemaForm.Qualified)]
		public  StringCodeType FiledCode
		{
			get
			{
				if (_AltatecOpts.DefaultCreate)
				{
					if (__FiledCode==null)
					{
						__FiledCode = new StringCodeType(this);
					}
				}
				return __FiledCode;
			}
			set
			{
				__FiledCode = value;
				if (__FiledCode!=null) 
					__FiledCode._DeserializeFixParents(this);
			}
		}
		
		private string       __TestNumber;
		///<summary>
		///<para xml:lang="en-GB">The Test Reference Number from the Laboratory System, should be of the format 32143;010</para>
		///</summary>
		[XmlElement(DataType="integer", Form=XmlSchemaForm.Qualified)]
		public  string TestNumber
		{
			get
			{
				if (_AltatecOpts.Filters.GetFilter==null)
					return __TestNumber;
				else
					return (string)_AltatecOpts.Filters.GetFilter(this,"TestNumber",__TestNumber);
			}
			set
			{
				object res=SetFilter(value,"TestNumber");
				if (res!=null)
					__TestNumber=(string)res;
			}
		}
		
		#region Serialize
		public override string Xml
		{
			get 
			{
				return EmfXMLSerializer.ToXml(this,this.GetType());
			}
		}
		public static new PathologyTestType FromXml(string Xml)
		{
			PathologyTestType xo=(PathologyTestType)EmfXMLSerializer.FromXml(Xml,typeof(PathologyTestType));
			xo._DeserializeFixParents(null);
			return xo;
		}
		public static new PathologyTestType FromXml(string Xml, EmfXmlOptions xmlOptions)
		{
			PathologyTestType xo=(PathologyTestType)EmfXMLSerializer.FromXml(Xml,typeof(PathologyTestType));
			xo._AltatecOpts=xmlOptions;
			xo._DeserializeFixParents(null);
			return xo;
		}
		public static PathologyTestType FromLegacyXml(string Xml,EmfXmlOptions xmlOptions)
		{
			PathologyTestType xo=new PathologyTestType(xmlOptions);
			EmfXMLSerializer.FromLegacyXml(Xml,xo);
			return xo;
		}
		public static PathologyTestType FromLegacyXml(string Xml)
		{
			PathologyTestType xo=new PathologyTestType(true,false);
			EmfXMLSerializer.FromLegacyXml(Xml,xo);
			return xo;
		}
		public override void InitAttrs()
		{
			base.InitAttrs();
		}
		public override void ClearAttributes()
		{
			base.ClearAttributes();
		}
		public PathologyTestType(IEmfXML parentObj) : base(parentObj)
		{
			ClearAttributes();
			InitAttrs();
		}
		public PathologyTestType(EmfXmlOptions opts) : base(opts)
		{
			ClearAttributes();
			InitAttrs();
		}
		public PathologyTestType() : base((IEmfXML)null)
		{
			ClearAttributes();
			InitAttrs();
		}
		public PathologyTestType(bool DefaultCreate,bool DefaultAttributes) : base((IEmfXML)null)
		{
			_AltatecOpts.DefaultCreate=DefaultCreate;
			_AltatecOpts.DefaultAttributes=DefaultAttributes;
			ClearAttributes();
			InitAttrs();
		}
		public override void _DeserializeFixParents(IEmfXML parentObj)
		{
			base._DeserializeFixParents(parentObj);
			if (__Code!=null) 
				__Code._DeserializeFixParents(this);
			if (__RangeInformationList!=null) 
				__RangeInformationList._DeserializeFixParents(this);
			if (__LabSpecifiedCommentList!=null) 
				__LabSpecifiedCommentList._DeserializeFixParents(this);
			if (__NumericValue!=null) 
				__NumericValue._DeserializeFixParents(this);
			if (__FiledCode!=null) 
				__FiledCode._DeserializeFixParents(this);
			if (__TermID!=null) 
				__TermID._DeserializeFixParents(this);
			if (_AltatecOpts.Filters.SetFilter!=null)
			{
				TextValue=__TextValue;
				AbnormalIndicator=__AbnormalIndicator;
				DisplayTerm=__DisplayTerm;
				TestNumber=__TestNumber;
				SpecimenID=__SpecimenID;
				ReportID=__ReportID;
				EDIResultStatus=__EDIResultStatus;
			}
		}
		public bool TermID_IsDefined
		{
			get 
			{
				if (__TermID==null) return false;
				if (__TermID!=null) return ((IEmfXML)__TermID)._IsDefined();
				return true;
			}
		}
		public bool RangeInformationList_IsDefined
		{
			get 
			{
				if (__RangeInformationList==null) return false;
				if (__RangeInformationList!=null) return ((IEmfXML)__RangeInformationList)._IsDefined();
				return true;
			}
		}
		public bool SpecimenID_IsDefined
		{
			get 
			{
				return __SpecimenID!=null;
			}
		}
		public bool TextValue_IsDefined
		{
			get 
			{
				return __TextValue!=null;
			}
		}
		public bool TestNumber_IsDefined
		{
			get 
			{
				return __TestNumber!=null;
			}
		}
		public bool EDIResultStatus_IsDefined
		{
			get 
			{
				return __EDIResultStatus!=null;
			}
		}
		public bool Code_IsDefined
		{
			get 
			{
				if (__Code==null) return false;
				if (__Code!=null) return ((IEmfXML)__Code)._IsDefined();
				return true;
			}
		}
		public bool NumericValue_IsDefined
		{
			get 
			{
				if (__NumericValue==null) return false;
				if (__NumericValue!=null) return ((IEmfXML)__NumericValue)._IsDefined();
				return true;
			}
		}
		public bool ReportID_IsDefined
		{
			get 
			{
				return __ReportID!=null;
			}
		}
		public bool DisplayTerm_IsDefined
		{
			get 
			{
				return __DisplayTerm!=null;
			}
		}
		public bool LabSpecifiedCommentList_IsDefined
		{
			get 
			{
				if (__LabSpecifiedCommentList==null) return false;
				if (__LabSpecifiedCommentList!=null) return ((IEmfXML)__LabSpecifiedCommentList)._IsDefined();
				return true;
			}
		}
		public bool FiledCode_IsDefined
		{
			get 
			{
				if (__FiledCode==null) return false;
				if (__FiledCode!=null) return ((IEmfXML)__FiledCode)._IsDefined();
				return true;
			}
		}
		public bool AbnormalIndicator_IsDefined
		{
			get 
			{
				return __AbnormalIndicator!=null;
			}
		}
		#endregion //Serialize
	}
	
	[System.CodeDom.Compiler.GeneratedCode("cxsc", "0.57.0.0")]
	[DesignerCategory("code"), XmlType(AnonymousType=true, Namespace="http://www.altatec.com/emisopen/MedicalRecord"), DebuggerStepThrough]
	[Serializable()]
	public class PathologyTestTypeRangeInformation : EmfXmlBaseType
	{
		
		private string       __MinRange;
		public  string MinRange
		{
			get
			{
				if (_AltatecOpts.Filters.GetFilter==null)
					return __MinRange;
				else
					return (string)_AltatecOpts.Filters.GetFilter(this,"MinRange",__MinRange);
			}
			set
			{
				object res=SetFilter(value,"MinRange");
				if (res!=null)
					__MinRange=(string)res;
			}
		}
		
		private string       __MaxRange;
		public  string MaxRange
		{
			get
			{
				if (_AltatecOpts.Filters.GetFilter==null)
					return __MaxRange;
				else
					return (string)_AltatecOpts.Filters.GetFilter(this,"MaxRange",__MaxRange);
			}
			set
			{
				object res=SetFilter(value,"MaxRange");
				if (res!=null)
					__MaxRange=(string)res;
			}
		}
		
		private EDICommentCollection __RangeFTXList;
		[XmlArray("RangeFTXList"),XmlArrayItem(IsNullable=false)]
		public  EDIComment[] _RangeFTXList
		{
			get
			{
				return EDICommentCollection.ToArray(__RangeFTXList);
			}
			set
			{
				__RangeFTXList = EDICommentCollection.FromArray(value);
				if (__RangeFTXList!=null) 
					__RangeFTXList._DeserializeFixParents(this);
			}
		}
		[XmlIgnore]
		public  EDICommentCollection RangeFTXList
		{
			get
			{
				if (__RangeFTXList==null)
				{
					__RangeFTXList=new EDICommentCollection(this);
				}
				return __RangeFTXList;
			}
			set
			{
				__RangeFTXList = value;
				if (__RangeFTXList!=null) 
					__RangeFTXList._DeserializeFixParents(this);
			}
		}
		
		private string       __RangeQualifier;
		///<summary>
		///<para xml:lang="en-GB">The qualifier relating to the reference range.</para>
		///</summary>
		public  string RangeQualifier
		{
			get
			{
				if (_AltatecOpts.Filters.GetFilter==null)
					return __RangeQualifier;
				else
					return (string)_AltatecOpts.Filters.GetFilter(this,"RangeQualifier",__RangeQualifier);
			}
			set
			{
				object res=SetFilter(value,"RangeQualifier");
				if (res!=null)
					__RangeQualifier=(string)res;
			}
		}
		
		#region Serialize
		public virtual string Xml
		{
			get 
			{
				return EmfXMLSerializer.ToXml(this,this.GetType());
			}
		}
		public static PathologyTestTypeRangeInformation FromXml(string Xml)
		{
			PathologyTestTypeRangeInformation xo=(PathologyTestTypeRangeInformation)EmfXMLSerializer.FromXml(Xml,typeof(PathologyTestTypeRangeInformation));
			xo._DeserializeFixParents(null);
			return xo;
		}
		public static PathologyTestTypeRangeInformation FromXml(string Xml, EmfXmlOptions xmlOptions)
		{
			PathologyTestTypeRangeInformation xo=(PathologyTestTypeRangeInformation)EmfXMLSerializer.FromXml(Xml,typeof(PathologyTestTypeRangeInformation));
			xo._AltatecOpts=xmlOptions;
			xo._DeserializeFixParents(null);
			return xo;
		}
		public static PathologyTestTypeRangeInformation FromLegacyXml(string Xml,EmfXmlOptions xmlOptions)
		{
			PathologyTestTypeRangeInformation xo=new PathologyTestTypeRangeInformation(xmlOptions);
			EmfXMLSerializer.FromLegacyXml(Xml,xo);
			return xo;
		}
		public static PathologyTestTypeRangeInformation FromLegacyXml(string Xml)
		{
			PathologyTestTypeRangeInformation xo=new PathologyTestTypeRangeInformation(true,false);
			EmfXMLSerializer.FromLegacyXml(Xml,xo);
			return xo;
		}
		public override void InitAttrs()
		{
			base.InitAttrs();
		}
		public override void ClearAttributes()
		{
			base.ClearAttributes();
		}
		public PathologyTestTypeRangeInformation(IEmfXML parentObj) : base(parentObj)
		{
			ClearAttributes();
			InitAttrs();
		}
		public PathologyTestTypeRangeInformation(EmfXmlOptions opts) : base(opts)
		{
			ClearAttributes();
			InitAttrs();
		}
		public PathologyTestTypeRangeInformation() : base(null)
		{
			ClearAttributes();
			InitAttrs();
		}
		public PathologyTestTypeRangeInformation(bool DefaultCreate,bool DefaultAttributes) : base(null)
		{
			_AltatecOpts.DefaultCreate=DefaultCreate;
			_AltatecOpts.DefaultAttributes=DefaultAttributes;
			ClearAttributes();
			InitAttrs();
		}
		public override void _DeserializeFixParents(IEmfXML parentObj)
		{
			base._DeserializeFixParents(parentObj);
			if (__RangeFTXList!=null) 
				__RangeFTXList._DeserializeFixParents(this);
			if (_AltatecOpts.Filters.SetFilter!=null)
			{
				RangeQualifier=__RangeQualifier;
				MinRange=__MinRange;
				MaxRange=__MaxRange;
			}
		}
		public bool MaxRange_IsDefined
		{
			get 
			{
				return __MaxRange!=null;
			}
		}
		public bool RangeQualifier_IsDefined
		{
			get 
			{
				return __RangeQualifier!=null;
			}
		}
		public bool RangeFTXList_IsDefined
		{
			get 
			{
				if (__RangeFTXList==null) return false;
				if (__RangeFTXList!=null) return ((IEmfXML)__RangeFTXList)._IsDefined();
				return true;
			}
		}
		public bool MinRange_IsDefined
		{
			get 
			{
				return __MinRange!=null;
			}
		}
		#endregion //Serialize
	}
	
	///<summary>
	///<para>EDICommentListType</para>
	///</summary>
	[System.CodeDom.Compiler.GeneratedCode("cxsc", "0.57.0.0")]
	[DesignerCategory("code"), XmlRoot(Namespace="http://www.altatec.com/emisopen/MedicalRecord", IsNullable=true), XmlType(Namespace="http://www.altatec.com/emisopen/MedicalRecord"), DebuggerStepThrough]
	[Serializable()]
	public class EDICommentListType : EmfXmlBaseType
	{
		
		private EDICommentCollection __EDIComment;
		[XmlElement("EDIComment", Form=XmlSchemaForm.Qualified)]
		public  EDIComment[] _EDIComment
		{
			get
			{
				return EDICommentCollection.ToArray(__EDIComment);
			}
			set
			{
				__EDIComment = EDICommentCollection.FromArray(value);
				if (__EDIComment!=null) 
					__EDIComment._DeserializeFixParents(this);
			}
		}
		[XmlIgnore]
		public  EDICommentCollection EDIComment
		{
			get
			{
				if (__EDIComment==null)
				{
					__EDIComment=new EDICommentCollection(this);
				}
				return __EDIComment;
			}
			set
			{
				__EDIComment = value;
				if (__EDIComment!=null) 
					__EDIComment._DeserializeFixParents(this);
			}
		}
		#region Serialize
		public virtual string Xml
		{
			get 
			{
				return EmfXMLSerializer.ToXml(this,this.GetType());
			}
		}
		public static EDICommentListType FromXml(string Xml)
		{
			EDICommentListType xo=(EDICommentListType)EmfXMLSerializer.FromXml(Xml,typeof(EDICommentListType));
			xo._DeserializeFixParents(null);
			return xo;
		}
		public static EDICommentListType FromXml(string Xml, EmfXmlOptions xmlOptions)
		{
			EDICommentListType xo=(EDICommentListType)EmfXMLSerializer.FromXml(Xml,typeof(EDICommentListType));
			xo._AltatecOpts=xmlOptions;
			xo._DeserializeFixParents(null);
			return xo;
		}
		public static EDICommentListType FromLegacyXml(string Xml,EmfXmlOptions xmlOptions)
		{
			EDICommentListType xo=new EDICommentListType(xmlOptions);
			EmfXMLSerializer.FromLegacyXml(Xml,xo);
			return xo;
		}
		public static EDICommentListType FromLegacyXml(string Xml)
		{
			EDICommentListType xo=new EDICommentListType(true,false);
			EmfXMLSerializer.FromLegacyXml(Xml,xo);
			return xo;
		}
		public override void InitAttrs()
		{
			base.InitAttrs();
		}
		public override void ClearAttributes()
		{
			base.ClearAttributes();
		}
		public EDICommentListType(IEmfXML parentObj) : base(parentObj)
		{
			ClearAttributes();
			InitAttrs();
		}
		public EDICommentListType(EmfXmlOptions opts) : base(opts)
		{
			ClearAttributes();
			InitAttrs();
		}
		public EDICommentListType() : base(null)
		{
			ClearAttributes();
			InitAttrs();
		}
		public EDICommentListType(bool DefaultCreate,bool DefaultAttributes) : base(null)
		{
			_AltatecOpts.DefaultCreate=DefaultCreate;
			_AltatecOpts.DefaultAttributes=DefaultAttributes;
			ClearAttributes();
			InitAttrs();
		}
		public override void _DeserializeFixParents(IEmfXML parentObj)
		{
			base._DeserializeFixParents(parentObj);
			if (__EDIComment!=null) 
				__EDIComment._DeserializeFixParents(this);
		}
		public bool EDIComment_IsDefined
		{
			get 
			{
				if (__EDIComment==null) return false;
				if (__EDIComment!=null) return ((IEmfXML)__EDIComment)._IsDefined();
				return true;
			}
		}
		#endregion //Serialize
	}
	
	///<summary>
	///<para>EDIComment</para>
	///<para xml:lang="en-GB">This should not normally be used as it is now obsolete.</para>
	///</summary>
	[System.CodeDom.Compiler.GeneratedCode("cxsc", "0.57.0.0")]
	[DesignerCategory("code"), XmlType(Namespace="http://www.altatec.com/emisopen/MedicalRecord"), DebuggerStepThrough]
	[Serializable()]
	public class EDIComment : EmfXmlBaseType
	{
		
		private string       __FTX;
		public  string FTX
		{
			get
			{
				if (_AltatecOpts.Filters.GetFilter==null)
					return __FTX;
				else
					return (string)_AltatecOpts.Filters.GetFilter(this,"FTX",__FTX);
			}
			set
			{
				object res=SetFilter(value,"FTX");
				if (res!=null)
					__FTX=(string)res;
			}
		}
		
		#region Serialize
		public virtual string Xml
		{
			get 
			{
				return EmfXMLSerializer.ToXml(this,this.GetType());
			}
		}
		public static EDIComment FromXml(string Xml)
		{
			EDIComment xo=(EDIComment)EmfXMLSerializer.FromXml(Xml,typeof(EDIComment));
			xo._DeserializeFixParents(null);
			return xo;
		}
		public static EDIComment FromXml(string Xml, EmfXmlOptions xmlOptions)
		{
			EDIComment xo=(EDIComment)EmfXMLSerializer.FromXml(Xml,typeof(EDIComment));
			xo._AltatecOpts=xmlOptions;
			xo._DeserializeFixParents(null);
			return xo;
		}
		public static EDIComment FromLegacyXml(string Xml,EmfXmlOptions xmlOptions)
		{
			EDIComment xo=new EDIComment(xmlOptions);
			EmfXMLSerializer.FromLegacyXml(Xml,xo);
			return xo;
		}
		public static EDIComment FromLegacyXml(string Xml)
		{
			EDIComment xo=new EDIComment(true,false);
			EmfXMLSerializer.FromLegacyXml(Xml,xo);
			return xo;
		}
		public override void InitAttrs()
		{
			base.InitAttrs();
		}
		public override void ClearAttributes()
		{
			base.ClearAttributes();
		}
		public EDIComment(IEmfXML parentObj) : base(parentObj)
		{
			ClearAttributes();
			InitAttrs();
		}
		public EDIComment(EmfXmlOptions opts) : base(opts)
		{
			ClearAttributes();
			InitAttrs();
		}
		public EDIComment() : base(null)
		{
			ClearAttributes();
			InitAttrs();
		}
		public EDIComment(bool DefaultCreate,bool DefaultAttributes) : base(null)
		{
			_AltatecOpts.DefaultCreate=DefaultCreate;
			_AltatecOpts.DefaultAttributes=DefaultAttributes;
			ClearAttributes();
			InitAttrs();
		}
		public override void _DeserializeFixParents(IEmfXML parentObj)
		{
			base._DeserializeFixParents(parentObj);
			if (_AltatecOpts.Filters.SetFilter!=null)
			{
				FTX=__FTX;
			}
		}
		public bool FTX_IsDefined
		{
			get 
			{
				return __FTX!=null;
			}
		}
		#endregion //Serialize
	}
	#pragma warning restore 1591 //end disable warnings
}
