#pragma warning disable 1591

namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37 {
    using System.Xml.Serialization;
    using System;
    using System.CodeDom.Compiler;
    using Altatec.MessageFramework.Xml;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
    public class PathologySpecimenType : IdentType, IEmfXMLNameManglerHandler {
        
        private string __ReportID;
        
        private string __SpecimenID;
        
        private string __SpecimenType;
        
        private string __FastingStatus;
        
        private float __SpecimenVolume;

        [System.Xml.Serialization.XmlIgnore()]
        public bool SpecimenVolumeSpecified {get { return __SpecimenVolumeSpecified; } set { __SpecimenVolumeSpecified = value; }}
        private bool __SpecimenVolumeSpecified;

        private string __SpecimenUnits;
        
        private string __CollectionProcedure;
        
        private string __AnotomicalOrigin;
        
        private EDICommentCollection __SpecimenTextList;
        
        private string __SampleDateTime;
        
        private string __CollectionStartDate;
        
        private string __CollectionEndDate;
        
        private string __ReceivedByLabDateTime;
        
        private PathologyInvestigationTypeCollection __EDIInvestigationList;
        
        public string ReportID {
            get {
                if (_AltatecOpts.Filters.GetFilter == null) {
                    return this.__ReportID;
                }
                else {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "ReportID", this.__ReportID)));
                }
            }
            set {
                object filteredVal = this.SetFilter(value, "ReportID");
                if ((filteredVal != null)) {
                    this.__ReportID = ((string)(filteredVal));
                }
            }
        }
        
        public string SpecimenID {
            get {
                if (_AltatecOpts.Filters.GetFilter == null) {
                    return this.__SpecimenID;
                }
                else {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "SpecimenID", this.__SpecimenID)));
                }
            }
            set {
                object filteredVal = this.SetFilter(value, "SpecimenID");
                if ((filteredVal != null)) {
                    this.__SpecimenID = ((string)(filteredVal));
                }
            }
        }
        
        public string SpecimenType {
            get {
                if (_AltatecOpts.Filters.GetFilter == null) {
                    return this.__SpecimenType;
                }
                else {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "SpecimenType", this.__SpecimenType)));
                }
            }
            set {
                object filteredVal = this.SetFilter(value, "SpecimenType");
                if ((filteredVal != null)) {
                    this.__SpecimenType = ((string)(filteredVal));
                }
            }
        }
        
        public string FastingStatus {
            get {
                if (_AltatecOpts.Filters.GetFilter == null) {
                    return this.__FastingStatus;
                }
                else {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "FastingStatus", this.__FastingStatus)));
                }
            }
            set {
                object filteredVal = this.SetFilter(value, "FastingStatus");
                if ((filteredVal != null)) {
                    this.__FastingStatus = ((string)(filteredVal));
                }
            }
        }
        
        public float SpecimenVolume {
            get {
                if (_AltatecOpts.Filters.GetFilter == null) {
                    return this.__SpecimenVolume;
                }
                else {
                    return ((float)(_AltatecOpts.Filters.GetFilter(this, "SpecimenVolume", this.__SpecimenVolume)));
                }
            }
            set {
                object filteredVal = this.SetFilter(value, "SpecimenVolume");
                if ((filteredVal != null)) {
                    this.__SpecimenVolume = ((float)(filteredVal));
                }
                SpecimenVolumeSpecified = !(filteredVal == null);
            }
        }
        
        public string SpecimenUnits {
            get {
                if (_AltatecOpts.Filters.GetFilter == null) {
                    return this.__SpecimenUnits;
                }
                else {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "SpecimenUnits", this.__SpecimenUnits)));
                }
            }
            set {
                object filteredVal = this.SetFilter(value, "SpecimenUnits");
                if ((filteredVal != null)) {
                    this.__SpecimenUnits = ((string)(filteredVal));
                }
            }
        }
        
        public string CollectionProcedure {
            get {
                if (_AltatecOpts.Filters.GetFilter == null) {
                    return this.__CollectionProcedure;
                }
                else {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "CollectionProcedure", this.__CollectionProcedure)));
                }
            }
            set {
                object filteredVal = this.SetFilter(value, "CollectionProcedure");
                if ((filteredVal != null)) {
                    this.__CollectionProcedure = ((string)(filteredVal));
                }
            }
        }
        
        public string AnotomicalOrigin {
            get {
                if (_AltatecOpts.Filters.GetFilter == null) {
                    return this.__AnotomicalOrigin;
                }
                else {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "AnotomicalOrigin", this.__AnotomicalOrigin)));
                }
            }
            set {
                object filteredVal = this.SetFilter(value, "AnotomicalOrigin");
                if ((filteredVal != null)) {
                    this.__AnotomicalOrigin = ((string)(filteredVal));
                }
            }
        }
        
        [System.Xml.Serialization.XmlArray("SpecimenTextList")]
        [System.Xml.Serialization.XmlArrayItem(IsNullable=false)]
        public EDIComment[] _SpecimenTextList {
            get {
                return EDICommentCollection.ToArray(this.__SpecimenTextList);
            }
            set {
                this.__SpecimenTextList = EDICommentCollection.FromArray(value);
                if ((this.__SpecimenTextList != null)) {
                    this.__SpecimenTextList._DeserializeFixParents(this);
                }
            }
        }
        
        [System.Xml.Serialization.XmlIgnore()]
        public EDICommentCollection SpecimenTextList {
            get {
                if ((this.__SpecimenTextList == null)) {
                    this.__SpecimenTextList = new EDICommentCollection(this);
                }
                return this.__SpecimenTextList;
            }
            set {
                this.__SpecimenTextList = value;
                if ((this.__SpecimenTextList != null)) {
                    this.__SpecimenTextList._DeserializeFixParents(this);
                }
            }
        }
        
        public string SampleDateTime {
            get {
                if (_AltatecOpts.Filters.GetFilter == null) {
                    return this.__SampleDateTime;
                }
                else {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "SampleDateTime", this.__SampleDateTime)));
                }
            }
            set {
                object filteredVal = this.SetFilter(value, "SampleDateTime");
                if ((filteredVal != null)) {
                    this.__SampleDateTime = ((string)(filteredVal));
                }
            }
        }
        
        public string CollectionStartDate {
            get {
                if (_AltatecOpts.Filters.GetFilter == null) {
                    return this.__CollectionStartDate;
                }
                else {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "CollectionStartDate", this.__CollectionStartDate)));
                }
            }
            set {
                object filteredVal = this.SetFilter(value, "CollectionStartDate");
                if ((filteredVal != null)) {
                    this.__CollectionStartDate = ((string)(filteredVal));
                }
            }
        }
        
        public string CollectionEndDate {
            get {
                if (_AltatecOpts.Filters.GetFilter == null) {
                    return this.__CollectionEndDate;
                }
                else {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "CollectionEndDate", this.__CollectionEndDate)));
                }
            }
            set {
                object filteredVal = this.SetFilter(value, "CollectionEndDate");
                if ((filteredVal != null)) {
                    this.__CollectionEndDate = ((string)(filteredVal));
                }
            }
        }
        
        public string ReceivedByLabDateTime {
            get {
                if (_AltatecOpts.Filters.GetFilter == null) {
                    return this.__ReceivedByLabDateTime;
                }
                else {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "ReceivedByLabDateTime", this.__ReceivedByLabDateTime)));
                }
            }
            set {
                object filteredVal = this.SetFilter(value, "ReceivedByLabDateTime");
                if ((filteredVal != null)) {
                    this.__ReceivedByLabDateTime = ((string)(filteredVal));
                }
            }
        }
        
        [System.Xml.Serialization.XmlArray("EDIInvestigationList")]
        [System.Xml.Serialization.XmlArrayItem("EDIInvestigation", IsNullable=false)]
        public PathologyInvestigationType[] _EDIInvestigationList {
            get {
                return PathologyInvestigationTypeCollection.ToArray(this.__EDIInvestigationList);
            }
            set {
                this.__EDIInvestigationList = PathologyInvestigationTypeCollection.FromArray(value);
                if ((this.__EDIInvestigationList != null)) {
                    this.__EDIInvestigationList._DeserializeFixParents(this);
                }
            }
        }
        
        [System.Xml.Serialization.XmlIgnore()]
        public PathologyInvestigationTypeCollection EDIInvestigationList {
            get {
                if ((this.__EDIInvestigationList == null)) {
                    this.__EDIInvestigationList = new PathologyInvestigationTypeCollection(this);
                }
                return this.__EDIInvestigationList;
            }
            set {
                this.__EDIInvestigationList = value;
                if ((this.__EDIInvestigationList != null)) {
                    this.__EDIInvestigationList._DeserializeFixParents(this);
                }
            }
        }
        
        public override string Xml {
            get {
                return EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }
        
        public static new PathologySpecimenType FromXml(string Xml) {
            PathologySpecimenType _Param = ((PathologySpecimenType)(EmfXMLSerializer.FromXml(Xml, typeof(PathologySpecimenType))));
            _Param._DeserializeFixParents(null);
            return _Param;
        }
        
        public static new PathologySpecimenType FromXml(string Xml, EmfXmlOptions xmlOptions) {
            PathologySpecimenType _Param = ((PathologySpecimenType)(EmfXMLSerializer.FromXml(Xml, typeof(PathologySpecimenType))));
            _Param._AltatecOpts = xmlOptions;
            _Param._DeserializeFixParents(null);
            return _Param;
        }
        
        public static PathologySpecimenType FromLegacyXml(string Xml, EmfXmlOptions xmlOptions) {
            PathologySpecimenType _Param = new PathologySpecimenType(xmlOptions);
            EmfXMLSerializer.FromLegacyXml(Xml, _Param);
            return _Param;
        }
        
        public static PathologySpecimenType FromLegacyXml(string Xml) {
            PathologySpecimenType _Param = new PathologySpecimenType(true, false);
            EmfXMLSerializer.FromLegacyXml(Xml, _Param);
            return _Param;
        }
        
        public override void InitAttrs() {
            base.InitAttrs();
        }
        
        public override void ClearAttributes() {
            base.ClearAttributes();
            this.SpecimenVolumeSpecified = false;
        }
        
        public PathologySpecimenType(IEmfXML parentObj) : 
                base(parentObj) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public PathologySpecimenType(EmfXmlOptions opts) : 
                base(opts) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public PathologySpecimenType() : 
                base(null) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public PathologySpecimenType(bool DefaultCreate, bool DefaultAttributes) : 
                base(null) {
            _AltatecOpts.DefaultCreate = DefaultCreate;
            _AltatecOpts.DefaultAttributes = DefaultAttributes;
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public override void _DeserializeFixParents(IEmfXML parentObj) {
            base._DeserializeFixParents(parentObj);
            if ((this.__SpecimenTextList != null)) {
                this.__SpecimenTextList._DeserializeFixParents(this);
            }
            if ((this.__EDIInvestigationList != null)) {
                this.__EDIInvestigationList._DeserializeFixParents(this);
            }
            if ((_AltatecOpts.Filters.SetFilter != null)) {
                if (this.SpecimenVolumeSpecified) {
                    this.SpecimenVolume = this.__SpecimenVolume;
                }
this.SampleDateTime = this.__SampleDateTime;
this.CollectionProcedure = this.__CollectionProcedure;
this.CollectionStartDate = this.__CollectionStartDate;
this.AnotomicalOrigin = this.__AnotomicalOrigin;
this.SpecimenType = this.__SpecimenType;
this.SpecimenUnits = this.__SpecimenUnits;
this.ReportID = this.__ReportID;
this.ReceivedByLabDateTime = this.__ReceivedByLabDateTime;
this.FastingStatus = this.__FastingStatus;
this.SpecimenID = this.__SpecimenID;
this.CollectionEndDate = this.__CollectionEndDate;
            }
        }
        
        public bool FastingStatus_IsDefined {
            get {
                return (this.__FastingStatus != null);
            }
        }
        
        public bool SpecimenID_IsDefined {
            get {
                return (this.__SpecimenID != null);
            }
        }
        
        public bool SpecimenTextList_IsDefined {
            get {
                if ((this.__SpecimenTextList == null)) {
                    return false;
                }
                if ((this.__SpecimenTextList != null)) {
                    return this.__SpecimenTextList._IsDefined();
                }
                return true;
            }
        }
        
        public bool CollectionStartDate_IsDefined {
            get {
                return (this.__CollectionStartDate != null);
            }
        }
        
        public bool EDIInvestigationList_IsDefined {
            get {
                if ((this.__EDIInvestigationList == null)) {
                    return false;
                }
                if ((this.__EDIInvestigationList != null)) {
                    return this.__EDIInvestigationList._IsDefined();
                }
                return true;
            }
        }
        
        public bool SampleDateTime_IsDefined {
            get {
                return (this.__SampleDateTime != null);
            }
        }
        
        public bool CollectionProcedure_IsDefined {
            get {
                return (this.__CollectionProcedure != null);
            }
        }
        
        public bool ReceivedByLabDateTime_IsDefined {
            get {
                return (this.__ReceivedByLabDateTime != null);
            }
        }
        
        public bool SpecimenType_IsDefined {
            get {
                return (this.__SpecimenType != null);
            }
        }
        
        public bool AnotomicalOrigin_IsDefined {
            get {
                return (this.__AnotomicalOrigin != null);
            }
        }
        
        public bool ReportID_IsDefined {
            get {
                return (this.__ReportID != null);
            }
        }
        
        public bool SpecimenUnits_IsDefined {
            get {
                return (this.__SpecimenUnits != null);
            }
        }
        
        public bool CollectionEndDate_IsDefined {
            get {
                return (this.__CollectionEndDate != null);
            }
        }
        
        public string _NameMangled(string elementName) {
            if ((elementName == "EDIInvestigation")) {
                return "EDIInvestigationList";
            }
            else {
                return null;
            }
        }
    }
}

#pragma warning restore 1591
