#pragma warning disable 1591

namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37 {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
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
                if (_AltatecOpts.Filters.GetFilter == null) {
                    return this.__EstimatedCost;
                }
                return ((double)(_AltatecOpts.Filters.GetFilter(this, "EstimatedCost", this.__EstimatedCost)));
            }
            set {
                object filtered = this.SetFilter(value, "EstimatedCost");
                if ((filtered != null)) {
                    this.__EstimatedCost = ((double)(filtered));
                }
                this.EstimatedCostSpecified = (!(filtered == null));
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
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
                if (_AltatecOpts.Filters.GetFilter == null) {
                    return this.__Comment;
                }
                return ((string)(_AltatecOpts.Filters.GetFilter(this, "Comment", this.__Comment)));
            }
            set {
                object filtered = this.SetFilter(value, "Comment");
                if ((filtered != null)) {
                    this.__Comment = ((string)(filtered));
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("IssuerID", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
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
                if (_AltatecOpts.Filters.GetFilter == null) {
                    return this.__DateTimePrint;
                }
                return ((string)(_AltatecOpts.Filters.GetFilter(this, "DateTimePrint", this.__DateTimePrint)));
            }
            set {
                object filtered = this.SetFilter(value, "DateTimePrint");
                if ((filtered != null)) {
                    this.__DateTimePrint = ((string)(filtered));
                }
            }
        }

        public string DateTimeDispense {
            get {
                if (_AltatecOpts.Filters.GetFilter == null) {
                    return this.__DateTimeDispense;
                }
                return ((string)(_AltatecOpts.Filters.GetFilter(this, "DateTimeDispense", this.__DateTimeDispense)));
            }
            set {
                object filtered = this.SetFilter(value, "DateTimeDispense");
                if ((filtered != null)) {
                    this.__DateTimeDispense = ((string)(filtered));
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("DispenserID", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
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
                if (_AltatecOpts.Filters.GetFilter == null) {
                    return this.__BatchNumber;
                }
                return ((string)(_AltatecOpts.Filters.GetFilter(this, "BatchNumber", this.__BatchNumber)));
            }
            set {
                object filtered = this.SetFilter(value, "BatchNumber");
                if ((filtered != null)) {
                    this.__BatchNumber = ((string)(filtered));
                }
            }
        }

        public override string Xml {
            get {
                return Altatec.MessageFramework.Xml.EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }

        public static IssueType FromXml(string Xml) {
            IssueType __obj = ((IssueType)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(IssueType))));
            __obj._DeserializeFixParents(null);
            return __obj;
        }
        
        public static IssueType FromXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            IssueType __obj = ((IssueType)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(IssueType))));
            __obj._AltatecOpts = xmlOptions;
            __obj._DeserializeFixParents(null);
            return __obj;
        }

        public static IssueType FromLegacyXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            IssueType __obj = new IssueType(xmlOptions);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, __obj);
            return __obj;
        }

        public static IssueType FromLegacyXml(string Xml) {
            IssueType __obj = new IssueType(true, false);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, __obj);
            return __obj;
        }
        
        public override void InitAttrs() {
            base.InitAttrs();
        }

        public override void ClearAttributes() {
            base.ClearAttributes();            
            this.EstimatedCostSpecified = false;
        }

        public IssueType(Altatec.MessageFramework.Xml.IEmfXML parentObj) : 
                base(parentObj) {
            ClearAttributes();
            InitAttrs();
        }

        public IssueType(Altatec.MessageFramework.Xml.EmfXmlOptions opts) :
                base(opts) {
            ClearAttributes();
            InitAttrs();
        }
        
        public IssueType() : 
                base(((Altatec.MessageFramework.Xml.IEmfXML)(null))) {
            ClearAttributes();
            InitAttrs();
        }
                
        public IssueType(bool DefaultCreate, bool DefaultAttributes) : 
                base(((Altatec.MessageFramework.Xml.IEmfXML)(null))) {
            this._AltatecOpts.DefaultCreate = DefaultCreate;
            this._AltatecOpts.DefaultAttributes = DefaultAttributes;
            ClearAttributes();
            InitAttrs();
        }
        
        public override void _DeserializeFixParents(Altatec.MessageFramework.Xml.IEmfXML parentObj) {
            base._DeserializeFixParents(parentObj);
            if ((this.__DispenserID != null)) {
                this.__DispenserID._DeserializeFixParents(this);
            }
            if ((this.__IssuerID != null)) {
                this.__IssuerID._DeserializeFixParents(this);
            }
            if ((_AltatecOpts.Filters.SetFilter != null)) {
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
                if ((this.__DispenserID == null)) return false;
                if ((this.__DispenserID != null)) return ((Altatec.MessageFramework.Xml.IEmfXML)(this.__DispenserID))._IsDefined();
                return true;
            }
        }

        public bool IssuerID_IsDefined {
            get {
                if ((this.__IssuerID == null)) return false;
                if ((this.__IssuerID != null)) return ((Altatec.MessageFramework.Xml.IEmfXML)(this.__IssuerID))._IsDefined();
                return true;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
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
                if (_AltatecOpts.Filters.GetFilter == null) {
                    return this.__DduBatch;
                }
                return ((string)(_AltatecOpts.Filters.GetFilter(this, "DduBatch", this.__DduBatch)));
            }
            set {
                object filtered = this.SetFilter(value, "DduBatch");
                if ((filtered != null)) {
                    this.__DduBatch = ((string)(filtered));
                }
            }
        }

        public string DduPrinted {
            get {
                if (_AltatecOpts.Filters.GetFilter == null) {
                    return this.__DduPrinted;
                }
                return ((string)(_AltatecOpts.Filters.GetFilter(this, "DduPrinted", this.__DduPrinted)));
            }
            set {
                object filtered = this.SetFilter(value, "DduPrinted");
                if ((filtered != null)) {
                    this.__DduPrinted = ((string)(filtered));
                }
            }
        }

        public string DduCollect {
            get {
                if (_AltatecOpts.Filters.GetFilter == null) {
                    return this.__DduCollect;
                }
                return ((string)(_AltatecOpts.Filters.GetFilter(this, "DduCollect", this.__DduCollect)));
            }
            set {
                object filtered = this.SetFilter(value, "DduCollect");
                if ((filtered != null)) {
                    this.__DduCollect = ((string)(filtered));
                }
            }
        }

        public string DduNextDate {
            get {
                if (_AltatecOpts.Filters.GetFilter == null) {
                    return this.__DduNextDate;
                }
                return ((string)(_AltatecOpts.Filters.GetFilter(this, "DduNextDate", this.__DduNextDate)));
            }
            set {
                object filtered = this.SetFilter(value, "DduNextDate");
                if ((filtered != null)) {
                    this.__DduNextDate = ((string)(filtered));
                }
            }
        }

        public string DduReduceBy {
            get {
                if (_AltatecOpts.Filters.GetFilter == null) {
                    return this.__DduReduceBy;
                }
                return ((string)(_AltatecOpts.Filters.GetFilter(this, "DduReduceBy", this.__DduReduceBy)));
            }
            set {
                object filtered = this.SetFilter(value, "DduReduceBy");
                if ((filtered != null)) {
                    this.__DduReduceBy = ((string)(filtered));
                }
            }
        }

        public string DduAfter {
            get {
                if (_AltatecOpts.Filters.GetFilter == null) {
                    return this.__DduAfter;
                }
                return ((string)(_AltatecOpts.Filters.GetFilter(this, "DduAfter", this.__DduAfter)));
            }
            set {
                object filtered = this.SetFilter(value, "DduAfter");
                if ((filtered != null)) {
                    this.__DduAfter = ((string)(filtered));
                }
            }
        }

        public string DduUntil {
            get {
                if (_AltatecOpts.Filters.GetFilter == null) {
                    return this.__DduUntil;
                }
                return ((string)(_AltatecOpts.Filters.GetFilter(this, "DduUntil", this.__DduUntil)));
            }
            set {
                object filtered = this.SetFilter(value, "DduUntil");
                if ((filtered != null)) {
                    this.__DduUntil = ((string)(filtered));
                }
            }
        }

        public string DduNextDose {
            get {
                if (_AltatecOpts.Filters.GetFilter == null) {
                    return this.__DduNextDose;
                }
                return ((string)(_AltatecOpts.Filters.GetFilter(this, "DduNextDose", this.__DduNextDose)));
            }
            set {
                object filtered = this.SetFilter(value, "DduNextDose");
                if ((filtered != null)) {
                    this.__DduNextDose = ((string)(filtered));
                }
            }
        }

        public string DduOffset {
            get {
                if (_AltatecOpts.Filters.GetFilter == null) {
                    return this.__DduOffset;
                }
                return ((string)(_AltatecOpts.Filters.GetFilter(this, "DduOffset", this.__DduOffset)));
            }
            set {
                object filtered = this.SetFilter(value, "DduOffset");
                if ((filtered != null)) {
                    this.__DduOffset = ((string)(filtered));
                }
            }
        }

        public string DduClWorker {
            get {
                if (_AltatecOpts.Filters.GetFilter == null) {
                    return this.__DduClWorker;
                }
                return ((string)(_AltatecOpts.Filters.GetFilter(this, "DduClWorker", this.__DduClWorker)));
            }
            set {
                object filtered = this.SetFilter(value, "DduClWorker");
                if ((filtered != null)) {
                    this.__DduClWorker = ((string)(filtered));
                }
            }
        }

        public string DduPickUp {
            get {
                if (_AltatecOpts.Filters.GetFilter == null) {
                    return this.__DduPickUp;
                }
                return ((string)(_AltatecOpts.Filters.GetFilter(this, "DduPickUp", this.__DduPickUp)));
            }
            set {
                object filtered = this.SetFilter(value, "DduPickUp");
                if ((filtered != null)) {
                    this.__DduPickUp = ((string)(filtered));
                }
            }
        }

        public string DduDoseAbbrev {
            get {
                if (_AltatecOpts.Filters.GetFilter == null) {
                    return this.__DduDoseAbbrev;
                }
                return ((string)(_AltatecOpts.Filters.GetFilter(this, "DduDoseAbbrev", this.__DduDoseAbbrev)));
            }
            set {
                object filtered = this.SetFilter(value, "DduDoseAbbrev");
                if ((filtered != null)) {
                    this.__DduDoseAbbrev = ((string)(filtered));
                }
            }
        }

        public virtual string Xml {
            get {
                return Altatec.MessageFramework.Xml.EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }

        public static ControlledDrugInfoType FromXml(string Xml) {
            ControlledDrugInfoType __obj = ((ControlledDrugInfoType)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(ControlledDrugInfoType))));
            __obj._DeserializeFixParents(null);
            return __obj;
        }
        
        public static ControlledDrugInfoType FromXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            ControlledDrugInfoType __obj = ((ControlledDrugInfoType)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(ControlledDrugInfoType))));
            __obj._AltatecOpts = xmlOptions;
            __obj._DeserializeFixParents(null);
            return __obj;
        }

        public static ControlledDrugInfoType FromLegacyXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            ControlledDrugInfoType __obj = new ControlledDrugInfoType(xmlOptions);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, __obj);
            return __obj;
        }

        public static ControlledDrugInfoType FromLegacyXml(string Xml) {
            ControlledDrugInfoType __obj = new ControlledDrugInfoType(true, false);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, __obj);
            return __obj;
        }
        
        public override void InitAttrs() {
            base.InitAttrs();
        }

        public override void ClearAttributes() {
            base.ClearAttributes();
        }

        public ControlledDrugInfoType(Altatec.MessageFramework.Xml.IEmfXML parentObj) : 
                base(parentObj) {
            ClearAttributes();
            InitAttrs();
        }

        public ControlledDrugInfoType(Altatec.MessageFramework.Xml.EmfXmlOptions opts) :
                base(opts) {
            ClearAttributes();
            InitAttrs();
        }
        
        public ControlledDrugInfoType() : 
                base(null) {
            ClearAttributes();
            InitAttrs();
        }
                
        public ControlledDrugInfoType(bool DefaultCreate, bool DefaultAttributes) : 
                base(null) {
            this._AltatecOpts.DefaultCreate = DefaultCreate;
            this._AltatecOpts.DefaultAttributes = DefaultAttributes;
            ClearAttributes();
            InitAttrs();
        }
        
        public override void _DeserializeFixParents(Altatec.MessageFramework.Xml.IEmfXML parentObj) {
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
    public class DrugDeliveryType : Altatec.MessageFramework.Xml.EmfXmlBaseType {
        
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
                if (_AltatecOpts.Filters.GetFilter == null) {
                    return this.__DoseQuantity;
                }
                return ((float)(_AltatecOpts.Filters.GetFilter(this, "DoseQuantity", this.__DoseQuantity)));
            }
            set {
                object filtered = this.SetFilter(value, "DoseQuantity");
                if ((filtered != null)) {
                    this.__DoseQuantity = ((float)(filtered));
                }
                this.DoseQuantitySpecified = (!(filtered == null));
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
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
                if (_AltatecOpts.Filters.GetFilter == null) {
                    return this.__DoseUnits;
                }
                return ((string)(_AltatecOpts.Filters.GetFilter(this, "DoseUnits", this.__DoseUnits)));
            }
            set {
                object filtered = this.SetFilter(value, "DoseUnits");
                if ((filtered != null)) {
                    this.__DoseUnits = ((string)(filtered));
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string Frequency {
            get {
                if (_AltatecOpts.Filters.GetFilter == null) {
                    return this.__Frequency;
                }
                return ((string)(_AltatecOpts.Filters.GetFilter(this, "Frequency", this.__Frequency)));
            }
            set {
                object filtered = this.SetFilter(value, "Frequency");
                if ((filtered != null)) {
                    this.__Frequency = ((string)(filtered));
                }
            }
        }

        public string FrequencyUnits {
            get {
                if (_AltatecOpts.Filters.GetFilter == null) {
                    return this.__FrequencyUnits;
                }
                return ((string)(_AltatecOpts.Filters.GetFilter(this, "FrequencyUnits", this.__FrequencyUnits)));
            }
            set {
                object filtered = this.SetFilter(value, "FrequencyUnits");
                if ((filtered != null)) {
                    this.__FrequencyUnits = ((string)(filtered));
                }
            }
        }

        public float DailyDose {
            get {
                if (_AltatecOpts.Filters.GetFilter == null) {
                    return this.__DailyDose;
                }
                return ((float)(_AltatecOpts.Filters.GetFilter(this, "DailyDose", this.__DailyDose)));
            }
            set {
                object filtered = this.SetFilter(value, "DailyDose");
                if ((filtered != null)) {
                    this.__DailyDose = ((float)(filtered));
                }
                this.DailyDoseSpecified = (!(filtered == null));
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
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
                if (_AltatecOpts.Filters.GetFilter == null) {
                    return this.__DailyDoseUnits;
                }
                return ((string)(_AltatecOpts.Filters.GetFilter(this, "DailyDoseUnits", this.__DailyDoseUnits)));
            }
            set {
                object filtered = this.SetFilter(value, "DailyDoseUnits");
                if ((filtered != null)) {
                    this.__DailyDoseUnits = ((string)(filtered));
                }
            }
        }

        public virtual string Xml {
            get {
                return Altatec.MessageFramework.Xml.EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }

        public static DrugDeliveryType FromXml(string Xml) {
            DrugDeliveryType __obj = ((DrugDeliveryType)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(DrugDeliveryType))));
            __obj._DeserializeFixParents(null);
            return __obj;
        }
        
        public static DrugDeliveryType FromXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            DrugDeliveryType __obj = ((DrugDeliveryType)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(DrugDeliveryType))));
            __obj._AltatecOpts = xmlOptions;
            __obj._DeserializeFixParents(null);
            return __obj;
        }

        public static DrugDeliveryType FromLegacyXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            DrugDeliveryType __obj = new DrugDeliveryType(xmlOptions);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, __obj);
            return __obj;
        }

        public static DrugDeliveryType FromLegacyXml(string Xml) {
            DrugDeliveryType __obj = new DrugDeliveryType(true, false);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, __obj);
            return __obj;
        }
        
        public override void InitAttrs() {
            base.InitAttrs();
        }

        public override void ClearAttributes() {
            base.ClearAttributes();            
            this.DoseQuantitySpecified = false;
            this.DailyDoseSpecified = false;
        }

        public DrugDeliveryType(Altatec.MessageFramework.Xml.IEmfXML parentObj) : 
                base(parentObj) {
            ClearAttributes();
            InitAttrs();
        }

        public DrugDeliveryType(Altatec.MessageFramework.Xml.EmfXmlOptions opts) :
                base(opts) {
            ClearAttributes();
            InitAttrs();
        }
        
        public DrugDeliveryType() : 
                base(null) {
            ClearAttributes();
            InitAttrs();
        }
                
        public DrugDeliveryType(bool DefaultCreate, bool DefaultAttributes) : 
                base(null) {
            this._AltatecOpts.DefaultCreate = DefaultCreate;
            this._AltatecOpts.DefaultAttributes = DefaultAttributes;
            ClearAttributes();
            InitAttrs();
        }
        
        public override void _DeserializeFixParents(Altatec.MessageFramework.Xml.IEmfXML parentObj) {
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
