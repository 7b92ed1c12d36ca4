namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35 {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
    public class PathologyReportType : IdentType {
        private string __ReportDataType;
        
        private string __ReportID;
        
        private string __ReportReceivedDateTime;
        
        private string __ReportIssueDateTime;
        
        private EDICommentCollection __ReportTextList;
        
        private string __Abnormal;
        
        private string __RecordFileStatus;
        
        private string __ConsultationRef;
        
        private string __Box;
        
        private string __RequestID;
        
        private string __RequestDateTime;
        
        private StructuredIdentType __CurrentOwner;
        
        private PathologyReportTypeIdentifiers __Identifiers;
        
        private PathologyReportTypeOriginalRequestor __OriginalRequestor;
        
        private StructuredIdentType __MessageRecepient;
        
        private PathologyReportTypeServiceProvider __ServiceProvider;
        
        private PathologyReportTypeOriginalMessageDetails __OriginalMessageDetails;
        
        private EDICommentCollection __ClinicalInformationList;
        
        private object __ViewedBy;
        
        private object __TrueReportID;
        
        private PathologySpecimenTypeCollection __SpecimenList;
        
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "integer")]
        public string ReportDataType {
            get {
                if ((object)this._AltatecOpts.Filters.GetFilter == null) {
                    return this.__ReportDataType;
                }
                else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "ReportDataType", __ReportDataType)));
                }
            }
            set {
                object tmpAS = SetFilter(value, "ReportDataType");
                if ((tmpAS != null)) {
                    this.__ReportDataType = ((string)(tmpAS));
                }
            }
        }
        
        public string ReportID {
            get {
                if ((object)this._AltatecOpts.Filters.GetFilter == null) {
                    return this.__ReportID;
                }
                else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "ReportID", __ReportID)));
                }
            }
            set {
                object tmpAS = SetFilter(value, "ReportID");
                if ((tmpAS != null)) {
                    this.__ReportID = ((string)(tmpAS));
                }
            }
        }
        
        public string ReportReceivedDateTime {
            get {
                if ((object)this._AltatecOpts.Filters.GetFilter == null) {
                    return this.__ReportReceivedDateTime;
                }
                else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "ReportReceivedDateTime", __ReportReceivedDateTime)));
                }
            }
            set {
                object tmpAS = SetFilter(value, "ReportReceivedDateTime");
                if ((tmpAS != null)) {
                    this.__ReportReceivedDateTime = ((string)(tmpAS));
                }
            }
        }
        
        public string ReportIssueDateTime {
            get {
                if ((object)this._AltatecOpts.Filters.GetFilter == null) {
                    return this.__ReportIssueDateTime;
                }
                else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "ReportIssueDateTime", __ReportIssueDateTime)));
                }
            }
            set {
                object tmpAS = SetFilter(value, "ReportIssueDateTime");
                if ((tmpAS != null)) {
                    this.__ReportIssueDateTime = ((string)(tmpAS));
                }
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute("ReportTextList")]
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public EDIComment[] _ReportTextList {
            get {
                return EDICommentCollection.ToArray(this.__ReportTextList);
            }
            set {
                this.__ReportTextList = EDICommentCollection.FromArray(value);
                if ((this.__ReportTextList != null)) {
                    this.__ReportTextList._DeserializeFixParents(this);
                }
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public EDICommentCollection ReportTextList {
            get {
                if ((this.__ReportTextList == null)) {
                    this.__ReportTextList = new EDICommentCollection(this);
                }
                return this.__ReportTextList;
            }
            set {
                this.__ReportTextList = value;
                if ((this.__ReportTextList != null)) {
                    this.__ReportTextList._DeserializeFixParents(this);
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "integer")]
        public string Abnormal {
            get {
                if ((object)this._AltatecOpts.Filters.GetFilter == null) {
                    return this.__Abnormal;
                }
                else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "Abnormal", __Abnormal)));
                }
            }
            set {
                object tmpAS = SetFilter(value, "Abnormal");
                if ((tmpAS != null)) {
                    this.__Abnormal = ((string)(tmpAS));
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "integer")]
        public string RecordFileStatus {
            get {
                if ((object)this._AltatecOpts.Filters.GetFilter == null) {
                    return this.__RecordFileStatus;
                }
                else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "RecordFileStatus", __RecordFileStatus)));
                }
            }
            set {
                object tmpAS = SetFilter(value, "RecordFileStatus");
                if ((tmpAS != null)) {
                    this.__RecordFileStatus = ((string)(tmpAS));
                }
            }
        }
        
        public string ConsultationRef {
            get {
                if ((object)this._AltatecOpts.Filters.GetFilter == null) {
                    return this.__ConsultationRef;
                }
                else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "ConsultationRef", __ConsultationRef)));
                }
            }
            set {
                object tmpAS = SetFilter(value, "ConsultationRef");
                if ((tmpAS != null)) {
                    this.__ConsultationRef = ((string)(tmpAS));
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "integer")]
        public string Box {
            get {
                if ((object)this._AltatecOpts.Filters.GetFilter == null) {
                    return this.__Box;
                }
                else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "Box", __Box)));
                }
            }
            set {
                object tmpAS = SetFilter(value, "Box");
                if ((tmpAS != null)) {
                    this.__Box = ((string)(tmpAS));
                }
            }
        }
        
        public string RequestID {
            get {
                if ((object)this._AltatecOpts.Filters.GetFilter == null) {
                    return this.__RequestID;
                }
                else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "RequestID", __RequestID)));
                }
            }
            set {
                object tmpAS = SetFilter(value, "RequestID");
                if ((tmpAS != null)) {
                    this.__RequestID = ((string)(tmpAS));
                }
            }
        }
        
        public string RequestDateTime {
            get {
                if ((object)this._AltatecOpts.Filters.GetFilter == null) {
                    return this.__RequestDateTime;
                }
                else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "RequestDateTime", __RequestDateTime)));
                }
            }
            set {
                object tmpAS = SetFilter(value, "RequestDateTime");
                if ((tmpAS != null)) {
                    this.__RequestDateTime = ((string)(tmpAS));
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("CurrentOwner", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public StructuredIdentType CurrentOwner {
            get {
                if (_AltatecOpts.DefaultCreate) {
                    if ((this.__CurrentOwner == null)) {
                        this.__CurrentOwner = new StructuredIdentType(this);
                    }
                }
                return this.__CurrentOwner;
            }
            set {
                this.__CurrentOwner = value;
                if ((this.__CurrentOwner != null)) {
                    this.__CurrentOwner._DeserializeFixParents(this);
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Identifiers", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public PathologyReportTypeIdentifiers Identifiers {
            get {
                if (_AltatecOpts.DefaultCreate) {
                    if ((this.__Identifiers == null)) {
                        this.__Identifiers = new PathologyReportTypeIdentifiers(this);
                    }
                }
                return this.__Identifiers;
            }
            set {
                this.__Identifiers = value;
                if ((this.__Identifiers != null)) {
                    this.__Identifiers._DeserializeFixParents(this);
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("OriginalRequestor", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public PathologyReportTypeOriginalRequestor OriginalRequestor {
            get {
                if (_AltatecOpts.DefaultCreate) {
                    if ((this.__OriginalRequestor == null)) {
                        this.__OriginalRequestor = new PathologyReportTypeOriginalRequestor(this);
                    }
                }
                return this.__OriginalRequestor;
            }
            set {
                this.__OriginalRequestor = value;
                if ((this.__OriginalRequestor != null)) {
                    this.__OriginalRequestor._DeserializeFixParents(this);
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("MessageRecepient", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public StructuredIdentType MessageRecepient {
            get {
                if (_AltatecOpts.DefaultCreate) {
                    if ((this.__MessageRecepient == null)) {
                        this.__MessageRecepient = new StructuredIdentType(this);
                    }
                }
                return this.__MessageRecepient;
            }
            set {
                this.__MessageRecepient = value;
                if ((this.__MessageRecepient != null)) {
                    this.__MessageRecepient._DeserializeFixParents(this);
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ServiceProvider", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public PathologyReportTypeServiceProvider ServiceProvider {
            get {
                if (_AltatecOpts.DefaultCreate) {
                    if ((this.__ServiceProvider == null)) {
                        this.__ServiceProvider = new PathologyReportTypeServiceProvider(this);
                    }
                }
                return this.__ServiceProvider;
            }
            set {
                this.__ServiceProvider = value;
                if ((this.__ServiceProvider != null)) {
                    this.__ServiceProvider._DeserializeFixParents(this);
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("OriginalMessageDetails", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public PathologyReportTypeOriginalMessageDetails OriginalMessageDetails {
            get {
                if (_AltatecOpts.DefaultCreate) {
                    if ((this.__OriginalMessageDetails == null)) {
                        this.__OriginalMessageDetails = new PathologyReportTypeOriginalMessageDetails(this);
                    }
                }
                return this.__OriginalMessageDetails;
            }
            set {
                this.__OriginalMessageDetails = value;
                if ((this.__OriginalMessageDetails != null)) {
                    this.__OriginalMessageDetails._DeserializeFixParents(this);
                }
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute("ClinicalInformationList")]
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public EDIComment[] _ClinicalInformationList {
            get {
                return EDICommentCollection.ToArray(this.__ClinicalInformationList);
            }
            set {
                this.__ClinicalInformationList = EDICommentCollection.FromArray(value);
                if ((this.__ClinicalInformationList != null)) {
                    this.__ClinicalInformationList._DeserializeFixParents(this);
                }
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public EDICommentCollection ClinicalInformationList {
            get {
                if ((this.__ClinicalInformationList == null)) {
                    this.__ClinicalInformationList = new EDICommentCollection(this);
                }
                return this.__ClinicalInformationList;
            }
            set {
                this.__ClinicalInformationList = value;
                if ((this.__ClinicalInformationList != null)) {
                    this.__ClinicalInformationList._DeserializeFixParents(this);
                }
            }
        }
        
        public object ViewedBy {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__ViewedBy;
                }
                else {
                    return this._AltatecOpts.Filters.GetFilter(this, "ViewedBy", __ViewedBy);
                }
            }
            set {
                object tmpAS = SetFilter(value, "ViewedBy");
                if ((tmpAS != null)) {
                    this.__ViewedBy = tmpAS;
                }
            }
        }
        
        public object TrueReportID {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__TrueReportID;
                }
                else {
                    return this._AltatecOpts.Filters.GetFilter(this, "TrueReportID", __TrueReportID);
                }
            }
            set {
                object tmpAS = SetFilter(value, "TrueReportID");
                if ((tmpAS != null)) {
                    this.__TrueReportID = tmpAS;
                }
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute("SpecimenList")]
        [System.Xml.Serialization.XmlArrayItemAttribute("Specimen", IsNullable=false)]
        public PathologySpecimenType[] _SpecimenList {
            get {
                return PathologySpecimenTypeCollection.ToArray(this.__SpecimenList);
            }
            set {
                this.__SpecimenList = PathologySpecimenTypeCollection.FromArray(value);
                if ((this.__SpecimenList != null)) {
                    this.__SpecimenList._DeserializeFixParents(this);
                }
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public PathologySpecimenTypeCollection SpecimenList {
            get {
                if ((this.__SpecimenList == null)) {
                    this.__SpecimenList = new PathologySpecimenTypeCollection(this);
                }
                return this.__SpecimenList;
            }
            set {
                this.__SpecimenList = value;
                if ((this.__SpecimenList != null)) {
                    this.__SpecimenList._DeserializeFixParents(this);
                }
            }
        }
        
        public override string Xml {
            get {
                return Altatec.MessageFramework.Xml.EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }
        
        public static PathologyReportType FromXml(string Xml) {
            PathologyReportType obj = ((PathologyReportType)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(PathologyReportType))));
            obj._DeserializeFixParents(null);
            return obj;
        }
        
        public static PathologyReportType FromXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            PathologyReportType obj = ((PathologyReportType)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(PathologyReportType))));
            obj._AltatecOpts = xmlOptions;
            obj._DeserializeFixParents(null);
            return obj;
        }
        
        public static PathologyReportType FromLegacyXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            PathologyReportType obj = new PathologyReportType(xmlOptions);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, obj);
            return obj;
        }
        
        public static PathologyReportType FromLegacyXml(string Xml) {
            PathologyReportType obj = new PathologyReportType(true, false);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, obj);
            return obj;
        }

        override public void InitAttrs() {
            base.InitAttrs();
        }
        
        override public void ClearAttributes() {
            base.ClearAttributes();
        }

        public PathologyReportType(Altatec.MessageFramework.Xml.IEmfXML parentObj) : 
                base(parentObj) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public PathologyReportType(Altatec.MessageFramework.Xml.EmfXmlOptions opts) : 
                base(opts) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public PathologyReportType() : 
                base(((Altatec.MessageFramework.Xml.IEmfXML)(null))) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public PathologyReportType(
                    bool DefaultCreate, 
                    bool DefaultAttributes) : 
                base(((Altatec.MessageFramework.Xml.IEmfXML)(null))) {
            this._AltatecOpts.DefaultCreate = DefaultCreate;
            this._AltatecOpts.DefaultAttributes = DefaultAttributes;
            this.ClearAttributes();
            this.InitAttrs();
        }

        override public void _DeserializeFixParents(Altatec.MessageFramework.Xml.IEmfXML parentObj) {
            base._DeserializeFixParents(parentObj);
            if ((this.__ClinicalInformationList != null)) {
                this.__ClinicalInformationList._DeserializeFixParents(this);
            }
            if ((this.__OriginalMessageDetails != null)) {
                this.__OriginalMessageDetails._DeserializeFixParents(this);
            }
            if ((this.__CurrentOwner != null)) {
                this.__CurrentOwner._DeserializeFixParents(this);
            }
            if ((this.__OriginalRequestor != null)) {
                this.__OriginalRequestor._DeserializeFixParents(this);
            }
            if ((this.__MessageRecepient != null)) {
                this.__MessageRecepient._DeserializeFixParents(this);
            }
            if ((this.__ServiceProvider != null)) {
                this.__ServiceProvider._DeserializeFixParents(this);
            }
            if ((this.__ReportTextList != null)) {
                this.__ReportTextList._DeserializeFixParents(this);
            }
            if ((this.__SpecimenList != null)) {
                this.__SpecimenList._DeserializeFixParents(this);
            }
            if ((this.__Identifiers != null)) {
                this.__Identifiers._DeserializeFixParents(this);
            }
            if ((this._AltatecOpts.Filters.SetFilter != null)) {
                this.ViewedBy = this.__ViewedBy;
                this.Abnormal = this.__Abnormal;
                this.RequestID = this.__RequestID;
                this.RequestDateTime = this.__RequestDateTime;
                this.ReportID = this.__ReportID;
                this.RecordFileStatus = this.__RecordFileStatus;
                this.TrueReportID = this.__TrueReportID;
                this.Box = this.__Box;
                this.ReportReceivedDateTime = this.__ReportReceivedDateTime;
                this.ReportDataType = this.__ReportDataType;
                this.ReportIssueDateTime = this.__ReportIssueDateTime;
                this.ConsultationRef = this.__ConsultationRef;
            }
        }

        public bool MessageRecepient_IsDefined {
            get {
                if ((this.__MessageRecepient == null)) {
                    return false;
                }
                else {
                    if ((this.__MessageRecepient != null)) {
                        return this.__MessageRecepient._IsDefined();
                    }
                    else {
                        return true;
                    }
                }
            }
        }
        
        public bool ReportIssueDateTime_IsDefined {
            get {
                return (this.__ReportIssueDateTime != null);
            }
        }
        
        public bool Identifiers_IsDefined {
            get {
                if ((this.__Identifiers == null)) {
                    return false;
                }
                else {
                    if ((this.__Identifiers != null)) {
                        return this.__Identifiers._IsDefined();
                    }
                    else {
                        return true;
                    }
                }
            }
        }
        
        public bool Abnormal_IsDefined {
            get {
                return (this.__Abnormal != null);
            }
        }
        
        public bool ReportID_IsDefined {
            get {
                return (this.__ReportID != null);
            }
        }
        
        public bool ServiceProvider_IsDefined {
            get {
                if ((this.__ServiceProvider == null)) {
                    return false;
                }
                else {
                    if ((this.__ServiceProvider != null)) {
                        return this.__ServiceProvider._IsDefined();
                    }
                    else {
                        return true;
                    }
                }
            }
        }
        
        public bool ClinicalInformationList_IsDefined {
            get {
                if ((this.__ClinicalInformationList == null)) {
                    return false;
                }
                else {
                    if ((this.__ClinicalInformationList != null)) {
                        return this.__ClinicalInformationList._IsDefined();
                    }
                    else {
                        return true;
                    }
                }
            }
        }
        
        public bool TrueReportID_IsDefined {
            get {
                return (this.__TrueReportID != null);
            }
        }
        
        public bool ReportTextList_IsDefined {
            get {
                if ((this.__ReportTextList == null)) {
                    return false;
                }
                else {
                    if ((this.__ReportTextList != null)) {
                        return this.__ReportTextList._IsDefined();
                    }
                    else {
                        return true;
                    }
                }
            }
        }
        
        public bool OriginalMessageDetails_IsDefined {
            get {
                if ((this.__OriginalMessageDetails == null)) {
                    return false;
                }
                else {
                    if ((this.__OriginalMessageDetails != null)) {
                        return this.__OriginalMessageDetails._IsDefined();
                    }
                    else {
                        return true;
                    }
                }
            }
        }
        
        public bool ViewedBy_IsDefined {
            get {
                return (this.__ViewedBy != null);
            }
        }
        
        public bool Box_IsDefined {
            get {
                return (this.__Box != null);
            }
        }
        
        public bool RecordFileStatus_IsDefined {
            get {
                return (this.__RecordFileStatus != null);
            }
        }
        
        public bool RequestID_IsDefined {
            get {
                return (this.__RequestID != null);
            }
        }
        
        public bool ReportDataType_IsDefined {
            get {
                return (this.__ReportDataType != null);
            }
        }
        
        public bool SpecimenList_IsDefined {
            get {
                if ((this.__SpecimenList == null)) {
                    return false;
                }
                else {
                    if ((this.__SpecimenList != null)) {
                        return this.__SpecimenList._IsDefined();
                    }
                    else {
                        return true;
                    }
                }
            }
        }
        
        public bool ReportReceivedDateTime_IsDefined {
            get {
                return (this.__ReportReceivedDateTime != null);
            }
        }
        
        public bool CurrentOwner_IsDefined {
            get {
                if ((this.__CurrentOwner == null)) {
                    return false;
                }
                else {
                    if ((this.__CurrentOwner != null)) {
                        return this.__CurrentOwner._IsDefined();
                    }
                    else {
                        return true;
                    }
                }
            }
        }
        
        public bool RequestDateTime_IsDefined {
            get {
                return (this.__RequestDateTime != null);
            }
        }
        
        public bool ConsultationRef_IsDefined {
            get {
                return (this.__ConsultationRef != null);
            }
        }
        
        public bool OriginalRequestor_IsDefined {
            get {
                if ((this.__OriginalRequestor == null)) {
                    return false;
                }
                else {
                    if ((this.__OriginalRequestor != null)) {
                        return this.__OriginalRequestor._IsDefined();
                    }
                    else {
                        return true;
                    }
                }
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
    public class PathologyReportTypeIdentifiers : Altatec.MessageFramework.Xml.EmfXmlBaseType {
        private PathologyReportTypeIdentifiersOriginalDetails __OriginalDetails;
        
        private PathologyReportTypeIdentifiersMatchedDetails __MatchedDetails;
        
        [System.Xml.Serialization.XmlElementAttribute("OriginalDetails", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public PathologyReportTypeIdentifiersOriginalDetails OriginalDetails {
            get {
                if (_AltatecOpts.DefaultCreate) {
                    if ((this.__OriginalDetails == null)) {
                        this.__OriginalDetails = new PathologyReportTypeIdentifiersOriginalDetails(this);
                    }
                }
                return this.__OriginalDetails;
            }
            set {
                this.__OriginalDetails = value;
                if ((this.__OriginalDetails != null)) {
                    this.__OriginalDetails._DeserializeFixParents(this);
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("MatchedDetails", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public PathologyReportTypeIdentifiersMatchedDetails MatchedDetails {
            get {
                if (_AltatecOpts.DefaultCreate) {
                    if ((this.__MatchedDetails == null)) {
                        this.__MatchedDetails = new PathologyReportTypeIdentifiersMatchedDetails(this);
                    }
                }
                return this.__MatchedDetails;
            }
            set {
                this.__MatchedDetails = value;
                if ((this.__MatchedDetails != null)) {
                    this.__MatchedDetails._DeserializeFixParents(this);
                }
            }
        }

        virtual public string Xml {
            get {
                return Altatec.MessageFramework.Xml.EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }
        
        public static PathologyReportTypeIdentifiers FromXml(string Xml) {
            PathologyReportTypeIdentifiers obj = ((PathologyReportTypeIdentifiers)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(PathologyReportTypeIdentifiers))));
            obj._DeserializeFixParents(null);
            return obj;
        }
        
        public static PathologyReportTypeIdentifiers FromXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            PathologyReportTypeIdentifiers obj = ((PathologyReportTypeIdentifiers)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(PathologyReportTypeIdentifiers))));
            obj._AltatecOpts = xmlOptions;
            obj._DeserializeFixParents(null);
            return obj;
        }
        
        public static PathologyReportTypeIdentifiers FromLegacyXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            PathologyReportTypeIdentifiers obj = new PathologyReportTypeIdentifiers(xmlOptions);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, obj);
            return obj;
        }
        
        public static PathologyReportTypeIdentifiers FromLegacyXml(string Xml) {
            PathologyReportTypeIdentifiers obj = new PathologyReportTypeIdentifiers(true, false);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, obj);
            return obj;
        }

        override public void InitAttrs() {
            base.InitAttrs();
        }
        
        override public void ClearAttributes() {
            base.ClearAttributes();
        }

        public PathologyReportTypeIdentifiers(Altatec.MessageFramework.Xml.IEmfXML parentObj) : 
                base(parentObj) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public PathologyReportTypeIdentifiers(Altatec.MessageFramework.Xml.EmfXmlOptions opts) : 
                base(opts) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public PathologyReportTypeIdentifiers() : 
                base(((Altatec.MessageFramework.Xml.IEmfXML)(null))) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public PathologyReportTypeIdentifiers(
                    bool DefaultCreate, 
                    bool DefaultAttributes) : 
                base(((Altatec.MessageFramework.Xml.IEmfXML)(null))) {
            this._AltatecOpts.DefaultCreate = DefaultCreate;
            this._AltatecOpts.DefaultAttributes = DefaultAttributes;
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        override public void _DeserializeFixParents(Altatec.MessageFramework.Xml.IEmfXML parentObj) {
            base._DeserializeFixParents(parentObj);
            if ((this.__MatchedDetails != null)) {
                this.__MatchedDetails._DeserializeFixParents(this);
            }
            if ((this.__OriginalDetails != null)) {
                this.__OriginalDetails._DeserializeFixParents(this);
            }
        }
        
        public bool MatchedDetails_IsDefined {
            get {
                if ((this.__MatchedDetails == null)) {
                    return false;
                }
                else {
                    if ((this.__MatchedDetails != null)) {
                        return this.__MatchedDetails._IsDefined();
                    }
                    else {
                        return true;
                    }
                }
            }
        }
        
        public bool OriginalDetails_IsDefined {
            get {
                if ((this.__OriginalDetails == null)) {
                    return false;
                }
                else {
                    if ((this.__OriginalDetails != null)) {
                        return this.__OriginalDetails._IsDefined();
                    }
                    else {
                        return true;
                    }
                }
            }
        }
    }
}
