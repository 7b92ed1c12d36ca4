namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38
{
    using System.Xml.Serialization;
    using Altatec.MessageFramework.Xml;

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

        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string ReportDataType {
            get {
                if (this._AltatecOpts.Filters.GetFilter == null) {
                    return this.__ReportDataType;
                }
                return ((string)(this._AltatecOpts.Filters.GetFilter(this, @"ReportDataType", this.__ReportDataType)));
            }
            set {
                object f_value = this.SetFilter(value, @"ReportDataType");
                if ((f_value != null)) {
                    this.__ReportDataType = ((string)(f_value));
                }
            }
        }

        public string ReportID {
            get {
                if (this._AltatecOpts.Filters.GetFilter == null) {
                    return this.__ReportID;
                }
                return ((string)(this._AltatecOpts.Filters.GetFilter(this, @"ReportID", this.__ReportID)));
            }
            set {
                object f_value = this.SetFilter(value, @"ReportID");
                if ((f_value != null)) {
                    this.__ReportID = ((string)(f_value));
                }
            }
        }

        public string ReportReceivedDateTime {
            get {
                if (this._AltatecOpts.Filters.GetFilter == null) {
                    return this.__ReportReceivedDateTime;
                }
                return ((string)(this._AltatecOpts.Filters.GetFilter(this, @"ReportReceivedDateTime", this.__ReportReceivedDateTime)));
            }
            set {
                object f_value = this.SetFilter(value, @"ReportReceivedDateTime");
                if ((f_value != null)) {
                    this.__ReportReceivedDateTime = ((string)(f_value));
                }
            }
        }

        public string ReportIssueDateTime {
            get {
                if (this._AltatecOpts.Filters.GetFilter == null) {
                    return this.__ReportIssueDateTime;
                }
                return ((string)(this._AltatecOpts.Filters.GetFilter(this, @"ReportIssueDateTime", this.__ReportIssueDateTime)));
            }
            set {
                object f_value = this.SetFilter(value, @"ReportIssueDateTime");
                if ((f_value != null)) {
                    this.__ReportIssueDateTime = ((string)(f_value));
                }
            }
        }

        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        [System.Xml.Serialization.XmlArrayAttribute("ReportTextList")]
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

        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string Abnormal {
            get {
                if (this._AltatecOpts.Filters.GetFilter == null) {
                    return this.__Abnormal;
                }
                return ((string)(this._AltatecOpts.Filters.GetFilter(this, @"Abnormal", this.__Abnormal)));
            }
            set {
                object f_value = this.SetFilter(value, @"Abnormal");
                if ((f_value != null)) {
                    this.__Abnormal = ((string)(f_value));
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string RecordFileStatus {
            get {
                if (this._AltatecOpts.Filters.GetFilter == null) {
                    return this.__RecordFileStatus;
                }
                return ((string)(this._AltatecOpts.Filters.GetFilter(this, @"RecordFileStatus", this.__RecordFileStatus)));
            }
            set {
                object f_value = this.SetFilter(value, @"RecordFileStatus");
                if ((f_value != null)) {
                    this.__RecordFileStatus = ((string)(f_value));
                }
            }
        }

        public string ConsultationRef {
            get {
                if (this._AltatecOpts.Filters.GetFilter == null) {
                    return this.__ConsultationRef;
                }
                return ((string)(this._AltatecOpts.Filters.GetFilter(this, @"ConsultationRef", this.__ConsultationRef)));
            }
            set {
                object f_value = this.SetFilter(value, @"ConsultationRef");
                if ((f_value != null)) {
                    this.__ConsultationRef = ((string)(f_value));
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string Box {
            get {
                if (this._AltatecOpts.Filters.GetFilter == null) {
                    return this.__Box;
                }
                return ((string)(this._AltatecOpts.Filters.GetFilter(this, @"Box", this.__Box)));
            }
            set {
                object f_value = this.SetFilter(value, @"Box");
                if ((f_value != null)) {
                    this.__Box = ((string)(f_value));
                }
            }
        }

        public string RequestID {
            get {
                if (this._AltatecOpts.Filters.GetFilter == null) {
                    return this.__RequestID;
                }
                return ((string)(this._AltatecOpts.Filters.GetFilter(this, @"RequestID", this.__RequestID)));
            }
            set {
                object f_value = this.SetFilter(value, @"RequestID");
                if ((f_value != null)) {
                    this.__RequestID = ((string)(f_value));
                }
            }
        }

        public string RequestDateTime {
            get {
                if (this._AltatecOpts.Filters.GetFilter == null) {
                    return this.__RequestDateTime;
                }
                return ((string)(this._AltatecOpts.Filters.GetFilter(this, @"RequestDateTime", this.__RequestDateTime)));
            }
            set {
                object f_value = this.SetFilter(value, @"RequestDateTime");
                if ((f_value != null)) {
                    this.__RequestDateTime = ((string)(f_value));
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("CurrentOwner", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public StructuredIdentType CurrentOwner {
            get {
                if (((this._AltatecOpts.DefaultCreate == true) 
                            && (this.__CurrentOwner == null))) {
                    this.__CurrentOwner = new StructuredIdentType(this);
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
                if (((this._AltatecOpts.DefaultCreate == true) 
                            && (this.__Identifiers == null))) {
                    this.__Identifiers = new PathologyReportTypeIdentifiers(this);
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
                if (((this._AltatecOpts.DefaultCreate == true) 
                            && (this.__OriginalRequestor == null))) {
                    this.__OriginalRequestor = new PathologyReportTypeOriginalRequestor(this);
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
                if (((this._AltatecOpts.DefaultCreate == true) 
                            && (this.__MessageRecepient == null))) {
                    this.__MessageRecepient = new StructuredIdentType(this);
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
                if (((this._AltatecOpts.DefaultCreate == true) 
                            && (this.__ServiceProvider == null))) {
                    this.__ServiceProvider = new PathologyReportTypeServiceProvider(this);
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
                if (((this._AltatecOpts.DefaultCreate == true) 
                            && (this.__OriginalMessageDetails == null))) {
                    this.__OriginalMessageDetails = new PathologyReportTypeOriginalMessageDetails(this);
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

        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        [System.Xml.Serialization.XmlArrayAttribute("ClinicalInformationList")]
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
                if (this._AltatecOpts.Filters.GetFilter == null) {
                    return this.__ViewedBy;
                }
                return this._AltatecOpts.Filters.GetFilter(this, @"ViewedBy", this.__ViewedBy);
            }
            set {
                object f_value = this.SetFilter(value, @"ViewedBy");
                if ((f_value != null)) {
                    this.__ViewedBy = f_value;
                }
            }
        }
        
        public object TrueReportID {
            get {
                if (this._AltatecOpts.Filters.GetFilter == null) {
                    return this.__TrueReportID;
                }
                return this._AltatecOpts.Filters.GetFilter(this, @"TrueReportID", this.__TrueReportID);
            }
            set {
                object f_value = this.SetFilter(value, @"TrueReportID");
                if ((f_value != null)) {
                    this.__TrueReportID = f_value;
                }
            }
        }

        [System.Xml.Serialization.XmlArrayItemAttribute("Specimen", IsNullable=false)]
        [System.Xml.Serialization.XmlArrayAttribute("SpecimenList")]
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
            PathologyReportType result = ((PathologyReportType)(EmfXMLSerializer.FromXml(Xml, typeof(PathologyReportType))));
            result._DeserializeFixParents(null);
            return result;
        }

        public static PathologyReportType FromXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            PathologyReportType result = ((PathologyReportType)(EmfXMLSerializer.FromXml(Xml, typeof(PathologyReportType))));
            result._AltatecOpts = xmlOptions;
            result._DeserializeFixParents(null);
            return result;
        }

        public static PathologyReportType FromLegacyXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            PathologyReportType o = new PathologyReportType(xmlOptions);
            EmfXMLSerializer.FromLegacyXml(Xml, o);
            return o;
        }

        public static PathologyReportType FromLegacyXml(string Xml) {
            PathologyReportType o = new PathologyReportType(true, false);
            EmfXMLSerializer.FromLegacyXml(Xml, o);
            return o;
        }

        public override void InitAttrs() {
            base.InitAttrs();
        }

        public override void ClearAttributes() {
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
                base((Altatec.MessageFramework.Xml.IEmfXML)null) {
            this.ClearAttributes();
            this.InitAttrs();
        }

        public PathologyReportType(bool DefaultCreate, bool DefaultAttributes) : 
                base((Altatec.MessageFramework.Xml.IEmfXML)null) {
            this._AltatecOpts.DefaultCreate = DefaultCreate;
            this._AltatecOpts.DefaultAttributes = DefaultAttributes;
            this.ClearAttributes();
            this.InitAttrs();
        }

        public override void _DeserializeFixParents(Altatec.MessageFramework.Xml.IEmfXML parentObj) {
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

        public bool MessageRecepient_IsDefined
        {
          get
          {
            if (this.__MessageRecepient == null)
              return false;

            if (this.__MessageRecepient == null)
              return true;

            return ((Altatec.MessageFramework.Xml.IEmfXML)this.__MessageRecepient)._IsDefined();
          }
        }

        public bool ReportIssueDateTime_IsDefined
        {
          get
          {
            return !(this.__ReportIssueDateTime == null);
          }
        }

        public bool Identifiers_IsDefined
        {
          get
          {
            if (this.__Identifiers == null)
              return false;

            if (this.__Identifiers == null)
              return true;

            return ((Altatec.MessageFramework.Xml.IEmfXML)this.__Identifiers)._IsDefined();
          }
        }

        public bool Abnormal_IsDefined
        {
          get
          {
            return !(this.__Abnormal == null);
          }
        }

        public bool ReportID_IsDefined
        {
          get
          {
            return !(this.__ReportID == null);
          }
        }

        public bool ServiceProvider_IsDefined
        {
          get
          {
            if (this.__ServiceProvider == null)
              return false;

            if (this.__ServiceProvider == null)
              return true;

            return ((Altatec.MessageFramework.Xml.IEmfXML)this.__ServiceProvider)._IsDefined();
          }
        }

        public bool ClinicalInformationList_IsDefined
        {
          get
          {
            if (this.__ClinicalInformationList == null)
              return false;

            if (this.__ClinicalInformationList == null)
              return true;

            return this.__ClinicalInformationList._IsDefined();
          }
        }

        public bool TrueReportID_IsDefined
        {
          get
          {
            return !(this.__TrueReportID == null);
          }
        }

        public bool ReportTextList_IsDefined
        {
          get
          {
            if (this.__ReportTextList == null)
              return false;

            if (this.__ReportTextList == null)
              return true;

            return this.__ReportTextList._IsDefined();
          }
        }

        public bool OriginalMessageDetails_IsDefined
        {
          get
          {
            if (this.__OriginalMessageDetails == null)
              return false;

            if (this.__OriginalMessageDetails == null)
              return true;

            return ((Altatec.MessageFramework.Xml.IEmfXML)this.__OriginalMessageDetails)._IsDefined();
          }
        }

        public bool ViewedBy_IsDefined
        {
          get
          {
            return !(this.__ViewedBy == null);
          }
        }

        public bool Box_IsDefined
        {
          get
          {
            return !(this.__Box == null);
          }
        }

        public bool RecordFileStatus_IsDefined
        {
          get
          {
            return !(this.__RecordFileStatus == null);
          }
        }

        public bool RequestID_IsDefined
        {
          get
          {
            return !(this.__RequestID == null);
          }
        }

        public bool ReportDataType_IsDefined
        {
          get
          {
            return !(this.__ReportDataType == null);
          }
        }

        public bool SpecimenList_IsDefined
        {
          get
          {
            if (this.__SpecimenList == null)
              return false;

            if (this.__SpecimenList == null)
              return true;

            return this.__SpecimenList._IsDefined();
          }
        }

        public bool ReportReceivedDateTime_IsDefined
        {
          get
          {
            return !(this.__ReportReceivedDateTime == null);
          }
        }

        public bool CurrentOwner_IsDefined
        {
          get
          {
            if (this.__CurrentOwner == null)
              return false;

            if (this.__CurrentOwner == null)
              return true;

            return ((Altatec.MessageFramework.Xml.IEmfXML)this.__CurrentOwner)._IsDefined();
          }
        }

        public bool RequestDateTime_IsDefined
        {
          get
          {
            return !(this.__RequestDateTime == null);
          }
        }

        public bool ConsultationRef_IsDefined
        {
          get
          {
            return !(this.__ConsultationRef == null);
          }
        }

        public bool OriginalRequestor_IsDefined
        {
          get
          {
            if (this.__OriginalRequestor == null)
              return false;

            if (this.__OriginalRequestor == null)
              return true;

            return ((Altatec.MessageFramework.Xml.IEmfXML)this.__OriginalRequestor)._IsDefined();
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
                if (((this._AltatecOpts.DefaultCreate == true) 
                            && (this.__OriginalDetails == null))) {
                    this.__OriginalDetails = new PathologyReportTypeIdentifiersOriginalDetails(this);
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
                if (((this._AltatecOpts.DefaultCreate == true) 
                            && (this.__MatchedDetails == null))) {
                    this.__MatchedDetails = new PathologyReportTypeIdentifiersMatchedDetails(this);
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

        public virtual string Xml {
            get {
                return Altatec.MessageFramework.Xml.EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }

        public static PathologyReportTypeIdentifiers FromXml(string Xml) {
            PathologyReportTypeIdentifiers result = ((PathologyReportTypeIdentifiers)(EmfXMLSerializer.FromXml(Xml, typeof(PathologyReportTypeIdentifiers))));
            result._DeserializeFixParents(null);
            return result;
        }

        public static PathologyReportTypeIdentifiers FromXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            PathologyReportTypeIdentifiers result = ((PathologyReportTypeIdentifiers)(EmfXMLSerializer.FromXml(Xml, typeof(PathologyReportTypeIdentifiers))));
            result._AltatecOpts = xmlOptions;
            result._DeserializeFixParents(null);
            return result;
        }

        public static PathologyReportTypeIdentifiers FromLegacyXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            PathologyReportTypeIdentifiers o = new PathologyReportTypeIdentifiers(xmlOptions);
            EmfXMLSerializer.FromLegacyXml(Xml, o);
            return o;
        }

        public static PathologyReportTypeIdentifiers FromLegacyXml(string Xml) {
            PathologyReportTypeIdentifiers o = new PathologyReportTypeIdentifiers(true, false);
            EmfXMLSerializer.FromLegacyXml(Xml, o);
            return o;
        }
        
        public override void InitAttrs() {
            base.InitAttrs();
        }

        public override void ClearAttributes() {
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
                base(null) {
            this.ClearAttributes();
            this.InitAttrs();
        }

        public PathologyReportTypeIdentifiers(bool DefaultCreate, bool DefaultAttributes) : 
                base(null) {
            this._AltatecOpts.DefaultCreate = DefaultCreate;
            this._AltatecOpts.DefaultAttributes = DefaultAttributes;
            this.ClearAttributes();
            this.InitAttrs();
        }

        public override void _DeserializeFixParents(Altatec.MessageFramework.Xml.IEmfXML parentObj) {
            base._DeserializeFixParents(parentObj);
            if ((this.__MatchedDetails != null)) {
                this.__MatchedDetails._DeserializeFixParents(this);
            }
            if ((this.__OriginalDetails != null)) {
                this.__OriginalDetails._DeserializeFixParents(this);
            }
        }

        public bool MatchedDetails_IsDefined
        {
          get
          {
            if (this.__MatchedDetails == null)
              return false;

            if (this.__MatchedDetails == null)
              return true;

            return ((Altatec.MessageFramework.Xml.IEmfXML)this.__MatchedDetails)._IsDefined();
          }
        }

        public bool OriginalDetails_IsDefined
        {
          get
          {
            if (this.__OriginalDetails == null)
              return false;

            if (this.__OriginalDetails == null)
              return true;

            return ((Altatec.MessageFramework.Xml.IEmfXML)this.__OriginalDetails)._IsDefined();
          }
        }
    }
}
