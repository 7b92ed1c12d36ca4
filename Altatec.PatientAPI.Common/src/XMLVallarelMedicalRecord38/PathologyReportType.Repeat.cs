namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38
{

using System.Xml;
using System.Xml.Serialization;
using System.Xml.Schema;
using Altatec.MessageFramework.Xml;

    /// <summary/>
    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlType(Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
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
                if (_AltatecOpts.Filters.GetFilter == null) {
                    return __ReportDataType;
                } else {
                    return (string)(_AltatecOpts.Filters.GetFilter(this, "ReportDataType", __ReportDataType));
                }
            }
            set {
                object _FEx_ = SetFilter(value, "ReportDataType");
                if (_FEx_ != null) {
                    __ReportDataType = (string)_FEx_;
                }
            }
        }

        public string ReportID {
            get {
                if (_AltatecOpts.Filters.GetFilter == null) {
                    return __ReportID;
                } else {
                    return (string)(_AltatecOpts.Filters.GetFilter(this, "ReportID", __ReportID));
                }
            }
            set {
                object _FEx_ = SetFilter(value, "ReportID");
                if (_FEx_ != null) {
                    __ReportID = (string)_FEx_;
                }
            }
        }

        public string ReportReceivedDateTime {
            get {
                if (_AltatecOpts.Filters.GetFilter == null) {
                    return __ReportReceivedDateTime;
                } else {
                    return (string)(_AltatecOpts.Filters.GetFilter(this, "ReportReceivedDateTime", __ReportReceivedDateTime));
                }
            }
            set {
                object _FEx_ = SetFilter(value, "ReportReceivedDateTime");
                if (_FEx_ != null) {
                    __ReportReceivedDateTime = (string)_FEx_;
                }
            }
        }

        public string ReportIssueDateTime {
            get {
                if (_AltatecOpts.Filters.GetFilter == null) {
                    return __ReportIssueDateTime;
                } else {
                    return (string)(_AltatecOpts.Filters.GetFilter(this, "ReportIssueDateTime", __ReportIssueDateTime));
                }
            }
            set {
                object _FEx_ = SetFilter(value, "ReportIssueDateTime");
                if (_FEx_ != null) {
                    __ReportIssueDateTime = (string)_FEx_;
                }
            }
        }

        [System.Xml.Serialization.XmlArray("ReportTextList")]
        [System.Xml.Serialization.XmlArrayItem(IsNullable=false)]
        public EDIComment[] _ReportTextList {
            get {
                return EDICommentCollection.ToArray(__ReportTextList);
            }
            set {
                __ReportTextList = EDICommentCollection.FromArray(value);
                if ((__ReportTextList != null)) {
                    __ReportTextList._DeserializeFixParents(this);
                }
            }
        }

        [System.Xml.Serialization.XmlIgnore]
        public EDICommentCollection ReportTextList {
            get {
                if ((__ReportTextList == null)) {
                    __ReportTextList = new EDICommentCollection(this);
                }
                return __ReportTextList;
            }
            set {
                __ReportTextList = value;
                if ((__ReportTextList != null)) {
                    __ReportTextList._DeserializeFixParents(this);
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string Abnormal {
            get {
                if (_AltatecOpts.Filters.GetFilter == null) {
                    return __Abnormal;
                } else {
                    return (string)(_AltatecOpts.Filters.GetFilter(this, "Abnormal", __Abnormal));
                }
            }
            set {
                object _FEx_ = SetFilter(value, "Abnormal");
                if (_FEx_ != null) {
                    __Abnormal = (string)_FEx_;
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string RecordFileStatus {
            get {
                if (_AltatecOpts.Filters.GetFilter == null) {
                    return __RecordFileStatus;
                } else {
                    return (string)(_AltatecOpts.Filters.GetFilter(this, "RecordFileStatus", __RecordFileStatus));
                }
            }
            set {
                object _FEx_ = SetFilter(value, "RecordFileStatus");
                if (_FEx_ != null) {
                    __RecordFileStatus = (string)_FEx_;
                }
            }
        }

        public string ConsultationRef {
            get {
                if (_AltatecOpts.Filters.GetFilter == null) {
                    return __ConsultationRef;
                } else {
                    return (string)(_AltatecOpts.Filters.GetFilter(this, "ConsultationRef", __ConsultationRef));
                }
            }
            set {
                object _FEx_ = SetFilter(value, "ConsultationRef");
                if (_FEx_ != null) {
                    __ConsultationRef = (string)_FEx_;
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string Box {
            get {
                if (_AltatecOpts.Filters.GetFilter == null) {
                    return __Box;
                } else {
                    return (string)(_AltatecOpts.Filters.GetFilter(this, "Box", __Box));
                }
            }
            set {
                object _FEx_ = SetFilter(value, "Box");
                if (_FEx_ != null) {
                    __Box = (string)_FEx_;
                }
            }
        }

        public string RequestID {
            get {
                if (_AltatecOpts.Filters.GetFilter == null) {
                    return __RequestID;
                } else {
                    return (string)(_AltatecOpts.Filters.GetFilter(this, "RequestID", __RequestID));
                }
            }
            set {
                object _FEx_ = SetFilter(value, "RequestID");
                if (_FEx_ != null) {
                    __RequestID = (string)_FEx_;
                }
            }
        }

        public string RequestDateTime {
            get {
                if (_AltatecOpts.Filters.GetFilter == null) {
                    return __RequestDateTime;
                } else {
                    return (string)(_AltatecOpts.Filters.GetFilter(this, "RequestDateTime", __RequestDateTime));
                }
            }
            set {
                object _FEx_ = SetFilter(value, "RequestDateTime");
                if (_FEx_ != null) {
                    __RequestDateTime = (string)_FEx_;
                }
            }
        }

        [System.Xml.Serialization.XmlElement("CurrentOwner", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public StructuredIdentType CurrentOwner {
            get {
                if ((_AltatecOpts.DefaultCreate)) {
                    if ((__CurrentOwner == null)) {
                        __CurrentOwner = new StructuredIdentType(this);
                    }
                }
                return __CurrentOwner;
            }
            set {
                __CurrentOwner = value;
                if ((__CurrentOwner != null)) {
                    __CurrentOwner._DeserializeFixParents(this);
                }
            }
        }

        [System.Xml.Serialization.XmlElement("Identifiers", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public PathologyReportTypeIdentifiers Identifiers {
            get {
                if ((_AltatecOpts.DefaultCreate)) {
                    if ((__Identifiers == null)) {
                        __Identifiers = new PathologyReportTypeIdentifiers(this);
                    }
                }
                return __Identifiers;
            }
            set {
                __Identifiers = value;
                if ((__Identifiers != null)) {
                    __Identifiers._DeserializeFixParents(this);
                }
            }
        }

        [System.Xml.Serialization.XmlElement("OriginalRequestor", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public PathologyReportTypeOriginalRequestor OriginalRequestor {
            get {
                if ((_AltatecOpts.DefaultCreate)) {
                    if ((__OriginalRequestor == null)) {
                        __OriginalRequestor = new PathologyReportTypeOriginalRequestor(this);
                    }
                }
                return __OriginalRequestor;
            }
            set {
                __OriginalRequestor = value;
                if ((__OriginalRequestor != null)) {
                    __OriginalRequestor._DeserializeFixParents(this);
                }
            }
        }

        [System.Xml.Serialization.XmlElement("MessageRecepient", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public StructuredIdentType MessageRecepient {
            get {
                if ((_AltatecOpts.DefaultCreate)) {
                    if ((__MessageRecepient == null)) {
                        __MessageRecepient = new StructuredIdentType(this);
                    }
                }
                return __MessageRecepient;
            }
            set {
                __MessageRecepient = value;
                if ((__MessageRecepient != null)) {
                    __MessageRecepient._DeserializeFixParents(this);
                }
            }
        }

        [System.Xml.Serialization.XmlElement("ServiceProvider", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public PathologyReportTypeServiceProvider ServiceProvider {
            get {
                if ((_AltatecOpts.DefaultCreate)) {
                    if ((__ServiceProvider == null)) {
                        __ServiceProvider = new PathologyReportTypeServiceProvider(this);
                    }
                }
                return __ServiceProvider;
            }
            set {
                __ServiceProvider = value;
                if ((__ServiceProvider != null)) {
                    __ServiceProvider._DeserializeFixParents(this);
                }
            }
        }

        [System.Xml.Serialization.XmlElement("OriginalMessageDetails", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public PathologyReportTypeOriginalMessageDetails OriginalMessageDetails {
            get {
                if ((_AltatecOpts.DefaultCreate)) {
                    if ((__OriginalMessageDetails == null)) {
                        __OriginalMessageDetails = new PathologyReportTypeOriginalMessageDetails(this);
                    }
                }
                return __OriginalMessageDetails;
            }
            set {
                __OriginalMessageDetails = value;
                if ((__OriginalMessageDetails != null)) {
                    __OriginalMessageDetails._DeserializeFixParents(this);
                }
            }
        }

        [System.Xml.Serialization.XmlArray("ClinicalInformationList")]
        [System.Xml.Serialization.XmlArrayItem(IsNullable=false)]
        public EDIComment[] _ClinicalInformationList {
            get {
                return EDICommentCollection.ToArray(__ClinicalInformationList);
            }
            set {
                __ClinicalInformationList = EDICommentCollection.FromArray(value);
                if ((__ClinicalInformationList != null)) {
                    __ClinicalInformationList._DeserializeFixParents(this);
                }
            }
        }

        [System.Xml.Serialization.XmlIgnore]
        public EDICommentCollection ClinicalInformationList {
            get {
                if ((__ClinicalInformationList == null)) {
                    __ClinicalInformationList = new EDICommentCollection(this);
                }
                return __ClinicalInformationList;
            }
            set {
                __ClinicalInformationList = value;
                if ((__ClinicalInformationList != null)) {
                    __ClinicalInformationList._DeserializeFixParents(this);
                }
            }
        }

        public object ViewedBy {
            get {
                if (_AltatecOpts.Filters.GetFilter == null) {
                    return __ViewedBy;
                } else {
                    return (object)(_AltatecOpts.Filters.GetFilter(this, "ViewedBy", __ViewedBy));
                }
            }
            set {
                object _FEx_ = SetFilter(value, "ViewedBy");
                if (_FEx_ != null) {
                    __ViewedBy = _FEx_;
                }
            }
        }

        public object TrueReportID {
            get {
                if (_AltatecOpts.Filters.GetFilter == null) {
                    return __TrueReportID;
                } else {
                    return (object)(_AltatecOpts.Filters.GetFilter(this, "TrueReportID", __TrueReportID));
                }
            }
            set {
                object _FEx_ = SetFilter(value, "TrueReportID");
                if (_FEx_ != null) {
                    __TrueReportID = _FEx_;
                }
            }
        }

        [System.Xml.Serialization.XmlArray("SpecimenList")]
        [System.Xml.Serialization.XmlArrayItem("Specimen", IsNullable=false)]
        public PathologySpecimenType[] _SpecimenList {
            get {
                return PathologySpecimenTypeCollection.ToArray(__SpecimenList);
            }
            set {
                __SpecimenList = PathologySpecimenTypeCollection.FromArray(value);
                if ((__SpecimenList != null)) {
                    __SpecimenList._DeserializeFixParents(this);
                }
            }
        }

        [System.Xml.Serialization.XmlIgnore]
        public PathologySpecimenTypeCollection SpecimenList {
            get {
                if ((__SpecimenList == null)) {
                    __SpecimenList = new PathologySpecimenTypeCollection(this);
                }
                return __SpecimenList;
            }
            set {
                __SpecimenList = value;
                if ((__SpecimenList != null)) {
                    __SpecimenList._DeserializeFixParents(this);
                }
            }
        }

        public override string Xml {
            get {
                return EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }

        public static new PathologyReportType FromXml(string Xml) {
            PathologyReportType _FExObj_ = ((PathologyReportType)(EmfXMLSerializer.FromXml(Xml, typeof(PathologyReportType))));
            _FExObj_._DeserializeFixParents(null);
            return _FExObj_;
        }

        public static new PathologyReportType FromXml(string Xml, EmfXmlOptions xmlOptions) {
            PathologyReportType _FExObj_ = ((PathologyReportType)(EmfXMLSerializer.FromXml(Xml, typeof(PathologyReportType))));
            _FExObj_._AltatecOpts = xmlOptions;
            _FExObj_._DeserializeFixParents(null);
            return _FExObj_;
        }

        public new static PathologyReportType FromLegacyXml(string Xml, EmfXmlOptions xmlOptions) {
            PathologyReportType _FExObj_ = new PathologyReportType(xmlOptions);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, _FExObj_);
            return _FExObj_;
        }

        public new static PathologyReportType FromLegacyXml(string Xml) {
            PathologyReportType _FExObj_ = new PathologyReportType(true, false);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, _FExObj_);
            return _FExObj_;
        }

        /// <summary>
        /// Init the object attributes to default values.
        /// </summary>
        public override void InitAttrs() {
            base.InitAttrs();
        }

        /// <summary>
        /// Clear all the attributes set flags in this object, but not child objects
        /// </summary>
        public override void ClearAttributes() {
            base.ClearAttributes();
        }

        public PathologyReportType(IEmfXML parentObj) : 
                base(parentObj) {
            this.ClearAttributes();
            InitAttrs();
        }

        public PathologyReportType(EmfXmlOptions opts) : 
                base(opts) {
            this.ClearAttributes();
            InitAttrs();
        }

        public PathologyReportType() : 
                base((IEmfXML)null) {
            this.ClearAttributes();
            InitAttrs();
        }

        public PathologyReportType(bool DefaultCreate, bool DefaultAttributes) : 
                base((IEmfXML)null) {
            _AltatecOpts.DefaultCreate = DefaultCreate;
            _AltatecOpts.DefaultAttributes = DefaultAttributes;
            this.ClearAttributes();
            InitAttrs();
        }

        /// <summary>
        /// Sorts out list parents and filtering, called by the XML deserializer after deserializing a
        /// tree. Should not be called in normal apps. Note, this doesn't serialize, it deserializes
        /// the tree.
        /// </summary>
        public override void _DeserializeFixParents(IEmfXML parentObj) {
            base._DeserializeFixParents(parentObj);
            if ((__ClinicalInformationList != null)) {
                __ClinicalInformationList._DeserializeFixParents(this);
            }
            if ((__OriginalMessageDetails != null)) {
                __OriginalMessageDetails._DeserializeFixParents(this);
            }
            if ((__CurrentOwner != null)) {
                __CurrentOwner._DeserializeFixParents(this);
            }
            if ((__OriginalRequestor != null)) {
                __OriginalRequestor._DeserializeFixParents(this);
            }
            if ((__MessageRecepient != null)) {
                __MessageRecepient._DeserializeFixParents(this);
            }
            if ((__ServiceProvider != null)) {
                __ServiceProvider._DeserializeFixParents(this);
            }
            if ((__ReportTextList != null)) {
                __ReportTextList._DeserializeFixParents(this);
            }
            if ((__SpecimenList != null)) {
                __SpecimenList._DeserializeFixParents(this);
            }
            if ((__Identifiers != null)) {
                __Identifiers._DeserializeFixParents(this);
            }
            if ((_AltatecOpts.Filters.SetFilter != null)) {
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

        public bool MessageRecepient_IsDefined {
            get {
                if ((__MessageRecepient == null)) return false;
                else if (__MessageRecepient != null) return __MessageRecepient._IsDefined();
                else return true;
            }
        }

        public bool ReportIssueDateTime_IsDefined {
            get {
                return (__ReportIssueDateTime != null);
            }
        }

        public bool Identifiers_IsDefined {
            get {
                if ((__Identifiers == null)) return false;
                else if (__Identifiers != null) return __Identifiers._IsDefined();
                else return true;
            }
        }

        public bool Abnormal_IsDefined {
            get {
                return (__Abnormal != null);
            }
        }

        public bool ReportID_IsDefined {
            get {
                return (__ReportID != null);
            }
        }

        public bool ServiceProvider_IsDefined {
            get {
                if ((__ServiceProvider == null)) return false;
                else if (__ServiceProvider != null) return __ServiceProvider._IsDefined();
                else return true;
            }
        }

        public bool ClinicalInformationList_IsDefined {
            get {
                if ((__ClinicalInformationList == null)) return false;
                else if (__ClinicalInformationList != null) return __ClinicalInformationList._IsDefined();
                else return true;
            }
        }

        public bool TrueReportID_IsDefined {
            get {
                return (__TrueReportID != null);
            }
        }

        public bool ReportTextList_IsDefined {
            get {
                if ((__ReportTextList == null)) return false;
                else if (__ReportTextList != null) return __ReportTextList._IsDefined();
                else return true;
            }
        }

        public bool OriginalMessageDetails_IsDefined {
            get {
                if ((__OriginalMessageDetails == null)) return false;
                else if (__OriginalMessageDetails != null) return __OriginalMessageDetails._IsDefined();
                else return true;
            }
        }

        public bool ViewedBy_IsDefined {
            get {
                return (__ViewedBy != null);
            }
        }

        public bool Box_IsDefined {
            get {
                return (__Box != null);
            }
        }

        public bool RecordFileStatus_IsDefined {
            get {
                return (__RecordFileStatus != null);
            }
        }

        public bool RequestID_IsDefined {
            get {
                return (__RequestID != null);
            }
        }

        public bool ReportDataType_IsDefined {
            get {
                return (__ReportDataType != null);
            }
        }

        public bool SpecimenList_IsDefined {
            get {
                if ((__SpecimenList == null)) return false;
                else if (__SpecimenList != null) return __SpecimenList._IsDefined();
                else return true;
            }
        }

        public bool ReportReceivedDateTime_IsDefined {
            get {
                return (__ReportReceivedDateTime != null);
            }
        }

        public bool CurrentOwner_IsDefined {
            get {
                if ((__CurrentOwner == null)) return false;
                else if (__CurrentOwner != null) return __CurrentOwner._IsDefined();
                else return true;
            }
        }

        public bool RequestDateTime_IsDefined {
            get {
                return (__RequestDateTime != null);
            }
        }

        public bool ConsultationRef_IsDefined {
            get {
                return (__ConsultationRef != null);
            }
        }

        public bool OriginalRequestor_IsDefined {
            get {
                if ((__OriginalRequestor == null)) return false;
                else if (__OriginalRequestor != null) return __OriginalRequestor._IsDefined();
                else return true;
            }
        }
    }
}
