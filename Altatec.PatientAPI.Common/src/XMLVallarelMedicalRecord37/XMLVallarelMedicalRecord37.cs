// WARNING -  Generated code - CXSC tool version 0.57.0.0 - http://easyxmlcs.tigris.org
namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37 {
    
    
    /// <remarks/>
    /// <remarks/>
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlInclude(typeof(AllergyType))]
    [System.Xml.Serialization.XmlInclude(typeof(CodedItemBaseType))]
    [System.Xml.Serialization.XmlInclude(typeof(AlertType))]
    [System.Xml.Serialization.XmlInclude(typeof(TestRequestType))]
    [System.Xml.Serialization.XmlInclude(typeof(AttachmentType))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
    [System.Xml.Serialization.XmlInclude(typeof(ReferralType))]
    [System.Xml.Serialization.XmlInclude(typeof(DiaryType))]
    [System.Xml.Serialization.XmlInclude(typeof(EventType))]
    public class ItemBaseType : IdentType {
        
        private string __AssignedDate;
        
        private short __DatePart;
        
        private bool __DatePartSpecified;
        
        private string __AssignedTime;
        
        private string __Sequence;
        
        private IdentType __AuthorID;
        
        private AuthorType __OriginalAuthor;
        
        private string __ExternalConsultant;
        
        private string __DisplayTerm;
        
        private string __DescriptiveText;
        
        private string __DataSource;
        
        private string __PolicyID;
        
        /// <remarks/>
        public string AssignedDate {
            get {
                if ((base._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__AssignedDate;
                }
                else {
                    return ((string)(base._AltatecOpts.Filters.GetFilter(this, "AssignedDate", ((object)(this.__AssignedDate)))));
                }
            }
            set {
                object tmpFilter = base.SetFilter(((object)(value)), "AssignedDate");
                if ((tmpFilter != null)) {
                    this.__AssignedDate = ((string)(tmpFilter));
                }
            }
        }
        
        /// <remarks/>
        public short DatePart {
            get {
                if ((base._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__DatePart;
                }
                else {
                    return ((short)(base._AltatecOpts.Filters.GetFilter(this, "DatePart", ((object)(this.__DatePart)))));
                }
            }
            set {
                object tmpFilter = base.SetFilter(((object)(value)), "DatePart");
                if ((tmpFilter != null)) {
                    this.__DatePart = ((short)(tmpFilter));
                }
                this.DatePartSpecified = !(tmpFilter == null);
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DatePartSpecified {
            get {
                return this.__DatePartSpecified;
            }
            set {
                this.__DatePartSpecified = value;
            }
        }
        
        /// <remarks/>
        public string AssignedTime {
            get {
                if ((base._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__AssignedTime;
                }
                else {
                    return ((string)(base._AltatecOpts.Filters.GetFilter(this, "AssignedTime", ((object)(this.__AssignedTime)))));
                }
            }
            set {
                object tmpFilter = base.SetFilter(((object)(value)), "AssignedTime");
                if ((tmpFilter != null)) {
                    this.__AssignedTime = ((string)(tmpFilter));
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string Sequence {
            get {
                if ((base._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__Sequence;
                }
                else {
                    return ((string)(base._AltatecOpts.Filters.GetFilter(this, "Sequence", ((object)(this.__Sequence)))));
                }
            }
            set {
                object tmpFilter = base.SetFilter(((object)(value)), "Sequence");
                if ((tmpFilter != null)) {
                    this.__Sequence = ((string)(tmpFilter));
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("AuthorID", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public IdentType AuthorID {
            get {
                bool tmpResult = !base._AltatecOpts.DefaultCreate;
                if ( !tmpResult ) {
                    tmpResult = !(this.__AuthorID == null);
                    if ( !tmpResult ) {
                        this.__AuthorID = new IdentType(this);
                    }
                }
                return this.__AuthorID;
            }
            set {
                this.__AuthorID = value;
                if ((this.__AuthorID != null)) {
                    this.__AuthorID._DeserializeFixParents(this);
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("OriginalAuthor", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public AuthorType OriginalAuthor {
            get {
                bool tmpResult = !base._AltatecOpts.DefaultCreate;
                if ( !tmpResult ) {
                    tmpResult = !(this.__OriginalAuthor == null);
                    if ( !tmpResult ) {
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
        
        /// <remarks/>
        public string ExternalConsultant {
            get {
                if ((base._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__ExternalConsultant;
                }
                else {
                    return ((string)(base._AltatecOpts.Filters.GetFilter(this, "ExternalConsultant", ((object)(this.__ExternalConsultant)))));
                }
            }
            set {
                object tmpFilter = base.SetFilter(((object)(value)), "ExternalConsultant");
                if ((tmpFilter != null)) {
                    this.__ExternalConsultant = ((string)(tmpFilter));
                }
            }
        }
        
        /// <remarks/>
        public string DisplayTerm {
            get {
                if ((base._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__DisplayTerm;
                }
                else {
                    return ((string)(base._AltatecOpts.Filters.GetFilter(this, "DisplayTerm", ((object)(this.__DisplayTerm)))));
                }
            }
            set {
                object tmpFilter = base.SetFilter(((object)(value)), "DisplayTerm");
                if ((tmpFilter != null)) {
                    this.__DisplayTerm = ((string)(tmpFilter));
                }
            }
        }
        
        /// <remarks/>
        public string DescriptiveText {
            get {
                if ((base._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__DescriptiveText;
                }
                else {
                    return ((string)(base._AltatecOpts.Filters.GetFilter(this, "DescriptiveText", ((object)(this.__DescriptiveText)))));
                }
            }
            set {
                object tmpFilter = base.SetFilter(((object)(value)), "DescriptiveText");
                if ((tmpFilter != null)) {
                    this.__DescriptiveText = ((string)(tmpFilter));
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string DataSource {
            get {
                if ((base._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__DataSource;
                }
                else {
                    return ((string)(base._AltatecOpts.Filters.GetFilter(this, "DataSource", ((object)(this.__DataSource)))));
                }
            }
            set {
                object tmpFilter = base.SetFilter(((object)(value)), "DataSource");
                if ((tmpFilter != null)) {
                    this.__DataSource = ((string)(tmpFilter));
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string PolicyID {
            get {
                if ((base._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__PolicyID;
                }
                else {
                    return ((string)(base._AltatecOpts.Filters.GetFilter(this, "PolicyID", ((object)(this.__PolicyID)))));
                }
            }
            set {
                object tmpFilter = base.SetFilter(((object)(value)), "PolicyID");
                if ((tmpFilter != null)) {
                    this.__PolicyID = ((string)(tmpFilter));
                }
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public override string Xml {
            get {
                return Altatec.MessageFramework.Xml.EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }
        
        public static ItemBaseType FromXml(string Xml) {
            ItemBaseType result = ((ItemBaseType)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(ItemBaseType))));
            result._DeserializeFixParents(null);
            return result;
        }
        
        public static ItemBaseType FromXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            ItemBaseType result = ((ItemBaseType)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(ItemBaseType))));
            result._AltatecOpts = xmlOptions;
            result._DeserializeFixParents(null);
            return result;
        }
        
        public static ItemBaseType FromLegacyXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            ItemBaseType result = new ItemBaseType(xmlOptions);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, result);
            return result;
        }
        
        public static ItemBaseType FromLegacyXml(string Xml) {
            ItemBaseType result = new ItemBaseType(true, false);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, result);
            return result;
        }
        
        /// <remarks/>
        public override void InitAttrs() {
            base.InitAttrs();
        }
        
        /// <remarks/>
        public override void ClearAttributes() {
            base.ClearAttributes();
            this.DatePartSpecified = false;
        }
        
        /// <remarks/>
        public ItemBaseType(Altatec.MessageFramework.Xml.IEmfXML parentObj) : 
                base(parentObj) {
            ClearAttributes();
            InitAttrs();
        }
        
        /// <remarks/>
        public ItemBaseType(Altatec.MessageFramework.Xml.EmfXmlOptions opts) : 
                base(opts) {
            ClearAttributes();
            InitAttrs();
        }
        
        /// <remarks/>
        public ItemBaseType() : 
                base((Altatec.MessageFramework.Xml.IEmfXML)null) {
            ClearAttributes();
            InitAttrs();
        }
        
        /// <remarks/>
        public ItemBaseType(bool DefaultCreate, bool DefaultAttributes) : 
                base((Altatec.MessageFramework.Xml.IEmfXML)null) {
            base._AltatecOpts.DefaultCreate = DefaultCreate;
            base._AltatecOpts.DefaultAttributes = DefaultAttributes;
            ClearAttributes();
            InitAttrs();
        }
        
        /// <remarks/>
        public override void _DeserializeFixParents(Altatec.MessageFramework.Xml.IEmfXML parentObj) {
            base._DeserializeFixParents(parentObj);
            bool tmpResult = (this.__AuthorID == null);
            if ( !tmpResult ) {
                this.__AuthorID._DeserializeFixParents(this);
            }
            tmpResult = (this.__OriginalAuthor == null);
            if ( !tmpResult ) {
                this.__OriginalAuthor._DeserializeFixParents(this);
            }
            tmpResult = (base._AltatecOpts.Filters.SetFilter == null);
            if ( !tmpResult ) {
                tmpResult = !this.DatePartSpecified;
                if ( !tmpResult ) {
                    this.DatePart = this.__DatePart;
                }
                this.DisplayTerm = this.__DisplayTerm;
                this.Sequence = this.__Sequence;
                this.ExternalConsultant = this.__ExternalConsultant;
                this.AssignedTime = this.__AssignedTime;
                this.DataSource = this.__DataSource;
                this.AssignedDate = this.__AssignedDate;
                this.PolicyID = this.__PolicyID;
                this.DescriptiveText = this.__DescriptiveText;
            }
        }
        
        /// <remarks/>
        public bool AssignedTime_IsDefined {
            get {
                bool tmpResult = !(this.__AssignedTime == null);
                if ( !tmpResult ) {
                    return false;
                }
                else {
                    return true;
                }
            }
        }
        
        /// <remarks/>
        public bool PolicyID_IsDefined {
            get {
                bool tmpResult = !(this.__PolicyID == null);
                if ( !tmpResult ) {
                    return false;
                }
                else {
                    return true;
                }
            }
        }
        
        /// <remarks/>
        public bool DescriptiveText_IsDefined {
            get {
                bool tmpResult = !(this.__DescriptiveText == null);
                if ( !tmpResult ) {
                    return false;
                }
                else {
                    return true;
                }
            }
        }
        
        /// <remarks/>
        public bool DataSource_IsDefined {
            get {
                bool tmpResult = !(this.__DataSource == null);
                if ( !tmpResult ) {
                    return false;
                }
                else {
                    return true;
                }
            }
        }
        
        /// <remarks/>
        public bool AssignedDate_IsDefined {
            get {
                bool tmpResult = !(this.__AssignedDate == null);
                if ( !tmpResult ) {
                    return false;
                }
                else {
                    return true;
                }
            }
        }
        
        /// <remarks/>
        public bool Sequence_IsDefined {
            get {
                bool tmpResult = !(this.__Sequence == null);
                if ( !tmpResult ) {
                    return false;
                }
                else {
                    return true;
                }
            }
        }
        
        /// <remarks/>
        public bool OriginalAuthor_IsDefined {
            get {
                bool tmpResult = !(this.__OriginalAuthor == null);
                if ( !tmpResult ) {
                    return false;
                }
                else {
                    tmpResult = (this.__OriginalAuthor == null);
                    if ( !tmpResult ) {
                        return ((Altatec.MessageFramework.Xml.IEmfXML)(this.__OriginalAuthor))._IsDefined();
                    }
                    else {
                        return true;
                    }
                }
            }
        }
        
        /// <remarks/>
        public bool AuthorID_IsDefined {
            get {
                bool tmpResult = !(this.__AuthorID == null);
                if ( !tmpResult ) {
                    return false;
                }
                else {
                    tmpResult = (this.__AuthorID == null);
                    if ( !tmpResult ) {
                        return ((Altatec.MessageFramework.Xml.IEmfXML)(this.__AuthorID))._IsDefined();
                    }
                    else {
                        return true;
                    }
                }
            }
        }
        
        /// <remarks/>
        public bool DisplayTerm_IsDefined {
            get {
                bool tmpResult = !(this.__DisplayTerm == null);
                if ( !tmpResult ) {
                    return false;
                }
                else {
                    return true;
                }
            }
        }
        
        /// <remarks/>
        public bool ExternalConsultant_IsDefined {
            get {
                bool tmpResult = !(this.__ExternalConsultant == null);
                if ( !tmpResult ) {
                    return false;
                }
                else {
                    return true;
                }
            }
        }
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class MixtureItemType : IdentType {
        
        private IntegerCodeType __PreparationID;
        
        private string __StrengthQuantity;

    /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("PreparationID", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public IntegerCodeType PreparationID {
            get {
                bool tmpResult = !base._AltatecOpts.DefaultCreate;
                if ( !tmpResult ) {
                    tmpResult = !(this.__PreparationID == null);
                    if ( !tmpResult ) {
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

    /// <remarks/>
        public string StrengthQuantity {
            get {
                if ((base._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__StrengthQuantity;
                }
                else {
                    return ((string)(base._AltatecOpts.Filters.GetFilter(this, "StrengthQuantity", ((object)(this.__StrengthQuantity)))));
                }
            }
            set {
                object tmpFilter = base.SetFilter(((object)(value)), "StrengthQuantity");
                if ((tmpFilter != null)) {
                    this.__StrengthQuantity = ((string)(tmpFilter));
                }
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public override string Xml {
            get {
                return Altatec.MessageFramework.Xml.EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }
        
        /// <remarks/>
        public static MixtureItemType FromXml(string Xml) {
            MixtureItemType result = ((MixtureItemType)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(MixtureItemType))));
            result._DeserializeFixParents(null);
            return result;
        }
        
        public static MixtureItemType FromXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            MixtureItemType result = ((MixtureItemType)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(MixtureItemType))));
            result._AltatecOpts = xmlOptions;
            result._DeserializeFixParents(null);
            return result;
        }
        
        public static MixtureItemType FromLegacyXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            MixtureItemType result = new MixtureItemType(xmlOptions);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, result);
            return result;
        }
        
        public static MixtureItemType FromLegacyXml(string Xml) {
            MixtureItemType result = new MixtureItemType(true, false);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, result);
            return result;
        }
        
        /// <remarks/>
        public override void InitAttrs() {
            base.InitAttrs();
        }
        
        /// <remarks/>
        public override void ClearAttributes() {
            base.ClearAttributes();
        }
        
        /// <remarks/>
        public MixtureItemType(Altatec.MessageFramework.Xml.IEmfXML parentObj) : 
                base(parentObj) {
            ClearAttributes();
            InitAttrs();
        }
        
        /// <remarks/>
        public MixtureItemType(Altatec.MessageFramework.Xml.EmfXmlOptions opts) : 
                base(opts) {
            ClearAttributes();
            InitAttrs();
        }
        
        /// <remarks/>
        public MixtureItemType() : 
                base((Altatec.MessageFramework.Xml.IEmfXML)null) {
            ClearAttributes();
            InitAttrs();
        }
        
        /// <remarks/>
        public MixtureItemType(bool DefaultCreate, bool DefaultAttributes) : 
                base((Altatec.MessageFramework.Xml.IEmfXML)null) {
            base._AltatecOpts.DefaultCreate = DefaultCreate;
            base._AltatecOpts.DefaultAttributes = DefaultAttributes;
            ClearAttributes();
            InitAttrs();
        }
        
        /// <remarks/>
        public override void _DeserializeFixParents(Altatec.MessageFramework.Xml.IEmfXML parentObj) {
            base._DeserializeFixParents(parentObj);
            bool tmpResult = (this.__PreparationID == null);
            if ( !tmpResult ) {
                this.__PreparationID._DeserializeFixParents(this);
            }
            tmpResult = (base._AltatecOpts.Filters.SetFilter == null);
            if ( !tmpResult ) {
                this.StrengthQuantity = this.__StrengthQuantity;
            }
        }
        
        /// <remarks/>
        public bool PreparationID_IsDefined {
            get {
                bool tmpResult = !(this.__PreparationID == null);
                if ( !tmpResult ) {
                    return false;
                }
                else {
                    tmpResult = (this.__PreparationID == null);
                    if ( !tmpResult ) {
                        return ((Altatec.MessageFramework.Xml.IEmfXML)(this.__PreparationID))._IsDefined();
                    }
                    else {
                        return true;
                    }
                }
            }
        }
        
        /// <remarks/>
        public bool StrengthQuantity_IsDefined {
            get {
                bool tmpResult = !(this.__StrengthQuantity == null);
                if ( !tmpResult ) {
                    return false;
                }
                else {
                    return true;
                }
            }
        }
    }

    /// <remarks/>
    /// <remarks/>
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
    public class MedicationTypeDrug : Altatec.MessageFramework.Xml.EmfXmlBaseType, Altatec.MessageFramework.Xml.IEmfXMLChoiceCheck {
        
        private object __Item;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Mixture", typeof(MixtureType), Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.Xml.Serialization.XmlElementAttribute("PreparationID", typeof(IntegerCodeType), Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public object Item {
            get {
                if ((base._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__Item;
                }
                else {
                    return ((object)(base._AltatecOpts.Filters.GetFilter(this, "Item", ((object)(this.__Item)))));
                }
            }
            set {
                object tmpFilter = base.SetFilter(((object)(value)), "Item");
                if ((tmpFilter != null)) {
                    this.__Item = ((object)(tmpFilter));
                }
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public virtual string Xml {
            get {
                return Altatec.MessageFramework.Xml.EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }
        
        public static MedicationTypeDrug FromXml(string Xml) {
            MedicationTypeDrug result = ((MedicationTypeDrug)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(MedicationTypeDrug))));
            result._DeserializeFixParents(null);
            return result;
        }
        
        public static MedicationTypeDrug FromXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            MedicationTypeDrug result = ((MedicationTypeDrug)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(MedicationTypeDrug))));
            result._AltatecOpts = xmlOptions;
            result._DeserializeFixParents(null);
            return result;
        }
        
        public static MedicationTypeDrug FromLegacyXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            MedicationTypeDrug result = new MedicationTypeDrug(xmlOptions);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, result);
            return result;
        }
        
        public static MedicationTypeDrug FromLegacyXml(string Xml) {
            MedicationTypeDrug result = new MedicationTypeDrug(true, false);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, result);
            return result;
        }
        
        /// <remarks/>
        public override void InitAttrs() {
            base.InitAttrs();
        }
        
        /// <remarks/>
        public override void ClearAttributes() {
            base.ClearAttributes();
        }
        
        /// <remarks/>
        public MedicationTypeDrug(Altatec.MessageFramework.Xml.IEmfXML parentObj) : 
                base((object)parentObj) {
            ClearAttributes();
            InitAttrs();
        }
        
        /// <remarks/>
        public MedicationTypeDrug(Altatec.MessageFramework.Xml.EmfXmlOptions opts) : 
                base((object)opts) {
            ClearAttributes();
            InitAttrs();
        }
        
        /// <remarks/>
        public MedicationTypeDrug() : 
                base((object)null) {
            ClearAttributes();
            InitAttrs();
        }
        
        /// <remarks/>
        public MedicationTypeDrug(bool DefaultCreate, bool DefaultAttributes) : 
                base((object)null) {
            base._AltatecOpts.DefaultCreate = DefaultCreate;
            base._AltatecOpts.DefaultAttributes = DefaultAttributes;
            ClearAttributes();
            InitAttrs();
        }

        /// <remarks/>
        public override void _DeserializeFixParents(Altatec.MessageFramework.Xml.IEmfXML parentObj) {
            base._DeserializeFixParents(parentObj);
            bool tmpResult = (this.__Item == null);
            if ( !tmpResult ) {
                tmpResult = !(this.__Item is Altatec.MessageFramework.Xml.IEmfXML);
                if ( !tmpResult ) {
                    ((Altatec.MessageFramework.Xml.IEmfXML)(this.__Item))._DeserializeFixParents(this);
                }
            }
        }
        
        /// <remarks/>
        public bool Item_IsDefined {
            get {
                bool tmpResult = !(this.__Item == null);
                if ( !tmpResult ) {
                    return false;
                }
                else {
                    return true;
                }
            }
        }
        
        /// <remarks/>
        public MixtureType Item_Create_Mixture() {
            MixtureType result = new MixtureType(this);
            this.Item = result;
            return result;
        }
        
        /// <remarks/>
        public void Item_Set_Mixture(MixtureType value) {
            this.Item = value;
            value._DeserializeFixParents(this);
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public MixtureType Item_GetAs_Mixture {
            get {
                return ((MixtureType)(this.Item));
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Item_Is_Mixture {
            get {
                bool tmpResult = !this.Item_IsDefined;
                if ( !tmpResult ) {
                    tmpResult = !(this.Item is MixtureType);
                    if ( !tmpResult ) {
                        return true;
                    }
                }
                return false;
            }
        }
        
        /// <remarks/>
        public IntegerCodeType Item_Create_PreparationID() {
            IntegerCodeType result = new IntegerCodeType(this);
            this.Item = result;
            return result;
        }
        
        /// <remarks/>
        public void Item_Set_PreparationID(IntegerCodeType value) {
            this.Item = value;
            value._DeserializeFixParents(this);
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public IntegerCodeType Item_GetAs_PreparationID {
            get {
                return ((IntegerCodeType)(this.Item));
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Item_Is_PreparationID {
            get {
                bool tmpResult = !this.Item_IsDefined;
                if ( !tmpResult ) {
                    tmpResult = !(this.Item is IntegerCodeType);
                    if ( !tmpResult ) {
                        return true;
                    }
                }
                return false;
            }
        }
        
        /// <remarks/>
        public bool _ChoiceDoesElementExists(string elementName) {
            bool tmpResult = (elementName == "Mixture");
            if ( tmpResult ) {
                return true;
            }
            tmpResult = (elementName == "PreparationID");
            if ( tmpResult ) {
                return true;
            }
            return false;
        }
        
        /// <remarks/>
        public object _ComplexChild(string elementName) {
            bool tmpResult = (elementName == "Mixture");
            if ( tmpResult ) {
                return this.Item_Create_Mixture();
            }
            tmpResult = (elementName == "PreparationID");
            if ( tmpResult ) {
                return this.Item_Create_PreparationID();
            }
            return null;
        }
        
        /// <remarks/>
        public void _SetSimpleChild(string elementName, string elementValue) {
        }
    }
}
