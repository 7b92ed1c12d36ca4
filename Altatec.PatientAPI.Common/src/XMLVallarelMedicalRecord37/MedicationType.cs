namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37 {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.altatec.com/emisopen/MedicalRecord")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IssueType))]
    public class MedicationType : IdentType, Altatec.MessageFramework.Xml.IEmfXMLNameManglerHandler {
        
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
                if (_AltatecOpts.DefaultCreate)
                    if (__AuthorisedUserID == null)
                        __AuthorisedUserID = new IdentType(this);
                return __AuthorisedUserID;
            }
            set {
                __AuthorisedUserID = value;
                if (__AuthorisedUserID != null) __AuthorisedUserID._DeserializeFixParents(this);
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("OriginalAuthor", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public AuthorType OriginalAuthor {
            get {
                if (_AltatecOpts.DefaultCreate)
                    if (__OriginalAuthor == null)
                        __OriginalAuthor = new AuthorType(this);
                return __OriginalAuthor;
            }
            set {
                __OriginalAuthor = value;
                if (__OriginalAuthor != null) __OriginalAuthor._DeserializeFixParents(this);
            }
        }

        /// <remarks/>
        public string AssignedDate {
            get {
                if(_AltatecOpts.Filters.GetFilter == null) 
                    return __AssignedDate;
                else 
                    return (string)_AltatecOpts.Filters.GetFilter(this, "AssignedDate", __AssignedDate);
            }
            set { 
                var val = SetFilter(value, "AssignedDate"); 
                if(val != null) { 
                    __AssignedDate = (string)val; 
                } 
            }
        }

        /// <remarks/>
        public string DateLastIssue {
            get {
                if(_AltatecOpts.Filters.GetFilter == null) 
                    return __DateLastIssue;
                else 
                    return (string)_AltatecOpts.Filters.GetFilter(this, "DateLastIssue", __DateLastIssue);
            }
            set { 
                var val = SetFilter(value, "DateLastIssue"); 
                if(val != null) { 
                    __DateLastIssue = (string)val; 
                } 
            }
        }

        /// <remarks/>
        public MedicationTypeIssueMethod IssueMethod {
            get {
                if(_AltatecOpts.Filters.GetFilter == null) 
                    return __IssueMethod;
                else 
                    return (MedicationTypeIssueMethod)_AltatecOpts.Filters.GetFilter(this, "IssueMethod", __IssueMethod);
            }
            set {
                var val = SetFilter(value, "IssueMethod");
                if(val != null) {
                    __IssueMethod = (MedicationTypeIssueMethod)val;
                }
                IssueMethodSpecified = ! (val == null);
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnore]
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
                if(_AltatecOpts.Filters.GetFilter == null) 
                    return __DateRxExpire;
                else 
                    return (string)_AltatecOpts.Filters.GetFilter(this, "DateRxExpire", __DateRxExpire);
            }
            set { 
                var val = SetFilter(value, "DateRxExpire"); 
                if(val != null) { 
                    __DateRxExpire = (string)val; 
                } 
            }
        }

        /// <remarks/>
        public string DoseAbbreviation {
            get {
                if(_AltatecOpts.Filters.GetFilter == null) 
                    return __DoseAbbreviation;
                else 
                    return (string)_AltatecOpts.Filters.GetFilter(this, "DoseAbbreviation", __DoseAbbreviation);
            }
            set { 
                var val = SetFilter(value, "DoseAbbreviation"); 
                if(val != null) { 
                    __DoseAbbreviation = (string)val; 
                } 
            }
        }

        /// <remarks/>
        public string Dosage {
            get {
                if(_AltatecOpts.Filters.GetFilter == null) 
                    return __Dosage;
                else 
                    return (string)_AltatecOpts.Filters.GetFilter(this, "Dosage", __Dosage);
            }
            set { 
                var val = SetFilter(value, "Dosage"); 
                if(val != null) { 
                    __Dosage = (string)val; 
                } 
            }
        }

        /// <remarks/>
        public float Quantity {
            get {
                if(_AltatecOpts.Filters.GetFilter == null) 
                    return __Quantity;
                else 
                    return (float)_AltatecOpts.Filters.GetFilter(this, "Quantity", __Quantity);
            }
            set {
                var val = SetFilter(value, "Quantity");
                if(val != null) {
                    __Quantity = (float)val;
                }
                QuantitySpecified = ! (val == null);
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnore]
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
                if(_AltatecOpts.Filters.GetFilter == null) 
                    return __QuantityUnits;
                else 
                    return (string)_AltatecOpts.Filters.GetFilter(this, "QuantityUnits", __QuantityUnits);
            }
            set { 
                var val = SetFilter(value, "QuantityUnits"); 
                if(val != null) { 
                    __QuantityUnits = (string)val; 
                } 
            }
        }

        /// <remarks/>
        public string QuantityRepresentation {
            get {
                if(_AltatecOpts.Filters.GetFilter == null) 
                    return __QuantityRepresentation;
                else 
                    return (string)_AltatecOpts.Filters.GetFilter(this, "QuantityRepresentation", __QuantityRepresentation);
            }
            set { 
                var val = SetFilter(value, "QuantityRepresentation"); 
                if(val != null) { 
                    __QuantityRepresentation = (string)val; 
                } 
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string Duration {
            get {
                if(_AltatecOpts.Filters.GetFilter == null) 
                    return __Duration;
                else 
                    return (string)_AltatecOpts.Filters.GetFilter(this, "Duration", __Duration);
            }
            set { 
                var val = SetFilter(value, "Duration"); 
                if(val != null) { 
                    __Duration = (string)val; 
                } 
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string MixtureIndicator {
            get {
                if(_AltatecOpts.Filters.GetFilter == null) 
                    return __MixtureIndicator;
                else 
                    return (string)_AltatecOpts.Filters.GetFilter(this, "MixtureIndicator", __MixtureIndicator);
            }
            set { 
                var val = SetFilter(value, "MixtureIndicator"); 
                if(val != null) { 
                    __MixtureIndicator = (string)val; 
                } 
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Drug", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public MedicationTypeDrug Drug {
            get {
                if (_AltatecOpts.DefaultCreate)
                    if (__Drug == null)
                        __Drug = new MedicationTypeDrug(this);
                return __Drug;
            }
            set {
                __Drug = value;
                if (__Drug != null) __Drug._DeserializeFixParents(this);
            }
        }

        /// <remarks/>
        public MedicationTypePrescriptionType PrescriptionType {
            get {
                if(_AltatecOpts.Filters.GetFilter == null) 
                    return __PrescriptionType;
                else 
                    return (MedicationTypePrescriptionType)_AltatecOpts.Filters.GetFilter(this, "PrescriptionType", __PrescriptionType);
            }
            set {
                var val = SetFilter(value, "PrescriptionType");
                if(val != null) {
                    __PrescriptionType = (MedicationTypePrescriptionType)val;
                }
                PrescriptionTypeSpecified = ! (val == null);
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnore]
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
                if(_AltatecOpts.Filters.GetFilter == null) 
                    return __DrugSource;
                else 
                    return (string)_AltatecOpts.Filters.GetFilter(this, "DrugSource", __DrugSource);
            }
            set { 
                var val = SetFilter(value, "DrugSource"); 
                if(val != null) { 
                    __DrugSource = (string)val; 
                } 
            }
        }

        /// <remarks/>
        public string RxReviewDate {
            get {
                if(_AltatecOpts.Filters.GetFilter == null) 
                    return __RxReviewDate;
                else 
                    return (string)_AltatecOpts.Filters.GetFilter(this, "RxReviewDate", __RxReviewDate);
            }
            set { 
                var val = SetFilter(value, "RxReviewDate"); 
                if(val != null) { 
                    __RxReviewDate = (string)val; 
                } 
            }
        }

        /// <remarks/>
        public string PharmacyText {
            get {
                if(_AltatecOpts.Filters.GetFilter == null) 
                    return __PharmacyText;
                else 
                    return (string)_AltatecOpts.Filters.GetFilter(this, "PharmacyText", __PharmacyText);
            }
            set { 
                var val = SetFilter(value, "PharmacyText"); 
                if(val != null) { 
                    __PharmacyText = (string)val; 
                } 
            }
        }

        /// <remarks/>
        public string RxText {
            get {
                if(_AltatecOpts.Filters.GetFilter == null) 
                    return __RxText;
                else 
                    return (string)_AltatecOpts.Filters.GetFilter(this, "RxText", __RxText);
            }
            set { 
                var val = SetFilter(value, "RxText"); 
                if(val != null) { 
                    __RxText = (string)val; 
                } 
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string AuthorisedIssue {
            get {
                if(_AltatecOpts.Filters.GetFilter == null) 
                    return __AuthorisedIssue;
                else 
                    return (string)_AltatecOpts.Filters.GetFilter(this, "AuthorisedIssue", __AuthorisedIssue);
            }
            set { 
                var val = SetFilter(value, "AuthorisedIssue"); 
                if(val != null) { 
                    __AuthorisedIssue = (string)val; 
                } 
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string IssueCount {
            get {
                if(_AltatecOpts.Filters.GetFilter == null) 
                    return __IssueCount;
                else 
                    return (string)_AltatecOpts.Filters.GetFilter(this, "IssueCount", __IssueCount);
            }
            set { 
                var val = SetFilter(value, "IssueCount"); 
                if(val != null) { 
                    __IssueCount = (string)val; 
                } 
            }
        }

        /// <remarks/>
        public MedicationTypeStatus Status {
            get {
                if(_AltatecOpts.Filters.GetFilter == null) 
                    return __Status;
                else 
                    return (MedicationTypeStatus)_AltatecOpts.Filters.GetFilter(this, "Status", __Status);
            }
            set {
                var val = SetFilter(value, "Status");
                if(val != null) {
                    __Status = (MedicationTypeStatus)val;
                }
                StatusSpecified = ! (val == null);
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnore]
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
                if(_AltatecOpts.Filters.GetFilter == null) 
                    return __Advice;
                else 
                    return (string)_AltatecOpts.Filters.GetFilter(this, "Advice", __Advice);
            }
            set { 
                var val = SetFilter(value, "Advice"); 
                if(val != null) { 
                    __Advice = (string)val; 
                } 
            }
        }

        /// <remarks/>
        public string Template {
            get {
                if(_AltatecOpts.Filters.GetFilter == null) 
                    return __Template;
                else 
                    return (string)_AltatecOpts.Filters.GetFilter(this, "Template", __Template);
            }
            set { 
                var val = SetFilter(value, "Template"); 
                if(val != null) { 
                    __Template = (string)val; 
                } 
            }
        }

        /// <remarks/>
        public string TemplateComponent {
            get {
                if(_AltatecOpts.Filters.GetFilter == null) 
                    return __TemplateComponent;
                else 
                    return (string)_AltatecOpts.Filters.GetFilter(this, "TemplateComponent", __TemplateComponent);
            }
            set { 
                var val = SetFilter(value, "TemplateComponent"); 
                if(val != null) { 
                    __TemplateComponent = (string)val; 
                } 
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string TemplateInstance {
            get {
                if(_AltatecOpts.Filters.GetFilter == null) 
                    return __TemplateInstance;
                else 
                    return (string)_AltatecOpts.Filters.GetFilter(this, "TemplateInstance", __TemplateInstance);
            }
            set { 
                var val = SetFilter(value, "TemplateInstance"); 
                if(val != null) { 
                    __TemplateInstance = (string)val; 
                } 
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("DrugDelivery", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public DrugDeliveryType DrugDelivery {
            get {
                if (_AltatecOpts.DefaultCreate)
                    if (__DrugDelivery == null)
                        __DrugDelivery = new DrugDeliveryType(this);
                return __DrugDelivery;
            }
            set {
                __DrugDelivery = value;
                if (__DrugDelivery != null) __DrugDelivery._DeserializeFixParents(this);
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ControlledDrug", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public ControlledDrugInfoType ControlledDrug {
            get {
                if (_AltatecOpts.DefaultCreate)
                    if (__ControlledDrug == null)
                        __ControlledDrug = new ControlledDrugInfoType(this);
                return __ControlledDrug;
            }
            set {
                __ControlledDrug = value;
                if (__ControlledDrug != null) __ControlledDrug._DeserializeFixParents(this);
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("Link", IsNullable=false)]
        [System.Xml.Serialization.XmlArray("ProblemLinkList")]
        public LinkType[] _ProblemLinkList {
            get {
                return LinkTypeCollection.ToArray(__ProblemLinkList);
            }
            set {
                __ProblemLinkList = LinkTypeCollection.FromArray(value);
                if (__ProblemLinkList != null) __ProblemLinkList._DeserializeFixParents(this);
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnore]
        public LinkTypeCollection ProblemLinkList {
            get {
                if (__ProblemLinkList == null) __ProblemLinkList = new LinkTypeCollection(this);
                return __ProblemLinkList;
            }
            set {
                __ProblemLinkList = value;
                if (__ProblemLinkList != null) __ProblemLinkList._DeserializeFixParents(this);
            }
        }
        
        /// <summary>Serialize object to an instance document</summary>
        public override string Xml {
            get {
  return Altatec.MessageFramework.Xml.EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }

        /// <summary>Create object from an instance document</summary>
        public static MedicationType FromXml(string Xml) {
  var ret = (MedicationType)Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml,typeof(MedicationType));
  ret._DeserializeFixParents(null);
  return ret;
        }

        /// <summary>Create object from an instance document</summary>
        public static MedicationType FromXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
var ret = (MedicationType)Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml,typeof(MedicationType));
  ret._AltatecOpts = xmlOptions;
  ret._DeserializeFixParents(null);
  return ret;
        }

        /// <summary>Create object from a legacy instance document</summary>
        public static MedicationType FromLegacyXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
var ret = new MedicationType(xmlOptions);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml,ret);
  return ret;
        }
        
        /// <summary>Create object from a legacy instance document</summary>
        public static MedicationType FromLegacyXml(string Xml) {
  var ret = new MedicationType(true,false);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml,ret);
  return ret;
        }

        /// <remarks/>
        public override void InitAttrs() {base.InitAttrs();
         }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnore]
        public string IssueMethodStringRep {
            get { return	Altatec.MessageFramework.Xml.EmfEnum.XMLString(IssueMethod);
            }
            set { IssueMethod = (MedicationTypeIssueMethod)Altatec.MessageFramework.Xml.EmfEnum.Parse(typeof(MedicationTypeIssueMethod),value); }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnore]
        public string PrescriptionTypeStringRep {
            get { return	Altatec.MessageFramework.Xml.EmfEnum.XMLString(PrescriptionType);
            }
            set { PrescriptionType = (MedicationTypePrescriptionType)Altatec.MessageFramework.Xml.EmfEnum.Parse(typeof(MedicationTypePrescriptionType),value); }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnore]
        public string StatusStringRep {
            get { return	Altatec.MessageFramework.Xml.EmfEnum.XMLString(Status);
            }
            set { Status = (MedicationTypeStatus)Altatec.MessageFramework.Xml.EmfEnum.Parse(typeof(MedicationTypeStatus),value); }
        }

        /// <remarks/>
        public override void ClearAttributes() { base.ClearAttributes();IssueMethodSpecified=false;QuantitySpecified=false;PrescriptionTypeSpecified=false;StatusSpecified=false;}

        /// <remarks/>
        public MedicationType(Altatec.MessageFramework.Xml.IEmfXML parentObj) : base(parentObj) {
            this.ClearAttributes(); this.InitAttrs();
        }

        /// <remarks/>
        public MedicationType(Altatec.MessageFramework.Xml.EmfXmlOptions opts) : base(opts) {
            this.ClearAttributes(); this.InitAttrs();
        }

        /// <remarks/>
        public MedicationType():base((Altatec.MessageFramework.Xml.IEmfXML)null) {
            this.ClearAttributes(); this.InitAttrs();
        }

        /// <remarks/>
        public MedicationType(bool DefaultCreate,bool DefaultAttributes):base((Altatec.MessageFramework.Xml.IEmfXML)null) {
            _AltatecOpts.DefaultCreate = DefaultCreate;
            _AltatecOpts.DefaultAttributes = DefaultAttributes;
            this.ClearAttributes();
            this.InitAttrs();
        }

        /// <remarks/>
        public override void _DeserializeFixParents(Altatec.MessageFramework.Xml.IEmfXML parentObj) {
            base._DeserializeFixParents(parentObj);
            if(__Drug != null) __Drug._DeserializeFixParents(this);
            if(__ControlledDrug != null) __ControlledDrug._DeserializeFixParents(this);
            if(__OriginalAuthor != null) __OriginalAuthor._DeserializeFixParents(this);
            if(__ProblemLinkList != null) __ProblemLinkList._DeserializeFixParents(this);
            if(__AuthorisedUserID != null) __AuthorisedUserID._DeserializeFixParents(this);
            if(__DrugDelivery != null) __DrugDelivery._DeserializeFixParents(this);
            if(_AltatecOpts.Filters.SetFilter!=null) {
            if(StatusSpecified) { this.Status = __Status; }if(IssueMethodSpecified) { this.IssueMethod = __IssueMethod; }if(QuantitySpecified) { this.Quantity = __Quantity; }if(PrescriptionTypeSpecified) { this.PrescriptionType = __PrescriptionType; } this.Template = __Template;this.Dosage = __Dosage;this.TemplateInstance = __TemplateInstance;this.PharmacyText = __PharmacyText;this.DateRxExpire = __DateRxExpire;this.AssignedDate = __AssignedDate;this.AuthorisedIssue = __AuthorisedIssue;this.MixtureIndicator = __MixtureIndicator;this.DrugSource = __DrugSource;this.Duration = __Duration;this.RxText = __RxText;this.RxReviewDate = __RxReviewDate;this.DateLastIssue = __DateLastIssue;this.Advice = __Advice;this.QuantityRepresentation = __QuantityRepresentation;this.QuantityUnits = __QuantityUnits;this.TemplateComponent = __TemplateComponent;this.IssueCount = __IssueCount;this.DoseAbbreviation = __DoseAbbreviation;
            }
            }
        /// <remarks/>
        public bool RxText_IsDefined {
            get { if(__RxText == null) {return false;} else return true;
            }
        }
        /// <remarks/>
        public bool OriginalAuthor_IsDefined {
            get { if(__OriginalAuthor == null) {return false;} else if(__OriginalAuthor != null) return __OriginalAuthor._IsDefined();
            else return true;
            }
        }
        /// <remarks/>
        public bool QuantityRepresentation_IsDefined {
            get { if(__QuantityRepresentation == null) {return false;} else return true;
            }
        }
        /// <remarks/>
        public bool ProblemLinkList_IsDefined {
            get { if(__ProblemLinkList == null) {return false;} else if(__ProblemLinkList != null) return __ProblemLinkList._IsDefined();
            else return true;
            }
        }
        /// <remarks/>
        public bool Duration_IsDefined {
            get { if(__Duration == null) {return false;} else return true;
            }
        }
        /// <remarks/>
        public bool AuthorisedIssue_IsDefined {
            get { if(__AuthorisedIssue == null) {return false;} else return true;
            }
        }
        /// <remarks/>
        public bool TemplateInstance_IsDefined {
            get { if(__TemplateInstance == null) {return false;} else return true;
            }
        }
        /// <remarks/>
        public bool DateLastIssue_IsDefined {
            get { if(__DateLastIssue == null) {return false;} else return true;
            }
        }
        /// <remarks/>
        public bool TemplateComponent_IsDefined {
            get { if(__TemplateComponent == null) {return false;} else return true;
            }
        }
        /// <remarks/>
        public bool Template_IsDefined {
            get { if(__Template == null) {return false;} else return true;
            }
        }
        /// <remarks/>
        public bool AssignedDate_IsDefined {
            get { if(__AssignedDate == null) {return false;} else return true;
            }
        }
        /// <remarks/>
        public bool AuthorisedUserID_IsDefined {
            get { if(__AuthorisedUserID == null) {return false;} else if(__AuthorisedUserID != null) return __AuthorisedUserID._IsDefined();
            else return true;
            }
        }
        /// <remarks/>
        public bool ControlledDrug_IsDefined {
            get { if(__ControlledDrug == null) {return false;} else if(__ControlledDrug != null) return __ControlledDrug._IsDefined();
            else return true;
            }
        }
        /// <remarks/>
        public bool Dosage_IsDefined {
            get { if(__Dosage == null) {return false;} else return true;
            }
        }
        /// <remarks/>
        public bool DrugSource_IsDefined {
            get { if(__DrugSource == null) {return false;} else return true;
            }
        }
        /// <remarks/>
        public bool Advice_IsDefined {
            get { if(__Advice == null) {return false;} else return true;
            }
        }
        /// <remarks/>
        public bool DoseAbbreviation_IsDefined {
            get { if(__DoseAbbreviation == null) {return false;} else return true;
            }
        }
        /// <remarks/>
        public bool PharmacyText_IsDefined {
            get { if(__PharmacyText == null) {return false;} else return true;
            }
        }
        /// <remarks/>
        public bool DrugDelivery_IsDefined {
            get { if(__DrugDelivery == null) {return false;} else if(__DrugDelivery != null) return __DrugDelivery._IsDefined();
            else return true;
            }
        }
        /// <remarks/>
        public bool Drug_IsDefined {
            get { if(__Drug == null) {return false;} else if(__Drug != null) return __Drug._IsDefined();
            else return true;
            }
        }
        /// <remarks/>
        public bool QuantityUnits_IsDefined {
            get { if(__QuantityUnits == null) {return false;} else return true;
            }
        }
        /// <remarks/>
        public bool RxReviewDate_IsDefined {
            get { if(__RxReviewDate == null) {return false;} else return true;
            }
        }
        /// <remarks/>
        public bool DateRxExpire_IsDefined {
            get { if(__DateRxExpire == null) {return false;} else return true;
            }
        }
        /// <remarks/>
        public bool MixtureIndicator_IsDefined {
            get { if(__MixtureIndicator == null) {return false;} else return true;
            }
        }
        /// <remarks/>
        public bool IssueCount_IsDefined {
            get { if(__IssueCount == null) {return false;} else return true;
            }
        }        
        /// <remarks/>
        public string _NameMangled(string elementName)
        { if(elementName=="Link") { return "ProblemLinkList"; } else return null; }
    }

}
