namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35 {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord", IsNullable=true)]
    public class IssueType : Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35.MedicationType {
        
        private double __EstimatedCost;
        
        private bool __EstimatedCostSpecified;
        
        private string __Comment;
        
        private Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35.IdentType __IssuerID;
        
        private string __DateTimePrint;
        
        private string __DateTimeDispense;
        
        private Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35.IdentType __DispenserID;
        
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
                object _temp_xy_x = this.SetFilter(value, "EstimatedCost");
                if ((_temp_xy_x != null)) {
                  this.__EstimatedCost = ((double)(_temp_xy_x));
                }
                this.EstimatedCostSpecified = (_temp_xy_x != null);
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
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                  return this.__Comment;
                }
                else {
                  return ((string)(this._AltatecOpts.Filters.GetFilter(this, "Comment", this.__Comment)));
                }
            }
            set {
                object _temp_xy_x = this.SetFilter(value, "Comment");
                if ((_temp_xy_x != null)) {
                  this.__Comment = ((string)(_temp_xy_x));
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("IssuerID", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35.IdentType IssuerID {
            get {
                if (this._AltatecOpts.DefaultCreate) {
                  if ((this.__IssuerID == null)) {
                    this.__IssuerID = new Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35.IdentType(this);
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
                object _temp_xy_x = this.SetFilter(value, "DateTimePrint");
                if ((_temp_xy_x != null)) {
                  this.__DateTimePrint = ((string)(_temp_xy_x));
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
                object _temp_xy_x = this.SetFilter(value, "DateTimeDispense");
                if ((_temp_xy_x != null)) {
                  this.__DateTimeDispense = ((string)(_temp_xy_x));
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("DispenserID", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35.IdentType DispenserID {
            get {
                if (this._AltatecOpts.DefaultCreate) {
                  if ((this.__DispenserID == null)) {
                    this.__DispenserID = new Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35.IdentType(this);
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
                object _temp_xy_x = this.SetFilter(value, "BatchNumber");
                if ((_temp_xy_x != null)) {
                  this.__BatchNumber = ((string)(_temp_xy_x));
                }
            }
        }
        
        public override string Xml {
            get {
                return Altatec.MessageFramework.Xml.EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }
        
        public static new Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35.IssueType FromXml(string Xml) {
            Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35.IssueType _temp_xy_x = ((Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35.IssueType)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35.IssueType))));
            _temp_xy_x._DeserializeFixParents(null);
            return _temp_xy_x;
        }
        
        public static new Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35.IssueType FromXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35.IssueType _temp_xy_x = ((Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35.IssueType)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35.IssueType))));
            _temp_xy_x._AltatecOpts = xmlOptions;
            _temp_xy_x._DeserializeFixParents(null);
            return _temp_xy_x;
        }
        
        public static new Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35.IssueType FromLegacyXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35.IssueType _temp_xy_x = new Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35.IssueType(xmlOptions);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, _temp_xy_x);
            return _temp_xy_x;
        }
        
        public static new Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35.IssueType FromLegacyXml(string Xml) {
            Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35.IssueType _temp_xy_x = new Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35.IssueType(true, false);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, _temp_xy_x);
            return _temp_xy_x;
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
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public IssueType(Altatec.MessageFramework.Xml.EmfXmlOptions opts) : 
                base(opts) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public IssueType() : 
                base((Altatec.MessageFramework.Xml.IEmfXML)null) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public IssueType(bool DefaultCreate, bool DefaultAttributes) : 
                base((Altatec.MessageFramework.Xml.IEmfXML)null) {
            this._AltatecOpts.DefaultCreate = DefaultCreate;
            this._AltatecOpts.DefaultAttributes = DefaultAttributes;
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public override void _DeserializeFixParents(Altatec.MessageFramework.Xml.IEmfXML parentObj) {
            base._DeserializeFixParents(parentObj);
            if ((this.__IssuerID != null)) {
                this.__IssuerID._DeserializeFixParents(this);
            }
            if ((this.__DispenserID != null)) {
                this.__DispenserID._DeserializeFixParents(this);
            }
            if ((this._AltatecOpts.Filters.SetFilter != null)) {
                if (this.EstimatedCostSpecified) {
                    this.EstimatedCost = this.__EstimatedCost;
                }
                this.BatchNumber = this.__BatchNumber;
                this.DateTimePrint = this.__DateTimePrint;
                this.Comment = this.__Comment;
                this.DateTimeDispense = this.__DateTimeDispense;
            }
        }
        
        public bool Comment_IsDefined {
            get {
                return (this.__Comment != null);
            }
        }
        
        public bool DateTimePrint_IsDefined {
            get {
                return (this.__DateTimePrint != null);
            }
        }
        
        public bool IssuerID_IsDefined {
            get {
                if ((null == this.__IssuerID)) return false; else if ((this.__IssuerID != null)) return this.__IssuerID._IsDefined(); else return true;
            }
        }
        
        public bool DateTimeDispense_IsDefined {
            get {
                return (this.__DateTimeDispense != null);
            }
        }
        
        public bool DispenserID_IsDefined {
            get {
                if ((null == this.__DispenserID)) return false; else if ((this.__DispenserID != null)) return this.__DispenserID._IsDefined(); else return true;
            }
        }
        
        public bool BatchNumber_IsDefined {
            get {
                return (this.__BatchNumber != null);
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
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                  return this.__DduBatch;
                }
                else {
                  return ((string)(this._AltatecOpts.Filters.GetFilter(this, "DduBatch", this.__DduBatch)));
                }
            }
            set {
                object _temp_xy_x = this.SetFilter(value, "DduBatch");
                if ((_temp_xy_x != null)) {
                  this.__DduBatch = ((string)(_temp_xy_x));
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
                object _temp_xy_x = this.SetFilter(value, "DduPrinted");
                if ((_temp_xy_x != null)) {
                  this.__DduPrinted = ((string)(_temp_xy_x));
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
                object _temp_xy_x = this.SetFilter(value, "DduCollect");
                if ((_temp_xy_x != null)) {
                  this.__DduCollect = ((string)(_temp_xy_x));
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
                object _temp_xy_x = this.SetFilter(value, "DduNextDate");
                if ((_temp_xy_x != null)) {
                  this.__DduNextDate = ((string)(_temp_xy_x));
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
                object _temp_xy_x = this.SetFilter(value, "DduReduceBy");
                if ((_temp_xy_x != null)) {
                  this.__DduReduceBy = ((string)(_temp_xy_x));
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
                object _temp_xy_x = this.SetFilter(value, "DduAfter");
                if ((_temp_xy_x != null)) {
                  this.__DduAfter = ((string)(_temp_xy_x));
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
                object _temp_xy_x = this.SetFilter(value, "DduUntil");
                if ((_temp_xy_x != null)) {
                  this.__DduUntil = ((string)(_temp_xy_x));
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
                object _temp_xy_x = this.SetFilter(value, "DduNextDose");
                if ((_temp_xy_x != null)) {
                  this.__DduNextDose = ((string)(_temp_xy_x));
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
                object _temp_xy_x = this.SetFilter(value, "DduOffset");
                if ((_temp_xy_x != null)) {
                  this.__DduOffset = ((string)(_temp_xy_x));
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
                object _temp_xy_x = this.SetFilter(value, "DduClWorker");
                if ((_temp_xy_x != null)) {
                  this.__DduClWorker = ((string)(_temp_xy_x));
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
                object _temp_xy_x = this.SetFilter(value, "DduPickUp");
                if ((_temp_xy_x != null)) {
                  this.__DduPickUp = ((string)(_temp_xy_x));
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
                object _temp_xy_x = this.SetFilter(value, "DduDoseAbbrev");
                if ((_temp_xy_x != null)) {
                  this.__DduDoseAbbrev = ((string)(_temp_xy_x));
                }
            }
        }
        
        public virtual string Xml {
            get {
                return Altatec.MessageFramework.Xml.EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }
        
        public static new Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35.ControlledDrugInfoType FromXml(string Xml) {
            Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35.ControlledDrugInfoType _temp_xy_x = ((Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35.ControlledDrugInfoType)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35.ControlledDrugInfoType))));
            _temp_xy_x._DeserializeFixParents(null);
            return _temp_xy_x;
        }
        
        public static new Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35.ControlledDrugInfoType FromXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35.ControlledDrugInfoType _temp_xy_x = ((Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35.ControlledDrugInfoType)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35.ControlledDrugInfoType))));
            _temp_xy_x._AltatecOpts = xmlOptions;
            _temp_xy_x._DeserializeFixParents(null);
            return _temp_xy_x;
        }
        
        public static new Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35.ControlledDrugInfoType FromLegacyXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35.ControlledDrugInfoType _temp_xy_x = new Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35.ControlledDrugInfoType(xmlOptions);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, _temp_xy_x);
            return _temp_xy_x;
        }
        
        public static new Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35.ControlledDrugInfoType FromLegacyXml(string Xml) {
            Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35.ControlledDrugInfoType _temp_xy_x = new Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35.ControlledDrugInfoType(true, false);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, _temp_xy_x);
            return _temp_xy_x;
        }
        
        public override void InitAttrs() {
            base.InitAttrs();
        }
        
        public override void ClearAttributes() {
            base.ClearAttributes();
        }
        
        public ControlledDrugInfoType(Altatec.MessageFramework.Xml.IEmfXML parentObj) : 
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
        
        public override void _DeserializeFixParents(Altatec.MessageFramework.Xml.IEmfXML parentObj) {
            base._DeserializeFixParents(parentObj);
            if ((this._AltatecOpts.Filters.SetFilter != null)) {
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
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                  return this.__DoseQuantity;
                }
                else {
                  return ((float)(this._AltatecOpts.Filters.GetFilter(this, "DoseQuantity", this.__DoseQuantity)));
                }
            }
            set {
                object _temp_xy_x = this.SetFilter(value, "DoseQuantity");
                if ((_temp_xy_x != null)) {
                  this.__DoseQuantity = ((float)(_temp_xy_x));
                }
                this.DoseQuantitySpecified = (_temp_xy_x != null);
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
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                  return this.__DoseUnits;
                }
                else {
                  return ((string)(this._AltatecOpts.Filters.GetFilter(this, "DoseUnits", this.__DoseUnits)));
                }
            }
            set {
                object _temp_xy_x = this.SetFilter(value, "DoseUnits");
                if ((_temp_xy_x != null)) {
                  this.__DoseUnits = ((string)(_temp_xy_x));
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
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
                object _temp_xy_x = this.SetFilter(value, "Frequency");
                if ((_temp_xy_x != null)) {
                  this.__Frequency = ((string)(_temp_xy_x));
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
                object _temp_xy_x = this.SetFilter(value, "FrequencyUnits");
                if ((_temp_xy_x != null)) {
                  this.__FrequencyUnits = ((string)(_temp_xy_x));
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
                object _temp_xy_x = this.SetFilter(value, "DailyDose");
                if ((_temp_xy_x != null)) {
                  this.__DailyDose = ((float)(_temp_xy_x));
                }
                this.DailyDoseSpecified = (_temp_xy_x != null);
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
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                  return this.__DailyDoseUnits;
                }
                else {
                  return ((string)(this._AltatecOpts.Filters.GetFilter(this, "DailyDoseUnits", this.__DailyDoseUnits)));
                }
            }
            set {
                object _temp_xy_x = this.SetFilter(value, "DailyDoseUnits");
                if ((_temp_xy_x != null)) {
                  this.__DailyDoseUnits = ((string)(_temp_xy_x));
                }
            }
        }
        
        public virtual string Xml {
            get {
                return Altatec.MessageFramework.Xml.EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }
        
        public static new Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35.DrugDeliveryType FromXml(string Xml) {
            Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35.DrugDeliveryType _temp_xy_x = ((Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35.DrugDeliveryType)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35.DrugDeliveryType))));
            _temp_xy_x._DeserializeFixParents(null);
            return _temp_xy_x;
        }
        
        public static new Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35.DrugDeliveryType FromXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35.DrugDeliveryType _temp_xy_x = ((Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35.DrugDeliveryType)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35.DrugDeliveryType))));
            _temp_xy_x._AltatecOpts = xmlOptions;
            _temp_xy_x._DeserializeFixParents(null);
            return _temp_xy_x;
        }
        
        public static new Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35.DrugDeliveryType FromLegacyXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35.DrugDeliveryType _temp_xy_x = new Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35.DrugDeliveryType(xmlOptions);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, _temp_xy_x);
            return _temp_xy_x;
        }
        
        public static new Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35.DrugDeliveryType FromLegacyXml(string Xml) {
            Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35.DrugDeliveryType _temp_xy_x = new Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35.DrugDeliveryType(true, false);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, _temp_xy_x);
            return _temp_xy_x;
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
        
        public override void _DeserializeFixParents(Altatec.MessageFramework.Xml.IEmfXML parentObj) {
            base._DeserializeFixParents(parentObj);
            if ((this._AltatecOpts.Filters.SetFilter != null)) {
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
}
