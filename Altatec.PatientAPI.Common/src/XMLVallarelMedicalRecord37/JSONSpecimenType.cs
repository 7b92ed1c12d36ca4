namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37 {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord", IsNullable=true)]
    public class SpecimenListType : Altatec.MessageFramework.Xml.EmfXmlBaseType {
        
        private PathologySpecimenTypeCollection __Specimen;
        
        [System.Xml.Serialization.XmlElementAttribute("Specimen", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public PathologySpecimenType[] _Specimen {
            get {
                return PathologySpecimenTypeCollection.ToArray(this.__Specimen);
            }
            set {
                this.__Specimen = PathologySpecimenTypeCollection.FromArray(value);
                if ((this.__Specimen != null)) {
                    this.__Specimen._DeserializeFixParents(this);
                }
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public PathologySpecimenTypeCollection Specimen {
            get {
                if ((this.__Specimen == null)) {
                    this.__Specimen = new PathologySpecimenTypeCollection(this);
                }
                return this.__Specimen;
            }
            set {
                this.__Specimen = value;
                if ((this.__Specimen != null)) {
                    this.__Specimen._DeserializeFixParents(this);
                }
            }
        }
        
        public virtual string Xml {
            get {
                return Altatec.MessageFramework.Xml.EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }
        
        public static SpecimenListType FromXml(string Xml) {
            SpecimenListType rv = ((SpecimenListType)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(SpecimenListType))));
            rv._DeserializeFixParents(null);
            return rv;
        }
        
        public static SpecimenListType FromXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            SpecimenListType rv = ((SpecimenListType)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(SpecimenListType))));
            rv._AltatecOpts = xmlOptions;
            rv._DeserializeFixParents(null);
            return rv;
        }
        
        public static SpecimenListType FromLegacyXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            SpecimenListType rv = new SpecimenListType(xmlOptions);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, rv);
            return rv;
        }
        
        public static SpecimenListType FromLegacyXml(string Xml) {
            SpecimenListType rv = new SpecimenListType(true, false);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, rv);
            return rv;
        }
        
        public override void InitAttrs() {
            base.InitAttrs();
        }
        
        public override void ClearAttributes() {
            base.ClearAttributes();
        }
        
        public SpecimenListType(Altatec.MessageFramework.Xml.IEmfXML parentObj) : 
                base(parentObj) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public SpecimenListType(Altatec.MessageFramework.Xml.EmfXmlOptions opts) : 
                base(opts) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public SpecimenListType() : 
                base(null) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public SpecimenListType(bool DefaultCreate, bool DefaultAttributes) : 
                base(null) {
            this._AltatecOpts.DefaultCreate = DefaultCreate;
            this._AltatecOpts.DefaultAttributes = DefaultAttributes;
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public override void _DeserializeFixParents(Altatec.MessageFramework.Xml.IEmfXML parentObj) {
            base._DeserializeFixParents(parentObj);
            if ((this.__Specimen != null)) {
                this.__Specimen._DeserializeFixParents(this);
            }
        }
        public bool Specimen_IsDefined {
            get {
                if ((this.__Specimen == null))
                    return false;
                else if ((this.__Specimen != null))
                    return ((Altatec.MessageFramework.Xml.IEmfXML)(this.__Specimen))._IsDefined();
                else
                    return true;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
    public class PathologySpecimenType : IdentType, Altatec.MessageFramework.Xml.IEmfXMLNameManglerHandler {
        
        private string __ReportID;
        
        private string __SpecimenID;
        
        private string __SpecimenType;
        
        private string __FastingStatus;
        
        private float __SpecimenVolume;
        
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
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__ReportID;
                }
                else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "ReportID", this.__ReportID)));
                }
            }
            set {
                object filtervalue = this.SetFilter(value, "ReportID");
                if ((filtervalue != null)) {
                    this.__ReportID = ((string)(filtervalue));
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
                object filtervalue = this.SetFilter(value, "SpecimenID");
                if ((filtervalue != null)) {
                    this.__SpecimenID = ((string)(filtervalue));
                }
            }
        }
        
        public string SpecimenType {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__SpecimenType;
                }
                else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "SpecimenType", this.__SpecimenType)));
                }
            }
            set {
                object filtervalue = this.SetFilter(value, "SpecimenType");
                if ((filtervalue != null)) {
                    this.__SpecimenType = ((string)(filtervalue));
                }
            }
        }
        
        public string FastingStatus {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__FastingStatus;
                }
                else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "FastingStatus", this.__FastingStatus)));
                }
            }
            set {
                object filtervalue = this.SetFilter(value, "FastingStatus");
                if ((filtervalue != null)) {
                    this.__FastingStatus = ((string)(filtervalue));
                }
            }
        }
        
        public float SpecimenVolume {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__SpecimenVolume;
                }
                else {
                    return ((float)(this._AltatecOpts.Filters.GetFilter(this, "SpecimenVolume", this.__SpecimenVolume)));
                }
            }
            set {
                object filtervalue = this.SetFilter(value, "SpecimenVolume");
                if ((filtervalue != null)) {
                    this.__SpecimenVolume = ((float)(filtervalue));
                }
                this.SpecimenVolumeSpecified = (filtervalue != null);
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SpecimenVolumeSpecified {
            get {
                return this.__SpecimenVolumeSpecified;
            }
            set {
                this.__SpecimenVolumeSpecified = value;
            }
        }
        
        public string SpecimenUnits {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__SpecimenUnits;
                }
                else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "SpecimenUnits", this.__SpecimenUnits)));
                }
            }
            set {
                object filtervalue = this.SetFilter(value, "SpecimenUnits");
                if ((filtervalue != null)) {
                    this.__SpecimenUnits = ((string)(filtervalue));
                }
            }
        }
        
        public string CollectionProcedure {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__CollectionProcedure;
                }
                else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "CollectionProcedure", this.__CollectionProcedure)));
                }
            }
            set {
                object filtervalue = this.SetFilter(value, "CollectionProcedure");
                if ((filtervalue != null)) {
                    this.__CollectionProcedure = ((string)(filtervalue));
                }
            }
        }
        
        public string AnotomicalOrigin {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__AnotomicalOrigin;
                }
                else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "AnotomicalOrigin", this.__AnotomicalOrigin)));
                }
            }
            set {
                object filtervalue = this.SetFilter(value, "AnotomicalOrigin");
                if ((filtervalue != null)) {
                    this.__AnotomicalOrigin = ((string)(filtervalue));
                }
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute("SpecimenTextList")]
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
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
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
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
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__SampleDateTime;
                }
                else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "SampleDateTime", this.__SampleDateTime)));
                }
            }
            set {
                object filtervalue = this.SetFilter(value, "SampleDateTime");
                if ((filtervalue != null)) {
                    this.__SampleDateTime = ((string)(filtervalue));
                }
            }
        }
        
        public string CollectionStartDate {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__CollectionStartDate;
                }
                else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "CollectionStartDate", this.__CollectionStartDate)));
                }
            }
            set {
                object filtervalue = this.SetFilter(value, "CollectionStartDate");
                if ((filtervalue != null)) {
                    this.__CollectionStartDate = ((string)(filtervalue));
                }
            }
        }
        
        public string CollectionEndDate {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__CollectionEndDate;
                }
                else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "CollectionEndDate", this.__CollectionEndDate)));
                }
            }
            set {
                object filtervalue = this.SetFilter(value, "CollectionEndDate");
                if ((filtervalue != null)) {
                    this.__CollectionEndDate = ((string)(filtervalue));
                }
            }
        }
        
        public string ReceivedByLabDateTime {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__ReceivedByLabDateTime;
                }
                else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "ReceivedByLabDateTime", this.__ReceivedByLabDateTime)));
                }
            }
            set {
                object filtervalue = this.SetFilter(value, "ReceivedByLabDateTime");
                if ((filtervalue != null)) {
                    this.__ReceivedByLabDateTime = ((string)(filtervalue));
                }
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute("EDIInvestigationList")]
        [System.Xml.Serialization.XmlArrayItemAttribute("EDIInvestigation", IsNullable=false)]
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
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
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
                return Altatec.MessageFramework.Xml.EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }
        
        public static PathologySpecimenType FromXml(string Xml) {
            PathologySpecimenType rv = ((PathologySpecimenType)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(PathologySpecimenType))));
            rv._DeserializeFixParents(null);
            return rv;
        }
        
        public static PathologySpecimenType FromXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            PathologySpecimenType rv = ((PathologySpecimenType)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(PathologySpecimenType))));
            rv._AltatecOpts = xmlOptions;
            rv._DeserializeFixParents(null);
            return rv;
        }
        
        public static PathologySpecimenType FromLegacyXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            PathologySpecimenType rv = new PathologySpecimenType(xmlOptions);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, rv);
            return rv;
        }
        
        public static PathologySpecimenType FromLegacyXml(string Xml) {
            PathologySpecimenType rv = new PathologySpecimenType(true, false);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, rv);
            return rv;
        }
        
        public override void InitAttrs() {
            base.InitAttrs();
        }
        
        public override void ClearAttributes() {
            base.ClearAttributes();
            this.SpecimenVolumeSpecified = false;
        }
        
        public PathologySpecimenType(Altatec.MessageFramework.Xml.IEmfXML parentObj) : 
                base(parentObj) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public PathologySpecimenType(Altatec.MessageFramework.Xml.EmfXmlOptions opts) : 
                base(opts) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public PathologySpecimenType() : 
                base(((Altatec.MessageFramework.Xml.IEmfXML)(null))) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public PathologySpecimenType(bool DefaultCreate, bool DefaultAttributes) : 
                base(((Altatec.MessageFramework.Xml.IEmfXML)(null))) {
            this._AltatecOpts.DefaultCreate = DefaultCreate;
            this._AltatecOpts.DefaultAttributes = DefaultAttributes;
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public override void _DeserializeFixParents(Altatec.MessageFramework.Xml.IEmfXML parentObj) {
            base._DeserializeFixParents(parentObj);
            if ((this.__SpecimenTextList != null)) {
                this.__SpecimenTextList._DeserializeFixParents(this);
            }
            if ((this.__EDIInvestigationList != null)) {
                this.__EDIInvestigationList._DeserializeFixParents(this);
            }
            if ((this._AltatecOpts.Filters.SetFilter != null)) {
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
                if ((this.__SpecimenTextList == null))
                    return false;
                else if ((this.__SpecimenTextList != null))
                    return ((Altatec.MessageFramework.Xml.IEmfXML)(this.__SpecimenTextList))._IsDefined();
                else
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
                if ((this.__EDIInvestigationList == null))
                    return false;
                else if ((this.__EDIInvestigationList != null))
                    return ((Altatec.MessageFramework.Xml.IEmfXML)(this.__EDIInvestigationList))._IsDefined();
                else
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
            return null;
        }
    }
}
