#pragma warning disable 1591

using Altatec.MessageFramework.Xml;

namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35 {


    [System.Serializable()]
    [System.Xml.Serialization.XmlType(Namespace=@"http://www.altatec.com/emisopen/MedicalRecord")]
    [System.CodeDom.Compiler.GeneratedCode("cxsc", "0.57.0.0")]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.ComponentModel.DesignerCategory("code")]
    public class PathologyReportType : IdentType    {
        
#region Private Fields
        private System.String __ReportDataType;
        private System.String __ReportID;
        private System.String __ReportReceivedDateTime;
        private System.String __ReportIssueDateTime;
        private EDICommentCollection __ReportTextList;
        private System.String __Abnormal;
        private System.String __RecordFileStatus;
        private System.String __ConsultationRef;
        private System.String __Box;
        private System.String __RequestID;
        private System.String __RequestDateTime;
        private StructuredIdentType __CurrentOwner;
        private PathologyReportTypeIdentifiers __Identifiers;
        private PathologyReportTypeOriginalRequestor __OriginalRequestor;
        private StructuredIdentType __MessageRecepient;
        private PathologyReportTypeServiceProvider __ServiceProvider;
        private PathologyReportTypeOriginalMessageDetails __OriginalMessageDetails;
        private EDICommentCollection __ClinicalInformationList;
        private System.Object __ViewedBy;
        private System.Object __TrueReportID;
        private PathologySpecimenTypeCollection __SpecimenList;
#endregion
        
#region Public Properties
        [System.Xml.Serialization.XmlElement(DataType="integer", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public System.String ReportDataType {
            get {
                if(this._AltatecOpts.Filters.GetFilter == null)
                    return __ReportDataType; else
                    return (System.String)this._AltatecOpts.Filters.GetFilter(this, "ReportDataType", __ReportDataType);
            }
            set {
                System.Object filteredValue = this.SetFilter(value, "ReportDataType");
                if(filteredValue != null)
                    __ReportDataType = (System.String)filteredValue;
            }
        }
        
        public System.String ReportID {
            get {
                if(this._AltatecOpts.Filters.GetFilter == null)
                    return __ReportID; else
                    return (System.String)this._AltatecOpts.Filters.GetFilter(this, "ReportID", __ReportID);
            }
            set {
                System.Object filteredValue = this.SetFilter(value, "ReportID");
                if(filteredValue != null)
                    __ReportID = (System.String)filteredValue;
            }
        }
        
        public System.String ReportReceivedDateTime {
            get {
                if(this._AltatecOpts.Filters.GetFilter == null)
                    return __ReportReceivedDateTime; else
                    return (System.String)this._AltatecOpts.Filters.GetFilter(this, "ReportReceivedDateTime", __ReportReceivedDateTime);
            }
            set {
                System.Object filteredValue = this.SetFilter(value, "ReportReceivedDateTime");
                if(filteredValue != null)
                    __ReportReceivedDateTime = (System.String)filteredValue;
            }
        }
        
        public System.String ReportIssueDateTime {
            get {
                if(this._AltatecOpts.Filters.GetFilter == null)
                    return __ReportIssueDateTime; else
                    return (System.String)this._AltatecOpts.Filters.GetFilter(this, "ReportIssueDateTime", __ReportIssueDateTime);
            }
            set {
                System.Object filteredValue = this.SetFilter(value, "ReportIssueDateTime");
                if(filteredValue != null)
                    __ReportIssueDateTime = (System.String)filteredValue;
            }
        }
        
        [System.Xml.Serialization.XmlArray("ReportTextList")]
        [System.Xml.Serialization.XmlArrayItem(IsNullable=false)]
        public EDIComment[] _ReportTextList {
            get
            { return EDICommentCollection.ToArray(__ReportTextList); }
            set
            {
                __ReportTextList = EDICommentCollection.FromArray(value);

                if(__ReportTextList != null)
                    __ReportTextList._DeserializeFixParents(this);
            }
        }
        
        [System.Xml.Serialization.XmlIgnore()]
        public EDICommentCollection ReportTextList {
            get {
                if(__ReportTextList == null)
                    __ReportTextList = new EDICommentCollection(this);
                return __ReportTextList; }
            set {
                __ReportTextList = value;

                if(__ReportTextList != null)
                    __ReportTextList._DeserializeFixParents(this);
            }
        }
        
        [System.Xml.Serialization.XmlElement(DataType="integer", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public System.String Abnormal {
            get {
                if(this._AltatecOpts.Filters.GetFilter == null)
                    return __Abnormal; else
                    return (System.String)this._AltatecOpts.Filters.GetFilter(this, "Abnormal", __Abnormal);
            }
            set {
                System.Object filteredValue = this.SetFilter(value, "Abnormal");
                if(filteredValue != null)
                    __Abnormal = (System.String)filteredValue;
            }
        }
        
        [System.Xml.Serialization.XmlElement(DataType="integer", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public System.String RecordFileStatus {
            get {
                if(this._AltatecOpts.Filters.GetFilter == null)
                    return __RecordFileStatus; else
                    return (System.String)this._AltatecOpts.Filters.GetFilter(this, "RecordFileStatus", __RecordFileStatus);
            }
            set {
                System.Object filteredValue = this.SetFilter(value, "RecordFileStatus");
                if(filteredValue != null)
                    __RecordFileStatus = (System.String)filteredValue;
            }
        }
        
        public System.String ConsultationRef {
            get {
                if(this._AltatecOpts.Filters.GetFilter == null)
                    return __ConsultationRef; else
                    return (System.String)this._AltatecOpts.Filters.GetFilter(this, "ConsultationRef", __ConsultationRef);
            }
            set {
                System.Object filteredValue = this.SetFilter(value, "ConsultationRef");
                if(filteredValue != null)
                    __ConsultationRef = (System.String)filteredValue;
            }
        }
        
        [System.Xml.Serialization.XmlElement(DataType="integer", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public System.String Box {
            get {
                if(this._AltatecOpts.Filters.GetFilter == null)
                    return __Box; else
                    return (System.String)this._AltatecOpts.Filters.GetFilter(this, "Box", __Box);
            }
            set {
                System.Object filteredValue = this.SetFilter(value, "Box");
                if(filteredValue != null)
                    __Box = (System.String)filteredValue;
            }
        }
        
        public System.String RequestID {
            get {
                if(this._AltatecOpts.Filters.GetFilter == null)
                    return __RequestID; else
                    return (System.String)this._AltatecOpts.Filters.GetFilter(this, "RequestID", __RequestID);
            }
            set {
                System.Object filteredValue = this.SetFilter(value, "RequestID");
                if(filteredValue != null)
                    __RequestID = (System.String)filteredValue;
            }
        }
        
        public System.String RequestDateTime {
            get {
                if(this._AltatecOpts.Filters.GetFilter == null)
                    return __RequestDateTime; else
                    return (System.String)this._AltatecOpts.Filters.GetFilter(this, "RequestDateTime", __RequestDateTime);
            }
            set {
                System.Object filteredValue = this.SetFilter(value, "RequestDateTime");
                if(filteredValue != null)
                    __RequestDateTime = (System.String)filteredValue;
            }
        }
        
        [System.Xml.Serialization.XmlElement("CurrentOwner", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public StructuredIdentType CurrentOwner {
            get {
                if(_AltatecOpts.DefaultCreate)
                    if(__CurrentOwner == null)
                        __CurrentOwner = new StructuredIdentType(this);
                return __CurrentOwner; }
            set {
                __CurrentOwner = value;

                if(__CurrentOwner != null)
                    __CurrentOwner._DeserializeFixParents(this);
            }
        }
        
        [System.Xml.Serialization.XmlElement("Identifiers", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public PathologyReportTypeIdentifiers Identifiers {
            get {
                if(_AltatecOpts.DefaultCreate)
                    if(__Identifiers == null)
                        __Identifiers = new PathologyReportTypeIdentifiers(this);
                return __Identifiers; }
            set {
                __Identifiers = value;

                if(__Identifiers != null)
                    __Identifiers._DeserializeFixParents(this);
            }
        }
        
        [System.Xml.Serialization.XmlElement("OriginalRequestor", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public PathologyReportTypeOriginalRequestor OriginalRequestor {
            get {
                if(_AltatecOpts.DefaultCreate)
                    if(__OriginalRequestor == null)
                        __OriginalRequestor = new PathologyReportTypeOriginalRequestor(this);
                return __OriginalRequestor; }
            set {
                __OriginalRequestor = value;

                if(__OriginalRequestor != null)
                    __OriginalRequestor._DeserializeFixParents(this);
            }
        }
        
        [System.Xml.Serialization.XmlElement("MessageRecepient", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public StructuredIdentType MessageRecepient {
            get {
                if(_AltatecOpts.DefaultCreate)
                    if(__MessageRecepient == null)
                        __MessageRecepient = new StructuredIdentType(this);
                return __MessageRecepient; }
            set {
                __MessageRecepient = value;

                if(__MessageRecepient != null)
                    __MessageRecepient._DeserializeFixParents(this);
            }
        }
        
        [System.Xml.Serialization.XmlElement("ServiceProvider", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public PathologyReportTypeServiceProvider ServiceProvider {
            get {
                if(_AltatecOpts.DefaultCreate)
                    if(__ServiceProvider == null)
                        __ServiceProvider = new PathologyReportTypeServiceProvider(this);
                return __ServiceProvider; }
            set {
                __ServiceProvider = value;

                if(__ServiceProvider != null)
                    __ServiceProvider._DeserializeFixParents(this);
            }
        }
        
        [System.Xml.Serialization.XmlElement("OriginalMessageDetails", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public PathologyReportTypeOriginalMessageDetails OriginalMessageDetails {
            get {
                if(_AltatecOpts.DefaultCreate)
                    if(__OriginalMessageDetails == null)
                        __OriginalMessageDetails = new PathologyReportTypeOriginalMessageDetails(this);
                return __OriginalMessageDetails; }
            set {
                __OriginalMessageDetails = value;

                if(__OriginalMessageDetails != null)
                    __OriginalMessageDetails._DeserializeFixParents(this);
            }
        }
        
        [System.Xml.Serialization.XmlArray("ClinicalInformationList")]
        [System.Xml.Serialization.XmlArrayItem(IsNullable=false)]
        public EDIComment[] _ClinicalInformationList {
            get
            { return EDICommentCollection.ToArray(__ClinicalInformationList); }
            set
            {
                __ClinicalInformationList = EDICommentCollection.FromArray(value);

                if(__ClinicalInformationList != null)
                    __ClinicalInformationList._DeserializeFixParents(this);
            }
        }
        
        [System.Xml.Serialization.XmlIgnore()]
        public EDICommentCollection ClinicalInformationList {
            get {
                if(__ClinicalInformationList == null)
                    __ClinicalInformationList = new EDICommentCollection(this);
                return __ClinicalInformationList; }
            set {
                __ClinicalInformationList = value;

                if(__ClinicalInformationList != null)
                    __ClinicalInformationList._DeserializeFixParents(this);
            }
        }
        
        public System.Object ViewedBy {
            get {
                if(this._AltatecOpts.Filters.GetFilter == null)
                    return __ViewedBy; else
                    return this._AltatecOpts.Filters.GetFilter(this, "ViewedBy", __ViewedBy);
            }
            set {
                System.Object filteredValue = this.SetFilter(value, "ViewedBy");
                if(filteredValue != null)
                    __ViewedBy = (System.Object)filteredValue;
            }
        }
        
        public System.Object TrueReportID {
            get {
                if(this._AltatecOpts.Filters.GetFilter == null)
                    return __TrueReportID; else
                    return this._AltatecOpts.Filters.GetFilter(this, "TrueReportID", __TrueReportID);
            }
            set {
                System.Object filteredValue = this.SetFilter(value, "TrueReportID");
                if(filteredValue != null)
                    __TrueReportID = (System.Object)filteredValue;
            }
        }
        
        [System.Xml.Serialization.XmlArray("SpecimenList")]
        [System.Xml.Serialization.XmlArrayItem("Specimen", IsNullable=false)]
        public PathologySpecimenType[] _SpecimenList {
            get
            { return PathologySpecimenTypeCollection.ToArray(__SpecimenList); }
            set
            {
                __SpecimenList = PathologySpecimenTypeCollection.FromArray(value);

                if(__SpecimenList != null)
                    __SpecimenList._DeserializeFixParents(this);
            }
        }
        
        [System.Xml.Serialization.XmlIgnore()]
        public PathologySpecimenTypeCollection SpecimenList {
            get {
                if(__SpecimenList == null)
                    __SpecimenList = new PathologySpecimenTypeCollection(this);
                return __SpecimenList; }
            set {
                __SpecimenList = value;

                if(__SpecimenList != null)
                    __SpecimenList._DeserializeFixParents(this);
            }
        }
#endregion
        
#region Public XML Methods
        /// <summary>
        /// Gets the raw XML of this object
        /// </summary>
        public override System.String Xml {
            get { return EmfXMLSerializer.ToXml(this, this.GetType()); }
        }

        
        public new static PathologyReportType FromXml(System.String Xml)
        {
            PathologyReportType obj = (PathologyReportType)EmfXMLSerializer.FromXml(Xml, typeof(PathologyReportType));
            obj._DeserializeFixParents(null);
            return obj;
        }
        public new static PathologyReportType FromXml(System.String Xml, EmfXmlOptions xmlOptions)
        {
            PathologyReportType obj = (PathologyReportType)EmfXMLSerializer.FromXml(Xml, typeof(PathologyReportType));
            obj._AltatecOpts = xmlOptions;
            obj._DeserializeFixParents(null);
            return obj;
        }
        
        public new static PathologyReportType FromLegacyXml(System.String Xml, EmfXmlOptions xmlOptions)
        {
            PathologyReportType obj = new PathologyReportType(xmlOptions);
            EmfXMLSerializer.FromLegacyXml(Xml, obj);
            return obj;
        }
        
        public new static PathologyReportType FromLegacyXml(System.String Xml)
        {
            PathologyReportType obj = new PathologyReportType(true, false);
            EmfXMLSerializer.FromLegacyXml(Xml, obj);
            return obj;
        }

#endregion
        
        public override void InitAttrs() {
            base.InitAttrs();
        }
        
        public override void ClearAttributes() {
            base.ClearAttributes();
        }
        
        public PathologyReportType(IEmfXML parentObj) : base(parentObj) {
            ClearAttributes();
            InitAttrs();
        }
        public PathologyReportType(EmfXmlOptions opts) : base(opts) {
            ClearAttributes();
            InitAttrs();
        }
        
        public PathologyReportType() : base((IEmfXML)null) {
            ClearAttributes();
            InitAttrs();
        }
        
        public PathologyReportType(bool DefaultCreate, bool DefaultAttributes) : base((IEmfXML)null) {
            _AltatecOpts.DefaultCreate = DefaultCreate;
            _AltatecOpts.DefaultAttributes = DefaultAttributes;
            ClearAttributes();
            InitAttrs();
        }
       
        /// <summary>
        /// This method is to populate the parent property of all the child nodes of any type
        /// It also executes the filter methods for the filtered properties
        /// </summary>
        /// <param name="parentObj">The parent XML object</param>
        public override void _DeserializeFixParents(IEmfXML parentObj) {
            base._DeserializeFixParents(parentObj);

            if (__ClinicalInformationList != null) {
                __ClinicalInformationList._DeserializeFixParents(this);
            }

            if (__OriginalMessageDetails != null) {
                __OriginalMessageDetails._DeserializeFixParents(this);
            }

            if (__CurrentOwner != null) {
                __CurrentOwner._DeserializeFixParents(this);
            }

            if (__OriginalRequestor != null) {
                __OriginalRequestor._DeserializeFixParents(this);
            }

            if (__MessageRecepient != null) {
                __MessageRecepient._DeserializeFixParents(this);
            }

            if (__ServiceProvider != null) {
                __ServiceProvider._DeserializeFixParents(this);
            }

            if (__ReportTextList != null) {
                __ReportTextList._DeserializeFixParents(this);
            }


            if (__SpecimenList != null) {
                __SpecimenList._DeserializeFixParents(this);
            }

            if (__Identifiers != null) {
                __Identifiers._DeserializeFixParents(this);
            }

            if (_AltatecOpts.Filters.SetFilter != null) {
                ViewedBy = __ViewedBy;
                Abnormal = __Abnormal;
                RequestID = __RequestID;
                RequestDateTime = __RequestDateTime;
                ReportID = __ReportID;
                RecordFileStatus = __RecordFileStatus;
                TrueReportID = __TrueReportID;
                Box = __Box;
                ReportReceivedDateTime = __ReportReceivedDateTime;
                ReportDataType = __ReportDataType;
                ReportIssueDateTime = __ReportIssueDateTime;
                ConsultationRef = __ConsultationRef;
            }
        }
       
#region Is Defined methods
        public bool MessageRecepient_IsDefined { get { return (__MessageRecepient != null ? ((IEmfXML)__MessageRecepient)._IsDefined() : __MessageRecepient != null); } }

        public bool ReportIssueDateTime_IsDefined { get { return (__ReportIssueDateTime != null); } }

        public bool Identifiers_IsDefined { get { return (__Identifiers != null ? ((IEmfXML)__Identifiers)._IsDefined() : __Identifiers != null); } }

        public bool Abnormal_IsDefined { get { return (__Abnormal != null); } }

        public bool ReportID_IsDefined { get { return (__ReportID != null); } }

        public bool ServiceProvider_IsDefined { get { return (__ServiceProvider != null ? ((IEmfXML)__ServiceProvider)._IsDefined() : __ServiceProvider != null); } }

        public bool ClinicalInformationList_IsDefined { get { return (__ClinicalInformationList != null ? ((IEmfXML)__ClinicalInformationList)._IsDefined() : __ClinicalInformationList != null); } }

        public bool TrueReportID_IsDefined { get { return (__TrueReportID != null); } }

        public bool ReportTextList_IsDefined { get { return (__ReportTextList != null ? ((IEmfXML)__ReportTextList)._IsDefined() : __ReportTextList != null); } }

        public bool OriginalMessageDetails_IsDefined { get { return (__OriginalMessageDetails != null ? ((IEmfXML)__OriginalMessageDetails)._IsDefined() : __OriginalMessageDetails != null); } }

        public bool ViewedBy_IsDefined { get { return (__ViewedBy != null); } }

        public bool Box_IsDefined { get { return (__Box != null); } }

        public bool RecordFileStatus_IsDefined { get { return (__RecordFileStatus != null); } }

        public bool RequestID_IsDefined { get { return (__RequestID != null); } }

        public bool ReportDataType_IsDefined { get { return (__ReportDataType != null); } }

        public bool SpecimenList_IsDefined { get { return (__SpecimenList != null ? ((IEmfXML)__SpecimenList)._IsDefined() : __SpecimenList != null); } }

        public bool ReportReceivedDateTime_IsDefined { get { return (__ReportReceivedDateTime != null); } }

        public bool CurrentOwner_IsDefined { get { return (__CurrentOwner != null ? ((IEmfXML)__CurrentOwner)._IsDefined() : __CurrentOwner != null); } }

        public bool RequestDateTime_IsDefined { get { return (__RequestDateTime != null); } }

        public bool ConsultationRef_IsDefined { get { return (__ConsultationRef != null); } }

        public bool OriginalRequestor_IsDefined { get { return (__OriginalRequestor != null ? ((IEmfXML)__OriginalRequestor)._IsDefined() : __OriginalRequestor != null); } }
#endregion        
    }

}

#pragma warning restore 1591
