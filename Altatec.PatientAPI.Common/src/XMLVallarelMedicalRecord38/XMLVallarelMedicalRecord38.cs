using Altatec.MessageFramework.Xml;

namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38 {

	/// <summary>Issues a medication to patient.</summary>
	[System.Serializable()]
	[System.ComponentModel.DesignerCategory("code")]
	[System.Diagnostics.DebuggerStepThrough()]
	[System.CodeDom.Compiler.GeneratedCode("cxsc", "0.57.0.0")]
	[System.Xml.Serialization.XmlType(Namespace = "http://www.altatec.com/emisopen/MedicalRecord")]
	public class IssueType : MedicationType
	{
		#region Data
		private double __EstimatedCost;
		private bool __EstimatedCostSpecified;
		private string __Comment;
		private IdentType __IssuerID;
		private string __DateTimePrint;
		private string __DateTimeDispense;
		private IdentType __DispenserID;
		private string __BatchNumber;
		private MedicationLinkType __MedicationLink;
		#endregion
		#region Properties
		/// <summary>The estimated object cost</summary>
		///<exclude/>
		public double EstimatedCost
		{
			get
			{
				if (_AltatecOpts.Filters.GetFilter == null)
					return this.__EstimatedCost;
				else
					return (double)_AltatecOpts.Filters.GetFilter(this, "EstimatedCost", __EstimatedCost);
			}
			set
			{
				object as_;
				as_ = this.SetFilter(value, "EstimatedCost");
				if (as_ != null)
						this.__EstimatedCost = (double)as_;
				this.EstimatedCostSpecified = !(as_ == null);
			}
		}
		/// <exclude/>
		[System.Xml.Serialization.XmlIgnore()]
		public bool EstimatedCostSpecified
		{
			get
			{
				return this.__EstimatedCostSpecified;
			}
			set
			{
				this.__EstimatedCostSpecified = value;
			}
		}
		/// <summary>Any comments required</summary>
		///<exclude/>
		public string Comment
		{
			get
			{
				if (_AltatecOpts.Filters.GetFilter == null)
					return this.__Comment;
				else
					return (string)_AltatecOpts.Filters.GetFilter(this, "Comment", __Comment);
			}
			set
			{
				object as_;
				as_ = this.SetFilter(value, "Comment");
				if (as_ != null)
						this.__Comment = (string)as_;
			}
		}
		/// <summary>Issuer ID</summary>
		[System.Xml.Serialization.XmlElement("IssuerID", Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
		public IdentType IssuerID
		{
			get
			{
				bool as_;
				as_ = !_AltatecOpts.DefaultCreate;
				if (!as_)
				{
					as_ = !(__IssuerID == null);
					if (!as_)
					{
						__IssuerID = new IdentType(this);
					}
				}
				return this.__IssuerID;
			}
			set
			{
				this.__IssuerID = value;
				if (__IssuerID != null) 
					 __IssuerID._DeserializeFixParents(this);
			}
		}
		/// <summary>The date and time printed</summary>
		///<exclude/>
		public string DateTimePrint
		{
			get
			{
				if (_AltatecOpts.Filters.GetFilter == null)
					return this.__DateTimePrint;
				else
					return (string)_AltatecOpts.Filters.GetFilter(this, "DateTimePrint", __DateTimePrint);
			}
			set
			{
				object as_;
				as_ = this.SetFilter(value, "DateTimePrint");
				if (as_ != null)
						this.__DateTimePrint = (string)as_;
			}
		}
		/// <summary>The date and time dispensed</summary>
		///<exclude/>
		public string DateTimeDispense
		{
			get
			{
				if (_AltatecOpts.Filters.GetFilter == null)
					return this.__DateTimeDispense;
				else
					return (string)_AltatecOpts.Filters.GetFilter(this, "DateTimeDispense", __DateTimeDispense);
			}
			set
			{
				object as_;
				as_ = this.SetFilter(value, "DateTimeDispense");
				if (as_ != null)
						this.__DateTimeDispense = (string)as_;
			}
		}
		/// <summary>The dispenser ID</summary>
		[System.Xml.Serialization.XmlElement("DispenserID", Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
		public IdentType DispenserID
		{
			get
			{
				bool as_;
				as_ = !_AltatecOpts.DefaultCreate;
				if (!as_)
				{
					as_ = !(__DispenserID == null);
					if (!as_)
					{
						__DispenserID = new IdentType(this);
					}
				}
				return this.__DispenserID;
			}
			set
			{
				this.__DispenserID = value;
				if (__DispenserID != null) 
					 __DispenserID._DeserializeFixParents(this);
			}
		}
		/// <summary>The batch number</summary>
		///<exclude/>
		public string BatchNumber
		{
			get
			{
				if (_AltatecOpts.Filters.GetFilter == null)
					return this.__BatchNumber;
				else
					return (string)_AltatecOpts.Filters.GetFilter(this, "BatchNumber", __BatchNumber);
			}
			set
			{
				object as_;
				as_ = this.SetFilter(value, "BatchNumber");
				if (as_ != null)
						this.__BatchNumber = (string)as_;
			}
		}
		/// <summary>OpenSearch</summary>
		[System.Xml.Serialization.XmlElement("MedicationLink", Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
		public MedicationLinkType MedicationLink
		{
			get
			{
				bool as_;
				as_ = !_AltatecOpts.DefaultCreate;
				if (!as_)
				{
					as_ = !(__MedicationLink == null);
					if (!as_)
					{
						__MedicationLink = new MedicationLinkType(this);
					}
				}
				return this.__MedicationLink;
			}
			set
			{
				this.__MedicationLink = value;
				if (__MedicationLink != null) 
					 __MedicationLink._DeserializeFixParents(this);
			}
		}
		/// <exclude/>
		public override string Xml
		{
			get
			{
				return EmfXMLSerializer.ToXml(this, this.GetType());
			}
		}
		#endregion
		#region Methods
		///<exclude/>
		new public static IssueType FromXml(string Xml)
		{
			IssueType p_temp = (IssueType)EmfXMLSerializer.FromXml(Xml, typeof(IssueType));
				p_temp._DeserializeFixParents(null);
			return p_temp;
		}
		///<exclude/>
		new public static IssueType FromXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions)
		{
			IssueType p_temp = (IssueType)EmfXMLSerializer.FromXml(Xml, typeof(IssueType));
			p_temp._AltatecOpts = xmlOptions;
			p_temp._DeserializeFixParents(null);
			return p_temp;
		}
		/// <summary>
		/// Method to create an Object from a legacy XSCqueryString XML string
		/// </summary>
		///<exclude/>
		new public static IssueType FromLegacyXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions)
		{
			IssueType p_temp = new IssueType(xmlOptions);
			EmfXMLSerializer.FromLegacyXml(Xml, p_temp);
			return p_temp;
		}
		///<exclude/>
		new public static IssueType FromLegacyXml(string Xml)
		{
			IssueType p_temp = new IssueType(true, false);
			EmfXMLSerializer.FromLegacyXml(Xml, p_temp);
			return p_temp;
		}
		///<exclude/>
		public override void InitAttrs()
		{
			base.InitAttrs();
		}
		///<exclude/>
		public override void ClearAttributes()
		{
			base.ClearAttributes();
			this.EstimatedCostSpecified = false;
		}
		/// <exclude/>
		public IssueType (IEmfXML parentObj)
			: base(parentObj)
		{
			this.ClearAttributes();
			this.InitAttrs();
		}
		/// <exclude/>
		public IssueType (EmfXmlOptions opts)
			: base(opts)
		{
			this.ClearAttributes();
			this.InitAttrs();
		}
		/// <exclude/>
		public IssueType ()
			: base((IEmfXML)null)
		{
			ClearAttributes();
			InitAttrs();
		}
		/// <exclude/>
		public IssueType (bool DefaultCreate, bool DefaultAttributes)
			: base((IEmfXML)null)
		{
			_AltatecOpts.DefaultCreate = DefaultCreate;
			_AltatecOpts.DefaultAttributes = DefaultAttributes;
			this.ClearAttributes();
			this.InitAttrs();
		}
		///<exclude/>
		public override void _DeserializeFixParents(IEmfXML parentObj)
		{
			base._DeserializeFixParents(parentObj);
			bool as_;
			as_ = (__IssuerID == null);
			if (!as_)
			{
				__IssuerID._DeserializeFixParents(this);
			}
			as_ = (__DispenserID == null);
			if (!as_)
			{
				__DispenserID._DeserializeFixParents(this);
			}
			as_ = (__MedicationLink == null);
			if (!as_)
			{
				__MedicationLink._DeserializeFixParents(this);
			}
			as_ = (_AltatecOpts.Filters.SetFilter == null);
			if (!as_)
			{
				as_ = !(this.EstimatedCostSpecified);
				if (!as_)
				{
					EstimatedCost = this.__EstimatedCost;
				}
				{
					BatchNumber = this.__BatchNumber;
				}
				{
					DateTimePrint = this.__DateTimePrint;
				}
				{
					Comment = this.__Comment;
				}
				{
					DateTimeDispense = this.__DateTimeDispense;
				}
			}
		}
		/// <exclude/>
		///<exclude/>
		///<exclude/>
		public bool DateTimePrint_IsDefined
		{
			get
			{
				return !(this.__DateTimePrint == null);
			}
		}
		///<exclude/>
		///<exclude/>
		///<exclude/>
		public bool IssuerID_IsDefined
		{
			get
			{
				bool as_;
				as_ = !(__IssuerID == null);
				if (!as_)
					return false;
				as_ = (this.__IssuerID == null);
				if (!as_)
					return ((IEmfXML)this.__IssuerID)._IsDefined();
				return true;
			}
		}
		///<exclude/>
		///<exclude/>
		///<exclude/>
		public bool BatchNumber_IsDefined
		{
			get
			{
				return !(this.__BatchNumber == null);
			}
		}
		///<exclude/>
		///<exclude/>
		///<exclude/>
		public bool DateTimeDispense_IsDefined
		{
			get
			{
				return !(this.__DateTimeDispense == null);
			}
		}
		///<exclude/>
		///<exclude/>
		///<exclude/>
		public bool Comment_IsDefined
		{
			get
			{
				return !(this.__Comment == null);
			}
		}
		///<exclude/>
		///<exclude/>
		///<exclude/>
		public bool DispenserID_IsDefined
		{
			get
			{
				bool as_;
				as_ = !(__DispenserID == null);
				if (!as_)
					return false;
				as_ = (this.__DispenserID == null);
				if (!as_)
					return ((IEmfXML)this.__DispenserID)._IsDefined();
				return true;
			}
		}
		///<exclude/>
		///<exclude/>
		///<exclude/>
		public bool MedicationLink_IsDefined
		{
			get
			{
				bool as_;
				as_ = !(__MedicationLink == null);
				if (!as_)
					return false;
				as_ = (this.__MedicationLink == null);
				if (!as_)
					return ((IEmfXML)this.__MedicationLink)._IsDefined();
				return true;
			}
		}
		#endregion
}
	/// <summary>Controlled Drug Information</summary>
	[System.Serializable()]
	[System.ComponentModel.DesignerCategory("code")]
	[System.Diagnostics.DebuggerStepThrough()]
	[System.CodeDom.Compiler.GeneratedCode("cxsc", "0.57.0.0")]
	[System.Xml.Serialization.XmlType(Namespace = "http://www.altatec.com/emisopen/MedicalRecord")]
	public class ControlledDrugInfoType : Altatec.MessageFramework.Xml.EmfXmlBaseType
	{
		#region Data
		private string __DduBatch;
		private string __DduPrinted;
		private string __DduCollect;
		private string __DduNextDate;
		private string __DduReduceBy;
		private string __DduAfter;
		private string __DduUntil;
		private string __DduNextDose;
		private string __DduOffset;
		private string __DduClWorker;
		private string __DduPickUp;
		private string __DduDoseAbbrev;
		#endregion
		#region Properties
		/// <summary>DduBatch</summary>
		///<exclude/>
		public string DduBatch
		{
			get
			{
				if (_AltatecOpts.Filters.GetFilter == null)
					return this.__DduBatch;
				else
					return (string)_AltatecOpts.Filters.GetFilter(this, "DduBatch", __DduBatch);
			}
			set
			{
				object as_;
				as_ = this.SetFilter(value, "DduBatch");
				if (as_ != null)
						this.__DduBatch = (string)as_;
			}
		}
		/// <summary>DduPrinted</summary>
		///<exclude/>
		public string DduPrinted
		{
			get
			{
				if (_AltatecOpts.Filters.GetFilter == null)
					return this.__DduPrinted;
				else
					return (string)_AltatecOpts.Filters.GetFilter(this, "DduPrinted", __DduPrinted);
			}
			set
			{
				object as_;
				as_ = this.SetFilter(value, "DduPrinted");
				if (as_ != null)
						this.__DduPrinted = (string)as_;
			}
		}
		/// <summary>DduCollect</summary>
		///<exclude/>
		public string DduCollect
		{
			get
			{
				if (_AltatecOpts.Filters.GetFilter == null)
					return this.__DduCollect;
				else
					return (string)_AltatecOpts.Filters.GetFilter(this, "DduCollect", __DduCollect);
			}
			set
			{
				object as_;
				as_ = this.SetFilter(value, "DduCollect");
				if (as_ != null)
						this.__DduCollect = (string)as_;
			}
		}
		/// <summary>DduNextDate</summary>
		///<exclude/>
		public string DduNextDate
		{
			get
			{
				if (_AltatecOpts.Filters.GetFilter == null)
					return this.__DduNextDate;
				else
					return (string)_AltatecOpts.Filters.GetFilter(this, "DduNextDate", __DduNextDate);
			}
			set
			{
				object as_;
				as_ = this.SetFilter(value, "DduNextDate");
				if (as_ != null)
						this.__DduNextDate = (string)as_;
			}
		}
		/// <summary>DduReduceBy</summary>
		///<exclude/>
		public string DduReduceBy
		{
			get
			{
				if (_AltatecOpts.Filters.GetFilter == null)
					return this.__DduReduceBy;
				else
					return (string)_AltatecOpts.Filters.GetFilter(this, "DduReduceBy", __DduReduceBy);
			}
			set
			{
				object as_;
				as_ = this.SetFilter(value, "DduReduceBy");
				if (as_ != null)
						this.__DduReduceBy = (string)as_;
			}
		}
		/// <summary>DduAfter</summary>
		///<exclude/>
		public string DduAfter
		{
			get
			{
				if (_AltatecOpts.Filters.GetFilter == null)
					return this.__DduAfter;
				else
					return (string)_AltatecOpts.Filters.GetFilter(this, "DduAfter", __DduAfter);
			}
			set
			{
				object as_;
				as_ = this.SetFilter(value, "DduAfter");
				if (as_ != null)
						this.__DduAfter = (string)as_;
			}
		}
		/// <summary>DduUntil</summary>
		///<exclude/>
		public string DduUntil
		{
			get
			{
				if (_AltatecOpts.Filters.GetFilter == null)
					return this.__DduUntil;
				else
					return (string)_AltatecOpts.Filters.GetFilter(this, "DduUntil", __DduUntil);
			}
			set
			{
				object as_;
				as_ = this.SetFilter(value, "DduUntil");
				if (as_ != null)
						this.__DduUntil = (string)as_;
			}
		}
		/// <summary>DduNextDose</summary>
		///<exclude/>
		public string DduNextDose
		{
			get
			{
				if (_AltatecOpts.Filters.GetFilter == null)
					return this.__DduNextDose;
				else
					return (string)_AltatecOpts.Filters.GetFilter(this, "DduNextDose", __DduNextDose);
			}
			set
			{
				object as_;
				as_ = this.SetFilter(value, "DduNextDose");
				if (as_ != null)
						this.__DduNextDose = (string)as_;
			}
		}
		/// <summary>DduOffset</summary>
		///<exclude/>
		public string DduOffset
		{
			get
			{
				if (_AltatecOpts.Filters.GetFilter == null)
					return this.__DduOffset;
				else
					return (string)_AltatecOpts.Filters.GetFilter(this, "DduOffset", __DduOffset);
			}
			set
			{
				object as_;
				as_ = this.SetFilter(value, "DduOffset");
				if (as_ != null)
						this.__DduOffset = (string)as_;
			}
		}
		/// <summary>DduClWorker</summary>
		///<exclude/>
		public string DduClWorker
		{
			get
			{
				if (_AltatecOpts.Filters.GetFilter == null)
					return this.__DduClWorker;
				else
					return (string)_AltatecOpts.Filters.GetFilter(this, "DduClWorker", __DduClWorker);
			}
			set
			{
				object as_;
				as_ = this.SetFilter(value, "DduClWorker");
				if (as_ != null)
						this.__DduClWorker = (string)as_;
			}
		}
		/// <summary>DduPickUp</summary>
		///<exclude/>
		public string DduPickUp
		{
			get
			{
				if (_AltatecOpts.Filters.GetFilter == null)
					return this.__DduPickUp;
				else
					return (string)_AltatecOpts.Filters.GetFilter(this, "DduPickUp", __DduPickUp);
			}
			set
			{
				object as_;
				as_ = this.SetFilter(value, "DduPickUp");
				if (as_ != null)
						this.__DduPickUp = (string)as_;
			}
		}
		/// <summary>DduDoseAbbrev</summary>
		///<exclude/>
		public string DduDoseAbbrev
		{
			get
			{
				if (_AltatecOpts.Filters.GetFilter == null)
					return this.__DduDoseAbbrev;
				else
					return (string)_AltatecOpts.Filters.GetFilter(this, "DduDoseAbbrev", __DduDoseAbbrev);
			}
			set
			{
				object as_;
				as_ = this.SetFilter(value, "DduDoseAbbrev");
				if (as_ != null)
						this.__DduDoseAbbrev = (string)as_;
			}
		}
		/// <exclude/>
		public virtual string Xml
		{
			get
			{
				return EmfXMLSerializer.ToXml(this, this.GetType());
			}
		}
		#endregion
		#region Methods
		///<exclude/>
		new public static ControlledDrugInfoType FromXml(string Xml)
		{
			ControlledDrugInfoType p_temp = (ControlledDrugInfoType)EmfXMLSerializer.FromXml(Xml, typeof(ControlledDrugInfoType));
				p_temp._DeserializeFixParents(null);
			return p_temp;
		}
		///<exclude/>
		new public static ControlledDrugInfoType FromXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions)
		{
			ControlledDrugInfoType p_temp = (ControlledDrugInfoType)EmfXMLSerializer.FromXml(Xml, typeof(ControlledDrugInfoType));
			p_temp._AltatecOpts = xmlOptions;
			p_temp._DeserializeFixParents(null);
			return p_temp;
		}
		/// <summary>
		/// Method to create an Object from a legacy XSCqueryString XML string
		/// </summary>
		///<exclude/>
		new public static ControlledDrugInfoType FromLegacyXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions)
		{
			ControlledDrugInfoType p_temp = new ControlledDrugInfoType(xmlOptions);
			EmfXMLSerializer.FromLegacyXml(Xml, p_temp);
			return p_temp;
		}
		///<exclude/>
		new public static ControlledDrugInfoType FromLegacyXml(string Xml)
		{
			ControlledDrugInfoType p_temp = new ControlledDrugInfoType(true, false);
			EmfXMLSerializer.FromLegacyXml(Xml, p_temp);
			return p_temp;
		}
		///<exclude/>
		public override void InitAttrs()
		{
			base.InitAttrs();
		}
		///<exclude/>
		public override void ClearAttributes()
		{
			base.ClearAttributes();
		}
		/// <exclude/>
		public ControlledDrugInfoType (IEmfXML parentObj)
			: base(parentObj)
		{
			this.ClearAttributes();
			this.InitAttrs();
		}
		/// <exclude/>
		public ControlledDrugInfoType (EmfXmlOptions opts)
			: base(opts)
		{
			this.ClearAttributes();
			this.InitAttrs();
		}
		/// <exclude/>
		public ControlledDrugInfoType ()
			: base(null)
		{
			ClearAttributes();
			InitAttrs();
		}
		/// <exclude/>
		public ControlledDrugInfoType (bool DefaultCreate, bool DefaultAttributes)
			: base(null)
		{
			_AltatecOpts.DefaultCreate = DefaultCreate;
			_AltatecOpts.DefaultAttributes = DefaultAttributes;
			this.ClearAttributes();
			this.InitAttrs();
		}
		///<exclude/>
		public override void _DeserializeFixParents(IEmfXML parentObj)
		{
			base._DeserializeFixParents(parentObj);
			bool as_;
			as_ = (_AltatecOpts.Filters.SetFilter == null);
			if (!as_)
			{
				{
					DduCollect = this.__DduCollect;
				}
				{
					DduNextDate = this.__DduNextDate;
				}
				{
					DduUntil = this.__DduUntil;
				}
				{
					DduPrinted = this.__DduPrinted;
				}
				{
					DduBatch = this.__DduBatch;
				}
				{
					DduDoseAbbrev = this.__DduDoseAbbrev;
				}
				{
					DduPickUp = this.__DduPickUp;
				}
				{
					DduNextDose = this.__DduNextDose;
				}
				{
					DduReduceBy = this.__DduReduceBy;
				}
				{
					DduOffset = this.__DduOffset;
				}
				{
					DduClWorker = this.__DduClWorker;
				}
				{
					DduAfter = this.__DduAfter;
				}
			}
		}
		/// <exclude/>
		///<exclude/>
		///<exclude/>
		public bool DduNextDose_IsDefined
		{
			get
			{
				return !(this.__DduNextDose == null);
			}
		}
		///<exclude/>
		///<exclude/>
		///<exclude/>
		public bool DduBatch_IsDefined
		{
			get
			{
				return !(this.__DduBatch == null);
			}
		}
		///<exclude/>
		///<exclude/>
		///<exclude/>
		public bool DduUntil_IsDefined
		{
			get
			{
				return !(this.__DduUntil == null);
			}
		}
		///<exclude/>
		///<exclude/>
		///<exclude/>
		public bool DduReduceBy_IsDefined
		{
			get
			{
				return !(this.__DduReduceBy == null);
			}
		}
		///<exclude/>
		///<exclude/>
		///<exclude/>
		public bool DduClWorker_IsDefined
		{
			get
			{
				return !(this.__DduClWorker == null);
			}
		}
		///<exclude/>
		///<exclude/>
		///<exclude/>
		public bool DduOffset_IsDefined
		{
			get
			{
				return !(this.__DduOffset == null);
			}
		}
		///<exclude/>
		///<exclude/>
		///<exclude/>
		public bool DduAfter_IsDefined
		{
			get
			{
				return !(this.__DduAfter == null);
			}
		}
		///<exclude/>
		///<exclude/>
		///<exclude/>
		public bool DduPickUp_IsDefined
		{
			get
			{
				return !(this.__DduPickUp == null);
			}
		}
		///<exclude/>
		///<exclude/>
		///<exclude/>
		public bool DduCollect_IsDefined
		{
			get
			{
				return !(this.__DduCollect == null);
			}
		}
		///<exclude/>
		///<exclude/>
		///<exclude/>
		public bool DduDoseAbbrev_IsDefined
		{
			get
			{
				return !(this.__DduDoseAbbrev == null);
			}
		}
		///<exclude/>
		///<exclude/>
		///<exclude/>
		public bool DduPrinted_IsDefined
		{
			get
			{
				return !(this.__DduPrinted == null);
			}
		}
		///<exclude/>
		///<exclude/>
		///<exclude/>
		public bool DduNextDate_IsDefined
		{
			get
			{
				return !(this.__DduNextDate == null);
			}
		}
		#endregion
}
	/// <summary>Drug delivery details</summary>
	[System.Serializable()]
	[System.ComponentModel.DesignerCategory("code")]
	[System.Diagnostics.DebuggerStepThrough()]
	[System.CodeDom.Compiler.GeneratedCode("cxsc", "0.57.0.0")]
	[System.Xml.Serialization.XmlType(Namespace = "http://www.altatec.com/emisopen/MedicalRecord")]
	public class DrugDeliveryType : Altatec.MessageFramework.Xml.EmfXmlBaseType
	{
		#region Data
		private float __DoseQuantity;
		private bool __DoseQuantitySpecified;
		private string __DoseUnits;
		private string __Frequency;
		private string __FrequencyUnits;
		private float __DailyDose;
		private bool __DailyDoseSpecified;
		private string __DailyDoseUnits;
		#endregion
		#region Properties
		/// <summary>Quantity</summary>
		///<exclude/>
		public float DoseQuantity
		{
			get
			{
				if (_AltatecOpts.Filters.GetFilter == null)
					return this.__DoseQuantity;
				else
					return (float)_AltatecOpts.Filters.GetFilter(this, "DoseQuantity", __DoseQuantity);
			}
			set
			{
				object as_;
				as_ = this.SetFilter(value, "DoseQuantity");
				if (as_ != null)
						this.__DoseQuantity = (float)as_;
				this.DoseQuantitySpecified = !(as_ == null);
			}
		}
		/// <exclude/>
		[System.Xml.Serialization.XmlIgnore()]
		public bool DoseQuantitySpecified
		{
			get
			{
				return this.__DoseQuantitySpecified;
			}
			set
			{
				this.__DoseQuantitySpecified = value;
			}
		}
		/// <summary>Dose Units</summary>
		///<exclude/>
		public string DoseUnits
		{
			get
			{
				if (_AltatecOpts.Filters.GetFilter == null)
					return this.__DoseUnits;
				else
					return (string)_AltatecOpts.Filters.GetFilter(this, "DoseUnits", __DoseUnits);
			}
			set
			{
				object as_;
				as_ = this.SetFilter(value, "DoseUnits");
				if (as_ != null)
						this.__DoseUnits = (string)as_;
			}
		}
		/// <summary>Frequency</summary>
		[System.Xml.Serialization.XmlElement(DataType = "integer", Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
		public string Frequency
		{
			get
			{
				if (_AltatecOpts.Filters.GetFilter == null)
					return this.__Frequency;
				else
					return (string)_AltatecOpts.Filters.GetFilter(this, "Frequency", __Frequency);
			}
			set
			{
				object as_;
				as_ = this.SetFilter(value, "Frequency");
				if (as_ != null)
						this.__Frequency = (string)as_;
			}
		}
		/// <summary>Frequency Units eg times or hours</summary>
		///<exclude/>
		public string FrequencyUnits
		{
			get
			{
				if (_AltatecOpts.Filters.GetFilter == null)
					return this.__FrequencyUnits;
				else
					return (string)_AltatecOpts.Filters.GetFilter(this, "FrequencyUnits", __FrequencyUnits);
			}
			set
			{
				object as_;
				as_ = this.SetFilter(value, "FrequencyUnits");
				if (as_ != null)
						this.__FrequencyUnits = (string)as_;
			}
		}
		/// <summary>Daily Dose</summary>
		///<exclude/>
		public float DailyDose
		{
			get
			{
				if (_AltatecOpts.Filters.GetFilter == null)
					return this.__DailyDose;
				else
					return (float)_AltatecOpts.Filters.GetFilter(this, "DailyDose", __DailyDose);
			}
			set
			{
				object as_;
				as_ = this.SetFilter(value, "DailyDose");
				if (as_ != null)
						this.__DailyDose = (float)as_;
				this.DailyDoseSpecified = !(as_ == null);
			}
		}
		/// <exclude/>
		[System.Xml.Serialization.XmlIgnore()]
		public bool DailyDoseSpecified
		{
			get
			{
				return this.__DailyDoseSpecified;
			}
			set
			{
				this.__DailyDoseSpecified = value;
			}
		}
		/// <summary>Daily Dose Units</summary>
		///<exclude/>
		public string DailyDoseUnits
		{
			get
			{
				if (_AltatecOpts.Filters.GetFilter == null)
					return this.__DailyDoseUnits;
				else
					return (string)_AltatecOpts.Filters.GetFilter(this, "DailyDoseUnits", __DailyDoseUnits);
			}
			set
			{
				object as_;
				as_ = this.SetFilter(value, "DailyDoseUnits");
				if (as_ != null)
						this.__DailyDoseUnits = (string)as_;
			}
		}
		/// <exclude/>
		public virtual string Xml
		{
			get
			{
				return EmfXMLSerializer.ToXml(this, this.GetType());
			}
		}
		#endregion
		#region Methods
		///<exclude/>
		new public static DrugDeliveryType FromXml(string Xml)
		{
			DrugDeliveryType p_temp = (DrugDeliveryType)EmfXMLSerializer.FromXml(Xml, typeof(DrugDeliveryType));
				p_temp._DeserializeFixParents(null);
			return p_temp;
		}
		///<exclude/>
		new public static DrugDeliveryType FromXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions)
		{
			DrugDeliveryType p_temp = (DrugDeliveryType)EmfXMLSerializer.FromXml(Xml, typeof(DrugDeliveryType));
			p_temp._AltatecOpts = xmlOptions;
			p_temp._DeserializeFixParents(null);
			return p_temp;
		}
		/// <summary>
		/// Method to create an Object from a legacy XSCqueryString XML string
		/// </summary>
		///<exclude/>
		new public static DrugDeliveryType FromLegacyXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions)
		{
			DrugDeliveryType p_temp = new DrugDeliveryType(xmlOptions);
			EmfXMLSerializer.FromLegacyXml(Xml, p_temp);
			return p_temp;
		}
		///<exclude/>
		new public static DrugDeliveryType FromLegacyXml(string Xml)
		{
			DrugDeliveryType p_temp = new DrugDeliveryType(true, false);
			EmfXMLSerializer.FromLegacyXml(Xml, p_temp);
			return p_temp;
		}
		///<exclude/>
		public override void InitAttrs()
		{
			base.InitAttrs();
		}
		///<exclude/>
		public override void ClearAttributes()
		{
			base.ClearAttributes();
			this.DoseQuantitySpecified = false;
			this.DailyDoseSpecified = false;
		}
		/// <exclude/>
		public DrugDeliveryType (IEmfXML parentObj)
			: base(parentObj)
		{
			this.ClearAttributes();
			this.InitAttrs();
		}
		/// <exclude/>
		public DrugDeliveryType (EmfXmlOptions opts)
			: base(opts)
		{
			this.ClearAttributes();
			this.InitAttrs();
		}
		/// <exclude/>
		public DrugDeliveryType ()
			: base(null)
		{
			ClearAttributes();
			InitAttrs();
		}
		/// <exclude/>
		public DrugDeliveryType (bool DefaultCreate, bool DefaultAttributes)
			: base(null)
		{
			_AltatecOpts.DefaultCreate = DefaultCreate;
			_AltatecOpts.DefaultAttributes = DefaultAttributes;
			this.ClearAttributes();
			this.InitAttrs();
		}
		///<exclude/>
		public override void _DeserializeFixParents(IEmfXML parentObj)
		{
			base._DeserializeFixParents(parentObj);
			bool as_;
			as_ = (_AltatecOpts.Filters.SetFilter == null);
			if (!as_)
			{
				as_ = !(this.DoseQuantitySpecified);
				if (!as_)
				{
					DoseQuantity = this.__DoseQuantity;
				}
				as_ = !(this.DailyDoseSpecified);
				if (!as_)
				{
					DailyDose = this.__DailyDose;
				}
				{
					Frequency = this.__Frequency;
				}
				{
					FrequencyUnits = this.__FrequencyUnits;
				}
				{
					DoseUnits = this.__DoseUnits;
				}
				{
					DailyDoseUnits = this.__DailyDoseUnits;
				}
			}
		}
		/// <exclude/>
		///<exclude/>
		///<exclude/>
		public bool Frequency_IsDefined
		{
			get
			{
				return !(this.__Frequency == null);
			}
		}
		///<exclude/>
		///<exclude/>
		///<exclude/>
		public bool FrequencyUnits_IsDefined
		{
			get
			{
				return !(this.__FrequencyUnits == null);
			}
		}
		///<exclude/>
		///<exclude/>
		///<exclude/>
		public bool DoseUnits_IsDefined
		{
			get
			{
				return !(this.__DoseUnits == null);
			}
		}
		///<exclude/>
		///<exclude/>
		///<exclude/>
		public bool DailyDoseUnits_IsDefined
		{
			get
			{
				return !(this.__DailyDoseUnits == null);
			}
		}
		#endregion
	}
}
