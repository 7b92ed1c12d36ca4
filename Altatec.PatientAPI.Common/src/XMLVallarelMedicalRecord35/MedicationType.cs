namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35
{
    using System;
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.medicalrecord.example/open/MedicalRecord")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IssueType))]
    public class MedicationType : IdentType {
        
        private IdentType __AuthorisedUserID;
        
        private AuthorType __OriginalAuthor;
        
        private string __AssignedDate;
        
        private string __DateLastIssue;
        
        private MedicationTypeIssueMethod __IssueMethod;

        private bool __IssueMethodSpecified;
        
        private string __DateRxExpire;
        
        private string __DoseAbbreviation;
        
        private string __Dosage;
        
        private float __Quantity;

        private bool __QuantitySpecified;
        
        private string __QuantityUnits;
        
        private string __QuantityRepresentation;
        
        private string __Duration;
        
        private string __MixtureIndicator;
        
        private MedicationTypeDrug __Drug;
        
        private MedicationTypePrescriptionType __PrescriptionType;

        private bool __PrescriptionTypeSpecified;
        
        private string __DrugSource;
        
        private string __RxReviewDate;
        
        private string __PharmacyText;
        
        private string __RxText;
        
        private string __AuthorisedIssue;
        
        private string __IssueCount;
        
        private MedicationTypeStatus __Status;

        private bool __StatusSpecified;
        
        private string __Advice;
        
        private string __Template;
        
        private string __TemplateComponent;
        
        private string __TemplateInstance;
        
        private DrugDeliveryType __DrugDelivery;
        
        private ControlledDrugInfoType __ControlledDrug;
        
        private LinkTypeCollection __ProblemLinkList;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("AuthorisedUserID", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public IdentType AuthorisedUserID {
            get {
                if (this._AltatecOpts.DefaultCreate) {
                    if (this.__AuthorisedUserID == null) {
                        this.__AuthorisedUserID = new IdentType(this);
                    }
                }
                return this.__AuthorisedUserID;
            }
            set {
                this.__AuthorisedUserID = value;
                if (this.__AuthorisedUserID != null) {
                    this.__AuthorisedUserID._DeserializeFixParents(this);
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("OriginalAuthor", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public AuthorType OriginalAuthor {
            get {
                if (this._AltatecOpts.DefaultCreate) {
                    if (this.__OriginalAuthor == null) {
                        this.__OriginalAuthor = new AuthorType(this);
                    }
                }
                return this.__OriginalAuthor;
            }
            set {
                this.__OriginalAuthor = value;
                if (this.__OriginalAuthor != null) {
                    this.__OriginalAuthor._DeserializeFixParents(this);
                }
            }
        }
        
        /// <remarks/>
        public string AssignedDate {
            get {
                if (this._AltatecOpts.Filters.GetFilter == null) {
                    return this.__AssignedDate;
                }
                else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "AssignedDate", this.__AssignedDate)));
                }
            }
            set {
                object af = this.SetFilter(value, "AssignedDate");
                if ((af != null)) {
                    this.__AssignedDate = ((string)(af));
                }
            }
        }
        
        /// <remarks/>
        public string DateLastIssue {
            get {
                if (this._AltatecOpts.Filters.GetFilter == null) {
                    return this.__DateLastIssue;
                }
                else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "DateLastIssue", this.__DateLastIssue)));
                }
            }
            set {
                object af = this.SetFilter(value, "DateLastIssue");
                if ((af != null)) {
                    this.__DateLastIssue = ((string)(af));
                }
            }
        }
        
        /// <remarks/>
        public MedicationTypeIssueMethod IssueMethod {
            get {
                if (this._AltatecOpts.Filters.GetFilter == null) {
                    return this.__IssueMethod;
                }
                else {
                    return ((MedicationTypeIssueMethod)(this._AltatecOpts.Filters.GetFilter(this, "IssueMethod", this.__IssueMethod)));
                }
            }
            set {
                object af = this.SetFilter(value, "IssueMethod");
                if ((af != null)) {
                    this.__IssueMethod = ((MedicationTypeIssueMethod)(af));
                }
                this.IssueMethodSpecified = (af != null);
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IssueMethodSpecified {
            get {
                return this.__IssueMethodSpecified;
            }
            set {
                this.__IssueMethodSpecified = value;
            }
        }
        
        /// <remarks/>
        public string DateRxExpire {
            get {
                if (this._AltatecOpts.Filters.GetFilter == null) {
                    return this.__DateRxExpire;
                }
                else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "DateRxExpire", this.__DateRxExpire)));
                }
            }
            set {
                object af = this.SetFilter(value, "DateRxExpire");
                if ((af != null)) {
                    this.__DateRxExpire = ((string)(af));
                }
            }
        }
        
        /// <remarks/>
        public string DoseAbbreviation {
            get {
                if (this._AltatecOpts.Filters.GetFilter == null) {
                    return this.__DoseAbbreviation;
                }
                else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "DoseAbbreviation", this.__DoseAbbreviation)));
                }
            }
            set {
                object af = this.SetFilter(value, "DoseAbbreviation");
                if ((af != null)) {
                    this.__DoseAbbreviation = ((string)(af));
                }
            }
        }
        
        /// <remarks/>
        public string Dosage {
            get {
                if (this._AltatecOpts.Filters.GetFilter == null) {
                    return this.__Dosage;
                }
                else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "Dosage", this.__Dosage)));
                }
            }
            set {
                object af = this.SetFilter(value, "Dosage");
                if ((af != null)) {
                    this.__Dosage = ((string)(af));
                }
            }
        }
        
        /// <remarks/>
        public float Quantity {
            get {
                if (this._AltatecOpts.Filters.GetFilter == null) {
                    return this.__Quantity;
                }
                else {
                    return ((float)(this._AltatecOpts.Filters.GetFilter(this, "Quantity", this.__Quantity)));
                }
            }
            set {
                object af = this.SetFilter(value, "Quantity");
                if ((af != null)) {
                    this.__Quantity = ((float)(af));
                }
                this.QuantitySpecified = (af != null);
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool QuantitySpecified {
            get {
                return this.__QuantitySpecified;
            }
            set {
                this.__QuantitySpecified = value;
            }
        }
        
        /// <remarks/>
        public string QuantityUnits {
            get {
                if (this._AltatecOpts.Filters.GetFilter == null) {
                    return this.__QuantityUnits;
                }
                else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "QuantityUnits", this.__QuantityUnits)));
                }
            }
            set {
                object af = this.SetFilter(value, "QuantityUnits");
                if ((af != null)) {
                    this.__QuantityUnits = ((string)(af));
                }
            }
        }
        
        /// <remarks/>
        public string QuantityRepresentation {
            get {
                if (this._AltatecOpts.Filters.GetFilter == null) {
                    return this.__QuantityRepresentation;
                }
                else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "QuantityRepresentation", this.__QuantityRepresentation)));
                }
            }
            set {
                object af = this.SetFilter(value, "QuantityRepresentation");
                if ((af != null)) {
                    this.__QuantityRepresentation = ((string)(af));
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string Duration {
            get {
                if (this._AltatecOpts.Filters.GetFilter == null) {
                    return this.__Duration;
                }
                else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "Duration", this.__Duration)));
                }
            }
            set {
                object af = this.SetFilter(value, "Duration");
                if ((af != null)) {
                    this.__Duration = ((string)(af));
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string MixtureIndicator {
            get {
                if (this._AltatecOpts.Filters.GetFilter == null) {
                    return this.__MixtureIndicator;
                }
                else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "MixtureIndicator", this.__MixtureIndicator)));
                }
            }
            set {
                object af = this.SetFilter(value, "MixtureIndicator");
                if ((af != null)) {
                    this.__MixtureIndicator = ((string)(af));
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Drug", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public MedicationTypeDrug Drug {
            get {
                if (this._AltatecOpts.DefaultCreate) {
                    if (this.__Drug == null) {
                        this.__Drug = new MedicationTypeDrug(this);
                    }
                }
                return this.__Drug;
            }
            set {
                this.__Drug = value;
                if (this.__Drug != null) {
                    this.__Drug._DeserializeFixParents(this);
                }
            }
        }
        
        /// <remarks/>
        public MedicationTypePrescriptionType PrescriptionType {
            get {
                if (this._AltatecOpts.Filters.GetFilter == null) {
                    return this.__PrescriptionType;
                }
                else {
                    return ((MedicationTypePrescriptionType)(this._AltatecOpts.Filters.GetFilter(this, "PrescriptionType", this.__PrescriptionType)));
                }
            }
            set {
                object af = this.SetFilter(value, "PrescriptionType");
                if ((af != null)) {
                    this.__PrescriptionType = ((MedicationTypePrescriptionType)(af));
                }
                this.PrescriptionTypeSpecified = (af != null);
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PrescriptionTypeSpecified {
            get {
                return this.__PrescriptionTypeSpecified;
            }
            set {
                this.__PrescriptionTypeSpecified = value;
            }
        }
        
        /// <remarks/>
        public string DrugSource {
            get {
                if (this._AltatecOpts.Filters.GetFilter == null) {
                    return this.__DrugSource;
                }
                else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "DrugSource", this.__DrugSource)));
                }
            }
            set {
                object af = this.SetFilter(value, "DrugSource");
                if ((af != null)) {
                    this.__DrugSource = ((string)(af));
                }
            }
        }
        
        /// <remarks/>
        public string RxReviewDate {
            get {
                if (this._AltatecOpts.Filters.GetFilter == null) {
                    return this.__RxReviewDate;
                }
                else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "RxReviewDate", this.__RxReviewDate)));
                }
            }
            set {
                object af = this.SetFilter(value, "RxReviewDate");
                if ((af != null)) {
                    this.__RxReviewDate = ((string)(af));
                }
            }
        }
        
        /// <remarks/>
        public string PharmacyText {
            get {
                if (this._AltatecOpts.Filters.GetFilter == null) {
                    return this.__PharmacyText;
                }
                else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "PharmacyText", this.__PharmacyText)));
                }
            }
            set {
                object af = this.SetFilter(value, "PharmacyText");
                if ((af != null)) {
                    this.__PharmacyText = ((string)(af));
                }
            }
        }
        
        /// <remarks/>
        public string RxText {
            get {
                if (this._AltatecOpts.Filters.GetFilter == null) {
                    return this.__RxText;
                }
                else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "RxText", this.__RxText)));
                }
            }
            set {
                object af = this.SetFilter(value, "RxText");
                if ((af != null)) {
                    this.__RxText = ((string)(af));
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string AuthorisedIssue {
            get {
                if (this._AltatecOpts.Filters.GetFilter == null) {
                    return this.__AuthorisedIssue;
                }
                else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "AuthorisedIssue", this.__AuthorisedIssue)));
                }
            }
            set {
                object af = this.SetFilter(value, "AuthorisedIssue");
                if ((af != null)) {
                    this.__AuthorisedIssue = ((string)(af));
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string IssueCount {
            get {
                if (this._AltatecOpts.Filters.GetFilter == null) {
                    return this.__IssueCount;
                }
                else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "IssueCount", this.__IssueCount)));
                }
            }
            set {
                object af = this.SetFilter(value, "IssueCount");
                if ((af != null)) {
                    this.__IssueCount = ((string)(af));
                }
            }
        }
        
        /// <remarks/>
        public MedicationTypeStatus Status {
            get {
                if (this._AltatecOpts.Filters.GetFilter == null) {
                    return this.__Status;
                }
                else {
                    return ((MedicationTypeStatus)(this._AltatecOpts.Filters.GetFilter(this, "Status", this.__Status)));
                }
            }
            set {
                object af = this.SetFilter(value, "Status");
                if ((af != null)) {
                    this.__Status = ((MedicationTypeStatus)(af));
                }
                this.StatusSpecified = (af != null);
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool StatusSpecified {
            get {
                return this.__StatusSpecified;
            }
            set {
                this.__StatusSpecified = value;
            }
        }
        
        /// <remarks/>
        public string Advice {
            get {
                if (this._AltatecOpts.Filters.GetFilter == null) {
                    return this.__Advice;
                }
                else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "Advice", this.__Advice)));
                }
            }
            set {
                object af = this.SetFilter(value, "Advice");
                if ((af != null)) {
                    this.__Advice = ((string)(af));
                }
            }
        }
        
        /// <remarks/>
        public string Template {
            get {
                if (this._AltatecOpts.Filters.GetFilter == null) {
                    return this.__Template;
                }
                else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "Template", this.__Template)));
                }
            }
            set {
                object af = this.SetFilter(value, "Template");
                if ((af != null)) {
                    this.__Template = ((string)(af));
                }
            }
        }
        
        /// <remarks/>
        public string TemplateComponent {
            get {
                if (this._AltatecOpts.Filters.GetFilter == null) {
                    return this.__TemplateComponent;
                }
                else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "TemplateComponent", this.__TemplateComponent)));
                }
            }
            set {
                object af = this.SetFilter(value, "TemplateComponent");
                if ((af != null)) {
                    this.__TemplateComponent = ((string)(af));
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string TemplateInstance {
            get {
                if (this._AltatecOpts.Filters.GetFilter == null) {
                    return this.__TemplateInstance;
                }
                else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "TemplateInstance", this.__TemplateInstance)));
                }
            }
            set {
                object af = this.SetFilter(value, "TemplateInstance");
                if ((af != null)) {
                    this.__TemplateInstance = ((string)(af));
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("DrugDelivery", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public DrugDeliveryType DrugDelivery {
            get {
                if (this._AltatecOpts.DefaultCreate) {
                    if (this.__DrugDelivery == null) {
                        this.__DrugDelivery = new DrugDeliveryType(this);
                    }
                }
                return this.__DrugDelivery;
            }
            set {
                this.__DrugDelivery = value;
                if (this.__DrugDelivery != null) {
                    this.__DrugDelivery._DeserializeFixParents(this);
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ControlledDrug", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public ControlledDrugInfoType ControlledDrug {
            get {
                if (this._AltatecOpts.DefaultCreate) {
                    if (this.__ControlledDrug == null) {
                        this.__ControlledDrug = new ControlledDrugInfoType(this);
                    }
                }
                return this.__ControlledDrug;
            }
            set {
                this.__ControlledDrug = value;
                if (this.__ControlledDrug != null) {
                    this.__ControlledDrug._DeserializeFixParents(this);
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute("ProblemLinkList")]
        [System.Xml.Serialization.XmlArrayItemAttribute("Link", IsNullable=false)]
        public LinkType[] _ProblemLinkList {
            get {
                return LinkTypeCollection.ToArray(this.__ProblemLinkList);
            }
            set {
                this.__ProblemLinkList = LinkTypeCollection.FromArray(value);
                if (this.__ProblemLinkList != null) {
                    this.__ProblemLinkList._DeserializeFixParents(this);
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public LinkTypeCollection ProblemLinkList {
            get {
                if (this.__ProblemLinkList == null) {
                    this.__ProblemLinkList = new LinkTypeCollection(this);
                }
                return this.__ProblemLinkList;
            }
            set {
                this.__ProblemLinkList = value;
                if (this.__ProblemLinkList != null) {
                    this.__ProblemLinkList._DeserializeFixParents(this);
                }
            }
        }

        public override string Xml {
            get {
                return Altatec.MessageFramework.Xml.EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }

        public static MedicationType FromXml(string Xml) {
            MedicationType Obj = ((MedicationType)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(MedicationType))));
            Obj._DeserializeFixParents(null);
            return Obj;
        }

        public static MedicationType FromXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            MedicationType Obj = ((MedicationType)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(MedicationType))));
            Obj._AltatecOpts = xmlOptions;
            Obj._DeserializeFixParents(null);
            return Obj;
        }

        public static MedicationType FromLegacyXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            MedicationType Obj = new MedicationType(xmlOptions);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, Obj);
            return Obj;
        }

        public static MedicationType FromLegacyXml(string Xml) {
            MedicationType Obj = new MedicationType(true, false);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, Obj);
            return Obj;
        }

        public override void InitAttrs() {
            base.InitAttrs();
        }

        public override void ClearAttributes() {
            base.ClearAttributes();
            this.IssueMethodSpecified = false;
            this.QuantitySpecified = false;
            this.PrescriptionTypeSpecified = false;
            this.StatusSpecified = false;
        }

        public MedicationType(Altatec.MessageFramework.Xml.IEmfXML parentObj) : 
                base(parentObj) {
            this.ClearAttributes();
            this.InitAttrs();
        }

        public MedicationType(Altatec.MessageFramework.Xml.EmfXmlOptions opts) : 
                base(opts) {
            this.ClearAttributes();
            this.InitAttrs();
        }

        public MedicationType() : 
                base((Altatec.MessageFramework.Xml.IEmfXML)null) {
            this.ClearAttributes();
            this.InitAttrs();
        }

        public MedicationType(bool DefaultCreate, bool DefaultAttributes) : 
                base((Altatec.MessageFramework.Xml.IEmfXML)null) {
            this._AltatecOpts.DefaultCreate = DefaultCreate;
            this._AltatecOpts.DefaultAttributes = DefaultAttributes;
			this.ClearAttributes();
            this.InitAttrs();
        }

        public override void _DeserializeFixParents(Altatec.MessageFramework.Xml.IEmfXML parentObj) {
            base._DeserializeFixParents(parentObj);
            if ((this.__DrugDelivery != null)) {
                this.__DrugDelivery._DeserializeFixParents(this);
            }
            if ((this.__AuthorisedUserID != null)) {
                this.__AuthorisedUserID._DeserializeFixParents(this);
            }
            if ((this.__OriginalAuthor != null)) {
                this.__OriginalAuthor._DeserializeFixParents(this);
            }
            if ((this.__Drug != null)) {
                this.__Drug._DeserializeFixParents(this);
            }
            if ((this.__ProblemLinkList != null)) {
                this.__ProblemLinkList._DeserializeFixParents(this);
            }
            if ((this.__ControlledDrug != null)) {
                this.__ControlledDrug._DeserializeFixParents(this);
            }
            if ((this._AltatecOpts.Filters.SetFilter != null)) {
                if (this.QuantitySpecified) {
                    this.Quantity = this.__Quantity;
                }
                if (this.PrescriptionTypeSpecified) {
                    this.PrescriptionType = this.__PrescriptionType;
                }
                if (this.StatusSpecified) {
                    this.Status = this.__Status;
                }
                if (this.IssueMethodSpecified) {
                    this.IssueMethod = this.__IssueMethod;
                }
                this.IssueCount = this.__IssueCount;
                this.DoseAbbreviation = this.__DoseAbbreviation;
                this.AssignedDate = this.__AssignedDate;
                this.QuantityRepresentation = this.__QuantityRepresentation;
                this.PharmacyText = this.__PharmacyText;
                this.AuthorisedIssue = this.__AuthorisedIssue;
                this.TemplateInstance = this.__TemplateInstance;
                this.Dosage = this.__Dosage;
                this.MixtureIndicator = this.__MixtureIndicator;
                this.DateRxExpire = this.__DateRxExpire;
                this.RxText = this.__RxText;
                this.Duration = this.__Duration;
                this.RxReviewDate = this.__RxReviewDate;
                this.DateLastIssue = this.__DateLastIssue;
                this.QuantityUnits = this.__QuantityUnits;
                this.DrugSource = this.__DrugSource;
                this.TemplateComponent = this.__TemplateComponent;
                this.Template = this.__Template;
                this.Advice = this.__Advice;
            }
        }
        public bool QuantityRepresentation_IsDefined {
            get {
                return (this.__QuantityRepresentation != null);
            }
        }
        public bool Advice_IsDefined {
            get {
                return (this.__Advice != null);
            }
        }
        public bool AssignedDate_IsDefined {
            get {
                return (this.__AssignedDate != null);
            }
        }
        public bool Duration_IsDefined {
            get {
                return (this.__Duration != null);
            }
        }
        public bool Template_IsDefined {
            get {
                return (this.__Template != null);
            }
        }
        public bool Dosage_IsDefined {
            get {
                return (this.__Dosage != null);
            }
        }
        public bool PharmacyText_IsDefined {
            get {
                return (this.__PharmacyText != null);
            }
        }
        public bool Drug_IsDefined {
            get {
                if ((this.__Drug == null)) return false;
                {
                    if ((this.__Drug != null)) return ((Altatec.MessageFramework.Xml.IEmfXML)this.__Drug)._IsDefined();
                    else return true;
                }
            }
        }
        public bool AuthorisedUserID_IsDefined {
            get {
                if ((this.__AuthorisedUserID == null)) return false;
                {
                    if ((this.__AuthorisedUserID != null)) return ((Altatec.MessageFramework.Xml.IEmfXML)this.__AuthorisedUserID)._IsDefined();
                    else return true;
                }
            }
        }
        public bool DrugSource_IsDefined {
            get {
                return (this.__DrugSource != null);
            }
        }
        public bool ControlledDrug_IsDefined {
            get {
                if ((this.__ControlledDrug == null)) return false;
                {
                    if ((this.__ControlledDrug != null)) return ((Altatec.MessageFramework.Xml.IEmfXML)this.__ControlledDrug)._IsDefined();
                    else return true;
                }
            }
        }
        public bool DateLastIssue_IsDefined {
            get {
                return (this.__DateLastIssue != null);
            }
        }
        public bool RxText_IsDefined {
            get {
                return (this.__RxText != null);
            }
        }
        public bool OriginalAuthor_IsDefined {
            get {
                if ((this.__OriginalAuthor == null)) return false;
                {
                    if ((this.__OriginalAuthor != null)) return ((Altatec.MessageFramework.Xml.IEmfXML)this.__OriginalAuthor)._IsDefined();
                    else return true;
                }
            }
        }
        public bool TemplateComponent_IsDefined {
            get {
                return (this.__TemplateComponent != null);
            }
        }
        public bool ProblemLinkList_IsDefined {
            get {
                if ((this.__ProblemLinkList == null)) return false;
                {
                    if ((this.__ProblemLinkList != null)) return ((Altatec.MessageFramework.Xml.IEmfXML)this.__ProblemLinkList)._IsDefined();
                    else return true;
                }
            }
        }
        public bool DrugDelivery_IsDefined {
            get {
                if ((this.__DrugDelivery == null)) return false;
                {
                    if ((this.__DrugDelivery != null)) return ((Altatec.MessageFramework.Xml.IEmfXML)this.__DrugDelivery)._IsDefined();
                    else return true;
                }
            }
        }
        public bool RxReviewDate_IsDefined {
            get {
                return (this.__RxReviewDate != null);
            }
        }
        public bool IssueCount_IsDefined {
            get {
                return (this.__IssueCount != null);
            }
        }
        public bool DateRxExpire_IsDefined {
            get {
                return (this.__DateRxExpire != null);
            }
        }
        public bool QuantityUnits_IsDefined {
            get {
                return (this.__QuantityUnits != null);
            }
        }
        public bool MixtureIndicator_IsDefined {
            get {
                return (this.__MixtureIndicator != null);
            }
        }
        public bool TemplateInstance_IsDefined {
            get {
                return (this.__TemplateInstance != null);
            }
        }
        public bool DoseAbbreviation_IsDefined {
            get {
                return (this.__DoseAbbreviation != null);
            }
        }
        public bool AuthorisedIssue_IsDefined {
            get {
                return (this.__AuthorisedIssue != null);
            }
        }
    }
}
