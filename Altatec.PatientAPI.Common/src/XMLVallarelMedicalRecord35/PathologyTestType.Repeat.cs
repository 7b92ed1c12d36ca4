namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35 {
    using System.Xml.Serialization;
    using Altatec.MessageFramework.Xml;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
    public class PathologyTestType : IdentType {
        
        private string __ReportID;
        
        private string __SpecimenID;
        
        private string __DisplayTerm;
        
        private StringCodeType __Code;
        
        private StringCodeType __TermID;
        
        private NumericValueType __NumericValue;
        
        private string __TextValue;
        
        private string __AbnormalIndicator;
        
        private string __EDIResultStatus;
        
        private EDICommentCollection __LabSpecifiedCommentList;
        
        private PathologyTestTypeRangeInformationCollection __RangeInformationList;
        
        private StringCodeType __FiledCode;
        
        private string __TestNumber;
        
        public string ReportID {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__ReportID;
                }
                else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "ReportID", this.__ReportID)));
                }
            }
            set {
                object f = this.SetFilter(value, "ReportID");
                if ((f != null)) {
                    this.__ReportID = ((string)(f));
                }
            }
        }
        
        public string SpecimenID {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__SpecimenID;
                }
                else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "SpecimenID", this.__SpecimenID)));
                }
            }
            set {
                object f = this.SetFilter(value, "SpecimenID");
                if ((f != null)) {
                    this.__SpecimenID = ((string)(f));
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
                object f = this.SetFilter(value, "DisplayTerm");
                if ((f != null)) {
                    this.__DisplayTerm = ((string)(f));
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Code", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public StringCodeType Code {
            get {
                if (this._AltatecOpts.DefaultCreate) {
                    if ((this.__Code == null)) {
                        this.__Code = new StringCodeType(this);
                    }
                }
                return this.__Code;
            }
            set {
                this.__Code = value;
                if ((this.__Code != null)) {
                    this.__Code._DeserializeFixParents(this);
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("TermID", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public StringCodeType TermID {
            get {
                if (this._AltatecOpts.DefaultCreate) {
                    if ((this.__TermID == null)) {
                        this.__TermID = new StringCodeType(this);
                    }
                }
                return this.__TermID;
            }
            set {
                this.__TermID = value;
                if ((this.__TermID != null)) {
                    this.__TermID._DeserializeFixParents(this);
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("NumericValue", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public NumericValueType NumericValue {
            get {
                if (this._AltatecOpts.DefaultCreate) {
                    if ((this.__NumericValue == null)) {
                        this.__NumericValue = new NumericValueType(this);
                    }
                }
                return this.__NumericValue;
            }
            set {
                this.__NumericValue = value;
                if ((this.__NumericValue != null)) {
                    this.__NumericValue._DeserializeFixParents(this);
                }
            }
        }
        
        public string TextValue {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__TextValue;
                }
                else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "TextValue", this.__TextValue)));
                }
            }
            set {
                object f = this.SetFilter(value, "TextValue");
                if ((f != null)) {
                    this.__TextValue = ((string)(f));
                }
            }
        }
        
        public string AbnormalIndicator {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__AbnormalIndicator;
                }
                else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "AbnormalIndicator", this.__AbnormalIndicator)));
                }
            }
            set {
                object f = this.SetFilter(value, "AbnormalIndicator");
                if ((f != null)) {
                    this.__AbnormalIndicator = ((string)(f));
                }
            }
        }
        
        public string EDIResultStatus {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__EDIResultStatus;
                }
                else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "EDIResultStatus", this.__EDIResultStatus)));
                }
            }
            set {
                object f = this.SetFilter(value, "EDIResultStatus");
                if ((f != null)) {
                    this.__EDIResultStatus = ((string)(f));
                }
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute("LabSpecifiedCommentList")]
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public EDIComment[] _LabSpecifiedCommentList {
            get {
                return EDICommentCollection.ToArray(this.__LabSpecifiedCommentList);
            }
            set {
                this.__LabSpecifiedCommentList = EDICommentCollection.FromArray(value);
                if ((this.__LabSpecifiedCommentList != null)) {
                    this.__LabSpecifiedCommentList._DeserializeFixParents(this);
                }
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public EDICommentCollection LabSpecifiedCommentList {
            get {
                if ((this.__LabSpecifiedCommentList == null)) {
                    this.__LabSpecifiedCommentList = new EDICommentCollection(this);
                }
                return this.__LabSpecifiedCommentList;
            }
            set {
                this.__LabSpecifiedCommentList = value;
                if ((this.__LabSpecifiedCommentList != null)) {
                    this.__LabSpecifiedCommentList._DeserializeFixParents(this);
                }
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute("RangeInformationList")]
        [System.Xml.Serialization.XmlArrayItemAttribute("RangeInformation", IsNullable=false)]
        public PathologyTestTypeRangeInformation[] _RangeInformationList {
            get {
                return PathologyTestTypeRangeInformationCollection.ToArray(this.__RangeInformationList);
            }
            set {
                this.__RangeInformationList = PathologyTestTypeRangeInformationCollection.FromArray(value);
                if ((this.__RangeInformationList != null)) {
                    this.__RangeInformationList._DeserializeFixParents(this);
                }
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public PathologyTestTypeRangeInformationCollection RangeInformationList {
            get {
                if ((this.__RangeInformationList == null)) {
                    this.__RangeInformationList = new PathologyTestTypeRangeInformationCollection(this);
                }
                return this.__RangeInformationList;
            }
            set {
                this.__RangeInformationList = value;
                if ((this.__RangeInformationList != null)) {
                    this.__RangeInformationList._DeserializeFixParents(this);
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("FiledCode", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public StringCodeType FiledCode {
            get {
                if (this._AltatecOpts.DefaultCreate) {
                    if ((this.__FiledCode == null)) {
                        this.__FiledCode = new StringCodeType(this);
                    }
                }
                return this.__FiledCode;
            }
            set {
                this.__FiledCode = value;
                if ((this.__FiledCode != null)) {
                    this.__FiledCode._DeserializeFixParents(this);
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string TestNumber {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__TestNumber;
                }
                else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "TestNumber", this.__TestNumber)));
                }
            }
            set {
                object f = this.SetFilter(value, "TestNumber");
                if ((f != null)) {
                    this.__TestNumber = ((string)(f));
                }
            }
        }
        
        public override string Xml {
            get {
                return EmfXMLSerializer.ToXml(this, GetType());
            }
        }
        
        public static new PathologyTestType FromXml(string Xml) {
            PathologyTestType X = ((PathologyTestType)(EmfXMLSerializer.FromXml(Xml, typeof(PathologyTestType))));
            X._DeserializeFixParents(null);
            return X;
        }
        
        public static new PathologyTestType FromXml(string Xml, EmfXmlOptions xmlOptions) {
            PathologyTestType X = ((PathologyTestType)(EmfXMLSerializer.FromXml(Xml, typeof(PathologyTestType))));
            X._AltatecOpts = xmlOptions;
            X._DeserializeFixParents(null);
            return X;
        }
        
        public static new PathologyTestType FromLegacyXml(string Xml, EmfXmlOptions xmlOptions) {
            PathologyTestType X = new PathologyTestType(xmlOptions);
            EmfXMLSerializer.FromLegacyXml(Xml, X);
            return X;
        }
        
        public static new PathologyTestType FromLegacyXml(string Xml) {
            PathologyTestType X = new PathologyTestType(true, false);
            EmfXMLSerializer.FromLegacyXml(Xml, X);
            return X;
        }
        
        public override void InitAttrs() {
            base.InitAttrs();
        }
        
        public override void ClearAttributes() {
            base.ClearAttributes();
        }
        
        public PathologyTestType(IEmfXML parentObj) : 
                base(parentObj) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public PathologyTestType(EmfXmlOptions opts) : 
                base(opts) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public PathologyTestType() : 
                base(((IEmfXML)(null))) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public PathologyTestType(bool DefaultCreate, bool DefaultAttributes) : 
                base(((IEmfXML)(null))) {
            this._AltatecOpts.DefaultCreate = DefaultCreate;
            this._AltatecOpts.DefaultAttributes = DefaultAttributes;
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public override void _DeserializeFixParents(IEmfXML parentObj) {
            base._DeserializeFixParents(parentObj);
            if ((this.__Code != null)) {
                this.__Code._DeserializeFixParents(this);
            }
            if ((this.__RangeInformationList != null)) {
                this.__RangeInformationList._DeserializeFixParents(this);
            }
            if ((this.__LabSpecifiedCommentList != null)) {
                this.__LabSpecifiedCommentList._DeserializeFixParents(this);
            }
            if ((this.__NumericValue != null)) {
                this.__NumericValue._DeserializeFixParents(this);
            }
            if ((this.__FiledCode != null)) {
                this.__FiledCode._DeserializeFixParents(this);
            }
            if ((this.__TermID != null)) {
                this.__TermID._DeserializeFixParents(this);
            }
            if ((this._AltatecOpts.Filters.SetFilter != null)) {
                this.TextValue = this.__TextValue;
                this.AbnormalIndicator = this.__AbnormalIndicator;
                this.DisplayTerm = this.__DisplayTerm;
                this.TestNumber = this.__TestNumber;
                this.SpecimenID = this.__SpecimenID;
                this.ReportID = this.__ReportID;
                this.EDIResultStatus = this.__EDIResultStatus;
            }
        }
        
        public bool TermID_IsDefined {
            get {
                if ((this.__TermID == null)) return false;
                else if ((this.__TermID != null))
                    return ((IEmfXML)(this.__TermID))._IsDefined();
                else
                    return true;
            }
        }
        
        public bool RangeInformationList_IsDefined {
            get {
                if ((this.__RangeInformationList == null)) return false;
                else if ((this.__RangeInformationList != null))
                    return ((IEmfXML)(this.__RangeInformationList))._IsDefined();
                else
                    return true;
            }
        }
        
        public bool SpecimenID_IsDefined {
            get {
                return (this.__SpecimenID != null);
            }
        }
        
        public bool TextValue_IsDefined {
            get {
                return (this.__TextValue != null);
            }
        }
        
        public bool TestNumber_IsDefined {
            get {
                return (this.__TestNumber != null);
            }
        }
        
        public bool EDIResultStatus_IsDefined {
            get {
                return (this.__EDIResultStatus != null);
            }
        }
        
        public bool Code_IsDefined {
            get {
                if ((this.__Code == null)) return false;
                else if ((this.__Code != null))
                    return ((IEmfXML)(this.__Code))._IsDefined();
                else
                    return true;
            }
        }
        
        public bool NumericValue_IsDefined {
            get {
                if ((this.__NumericValue == null)) return false;
                else if ((this.__NumericValue != null))
                    return ((IEmfXML)(this.__NumericValue))._IsDefined();
                else
                    return true;
            }
        }
        
        public bool ReportID_IsDefined {
            get {
                return (this.__ReportID != null);
            }
        }
        
        public bool DisplayTerm_IsDefined {
            get {
                return (this.__DisplayTerm != null);
            }
        }
        
        public bool LabSpecifiedCommentList_IsDefined {
            get {
                if ((this.__LabSpecifiedCommentList == null)) return false;
                else if ((this.__LabSpecifiedCommentList != null))
                    return ((IEmfXML)(this.__LabSpecifiedCommentList))._IsDefined();
                else
                    return true;
            }
        }
        
        public bool FiledCode_IsDefined {
            get {
                if ((this.__FiledCode == null)) return false;
                else if ((this.__FiledCode != null))
                    return ((IEmfXML)(this.__FiledCode))._IsDefined();
                else
                    return true;
            }
        }
        
        public bool AbnormalIndicator_IsDefined {
            get {
                return (this.__AbnormalIndicator != null);
            }
        }
    }
}
