using System;

namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37
{
    /// <summary>
    /// A pathology report node in the medical record XML. Scalar fields are routed through the
    /// option filters, child objects are re-parented to this instance, and each field has an
    /// _IsDefined check that reports whether it was set.
    /// </summary>
    [global::System.Serializable()]
    [global::System.Diagnostics.DebuggerStepThrough()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.altatec.com/emisopen/MedicalRecord")]
    public class PathologyReportType : IdentType, Altatec.MessageFramework.Xml.IEmfXMLNameManglerHandler
    {
        /// <summary>
        /// All scalar backing fields start null. A null field means "not set", which is what the
        /// matching _IsDefined property tests.
        /// </summary>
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


        /// <summary>
        /// DataType "integer" only shapes the XML element. The value is still held as a string, so
        /// the content is never checked as a number here.
        /// </summary>
        [global::System.Xml.Serialization.XmlElementAttribute(DataType = "integer", Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string ReportDataType
        {
            get
            {
                // When no get filter is configured, the stored value is returned unchanged.
                if (_AltatecOpts.Filters.GetFilter == null)
                {
                    return this.__ReportDataType;
                }
                return (string)this._AltatecOpts.Filters.GetFilter(this, "ReportDataType", this.__ReportDataType);
            }
        set
            {
                // A null result from the set filter leaves the old value in place. This means
                // assigning null through this setter never clears a field that is already set.
                var filtVal = base.SetFilter(value, "ReportDataType");
                if(filtVal != null) this.__ReportDataType = (string)filtVal;
            }
        }


        public string ReportID
        {
            get
            {
                if (_AltatecOpts.Filters.GetFilter == null)
                {
                    return this.__ReportID;
                }
                return (string)this._AltatecOpts.Filters.GetFilter(this, "ReportID", this.__ReportID);
            }
        set
            {
                var filtVal = base.SetFilter(value, "ReportID");
                if(filtVal != null) this.__ReportID = (string)filtVal;
            }
        }


        public string ReportReceivedDateTime
        {
            get
            {
                if (_AltatecOpts.Filters.GetFilter == null)
                {
                    return this.__ReportReceivedDateTime;
                }
                return (string)this._AltatecOpts.Filters.GetFilter(this, "ReportReceivedDateTime", this.__ReportReceivedDateTime);
            }
        set
            {
                var filtVal = base.SetFilter(value, "ReportReceivedDateTime");
                if(filtVal != null) this.__ReportReceivedDateTime = (string)filtVal;
            }
        }


        public string ReportIssueDateTime
        {
            get
            {
                if (_AltatecOpts.Filters.GetFilter == null)
                {
                    return this.__ReportIssueDateTime;
                }
                return (string)this._AltatecOpts.Filters.GetFilter(this, "ReportIssueDateTime", this.__ReportIssueDateTime);
            }
        set
            {
                var filtVal = base.SetFilter(value, "ReportIssueDateTime");
                if(filtVal != null) this.__ReportIssueDateTime = (string)filtVal;
            }
        }


        /// <summary>
        /// This array form exists only so XmlSerializer has a member to read and write. Code should
        /// use the ReportTextList collection property instead.
        /// </summary>
        [global::System.Xml.Serialization.XmlArrayAttribute("ReportTextList")]
        [global::System.Xml.Serialization.XmlArrayItemAttribute(IsNullable = false)]
        public EDIComment[] _ReportTextList
        {
            get
            {
                return EDICommentCollection.ToArray(this.__ReportTextList);
            }
        set
            {
                // Each comment is re-parented to this report after it is read. A null array leaves
                // the list null, and ReportTextList_IsDefined then returns false.
                this.__ReportTextList = EDICommentCollection.FromArray(value);
                if(this.__ReportTextList != null)
                this.__ReportTextList._DeserializeFixParents(this);
            }
        }


        /// <summary>
        /// Reading this property creates an empty collection if there is none. After that the field
        /// is no longer null, so ReportTextList_IsDefined depends on the collection's own
        /// _IsDefined.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnore()]
        public EDICommentCollection ReportTextList
        {
            get
            {
                if (this.__ReportTextList != null)
                {
                    return this.__ReportTextList;
                }
                this.__ReportTextList = new EDICommentCollection(this);
                return this.__ReportTextList;
            }
            set
            {
                this.__ReportTextList = value;
                if (this.__ReportTextList != null)
                this.__ReportTextList._DeserializeFixParents(this);
            }
        }


        [global::System.Xml.Serialization.XmlElementAttribute(DataType = "integer", Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string Abnormal
        {
            get
            {
                if (_AltatecOpts.Filters.GetFilter == null)
                {
                    return this.__Abnormal;
                }
                return (string)this._AltatecOpts.Filters.GetFilter(this, "Abnormal", this.__Abnormal);
            }
        set
            {
                var filtVal = base.SetFilter(value, "Abnormal");
                if(filtVal != null) this.__Abnormal = (string)filtVal;
            }
        }


        [global::System.Xml.Serialization.XmlElementAttribute(DataType = "integer", Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string RecordFileStatus
        {
            get
            {
                if (_AltatecOpts.Filters.GetFilter == null)
                {
                    return this.__RecordFileStatus;
                }
                return (string)this._AltatecOpts.Filters.GetFilter(this, "RecordFileStatus", this.__RecordFileStatus);
            }
        set
            {
                var filtVal = base.SetFilter(value, "RecordFileStatus");
                if(filtVal != null) this.__RecordFileStatus = (string)filtVal;
            }
        }


        public string ConsultationRef
        {
            get
            {
                if (_AltatecOpts.Filters.GetFilter == null)
                {
                    return this.__ConsultationRef;
                }
                return (string)this._AltatecOpts.Filters.GetFilter(this, "ConsultationRef", this.__ConsultationRef);
            }
        set
            {
                var filtVal = base.SetFilter(value, "ConsultationRef");
                if(filtVal != null) this.__ConsultationRef = (string)filtVal;
            }
        }


        [global::System.Xml.Serialization.XmlElementAttribute(DataType = "integer", Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string Box
        {
            get
            {
                if (_AltatecOpts.Filters.GetFilter == null)
                {
                    return this.__Box;
                }
                return (string)this._AltatecOpts.Filters.GetFilter(this, "Box", this.__Box);
            }
        set
            {
                var filtVal = base.SetFilter(value, "Box");
                if(filtVal != null) this.__Box = (string)filtVal;
            }
        }


        public string RequestID
        {
            get
            {
                if (_AltatecOpts.Filters.GetFilter == null)
                {
                    return this.__RequestID;
                }
                return (string)this._AltatecOpts.Filters.GetFilter(this, "RequestID", this.__RequestID);
            }
        set
            {
                var filtVal = base.SetFilter(value, "RequestID");
                if(filtVal != null) this.__RequestID = (string)filtVal;
            }
        }


        public string RequestDateTime
        {
            get
            {
                if (_AltatecOpts.Filters.GetFilter == null)
                {
                    return this.__RequestDateTime;
                }
                return (string)this._AltatecOpts.Filters.GetFilter(this, "RequestDateTime", this.__RequestDateTime);
            }
        set
            {
                var filtVal = base.SetFilter(value, "RequestDateTime");
                if(filtVal != null) this.__RequestDateTime = (string)filtVal;
            }
        }


        [global::System.Xml.Serialization.XmlElementAttribute("CurrentOwner", Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public StructuredIdentType CurrentOwner
        {
            get
            {
                // A missing child is created on read only when DefaultCreate is on. Otherwise the
                // getter can return null, and callers must check for it.
                if (this._AltatecOpts.DefaultCreate)
                {if (this.__CurrentOwner == null)
                {
                    this.__CurrentOwner = new StructuredIdentType(this);
                }}
                return this.__CurrentOwner;
            }
        set
            {
                // Assigning a child re-parents it to this report, so the child's parent chain
                // follows the most recent owner.
                this.__CurrentOwner = value;
                if(this.__CurrentOwner != null)
                this.__CurrentOwner._DeserializeFixParents(this);
            }
        }


        [global::System.Xml.Serialization.XmlElementAttribute("Identifiers", Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public PathologyReportTypeIdentifiers Identifiers
        {
            get
            {
                if (this._AltatecOpts.DefaultCreate)
                {if (this.__Identifiers == null)
                {
                    this.__Identifiers = new PathologyReportTypeIdentifiers(this);
                }}
                return this.__Identifiers;
            }
        set
            {
                this.__Identifiers = value;
                if(this.__Identifiers != null)
                this.__Identifiers._DeserializeFixParents(this);
            }
        }


        [global::System.Xml.Serialization.XmlElementAttribute("OriginalRequestor", Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public PathologyReportTypeOriginalRequestor OriginalRequestor
        {
            get
            {
                if (this._AltatecOpts.DefaultCreate)
                {if (this.__OriginalRequestor == null)
                {
                    this.__OriginalRequestor = new PathologyReportTypeOriginalRequestor(this);
                }}
                return this.__OriginalRequestor;
            }
        set
            {
                this.__OriginalRequestor = value;
                if(this.__OriginalRequestor != null)
                this.__OriginalRequestor._DeserializeFixParents(this);
            }
        }


        [global::System.Xml.Serialization.XmlElementAttribute("MessageRecepient", Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public StructuredIdentType MessageRecepient
        {
            get
            {
                if (this._AltatecOpts.DefaultCreate)
                {if (this.__MessageRecepient == null)
                {
                    this.__MessageRecepient = new StructuredIdentType(this);
                }}
                return this.__MessageRecepient;
            }
        set
            {
                this.__MessageRecepient = value;
                if(this.__MessageRecepient != null)
                this.__MessageRecepient._DeserializeFixParents(this);
            }
        }


        [global::System.Xml.Serialization.XmlElementAttribute("ServiceProvider", Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public PathologyReportTypeServiceProvider ServiceProvider
        {
            get
            {
                if (this._AltatecOpts.DefaultCreate)
                {if (this.__ServiceProvider == null)
                {
                    this.__ServiceProvider = new PathologyReportTypeServiceProvider(this);
                }}
                return this.__ServiceProvider;
            }
        set
            {
                this.__ServiceProvider = value;
                if(this.__ServiceProvider != null)
                this.__ServiceProvider._DeserializeFixParents(this);
            }
        }


        [global::System.Xml.Serialization.XmlElementAttribute("OriginalMessageDetails", Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public PathologyReportTypeOriginalMessageDetails OriginalMessageDetails
        {
            get
            {
                if (this._AltatecOpts.DefaultCreate)
                {if (this.__OriginalMessageDetails == null)
                {
                    this.__OriginalMessageDetails = new PathologyReportTypeOriginalMessageDetails(this);
                }}
                return this.__OriginalMessageDetails;
            }
        set
            {
                this.__OriginalMessageDetails = value;
                if(this.__OriginalMessageDetails != null)
                this.__OriginalMessageDetails._DeserializeFixParents(this);
            }
        }


        [global::System.Xml.Serialization.XmlArrayAttribute("ClinicalInformationList")]
        [global::System.Xml.Serialization.XmlArrayItemAttribute(IsNullable = false)]
        public EDIComment[] _ClinicalInformationList
        {
            get
            {
                return EDICommentCollection.ToArray(this.__ClinicalInformationList);
            }
        set
            {
                this.__ClinicalInformationList = EDICommentCollection.FromArray(value);
                if(this.__ClinicalInformationList != null)
                this.__ClinicalInformationList._DeserializeFixParents(this);
            }
        }


        [global::System.Xml.Serialization.XmlIgnore()]
        public EDICommentCollection ClinicalInformationList
        {
            get
            {
                if (this.__ClinicalInformationList != null)
                {
                    return this.__ClinicalInformationList;
                }
                this.__ClinicalInformationList = new EDICommentCollection(this);
                return this.__ClinicalInformationList;
            }
            set
            {
                this.__ClinicalInformationList = value;
                if (this.__ClinicalInformationList != null)
                this.__ClinicalInformationList._DeserializeFixParents(this);
            }
        }


        /// <summary>
        /// ViewedBy and TrueReportID have no XML attribute and are typed as object. They pass
        /// through the filters like the string fields, but their values are returned without a
        /// cast.
        /// </summary>
        public object ViewedBy
        {
            get
            {
                if (_AltatecOpts.Filters.GetFilter == null)
                {
                    return this.__ViewedBy;
                }
                return this._AltatecOpts.Filters.GetFilter(this, "ViewedBy", this.__ViewedBy);
            }
        set
            {
                var filtVal = base.SetFilter(value, "ViewedBy");
                if(filtVal != null) this.__ViewedBy = (object)filtVal;
            }
        }


        public object TrueReportID
        {
            get
            {
                if (_AltatecOpts.Filters.GetFilter == null)
                {
                    return this.__TrueReportID;
                }
                return this._AltatecOpts.Filters.GetFilter(this, "TrueReportID", this.__TrueReportID);
            }
        set
            {
                var filtVal = base.SetFilter(value, "TrueReportID");
                if(filtVal != null) this.__TrueReportID = (object)filtVal;
            }
        }


        [global::System.Xml.Serialization.XmlArrayAttribute("SpecimenList")]
        [global::System.Xml.Serialization.XmlArrayItemAttribute("Specimen", IsNullable = false)]
        public PathologySpecimenType[] _SpecimenList
        {
            get
            {
                return PathologySpecimenTypeCollection.ToArray(this.__SpecimenList);
            }
        set
            {
                this.__SpecimenList = PathologySpecimenTypeCollection.FromArray(value);
                if(this.__SpecimenList != null)
                this.__SpecimenList._DeserializeFixParents(this);
            }
        }


        [global::System.Xml.Serialization.XmlIgnore()]
        public PathologySpecimenTypeCollection SpecimenList
        {
            get
            {
                if (this.__SpecimenList != null)
                {
                    return this.__SpecimenList;
                }
                this.__SpecimenList = new PathologySpecimenTypeCollection(this);
                return this.__SpecimenList;
            }
            set
            {
                this.__SpecimenList = value;
                if (this.__SpecimenList != null)
                this.__SpecimenList._DeserializeFixParents(this);
            }
        }


        /// <summary>
        /// Serializes using the runtime type, so a subclass writes its own members rather than only
        /// this class's members.
        /// </summary>
        public override string Xml
        {
            get
            {
                return Altatec.MessageFramework.Xml.EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }


        /// <summary>
        /// This overload keeps whatever options the serializer's construction left on the object.
        /// Only parent links are repaired.
        /// </summary>
        public static PathologyReportType FromXml(string Xml)
        {
            PathologyReportType o = (PathologyReportType)Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(PathologyReportType));
            o._DeserializeFixParents(null);
            return o;
        }


        public static PathologyReportType FromXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions)
        {
            PathologyReportType o = (PathologyReportType)Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(PathologyReportType));
            // The options must be assigned before _DeserializeFixParents runs. That method checks
            // Filters.SetFilter, so assigning them later would mean the set filter never sees the
            // values that were read.
            o._AltatecOpts = xmlOptions;
            o._DeserializeFixParents(null);
            return o;
        }


        /// <summary>
        /// The legacy path fills an instance that already exists, so the options apply from the
        /// start and no separate parent fix-up is called here.
        /// </summary>
        public static PathologyReportType FromLegacyXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions)
        {
            PathologyReportType o = new PathologyReportType(xmlOptions);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, o);
            return o;
        }


        public static PathologyReportType FromLegacyXml(string Xml)
        {
            // The legacy read without options turns on DefaultCreate and turns off
            // DefaultAttributes.
            PathologyReportType o = new PathologyReportType(true, false);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, o);
            return o;
        }


        public override void InitAttrs()
        {
            base.InitAttrs();
        }


        public override void ClearAttributes()
        {
            base.ClearAttributes();
        }


        public PathologyReportType(Altatec.MessageFramework.Xml.IEmfXML parentObj) : base(parentObj)
        {
            this.ClearAttributes();
            this.InitAttrs();
        }


        public PathologyReportType(Altatec.MessageFramework.Xml.EmfXmlOptions opts) : base(opts)
        {
            this.ClearAttributes();
            this.InitAttrs();
        }


        public PathologyReportType() : base((Altatec.MessageFramework.Xml.IEmfXML)null)
        {
            this.ClearAttributes();
            this.InitAttrs();
        }


        /// <summary>
        /// The two flags are set before ClearAttributes and InitAttrs, so both of those calls run
        /// with the chosen options already in place.
        /// </summary>
        public PathologyReportType(bool DefaultCreate, bool DefaultAttributes) : base((Altatec.MessageFramework.Xml.IEmfXML)null)
        {
            this._AltatecOpts.DefaultCreate = DefaultCreate;
            this._AltatecOpts.DefaultAttributes = DefaultAttributes;
            this.ClearAttributes();
            this.InitAttrs();
        }

        /// <summary>
        /// Called with null for the root object after reading XML. It walks every child and
        /// collection so that each one points back to its parent.
        /// </summary>
        public override void _DeserializeFixParents(Altatec.MessageFramework.Xml.IEmfXML parentObj)
        {
            base._DeserializeFixParents(parentObj);
            if(this.__CurrentOwner != null)
            this.__CurrentOwner._DeserializeFixParents(this);
            if(this.__ClinicalInformationList != null)
            this.__ClinicalInformationList._DeserializeFixParents(this);
            if(this.__OriginalMessageDetails != null)
            this.__OriginalMessageDetails._DeserializeFixParents(this);
            if(this.__ServiceProvider != null)
            this.__ServiceProvider._DeserializeFixParents(this);
            if(this.__SpecimenList != null)
            this.__SpecimenList._DeserializeFixParents(this);
            if(this.__OriginalRequestor != null)
            this.__OriginalRequestor._DeserializeFixParents(this);
            if(this.__Identifiers != null)
            this.__Identifiers._DeserializeFixParents(this);
            if(this.__ReportTextList != null)
            this.__ReportTextList._DeserializeFixParents(this);
            if(this.__MessageRecepient != null)
            this.__MessageRecepient._DeserializeFixParents(this);
            
            // After reading, each scalar field is assigned back through its own property, so the
            // set filter sees every value that came from the XML. If the filter returns null for a
            // value, the value that was read is kept.
            if(this._AltatecOpts.Filters.SetFilter != null)
            {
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

        public bool ReportID_IsDefined
        {
            get {
                return this.__ReportID != null;
            }
        }


        public bool ServiceProvider_IsDefined
        {
            get {
                // A child that exists but is empty counts as not defined. This is why a child
                // auto-created by DefaultCreate does not show up as set.
                if (this.__ServiceProvider == null) return false;
                if (this.__ServiceProvider != null) return this.__ServiceProvider._IsDefined();
                return true;
            }
        }


        public bool CurrentOwner_IsDefined
        {
            get {
                if (this.__CurrentOwner == null) return false;
                if (this.__CurrentOwner != null) return this.__CurrentOwner._IsDefined();
                return true;
            }
        }


        public bool ReportIssueDateTime_IsDefined
        {
            get {
                return this.__ReportIssueDateTime != null;
            }
        }


        public bool OriginalRequestor_IsDefined
        {
            get {
                if (this.__OriginalRequestor == null) return false;
                if (this.__OriginalRequestor != null) return this.__OriginalRequestor._IsDefined();
                return true;
            }
        }


        public bool Abnormal_IsDefined
        {
            get {
                return this.__Abnormal != null;
            }
        }


        public bool ClinicalInformationList_IsDefined
        {
            get {
                if (this.__ClinicalInformationList == null) return false;
                if (this.__ClinicalInformationList != null) return this.__ClinicalInformationList._IsDefined();
                return true;
            }
        }


        public bool RecordFileStatus_IsDefined
        {
            get {
                return this.__RecordFileStatus != null;
            }
        }


        public bool ViewedBy_IsDefined
        {
            get {
                return this.__ViewedBy != null;
            }
        }


        public bool TrueReportID_IsDefined
        {
            get {
                return this.__TrueReportID != null;
            }
        }


        public bool ReportReceivedDateTime_IsDefined
        {
            get {
                return this.__ReportReceivedDateTime != null;
            }
        }


        public bool RequestDateTime_IsDefined
        {
            get {
                return this.__RequestDateTime != null;
            }
        }


        public bool Identifiers_IsDefined
        {
            get {
                if (this.__Identifiers == null) return false;
                if (this.__Identifiers != null) return this.__Identifiers._IsDefined();
                return true;
            }
        }


        public bool MessageRecepient_IsDefined
        {
            get {
                if (this.__MessageRecepient == null) return false;
                if (this.__MessageRecepient != null) return this.__MessageRecepient._IsDefined();
                return true;
            }
        }


        public bool ReportDataType_IsDefined
        {
            get {
                return this.__ReportDataType != null;
            }
        }


        public bool SpecimenList_IsDefined
        {
            get {
                if (this.__SpecimenList == null) return false;
                if (this.__SpecimenList != null) return this.__SpecimenList._IsDefined();
                return true;
            }
        }


        public bool ReportTextList_IsDefined
        {
            get {
                if (this.__ReportTextList == null) return false;
                if (this.__ReportTextList != null) return this.__ReportTextList._IsDefined();
                return true;
            }
        }


        public bool OriginalMessageDetails_IsDefined
        {
            get {
                if (this.__OriginalMessageDetails == null) return false;
                if (this.__OriginalMessageDetails != null) return this.__OriginalMessageDetails._IsDefined();
                return true;
            }
        }


        public bool ConsultationRef_IsDefined
        {
            get {
                return this.__ConsultationRef != null;
            }
        }


        public bool RequestID_IsDefined
        {
            get {
                return this.__RequestID != null;
            }
        }


        public bool Box_IsDefined
        {
            get {
                return this.__Box != null;
            }
        }

        /// <summary>
        /// Maps the XML item name "Specimen" to the SpecimenList member. Any other element name
        /// returns null, which means no mapping.
        /// </summary>
        public string _NameMangled(string elementName)
        {
            if (elementName == "Specimen") return "SpecimenList";
            return null;
        }
    }
}
