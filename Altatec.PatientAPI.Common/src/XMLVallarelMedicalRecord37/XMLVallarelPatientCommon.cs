#pragma warning disable 1591

namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37 {
    using System.Xml.Serialization;
    using System;
    using System.Diagnostics;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using Altatec.MessageFramework.Xml;
    
    
    /// <remarks/>
    [GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
    public class IssueType : MedicationType {
        
        private double __EstimatedCost;
        
        private bool __EstimatedCostSpecified;
        
        private string __Comment;
        
        private IdentType __IssuerID;

        private string __DateTimePrint;

        private string __DateTimeDispense;

        private IdentType __DispenserID;
        
        private string __BatchNumber;
        
        public double EstimatedCost {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__EstimatedCost;
                }
                else {
                    return ((double)(this._AltatecOpts.Filters.GetFilter(this, "EstimatedCost", this.__EstimatedCost)));
                }
            }

            set {
                object val = this.SetFilter(value, "EstimatedCost");
                if ((val != null)) {
                    this.__EstimatedCost = ((double)(val));
                }
                this.EstimatedCostSpecified = (!(val == null));
            }
        }
        
        [XmlIgnoreAttribute()]
        public bool EstimatedCostSpecified {
            get {
                return this.__EstimatedCostSpecified;
            }

            set {
                this.__EstimatedCostSpecified = value;
            }
        }
        
        public string Comment {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__Comment;
                }
                else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "Comment", this.__Comment)));
                }
            }

            set {
                object val = this.SetFilter(value, "Comment");
                if ((val != null)) {
                    this.__Comment = ((string)(val));
                }
            }
        }
        
        [XmlElementAttribute("IssuerID", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public IdentType IssuerID {
            get {
                if (this._AltatecOpts.DefaultCreate) {
                    if ((this.__IssuerID == null)) {
                        this.__IssuerID = new IdentType(this);
                    }
                }
                return this.__IssuerID;
            }

            set {
                this.__IssuerID = value;
                if ((this.__IssuerID != null)) {
                    this.__IssuerID._DeserializeFixParents(this);
                }
            }
        }

        public string DateTimePrint {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__DateTimePrint;
                }
                else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "DateTimePrint", this.__DateTimePrint)));
                }
            }

            set {
                object val = this.SetFilter(value, "DateTimePrint");
                if ((val != null)) {
                    this.__DateTimePrint = ((string)(val));
                }
            }
        }

        public string DateTimeDispense {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__DateTimeDispense;
                }
                else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "DateTimeDispense", this.__DateTimeDispense)));
                }
            }

            set {
                object val = this.SetFilter(value, "DateTimeDispense");
                if ((val != null)) {
                    this.__DateTimeDispense = ((string)(val));
                }
            }
        }

        [XmlElementAttribute("DispenserID", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public IdentType DispenserID {
            get {
                if (this._AltatecOpts.DefaultCreate) {
                    if ((this.__DispenserID == null)) {
                        this.__DispenserID = new IdentType(this);
                    }
                }
                return this.__DispenserID;
            }

            set {
                this.__DispenserID = value;
                if ((this.__DispenserID != null)) {
                    this.__DispenserID._DeserializeFixParents(this);
                }
            }
        }
        
        public string BatchNumber {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__BatchNumber;
                }
                else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "BatchNumber", this.__BatchNumber)));
                }
            }

            set {
                object val = this.SetFilter(value, "BatchNumber");
                if ((val != null)) {
                    this.__BatchNumber = ((string)(val));
                }
            }
        }

        public override string Xml {
            get {
                return EmfXMLSerializer.ToXml(this, GetType());
            }
        }

        public new static IssueType FromXml(string Xml) {
            IssueType x = ((IssueType)(EmfXMLSerializer.FromXml(Xml, typeof(IssueType))));
            x._DeserializeFixParents(null);
            return x;
        }

        public static new IssueType FromXml(string Xml, EmfXmlOptions xmlOptions) {
            IssueType x = ((IssueType)(EmfXMLSerializer.FromXml(Xml, typeof(IssueType))));
            x._AltatecOpts = xmlOptions;
            x._DeserializeFixParents(null);
            return x;
        }

        public new static IssueType FromLegacyXml(string Xml, EmfXmlOptions xmlOptions) {
            IssueType x = new IssueType(xmlOptions);
            EmfXMLSerializer.FromLegacyXml(Xml, x);
            return x;
        }

        public new static IssueType FromLegacyXml(string Xml) {
            IssueType x = new IssueType(true, false);
            EmfXMLSerializer.FromLegacyXml(Xml, x);
            return x;
        }


        public override void InitAttrs() {
            base.InitAttrs();
        }
        
        public override void ClearAttributes() {
            base.ClearAttributes();
            this.EstimatedCostSpecified = false;
        }
        
        public IssueType(IEmfXML parentObj) : 
                base(parentObj) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public IssueType(EmfXmlOptions opts) : 
                base(opts) {
            this.ClearAttributes();
            this.InitAttrs();
        }

        public IssueType() : 
                base((IEmfXML)null) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public IssueType(bool DefaultCreate, bool DefaultAttributes) : 
                base((IEmfXML)null) {
            this._AltatecOpts.DefaultCreate = DefaultCreate;
            this._AltatecOpts.DefaultAttributes = DefaultAttributes;
            this.ClearAttributes();
            this.InitAttrs();
        }

        public override void _DeserializeFixParents(IEmfXML parentObj) {
            base._DeserializeFixParents(parentObj);
            if ((this.__DispenserID != null)) {
                this.__DispenserID._DeserializeFixParents(this);
            }
            if ((this.__IssuerID != null)) {
                this.__IssuerID._DeserializeFixParents(this);
            }
            if ((this._AltatecOpts.Filters.SetFilter != null)) {
                if (this.EstimatedCostSpecified) {
                    this.EstimatedCost = this.__EstimatedCost;
                }
                this.BatchNumber = this.__BatchNumber;
                this.DateTimePrint = this.__DateTimePrint;
                this.DateTimeDispense = this.__DateTimeDispense;
                this.Comment = this.__Comment;
            }
        }

        public bool DateTimePrint_IsDefined {
            get {
                return (this.__DateTimePrint != null);
            }
        }

        public bool BatchNumber_IsDefined {
            get {
                return (this.__BatchNumber != null);
            }
        }

        public bool Comment_IsDefined {
            get {
                return (this.__Comment != null);
            }
        }
        
        public bool DateTimeDispense_IsDefined {
            get {
                return (this.__DateTimeDispense != null);
            }
        }

        public bool DispenserID_IsDefined {
            get {
                if ((this.__DispenserID == null))
                    return false;
                if ((this.__DispenserID != null))
                    return ((IEmfXML)this.__DispenserID)._IsDefined();
                return true;
            }
        }
        
        public bool IssuerID_IsDefined {
            get {
                if ((this.__IssuerID == null))
                    return false;
                if ((this.__IssuerID != null))
                    return ((IEmfXML)this.__IssuerID)._IsDefined();
                return true;
            }
        }
    }
    
    
    /// <remarks/>
    [GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
    public class ControlledDrugInfoType : EmfXmlBaseType {
        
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
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__DduBatch;
                }
                else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "DduBatch", this.__DduBatch)));
                }
            }

            set {
                object val = this.SetFilter(value, "DduBatch");
                if ((val != null)) {
                    this.__DduBatch = ((string)(val));
                }
            }
        }
        
        public string DduPrinted {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__DduPrinted;
                }
                else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "DduPrinted", this.__DduPrinted)));
                }
            }

            set {
                object val = this.SetFilter(value, "DduPrinted");
                if ((val != null)) {
                    this.__DduPrinted = ((string)(val));
                }
            }
        }
        
        public string DduCollect {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__DduCollect;
                }
                else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "DduCollect", this.__DduCollect)));
                }
            }

            set {
                object val = this.SetFilter(value, "DduCollect");
                if ((val != null)) {
                    this.__DduCollect = ((string)(val));
                }
            }
        }
        
        public string DduNextDate {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__DduNextDate;
                }
                else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "DduNextDate", this.__DduNextDate)));
                }
            }

            set {
                object val = this.SetFilter(value, "DduNextDate");
                if ((val != null)) {
                    this.__DduNextDate = ((string)(val));
                }
            }
        }
        
        public string DduReduceBy {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__DduReduceBy;
                }
                else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "DduReduceBy", this.__DduReduceBy)));
                }
            }

            set {
                object val = this.SetFilter(value, "DduReduceBy");
                if ((val != null)) {
                    this.__DduReduceBy = ((string)(val));
                }
            }
        }
        
        public string DduAfter {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__DduAfter;
                }
                else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "DduAfter", this.__DduAfter)));
                }
            }

            set {
                object val = this.SetFilter(value, "DduAfter");
                if ((val != null)) {
                    this.__DduAfter = ((string)(val));
                }
            }
        }
        
        public string DduUntil {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__DduUntil;
                }
                else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "DduUntil", this.__DduUntil)));
                }
            }

            set {
                object val = this.SetFilter(value, "DduUntil");
                if ((val != null)) {
                    this.__DduUntil = ((string)(val));
                }
            }
        }
        
        public string DduNextDose {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__DduNextDose;
                }
                else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "DduNextDose", this.__DduNextDose)));
                }
            }

            set {
                object val = this.SetFilter(value, "DduNextDose");
                if ((val != null)) {
                    this.__DduNextDose = ((string)(val));
                }
            }
        }
        
        public string DduOffset {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__DduOffset;
                }
                else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "DduOffset", this.__DduOffset)));
                }
            }

            set {
                object val = this.SetFilter(value, "DduOffset");
                if ((val != null)) {
                    this.__DduOffset = ((string)(val));
                }
            }
        }
        
        public string DduClWorker {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__DduClWorker;
                }
                else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "DduClWorker", this.__DduClWorker)));
                }
            }

            set {
                object val = this.SetFilter(value, "DduClWorker");
                if ((val != null)) {
                    this.__DduClWorker = ((string)(val));
                }
            }
        }
        
        public string DduPickUp {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__DduPickUp;
                }
                else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "DduPickUp", this.__DduPickUp)));
                }
            }

            set {
                object val = this.SetFilter(value, "DduPickUp");
                if ((val != null)) {
                    this.__DduPickUp = ((string)(val));
                }
            }
        }

        public string DduDoseAbbrev {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__DduDoseAbbrev;
                }
                else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "DduDoseAbbrev", this.__DduDoseAbbrev)));
                }
            }

            set {
                object val = this.SetFilter(value, "DduDoseAbbrev");
                if ((val != null)) {
                    this.__DduDoseAbbrev = ((string)(val));
                }
            }
        }

        public virtual string Xml {
            get {
                return EmfXMLSerializer.ToXml(this, GetType());
            }
        }

        public new static ControlledDrugInfoType FromXml(string Xml) {
            ControlledDrugInfoType x = ((ControlledDrugInfoType)(EmfXMLSerializer.FromXml(Xml, typeof(ControlledDrugInfoType))));
            x._DeserializeFixParents(null);
            return x;
        }

        public static new ControlledDrugInfoType FromXml(string Xml, EmfXmlOptions xmlOptions) {
            ControlledDrugInfoType x = ((ControlledDrugInfoType)(EmfXMLSerializer.FromXml(Xml, typeof(ControlledDrugInfoType))));
            x._AltatecOpts = xmlOptions;
            x._DeserializeFixParents(null);
            return x;
        }

        public new static ControlledDrugInfoType FromLegacyXml(string Xml, EmfXmlOptions xmlOptions) {
            ControlledDrugInfoType x = new ControlledDrugInfoType(xmlOptions);
            EmfXMLSerializer.FromLegacyXml(Xml, x);
            return x;
        }

        public new static ControlledDrugInfoType FromLegacyXml(string Xml) {
            ControlledDrugInfoType x = new ControlledDrugInfoType(true, false);
            EmfXMLSerializer.FromLegacyXml(Xml, x);
            return x;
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
        
        public ControlledDrugInfoType(EmfXmlOptions opts) : 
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
            if ((this._AltatecOpts.Filters.SetFilter != null)) {
                this.DduPickUp = this.__DduPickUp;
                this.DduAfter = this.__DduAfter;
                this.DduPrinted = this.__DduPrinted;
                this.DduNextDose = this.__DduNextDose;
                this.DduReduceBy = this.__DduReduceBy;
                this.DduNextDate = this.__DduNextDate;
                this.DduClWorker = this.__DduClWorker;
                this.DduDoseAbbrev = this.__DduDoseAbbrev;
                this.DduCollect = this.__DduCollect;
                this.DduUntil = this.__DduUntil;
                this.DduBatch = this.__DduBatch;
                this.DduOffset = this.__DduOffset;
            }
        }
 
        public bool DduPickUp_IsDefined {
            get {
                return (this.__DduPickUp != null);
            }
        }
        
        public bool DduBatch_IsDefined {
            get {
                return (this.__DduBatch != null);
            }
        }
        
        public bool DduNextDose_IsDefined {
            get {
                return (this.__DduNextDose != null);
            }
        }
        
        public bool DduClWorker_IsDefined {
            get {
                return (this.__DduClWorker != null);
            }
        }
        
        public bool DduNextDate_IsDefined {
            get {
                return (this.__DduNextDate != null);
            }
        }
        
        public bool DduReduceBy_IsDefined {
            get {
                return (this.__DduReduceBy != null);
            }
        }
        
        public bool DduCollect_IsDefined {
            get {
                return (this.__DduCollect != null);
            }
        }
        
        public bool DduAfter_IsDefined {
            get {
                return (this.__DduAfter != null);
            }
        }
        
        public bool DduUntil_IsDefined {
            get {
                return (this.__DduUntil != null);
            }
        }
        
        public bool DduOffset_IsDefined {
            get {
                return (this.__DduOffset != null);
            }
        }
        
        public bool DduPrinted_IsDefined {
            get {
                return (this.__DduPrinted != null);
            }
        }
        
        public bool DduDoseAbbrev_IsDefined {
            get {
                return (this.__DduDoseAbbrev != null);
            }
        }
    }

    /// <remarks/>
    [GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
    public class DrugDeliveryType : EmfXmlBaseType {
        
        private float __DoseQuantity;
        
        private bool __DoseQuantitySpecified;

        private string __DoseUnits;

        private string __Frequency;

        private string __FrequencyUnits;

        private float __DailyDose;
        
        private bool __DailyDoseSpecified;

        private string __DailyDoseUnits;

        public float DoseQuantity {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__DoseQuantity;
                }
                else {
                    return ((float)(this._AltatecOpts.Filters.GetFilter(this, "DoseQuantity", this.__DoseQuantity)));
                }
            }

            set {
                object val = this.SetFilter(value, "DoseQuantity");
                if ((val != null)) {
                    this.__DoseQuantity = ((float)(val));
                }
                this.DoseQuantitySpecified = (!(val == null));
            }
        }
        
        [XmlIgnoreAttribute()]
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
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__DoseUnits;
                }
                else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "DoseUnits", this.__DoseUnits)));
                }
            }

            set {
                object val = this.SetFilter(value, "DoseUnits");
                if ((val != null)) {
                    this.__DoseUnits = ((string)(val));
                }
            }
        }
        
        [XmlElementAttribute(DataType="integer", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string Frequency {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__Frequency;
                }
                else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "Frequency", this.__Frequency)));
                }
            }

            set {
                object val = this.SetFilter(value, "Frequency");
                if ((val != null)) {
                    this.__Frequency = ((string)(val));
                }
            }
        }
        
        public string FrequencyUnits {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__FrequencyUnits;
                }
                else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "FrequencyUnits", this.__FrequencyUnits)));
                }
            }

            set {
                object val = this.SetFilter(value, "FrequencyUnits");
                if ((val != null)) {
                    this.__FrequencyUnits = ((string)(val));
                }
            }
        }
        
        public float DailyDose {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__DailyDose;
                }
                else {
                    return ((float)(this._AltatecOpts.Filters.GetFilter(this, "DailyDose", this.__DailyDose)));
                }
            }

            set {
                object val = this.SetFilter(value, "DailyDose");
                if ((val != null)) {
                    this.__DailyDose = ((float)(val));
                }
                this.DailyDoseSpecified = (!(val == null));
            }
        }
        
        [XmlIgnoreAttribute()]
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
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__DailyDoseUnits;
                }
                else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "DailyDoseUnits", this.__DailyDoseUnits)));
                }
            }

            set {
                object val = this.SetFilter(value, "DailyDoseUnits");
                if ((val != null)) {
                    this.__DailyDoseUnits = ((string)(val));
                }
            }
        }

        public virtual string Xml {
            get {
                return EmfXMLSerializer.ToXml(this, GetType());
            }
        }

        public new static DrugDeliveryType FromXml(string Xml) {
            DrugDeliveryType x = ((DrugDeliveryType)(EmfXMLSerializer.FromXml(Xml, typeof(DrugDeliveryType))));
            x._DeserializeFixParents(null);
            return x;
        }

        public static new DrugDeliveryType FromXml(string Xml, EmfXmlOptions xmlOptions) {
            DrugDeliveryType x = ((DrugDeliveryType)(EmfXMLSerializer.FromXml(Xml, typeof(DrugDeliveryType))));
            x._AltatecOpts = xmlOptions;
            x._DeserializeFixParents(null);
            return x;
        }

        public new static DrugDeliveryType FromLegacyXml(string Xml, EmfXmlOptions xmlOptions) {
            DrugDeliveryType x = new DrugDeliveryType(xmlOptions);
            EmfXMLSerializer.FromLegacyXml(Xml, x);
            return x;
        }

        public new static DrugDeliveryType FromLegacyXml(string Xml) {
            DrugDeliveryType x = new DrugDeliveryType(true, false);
            EmfXMLSerializer.FromLegacyXml(Xml, x);
            return x;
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
        
        public DrugDeliveryType(EmfXmlOptions opts) : 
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
            if ((this._AltatecOpts.Filters.SetFilter != null)) {
                if (this.DailyDoseSpecified) {
                    this.DailyDose = this.__DailyDose;
                }
                if (this.DoseQuantitySpecified) {
                    this.DoseQuantity = this.__DoseQuantity;
                }
                this.DoseUnits = this.__DoseUnits;
                this.FrequencyUnits = this.__FrequencyUnits;
                this.Frequency = this.__Frequency;
                this.DailyDoseUnits = this.__DailyDoseUnits;
            }
        }

        public bool DoseUnits_IsDefined {
            get {
                return (this.__DoseUnits != null);
            }
        }
        
        public bool FrequencyUnits_IsDefined {
            get {
                return (this.__FrequencyUnits != null);
            }
        }

        public bool Frequency_IsDefined {
            get {
                return (this.__Frequency != null);
            }
        }
        
        public bool DailyDoseUnits_IsDefined {
            get {
                return (this.__DailyDoseUnits != null);
            }
        }
    }
}

#pragma warning restore 1591
