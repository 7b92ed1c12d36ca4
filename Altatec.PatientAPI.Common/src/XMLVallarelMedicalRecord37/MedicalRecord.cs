namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37 {
    using System.Xml.Serialization;
    using System;
    using System.Diagnostics;
    using System.ComponentModel;
    using System.CodeDom.Compiler;
    using Altatec.MessageFramework.Xml;
    using ALTATEC.Entities;
        [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
    [Serializable()]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class StatusType : IdentType
    {

        private IntegerCodeType __Code;

        private string __StatusDate;

        private IntegerCodeType __PatientType;

        [System.Xml.Serialization.XmlElementAttribute("Code", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public IntegerCodeType Code {
            get {
                if ((_AltatecOpts.DefaultCreate && (__Code == null))) {
                    __Code = new IntegerCodeType(this);
                }
                return this.__Code;
            }
            set {
                this.__Code = value;
                if ((__Code != null)) {
                    __Code._DeserializeFixParents(this);
                }
            }
        }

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
                object ___filterValue = this.SetFilter(value, "StatusDate");
                if ((___filterValue != null)) {
                    this.__StatusDate = ((string)(___filterValue));
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("PatientType", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public IntegerCodeType PatientType {
            get {
                if ((_AltatecOpts.DefaultCreate && (__PatientType == null))) {
                    __PatientType = new IntegerCodeType(this);
                }
                return this.__PatientType;
            }
            set {
                this.__PatientType = value;
                if ((__PatientType != null)) {
                    __PatientType._DeserializeFixParents(this);
                }
            }
        }

                /// <summary>
        /// This XML string.
        /// </summary>
        public override string Xml {
            get {
                return ((string)(EmfXMLSerializer.ToXml(this, this.GetType())));
            }
        }

                /// <summary>
        /// Instantiate an instance of this type from an XML string.
        /// </summary>
        public static new StatusType FromXml(string Xml) {
            StatusType obj = (StatusType)(EmfXMLSerializer.FromXml(Xml, typeof(StatusType)));
            obj._DeserializeFixParents(null);
            return obj;
        }

        public static new StatusType FromXml(String Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            StatusType obj = (StatusType)(EmfXMLSerializer.FromXml(Xml, typeof(StatusType)));
            obj._AltatecOpts = xmlOptions;
            obj._DeserializeFixParents(null);
            return obj;
        }

        public static new StatusType FromLegacyXml(String Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            StatusType obj = new StatusType(xmlOptions);
            EmfXMLSerializer.FromLegacyXml(Xml, obj);
            return obj;
        }

        public static new StatusType FromLegacyXml(String Xml) {
            StatusType obj = new StatusType(true, false);
            EmfXMLSerializer.FromLegacyXml(Xml, obj);
            return obj;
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
            _AltatecOpts.DefaultCreate = DefaultCreate;
            _AltatecOpts.DefaultAttributes = DefaultAttributes;
            this.ClearAttributes();
            this.InitAttrs();
        }

                public override void _DeserializeFixParents(Altatec.MessageFramework.Xml.IEmfXML parentObj) {
            base._DeserializeFixParents(parentObj);
            if ((__PatientType != null)) {
                            __PatientType._DeserializeFixParents(this);
            }
            if ((__Code != null)) {
                            __Code._DeserializeFixParents(this);
            }

            // Doing this so we force the set filter to run when coming in from XML.
            if ((_AltatecOpts.Filters.SetFilter != null)) {
                StatusDate = __StatusDate;
            }
        }

        public bool PatientType_IsDefined {
            get {
                if ((__PatientType == null)) {
                    return false;
                }
                if ((__PatientType != null)) {
                    return ((IEmfXML)(__PatientType))._IsDefined();
                }
                return true;
            }
        }

        public bool Code_IsDefined {
            get {
                if ((__Code == null)) {
                    return false;
                }
                if ((__Code != null)) {
                    return ((IEmfXML)(__Code))._IsDefined();
                }
                return true;
            }
        }

        public bool StatusDate_IsDefined {
            get {
                return (__StatusDate != null);
            }
        }
    }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
    [Serializable()]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ProblemType : Altatec.MessageFramework.Xml.EmfXmlBaseType, Altatec.MessageFramework.Xml.IEmfXMLNameManglerHandler {

        private string __ProblemStatus;

        private int __GroupingStatus;

        private bool __GroupingStatusSpecified;

        private string __EndDate;

        private int __EndDatePart;

        private bool __EndDatePartSpecified;

        private int __ProblemType1;

        private bool __ProblemType1Specified;

        private int __Significance;

        private bool __SignificanceSpecified;

        private string __ExpectedDuration;

        private IdentType __ParentProblem;

        private int __Owner;

        private bool __OwnerSpecified;

        private CareAimTypeCollection __CareAimList;

        private CarePlanTypeCollection __CarePlanList;

        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string ProblemStatus {
            get {
                if ((_AltatecOpts.Filters.GetFilter == null)) {
                    return this.__ProblemStatus;
                }
                else {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "ProblemStatus", this.__ProblemStatus)));
                }
            }
            set {
                object ___filterValue = this.SetFilter(value, "ProblemStatus");
                if ((___filterValue != null)) {
                    this.__ProblemStatus = ((string)(___filterValue));
                }
            }
        }

        public int GroupingStatus {
            get {
                if ((_AltatecOpts.Filters.GetFilter == null)) {
                    return this.__GroupingStatus;
                }
                else {
                    return ((int)(_AltatecOpts.Filters.GetFilter(this, "GroupingStatus", this.__GroupingStatus)));
                }
            }
            set {
                object ___filterValue = this.SetFilter(value, "GroupingStatus");
                if ((___filterValue != null)) {
                    this.__GroupingStatus = ((int)(___filterValue));
                    this.GroupingStatusSpecified = true;
                }
                else {
                    this.GroupingStatusSpecified = false;
                }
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
                if ((_AltatecOpts.Filters.GetFilter == null)) {
                    return this.__EndDate;
                }
                else {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "EndDate", this.__EndDate)));
                }
            }
            set {
                object ___filterValue = this.SetFilter(value, "EndDate");
                if ((___filterValue != null)) {
                    this.__EndDate = ((string)(___filterValue));
                }
            }
        }

        public int EndDatePart {
            get {
                if ((_AltatecOpts.Filters.GetFilter == null)) {
                    return this.__EndDatePart;
                }
                else {
                    return ((int)(_AltatecOpts.Filters.GetFilter(this, "EndDatePart", this.__EndDatePart)));
                }
            }
            set {
                object ___filterValue = this.SetFilter(value, "EndDatePart");
                if ((___filterValue != null)) {
                    this.__EndDatePart = ((int)(___filterValue));
                    this.EndDatePartSpecified = true;
                }
                else {
                    this.EndDatePartSpecified = false;
                }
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

        [System.Xml.Serialization.XmlElementAttribute("ProblemType", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public int ProblemType1 {
            get {
                if ((_AltatecOpts.Filters.GetFilter == null)) {
                    return this.__ProblemType1;
                }
                else {
                    return ((int)(_AltatecOpts.Filters.GetFilter(this, "ProblemType", this.__ProblemType1)));
                }
            }
            set {
                object ___filterValue = this.SetFilter(value, "ProblemType");
                if ((___filterValue != null)) {
                    this.__ProblemType1 = ((int)(___filterValue));
                    this.ProblemType1Specified = true;
                }
                else {
                    this.ProblemType1Specified = false;
                }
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

        public int Significance {
            get {
                if ((_AltatecOpts.Filters.GetFilter == null)) {
                    return this.__Significance;
                }
                else {
                    return ((int)(_AltatecOpts.Filters.GetFilter(this, "Significance", this.__Significance)));
                }
            }
            set {
                object ___filterValue = this.SetFilter(value, "Significance");
                if ((___filterValue != null)) {
                    this.__Significance = ((int)(___filterValue));
                    this.SignificanceSpecified = true;
                }
                else {
                    this.SignificanceSpecified = false;
                }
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
                if ((_AltatecOpts.Filters.GetFilter == null)) {
                    return this.__ExpectedDuration;
                }
                else {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "ExpectedDuration", this.__ExpectedDuration)));
                }
            }
            set {
                object ___filterValue = this.SetFilter(value, "ExpectedDuration");
                if ((___filterValue != null)) {
                    this.__ExpectedDuration = ((string)(___filterValue));
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("ParentProblem", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public IdentType ParentProblem {
            get {
                if ((_AltatecOpts.DefaultCreate && (__ParentProblem == null))) {
                    __ParentProblem = new IdentType(this);
                }
                return this.__ParentProblem;
            }
            set {
                this.__ParentProblem = value;
                if ((__ParentProblem != null)) {
                    __ParentProblem._DeserializeFixParents(this);
                }
            }
        }

        public int Owner {
            get {
                if ((_AltatecOpts.Filters.GetFilter == null)) {
                    return this.__Owner;
                }
                else {
                    return ((int)(_AltatecOpts.Filters.GetFilter(this, "Owner", this.__Owner)));
                }
            }
            set {
                object ___filterValue = this.SetFilter(value, "Owner");
                if ((___filterValue != null)) {
                    this.__Owner = ((int)(___filterValue));
                    this.OwnerSpecified = true;
                }
                else {
                    this.OwnerSpecified = false;
                }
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
                return CareAimTypeCollection.ToArray(__CareAimList);
            }
            set {
                __CareAimList = CareAimTypeCollection.FromArray(value);
                if ((__CareAimList != null)) {
                    __CareAimList._DeserializeFixParents(this);
                }
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public CareAimTypeCollection CareAimList {
            get {
                if ((__CareAimList == null)) {
                    __CareAimList = new CareAimTypeCollection(this);
                }
                return this.__CareAimList;
            }
            set {
                this.__CareAimList = value;
                if ((__CareAimList != null)) {
                    __CareAimList._DeserializeFixParents(this);
                }
            }
        }

        [System.Xml.Serialization.XmlArrayItemAttribute("CarePlan", IsNullable=false)]
        [System.Xml.Serialization.XmlArrayAttribute("CarePlanList")]
        public CarePlanType[] _CarePlanList {
            get {
                return CarePlanTypeCollection.ToArray(__CarePlanList);
            }
            set {
                __CarePlanList = CarePlanTypeCollection.FromArray(value);
                if ((__CarePlanList != null)) {
                    __CarePlanList._DeserializeFixParents(this);
                }
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public CarePlanTypeCollection CarePlanList {
            get {
                if ((__CarePlanList == null)) {
                    __CarePlanList = new CarePlanTypeCollection(this);
                }
                return this.__CarePlanList;
            }
            set {
                this.__CarePlanList = value;
                if ((__CarePlanList != null)) {
                    __CarePlanList._DeserializeFixParents(this);
                }
            }
        }

                /// <summary>
        /// This XML string.
        /// </summary>
        public virtual string Xml {
            get {
                return ((string)(EmfXMLSerializer.ToXml(this, this.GetType())));
            }
        }

                /// <summary>
        /// Instantiate an instance of this type from an XML string.
        /// </summary>
        public static new ProblemType FromXml(string Xml) {
            ProblemType obj = ((ProblemType)(EmfXMLSerializer.FromXml(Xml, typeof(ProblemType))));
            obj._DeserializeFixParents(null);
            return obj;
        }

        public static new ProblemType FromXml(String Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            ProblemType obj = ((ProblemType)(EmfXMLSerializer.FromXml(Xml, typeof(ProblemType))));
            obj._AltatecOpts = xmlOptions;
            obj._DeserializeFixParents(null);
            return obj;
        }

        public static new ProblemType FromLegacyXml(String Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            ProblemType obj = new ProblemType(xmlOptions);
            EmfXMLSerializer.FromLegacyXml(Xml, obj);
            return obj;
        }

        public static new ProblemType FromLegacyXml(String Xml) {
            ProblemType obj = new ProblemType(true, false);
            EmfXMLSerializer.FromLegacyXml(Xml, obj);
            return obj;
        }

        public override void InitAttrs() {
            base.InitAttrs();
        }

        public override void ClearAttributes() {
            base.ClearAttributes();
            this.GroupingStatusSpecified = false;
            this.EndDatePartSpecified = false;
            this.ProblemType1Specified = false;
            this.SignificanceSpecified = false;
            this.OwnerSpecified = false;
        }

        public ProblemType(Altatec.MessageFramework.Xml.IEmfXML parentObj) : 
                base(((object)(parentObj))) {
            this.ClearAttributes();
            this.InitAttrs();
        }

        public ProblemType(EmfXmlOptions opts) : 
                base(((object)(opts))) {
            this.ClearAttributes();
            this.InitAttrs();
        }

        public ProblemType() : 
                base(((object)(null))) {
            this.ClearAttributes();
            this.InitAttrs();
        }

        public ProblemType(bool DefaultCreate, bool DefaultAttributes) : 
                base(((object)(null))) {
            _AltatecOpts.DefaultCreate = DefaultCreate;
            _AltatecOpts.DefaultAttributes = DefaultAttributes;
            this.ClearAttributes();
            this.InitAttrs();
        }

                public override void _DeserializeFixParents(Altatec.MessageFramework.Xml.IEmfXML parentObj) {
            base._DeserializeFixParents(parentObj);
            if ((__ParentProblem != null)) {
                            __ParentProblem._DeserializeFixParents(this);
            }
            if ((__CarePlanList != null)) {
                            __CarePlanList._DeserializeFixParents(this);
            }
            if ((__CareAimList != null)) {
                            __CareAimList._DeserializeFixParents(this);
            }

            // Doing this so we force the set filter to run when coming in from XML.
            if ((_AltatecOpts.Filters.SetFilter != null)) {
                if (this.ProblemType1Specified) {
                    ProblemType1 = __ProblemType1;
                }
                if (this.SignificanceSpecified) {
                    Significance = __Significance;
                }
                if (this.EndDatePartSpecified) {
                    EndDatePart = __EndDatePart;
                }
                if (this.GroupingStatusSpecified) {
                    GroupingStatus = __GroupingStatus;
                }
                if (this.OwnerSpecified) {
                    Owner = __Owner;
                }
                EndDate = __EndDate;
                ProblemStatus = __ProblemStatus;
                ExpectedDuration = __ExpectedDuration;
            }
        }

        public bool ParentProblem_IsDefined {
            get {
                if ((__ParentProblem == null)) {
                    return false;
                }
                if ((__ParentProblem != null)) {
                    return ((IEmfXML)(__ParentProblem))._IsDefined();
                }
                return true;
            }
        }

        public bool CareAimList_IsDefined {
            get {
                if ((__CareAimList == null)) {
                    return false;
                }
                if ((__CareAimList != null)) {
                    return ((IEmfXML)(__CareAimList))._IsDefined();
                }
                return true;
            }
        }

        public bool ProblemStatus_IsDefined {
            get {
                return (__ProblemStatus != null);
            }
        }

        public bool ExpectedDuration_IsDefined {
            get {
                return (__ExpectedDuration != null);
            }
        }

        public bool CarePlanList_IsDefined {
            get {
                if ((__CarePlanList == null)) {
                    return false;
                }
                if ((__CarePlanList != null)) {
                    return ((IEmfXML)(__CarePlanList))._IsDefined();
                }
                return true;
            }
        }

        public bool EndDate_IsDefined {
            get {
                return (__EndDate != null);
            }
        }

        public string _NameMangled(string elementName) {
            if ((elementName == "CareAim")) {
                return "CareAimList";
            }
            if ((elementName == "ProblemType")) {
                return "ProblemType1";
            }
            if ((elementName == "CarePlan")) {
                return "CarePlanList";
            }
            return null;
        }
    }
}
