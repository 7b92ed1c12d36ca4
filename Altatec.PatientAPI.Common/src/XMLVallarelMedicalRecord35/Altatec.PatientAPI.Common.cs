namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35 {
    
    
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
        
        [System.Xml.Serialization.XmlElementAttribute("AuthorisedUserID", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        /// <remarks>
        ///  <para>e.g. &lt;AuthorisedUserID&gt;...&lt;/AuthorisedUserID&gt;</para>
        /// </remarks>
        public IdentType AuthorisedUserID {
            get {
                if (_AltatecOpts.DefaultCreate) {
                    if ((this.__AuthorisedUserID == null)) {
                        this.__AuthorisedUserID = new IdentType(this);
                    }
                }
                return this.__AuthorisedUserID;
            }
            set {
                this.__AuthorisedUserID = value;
                if ((this.__AuthorisedUserID != null)) {
                    this.__AuthorisedUserID._DeserializeFixParents(this);
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("OriginalAuthor", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        /// <remarks>
        ///  <para>e.g. &lt;OriginalAuthor&gt;...&lt;/OriginalAuthor&gt;</para>
        /// </remarks>
        public AuthorType OriginalAuthor {
            get {
                if (_AltatecOpts.DefaultCreate) {
                    if ((this.__OriginalAuthor == null)) {
                        this.__OriginalAuthor = new AuthorType(this);
                    }
                }
                return this.__OriginalAuthor;
            }
            set {
                this.__OriginalAuthor = value;
                if ((this.__OriginalAuthor != null)) {
                    this.__OriginalAuthor._DeserializeFixParents(this);
                }
            }
        }
        
        /// <remarks>
        ///  <para><c>&lt;AssignedDate&gt;...&lt;/AssignedDate&gt;</c> element.</para>
        /// </remarks>
        public string AssignedDate {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__AssignedDate;
                }
                else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "AssignedDate", this.__AssignedDate)));
                }
            }
            set {
                object v2;
                v2 = this.SetFilter(value, "AssignedDate");
                if ((v2 != null)) {
                    this.__AssignedDate = ((string)(v2));
                }
            }
        }
        
        /// <remarks>
        ///  <para><c>&lt;DateLastIssue&gt;...&lt;/DateLastIssue&gt;</c> element.</para>
        /// </remarks>
        public string DateLastIssue {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__DateLastIssue;
                }
                else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "DateLastIssue", this.__DateLastIssue)));
                }
            }
            set {
                object v2;
                v2 = this.SetFilter(value, "DateLastIssue");
                if ((v2 != null)) {
                    this.__DateLastIssue = ((string)(v2));
                }
            }
        }
        
        /// <remarks>
        ///  <para><c>&lt;IssueMethod&gt;...&lt;/IssueMethod&gt;</c> element.</para>
        /// </remarks>
        public MedicationTypeIssueMethod IssueMethod {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__IssueMethod;
                }
                else {
                    return ((MedicationTypeIssueMethod)(this._AltatecOpts.Filters.GetFilter(this, "IssueMethod", this.__IssueMethod)));
                }
            }
            set {
                object v2;
                v2 = this.SetFilter(value, "IssueMethod");
                if ((v2 != null)) {
                    this.__IssueMethod = ((MedicationTypeIssueMethod)(v2));
                }
                this.IssueMethodSpecified = (!(v2 == null));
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
        
        /// <remarks>
        ///  <para><c>&lt;DateRxExpire&gt;...&lt;/DateRxExpire&gt;</c> element.</para>
        /// </remarks>
        public string DateRxExpire {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__DateRxExpire;
                }
                else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "DateRxExpire", this.__DateRxExpire)));
                }
            }
            set {
                object v2;
                v2 = this.SetFilter(value, "DateRxExpire");
                if ((v2 != null)) {
                    this.__DateRxExpire = ((string)(v2));
                }
            }
        }
        
        /// <remarks>
        ///  <para><c>&lt;DoseAbbreviation&gt;...&lt;/DoseAbbreviation&gt;</c> element.</para>
        /// </remarks>
        public string DoseAbbreviation {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__DoseAbbreviation;
                }
                else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "DoseAbbreviation", this.__DoseAbbreviation)));
                }
            }
            set {
                object v2;
                v2 = this.SetFilter(value, "DoseAbbreviation");
                if ((v2 != null)) {
                    this.__DoseAbbreviation = ((string)(v2));
                }
            }
        }
        
        /// <remarks>
        ///  <para><c>&lt;Dosage&gt;...&lt;/Dosage&gt;</c> element.</para>
        /// </remarks>
        public string Dosage {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__Dosage;
                }
                else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "Dosage", this.__Dosage)));
                }
            }
            set {
                object v2;
                v2 = this.SetFilter(value, "Dosage");
                if ((v2 != null)) {
                    this.__Dosage = ((string)(v2));
                }
            }
        }
        
        /// <remarks>
        ///  <para><c>&lt;Quantity&gt;...&lt;/Quantity&gt;</c> element.</para>
        /// </remarks>
        public float Quantity {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__Quantity;
                }
                else {
                    return ((float)(this._AltatecOpts.Filters.GetFilter(this, "Quantity", this.__Quantity)));
                }
            }
            set {
                object v2;
                v2 = this.SetFilter(value, "Quantity");
                if ((v2 != null)) {
                    this.__Quantity = ((float)(v2));
                }
                this.QuantitySpecified = (!(v2 == null));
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
        
        /// <remarks>
        ///  <para><c>&lt;QuantityUnits&gt;...&lt;/QuantityUnits&gt;</c> element.</para>
        /// </remarks>
        public string QuantityUnits {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__QuantityUnits;
                }
                else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "QuantityUnits", this.__QuantityUnits)));
                }
            }
            set {
                object v2;
                v2 = this.SetFilter(value, "QuantityUnits");
                if ((v2 != null)) {
                    this.__QuantityUnits = ((string)(v2));
                }
            }
        }
        
        /// <remarks>
        ///  <para><c>&lt;QuantityRepresentation&gt;...&lt;/QuantityRepresentation&gt;</c> element.</para>
        /// </remarks>
        public string QuantityRepresentation {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__QuantityRepresentation;
                }
                else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "QuantityRepresentation", this.__QuantityRepresentation)));
                }
            }
            set {
                object v2;
                v2 = this.SetFilter(value, "QuantityRepresentation");
                if ((v2 != null)) {
                    this.__QuantityRepresentation = ((string)(v2));
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        /// <remarks>
        ///  <para>e.g. &lt;Duration&gt;...&lt;/Duration&gt;</para>
        /// </remarks>
        public string Duration {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__Duration;
                }
                else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "Duration", this.__Duration)));
                }
            }
            set {
                object v2;
                v2 = this.SetFilter(value, "Duration");
                if ((v2 != null)) {
                    this.__Duration = ((string)(v2));
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        /// <remarks>
        ///  <para>e.g. &lt;MixtureIndicator&gt;...&lt;/MixtureIndicator&gt;</para>
        /// </remarks>
        public string MixtureIndicator {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__MixtureIndicator;
                }
                else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "MixtureIndicator", this.__MixtureIndicator)));
                }
            }
            set {
                object v2;
                v2 = this.SetFilter(value, "MixtureIndicator");
                if ((v2 != null)) {
                    this.__MixtureIndicator = ((string)(v2));
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Drug", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        /// <remarks>
        ///  <para>e.g. &lt;Drug&gt;...&lt;/Drug&gt;</para>
        /// </remarks>
        public MedicationTypeDrug Drug {
            get {
                if (_AltatecOpts.DefaultCreate) {
                    if ((this.__Drug == null)) {
                        this.__Drug = new MedicationTypeDrug(this);
                    }
                }
                return this.__Drug;
            }
            set {
                this.__Drug = value;
                if ((this.__Drug != null)) {
                    this.__Drug._DeserializeFixParents(this);
                }
            }
        }
        
        /// <remarks>
        ///  <para><c>&lt;PrescriptionType&gt;...&lt;/PrescriptionType&gt;</c> element.</para>
        /// </remarks>
        public MedicationTypePrescriptionType PrescriptionType {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__PrescriptionType;
                }
                else {
                    return ((MedicationTypePrescriptionType)(this._AltatecOpts.Filters.GetFilter(this, "PrescriptionType", this.__PrescriptionType)));
                }
            }
            set {
                object v2;
                v2 = this.SetFilter(value, "PrescriptionType");
                if ((v2 != null)) {
                    this.__PrescriptionType = ((MedicationTypePrescriptionType)(v2));
                }
                this.PrescriptionTypeSpecified = (!(v2 == null));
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
        
        /// <remarks>
        ///  <para><c>&lt;DrugSource&gt;...&lt;/DrugSource&gt;</c> element.</para>
        /// </remarks>
        public string DrugSource {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__DrugSource;
                }
                else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "DrugSource", this.__DrugSource)));
                }
            }
            set {
                object v2;
                v2 = this.SetFilter(value, "DrugSource");
                if ((v2 != null)) {
                    this.__DrugSource = ((string)(v2));
                }
            }
        }
        
        /// <remarks>
        ///  <para><c>&lt;RxReviewDate&gt;...&lt;/RxReviewDate&gt;</c> element.</para>
        /// </remarks>
        public string RxReviewDate {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__RxReviewDate;
                }
                else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "RxReviewDate", this.__RxReviewDate)));
                }
            }
            set {
                object v2;
                v2 = this.SetFilter(value, "RxReviewDate");
                if ((v2 != null)) {
                    this.__RxReviewDate = ((string)(v2));
                }
            }
        }
        
        /// <remarks>
        ///  <para><c>&lt;PharmacyText&gt;...&lt;/PharmacyText&gt;</c> element.</para>
        /// </remarks>
        public string PharmacyText {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__PharmacyText;
                }
                else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "PharmacyText", this.__PharmacyText)));
                }
            }
            set {
                object v2;
                v2 = this.SetFilter(value, "PharmacyText");
                if ((v2 != null)) {
                    this.__PharmacyText = ((string)(v2));
                }
            }
        }
        
        /// <remarks>
        ///  <para><c>&lt;RxText&gt;...&lt;/RxText&gt;</c> element.</para>
        /// </remarks>
        public string RxText {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__RxText;
                }
                else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "RxText", this.__RxText)));
                }
            }
            set {
                object v2;
                v2 = this.SetFilter(value, "RxText");
                if ((v2 != null)) {
                    this.__RxText = ((string)(v2));
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        /// <remarks>
        ///  <para>e.g. &lt;AuthorisedIssue&gt;...&lt;/AuthorisedIssue&gt;</para>
        /// </remarks>
        public string AuthorisedIssue {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__AuthorisedIssue;
                }
                else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "AuthorisedIssue", this.__AuthorisedIssue)));
                }
            }
            set {
                object v2;
                v2 = this.SetFilter(value, "AuthorisedIssue");
                if ((v2 != null)) {
                    this.__AuthorisedIssue = ((string)(v2));
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        /// <remarks>
        ///  <para>e.g. &lt;IssueCount&gt;...&lt;/IssueCount&gt;</para>
        /// </remarks>
        public string IssueCount {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__IssueCount;
                }
                else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "IssueCount", this.__IssueCount)));
                }
            }
            set {
                object v2;
                v2 = this.SetFilter(value, "IssueCount");
                if ((v2 != null)) {
                    this.__IssueCount = ((string)(v2));
                }
            }
        }
        
        /// <remarks>
        ///  <para><c>&lt;Status&gt;...&lt;/Status&gt;</c> element.</para>
        /// </remarks>
        public MedicationTypeStatus Status {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__Status;
                }
                else {
                    return ((MedicationTypeStatus)(this._AltatecOpts.Filters.GetFilter(this, "Status", this.__Status)));
                }
            }
            set {
                object v2;
                v2 = this.SetFilter(value, "Status");
                if ((v2 != null)) {
                    this.__Status = ((MedicationTypeStatus)(v2));
                }
                this.StatusSpecified = (!(v2 == null));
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
        
        /// <remarks>
        ///  <para><c>&lt;Advice&gt;...&lt;/Advice&gt;</c> element.</para>
        /// </remarks>
        public string Advice {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__Advice;
                }
                else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "Advice", this.__Advice)));
                }
            }
            set {
                object v2;
                v2 = this.SetFilter(value, "Advice");
                if ((v2 != null)) {
                    this.__Advice = ((string)(v2));
                }
            }
        }
        
        /// <remarks>
        ///  <para><c>&lt;Template&gt;...&lt;/Template&gt;</c> element.</para>
        /// </remarks>
        public string Template {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__Template;
                }
                else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "Template", this.__Template)));
                }
            }
            set {
                object v2;
                v2 = this.SetFilter(value, "Template");
                if ((v2 != null)) {
                    this.__Template = ((string)(v2));
                }
            }
        }
        
        /// <remarks>
        ///  <para><c>&lt;TemplateComponent&gt;...&lt;/TemplateComponent&gt;</c> element.</para>
        /// </remarks>
        public string TemplateComponent {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__TemplateComponent;
                }
                else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "TemplateComponent", this.__TemplateComponent)));
                }
            }
            set {
                object v2;
                v2 = this.SetFilter(value, "TemplateComponent");
                if ((v2 != null)) {
                    this.__TemplateComponent = ((string)(v2));
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        /// <remarks>
        ///  <para>e.g. &lt;TemplateInstance&gt;...&lt;/TemplateInstance&gt;</para>
        /// </remarks>
        public string TemplateInstance {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__TemplateInstance;
                }
                else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "TemplateInstance", this.__TemplateInstance)));
                }
            }
            set {
                object v2;
                v2 = this.SetFilter(value, "TemplateInstance");
                if ((v2 != null)) {
                    this.__TemplateInstance = ((string)(v2));
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("DrugDelivery", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        /// <remarks>
        ///  <para>e.g. &lt;DrugDelivery&gt;...&lt;/DrugDelivery&gt;</para>
        /// </remarks>
        public DrugDeliveryType DrugDelivery {
            get {
                if (_AltatecOpts.DefaultCreate) {
                    if ((this.__DrugDelivery == null)) {
                        this.__DrugDelivery = new DrugDeliveryType(this);
                    }
                }
                return this.__DrugDelivery;
            }
            set {
                this.__DrugDelivery = value;
                if ((this.__DrugDelivery != null)) {
                    this.__DrugDelivery._DeserializeFixParents(this);
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ControlledDrug", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        /// <remarks>
        ///  <para>e.g. &lt;ControlledDrug&gt;...&lt;/ControlledDrug&gt;</para>
        /// </remarks>
        public ControlledDrugInfoType ControlledDrug {
            get {
                if (_AltatecOpts.DefaultCreate) {
                    if ((this.__ControlledDrug == null)) {
                        this.__ControlledDrug = new ControlledDrugInfoType(this);
                    }
                }
                return this.__ControlledDrug;
            }
            set {
                this.__ControlledDrug = value;
                if ((this.__ControlledDrug != null)) {
                    this.__ControlledDrug._DeserializeFixParents(this);
                }
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute("ProblemLinkList")]
        [System.Xml.Serialization.XmlArrayItemAttribute("Link", IsNullable=false)]
        public LinkType[] _ProblemLinkList {
            get {
                return LinkTypeCollection.ToArray(this.__ProblemLinkList);
            }
            set {
                this.__ProblemLinkList = LinkTypeCollection.FromArray(value);
                if ((this.__ProblemLinkList != null)) {
                    this.__ProblemLinkList._DeserializeFixParents(this);
                }
            }
        }
        
        /// <remarks>
        ///  <para><c>&lt;ProblemLinkList&gt;...&lt;/ProblemLinkList&gt;</c> element.</para>
        ///  <para>Typed to be a collection using the <see cref="Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35.LinkTypeCollection">LinkTypeCollection</see> class.</para>
        /// </remarks>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public LinkTypeCollection ProblemLinkList {
            get {
                if ((this.__ProblemLinkList == null)) {
                    this.__ProblemLinkList = new LinkTypeCollection(this);
                }
                return this.__ProblemLinkList;
            }
            set {
                this.__ProblemLinkList = value;
                if ((this.__ProblemLinkList != null)) {
                    this.__ProblemLinkList._DeserializeFixParents(this);
                }
            }
        }
        
        public override string Xml {
            get {
                return Altatec.MessageFramework.Xml.EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }
        
        /// <summary>
        ///  Deserializes an XML string into a <see cref="Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35.MedicationType">MedicationType</see>.
        /// </summary>
        /// <param name="Xml">The string object that contains XML to convert into a <see cref="Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35.MedicationType">MedicationType</see>.</param>
        /// <returns>The new <see cref="Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35.MedicationType">MedicationType</see>.</returns>
        public static  MedicationType FromXml(string Xml) {
            MedicationType E;
            E = ((MedicationType)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(MedicationType))));
            E._DeserializeFixParents(((Altatec.MessageFramework.Xml.IEmfXML)(null)));
            return E;
        }
        
        /// <summary>
        ///  Deserializes an XML string into a <see cref="Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35.MedicationType">MedicationType</see> using the specified <see cref="Altatec.MessageFramework.Xml.EmfXmlOptions">Altatec.MessageFramework.Xml.EmfXmlOptions</see> object.
        /// </summary>
        /// <param name="Xml">The string object that contains XML to convert into a <see cref="Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35.MedicationType">MedicationType</see>.</param>
        /// <param name="xmlOptions">The <see cref="Altatec.MessageFramework.Xml.EmfXmlOptions">EmfXmlOptions</see> object to control serialization settings.</param>
        /// <returns>The new <see cref="Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35.MedicationType">MedicationType</see>.</returns>
        public static  MedicationType FromXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            MedicationType E;
            E = ((MedicationType)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(MedicationType))));
            E._AltatecOpts = xmlOptions;
            E._DeserializeFixParents(((Altatec.MessageFramework.Xml.IEmfXML)(null)));
            return E;
        }
        
        /// <summary>
        ///  Deserializes legacy XML (usually from in message values) into a <see cref="Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35.MedicationType">MedicationType</see> instance using the given xmlOptions.
        /// </summary>
        /// <param name="Xml">The XML string to convert into an instance of <see cref="Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35.MedicationType">MedicationType</see>.</param>
        /// <param name="xmlOptions">The options to apply when converting the XML Object.</param>
        /// <returns>An XML Object of type <see cref="Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35.MedicationType">MedicationType</see>.</returns>
        public static  MedicationType FromLegacyXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            MedicationType E;
            E = new MedicationType(xmlOptions);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, E);
            return E;
        }
        
        /// <summary>
        ///  Deserializes legacy XML (usually from in message values) into a <see cref="Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35.MedicationType">MedicationType</see> instance using Sync Defaults.
        /// </summary>
        /// <param name="Xml">The XML string to convert into an instance of <see cref="Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35.MedicationType">MedicationType</see>.</param>
        /// <returns>An XML Object of type <see cref="Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35.MedicationType">MedicationType</see>.</returns>
        public static  MedicationType FromLegacyXml(string Xml) {
            MedicationType E;
            E = new MedicationType(true, false);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, E);
            return E;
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
        
        /// <summary>
        ///  Creates a new instance of MedicationType class, specifying its parent ALTATEC XML Object
        /// </summary>
        /// <param name="parentObj">The parent XML Object.</param>
        public MedicationType(Altatec.MessageFramework.Xml.IEmfXML parentObj) : 
                base(parentObj) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        /// <summary>
        ///  Creates a new instance of MedicationType class, specifying a EmfXmlOptions class to use.
        /// </summary>
        /// <param name="opts">The Emf Xml Options object</param>
        public MedicationType(Altatec.MessageFramework.Xml.EmfXmlOptions opts) : 
                base(opts) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        /// <summary>
        ///  Creates a new instance of MedicationType class using default XML serialization options settings.
        /// </summary>
        public MedicationType() : 
                base(((Altatec.MessageFramework.Xml.IEmfXML)(null))) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        /// <summary>
        ///  Creates a new instance of MedicationType class using default XML serialization options and specifies given options
        /// </summary>
        /// <param name="DefaultCreate">The boolean value indicating whether to default defined the XML Object</param>
        /// <param name="DefaultAttributes">The boolean value determining if attributes should be defined</param>
        public MedicationType(bool DefaultCreate, bool DefaultAttributes) : 
                base(((Altatec.MessageFramework.Xml.IEmfXML)(null))) {
            this._AltatecOpts.DefaultCreate = DefaultCreate;
            this._AltatecOpts.DefaultAttributes = DefaultAttributes;
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        /// <summary>
        ///  XML Serializers call this to fix up parent references (This is mainly supposed to be a internal ALTATEC Object.)
        /// </summary>
        /// <param name="parentObj">The parent XML Object.</param>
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
        
        /// <summary>
        ///  Determines if QuantityRepresentation instance child is not null.
        /// </summary>
        /// <value>Returns a boolean to determine if QuantityRepresentation is not NULL.</value>
        public bool QuantityRepresentation_IsDefined {
            get {
                return (!(this.__QuantityRepresentation == null));
            }
        }
        
        /// <summary>
        ///  Determines if Advice instance child is not null.
        /// </summary>
        /// <value>Returns a boolean to determine if Advice is not NULL.</value>
        public bool Advice_IsDefined {
            get {
                return (!(this.__Advice == null));
            }
        }
        
        /// <summary>
        ///  Determines if AssignedDate instance child is not null.
        /// </summary>
        /// <value>Returns a boolean to determine if AssignedDate is not NULL.</value>
        public bool AssignedDate_IsDefined {
            get {
                return (!(this.__AssignedDate == null));
            }
        }
        
        /// <summary>
        ///  Determines if Duration instance child is not null.
        /// </summary>
        /// <value>Returns a boolean to determine if Duration is not NULL.</value>
        public bool Duration_IsDefined {
            get {
                return (!(this.__Duration == null));
            }
        }
        
        /// <summary>
        ///  Determines if Template instance child is not null.
        /// </summary>
        /// <value>Returns a boolean to determine if Template is not NULL.</value>
        public bool Template_IsDefined {
            get {
                return (!(this.__Template == null));
            }
        }
        
        /// <summary>
        ///  Determines if Dosage instance child is not null.
        /// </summary>
        /// <value>Returns a boolean to determine if Dosage is not NULL.</value>
        public bool Dosage_IsDefined {
            get {
                return (!(this.__Dosage == null));
            }
        }
        
        /// <summary>
        ///  Determines if PharmacyText instance child is not null.
        /// </summary>
        /// <value>Returns a boolean to determine if PharmacyText is not NULL.</value>
        public bool PharmacyText_IsDefined {
            get {
                return (!(this.__PharmacyText == null));
            }
        }
        
        /// <summary>
        ///  Determines if Drug instance child is not null.
        /// </summary>
        /// <value>Returns a boolean to determine if Drug is not NULL.</value>
        public bool Drug_IsDefined {
            get {
                if ((this.__Drug == null)) {
                    return false;
                }
                if ((this.__Drug != null)) {
                    return ((Altatec.MessageFramework.Xml.IEmfXML)(this.__Drug))._IsDefined();
                }
                return true;
            }
        }
        
        /// <summary>
        ///  Determines if AuthorisedUserID instance child is not null.
        /// </summary>
        /// <value>Returns a boolean to determine if AuthorisedUserID is not NULL.</value>
        public bool AuthorisedUserID_IsDefined {
            get {
                if ((this.__AuthorisedUserID == null)) {
                    return false;
                }
                if ((this.__AuthorisedUserID != null)) {
                    return ((Altatec.MessageFramework.Xml.IEmfXML)(this.__AuthorisedUserID))._IsDefined();
                }
                return true;
            }
        }
        
        /// <summary>
        ///  Determines if DrugSource instance child is not null.
        /// </summary>
        /// <value>Returns a boolean to determine if DrugSource is not NULL.</value>
        public bool DrugSource_IsDefined {
            get {
                return (!(this.__DrugSource == null));
            }
        }
        
        /// <summary>
        ///  Determines if ControlledDrug instance child is not null.
        /// </summary>
        /// <value>Returns a boolean to determine if ControlledDrug is not NULL.</value>
        public bool ControlledDrug_IsDefined {
            get {
                if ((this.__ControlledDrug == null)) {
                    return false;
                }
                if ((this.__ControlledDrug != null)) {
                    return ((Altatec.MessageFramework.Xml.IEmfXML)(this.__ControlledDrug))._IsDefined();
                }
                return true;
            }
        }
        
        /// <summary>
        ///  Determines if DateLastIssue instance child is not null.
        /// </summary>
        /// <value>Returns a boolean to determine if DateLastIssue is not NULL.</value>
        public bool DateLastIssue_IsDefined {
            get {
                return (!(this.__DateLastIssue == null));
            }
        }
        
        /// <summary>
        ///  Determines if RxText instance child is not null.
        /// </summary>
        /// <value>Returns a boolean to determine if RxText is not NULL.</value>
        public bool RxText_IsDefined {
            get {
                return (!(this.__RxText == null));
            }
        }
        
        /// <summary>
        ///  Determines if OriginalAuthor instance child is not null.
        /// </summary>
        /// <value>Returns a boolean to determine if OriginalAuthor is not NULL.</value>
        public bool OriginalAuthor_IsDefined {
            get {
                if ((this.__OriginalAuthor == null)) {
                    return false;
                }
                if ((this.__OriginalAuthor != null)) {
                    return ((Altatec.MessageFramework.Xml.IEmfXML)(this.__OriginalAuthor))._IsDefined();
                }
                return true;
            }
        }
        
        /// <summary>
        ///  Determines if TemplateComponent instance child is not null.
        /// </summary>
        /// <value>Returns a boolean to determine if TemplateComponent is not NULL.</value>
        public bool TemplateComponent_IsDefined {
            get {
                return (!(this.__TemplateComponent == null));
            }
        }
        
        /// <summary>
        ///  Determines if ProblemLinkList instance child is not null.
        /// </summary>
        /// <value>Returns a boolean to determine if ProblemLinkList is not NULL.</value>
        public bool ProblemLinkList_IsDefined {
            get {
                if ((this.__ProblemLinkList == null)) {
                    return false;
                }
                if ((this.__ProblemLinkList != null)) {
                    return this.__ProblemLinkList._IsDefined();
                }
                return true;
            }
        }
        
        /// <summary>
        ///  Determines if DrugDelivery instance child is not null.
        /// </summary>
        /// <value>Returns a boolean to determine if DrugDelivery is not NULL.</value>
        public bool DrugDelivery_IsDefined {
            get {
                if ((this.__DrugDelivery == null)) {
                    return false;
                }
                if ((this.__DrugDelivery != null)) {
                    return ((Altatec.MessageFramework.Xml.IEmfXML)(this.__DrugDelivery))._IsDefined();
                }
                return true;
            }
        }
        
        /// <summary>
        ///  Determines if RxReviewDate instance child is not null.
        /// </summary>
        /// <value>Returns a boolean to determine if RxReviewDate is not NULL.</value>
        public bool RxReviewDate_IsDefined {
            get {
                return (!(this.__RxReviewDate == null));
            }
        }
        
        /// <summary>
        ///  Determines if IssueCount instance child is not null.
        /// </summary>
        /// <value>Returns a boolean to determine if IssueCount is not NULL.</value>
        public bool IssueCount_IsDefined {
            get {
                return (!(this.__IssueCount == null));
            }
        }
        
        /// <summary>
        ///  Determines if DateRxExpire instance child is not null.
        /// </summary>
        /// <value>Returns a boolean to determine if DateRxExpire is not NULL.</value>
        public bool DateRxExpire_IsDefined {
            get {
                return (!(this.__DateRxExpire == null));
            }
        }
        
        /// <summary>
        ///  Determines if QuantityUnits instance child is not null.
        /// </summary>
        /// <value>Returns a boolean to determine if QuantityUnits is not NULL.</value>
        public bool QuantityUnits_IsDefined {
            get {
                return (!(this.__QuantityUnits == null));
            }
        }
        
        /// <summary>
        ///  Determines if MixtureIndicator instance child is not null.
        /// </summary>
        /// <value>Returns a boolean to determine if MixtureIndicator is not NULL.</value>
        public bool MixtureIndicator_IsDefined {
            get {
                return (!(this.__MixtureIndicator == null));
            }
        }
        
        /// <summary>
        ///  Determines if TemplateInstance instance child is not null.
        /// </summary>
        /// <value>Returns a boolean to determine if TemplateInstance is not NULL.</value>
        public bool TemplateInstance_IsDefined {
            get {
                return (!(this.__TemplateInstance == null));
            }
        }
        
        /// <summary>
        ///  Determines if DoseAbbreviation instance child is not null.
        /// </summary>
        /// <value>Returns a boolean to determine if DoseAbbreviation is not NULL.</value>
        public bool DoseAbbreviation_IsDefined {
            get {
                return (!(this.__DoseAbbreviation == null));
            }
        }
        
        /// <summary>
        ///  Determines if AuthorisedIssue instance child is not null.
        /// </summary>
        /// <value>Returns a boolean to determine if AuthorisedIssue is not NULL.</value>
        public bool AuthorisedIssue_IsDefined {
            get {
                return (!(this.__AuthorisedIssue == null));
            }
        }
    }
}
