namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37 {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord", IsNullable=true)]
    public class PathologyInvestigationListType : Altatec.MessageFramework.Xml.EmfXmlBaseType {
        
        private PathologyInvestigationTypeCollection __EDIInvestigation;
        
        [System.Xml.Serialization.XmlElementAttribute("EDIInvestigation", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public PathologyInvestigationType[] _EDIInvestigation {
            get {
                return PathologyInvestigationTypeCollection.ToArray(this.__EDIInvestigation);
            }
            set {
                this.__EDIInvestigation = PathologyInvestigationTypeCollection.FromArray(value);
                if ((this.__EDIInvestigation != null)) {
                    this.__EDIInvestigation._DeserializeFixParents(this);
                }
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public PathologyInvestigationTypeCollection EDIInvestigation {
            get {
                if ((this.__EDIInvestigation == null)) {
                    this.__EDIInvestigation = new PathologyInvestigationTypeCollection(this);
                }
                return this.__EDIInvestigation;
            }
            set {
                this.__EDIInvestigation = value;
                if ((this.__EDIInvestigation != null)) {
                    this.__EDIInvestigation._DeserializeFixParents(this);
                }
            }
        }

        public virtual string Xml {
            get {
                return Altatec.MessageFramework.Xml.EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }
        
        public static PathologyInvestigationListType FromXml(System.String Xml) {
            PathologyInvestigationListType ret = ((PathologyInvestigationListType)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(PathologyInvestigationListType))));
            ret._DeserializeFixParents(null);
            return ret;
        }

        public static PathologyInvestigationListType FromXml(System.String Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            PathologyInvestigationListType ret = ((PathologyInvestigationListType)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(PathologyInvestigationListType))));
            ret._AltatecOpts = xmlOptions;
            ret._DeserializeFixParents(null);
            return ret;
        }

        public static PathologyInvestigationListType FromLegacyXml(System.String Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            PathologyInvestigationListType ret = new PathologyInvestigationListType(xmlOptions);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, ret);
            return ret;
        }

        public static PathologyInvestigationListType FromLegacyXml(System.String Xml) {
            PathologyInvestigationListType ret = new PathologyInvestigationListType(true, false);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, ret);
            return ret;
        }
        
        public override void InitAttrs() {
            base.InitAttrs();
        }
        
        public override void ClearAttributes() {
            base.ClearAttributes();
        }
        
        public PathologyInvestigationListType(Altatec.MessageFramework.Xml.IEmfXML parentObj) : 
                base(parentObj) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public PathologyInvestigationListType(Altatec.MessageFramework.Xml.EmfXmlOptions opts) : 
                base(opts) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public PathologyInvestigationListType() : 
                base(((Altatec.MessageFramework.Xml.IEmfXML)(null))) {
            this.ClearAttributes();
            this.InitAttrs();
        }

        public PathologyInvestigationListType(bool DefaultCreate, bool DefaultAttributes) : 
                base(((Altatec.MessageFramework.Xml.IEmfXML)(null))) {
            this._AltatecOpts.DefaultCreate = DefaultCreate;
            this._AltatecOpts.DefaultAttributes = DefaultAttributes;
            this.ClearAttributes();
            this.InitAttrs();
        }

        public override void _DeserializeFixParents(Altatec.MessageFramework.Xml.IEmfXML parentObj) {
            base._DeserializeFixParents(parentObj);
            if ((this.__EDIInvestigation != null)) {
                this.__EDIInvestigation._DeserializeFixParents(this);
            }
        }
        public bool EDIInvestigation_IsDefined {
            get {
                if ((this.__EDIInvestigation == null)) return false;
                else if ((this.__EDIInvestigation != null)) return ((Altatec.MessageFramework.Xml.IEmfXML)(this.__EDIInvestigation))._IsDefined();
            
                return true;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
    public class PathologyInvestigationType : InvestigationTypeBase, Altatec.MessageFramework.Xml.IEmfXMLNameManglerHandler {
        
        private string __UserCommentAppliedBy;
        
        private EDICommentCollection __LabSpecifiedCommentList;
        
        private string __EDIResultStatus;
        
        private string __InvestigationPerformedDateTime;
        
        private StringCodeType __FiledCode;
        
        private string __InvContainsStandAloneTest;
        
        private PathologyTestTypeCollection __PathologyEventList;

        public string UserCommentAppliedBy {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__UserCommentAppliedBy;
                }
                else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "UserCommentAppliedBy", this.__UserCommentAppliedBy)));
                }
            }
            set {
                object filterVal = this.SetFilter(value, "UserCommentAppliedBy");
                if ((filterVal != null)) {
                    this.__UserCommentAppliedBy = ((string)(filterVal));
                }
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute("LabSpecifiedCommentList")]
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37.EDIComment[] _LabSpecifiedCommentList {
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
                object filterVal = this.SetFilter(value, "EDIResultStatus");
                if ((filterVal != null)) {
                    this.__EDIResultStatus = ((string)(filterVal));
                }
            }
        }
        
        public string InvestigationPerformedDateTime {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__InvestigationPerformedDateTime;
                }
                else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "InvestigationPerformedDateTime", this.__InvestigationPerformedDateTime)));
                }
            }
            set {
                object filterVal = this.SetFilter(value, "InvestigationPerformedDateTime");
                if ((filterVal != null)) {
                    this.__InvestigationPerformedDateTime = ((string)(filterVal));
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
        
        public string InvContainsStandAloneTest {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__InvContainsStandAloneTest;
                }
                else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "InvContainsStandAloneTest", this.__InvContainsStandAloneTest)));
                }
            }
            set {
                object filterVal = this.SetFilter(value, "InvContainsStandAloneTest");
                if ((filterVal != null)) {
                    this.__InvContainsStandAloneTest = ((string)(filterVal));
                }
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute("PathologyEventList")]
        [System.Xml.Serialization.XmlArrayItemAttribute("PathologyEvent", IsNullable=false)]
        public PathologyTestType[] _PathologyEventList {
            get {
                return PathologyTestTypeCollection.ToArray(this.__PathologyEventList);
            }
            set {
                this.__PathologyEventList = PathologyTestTypeCollection.FromArray(value);
                if ((this.__PathologyEventList != null)) {
                    this.__PathologyEventList._DeserializeFixParents(this);
                }
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public PathologyTestTypeCollection PathologyEventList {
            get {
                if ((this.__PathologyEventList == null)) {
                    this.__PathologyEventList = new PathologyTestTypeCollection(this);
                }
                return this.__PathologyEventList;
            }
            set {
                this.__PathologyEventList = value;
                if ((this.__PathologyEventList != null)) {
                    this.__PathologyEventList._DeserializeFixParents(this);
                }
            }
        }

        public override string Xml {
            get {
                return Altatec.MessageFramework.Xml.EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }
        
        public static PathologyInvestigationType FromXml(System.String Xml) {
            PathologyInvestigationType ret = ((PathologyInvestigationType)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(PathologyInvestigationType))));
            ret._DeserializeFixParents(null);
            return ret;
        }

        public static PathologyInvestigationType FromXml(System.String Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            PathologyInvestigationType ret = ((PathologyInvestigationType)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(PathologyInvestigationType))));
            ret._AltatecOpts = xmlOptions;
            ret._DeserializeFixParents(null);
            return ret;
        }

        public static PathologyInvestigationType FromLegacyXml(System.String Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            PathologyInvestigationType ret = new PathologyInvestigationType(xmlOptions);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, ret);
            return ret;
        }

        public static PathologyInvestigationType FromLegacyXml(System.String Xml) {
            PathologyInvestigationType ret = new PathologyInvestigationType(true, false);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, ret);
            return ret;
        }
        
        public override void InitAttrs() {
            base.InitAttrs();
        }
        
        public override void ClearAttributes() {
            base.ClearAttributes();
        }
        
        public PathologyInvestigationType(Altatec.MessageFramework.Xml.IEmfXML parentObj) : 
                base(parentObj) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public PathologyInvestigationType(Altatec.MessageFramework.Xml.EmfXmlOptions opts) : 
                base(opts) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public PathologyInvestigationType() : 
                base(((Altatec.MessageFramework.Xml.IEmfXML)(null))) {
            this.ClearAttributes();
            this.InitAttrs();
        }

        public PathologyInvestigationType(bool DefaultCreate, bool DefaultAttributes) : 
                base(((Altatec.MessageFramework.Xml.IEmfXML)(null))) {
            this._AltatecOpts.DefaultCreate = DefaultCreate;
            this._AltatecOpts.DefaultAttributes = DefaultAttributes;
            this.ClearAttributes();
            this.InitAttrs();
        }

        public override void _DeserializeFixParents(Altatec.MessageFramework.Xml.IEmfXML parentObj) {
            base._DeserializeFixParents(parentObj);
            if ((this.__PathologyEventList != null)) {
                this.__PathologyEventList._DeserializeFixParents(this);
            }
            if ((this.__FiledCode != null)) {
                this.__FiledCode._DeserializeFixParents(this);
            }
            if ((this.__LabSpecifiedCommentList != null)) {
                this.__LabSpecifiedCommentList._DeserializeFixParents(this);
            }
            if ((this._AltatecOpts.Filters.SetFilter != null)) {
                this.EDIResultStatus = this.__EDIResultStatus;
                this.InvContainsStandAloneTest = this.__InvContainsStandAloneTest;
                this.InvestigationPerformedDateTime = this.__InvestigationPerformedDateTime;
                this.UserCommentAppliedBy = this.__UserCommentAppliedBy;
            }
        }
        public bool LabSpecifiedCommentList_IsDefined {
            get {
                if ((this.__LabSpecifiedCommentList == null)) return false;
                else if ((this.__LabSpecifiedCommentList != null)) return ((Altatec.MessageFramework.Xml.IEmfXML)(this.__LabSpecifiedCommentList))._IsDefined();
            
                return true;
            }
        }
        
        public bool InvestigationPerformedDateTime_IsDefined {
            get {
                return (this.__InvestigationPerformedDateTime != null);
            }
        }
        
        public bool PathologyEventList_IsDefined {
            get {
                if ((this.__PathologyEventList == null)) return false;
                else if ((this.__PathologyEventList != null)) return ((Altatec.MessageFramework.Xml.IEmfXML)(this.__PathologyEventList))._IsDefined();
            
                return true;
            }
        }
        
        public bool InvContainsStandAloneTest_IsDefined {
            get {
                return (this.__InvContainsStandAloneTest != null);
            }
        }
        
        public bool FiledCode_IsDefined {
            get {
                if ((this.__FiledCode == null)) return false;
                else if ((this.__FiledCode != null)) return ((Altatec.MessageFramework.Xml.IEmfXML)(this.__FiledCode))._IsDefined();
            
                return true;
            }
        }
        
        public bool EDIResultStatus_IsDefined {
            get {
                return (this.__EDIResultStatus != null);
            }
        }
        
        public bool UserCommentAppliedBy_IsDefined {
            get {
                return (this.__UserCommentAppliedBy != null);
            }
        }

        public string _NameMangled(string elementName) {
            if ((elementName == "PathologyEvent")) {
                return "PathologyEventList";
            }
        
            return null;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord", IsNullable=true)]
    public class PathologyTestListType : Altatec.MessageFramework.Xml.EmfXmlBaseType {
        
        private PathologyTestTypeCollection __PathologyEvent;
        
        [System.Xml.Serialization.XmlElementAttribute("PathologyEvent", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public PathologyTestType[] _PathologyEvent {
            get {
                return PathologyTestTypeCollection.ToArray(this.__PathologyEvent);
            }
            set {
                this.__PathologyEvent = PathologyTestTypeCollection.FromArray(value);
                if ((this.__PathologyEvent != null)) {
                    this.__PathologyEvent._DeserializeFixParents(this);
                }
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public PathologyTestTypeCollection PathologyEvent {
            get {
                if ((this.__PathologyEvent == null)) {
                    this.__PathologyEvent = new PathologyTestTypeCollection(this);
                }
                return this.__PathologyEvent;
            }
            set {
                this.__PathologyEvent = value;
                if ((this.__PathologyEvent != null)) {
                    this.__PathologyEvent._DeserializeFixParents(this);
                }
            }
        }

        public virtual string Xml {
            get {
                return Altatec.MessageFramework.Xml.EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }
        
        public static PathologyTestListType FromXml(System.String Xml) {
            PathologyTestListType ret = ((PathologyTestListType)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(PathologyTestListType))));
            ret._DeserializeFixParents(null);
            return ret;
        }

        public static PathologyTestListType FromXml(System.String Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            PathologyTestListType ret = ((PathologyTestListType)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(PathologyTestListType))));
            ret._AltatecOpts = xmlOptions;
            ret._DeserializeFixParents(null);
            return ret;
        }

        public static PathologyTestListType FromLegacyXml(System.String Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            PathologyTestListType ret = new PathologyTestListType(xmlOptions);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, ret);
            return ret;
        }

        public static PathologyTestListType FromLegacyXml(System.String Xml) {
            PathologyTestListType ret = new PathologyTestListType(true, false);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, ret);
            return ret;
        }
        
        public override void InitAttrs() {
            base.InitAttrs();
        }
        
        public override void ClearAttributes() {
            base.ClearAttributes();
        }
        
        public PathologyTestListType(Altatec.MessageFramework.Xml.IEmfXML parentObj) : 
                base(parentObj) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public PathologyTestListType(Altatec.MessageFramework.Xml.EmfXmlOptions opts) : 
                base(opts) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public PathologyTestListType() : 
                base(((Altatec.MessageFramework.Xml.IEmfXML)(null))) {
            this.ClearAttributes();
            this.InitAttrs();
        }

        public PathologyTestListType(bool DefaultCreate, bool DefaultAttributes) : 
                base(((Altatec.MessageFramework.Xml.IEmfXML)(null))) {
            this._AltatecOpts.DefaultCreate = DefaultCreate;
            this._AltatecOpts.DefaultAttributes = DefaultAttributes;
            this.ClearAttributes();
            this.InitAttrs();
        }

        public override void _DeserializeFixParents(Altatec.MessageFramework.Xml.IEmfXML parentObj) {
            base._DeserializeFixParents(parentObj);
            if ((this.__PathologyEvent != null)) {
                this.__PathologyEvent._DeserializeFixParents(this);
            }
        }
        public bool PathologyEvent_IsDefined {
            get {
                if ((this.__PathologyEvent == null)) return false;
                else if ((this.__PathologyEvent != null)) return ((Altatec.MessageFramework.Xml.IEmfXML)(this.__PathologyEvent))._IsDefined();
            
                return true;
            }
        }
    }
}
