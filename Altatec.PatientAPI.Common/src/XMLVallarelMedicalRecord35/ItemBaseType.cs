namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35 {

    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CodedItemBaseType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TestRequestType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DiaryType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ReferralType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AttachmentType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AlertType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AllergyType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(EventType))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord", IsNullable=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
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
                object @as = base.SetFilter(value, "AssignedDate");
                if ((@as != null)) {
                    this.__AssignedDate = ((string)(@as));
                }
            }
        }
        
        public short DatePart {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__DatePart;
                }
                else {
                    return ((short)(this._AltatecOpts.Filters.GetFilter(this, "DatePart", this.__DatePart)));
                }
            }
            set {
                object @as = base.SetFilter(value, "DatePart");
                if ((@as != null)) {
                    this.__DatePart = ((short)(@as));
                }
               this.DatePartSpecified = (@as != null);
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

        public string AssignedTime {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__AssignedTime;
                }
                else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "AssignedTime", this.__AssignedTime)));
                }
            }
            set {
                object @as = base.SetFilter(value, "AssignedTime");
                if ((@as != null)) {
                    this.__AssignedTime = ((string)(@as));
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string Sequence {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__Sequence;
                }
                else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "Sequence", this.__Sequence)));
                }
            }
            set {
                object @as = base.SetFilter(value, "Sequence");
                if ((@as != null)) {
                    this.__Sequence = ((string)(@as));
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("AuthorID", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public IdentType AuthorID {
            get {
                if ((this._AltatecOpts.DefaultCreate == true)) {
                    if ((this.__AuthorID == null)) {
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

        [System.Xml.Serialization.XmlElementAttribute("OriginalAuthor", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public AuthorType OriginalAuthor {
            get {
                if ((this._AltatecOpts.DefaultCreate == true)) {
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
        
        public string ExternalConsultant {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__ExternalConsultant;
                }
                else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "ExternalConsultant", this.__ExternalConsultant)));
                }
            }
            set {
                object @as = base.SetFilter(value, "ExternalConsultant");
                if ((@as != null)) {
                    this.__ExternalConsultant = ((string)(@as));
                }
            }
        }
        
        public string DisplayTerm {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__DisplayTerm;
                }
                else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "DisplayTerm", this.__DisplayTerm)));
                }
            }
            set {
                object @as = base.SetFilter(value, "DisplayTerm");
                if ((@as != null)) {
                    this.__DisplayTerm = ((string)(@as));
                }
            }
        }
        
        public string DescriptiveText {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__DescriptiveText;
                }
                else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "DescriptiveText", this.__DescriptiveText)));
                }
            }
            set {
                object @as = base.SetFilter(value, "DescriptiveText");
                if ((@as != null)) {
                    this.__DescriptiveText = ((string)(@as));
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string DataSource {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__DataSource;
                }
                else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "DataSource", this.__DataSource)));
                }
            }
            set {
                object @as = base.SetFilter(value, "DataSource");
                if ((@as != null)) {
                    this.__DataSource = ((string)(@as));
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string PolicyID {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__PolicyID;
                }
                else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "PolicyID", this.__PolicyID)));
                }
            }
            set {
                object @as = base.SetFilter(value, "PolicyID");
                if ((@as != null)) {
                    this.__PolicyID = ((string)(@as));
                }
            }
        }

        public override string Xml {
            get {
                return Altatec.MessageFramework.Xml.EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }

        public static ItemBaseType FromXml(string Xml) {
            object @as = Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(ItemBaseType));
            ((ItemBaseType)(@as))._DeserializeFixParents(null);
            return ((ItemBaseType)(@as));
        }
        public static ItemBaseType FromXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            object @as = Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(ItemBaseType));
            ((ItemBaseType)(@as))._AltatecOpts = xmlOptions;
            ((ItemBaseType)(@as))._DeserializeFixParents(null);
            return ((ItemBaseType)(@as));
        }
        public static ItemBaseType FromLegacyXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            ItemBaseType @as = new ItemBaseType(xmlOptions);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, @as);
            return @as;
        }
        public static ItemBaseType FromLegacyXml(string Xml) {
            ItemBaseType @as = new ItemBaseType(true, false);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, @as);
            return @as;
        }
        
        public override void InitAttrs() {
            base.InitAttrs();
        }
        public override void ClearAttributes() {
            base.ClearAttributes();
            this.DatePartSpecified = false;
        }

        public ItemBaseType(Altatec.MessageFramework.Xml.IEmfXML parentObj) : 
                base(parentObj) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        public ItemBaseType(Altatec.MessageFramework.Xml.EmfXmlOptions opts) : 
                base(opts) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        public ItemBaseType() : 
                base(((Altatec.MessageFramework.Xml.IEmfXML)(null))) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        public ItemBaseType(bool DefaultCreate, bool DefaultAttributes) : 
                base(((Altatec.MessageFramework.Xml.IEmfXML)(null))) {
            this._AltatecOpts.DefaultCreate = DefaultCreate;
            this._AltatecOpts.DefaultAttributes = DefaultAttributes;
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public override void _DeserializeFixParents(Altatec.MessageFramework.Xml.IEmfXML parentObj) {
            base._DeserializeFixParents(parentObj);
            if ((this.__AuthorID != null)) {
                this.__AuthorID._DeserializeFixParents(this);
            }
            if ((this.__OriginalAuthor != null)) {
                this.__OriginalAuthor._DeserializeFixParents(this);
            }
            if ((this._AltatecOpts.Filters.SetFilter != null)) {
                if (this.DatePartSpecified) {
                    this.DatePart = this.__DatePart;
                }
                this.DisplayTerm = this.__DisplayTerm;
                this.PolicyID = this.__PolicyID;
                this.ExternalConsultant = this.__ExternalConsultant;
                this.Sequence = this.__Sequence;
                this.DescriptiveText = this.__DescriptiveText;
                this.DataSource = this.__DataSource;
                this.AssignedTime = this.__AssignedTime;
                this.AssignedDate = this.__AssignedDate;
            }
        }
        public bool AuthorID_IsDefined {
            get {
                if ((this.__AuthorID == null)) return false;
                else if ((this.__AuthorID != null)) return this.__AuthorID._IsDefined();
                else return true;
            }
        }

        public bool ExternalConsultant_IsDefined {
            get {
                return (this.__ExternalConsultant != null);
            }
        }

        public bool Sequence_IsDefined {
            get {
                return (this.__Sequence != null);
            }
        }

        public bool OriginalAuthor_IsDefined {
            get {
                if ((this.__OriginalAuthor == null)) return false;
                else if ((this.__OriginalAuthor != null)) return this.__OriginalAuthor._IsDefined();
                else return true;
            }
        }

        public bool AssignedDate_IsDefined {
            get {
                return (this.__AssignedDate != null);
            }
        }

        public bool AssignedTime_IsDefined {
            get {
                return (this.__AssignedTime != null);
            }
        }

        public bool PolicyID_IsDefined {
            get {
                return (this.__PolicyID != null);
            }
        }

        public bool DescriptiveText_IsDefined {
            get {
                return (this.__DescriptiveText != null);
            }
        }

        public bool DisplayTerm_IsDefined {
            get {
                return (this.__DisplayTerm != null);
            }
        }

        public bool DataSource_IsDefined {
            get {
                return (this.__DataSource != null);
            }
        }
    }
}
