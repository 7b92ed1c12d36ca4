using System;
using System.Xml.Serialization;
using System.ComponentModel;
using System.CodeDom.Compiler;
using System.Diagnostics;
using Altatec.MessageFramework.Xml;
namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38
{
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
	[GeneratedCode("cxsc", "0.57.0.0")]
	[DesignerCategory("code")]
	[DebuggerStepThrough()]
	[Serializable()]
	public class ControlledDrugInfoType : Altatec.MessageFramework.Xml.EmfXmlBaseType {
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
	
		public string DduBatch {
			get {
				if (this._AltatecOpts.Filters.GetFilter == null) {
					return this.__DduBatch;
				}
				else {
					return ((string)(this._AltatecOpts.Filters.GetFilter.Invoke(this, "DduBatch", this.__DduBatch)));
				}
			}
			set {
				object tempValue = SetFilter(value, "DduBatch");
				if ((tempValue != null)) {
					this.__DduBatch = ((string)(tempValue));
				}
			}
		}
	
		public string DduPrinted {
			get {
				if (this._AltatecOpts.Filters.GetFilter == null) {
					return this.__DduPrinted;
				}
				else {
					return ((string)(this._AltatecOpts.Filters.GetFilter.Invoke(this, "DduPrinted", this.__DduPrinted)));
				}
			}
			set {
				object tempValue = SetFilter(value, "DduPrinted");
				if ((tempValue != null)) {
					this.__DduPrinted = ((string)(tempValue));
				}
			}
		}
	
		public string DduCollect {
			get {
				if (this._AltatecOpts.Filters.GetFilter == null) {
					return this.__DduCollect;
				}
				else {
					return ((string)(this._AltatecOpts.Filters.GetFilter.Invoke(this, "DduCollect", this.__DduCollect)));
				}
			}
			set {
				object tempValue = SetFilter(value, "DduCollect");
				if ((tempValue != null)) {
					this.__DduCollect = ((string)(tempValue));
				}
			}
		}
	
		public string DduNextDate {
			get {
				if (this._AltatecOpts.Filters.GetFilter == null) {
					return this.__DduNextDate;
				}
				else {
					return ((string)(this._AltatecOpts.Filters.GetFilter.Invoke(this, "DduNextDate", this.__DduNextDate)));
				}
			}
			set {
				object tempValue = SetFilter(value, "DduNextDate");
				if ((tempValue != null)) {
					this.__DduNextDate = ((string)(tempValue));
				}
			}
		}
	
		public string DduReduceBy {
			get {
				if (this._AltatecOpts.Filters.GetFilter == null) {
					return this.__DduReduceBy;
				}
				else {
					return ((string)(this._AltatecOpts.Filters.GetFilter.Invoke(this, "DduReduceBy", this.__DduReduceBy)));
				}
			}
			set {
				object tempValue = SetFilter(value, "DduReduceBy");
				if ((tempValue != null)) {
					this.__DduReduceBy = ((string)(tempValue));
				}
			}
		}
	
		public string DduAfter {
			get {
				if (this._AltatecOpts.Filters.GetFilter == null) {
					return this.__DduAfter;
				}
				else {
					return ((string)(this._AltatecOpts.Filters.GetFilter.Invoke(this, "DduAfter", this.__DduAfter)));
				}
			}
			set {
				object tempValue = SetFilter(value, "DduAfter");
				if ((tempValue != null)) {
					this.__DduAfter = ((string)(tempValue));
				}
			}
		}
	
		public string DduUntil {
			get {
				if (this._AltatecOpts.Filters.GetFilter == null) {
					return this.__DduUntil;
				}
				else {
					return ((string)(this._AltatecOpts.Filters.GetFilter.Invoke(this, "DduUntil", this.__DduUntil)));
				}
			}
			set {
				object tempValue = SetFilter(value, "DduUntil");
				if ((tempValue != null)) {
					this.__DduUntil = ((string)(tempValue));
				}
			}
		}
	
		public string DduNextDose {
			get {
				if (this._AltatecOpts.Filters.GetFilter == null) {
					return this.__DduNextDose;
				}
				else {
					return ((string)(this._AltatecOpts.Filters.GetFilter.Invoke(this, "DduNextDose", this.__DduNextDose)));
				}
			}
			set {
				object tempValue = SetFilter(value, "DduNextDose");
				if ((tempValue != null)) {
					this.__DduNextDose = ((string)(tempValue));
				}
			}
		}
	
		public string DduOffset {
			get {
				if (this._AltatecOpts.Filters.GetFilter == null) {
					return this.__DduOffset;
				}
				else {
					return ((string)(this._AltatecOpts.Filters.GetFilter.Invoke(this, "DduOffset", this.__DduOffset)));
				}
			}
			set {
				object tempValue = SetFilter(value, "DduOffset");
				if ((tempValue != null)) {
					this.__DduOffset = ((string)(tempValue));
				}
			}
		}
	
		public string DduClWorker {
			get {
				if (this._AltatecOpts.Filters.GetFilter == null) {
					return this.__DduClWorker;
				}
				else {
					return ((string)(this._AltatecOpts.Filters.GetFilter.Invoke(this, "DduClWorker", this.__DduClWorker)));
				}
			}
			set {
				object tempValue = SetFilter(value, "DduClWorker");
				if ((tempValue != null)) {
					this.__DduClWorker = ((string)(tempValue));
				}
			}
		}
	
		public string DduPickUp {
			get {
				if (this._AltatecOpts.Filters.GetFilter == null) {
					return this.__DduPickUp;
				}
				else {
					return ((string)(this._AltatecOpts.Filters.GetFilter.Invoke(this, "DduPickUp", this.__DduPickUp)));
				}
			}
			set {
				object tempValue = SetFilter(value, "DduPickUp");
				if ((tempValue != null)) {
					this.__DduPickUp = ((string)(tempValue));
				}
			}
		}
	
		public string DduDoseAbbrev {
			get {
				if (this._AltatecOpts.Filters.GetFilter == null) {
					return this.__DduDoseAbbrev;
				}
				else {
					return ((string)(this._AltatecOpts.Filters.GetFilter.Invoke(this, "DduDoseAbbrev", this.__DduDoseAbbrev)));
				}
			}
			set {
				object tempValue = SetFilter(value, "DduDoseAbbrev");
				if ((tempValue != null)) {
					this.__DduDoseAbbrev = ((string)(tempValue));
				}
			}
		}
	
		public virtual string Xml {
			get {
				return EmfXMLSerializer.ToXml(this, this.GetType());
			}
		}
		
		public static ControlledDrugInfoType FromXml(string Xml) {
			ControlledDrugInfoType obj;
			obj = ((ControlledDrugInfoType)(EmfXMLSerializer.FromXml(Xml, typeof(ControlledDrugInfoType))));
			obj._DeserializeFixParents(null);
			return obj;
		}
	
		public static ControlledDrugInfoType FromXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
			ControlledDrugInfoType obj;
			obj = ((ControlledDrugInfoType)(EmfXMLSerializer.FromXml(Xml, typeof(ControlledDrugInfoType))));
			obj._AltatecOpts = xmlOptions;
			obj._DeserializeFixParents(null);
			return obj;
		}
		
		public static ControlledDrugInfoType FromLegacyXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
			ControlledDrugInfoType emfXML = new ControlledDrugInfoType(xmlOptions);
			EmfXMLSerializer.FromLegacyXml(Xml, emfXML);
			return emfXML;
		}
		
		public static ControlledDrugInfoType FromLegacyXml(string Xml) {
			ControlledDrugInfoType emfXML = new ControlledDrugInfoType(true, false);
			EmfXMLSerializer.FromLegacyXml(Xml, emfXML);
			return emfXML;
		}
		
		public override void InitAttrs() {
			base.InitAttrs();
		}

		public override void ClearAttributes() {
			base.ClearAttributes();
		}

		public ControlledDrugInfoType(IEmfXML parentObj) : 
				base(parentObj) {
			this.ClearAttributes();
			this.InitAttrs();
		}

		public ControlledDrugInfoType(Altatec.MessageFramework.Xml.EmfXmlOptions opts) : 
				base(opts) {
			this.ClearAttributes();
			this.InitAttrs();
		}
		
		public ControlledDrugInfoType() : 
				base(null) {
			this.ClearAttributes();
			this.InitAttrs();
		}
		
		public ControlledDrugInfoType(bool DefaultCreate, bool DefaultAttributes) : 
				base(null) {
			this._AltatecOpts.DefaultCreate = DefaultCreate;
			this._AltatecOpts.DefaultAttributes = DefaultAttributes;
			this.ClearAttributes();
			this.InitAttrs();
		}
		
		public override void _DeserializeFixParents(IEmfXML parentObj) {
			base._DeserializeFixParents(parentObj);
			if (this._AltatecOpts.Filters.SetFilter != null) {
				this.DduCollect = this.__DduCollect;
				this.DduNextDate = this.__DduNextDate;
				this.DduUntil = this.__DduUntil;
				this.DduPrinted = this.__DduPrinted;
				this.DduBatch = this.__DduBatch;
				this.DduDoseAbbrev = this.__DduDoseAbbrev;
				this.DduPickUp = this.__DduPickUp;
				this.DduNextDose = this.__DduNextDose;
				this.DduReduceBy = this.__DduReduceBy;
				this.DduOffset = this.__DduOffset;
				this.DduClWorker = this.__DduClWorker;
				this.DduAfter = this.__DduAfter;
			}
		}

		public bool DduNextDose_IsDefined {
			get {
				return (this.__DduNextDose != null);
			}
		}
		
		public bool DduBatch_IsDefined {
			get {
				return (this.__DduBatch != null);
			}
		}
		
		public bool DduUntil_IsDefined {
			get {
				return (this.__DduUntil != null);
			}
		}
		
		public bool DduReduceBy_IsDefined {
			get {
				return (this.__DduReduceBy != null);
			}
		}
		
		public bool DduClWorker_IsDefined {
			get {
				return (this.__DduClWorker != null);
			}
		}
		
		public bool DduOffset_IsDefined {
			get {
				return (this.__DduOffset != null);
			}
		}
		
		public bool DduAfter_IsDefined {
			get {
				return (this.__DduAfter != null);
			}
		}
	
		public bool DduPickUp_IsDefined {
			get {
				return (this.__DduPickUp != null);
			}
		}

		public bool DduCollect_IsDefined {
			get {
				return (this.__DduCollect != null);
			}
		}

		public bool DduDoseAbbrev_IsDefined {
			get {
				return (this.__DduDoseAbbrev != null);
			}
		}

		public bool DduPrinted_IsDefined {
			get {
				return (this.__DduPrinted != null);
			}
		}

		public bool DduNextDate_IsDefined {
			get {
				return (this.__DduNextDate != null);
			}
		}
	}

	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
	[GeneratedCode("cxsc", "0.57.0.0")]
	[DesignerCategory("code")]
	[DebuggerStepThrough()]
	[Serializable()]
	public class DrugDeliveryType : Altatec.MessageFramework.Xml.EmfXmlBaseType {
		private Single __DoseQuantity;
	
		private bool __DoseQuantitySpecified;
	
		private string __DoseUnits;
	
		private string __Frequency;
	
		private string __FrequencyUnits;
	
		private Single __DailyDose;
	
		private bool __DailyDoseSpecified;
	
		private string __DailyDoseUnits;
	
		public Single DoseQuantity {
			get {
				if (this._AltatecOpts.Filters.GetFilter == null) {
					return this.__DoseQuantity;
				}
				else {
					return ((Single)(this._AltatecOpts.Filters.GetFilter.Invoke(this, "DoseQuantity", this.__DoseQuantity)));
				}
			}
			set {
				object tempValue = SetFilter(value, "DoseQuantity");
				if ((tempValue != null)) {
					this.__DoseQuantity = ((Single)(tempValue));
				}
				this.DoseQuantitySpecified = (tempValue != null);
			}
		}
		
		[XmlIgnore()]
		public bool DoseQuantitySpecified {
			get {
				return this.__DoseQuantitySpecified;
			}
			set {
				this.__DoseQuantitySpecified = value;
			}
		}

		public string DoseUnits {
			get {
				if (this._AltatecOpts.Filters.GetFilter == null) {
					return this.__DoseUnits;
				}
				else {
					return ((string)(this._AltatecOpts.Filters.GetFilter.Invoke(this, "DoseUnits", this.__DoseUnits)));
				}
			}
			set {
				object tempValue = SetFilter(value, "DoseUnits");
				if ((tempValue != null)) {
					this.__DoseUnits = ((string)(tempValue));
				}
			}
		}
	
		[System.Xml.Serialization.XmlElementAttribute(DataType="integer", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		public string Frequency {
			get {
				if (this._AltatecOpts.Filters.GetFilter == null) {
					return this.__Frequency;
				}
				else {
					return ((string)(this._AltatecOpts.Filters.GetFilter.Invoke(this, "Frequency", this.__Frequency)));
				}
			}
			set {
				object tempValue = SetFilter(value, "Frequency");
				if ((tempValue != null)) {
					this.__Frequency = ((string)(tempValue));
				}
			}
		}
	
		public string FrequencyUnits {
			get {
				if (this._AltatecOpts.Filters.GetFilter == null) {
					return this.__FrequencyUnits;
				}
				else {
					return ((string)(this._AltatecOpts.Filters.GetFilter.Invoke(this, "FrequencyUnits", this.__FrequencyUnits)));
				}
			}
			set {
				object tempValue = SetFilter(value, "FrequencyUnits");
				if ((tempValue != null)) {
					this.__FrequencyUnits = ((string)(tempValue));
				}
			}
		}
	
		public Single DailyDose {
			get {
				if (this._AltatecOpts.Filters.GetFilter == null) {
					return this.__DailyDose;
				}
				else {
					return ((Single)(this._AltatecOpts.Filters.GetFilter.Invoke(this, "DailyDose", this.__DailyDose)));
				}
			}
			set {
				object tempValue = SetFilter(value, "DailyDose");
				if ((tempValue != null)) {
					this.__DailyDose = ((Single)(tempValue));
				}
				this.DailyDoseSpecified = (tempValue != null);
			}
		}
		
		[XmlIgnore()]
		public bool DailyDoseSpecified {
			get {
				return this.__DailyDoseSpecified;
			}
			set {
				this.__DailyDoseSpecified = value;
			}
		}

		public string DailyDoseUnits {
			get {
				if (this._AltatecOpts.Filters.GetFilter == null) {
					return this.__DailyDoseUnits;
				}
				else {
					return ((string)(this._AltatecOpts.Filters.GetFilter.Invoke(this, "DailyDoseUnits", this.__DailyDoseUnits)));
				}
			}
			set {
				object tempValue = SetFilter(value, "DailyDoseUnits");
				if ((tempValue != null)) {
					this.__DailyDoseUnits = ((string)(tempValue));
				}
			}
		}

		public virtual string Xml {
			get {
				return EmfXMLSerializer.ToXml(this, this.GetType());
			}
		}
		
		public static DrugDeliveryType FromXml(string Xml) {
			DrugDeliveryType obj;
			obj = ((DrugDeliveryType)(EmfXMLSerializer.FromXml(Xml, typeof(DrugDeliveryType))));
			obj._DeserializeFixParents(null);
			return obj;
		}
	
		public static DrugDeliveryType FromXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
			DrugDeliveryType obj;
			obj = ((DrugDeliveryType)(EmfXMLSerializer.FromXml(Xml, typeof(DrugDeliveryType))));
			obj._AltatecOpts = xmlOptions;
			obj._DeserializeFixParents(null);
			return obj;
		}
		
		public static DrugDeliveryType FromLegacyXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
			DrugDeliveryType emfXML = new DrugDeliveryType(xmlOptions);
			EmfXMLSerializer.FromLegacyXml(Xml, emfXML);
			return emfXML;
		}
		
		public static DrugDeliveryType FromLegacyXml(string Xml) {
			DrugDeliveryType emfXML = new DrugDeliveryType(true, false);
			EmfXMLSerializer.FromLegacyXml(Xml, emfXML);
			return emfXML;
		}
		
		public override void InitAttrs() {
			base.InitAttrs();
		}

		public override void ClearAttributes() {
			base.ClearAttributes();
			this.DoseQuantitySpecified = false;
			this.DailyDoseSpecified = false;
		}

		public DrugDeliveryType(IEmfXML parentObj) : 
				base(parentObj) {
			this.ClearAttributes();
			this.InitAttrs();
		}

		public DrugDeliveryType(Altatec.MessageFramework.Xml.EmfXmlOptions opts) : 
				base(opts) {
			this.ClearAttributes();
			this.InitAttrs();
		}
		
		public DrugDeliveryType() : 
				base(null) {
			this.ClearAttributes();
			this.InitAttrs();
		}
		
		public DrugDeliveryType(bool DefaultCreate, bool DefaultAttributes) : 
				base(null) {
			this._AltatecOpts.DefaultCreate = DefaultCreate;
			this._AltatecOpts.DefaultAttributes = DefaultAttributes;
			this.ClearAttributes();
			this.InitAttrs();
		}
		
		public override void _DeserializeFixParents(IEmfXML parentObj) {
			base._DeserializeFixParents(parentObj);
			if (this._AltatecOpts.Filters.SetFilter != null) {
				if (this.DoseQuantitySpecified) {
					this.DoseQuantity = this.__DoseQuantity;
				}
				if (this.DailyDoseSpecified) {
					this.DailyDose = this.__DailyDose;
				}
				this.Frequency = this.__Frequency;
				this.FrequencyUnits = this.__FrequencyUnits;
				this.DoseUnits = this.__DoseUnits;
				this.DailyDoseUnits = this.__DailyDoseUnits;
			}
		}
		
		public bool Frequency_IsDefined {
			get {
				return (this.__Frequency != null);
			}
		}
		
		public bool FrequencyUnits_IsDefined {
			get {
				return (this.__FrequencyUnits != null);
			}
		}
		
		public bool DoseUnits_IsDefined {
			get {
				return (this.__DoseUnits != null);
			}
		}
		
		public bool DailyDoseUnits_IsDefined {
			get {
				return (this.__DailyDoseUnits != null);
			}
		}
	}
	
	[System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord", IsNullable=true)]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
	[GeneratedCode("cxsc", "0.57.0.0")]
	[DesignerCategory("code")]
	[DebuggerStepThrough()]
	[Serializable()]
	public class MixtureItemType : IdentType {
		private IntegerCodeType __PreparationID;
	
		private string __StrengthQuantity;
	
		[System.Xml.Serialization.XmlElementAttribute("PreparationID", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		public IntegerCodeType PreparationID {
			get {
				if (this._AltatecOpts.DefaultCreate) {
					if ((this.__PreparationID == null)) {
						this.__PreparationID = new IntegerCodeType(this);
					}
				}
				return this.__PreparationID;
			}
			set {
				this.__PreparationID = value;
				if ((this.__PreparationID != null)) {
					this.__PreparationID._DeserializeFixParents(this);
				}
			}
		}
	
		public string StrengthQuantity {
			get {
				if (this._AltatecOpts.Filters.GetFilter == null) {
					return this.__StrengthQuantity;
				}
				else {
					return ((string)(this._AltatecOpts.Filters.GetFilter.Invoke(this, "StrengthQuantity", this.__StrengthQuantity)));
				}
			}
			set {
				object tempValue = SetFilter(value, "StrengthQuantity");
				if ((tempValue != null)) {
					this.__StrengthQuantity = ((string)(tempValue));
				}
			}
		}

		public override string Xml {
			get {
				return EmfXMLSerializer.ToXml(this, this.GetType());
			}
		}
		
		public static MixtureItemType FromXml(string Xml) {
			MixtureItemType obj;
			obj = ((MixtureItemType)(EmfXMLSerializer.FromXml(Xml, typeof(MixtureItemType))));
			obj._DeserializeFixParents(null);
			return obj;
		}
	
		public static MixtureItemType FromXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
			MixtureItemType obj;
			obj = ((MixtureItemType)(EmfXMLSerializer.FromXml(Xml, typeof(MixtureItemType))));
			obj._AltatecOpts = xmlOptions;
			obj._DeserializeFixParents(null);
			return obj;
		}
		
		public static MixtureItemType FromLegacyXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
			MixtureItemType emfXML = new MixtureItemType(xmlOptions);
			EmfXMLSerializer.FromLegacyXml(Xml, emfXML);
			return emfXML;
		}
		
		public static MixtureItemType FromLegacyXml(string Xml) {
			MixtureItemType emfXML = new MixtureItemType(true, false);
			EmfXMLSerializer.FromLegacyXml(Xml, emfXML);
			return emfXML;
		}
		
		public override void InitAttrs() {
			base.InitAttrs();
		}

		public override void ClearAttributes() {
			base.ClearAttributes();
		}

		public MixtureItemType(IEmfXML parentObj) : 
				base(parentObj) {
			this.ClearAttributes();
			this.InitAttrs();
		}

		public MixtureItemType(Altatec.MessageFramework.Xml.EmfXmlOptions opts) : 
				base(opts) {
			this.ClearAttributes();
			this.InitAttrs();
		}
		
		public MixtureItemType() : 
				base(((IEmfXML)(null))) {
			this.ClearAttributes();
			this.InitAttrs();
		}
		
		public MixtureItemType(bool DefaultCreate, bool DefaultAttributes) : 
				base(((IEmfXML)(null))) {
			this._AltatecOpts.DefaultCreate = DefaultCreate;
			this._AltatecOpts.DefaultAttributes = DefaultAttributes;
			this.ClearAttributes();
			this.InitAttrs();
		}
		
		public override void _DeserializeFixParents(IEmfXML parentObj) {
			base._DeserializeFixParents(parentObj);
			if ((this.__PreparationID != null)) {
				this.__PreparationID._DeserializeFixParents(this);
			}
			if (this._AltatecOpts.Filters.SetFilter != null) {
				this.StrengthQuantity = this.__StrengthQuantity;
			}
		}
		
		public bool StrengthQuantity_IsDefined {
			get {
				return (this.__StrengthQuantity != null);
			}
		}
		
		public bool PreparationID_IsDefined {
			get {
				if (this.__PreparationID == null) return false;
				if (this.__PreparationID != null) return ((IEmfXML)(this.__PreparationID))._IsDefined();
				return true;
			}
		}
	}
}
