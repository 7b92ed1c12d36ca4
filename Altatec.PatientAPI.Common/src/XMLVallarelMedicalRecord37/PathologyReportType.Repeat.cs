#pragma warning disable 1591
namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37 {
    using System.Xml.Serialization;
    using System.Diagnostics;
    using System.Xml.Schema;
    using System.ComponentModel;
    using System.CodeDom.Compiler;
    using System;
    using System.Xml;
    using Altatec.MessageFramework.Xml;
    
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.medrecord-vendor.example/emisopen/MedicalRecord")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
	[System.Serializable()]
    public class PathologyReportType : IdentType, Altatec.MessageFramework.Xml.IEmfXMLNameManglerHandler {
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string ReportDataType {
			get {
				if (_AltatecOpts.Filters.GetFilter == null) {
					return __ReportDataType;
				} else {
					return (string)_AltatecOpts.Filters.GetFilter(this, "ReportDataType", __ReportDataType);
				}
			}
			set {
				object _filterResult = SetFilter(value, "ReportDataType");
				if (_filterResult != null) {
					__ReportDataType = ((string)(_filterResult));
				}
			}
        }

        private string __ReportDataType;
        
        private string __ReportID;
        
        private string __ReportReceivedDateTime;
        
        private string __ReportIssueDateTime;
        
        private EDICommentCollection __ReportTextList;

        public string ReportID {
			get {
				if (_AltatecOpts.Filters.GetFilter == null) {
					return __ReportID;
				} else {
					return (string)_AltatecOpts.Filters.GetFilter(this, "ReportID", __ReportID);
				}
			}
			set {
				object _filterResult = SetFilter(value, "ReportID");
				if (_filterResult != null) {
					__ReportID = ((string)(_filterResult));
				}
			}
        }

        public string ReportReceivedDateTime {
			get {
				if (_AltatecOpts.Filters.GetFilter == null) {
					return __ReportReceivedDateTime;
				} else {
					return (string)_AltatecOpts.Filters.GetFilter(this, "ReportReceivedDateTime", __ReportReceivedDateTime);
				}
			}
			set {
				object _filterResult = SetFilter(value, "ReportReceivedDateTime");
				if (_filterResult != null) {
					__ReportReceivedDateTime = ((string)(_filterResult));
				}
			}
        }

        public string ReportIssueDateTime {
			get {
				if (_AltatecOpts.Filters.GetFilter == null) {
					return __ReportIssueDateTime;
				} else {
					return (string)_AltatecOpts.Filters.GetFilter(this, "ReportIssueDateTime", __ReportIssueDateTime);
				}
			}
			set {
				object _filterResult = SetFilter(value, "ReportIssueDateTime");
				if (_filterResult != null) {
					__ReportIssueDateTime = ((string)(_filterResult));
				}
			}
        }

        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        [System.Xml.Serialization.XmlArray("ReportTextList")]
        public EDIComment[] _ReportTextList {
            get {
                return EDICommentCollection.ToArray(__ReportTextList);
            }
            set {
                __ReportTextList = EDICommentCollection.FromArray(value);
				if (__ReportTextList != null) {
					__ReportTextList._DeserializeFixParents(this);
				}
            }
        }

		[System.Xml.Serialization.XmlIgnore]
        public EDICommentCollection ReportTextList {
            get {
				if (__ReportTextList == null) {
					__ReportTextList = new EDICommentCollection(this);
				}
                return __ReportTextList;
            }
            set {
				__ReportTextList = value;
				if (__ReportTextList != null) {
					__ReportTextList._DeserializeFixParents(this);
				}
            }
        }
        
        private string __Abnormal;
        
        private string __RecordFileStatus;
        
        private string __ConsultationRef;

        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string Abnormal {
			get {
				if (_AltatecOpts.Filters.GetFilter == null) {
					return __Abnormal;
				} else {
					return (string)_AltatecOpts.Filters.GetFilter(this, "Abnormal", __Abnormal);
				}
			}
			set {
				object _filterResult = SetFilter(value, "Abnormal");
				if (_filterResult != null) {
					__Abnormal = ((string)(_filterResult));
				}
			}
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string RecordFileStatus {
			get {
				if (_AltatecOpts.Filters.GetFilter == null) {
					return __RecordFileStatus;
				} else {
					return (string)_AltatecOpts.Filters.GetFilter(this, "RecordFileStatus", __RecordFileStatus);
				}
			}
			set {
				object _filterResult = SetFilter(value, "RecordFileStatus");
				if (_filterResult != null) {
					__RecordFileStatus = ((string)(_filterResult));
				}
			}
        }

        public string ConsultationRef {
			get {
				if (_AltatecOpts.Filters.GetFilter == null) {
					return __ConsultationRef;
				} else {
					return (string)_AltatecOpts.Filters.GetFilter(this, "ConsultationRef", __ConsultationRef);
				}
			}
			set {
				object _filterResult = SetFilter(value, "ConsultationRef");
				if (_filterResult != null) {
					__ConsultationRef = ((string)(_filterResult));
				}
			}
        }
        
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
        public string Box {
			get {
				if (_AltatecOpts.Filters.GetFilter == null) {
					return __Box;
				} else {
					return (string)_AltatecOpts.Filters.GetFilter(this, "Box", __Box);
				}
			}
			set {
				object _filterResult = SetFilter(value, "Box");
				if (_filterResult != null) {
					__Box = ((string)(_filterResult));
				}
			}
        }

        public string RequestID {
			get {
				if (_AltatecOpts.Filters.GetFilter == null) {
					return __RequestID;
				} else {
					return (string)_AltatecOpts.Filters.GetFilter(this, "RequestID", __RequestID);
				}
			}
			set {
				object _filterResult = SetFilter(value, "RequestID");
				if (_filterResult != null) {
					__RequestID = ((string)(_filterResult));
				}
			}
        }

        public string RequestDateTime {
			get {
				if (_AltatecOpts.Filters.GetFilter == null) {
					return __RequestDateTime;
				} else {
					return (string)_AltatecOpts.Filters.GetFilter(this, "RequestDateTime", __RequestDateTime);
				}
			}
			set {
				object _filterResult = SetFilter(value, "RequestDateTime");
				if (_filterResult != null) {
					__RequestDateTime = ((string)(_filterResult));
				}
			}
        }

        [System.Xml.Serialization.XmlElementAttribute("CurrentOwner", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public StructuredIdentType CurrentOwner {
            get {
                if ((_AltatecOpts.DefaultCreate && (__CurrentOwner == null))) {
                    __CurrentOwner = new StructuredIdentType(this);
                }
                return __CurrentOwner;
            }
            set {
                __CurrentOwner = value;
				if (__CurrentOwner != null) {
					__CurrentOwner._DeserializeFixParents(this);
				}
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("Identifiers", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public PathologyReportTypeIdentifiers Identifiers {
            get {
                if ((_AltatecOpts.DefaultCreate && (__Identifiers == null))) {
                    __Identifiers = new PathologyReportTypeIdentifiers(this);
                }
                return __Identifiers;
            }
            set {
                __Identifiers = value;
				if (__Identifiers != null) {
					__Identifiers._DeserializeFixParents(this);
				}
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("OriginalRequestor", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public PathologyReportTypeOriginalRequestor OriginalRequestor {
            get {
                if ((_AltatecOpts.DefaultCreate && (__OriginalRequestor == null))) {
                    __OriginalRequestor = new PathologyReportTypeOriginalRequestor(this);
                }
                return __OriginalRequestor;
            }
            set {
                __OriginalRequestor = value;
				if (__OriginalRequestor != null) {
					__OriginalRequestor._DeserializeFixParents(this);
				}
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("MessageRecepient", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public StructuredIdentType MessageRecepient {
            get {
                if ((_AltatecOpts.DefaultCreate && (__MessageRecepient == null))) {
                    __MessageRecepient = new StructuredIdentType(this);
                }
                return __MessageRecepient;
            }
            set {
                __MessageRecepient = value;
				if (__MessageRecepient != null) {
					__MessageRecepient._DeserializeFixParents(this);
				}
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("ServiceProvider", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public PathologyReportTypeServiceProvider ServiceProvider {
            get {
                if ((_AltatecOpts.DefaultCreate && (__ServiceProvider == null))) {
                    __ServiceProvider = new PathologyReportTypeServiceProvider(this);
                }
                return __ServiceProvider;
            }
            set {
                __ServiceProvider = value;
				if (__ServiceProvider != null) {
					__ServiceProvider._DeserializeFixParents(this);
				}
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("OriginalMessageDetails", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public PathologyReportTypeOriginalMessageDetails OriginalMessageDetails {
            get {
                if ((_AltatecOpts.DefaultCreate && (__OriginalMessageDetails == null))) {
                    __OriginalMessageDetails = new PathologyReportTypeOriginalMessageDetails(this);
                }
                return __OriginalMessageDetails;
            }
            set {
                __OriginalMessageDetails = value;
				if (__OriginalMessageDetails != null) {
					__OriginalMessageDetails._DeserializeFixParents(this);
				}
            }
        }

        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        [System.Xml.Serialization.XmlArray("ClinicalInformationList")]
        public EDIComment[] _ClinicalInformationList {
            get {
                return EDICommentCollection.ToArray(__ClinicalInformationList);
            }
            set {
                __ClinicalInformationList = EDICommentCollection.FromArray(value);
				if (__ClinicalInformationList != null) {
					__ClinicalInformationList._DeserializeFixParents(this);
				}
            }
        }

		[System.Xml.Serialization.XmlIgnore]
        public EDICommentCollection ClinicalInformationList {
            get {
				if (__ClinicalInformationList == null) {
					__ClinicalInformationList = new EDICommentCollection(this);
				}
                return __ClinicalInformationList;
            }
            set {
				__ClinicalInformationList = value;
				if (__ClinicalInformationList != null) {
					__ClinicalInformationList._DeserializeFixParents(this);
				}
            }
        }

        public object ViewedBy {
			get {
				if (_AltatecOpts.Filters.GetFilter == null) {
					return __ViewedBy;
				} else {
					return _AltatecOpts.Filters.GetFilter(this, "ViewedBy", __ViewedBy);
				}
			}
			set {
				object _filterResult = SetFilter(value, "ViewedBy");
				if (_filterResult != null) {
					__ViewedBy = _filterResult;
				}
			}
        }

        public object TrueReportID {
			get {
				if (_AltatecOpts.Filters.GetFilter == null) {
					return __TrueReportID;
				} else {
					return _AltatecOpts.Filters.GetFilter(this, "TrueReportID", __TrueReportID);
				}
			}
			set {
				object _filterResult = SetFilter(value, "TrueReportID");
				if (_filterResult != null) {
					__TrueReportID = _filterResult;
				}
			}
        }

        [System.Xml.Serialization.XmlArrayItemAttribute("Specimen", IsNullable=false)]
        [System.Xml.Serialization.XmlArray("SpecimenList")]
        public PathologySpecimenType[] _SpecimenList {
            get {
                return PathologySpecimenTypeCollection.ToArray(__SpecimenList);
            }
            set {
                __SpecimenList = PathologySpecimenTypeCollection.FromArray(value);
				if (__SpecimenList != null) {
					__SpecimenList._DeserializeFixParents(this);
				}
            }
        }

		[System.Xml.Serialization.XmlIgnore]
        public PathologySpecimenTypeCollection SpecimenList {
            get {
				if (__SpecimenList == null) {
					__SpecimenList = new PathologySpecimenTypeCollection(this);
				}
                return __SpecimenList;
            }
            set {
				__SpecimenList = value;
				if (__SpecimenList != null) {
					__SpecimenList._DeserializeFixParents(this);
				}
            }
        }

        public override string Xml {
            get {
                return (string)(EmfXMLSerializer.ToXml(((IEmfXML)(this)), this.GetType()));
            }
        }

        public static PathologyReportType FromXml(string Xml) {
            PathologyReportType _thisObject = ((PathologyReportType)(EmfXMLSerializer.FromXml(Xml, typeof(PathologyReportType))));
            _thisObject._DeserializeFixParents(null);
            return _thisObject;
        }

        public static PathologyReportType FromXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            PathologyReportType _thisObject = ((PathologyReportType)(EmfXMLSerializer.FromXml(Xml, typeof(PathologyReportType))));
            _thisObject._AltatecOpts = xmlOptions;
            _thisObject._DeserializeFixParents(null);
            return _thisObject;
        }

        public static PathologyReportType FromLegacyXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            PathologyReportType _thisObject = new PathologyReportType(xmlOptions);
            EmfXMLSerializer.FromLegacyXml(Xml, _thisObject);
            return _thisObject;
        }

        public static PathologyReportType FromLegacyXml(string Xml) {
            PathologyReportType _thisObject = new PathologyReportType(true, false);
			EmfXMLSerializer.FromLegacyXml(Xml, _thisObject);
            return _thisObject;
        }

        public override void InitAttrs() {
            base.InitAttrs();
        }
        
        public override void ClearAttributes() {
            base.ClearAttributes();
        }

        public PathologyReportType(IEmfXML parentObj) : 
                base(parentObj) {
            ClearAttributes();
            InitAttrs();
        }

        public PathologyReportType(EmfXmlOptions opts) : 
                base(opts) {
            ClearAttributes();
            InitAttrs();
        }

        public PathologyReportType() : 
                base(null) {
            ClearAttributes();
            InitAttrs();
        }

        public PathologyReportType(bool DefaultCreate, bool DefaultAttributes) : 
                base(null) {
			_AltatecOpts.DefaultCreate = DefaultCreate;
			_AltatecOpts.DefaultAttributes = DefaultAttributes;
            ClearAttributes();
            InitAttrs();
        }
        
        public override void _DeserializeFixParents(IEmfXML parentObj) {
            base._DeserializeFixParents(parentObj);
            if ((__CurrentOwner != null)) {
                __CurrentOwner._DeserializeFixParents(this);
            }
            if ((__ClinicalInformationList != null)) {
                __ClinicalInformationList._DeserializeFixParents(this);
            }
            if ((__OriginalMessageDetails != null)) {
                __OriginalMessageDetails._DeserializeFixParents(this);
            }
            if ((__ServiceProvider != null)) {
                __ServiceProvider._DeserializeFixParents(this);
            }
            if ((__SpecimenList != null)) {
                __SpecimenList._DeserializeFixParents(this);
            }
            if ((__OriginalRequestor != null)) {
                __OriginalRequestor._DeserializeFixParents(this);
            }
            if ((__Identifiers != null)) {
                __Identifiers._DeserializeFixParents(this);
            }
            if ((__ReportTextList != null)) {
                __ReportTextList._DeserializeFixParents(this);
            }
            if ((__MessageRecepient != null)) {
                __MessageRecepient._DeserializeFixParents(this);
            }
            if ((_AltatecOpts.Filters.SetFilter != null)) {
				Abnormal = __Abnormal;
				ConsultationRef = __ConsultationRef;
				ViewedBy = __ViewedBy;
				TrueReportID = __TrueReportID;
				ReportID = __ReportID;
				RequestDateTime = __RequestDateTime;
				ReportDataType = __ReportDataType;
				RequestID = __RequestID;
				Box = __Box;
				RecordFileStatus = __RecordFileStatus;
				ReportReceivedDateTime = __ReportReceivedDateTime;
				ReportIssueDateTime = __ReportIssueDateTime;
            }
        }
		
		public bool ReportID_IsDefined { 
			get {
				return !(__ReportID == null);
			}
		}
		
		public bool ServiceProvider_IsDefined { 
			get {
				if ((__ServiceProvider == null)) {
				    return false;
				}
				if ((__ServiceProvider != null)) {
				    return ((IEmfXML)(__ServiceProvider))._IsDefined();
				}
				return true;
			}
		}
		
		public bool CurrentOwner_IsDefined { 
			get {
				if ((__CurrentOwner == null)) {
				    return false;
				}
				if ((__CurrentOwner != null)) {
				    return ((IEmfXML)(__CurrentOwner))._IsDefined();
				}
				return true;
			}
		}
		
		public bool ReportIssueDateTime_IsDefined { 
			get {
				return !(__ReportIssueDateTime == null);
			}
		}
		
		public bool OriginalRequestor_IsDefined { 
			get {
				if ((__OriginalRequestor == null)) {
				    return false;
				}
				if ((__OriginalRequestor != null)) {
				    return ((IEmfXML)(__OriginalRequestor))._IsDefined();
				}
				return true;
			}
		}
		
		public bool Abnormal_IsDefined { 
			get {
				return !(__Abnormal == null);
			}
		}
		
		public bool ClinicalInformationList_IsDefined { 
			get {
				if ((__ClinicalInformationList == null)) {
				    return false;
				}
				if ((__ClinicalInformationList != null)) {
				    return ((IEmfXML)(__ClinicalInformationList))._IsDefined();
				}
				return true;
			}
		}
		
		public bool RecordFileStatus_IsDefined { 
			get {
				return !(__RecordFileStatus == null);
			}
		}
		
		public bool ViewedBy_IsDefined { 
			get {
				return !(__ViewedBy == null);
			}
		}
		
		public bool TrueReportID_IsDefined { 
			get {
				return !(__TrueReportID == null);
			}
		}
		
		public bool ReportReceivedDateTime_IsDefined { 
			get {
				return !(__ReportReceivedDateTime == null);
			}
		}
		
		public bool RequestDateTime_IsDefined { 
			get {
				return !(__RequestDateTime == null);
			}
		}
		
		public bool Identifiers_IsDefined { 
			get {
				if ((__Identifiers == null)) {
				    return false;
				}
				if ((__Identifiers != null)) {
				    return ((IEmfXML)(__Identifiers))._IsDefined();
				}
				return true;
			}
		}
		
		public bool MessageRecepient_IsDefined { 
			get {
				if ((__MessageRecepient == null)) {
				    return false;
				}
				if ((__MessageRecepient != null)) {
				    return ((IEmfXML)(__MessageRecepient))._IsDefined();
				}
				return true;
			}
		}
		
		public bool ReportDataType_IsDefined { 
			get {
				return !(__ReportDataType == null);
			}
		}
		
		public bool SpecimenList_IsDefined { 
			get {
				if ((__SpecimenList == null)) {
				    return false;
				}
				if ((__SpecimenList != null)) {
				    return ((IEmfXML)(__SpecimenList))._IsDefined();
				}
				return true;
			}
		}
		
		public bool ReportTextList_IsDefined { 
			get {
				if ((__ReportTextList == null)) {
				    return false;
				}
				if ((__ReportTextList != null)) {
				    return ((IEmfXML)(__ReportTextList))._IsDefined();
				}
				return true;
			}
		}
		
		public bool OriginalMessageDetails_IsDefined { 
			get {
				if ((__OriginalMessageDetails == null)) {
				    return false;
				}
				if ((__OriginalMessageDetails != null)) {
				    return ((IEmfXML)(__OriginalMessageDetails))._IsDefined();
				}
				return true;
			}
		}
		
		public bool ConsultationRef_IsDefined { 
			get {
				return !(__ConsultationRef == null);
			}
		}
		
		public bool RequestID_IsDefined { 
			get {
				return !(__RequestID == null);
			}
		}
		
		public bool Box_IsDefined { 
			get {
				return !(__Box == null);
			}
		}

		public string _NameMangled(string elementName) {
			if ((elementName == "Specimen")) {
				return "SpecimenList";
			}
			return null;
		}
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.medrecord-vendor.example/emisopen/MedicalRecord")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
	[System.Serializable()]
    public class PathologyReportTypeIdentifiers : Altatec.MessageFramework.Xml.EmfXmlBaseType {
        
        private PathologyReportTypeIdentifiersOriginalDetails __OriginalDetails;
        
        private PathologyReportTypeIdentifiersMatchedDetails __MatchedDetails;

        [System.Xml.Serialization.XmlElementAttribute("OriginalDetails", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public PathologyReportTypeIdentifiersOriginalDetails OriginalDetails {
            get {
                if ((_AltatecOpts.DefaultCreate && (__OriginalDetails == null))) {
                    __OriginalDetails = new PathologyReportTypeIdentifiersOriginalDetails(this);
                }
                return __OriginalDetails;
            }
            set {
                __OriginalDetails = value;
				if (__OriginalDetails != null) {
					__OriginalDetails._DeserializeFixParents(this);
				}
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("MatchedDetails", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public PathologyReportTypeIdentifiersMatchedDetails MatchedDetails {
            get {
                if ((_AltatecOpts.DefaultCreate && (__MatchedDetails == null))) {
                    __MatchedDetails = new PathologyReportTypeIdentifiersMatchedDetails(this);
                }
                return __MatchedDetails;
            }
            set {
                __MatchedDetails = value;
				if (__MatchedDetails != null) {
					__MatchedDetails._DeserializeFixParents(this);
				}
            }
        }

        public virtual string Xml {
            get {
                return (string)(EmfXMLSerializer.ToXml(((IEmfXML)(this)), this.GetType()));
            }
        }

        public static PathologyReportTypeIdentifiers FromXml(string Xml) {
            PathologyReportTypeIdentifiers _thisObject = ((PathologyReportTypeIdentifiers)(EmfXMLSerializer.FromXml(Xml, typeof(PathologyReportTypeIdentifiers))));
            _thisObject._DeserializeFixParents(null);
            return _thisObject;
        }

        public static PathologyReportTypeIdentifiers FromXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            PathologyReportTypeIdentifiers _thisObject = ((PathologyReportTypeIdentifiers)(EmfXMLSerializer.FromXml(Xml, typeof(PathologyReportTypeIdentifiers))));
            _thisObject._AltatecOpts = xmlOptions;
            _thisObject._DeserializeFixParents(null);
            return _thisObject;
        }

        public static PathologyReportTypeIdentifiers FromLegacyXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            PathologyReportTypeIdentifiers _thisObject = new PathologyReportTypeIdentifiers(xmlOptions);
            EmfXMLSerializer.FromLegacyXml(Xml, _thisObject);
            return _thisObject;
        }

        public static PathologyReportTypeIdentifiers FromLegacyXml(string Xml) {
            PathologyReportTypeIdentifiers _thisObject = new PathologyReportTypeIdentifiers(true, false);
			EmfXMLSerializer.FromLegacyXml(Xml, _thisObject);
            return _thisObject;
        }

        public override void InitAttrs() {
            base.InitAttrs();
        }
        
        public override void ClearAttributes() {
            base.ClearAttributes();
        }

        public PathologyReportTypeIdentifiers(IEmfXML parentObj) : 
                base(parentObj) {
            ClearAttributes();
            InitAttrs();
        }

        public PathologyReportTypeIdentifiers(EmfXmlOptions opts) : 
                base(opts) {
            ClearAttributes();
            InitAttrs();
        }

        public PathologyReportTypeIdentifiers() : 
                base(null) {
            ClearAttributes();
            InitAttrs();
        }

        public PathologyReportTypeIdentifiers(bool DefaultCreate, bool DefaultAttributes) : 
                base(null) {
			_AltatecOpts.DefaultCreate = DefaultCreate;
			_AltatecOpts.DefaultAttributes = DefaultAttributes;
            ClearAttributes();
            InitAttrs();
        }
        
        public override void _DeserializeFixParents(IEmfXML parentObj) {
            base._DeserializeFixParents(parentObj);
            if ((__OriginalDetails != null)) {
                __OriginalDetails._DeserializeFixParents(this);
            }
            if ((__MatchedDetails != null)) {
                __MatchedDetails._DeserializeFixParents(this);
            }
        }
		
		public bool OriginalDetails_IsDefined { 
			get {
				if ((__OriginalDetails == null)) {
				    return false;
				}
				if ((__OriginalDetails != null)) {
				    return ((IEmfXML)(__OriginalDetails))._IsDefined();
				}
				return true;
			}
		}
		
		public bool MatchedDetails_IsDefined { 
			get {
				if ((__MatchedDetails == null)) {
				    return false;
				}
				if ((__MatchedDetails != null)) {
				    return ((IEmfXML)(__MatchedDetails))._IsDefined();
				}
				return true;
			}
		}
    }
}
#pragma warning restore 1591
