namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38 {
    using System.Xml.Serialization;
    using System;
    using System.Diagnostics;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
    public class PathologyReportTypeOriginalMessageDetails : Altatec.MessageFramework.Xml.EmfXmlBaseType {
        
        private string __SenderEDICode;
        
        private string __ReceiverEDICode;
        
        private string __InterChange;
        
        private string __MessageID;
        
        private PathologyReportTypeOriginalMessageDetailsMessageType __MessageType;
        
        private bool __MessageTypeSpecified;

        public string SenderEDICode {
            get {
                if ((base._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__SenderEDICode;
                }
                else {
                    return ((string)(base._AltatecOpts.Filters.GetFilter(this, "SenderEDICode", this.__SenderEDICode)));
                }
            }
            set {
                object tempAssign5 = SetFilter(value, "SenderEDICode");
                if ((tempAssign5 != null)) {
                    this.__SenderEDICode = ((string)(tempAssign5));
                }
            }
        }
        
        public string ReceiverEDICode {
            get {
                if ((base._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__ReceiverEDICode;
                }
                else {
                    return ((string)(base._AltatecOpts.Filters.GetFilter(this, "ReceiverEDICode", this.__ReceiverEDICode)));
                }
            }
            set {
                object tempAssign8 = SetFilter(value, "ReceiverEDICode");
                if ((tempAssign8 != null)) {
                    this.__ReceiverEDICode = ((string)(tempAssign8));
                }
            }
        }
        
        public string InterChange {
            get {
                if ((base._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__InterChange;
                }
                else {
                    return ((string)(base._AltatecOpts.Filters.GetFilter(this, "InterChange", this.__InterChange)));
                }
            }
            set {
                object tempAssign11 = SetFilter(value, "InterChange");
                if ((tempAssign11 != null)) {
                    this.__InterChange = ((string)(tempAssign11));
                }
            }
        }
        
        public string MessageID {
            get {
                if ((base._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__MessageID;
                }
                else {
                    return ((string)(base._AltatecOpts.Filters.GetFilter(this, "MessageID", this.__MessageID)));
                }
            }
            set {
                object tempAssign14 = SetFilter(value, "MessageID");
                if ((tempAssign14 != null)) {
                    this.__MessageID = ((string)(tempAssign14));
                }
            }
        }
        
        public PathologyReportTypeOriginalMessageDetailsMessageType MessageType {
            get {
                if ((base._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__MessageType;
                }
                else {
                    return ((PathologyReportTypeOriginalMessageDetailsMessageType)(base._AltatecOpts.Filters.GetFilter(this, "MessageType", this.__MessageType)));
                }
            }
            set {
                object tempAssign17 = SetFilter(value, "MessageType");
                if ((tempAssign17 != null)) {
                    this.__MessageType = ((PathologyReportTypeOriginalMessageDetailsMessageType)(tempAssign17));
                }
                MessageTypeSpecified = (tempAssign17 != null);
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MessageTypeSpecified {
            get {
                return this.__MessageTypeSpecified;
            }
            set {
                this.__MessageTypeSpecified = value;
            }
        }
        
        public virtual string Xml {
            get {
                return Altatec.MessageFramework.Xml.EmfXMLSerializer.ToXml(this, base.GetType());
            }
        }
        
        public static PathologyReportTypeOriginalMessageDetails FromXml(string Xml) {
            PathologyReportTypeOriginalMessageDetails _Obj = ((PathologyReportTypeOriginalMessageDetails)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(PathologyReportTypeOriginalMessageDetails))));
            _Obj._DeserializeFixParents(null);
            return _Obj;
        }
        
        public static PathologyReportTypeOriginalMessageDetails FromXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            PathologyReportTypeOriginalMessageDetails _Obj = ((PathologyReportTypeOriginalMessageDetails)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(PathologyReportTypeOriginalMessageDetails))));
            _Obj._AltatecOpts = xmlOptions;
            _Obj._DeserializeFixParents(null);
            return _Obj;
        }
        
        public static PathologyReportTypeOriginalMessageDetails FromLegacyXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            PathologyReportTypeOriginalMessageDetails _Obj = new PathologyReportTypeOriginalMessageDetails(xmlOptions);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, _Obj);
            return _Obj;
        }
        
        public static PathologyReportTypeOriginalMessageDetails FromLegacyXml(string Xml) {
            PathologyReportTypeOriginalMessageDetails _Obj = new PathologyReportTypeOriginalMessageDetails(true, false);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, _Obj);
            return _Obj;
        }
        
        public override void InitAttrs() {
            base.InitAttrs();
        }
        
        public override void ClearAttributes() {
            base.ClearAttributes();
            this.MessageTypeSpecified = false;
        }
        
        public PathologyReportTypeOriginalMessageDetails(Altatec.MessageFramework.Xml.IEmfXML parentObj) : 
                base(parentObj) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public PathologyReportTypeOriginalMessageDetails(Altatec.MessageFramework.Xml.EmfXmlOptions opts) : 
                base(opts) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public PathologyReportTypeOriginalMessageDetails() : 
                base(null) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public PathologyReportTypeOriginalMessageDetails(bool DefaultCreate, bool DefaultAttributes) : 
                base(null) {
            base._AltatecOpts.DefaultCreate = DefaultCreate;
            base._AltatecOpts.DefaultAttributes = DefaultAttributes;
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public override void _DeserializeFixParents(Altatec.MessageFramework.Xml.IEmfXML parentObj) {
            base._DeserializeFixParents(parentObj);
            if ((base._AltatecOpts.Filters.SetFilter != null)) {
                if (this.MessageTypeSpecified) {
                    this.MessageType = this.__MessageType;
                }
                this.MessageID = this.__MessageID;
                this.ReceiverEDICode = this.__ReceiverEDICode;
                this.SenderEDICode = this.__SenderEDICode;
                this.InterChange = this.__InterChange;
            }
        }

        public bool SenderEDICode_IsDefined {
            get {
                return (this.__SenderEDICode != null);
            }
        }

        public bool MessageID_IsDefined {
            get {
                return (this.__MessageID != null);
            }
        }

        public bool ReceiverEDICode_IsDefined {
            get {
                return (this.__ReceiverEDICode != null);
            }
        }

        public bool InterChange_IsDefined {
            get {
                return (this.__InterChange != null);
            }
        }
    }
    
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
                return Altatec.MessageFramework.Xml.EmfXMLSerializer.ToXml(this, base.GetType());
            }
        }
        
        public static SpecimenListType FromXml(string Xml) {
            SpecimenListType _Obj = ((SpecimenListType)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(SpecimenListType))));
            _Obj._DeserializeFixParents(null);
            return _Obj;
        }
        
        public static SpecimenListType FromXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            SpecimenListType _Obj = ((SpecimenListType)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(SpecimenListType))));
            _Obj._AltatecOpts = xmlOptions;
            _Obj._DeserializeFixParents(null);
            return _Obj;
        }
        
        public static SpecimenListType FromLegacyXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            SpecimenListType _Obj = new SpecimenListType(xmlOptions);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, _Obj);
            return _Obj;
        }
        
        public static SpecimenListType FromLegacyXml(string Xml) {
            SpecimenListType _Obj = new SpecimenListType(true, false);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, _Obj);
            return _Obj;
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
            base._AltatecOpts.DefaultCreate = DefaultCreate;
            base._AltatecOpts.DefaultAttributes = DefaultAttributes;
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
                if ((this.__Specimen == null)) {return false;}
                if ((this.__Specimen != null)) {return this.__Specimen._IsDefined();}
                return true;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
    public class PathologySpecimenType : IdentType {
        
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
                if ((base._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__ReportID;
                }
                else {
                    return ((string)(base._AltatecOpts.Filters.GetFilter(this, "ReportID", this.__ReportID)));
                }
            }
            set {
                object tempAssign28 = SetFilter(value, "ReportID");
                if ((tempAssign28 != null)) {
                    this.__ReportID = ((string)(tempAssign28));
                }
            }
        }
        
        public string SpecimenID {
            get {
                if ((base._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__SpecimenID;
                }
                else {
                    return ((string)(base._AltatecOpts.Filters.GetFilter(this, "SpecimenID", this.__SpecimenID)));
                }
            }
            set {
                object tempAssign31 = SetFilter(value, "SpecimenID");
                if ((tempAssign31 != null)) {
                    this.__SpecimenID = ((string)(tempAssign31));
                }
            }
        }
        
        public string SpecimenType {
            get {
                if ((base._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__SpecimenType;
                }
                else {
                    return ((string)(base._AltatecOpts.Filters.GetFilter(this, "SpecimenType", this.__SpecimenType)));
                }
            }
            set {
                object tempAssign34 = SetFilter(value, "SpecimenType");
                if ((tempAssign34 != null)) {
                    this.__SpecimenType = ((string)(tempAssign34));
                }
            }
        }
        
        public string FastingStatus {
            get {
                if ((base._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__FastingStatus;
                }
                else {
                    return ((string)(base._AltatecOpts.Filters.GetFilter(this, "FastingStatus", this.__FastingStatus)));
                }
            }
            set {
                object tempAssign37 = SetFilter(value, "FastingStatus");
                if ((tempAssign37 != null)) {
                    this.__FastingStatus = ((string)(tempAssign37));
                }
            }
        }
        
        public float SpecimenVolume {
            get {
                if ((base._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__SpecimenVolume;
                }
                else {
                    return ((float)(base._AltatecOpts.Filters.GetFilter(this, "SpecimenVolume", this.__SpecimenVolume)));
                }
            }
            set {
                object tempAssign40 = SetFilter(value, "SpecimenVolume");
                if ((tempAssign40 != null)) {
                    this.__SpecimenVolume = ((float)(tempAssign40));
                }
                SpecimenVolumeSpecified = (tempAssign40 != null);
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
                if ((base._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__SpecimenUnits;
                }
                else {
                    return ((string)(base._AltatecOpts.Filters.GetFilter(this, "SpecimenUnits", this.__SpecimenUnits)));
                }
            }
            set {
                object tempAssign43 = SetFilter(value, "SpecimenUnits");
                if ((tempAssign43 != null)) {
                    this.__SpecimenUnits = ((string)(tempAssign43));
                }
            }
        }
        
        public string CollectionProcedure {
            get {
                if ((base._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__CollectionProcedure;
                }
                else {
                    return ((string)(base._AltatecOpts.Filters.GetFilter(this, "CollectionProcedure", this.__CollectionProcedure)));
                }
            }
            set {
                object tempAssign46 = SetFilter(value, "CollectionProcedure");
                if ((tempAssign46 != null)) {
                    this.__CollectionProcedure = ((string)(tempAssign46));
                }
            }
        }
        
        public string AnotomicalOrigin {
            get {
                if ((base._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__AnotomicalOrigin;
                }
                else {
                    return ((string)(base._AltatecOpts.Filters.GetFilter(this, "AnotomicalOrigin", this.__AnotomicalOrigin)));
                }
            }
            set {
                object tempAssign49 = SetFilter(value, "AnotomicalOrigin");
                if ((tempAssign49 != null)) {
                    this.__AnotomicalOrigin = ((string)(tempAssign49));
                }
            }
        }

        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        [System.Xml.Serialization.XmlArrayAttribute("SpecimenTextList")]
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
                if ((base._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__SampleDateTime;
                }
                else {
                    return ((string)(base._AltatecOpts.Filters.GetFilter(this, "SampleDateTime", this.__SampleDateTime)));
                }
            }
            set {
                object tempAssign66 = SetFilter(value, "SampleDateTime");
                if ((tempAssign66 != null)) {
                    this.__SampleDateTime = ((string)(tempAssign66));
                }
            }
        }
        
        public string CollectionStartDate {
            get {
                if ((base._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__CollectionStartDate;
                }
                else {
                    return ((string)(base._AltatecOpts.Filters.GetFilter(this, "CollectionStartDate", this.__CollectionStartDate)));
                }
            }
            set {
                object tempAssign69 = SetFilter(value, "CollectionStartDate");
                if ((tempAssign69 != null)) {
                    this.__CollectionStartDate = ((string)(tempAssign69));
                }
            }
        }
        
        public string CollectionEndDate {
            get {
                if ((base._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__CollectionEndDate;
                }
                else {
                    return ((string)(base._AltatecOpts.Filters.GetFilter(this, "CollectionEndDate", this.__CollectionEndDate)));
                }
            }
            set {
                object tempAssign72 = SetFilter(value, "CollectionEndDate");
                if ((tempAssign72 != null)) {
                    this.__CollectionEndDate = ((string)(tempAssign72));
                }
            }
        }
        
        public string ReceivedByLabDateTime {
            get {
                if ((base._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__ReceivedByLabDateTime;
                }
                else {
                    return ((string)(base._AltatecOpts.Filters.GetFilter(this, "ReceivedByLabDateTime", this.__ReceivedByLabDateTime)));
                }
            }
            set {
                object tempAssign75 = SetFilter(value, "ReceivedByLabDateTime");
                if ((tempAssign75 != null)) {
                    this.__ReceivedByLabDateTime = ((string)(tempAssign75));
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
                return Altatec.MessageFramework.Xml.EmfXMLSerializer.ToXml(this, base.GetType());
            }
        }
        
        public static PathologySpecimenType FromXml(string Xml) {
            PathologySpecimenType _Obj = ((PathologySpecimenType)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(PathologySpecimenType))));
            _Obj._DeserializeFixParents(null);
            return _Obj;
        }
        
        public static PathologySpecimenType FromXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            PathologySpecimenType _Obj = ((PathologySpecimenType)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(PathologySpecimenType))));
            _Obj._AltatecOpts = xmlOptions;
            _Obj._DeserializeFixParents(null);
            return _Obj;
        }
        
        public static PathologySpecimenType FromLegacyXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            PathologySpecimenType _Obj = new PathologySpecimenType(xmlOptions);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, _Obj);
            return _Obj;
        }
        
        public static PathologySpecimenType FromLegacyXml(string Xml) {
            PathologySpecimenType _Obj = new PathologySpecimenType(true, false);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, _Obj);
            return _Obj;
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
            base._AltatecOpts.DefaultCreate = DefaultCreate;
            base._AltatecOpts.DefaultAttributes = DefaultAttributes;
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
            if ((base._AltatecOpts.Filters.SetFilter != null)) {
                if (this.SpecimenVolumeSpecified) {
                    this.SpecimenVolume = this.__SpecimenVolume;
                }
                this.SpecimenUnits = this.__SpecimenUnits;
                this.CollectionEndDate = this.__CollectionEndDate;
                this.SpecimenType = this.__SpecimenType;
                this.FastingStatus = this.__FastingStatus;
                this.CollectionProcedure = this.__CollectionProcedure;
                this.SampleDateTime = this.__SampleDateTime;
                this.ReportID = this.__ReportID;
                this.SpecimenID = this.__SpecimenID;
                this.AnotomicalOrigin = this.__AnotomicalOrigin;
                this.ReceivedByLabDateTime = this.__ReceivedByLabDateTime;
                this.CollectionStartDate = this.__CollectionStartDate;
            }
        }

        public bool CollectionProcedure_IsDefined {
            get {
                return (this.__CollectionProcedure != null);
            }
        }

        public bool SpecimenID_IsDefined {
            get {
                return (this.__SpecimenID != null);
            }
        }

        public bool CollectionEndDate_IsDefined {
            get {
                return (this.__CollectionEndDate != null);
            }
        }

        public bool FastingStatus_IsDefined {
            get {
                return (this.__FastingStatus != null);
            }
        }

        public bool SpecimenUnits_IsDefined {
            get {
                return (this.__SpecimenUnits != null);
            }
        }

        public bool ReportID_IsDefined {
            get {
                return (this.__ReportID != null);
            }
        }

        public bool SpecimenType_IsDefined {
            get {
                return (this.__SpecimenType != null);
            }
        }

        public bool EDIInvestigationList_IsDefined {
            get {
                if ((this.__EDIInvestigationList == null)) {return false;}
                if ((this.__EDIInvestigationList != null)) {return this.__EDIInvestigationList._IsDefined();}
                return true;
            }
        }

        public bool SampleDateTime_IsDefined {
            get {
                return (this.__SampleDateTime != null);
            }
        }

        public bool AnotomicalOrigin_IsDefined {
            get {
                return (this.__AnotomicalOrigin != null);
            }
        }

        public bool SpecimenTextList_IsDefined {
            get {
                if ((this.__SpecimenTextList == null)) {return false;}
                if ((this.__SpecimenTextList != null)) {return this.__SpecimenTextList._IsDefined();}
                return true;
            }
        }

        public bool ReceivedByLabDateTime_IsDefined {
            get {
                return (this.__ReceivedByLabDateTime != null);
            }
        }

        public bool CollectionStartDate_IsDefined {
            get {
                return (this.__CollectionStartDate != null);
            }
        }
    }
}
