namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35 {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord", IsNullable=true)]
    public class StatusType : IdentType {
        
        private IntegerCodeType __Code;

        private string __StatusDate;

        private IntegerCodeType __PatientType;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Code", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public IntegerCodeType Code {
            get {
                if ((_AltatecOpts.DefaultCreate == true)) {
                    if ((__Code == null)) {
                        __Code = new IntegerCodeType(this);
                    }
                }
                return this.__Code;
            }
            set {
                this.__Code = value;
                if ((this.__Code != null)) {
                    __Code._DeserializeFixParents(this);
                }
            }
        }

        /// <remarks/>
        public string StatusDate {
            get {
                if ((_AltatecOpts.Filters.GetFilter == null)) {
                    return this.__StatusDate;
                }
                else {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "StatusDate", this.__StatusDate)));
                }
            }
            set {
                object v = SetFilter(value, "StatusDate");
                if ((v != null)) {
                    this.__StatusDate = ((string)(v));
                }
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("PatientType", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public IntegerCodeType PatientType {
            get {
                if ((_AltatecOpts.DefaultCreate == true)) {
                    if ((__PatientType == null)) {
                        __PatientType = new IntegerCodeType(this);
                    }
                }
                return this.__PatientType;
            }
            set {
                this.__PatientType = value;
                if ((this.__PatientType != null)) {
                    __PatientType._DeserializeFixParents(this);
                }
            }
        }

        public override string Xml {
            get {
                return Altatec.MessageFramework.Xml.EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }

        public static new StatusType FromXml(string Xml) {
            StatusType t = (StatusType)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(StatusType)));
            t._DeserializeFixParents(null);   
            return t;
        }

        public static new StatusType FromXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            StatusType t = (StatusType)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(StatusType)));
            t._AltatecOpts = xmlOptions;
            t._DeserializeFixParents(null);
            return t;
        }

        public static new StatusType FromLegacyXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            StatusType t = new StatusType(xmlOptions);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, t);
            return t;
        }

        public static new StatusType FromLegacyXml(string Xml) {
            StatusType t = new StatusType(true, false);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, t);
            return t;
        }

        public override void InitAttrs() {
            base.InitAttrs();

        }

        public override void ClearAttributes() {
            base.ClearAttributes();
        }

        public StatusType(Altatec.MessageFramework.Xml.IEmfXML parentObj):base(parentObj) {
            ClearAttributes();
            InitAttrs();
        }

        public StatusType(Altatec.MessageFramework.Xml.EmfXmlOptions opts):base(opts) {
            ClearAttributes();
            InitAttrs();
        }

        public StatusType():base((Altatec.MessageFramework.Xml.IEmfXML)null) {
            ClearAttributes();
            InitAttrs();
        }

        public StatusType(bool DefaultCreate, bool DefaultAttributes):base((Altatec.MessageFramework.Xml.IEmfXML)null) {
            _AltatecOpts.DefaultCreate = DefaultCreate;
            _AltatecOpts.DefaultAttributes = DefaultAttributes;
            ClearAttributes();
            InitAttrs();
        }



        public override void _DeserializeFixParents(Altatec.MessageFramework.Xml.IEmfXML parentObj) {
            base._DeserializeFixParents(parentObj);
            if ((__Code != null)) {
                __Code._DeserializeFixParents(this);
            }
            if ((__PatientType != null)) {
                __PatientType._DeserializeFixParents(this);
            }
            if ((this._AltatecOpts.Filters.SetFilter != null)) {
                this.StatusDate = this.__StatusDate;
            }
        }

        /// <remarks/>
        public bool Code_IsDefined {
            get {
                if (((__Code == null) 
                            == true)) {
                    return false;
                }
                if ((__Code == null)) {
                    return false;
                }
                else {
                    return __Code._IsDefined();
                }
            }
        }

        /// <remarks/>
        public bool PatientType_IsDefined {
            get {
                if (((__PatientType == null) 
                            == true)) {
                    return false;
                }
                if ((__PatientType == null)) {
                    return false;
                }
                else {
                    return __PatientType._IsDefined();
                }
            }
        }

        /// <remarks/>
        public bool StatusDate_IsDefined {
            get {
                return (this.__StatusDate != null);
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
    public class ProblemType : Altatec.MessageFramework.Xml.EmfXmlBaseType, Altatec.MessageFramework.Xml.IEmfXMLNameManglerHandler {
        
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

        /// <remarks/>
        public sbyte ProblemStatus {
            get {
                if ((_AltatecOpts.Filters.GetFilter == null)) {
                    return this.__ProblemStatus;
                }
                else {
                    return ((sbyte)(_AltatecOpts.Filters.GetFilter(this, "ProblemStatus", this.__ProblemStatus)));
                }
            }
            set {
                object v = SetFilter(value, "ProblemStatus");
                if ((v != null)) {
                    this.__ProblemStatus = ((sbyte)(v));
                }
                this.ProblemStatusSpecified = (v != null);
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ProblemStatusSpecified {
            get {
                return this.__ProblemStatusSpecified;
            }
            set {
                this.__ProblemStatusSpecified = value;
            }
        }

        /// <remarks/>
        public sbyte GroupingStatus {
            get {
                if ((_AltatecOpts.Filters.GetFilter == null)) {
                    return this.__GroupingStatus;
                }
                else {
                    return ((sbyte)(_AltatecOpts.Filters.GetFilter(this, "GroupingStatus", this.__GroupingStatus)));
                }
            }
            set {
                object v = SetFilter(value, "GroupingStatus");
                if ((v != null)) {
                    this.__GroupingStatus = ((sbyte)(v));
                }
                this.GroupingStatusSpecified = (v != null);
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool GroupingStatusSpecified {
            get {
                return this.__GroupingStatusSpecified;
            }
            set {
                this.__GroupingStatusSpecified = value;
            }
        }

        /// <remarks/>
        public string EndDate {
            get {
                if ((_AltatecOpts.Filters.GetFilter == null)) {
                    return this.__EndDate;
                }
                else {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "EndDate", this.__EndDate)));
                }
            }
            set {
                object v = SetFilter(value, "EndDate");
                if ((v != null)) {
                    this.__EndDate = ((string)(v));
                }
            }
        }

        /// <remarks/>
        public sbyte EndDatePart {
            get {
                if ((_AltatecOpts.Filters.GetFilter == null)) {
                    return this.__EndDatePart;
                }
                else {
                    return ((sbyte)(_AltatecOpts.Filters.GetFilter(this, "EndDatePart", this.__EndDatePart)));
                }
            }
            set {
                object v = SetFilter(value, "EndDatePart");
                if ((v != null)) {
                    this.__EndDatePart = ((sbyte)(v));
                }
                this.EndDatePartSpecified = (v != null);
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EndDatePartSpecified {
            get {
                return this.__EndDatePartSpecified;
            }
            set {
                this.__EndDatePartSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ProblemType", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public sbyte ProblemType1 {
            get {
                if ((_AltatecOpts.Filters.GetFilter == null)) {
                    return this.__ProblemType1;
                }
                else {
                    return ((sbyte)(_AltatecOpts.Filters.GetFilter(this, "ProblemType", this.__ProblemType1)));
                }
            }
            set {
                object v = SetFilter(value, "ProblemType");
                if ((v != null)) {
                    this.__ProblemType1 = ((sbyte)(v));
                }
                this.ProblemType1Specified = (v != null);
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ProblemType1Specified {
            get {
                return this.__ProblemType1Specified;
            }
            set {
                this.__ProblemType1Specified = value;
            }
        }

        /// <remarks/>
        public sbyte Significance {
            get {
                if ((_AltatecOpts.Filters.GetFilter == null)) {
                    return this.__Significance;
                }
                else {
                    return ((sbyte)(_AltatecOpts.Filters.GetFilter(this, "Significance", this.__Significance)));
                }
            }
            set {
                object v = SetFilter(value, "Significance");
                if ((v != null)) {
                    this.__Significance = ((sbyte)(v));
                }
                this.SignificanceSpecified = (v != null);
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SignificanceSpecified {
            get {
                return this.__SignificanceSpecified;
            }
            set {
                this.__SignificanceSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string ExpectedDuration {
            get {
                if ((_AltatecOpts.Filters.GetFilter == null)) {
                    return this.__ExpectedDuration;
                }
                else {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "ExpectedDuration", this.__ExpectedDuration)));
                }
            }
            set {
                object v = SetFilter(value, "ExpectedDuration");
                if ((v != null)) {
                    this.__ExpectedDuration = ((string)(v));
                }
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ParentProblem", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public IdentType ParentProblem {
            get {
                if ((_AltatecOpts.DefaultCreate == true)) {
                    if ((__ParentProblem == null)) {
                        __ParentProblem = new IdentType(this);
                    }
                }
                return this.__ParentProblem;
            }
            set {
                this.__ParentProblem = value;
                if ((this.__ParentProblem != null)) {
                    __ParentProblem._DeserializeFixParents(this);
                }
            }
        }

        public virtual string Xml {
            get {
                return Altatec.MessageFramework.Xml.EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }

        public static ProblemType FromXml(string Xml) {
            ProblemType t = ((ProblemType)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(ProblemType))));
            t._DeserializeFixParents(null);   
            return t;
        }

        public static ProblemType FromXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            ProblemType t = ((ProblemType)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(ProblemType))));
            t._AltatecOpts = xmlOptions;
            t._DeserializeFixParents(null);
            return t;
        }

        public static ProblemType FromLegacyXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            ProblemType t = new ProblemType(xmlOptions);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, t);
            return t;
        }

        public static ProblemType FromLegacyXml(string Xml) {
            ProblemType t = new ProblemType(true, false);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, t);
            return t;
        }

        public override void InitAttrs() {
            base.InitAttrs();

        }

        public override void ClearAttributes() {
            base.ClearAttributes();
            this.ProblemStatusSpecified = false;
            this.GroupingStatusSpecified = false;
            this.EndDatePartSpecified = false;
            this.ProblemType1Specified = false;
            this.SignificanceSpecified = false;
        }

        public ProblemType(Altatec.MessageFramework.Xml.IEmfXML parentObj):base(parentObj) {
            ClearAttributes();
            InitAttrs();
        }

        public ProblemType(Altatec.MessageFramework.Xml.EmfXmlOptions opts):base(opts) {
            ClearAttributes();
            InitAttrs();
        }

        public ProblemType():base(null) {
            ClearAttributes();
            InitAttrs();
        }

        public ProblemType(bool DefaultCreate, bool DefaultAttributes):base(null) {
            _AltatecOpts.DefaultCreate = DefaultCreate;
            _AltatecOpts.DefaultAttributes = DefaultAttributes;
            ClearAttributes();
            InitAttrs();
        }



        public override void _DeserializeFixParents(Altatec.MessageFramework.Xml.IEmfXML parentObj) {
            base._DeserializeFixParents(parentObj);
            if ((__ParentProblem != null)) {
                __ParentProblem._DeserializeFixParents(this);
            }
            if ((this._AltatecOpts.Filters.SetFilter != null)) {
                if (this.ProblemType1Specified)
                    this.ProblemType1 = this.__ProblemType1;
                if (this.ProblemStatusSpecified)
                    this.ProblemStatus = this.__ProblemStatus;
                if (this.EndDatePartSpecified)
                    this.EndDatePart = this.__EndDatePart;
                if (this.SignificanceSpecified)
                    this.Significance = this.__Significance;
                if (this.GroupingStatusSpecified)
                    this.GroupingStatus = this.__GroupingStatus;
                this.EndDate = this.__EndDate;
                this.ExpectedDuration = this.__ExpectedDuration;
            }
        }

        /// <remarks/>
        public bool ExpectedDuration_IsDefined {
            get {
                return (this.__ExpectedDuration != null);
            }
        }

        /// <remarks/>
        public bool EndDate_IsDefined {
            get {
                return (this.__EndDate != null);
            }
        }

        /// <remarks/>
        public bool ParentProblem_IsDefined {
            get {
                if (((__ParentProblem == null) 
                            == true)) {
                    return false;
                }
                if ((__ParentProblem == null)) {
                    return false;
                }
                else {
                    return __ParentProblem._IsDefined();
                }
            }
        }

        public string _NameMangled(string elementName) {
            switch (elementName) {
                case "ProblemType":
                    return "ProblemType1";
            }
            return null;
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord", IsNullable=true)]
    public class EventType : CodedItemBaseType, Altatec.MessageFramework.Xml.IEmfXMLNameManglerHandler {
        
        private string __GroupID;

        private sbyte __Episodicity;

        private bool __EpisodicitySpecified;

        private NumericValueType __NumericValue;

        private object __TextValue;

        private string __Abnormal;

        private string __GMS;

        private EventTypeEventType __EventType1;

        private bool __EventType1Specified;

        private string __TemplateID;

        private string __TemplateInstanceID;

        private string __TemplateComponentName;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string GroupID {
            get {
                if ((_AltatecOpts.Filters.GetFilter == null)) {
                    return this.__GroupID;
                }
                else {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "GroupID", this.__GroupID)));
                }
            }
            set {
                object v = SetFilter(value, "GroupID");
                if ((v != null)) {
                    this.__GroupID = ((string)(v));
                }
            }
        }

        /// <remarks/>
        public sbyte Episodicity {
            get {
                if ((_AltatecOpts.Filters.GetFilter == null)) {
                    return this.__Episodicity;
                }
                else {
                    return ((sbyte)(_AltatecOpts.Filters.GetFilter(this, "Episodicity", this.__Episodicity)));
                }
            }
            set {
                object v = SetFilter(value, "Episodicity");
                if ((v != null)) {
                    this.__Episodicity = ((sbyte)(v));
                }
                this.EpisodicitySpecified = (v != null);
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EpisodicitySpecified {
            get {
                return this.__EpisodicitySpecified;
            }
            set {
                this.__EpisodicitySpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("NumericValue", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public NumericValueType NumericValue {
            get {
                if ((_AltatecOpts.DefaultCreate == true)) {
                    if ((__NumericValue == null)) {
                        __NumericValue = new NumericValueType(this);
                    }
                }
                return this.__NumericValue;
            }
            set {
                this.__NumericValue = value;
                if ((this.__NumericValue != null)) {
                    __NumericValue._DeserializeFixParents(this);
                }
            }
        }

        /// <remarks/>
        public object TextValue {
            get {
                if ((_AltatecOpts.Filters.GetFilter == null)) {
                    return this.__TextValue;
                }
                else {
                    return ((object)(_AltatecOpts.Filters.GetFilter(this, "TextValue", this.__TextValue)));
                }
            }
            set {
                object v = SetFilter(value, "TextValue");
                if ((v != null)) {
                    this.__TextValue = ((object)(v));
                }
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string Abnormal {
            get {
                if ((_AltatecOpts.Filters.GetFilter == null)) {
                    return this.__Abnormal;
                }
                else {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "Abnormal", this.__Abnormal)));
                }
            }
            set {
                object v = SetFilter(value, "Abnormal");
                if ((v != null)) {
                    this.__Abnormal = ((string)(v));
                }
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string GMS {
            get {
                if ((_AltatecOpts.Filters.GetFilter == null)) {
                    return this.__GMS;
                }
                else {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "GMS", this.__GMS)));
                }
            }
            set {
                object v = SetFilter(value, "GMS");
                if ((v != null)) {
                    this.__GMS = ((string)(v));
                }
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("EventType", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public EventTypeEventType EventType1 {
            get {
                if ((_AltatecOpts.Filters.GetFilter == null)) {
                    return this.__EventType1;
                }
                else {
                    return ((EventTypeEventType)(_AltatecOpts.Filters.GetFilter(this, "EventType", this.__EventType1)));
                }
            }
            set {
                object v = SetFilter(value, "EventType");
                if ((v != null)) {
                    this.__EventType1 = ((EventTypeEventType)(v));
                }
                this.EventType1Specified = (v != null);
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EventType1Specified {
            get {
                return this.__EventType1Specified;
            }
            set {
                this.__EventType1Specified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string TemplateID {
            get {
                if ((_AltatecOpts.Filters.GetFilter == null)) {
                    return this.__TemplateID;
                }
                else {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "TemplateID", this.__TemplateID)));
                }
            }
            set {
                object v = SetFilter(value, "TemplateID");
                if ((v != null)) {
                    this.__TemplateID = ((string)(v));
                }
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string TemplateInstanceID {
            get {
                if ((_AltatecOpts.Filters.GetFilter == null)) {
                    return this.__TemplateInstanceID;
                }
                else {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "TemplateInstanceID", this.__TemplateInstanceID)));
                }
            }
            set {
                object v = SetFilter(value, "TemplateInstanceID");
                if ((v != null)) {
                    this.__TemplateInstanceID = ((string)(v));
                }
            }
        }

        /// <remarks/>
        public string TemplateComponentName {
            get {
                if ((_AltatecOpts.Filters.GetFilter == null)) {
                    return this.__TemplateComponentName;
                }
                else {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "TemplateComponentName", this.__TemplateComponentName)));
                }
            }
            set {
                object v = SetFilter(value, "TemplateComponentName");
                if ((v != null)) {
                    this.__TemplateComponentName = ((string)(v));
                }
            }
        }

        public override string Xml {
            get {
                return Altatec.MessageFramework.Xml.EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }

        public static new EventType FromXml(string Xml) {
            EventType t = (EventType)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(EventType)));
            t._DeserializeFixParents(null);   
            return t;
        }

        public static new EventType FromXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            EventType t = (EventType)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(EventType)));
            t._AltatecOpts = xmlOptions;
            t._DeserializeFixParents(null);
            return t;
        }

        public static new EventType FromLegacyXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            EventType t = new EventType(xmlOptions);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, t);
            return t;
        }

        public static new EventType FromLegacyXml(string Xml) {
            EventType t = new EventType(true, false);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, t);
            return t;
        }

        public override void InitAttrs() {
            base.InitAttrs();

        }

        public override void ClearAttributes() {
            base.ClearAttributes();
            this.EpisodicitySpecified = false;
            this.EventType1Specified = false;
        }

        public EventType(Altatec.MessageFramework.Xml.IEmfXML parentObj):base(parentObj) {
            ClearAttributes();
            InitAttrs();
        }

        public EventType(Altatec.MessageFramework.Xml.EmfXmlOptions opts):base(opts) {
            ClearAttributes();
            InitAttrs();
        }

        public EventType():base((Altatec.MessageFramework.Xml.IEmfXML)null) {
            ClearAttributes();
            InitAttrs();
        }

        public EventType(bool DefaultCreate, bool DefaultAttributes):base((Altatec.MessageFramework.Xml.IEmfXML)null) {
            _AltatecOpts.DefaultCreate = DefaultCreate;
            _AltatecOpts.DefaultAttributes = DefaultAttributes;
            ClearAttributes();
            InitAttrs();
        }



        public override void _DeserializeFixParents(Altatec.MessageFramework.Xml.IEmfXML parentObj) {
            base._DeserializeFixParents(parentObj);
            if ((__NumericValue != null)) {
                __NumericValue._DeserializeFixParents(this);
            }
            if ((this._AltatecOpts.Filters.SetFilter != null)) {
                if (this.EpisodicitySpecified)
                    this.Episodicity = this.__Episodicity;
                if (this.EventType1Specified)
                    this.EventType1 = this.__EventType1;
                this.GroupID = this.__GroupID;
                this.Abnormal = this.__Abnormal;
                this.TemplateInstanceID = this.__TemplateInstanceID;
                this.TextValue = this.__TextValue;
                this.TemplateID = this.__TemplateID;
                this.TemplateComponentName = this.__TemplateComponentName;
                this.GMS = this.__GMS;
            }
        }

        /// <remarks/>
        public bool GroupID_IsDefined {
            get {
                return (this.__GroupID != null);
            }
        }

        /// <remarks/>
        public bool TemplateComponentName_IsDefined {
            get {
                return (this.__TemplateComponentName != null);
            }
        }

        /// <remarks/>
        public bool Abnormal_IsDefined {
            get {
                return (this.__Abnormal != null);
            }
        }

        /// <remarks/>
        public bool TemplateInstanceID_IsDefined {
            get {
                return (this.__TemplateInstanceID != null);
            }
        }

        /// <remarks/>
        public bool TextValue_IsDefined {
            get {
                return (this.__TextValue != null);
            }
        }

        /// <remarks/>
        public bool TemplateID_IsDefined {
            get {
                return (this.__TemplateID != null);
            }
        }

        /// <remarks/>
        public bool NumericValue_IsDefined {
            get {
                if (((__NumericValue == null) 
                            == true)) {
                    return false;
                }
                if ((__NumericValue == null)) {
                    return false;
                }
                else {
                    return __NumericValue._IsDefined();
                }
            }
        }

        /// <remarks/>
        public bool GMS_IsDefined {
            get {
                return (this.__GMS != null);
            }
        }

        public string _NameMangled(string elementName) {
            switch (elementName) {
                case "EventType":
                    return "EventType1";
            }
            return null;
        }
    }
}
