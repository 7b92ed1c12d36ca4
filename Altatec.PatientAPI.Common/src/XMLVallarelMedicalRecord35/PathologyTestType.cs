namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35 {
	using System.Xml.Serialization;
	using System;
	using System.Xml.Schema;
	using System.CodeDom.Compiler;
	using System.ComponentModel;
	using System.Diagnostics;
	using Altatec.MessageFramework.Xml;

	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[GeneratedCodeAttribute("cxsc", "0.57.0.0")]
	[DebuggerStepThroughAttribute()]
	[Serializable()]
	public class PathologyTestType : IdentType
	{
		private StringCodeType __Code;

		private string __ReportID;

		private string __SpecimenID;

		private string __DisplayTerm;

		private StringCodeType __TermID;

		private NumericValueType __NumericValue;

		private string __TextValue;

		private string __AbnormalIndicator;

		private string __EDIResultStatus;

		private EDICommentCollection __LabSpecifiedCommentList;

		private PathologyTestTypeRangeInformationCollection __RangeInformationList;

		private StringCodeType __FiledCode;

		private string __TestNumber;

		public string ReportID 
		{
			get
			{
				if(this._AltatecOpts.Filters.GetFilter == null)
				{
					return this.__ReportID;
				}
				else
				{
					return (string)_AltatecOpts.Filters.GetFilter(this, "ReportID", this.__ReportID);
				}
			}
			set
			{
				var newval = SetFilter(value, "ReportID");
				if(newval != null)
				{
					this.__ReportID = (string)newval;
				}
			}
		}


		public string SpecimenID 
		{
			get
			{
				if(this._AltatecOpts.Filters.GetFilter == null)
				{
					return this.__SpecimenID;
				}
				else
				{
					return (string)_AltatecOpts.Filters.GetFilter(this, "SpecimenID", this.__SpecimenID);
				}
			}
			set
			{
				var newval = SetFilter(value, "SpecimenID");
				if(newval != null)
				{
					this.__SpecimenID = (string)newval;
				}
			}
		}


		public string DisplayTerm 
		{
			get
			{
				if(this._AltatecOpts.Filters.GetFilter == null)
				{
					return this.__DisplayTerm;
				}
				else
				{
					return (string)_AltatecOpts.Filters.GetFilter(this, "DisplayTerm", this.__DisplayTerm);
				}
			}
			set
			{
				var newval = SetFilter(value, "DisplayTerm");
				if(newval != null)
				{
					this.__DisplayTerm = (string)newval;
				}
			}
		}


		[System.Xml.Serialization.XmlElement("Code", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		public StringCodeType Code {
			get
			{
				if(this._AltatecOpts.DefaultCreate && this.__Code == null)
				{
					this.__Code = new StringCodeType(this);
				}
				return this.__Code;
			}
			set
			{
				this.__Code = value;
				if(this.__Code != null)
				{
					this.__Code._DeserializeFixParents(this);				}
			}
		}


		[System.Xml.Serialization.XmlElement("TermID", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		public StringCodeType TermID {
			get
			{
				if(this._AltatecOpts.DefaultCreate && this.__TermID == null)
				{
					this.__TermID = new StringCodeType(this);
				}
				return this.__TermID;
			}
			set
			{
				this.__TermID = value;
				if(this.__TermID != null)
				{
					this.__TermID._DeserializeFixParents(this);				}
			}
		}


		[System.Xml.Serialization.XmlElement("NumericValue", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		public NumericValueType NumericValue {
			get
			{
				if(this._AltatecOpts.DefaultCreate && this.__NumericValue == null)
				{
					this.__NumericValue = new NumericValueType(this);
				}
				return this.__NumericValue;
			}
			set
			{
				this.__NumericValue = value;
				if(this.__NumericValue != null)
				{
					this.__NumericValue._DeserializeFixParents(this);				}
			}
		}


		public string TextValue 
		{
			get
			{
				if(this._AltatecOpts.Filters.GetFilter == null)
				{
					return this.__TextValue;
				}
				else
				{
					return (string)_AltatecOpts.Filters.GetFilter(this, "TextValue", this.__TextValue);
				}
			}
			set
			{
				var newval = SetFilter(value, "TextValue");
				if(newval != null)
				{
					this.__TextValue = (string)newval;
				}
			}
		}


		public string AbnormalIndicator 
		{
			get
			{
				if(this._AltatecOpts.Filters.GetFilter == null)
				{
					return this.__AbnormalIndicator;
				}
				else
				{
					return (string)_AltatecOpts.Filters.GetFilter(this, "AbnormalIndicator", this.__AbnormalIndicator);
				}
			}
			set
			{
				var newval = SetFilter(value, "AbnormalIndicator");
				if(newval != null)
				{
					this.__AbnormalIndicator = (string)newval;
				}
			}
		}


		public string EDIResultStatus 
		{
			get
			{
				if(this._AltatecOpts.Filters.GetFilter == null)
				{
					return this.__EDIResultStatus;
				}
				else
				{
					return (string)_AltatecOpts.Filters.GetFilter(this, "EDIResultStatus", this.__EDIResultStatus);
				}
			}
			set
			{
				var newval = SetFilter(value, "EDIResultStatus");
				if(newval != null)
				{
					this.__EDIResultStatus = (string)newval;
				}
			}
		}


		[XmlArray("LabSpecifiedCommentList")]
		[XmlArrayItem(IsNullable=false)]
		public EDIComment[] _LabSpecifiedCommentList
		{
			get
			{
				return Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35.EDICommentCollection.ToArray(this.__LabSpecifiedCommentList);
			}
			set
			{
				this.__LabSpecifiedCommentList = Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35.EDICommentCollection.FromArray(value);
				if(this.__LabSpecifiedCommentList != null)
				{
					this.__LabSpecifiedCommentList._DeserializeFixParents(this);
				}
			}
		}

		[XmlIgnore()]
		public EDICommentCollection LabSpecifiedCommentList
		{
			get
			{
				if(this.__LabSpecifiedCommentList == null)
				{
					this.__LabSpecifiedCommentList = new EDICommentCollection(this);
				}
				return this.__LabSpecifiedCommentList;
			}
			set
			{
				this.__LabSpecifiedCommentList = value;
				if(this.__LabSpecifiedCommentList != null)
				{
					this.__LabSpecifiedCommentList._DeserializeFixParents(this);
				}
			}
		}


		[XmlArray("RangeInformationList")]
		[XmlArrayItem("RangeInformation", IsNullable=false)]
		public PathologyTestTypeRangeInformation[] _RangeInformationList
		{
			get
			{
				return Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35.PathologyTestTypeRangeInformationCollection.ToArray(this.__RangeInformationList);
			}
			set
			{
				this.__RangeInformationList = Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35.PathologyTestTypeRangeInformationCollection.FromArray(value);
				if(this.__RangeInformationList != null)
				{
					this.__RangeInformationList._DeserializeFixParents(this);
				}
			}
		}

		[XmlIgnore()]
		public PathologyTestTypeRangeInformationCollection RangeInformationList
		{
			get
			{
				if(this.__RangeInformationList == null)
				{
					this.__RangeInformationList = new PathologyTestTypeRangeInformationCollection(this);
				}
				return this.__RangeInformationList;
			}
			set
			{
				this.__RangeInformationList = value;
				if(this.__RangeInformationList != null)
				{
					this.__RangeInformationList._DeserializeFixParents(this);
				}
			}
		}


		[XmlElement("FiledCode", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		public StringCodeType FiledCode {
			get
			{
				if(this._AltatecOpts.DefaultCreate && this.__FiledCode == null)
				{
					this.__FiledCode = new StringCodeType(this);
				}
				return this.__FiledCode;
			}
			set
			{
				this.__FiledCode = value;
				if(this.__FiledCode != null)
				{
					this.__FiledCode._DeserializeFixParents(this);				}
			}
		}


		[XmlElement("TestNumber", DataType="integer", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		public string TestNumber 
		{
			get
			{
				if(this._AltatecOpts.Filters.GetFilter == null)
				{
					return this.__TestNumber;
				}
				else
				{
					return (string)_AltatecOpts.Filters.GetFilter(this, "TestNumber", this.__TestNumber);
				}
			}
			set
			{
				var newval = SetFilter(value, "TestNumber");
				if(newval != null)
				{
					this.__TestNumber = (string)newval;
				}
			}
		}

		public override string Xml
		{
			get
			{
				return EmfXMLSerializer.ToXml(this, this.GetType());
			}
		}

		public static PathologyTestType FromXml(string Xml)
		{
			PathologyTestType obj = (PathologyTestType)EmfXMLSerializer.FromXml(Xml, typeof(PathologyTestType));
			obj._DeserializeFixParents(null);

			return obj;
		}

		public static PathologyTestType FromXml(string Xml, EmfXmlOptions xmlOptions)
		{
			PathologyTestType obj = (PathologyTestType)EmfXMLSerializer.FromXml(Xml, typeof(PathologyTestType));
			obj._AltatecOpts = xmlOptions;
			obj._DeserializeFixParents(null);

			return obj;
		}

		public static PathologyTestType FromLegacyXml(string Xml, EmfXmlOptions xmlOptions)
		{
			var obj = new PathologyTestType(xmlOptions);
			EmfXMLSerializer.FromLegacyXml(Xml, obj);

			return obj;
		}

		public static PathologyTestType FromLegacyXml(string Xml)
		{
			var obj = new PathologyTestType(true, false);
			EmfXMLSerializer.FromLegacyXml(Xml, obj);

			return obj;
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
		public PathologyTestType(bool DefaultCreate, bool DefaultAttributes) : base((IEmfXML)null)
		{
			this._AltatecOpts.DefaultCreate = DefaultCreate;
			this._AltatecOpts.DefaultAttributes = DefaultAttributes;

			ClearAttributes();
			InitAttrs();
		}

		public override void _DeserializeFixParents(IEmfXML parentObj)
		{
			base._DeserializeFixParents(parentObj);
			if(this.__Code != null)
			{
				this.__Code._DeserializeFixParents(this);
			}
			if(this.__RangeInformationList != null)
			{
				this.__RangeInformationList._DeserializeFixParents(this);
			}
			if(this.__LabSpecifiedCommentList != null)
			{
				this.__LabSpecifiedCommentList._DeserializeFixParents(this);
			}
			if(this.__NumericValue != null)
			{
				this.__NumericValue._DeserializeFixParents(this);
			}
			if(this.__FiledCode != null)
			{
				this.__FiledCode._DeserializeFixParents(this);
			}
			if(this.__TermID != null)
			{
				this.__TermID._DeserializeFixParents(this);
			}
			if(this._AltatecOpts.Filters.SetFilter != null)
			{
				this.TextValue = this.__TextValue;
				this.AbnormalIndicator = this.__AbnormalIndicator;
				this.DisplayTerm = this.__DisplayTerm;
				this.TestNumber = this.__TestNumber;
				this.SpecimenID = this.__SpecimenID;
				this.ReportID = this.__ReportID;
				this.EDIResultStatus = this.__EDIResultStatus;
			}
		}

		public bool TermID_IsDefined 
		{
			get
			{
				if(this.__TermID == null) return false;
				if(this.__TermID != null)
				{
					return ((IEmfXML)this.__TermID)._IsDefined();
				}

				return true;
			}
		}

		public bool RangeInformationList_IsDefined 
		{
			get
			{
				if(this.__RangeInformationList == null) return false;
				if(this.__RangeInformationList != null)
				{
					return ((IEmfXML)this.__RangeInformationList)._IsDefined();
				}

				return true;
			}
		}

		public bool SpecimenID_IsDefined 
		{
			get
			{
				return (this.__SpecimenID != null);
			}
		}

		public bool TextValue_IsDefined 
		{
			get
			{
				return (this.__TextValue != null);
			}
		}

		public bool TestNumber_IsDefined 
		{
			get
			{
				return (this.__TestNumber != null);
			}
		}

		public bool EDIResultStatus_IsDefined 
		{
			get
			{
				return (this.__EDIResultStatus != null);
			}
		}

		public bool Code_IsDefined 
		{
			get
			{
				if(this.__Code == null) return false;
				if(this.__Code != null)
				{
					return ((IEmfXML)this.__Code)._IsDefined();
				}

				return true;
			}
		}

		public bool NumericValue_IsDefined 
		{
			get
			{
				if(this.__NumericValue == null) return false;
				if(this.__NumericValue != null)
				{
					return ((IEmfXML)this.__NumericValue)._IsDefined();
				}

				return true;
			}
		}

		public bool ReportID_IsDefined 
		{
			get
			{
				return (this.__ReportID != null);
			}
		}

		public bool DisplayTerm_IsDefined 
		{
			get
			{
				return (this.__DisplayTerm != null);
			}
		}

		public bool LabSpecifiedCommentList_IsDefined 
		{
			get
			{
				if(this.__LabSpecifiedCommentList == null) return false;
				if(this.__LabSpecifiedCommentList != null)
				{
					return ((IEmfXML)this.__LabSpecifiedCommentList)._IsDefined();
				}

				return true;
			}
		}

		public bool FiledCode_IsDefined 
		{
			get
			{
				if(this.__FiledCode == null) return false;
				if(this.__FiledCode != null)
				{
					return ((IEmfXML)this.__FiledCode)._IsDefined();
				}

				return true;
			}
		}

		public bool AbnormalIndicator_IsDefined 
		{
			get
			{
				return (this.__AbnormalIndicator != null);
			}
		}
	}
}
