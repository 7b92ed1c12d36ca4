using System.Xml.Serialization;
using Altatec.MessageFramework.Xml;
namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38
{
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IssueType))]
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
    public class MedicationType : IdentType {
        private IdentType __AuthorisedUserID;
        
        private AuthorType __OriginalAuthor;
        
        private string __AssignedDate;
        
        private string __DateLastIssue;
        
        private MedicationTypeIssueMethod __IssueMethod;
        
        private bool __IssueMethodSpecified = false;
        
        private string __DateRxExpire;
        
        private string __DoseAbbreviation;
        
        private string __Dosage;
        
        private float __Quantity;
        
        private bool __QuantitySpecified = false;
        
        private string __QuantityUnits;
        
        private string __QuantityRepresentation;
        
        private string __Duration;
        
        private string __MixtureIndicator;
        
        private MedicationTypeDrug __Drug;
        
        private MedicationTypePrescriptionType __PrescriptionType;
        
        private bool __PrescriptionTypeSpecified = false;
        
        private string __DrugSource;
        
        private string __RxReviewDate;
        
        private string __PharmacyText;
        
        private string __RxText;
        
        private string __AuthorisedIssue;
        
        private string __IssueCount;
        
        private MedicationTypeStatus __Status;
        
        private bool __StatusSpecified = false;
        
        private string __Advice;
        
        private string __Template;
        
        private string __TemplateComponent;
        
        private string __TemplateInstance;
        
        private DrugDeliveryType __DrugDelivery;
        
        private ControlledDrugInfoType __ControlledDrug;
        
        private LinkTypeCollection __ProblemLinkList;
        
        private string __ServiceType;
        
        private string __DispensingInterval;
        
        private string __RepeatIssueCount;
        
        private string __RepeatInterval;
        
        private string __ETPIssue;
        
        private string __ContraceptiveIssue;
        
        private string __PolicyId;
        
        [System.Xml.Serialization.XmlElementAttribute("AuthorisedUserID", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public IdentType AuthorisedUserID {
            get {
                if (_AltatecOpts.DefaultCreate == true)
                    if (__AuthorisedUserID == null)
                        __AuthorisedUserID = new IdentType(this);

                return __AuthorisedUserID;
            }
            set {
                __AuthorisedUserID = value;
                if (__AuthorisedUserID != null)
                    __AuthorisedUserID._DeserializeFixParents(this);
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("OriginalAuthor", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public AuthorType OriginalAuthor {
            get {
                if (_AltatecOpts.DefaultCreate == true)
                    if (__OriginalAuthor == null)
                        __OriginalAuthor = new AuthorType(this);

                return __OriginalAuthor;
            }
            set {
                __OriginalAuthor = value;
                if (__OriginalAuthor != null)
                    __OriginalAuthor._DeserializeFixParents(this);
            }
        }
        
        public string AssignedDate {
            get {
                if (_AltatecOpts.Filters.GetFilter == null)
                    return __AssignedDate;
                else
                    return (string) _AltatecOpts.Filters.GetFilter(this, "AssignedDate", __AssignedDate);
            }
            set {
                var setTo = SetFilter(value, "AssignedDate");
                if (setTo != null)
                    __AssignedDate = (string) setTo;
            }
        }
        
        public string DateLastIssue {
            get {
                if (_AltatecOpts.Filters.GetFilter == null)
                    return __DateLastIssue;
                else
                    return (string) _AltatecOpts.Filters.GetFilter(this, "DateLastIssue", __DateLastIssue);
            }
            set {
                var setTo = SetFilter(value, "DateLastIssue");
                if (setTo != null)
                    __DateLastIssue = (string) setTo;
            }
        }
        
        public MedicationTypeIssueMethod IssueMethod {
            get {
                if (_AltatecOpts.Filters.GetFilter == null)
                    return __IssueMethod;
                else
                    return (MedicationTypeIssueMethod) _AltatecOpts.Filters.GetFilter(this, "IssueMethod", __IssueMethod);
            }
            set {
                var setTo = SetFilter(value, "IssueMethod");
                if (setTo != null)
                    __IssueMethod = (MedicationTypeIssueMethod) setTo;
                IssueMethodSpecified = (setTo != null);
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IssueMethodSpecified {
            get {
                return this.__IssueMethodSpecified;
            }
            set {
                this.__IssueMethodSpecified = value;
            }
        }
        
        public string DateRxExpire {
            get {
                if (_AltatecOpts.Filters.GetFilter == null)
                    return __DateRxExpire;
                else
                    return (string) _AltatecOpts.Filters.GetFilter(this, "DateRxExpire", __DateRxExpire);
            }
            set {
                var setTo = SetFilter(value, "DateRxExpire");
                if (setTo != null)
                    __DateRxExpire = (string) setTo;
            }
        }
        
        public string DoseAbbreviation {
            get {
                if (_AltatecOpts.Filters.GetFilter == null)
                    return __DoseAbbreviation;
                else
                    return (string) _AltatecOpts.Filters.GetFilter(this, "DoseAbbreviation", __DoseAbbreviation);
            }
            set {
                var setTo = SetFilter(value, "DoseAbbreviation");
                if (setTo != null)
                    __DoseAbbreviation = (string) setTo;
            }
        }
        
        public string Dosage {
            get {
                if (_AltatecOpts.Filters.GetFilter == null)
                    return __Dosage;
                else
                    return (string) _AltatecOpts.Filters.GetFilter(this, "Dosage", __Dosage);
            }
            set {
                var setTo = SetFilter(value, "Dosage");
                if (setTo != null)
                    __Dosage = (string) setTo;
            }
        }
        
        public float Quantity {
            get {
                if (_AltatecOpts.Filters.GetFilter == null)
                    return __Quantity;
                else
                    return (float) _AltatecOpts.Filters.GetFilter(this, "Quantity", __Quantity);
            }
            set {
                var setTo = SetFilter(value, "Quantity");
                if (setTo != null)
                    __Quantity = (float) setTo;
                QuantitySpecified = (setTo != null);
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool QuantitySpecified {
            get {
                return this.__QuantitySpecified;
            }
            set {
                this.__QuantitySpecified = value;
            }
        }
        
        public string QuantityUnits {
            get {
                if (_AltatecOpts.Filters.GetFilter == null)
                    return __QuantityUnits;
                else
                    return (string) _AltatecOpts.Filters.GetFilter(this, "QuantityUnits", __QuantityUnits);
            }
            set {
                var setTo = SetFilter(value, "QuantityUnits");
                if (setTo != null)
                    __QuantityUnits = (string) setTo;
            }
        }
        
        public string QuantityRepresentation {
            get {
                if (_AltatecOpts.Filters.GetFilter == null)
                    return __QuantityRepresentation;
                else
                    return (string) _AltatecOpts.Filters.GetFilter(this, "QuantityRepresentation", __QuantityRepresentation);
            }
            set {
                var setTo = SetFilter(value, "QuantityRepresentation");
                if (setTo != null)
                    __QuantityRepresentation = (string) setTo;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string Duration {
            get {
                if (_AltatecOpts.Filters.GetFilter == null)
                    return __Duration;
                else
                    return (string) _AltatecOpts.Filters.GetFilter(this, "Duration", __Duration);
            }
            set {
                var setTo = SetFilter(value, "Duration");
                if (setTo != null)
                    __Duration = (string) setTo;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string MixtureIndicator {
            get {
                if (_AltatecOpts.Filters.GetFilter == null)
                    return __MixtureIndicator;
                else
                    return (string) _AltatecOpts.Filters.GetFilter(this, "MixtureIndicator", __MixtureIndicator);
            }
            set {
                var setTo = SetFilter(value, "MixtureIndicator");
                if (setTo != null)
                    __MixtureIndicator = (string) setTo;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Drug", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public MedicationTypeDrug Drug {
            get {
                if (_AltatecOpts.DefaultCreate == true)
                    if (__Drug == null)
                        __Drug = new MedicationTypeDrug(this);

                return __Drug;
            }
            set {
                __Drug = value;
                if (__Drug != null)
                    __Drug._DeserializeFixParents(this);
            }
        }
        
        public MedicationTypePrescriptionType PrescriptionType {
            get {
                if (_AltatecOpts.Filters.GetFilter == null)
                    return __PrescriptionType;
                else
                    return (MedicationTypePrescriptionType) _AltatecOpts.Filters.GetFilter(this, "PrescriptionType", __PrescriptionType);
            }
            set {
                var setTo = SetFilter(value, "PrescriptionType");
                if (setTo != null)
                    __PrescriptionType = (MedicationTypePrescriptionType) setTo;
                PrescriptionTypeSpecified = (setTo != null);
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PrescriptionTypeSpecified {
            get {
                return this.__PrescriptionTypeSpecified;
            }
            set {
                this.__PrescriptionTypeSpecified = value;
            }
        }
        
        public string DrugSource {
            get {
                if (_AltatecOpts.Filters.GetFilter == null)
                    return __DrugSource;
                else
                    return (string) _AltatecOpts.Filters.GetFilter(this, "DrugSource", __DrugSource);
            }
            set {
                var setTo = SetFilter(value, "DrugSource");
                if (setTo != null)
                    __DrugSource = (string) setTo;
            }
        }
        
        public string RxReviewDate {
            get {
                if (_AltatecOpts.Filters.GetFilter == null)
                    return __RxReviewDate;
                else
                    return (string) _AltatecOpts.Filters.GetFilter(this, "RxReviewDate", __RxReviewDate);
            }
            set {
                var setTo = SetFilter(value, "RxReviewDate");
                if (setTo != null)
                    __RxReviewDate = (string) setTo;
            }
        }
        
        public string PharmacyText {
            get {
                if (_AltatecOpts.Filters.GetFilter == null)
                    return __PharmacyText;
                else
                    return (string) _AltatecOpts.Filters.GetFilter(this, "PharmacyText", __PharmacyText);
            }
            set {
                var setTo = SetFilter(value, "PharmacyText");
                if (setTo != null)
                    __PharmacyText = (string) setTo;
            }
        }
        
        public string RxText {
            get {
                if (_AltatecOpts.Filters.GetFilter == null)
                    return __RxText;
                else
                    return (string) _AltatecOpts.Filters.GetFilter(this, "RxText", __RxText);
            }
            set {
                var setTo = SetFilter(value, "RxText");
                if (setTo != null)
                    __RxText = (string) setTo;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string AuthorisedIssue {
            get {
                if (_AltatecOpts.Filters.GetFilter == null)
                    return __AuthorisedIssue;
                else
                    return (string) _AltatecOpts.Filters.GetFilter(this, "AuthorisedIssue", __AuthorisedIssue);
            }
            set {
                var setTo = SetFilter(value, "AuthorisedIssue");
                if (setTo != null)
                    __AuthorisedIssue = (string) setTo;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string IssueCount {
            get {
                if (_AltatecOpts.Filters.GetFilter == null)
                    return __IssueCount;
                else
                    return (string) _AltatecOpts.Filters.GetFilter(this, "IssueCount", __IssueCount);
            }
            set {
                var setTo = SetFilter(value, "IssueCount");
                if (setTo != null)
                    __IssueCount = (string) setTo;
            }
        }
        
        public MedicationTypeStatus Status {
            get {
                if (_AltatecOpts.Filters.GetFilter == null)
                    return __Status;
                else
                    return (MedicationTypeStatus) _AltatecOpts.Filters.GetFilter(this, "Status", __Status);
            }
            set {
                var setTo = SetFilter(value, "Status");
                if (setTo != null)
                    __Status = (MedicationTypeStatus) setTo;
                StatusSpecified = (setTo != null);
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool StatusSpecified {
            get {
                return this.__StatusSpecified;
            }
            set {
                this.__StatusSpecified = value;
            }
        }
        
        public string Advice {
            get {
                if (_AltatecOpts.Filters.GetFilter == null)
                    return __Advice;
                else
                    return (string) _AltatecOpts.Filters.GetFilter(this, "Advice", __Advice);
            }
            set {
                var setTo = SetFilter(value, "Advice");
                if (setTo != null)
                    __Advice = (string) setTo;
            }
        }
        
        public string Template {
            get {
                if (_AltatecOpts.Filters.GetFilter == null)
                    return __Template;
                else
                    return (string) _AltatecOpts.Filters.GetFilter(this, "Template", __Template);
            }
            set {
                var setTo = SetFilter(value, "Template");
                if (setTo != null)
                    __Template = (string) setTo;
            }
        }
        
        public string TemplateComponent {
            get {
                if (_AltatecOpts.Filters.GetFilter == null)
                    return __TemplateComponent;
                else
                    return (string) _AltatecOpts.Filters.GetFilter(this, "TemplateComponent", __TemplateComponent);
            }
            set {
                var setTo = SetFilter(value, "TemplateComponent");
                if (setTo != null)
                    __TemplateComponent = (string) setTo;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string TemplateInstance {
            get {
                if (_AltatecOpts.Filters.GetFilter == null)
                    return __TemplateInstance;
                else
                    return (string) _AltatecOpts.Filters.GetFilter(this, "TemplateInstance", __TemplateInstance);
            }
            set {
                var setTo = SetFilter(value, "TemplateInstance");
                if (setTo != null)
                    __TemplateInstance = (string) setTo;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("DrugDelivery", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public DrugDeliveryType DrugDelivery {
            get {
                if (_AltatecOpts.DefaultCreate == true)
                    if (__DrugDelivery == null)
                        __DrugDelivery = new DrugDeliveryType(this);

                return __DrugDelivery;
            }
            set {
                __DrugDelivery = value;
                if (__DrugDelivery != null)
                    __DrugDelivery._DeserializeFixParents(this);
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ControlledDrug", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public ControlledDrugInfoType ControlledDrug {
            get {
                if (_AltatecOpts.DefaultCreate == true)
                    if (__ControlledDrug == null)
                        __ControlledDrug = new ControlledDrugInfoType(this);

                return __ControlledDrug;
            }
            set {
                __ControlledDrug = value;
                if (__ControlledDrug != null)
                    __ControlledDrug._DeserializeFixParents(this);
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute("ProblemLinkList")]
        [System.Xml.Serialization.XmlArrayItemAttribute("Link", IsNullable=false)]
        public LinkType[] _ProblemLinkList {
            get { return LinkTypeCollection.ToArray(__ProblemLinkList); }
            set {
                __ProblemLinkList = LinkTypeCollection.FromArray(value);
                if (__ProblemLinkList != null)
                    __ProblemLinkList._DeserializeFixParents(this);
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public LinkTypeCollection ProblemLinkList {
            get {
                if (__ProblemLinkList == null) 
                    __ProblemLinkList = new LinkTypeCollection(this);
                return __ProblemLinkList;
            }
            set {
                __ProblemLinkList = value;
                if (__ProblemLinkList != null)
                    __ProblemLinkList._DeserializeFixParents(this);
            }
        }
        
        public string ServiceType {
            get {
                if (_AltatecOpts.Filters.GetFilter == null)
                    return __ServiceType;
                else
                    return (string) _AltatecOpts.Filters.GetFilter(this, "ServiceType", __ServiceType);
            }
            set {
                var setTo = SetFilter(value, "ServiceType");
                if (setTo != null)
                    __ServiceType = (string) setTo;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string DispensingInterval {
            get {
                if (_AltatecOpts.Filters.GetFilter == null)
                    return __DispensingInterval;
                else
                    return (string) _AltatecOpts.Filters.GetFilter(this, "DispensingInterval", __DispensingInterval);
            }
            set {
                var setTo = SetFilter(value, "DispensingInterval");
                if (setTo != null)
                    __DispensingInterval = (string) setTo;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string RepeatIssueCount {
            get {
                if (_AltatecOpts.Filters.GetFilter == null)
                    return __RepeatIssueCount;
                else
                    return (string) _AltatecOpts.Filters.GetFilter(this, "RepeatIssueCount", __RepeatIssueCount);
            }
            set {
                var setTo = SetFilter(value, "RepeatIssueCount");
                if (setTo != null)
                    __RepeatIssueCount = (string) setTo;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string RepeatInterval {
            get {
                if (_AltatecOpts.Filters.GetFilter == null)
                    return __RepeatInterval;
                else
                    return (string) _AltatecOpts.Filters.GetFilter(this, "RepeatInterval", __RepeatInterval);
            }
            set {
                var setTo = SetFilter(value, "RepeatInterval");
                if (setTo != null)
                    __RepeatInterval = (string) setTo;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string ETPIssue {
            get {
                if (_AltatecOpts.Filters.GetFilter == null)
                    return __ETPIssue;
                else
                    return (string) _AltatecOpts.Filters.GetFilter(this, "ETPIssue", __ETPIssue);
            }
            set {
                var setTo = SetFilter(value, "ETPIssue");
                if (setTo != null)
                    __ETPIssue = (string) setTo;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string ContraceptiveIssue {
            get {
                if (_AltatecOpts.Filters.GetFilter == null)
                    return __ContraceptiveIssue;
                else
                    return (string) _AltatecOpts.Filters.GetFilter(this, "ContraceptiveIssue", __ContraceptiveIssue);
            }
            set {
                var setTo = SetFilter(value, "ContraceptiveIssue");
                if (setTo != null)
                    __ContraceptiveIssue = (string) setTo;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string PolicyId {
            get {
                if (_AltatecOpts.Filters.GetFilter == null)
                    return __PolicyId;
                else
                    return (string) _AltatecOpts.Filters.GetFilter(this, "PolicyId", __PolicyId);
            }
            set {
                var setTo = SetFilter(value, "PolicyId");
                if (setTo != null)
                    __PolicyId = (string) setTo;
            }
        }
        
        public override string Xml {
            get {
                return EmfXMLSerializer.ToXml(this, GetType());
            }
        }
        
        public static new MedicationType FromXml(string Xml) {
            var generatedObject = (MedicationType) EmfXMLSerializer.FromXml(Xml, typeof(MedicationType));
            generatedObject._DeserializeFixParents(null);
            return generatedObject;
        }
        
        public static new MedicationType FromXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            var generatedObject = (MedicationType) EmfXMLSerializer.FromXml(Xml, typeof(MedicationType));
            generatedObject._AltatecOpts = xmlOptions;
            generatedObject._DeserializeFixParents(null);
            return generatedObject;
        }
        
        public static MedicationType FromLegacyXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
          var generatedObject = new MedicationType(xmlOptions);
          EmfXMLSerializer.FromLegacyXml(Xml, generatedObject);
          return generatedObject;
        }
        
        public static MedicationType FromLegacyXml(string Xml) {
          var generatedObject = new MedicationType(true, false);
          EmfXMLSerializer.FromLegacyXml(Xml, generatedObject);
          return generatedObject;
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
        
        public MedicationType(Altatec.MessageFramework.Xml.IEmfXML parentObj) : base(parentObj) { 
            ClearAttributes();
            InitAttrs();
        }
        
        public MedicationType(Altatec.MessageFramework.Xml.EmfXmlOptions opts) : base(opts) { 
            ClearAttributes();
            InitAttrs();
        }
        
        public MedicationType() : base((IEmfXML) null) { 
            ClearAttributes();
            InitAttrs();
        }
        
        public MedicationType(bool DefaultCreate, bool DefaultAttributes) : base((IEmfXML) null) {
            _AltatecOpts.DefaultCreate = DefaultCreate;
            _AltatecOpts.DefaultAttributes = DefaultAttributes;
            ClearAttributes();
            InitAttrs();
        }
        
        public override void _DeserializeFixParents(IEmfXML parentObj) {
            // Fix parents
            base._DeserializeFixParents(parentObj);
            if (__DrugDelivery != null)
                __DrugDelivery._DeserializeFixParents(this);
            if (__AuthorisedUserID != null)
                __AuthorisedUserID._DeserializeFixParents(this);
            if (__OriginalAuthor != null)
                __OriginalAuthor._DeserializeFixParents(this);
            if (__Drug != null)
                __Drug._DeserializeFixParents(this);
            if (__ProblemLinkList != null)
                __ProblemLinkList._DeserializeFixParents(this);
            if (__ControlledDrug != null)
                __ControlledDrug._DeserializeFixParents(this);

            if (_AltatecOpts.Filters.SetFilter != null) {
                // Run SetFilter for all properties
                    if (PrescriptionTypeSpecified)
                        PrescriptionType = __PrescriptionType;
                    if (QuantitySpecified)
                        Quantity = __Quantity;
                    if (IssueMethodSpecified)
                        IssueMethod = __IssueMethod;
                    if (StatusSpecified)
                        Status = __Status;
                QuantityRepresentation = __QuantityRepresentation;
                PolicyId = __PolicyId;
                Advice = __Advice;
                AssignedDate = __AssignedDate;
                IssueCount = __IssueCount;
                Duration = __Duration;
                Template = __Template;
                DateLastIssue = __DateLastIssue;
                Dosage = __Dosage;
                ETPIssue = __ETPIssue;
                ContraceptiveIssue = __ContraceptiveIssue;
                RepeatIssueCount = __RepeatIssueCount;
                DrugSource = __DrugSource;
                ServiceType = __ServiceType;
                RxText = __RxText;
                PharmacyText = __PharmacyText;
                TemplateComponent = __TemplateComponent;
                RepeatInterval = __RepeatInterval;
                MixtureIndicator = __MixtureIndicator;
                RxReviewDate = __RxReviewDate;
                DateRxExpire = __DateRxExpire;
                QuantityUnits = __QuantityUnits;
                TemplateInstance = __TemplateInstance;
                DispensingInterval = __DispensingInterval;
                DoseAbbreviation = __DoseAbbreviation;
                AuthorisedIssue = __AuthorisedIssue;
            }
        }
        public bool QuantityRepresentation_IsDefined { get { return (__QuantityRepresentation != null); } }
        public bool PolicyId_IsDefined { get { return (__PolicyId != null); } }
        public bool Advice_IsDefined { get { return (__Advice != null); } }
        public bool DispensingInterval_IsDefined { get { return (__DispensingInterval != null); } }
        public bool IssueCount_IsDefined { get { return (__IssueCount != null); } }
        public bool Duration_IsDefined { get { return (__Duration != null); } }
        public bool Template_IsDefined { get { return (__Template != null); } }
        public bool AssignedDate_IsDefined { get { return (__AssignedDate != null); } }
        public bool Dosage_IsDefined { get { return (__Dosage != null); } }
        public bool Drug_IsDefined { get { 
            if (__Drug == null) return false;
            else if (__Drug != null) return ((IEmfXML) __Drug)._IsDefined();
            else return true;
        } }
        public bool ETPIssue_IsDefined { get { return (__ETPIssue != null); } }
        public bool ContraceptiveIssue_IsDefined { get { return (__ContraceptiveIssue != null); } }
        public bool RepeatIssueCount_IsDefined { get { return (__RepeatIssueCount != null); } }
        public bool AuthorisedUserID_IsDefined { get { 
            if (__AuthorisedUserID == null) return false;
            else if (__AuthorisedUserID != null) return ((IEmfXML) __AuthorisedUserID)._IsDefined();
            else return true;
        } }
        public bool ControlledDrug_IsDefined { get { 
            if (__ControlledDrug == null) return false;
            else if (__ControlledDrug != null) return ((IEmfXML) __ControlledDrug)._IsDefined();
            else return true;
        } }
        public bool DateLastIssue_IsDefined { get { return (__DateLastIssue != null); } }
        public bool ServiceType_IsDefined { get { return (__ServiceType != null); } }
        public bool RxText_IsDefined { get { return (__RxText != null); } }
        public bool PharmacyText_IsDefined { get { return (__PharmacyText != null); } }
        public bool OriginalAuthor_IsDefined { get { 
            if (__OriginalAuthor == null) return false;
            else if (__OriginalAuthor != null) return ((IEmfXML) __OriginalAuthor)._IsDefined();
            else return true;
        } }
        public bool TemplateComponent_IsDefined { get { return (__TemplateComponent != null); } }
        public bool ProblemLinkList_IsDefined { get { 
            if (__ProblemLinkList == null) return false;
            else if (__ProblemLinkList != null) return ((IEmfXML) __ProblemLinkList)._IsDefined();
            else return true;
        } }
        public bool RepeatInterval_IsDefined { get { return (__RepeatInterval != null); } }
        public bool MixtureIndicator_IsDefined { get { return (__MixtureIndicator != null); } }
        public bool RxReviewDate_IsDefined { get { return (__RxReviewDate != null); } }
        public bool DrugSource_IsDefined { get { return (__DrugSource != null); } }
        public bool DateRxExpire_IsDefined { get { return (__DateRxExpire != null); } }
        public bool QuantityUnits_IsDefined { get { return (__QuantityUnits != null); } }
        public bool DrugDelivery_IsDefined { get { 
            if (__DrugDelivery == null) return false;
            else if (__DrugDelivery != null) return ((IEmfXML) __DrugDelivery)._IsDefined();
            else return true;
        } }
        public bool TemplateInstance_IsDefined { get { return (__TemplateInstance != null); } }
        public bool DoseAbbreviation_IsDefined { get { return (__DoseAbbreviation != null); } }
        public bool AuthorisedIssue_IsDefined { get { return (__AuthorisedIssue != null); } }
    }
}
