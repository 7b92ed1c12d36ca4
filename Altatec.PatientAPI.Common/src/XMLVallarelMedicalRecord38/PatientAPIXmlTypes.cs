namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38 {
    using System.Xml.Serialization;
    using Altatec.MessageFramework.Xml;

    [System.Xml.Serialization.XmlTypeAttribute(Namespace=@"http://www.vendor.example/open/MedicalRecord")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class StatusType : Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.IdentType {
        
        private Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.IntegerCodeType __Code;
        
        private string __StatusDate;
        
        private Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.IntegerCodeType __PatientType;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, ElementName="Code")]
        public Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.IntegerCodeType Code {
            get {
                if ((this._AltatecOpts.DefaultCreate && (this.__Code == null))) {
                    this.__Code = new Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.IntegerCodeType(this);
                }
                return this.__Code;
            }
            set {
                this.__Code = value;
                if ((this.__Code != null)) {
                    this.__Code._DeserializeFixParents(this);
                }
            }
        }
        
        public string StatusDate {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__StatusDate;
                }
                else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "StatusDate", this.__StatusDate)));
                }
            }
            set {
                object filtered = this.SetFilter(value, "StatusDate");
                if ((filtered != null)) {
                    this.__StatusDate = ((string)(filtered));
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, ElementName="PatientType")]
        public Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.IntegerCodeType PatientType {
            get {
                if ((this._AltatecOpts.DefaultCreate && (this.__PatientType == null))) {
                    this.__PatientType = new Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.IntegerCodeType(this);
                }
                return this.__PatientType;
            }
            set {
                this.__PatientType = value;
                if ((this.__PatientType != null)) {
                    this.__PatientType._DeserializeFixParents(this);
                }
            }
        }
        
        public override string Xml {
            get {
                return EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }
        
        public static new StatusType FromXml(string Xml) {
            StatusType tmp;
            tmp = ((StatusType)(EmfXMLSerializer.FromXml(Xml, typeof(StatusType))));
            tmp._DeserializeFixParents(null);
            return tmp;
        }
        
        public static new StatusType FromXml(string Xml, EmfXmlOptions xmlOptions) {
            StatusType tmp;
            tmp = ((StatusType)(EmfXMLSerializer.FromXml(Xml, typeof(StatusType))));
            tmp._AltatecOpts = xmlOptions;
            tmp._DeserializeFixParents(null);
            return tmp;
        }
        
        /// <param name="Xml">Legacy xml</param>
        /// <param name="xmlOptions">EmfXmlOptions</param>
        public static new StatusType FromLegacyXml(string Xml, EmfXmlOptions xmlOptions) {
            StatusType tmpobj = new StatusType(xmlOptions);
            EmfXMLSerializer.FromLegacyXml(Xml, tmpobj);
            return tmpobj;
        }
        
        /// <param name="Xml">Legacy xml</param>
        public static new StatusType FromLegacyXml(string Xml) {
            StatusType tmpobj = new StatusType(true, false);
            EmfXMLSerializer.FromLegacyXml(Xml, tmpobj);
            return tmpobj;
        }
        
        public override void InitAttrs() {
            base.InitAttrs();
        }
        
        public override void ClearAttributes() {
            base.ClearAttributes();
        }
        
        public StatusType(IEmfXML parentObj) : 
                base(parentObj) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public StatusType(EmfXmlOptions opts) : 
                base(opts) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public StatusType() : 
                base(((IEmfXML)(null))) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public StatusType(bool DefaultCreate, bool DefaultAttributes) : 
                base(((IEmfXML)(null))) {
            this._AltatecOpts.DefaultCreate = DefaultCreate;
            this._AltatecOpts.DefaultAttributes = DefaultAttributes;
            ClearAttributes();
            InitAttrs();
        }
        
        public override void _DeserializeFixParents(IEmfXML parentObj) {
            base._DeserializeFixParents(parentObj);
            if ((this.__Code != null)) {
                this.__Code._DeserializeFixParents(this);
            }
            if ((this.__PatientType != null)) {
                this.__PatientType._DeserializeFixParents(this);
            }
            if ((this._AltatecOpts.Filters.SetFilter != null)) {
                this.StatusDate = this.__StatusDate;
            }
        }

        /// <summary>If false, it doesn't need to be included when serialized</summary>
        public bool Code_IsDefined {
            get {
                if ((this.__Code == null)) return false;
                if ((this.__Code != null))
                    return ((IEmfXML)(this.__Code))._IsDefined();
                return true;
            }
        }

        /// <summary>If false, it doesn't need to be included when serialized</summary>
        public bool PatientType_IsDefined {
            get {
                if ((this.__PatientType == null)) return false;
                if ((this.__PatientType != null))
                    return ((IEmfXML)(this.__PatientType))._IsDefined();
                return true;
            }
        }

        /// <summary>If false, it doesn't need to be included when serialized</summary>
        public bool StatusDate_IsDefined {
            get {
                return this.__StatusDate != null;
            }
        }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace=@"http://www.vendor.example/open/MedicalRecord")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class ProblemType : EmfXmlBaseType, IEmfXMLNameManglerHandler {
        
        private sbyte __ProblemStatus;
        
        private bool __ProblemStatusSpecified;
        
        private sbyte __GroupingStatus;
        
        private bool __GroupingStatusSpecified;
        
        private string __EndDate;
        
        private sbyte __EndDatePart;
        
        private bool __EndDatePartSpecified;
        
        private sbyte __ProblemType1;
        
        private bool __ProblemType1Specified;
        
        private sbyte __Significance;
        
        private bool __SignificanceSpecified;
        
        private string __ExpectedDuration;
        
        private IdentType __ParentProblem;
        
        private sbyte __Owner;
        
        private bool __OwnerSpecified;
        
        private CareAimTypeCollection __CareAimList;
        
        private CarePlanTypeCollection __CarePlanList;
        
        public sbyte ProblemStatus {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__ProblemStatus;
                }
                else {
                    return ((sbyte)(this._AltatecOpts.Filters.GetFilter(this, "ProblemStatus", this.__ProblemStatus)));
                }
            }
            set {
                object filtered = this.SetFilter(value, "ProblemStatus");
                if ((filtered != null)) {
                    this.__ProblemStatus = ((sbyte)(filtered));
                }
                this.ProblemStatusSpecified = (filtered != null);
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ProblemStatusSpecified {
            get {
                return this.__ProblemStatusSpecified;
            }
            set {
                this.__ProblemStatusSpecified = value;
            }
        }
        
        public sbyte GroupingStatus {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__GroupingStatus;
                }
                else {
                    return ((sbyte)(this._AltatecOpts.Filters.GetFilter(this, "GroupingStatus", this.__GroupingStatus)));
                }
            }
            set {
                object filtered = this.SetFilter(value, "GroupingStatus");
                if ((filtered != null)) {
                    this.__GroupingStatus = ((sbyte)(filtered));
                }
                this.GroupingStatusSpecified = (filtered != null);
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool GroupingStatusSpecified {
            get {
                return this.__GroupingStatusSpecified;
            }
            set {
                this.__GroupingStatusSpecified = value;
            }
        }
        
        public string EndDate {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__EndDate;
                }
                else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "EndDate", this.__EndDate)));
                }
            }
            set {
                object filtered = this.SetFilter(value, "EndDate");
                if ((filtered != null)) {
                    this.__EndDate = ((string)(filtered));
                }
            }
        }
        
        public sbyte EndDatePart {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__EndDatePart;
                }
                else {
                    return ((sbyte)(this._AltatecOpts.Filters.GetFilter(this, "EndDatePart", this.__EndDatePart)));
                }
            }
            set {
                object filtered = this.SetFilter(value, "EndDatePart");
                if ((filtered != null)) {
                    this.__EndDatePart = ((sbyte)(filtered));
                }
                this.EndDatePartSpecified = (filtered != null);
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EndDatePartSpecified {
            get {
                return this.__EndDatePartSpecified;
            }
            set {
                this.__EndDatePartSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, ElementName="ProblemType")]
        public sbyte ProblemType1 {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__ProblemType1;
                }
                else {
                    return ((sbyte)(this._AltatecOpts.Filters.GetFilter(this, "ProblemType", this.__ProblemType1)));
                }
            }
            set {
                object filtered = this.SetFilter(value, "ProblemType");
                if ((filtered != null)) {
                    this.__ProblemType1 = ((sbyte)(filtered));
                }
                this.ProblemType1Specified = (filtered != null);
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ProblemType1Specified {
            get {
                return this.__ProblemType1Specified;
            }
            set {
                this.__ProblemType1Specified = value;
            }
        }
        
        public sbyte Significance {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__Significance;
                }
                else {
                    return ((sbyte)(this._AltatecOpts.Filters.GetFilter(this, "Significance", this.__Significance)));
                }
            }
            set {
                object filtered = this.SetFilter(value, "Significance");
                if ((filtered != null)) {
                    this.__Significance = ((sbyte)(filtered));
                }
                this.SignificanceSpecified = (filtered != null);
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SignificanceSpecified {
            get {
                return this.__SignificanceSpecified;
            }
            set {
                this.__SignificanceSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string ExpectedDuration {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__ExpectedDuration;
                }
                else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "ExpectedDuration", this.__ExpectedDuration)));
                }
            }
            set {
                object filtered = this.SetFilter(value, "ExpectedDuration");
                if ((filtered != null)) {
                    this.__ExpectedDuration = ((string)(filtered));
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, ElementName="ParentProblem")]
        public IdentType ParentProblem {
            get {
                if ((this._AltatecOpts.DefaultCreate && (this.__ParentProblem == null))) {
                    this.__ParentProblem = new IdentType(this);
                }
                return this.__ParentProblem;
            }
            set {
                this.__ParentProblem = value;
                if ((this.__ParentProblem != null)) {
                    this.__ParentProblem._DeserializeFixParents(this);
                }
            }
        }
        
        public sbyte Owner {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__Owner;
                }
                else {
                    return ((sbyte)(this._AltatecOpts.Filters.GetFilter(this, "Owner", this.__Owner)));
                }
            }
            set {
                object filtered = this.SetFilter(value, "Owner");
                if ((filtered != null)) {
                    this.__Owner = ((sbyte)(filtered));
                }
                this.OwnerSpecified = (filtered != null);
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool OwnerSpecified {
            get {
                return this.__OwnerSpecified;
            }
            set {
                this.__OwnerSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute("CareAimList")]
        [System.Xml.Serialization.XmlArrayItemAttribute("CareAim", IsNullable=false)]
        public CareAimType[] _CareAimList {
            get {
                return CareAimTypeCollection.ToArray(this.__CareAimList);
            }
            set {
                this.__CareAimList = CareAimTypeCollection.FromArray(value);
                if ((this.__CareAimList != null)) {
                    this.__CareAimList._DeserializeFixParents(this);
                }
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public CareAimTypeCollection CareAimList {
            get {
                if ((this.__CareAimList == null)) {
                    this.__CareAimList = new CareAimTypeCollection(this);
                }
                return this.__CareAimList;
            }
            set {
                this.__CareAimList = value;
                if ((this.__CareAimList != null)) {
                    this.__CareAimList._DeserializeFixParents(this);
                }
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute("CarePlanList")]
        [System.Xml.Serialization.XmlArrayItemAttribute("CarePlan", IsNullable=false)]
        public CarePlanType[] _CarePlanList {
            get {
                return CarePlanTypeCollection.ToArray(this.__CarePlanList);
            }
            set {
                this.__CarePlanList = CarePlanTypeCollection.FromArray(value);
                if ((this.__CarePlanList != null)) {
                    this.__CarePlanList._DeserializeFixParents(this);
                }
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public CarePlanTypeCollection CarePlanList {
            get {
                if ((this.__CarePlanList == null)) {
                    this.__CarePlanList = new CarePlanTypeCollection(this);
                }
                return this.__CarePlanList;
            }
            set {
                this.__CarePlanList = value;
                if ((this.__CarePlanList != null)) {
                    this.__CarePlanList._DeserializeFixParents(this);
                }
            }
        }
        

        public virtual string Xml {
            get {
                return EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }
        
        public static ProblemType FromXml(string Xml) {
            ProblemType tmp;
            tmp = ((ProblemType)(EmfXMLSerializer.FromXml(Xml, typeof(ProblemType))));
            tmp._DeserializeFixParents(null);
            return tmp;
        }
        
        public static ProblemType FromXml(string Xml, EmfXmlOptions xmlOptions) {
            ProblemType tmp;
            tmp = ((ProblemType)(EmfXMLSerializer.FromXml(Xml, typeof(ProblemType))));
            tmp._AltatecOpts = xmlOptions;
            tmp._DeserializeFixParents(null);
            return tmp;
        }
        
        /// <param name="Xml">Legacy xml</param>
        /// <param name="xmlOptions">EmfXmlOptions</param>
        public static ProblemType FromLegacyXml(string Xml, EmfXmlOptions xmlOptions) {
            ProblemType tmpobj = new ProblemType(xmlOptions);
            EmfXMLSerializer.FromLegacyXml(Xml, tmpobj);
            return tmpobj;
        }
        
        /// <param name="Xml">Legacy xml</param>
        public static ProblemType FromLegacyXml(string Xml) {
            ProblemType tmpobj = new ProblemType(true, false);
            EmfXMLSerializer.FromLegacyXml(Xml, tmpobj);
            return tmpobj;
        }
        
        public override void InitAttrs() {
            base.InitAttrs();
        }
        
        public override void ClearAttributes() {
            base.ClearAttributes();
            this.__ProblemStatusSpecified = false;
            this.__GroupingStatusSpecified = false;
            this.__EndDatePartSpecified = false;
            this.__ProblemType1Specified = false;
            this.__SignificanceSpecified = false;
            this.__OwnerSpecified = false;
        }
        
        public ProblemType(IEmfXML parentObj) : 
                base(parentObj) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public ProblemType(EmfXmlOptions opts) : 
                base(opts) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public ProblemType() : 
                base(null) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public ProblemType(bool DefaultCreate, bool DefaultAttributes) : 
                base(null) {
            this._AltatecOpts.DefaultCreate = DefaultCreate;
            this._AltatecOpts.DefaultAttributes = DefaultAttributes;
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public override void _DeserializeFixParents(IEmfXML parentObj) {
            base._DeserializeFixParents(parentObj);
            if ((this.__CareAimList != null)) {
                this.__CareAimList._DeserializeFixParents(this);
            }
            if ((this.__ParentProblem != null)) {
                this.__ParentProblem._DeserializeFixParents(this);
            }
            if ((this.__CarePlanList != null)) {
                this.__CarePlanList._DeserializeFixParents(this);
            }
            if ((this._AltatecOpts.Filters.SetFilter != null)) {
                if (this.ProblemType1Specified) {
                    this.ProblemType1 = this.__ProblemType1;
                }
                if (this.OwnerSpecified) {
                    this.Owner = this.__Owner;
                }
                if (this.ProblemStatusSpecified) {
                    this.ProblemStatus = this.__ProblemStatus;
                }
                if (this.EndDatePartSpecified) {
                    this.EndDatePart = this.__EndDatePart;
                }
                if (this.SignificanceSpecified) {
                    this.Significance = this.__Significance;
                }
                if (this.GroupingStatusSpecified) {
                    this.GroupingStatus = this.__GroupingStatus;
                }
                this.EndDate = this.__EndDate;
                this.ExpectedDuration = this.__ExpectedDuration;
            }
        }

        /// <summary>If false, it doesn't need to be included when serialized</summary>
        public bool EndDate_IsDefined {
            get {
                return this.__EndDate != null;
            }
        }

        /// <summary>If false, it doesn't need to be included when serialized</summary>
        public bool ParentProblem_IsDefined {
            get {
                if ((this.__ParentProblem == null)) return false;
                if ((this.__ParentProblem != null))
                    return ((IEmfXML)(this.__ParentProblem))._IsDefined();
                return true;
            }
        }

        /// <summary>If false, it doesn't need to be included when serialized</summary>
        public bool CareAimList_IsDefined {
            get {
                if ((this.__CareAimList == null)) return false;
                if ((this.__CareAimList != null))
                    return this.__CareAimList._IsDefined();
                return true;
            }
        }

        /// <summary>If false, it doesn't need to be included when serialized</summary>
        public bool ExpectedDuration_IsDefined {
            get {
                return this.__ExpectedDuration != null;
            }
        }

        /// <summary>If false, it doesn't need to be included when serialized</summary>
        public bool CarePlanList_IsDefined {
            get {
                if ((this.__CarePlanList == null)) return false;
                if ((this.__CarePlanList != null))
                    return this.__CarePlanList._IsDefined();
                return true;
            }
        }
        
        public string _NameMangled(string elementName) {
            if ((elementName == "ProblemType")) {
                return "ProblemType1";
            }
            return null;
        }
    }
}
