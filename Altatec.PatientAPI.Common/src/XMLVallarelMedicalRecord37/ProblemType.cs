using System;
using System.Xml.Serialization;

namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37 {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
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

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string ProblemStatus {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__ProblemStatus;
                }
                else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "ProblemStatus", this.__ProblemStatus)));
                }
            }
            set {
                object _value = this.SetFilter(value, "ProblemStatus");
                if ((_value != null)) {
                    this.__ProblemStatus = ((string)(_value));
                }
            }
        }

        /// <remarks/>
        public int GroupingStatus {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__GroupingStatus;
                }
                else {
                    return ((int)(this._AltatecOpts.Filters.GetFilter(this, "GroupingStatus", this.__GroupingStatus)));
                }
            }
            set {
                object _value = this.SetFilter(value, "GroupingStatus");
                if ((_value != null)) {
                    this.__GroupingStatus = ((int)(_value));
                }
                this.GroupingStatusSpecified = (_value != null);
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
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__EndDate;
                }
                else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "EndDate", this.__EndDate)));
                }
            }
            set {
                object _value = this.SetFilter(value, "EndDate");
                if ((_value != null)) {
                    this.__EndDate = ((string)(_value));
                }
            }
        }

        /// <remarks/>
        public int EndDatePart {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__EndDatePart;
                }
                else {
                    return ((int)(this._AltatecOpts.Filters.GetFilter(this, "EndDatePart", this.__EndDatePart)));
                }
            }
            set {
                object _value = this.SetFilter(value, "EndDatePart");
                if ((_value != null)) {
                    this.__EndDatePart = ((int)(_value));
                }
                this.EndDatePartSpecified = (_value != null);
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
        public int ProblemType1 {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__ProblemType1;
                }
                else {
                    return ((int)(this._AltatecOpts.Filters.GetFilter(this, "ProblemType", this.__ProblemType1)));
                }
            }
            set {
                object _value = this.SetFilter(value, "ProblemType");
                if ((_value != null)) {
                    this.__ProblemType1 = ((int)(_value));
                }
                this.ProblemType1Specified = (_value != null);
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
        public int Significance {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__Significance;
                }
                else {
                    return ((int)(this._AltatecOpts.Filters.GetFilter(this, "Significance", this.__Significance)));
                }
            }
            set {
                object _value = this.SetFilter(value, "Significance");
                if ((_value != null)) {
                    this.__Significance = ((int)(_value));
                }
                this.SignificanceSpecified = (_value != null);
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
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__ExpectedDuration;
                }
                else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "ExpectedDuration", this.__ExpectedDuration)));
                }
            }
            set {
                object _value = this.SetFilter(value, "ExpectedDuration");
                if ((_value != null)) {
                    this.__ExpectedDuration = ((string)(_value));
                }
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ParentProblem", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public IdentType ParentProblem {
            get {
                if ((this._AltatecOpts.DefaultCreate == true)) {
                    if ((this.__ParentProblem == null)) {
                        this.__ParentProblem = new IdentType(this);
                    }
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

        /// <remarks/>
        public int Owner {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__Owner;
                }
                else {
                    return ((int)(this._AltatecOpts.Filters.GetFilter(this, "Owner", this.__Owner)));
                }
            }
            set {
                object _value = this.SetFilter(value, "Owner");
                if ((_value != null)) {
                    this.__Owner = ((int)(_value));
                }
                this.OwnerSpecified = (_value != null);
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool OwnerSpecified {
            get {
                return this.__OwnerSpecified;
            }
            set {
                this.__OwnerSpecified = value;
            }
        }

        /// <remarks/>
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

        /// <remarks/>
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

        /// <remarks/>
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

        /// <remarks/>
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

        /// <remarks/>
        public virtual string Xml {
            get {
                return Altatec.MessageFramework.Xml.EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }

        /// <remarks/>
        public static new ProblemType FromXml(string Xml) {
            ProblemType tmp = ((ProblemType)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(ProblemType))));
            tmp._DeserializeFixParents(null);
            return tmp;
        }

        /// <remarks/>
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId="1", Justification="temp suppress")]
        public static new ProblemType FromXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            ProblemType tmp = ((ProblemType)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(ProblemType))));
            tmp._AltatecOpts = xmlOptions;
            tmp._DeserializeFixParents(null);
            return tmp;
        }

        /// <remarks/>
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId="1", Justification="temp suppress")]
        public static new ProblemType FromLegacyXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            ProblemType obj = new ProblemType(xmlOptions);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, obj);
            return obj;
        }

        /// <remarks/>
        public static new ProblemType FromLegacyXml(string Xml) {
            ProblemType obj = new ProblemType(true, false);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, obj);
            return obj;
        }

        /// <remarks/>
        public override void InitAttrs() {
            base.InitAttrs();
        }

        /// <remarks/>
        public override void ClearAttributes() {
            base.ClearAttributes();
            this.GroupingStatusSpecified = false;
            this.EndDatePartSpecified = false;
            this.ProblemType1Specified = false;
            this.SignificanceSpecified = false;
            this.OwnerSpecified = false;
        }

        /// <remarks/>
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public ProblemType(Altatec.MessageFramework.Xml.IEmfXML parentObj) : 
                base(parentObj) {
            this.ClearAttributes();
            this.InitAttrs();
        }

        /// <remarks/>
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public ProblemType(Altatec.MessageFramework.Xml.EmfXmlOptions opts) : 
                base(opts) {
            this.ClearAttributes();
            this.InitAttrs();
        }

        /// <remarks/>
        public ProblemType() : 
                base(((object)(null))) {
            this.ClearAttributes();
            this.InitAttrs();
        }

        /// <remarks/>
        public ProblemType(bool DefaultCreate, bool DefaultAttributes) : 
                base(((object)(null))) {
            this._AltatecOpts.DefaultCreate = DefaultCreate;
            this._AltatecOpts.DefaultAttributes = DefaultAttributes;
            this.ClearAttributes();
            this.InitAttrs();
        }

        /// <remarks/>
        public override void _DeserializeFixParents(Altatec.MessageFramework.Xml.IEmfXML parentObj) {
            base._DeserializeFixParents(parentObj);
            if ((this.__ParentProblem != null)) {
                this.__ParentProblem._DeserializeFixParents(this);
            }
            if ((this.__CarePlanList != null)) {
                this.__CarePlanList._DeserializeFixParents(this);
            }
            if ((this.__CareAimList != null)) {
                this.__CareAimList._DeserializeFixParents(this);
            }
            if ((this._AltatecOpts.Filters.SetFilter != null)) {
                if (this.ProblemType1Specified) {
                    this.ProblemType1 = this.__ProblemType1;
                }
                if (this.SignificanceSpecified) {
                    this.Significance = this.__Significance;
                }
                if (this.EndDatePartSpecified) {
                    this.EndDatePart = this.__EndDatePart;
                }
                if (this.GroupingStatusSpecified) {
                    this.GroupingStatus = this.__GroupingStatus;
                }
                if (this.OwnerSpecified) {
                    this.Owner = this.__Owner;
                }
                this.EndDate = this.__EndDate;
                this.ProblemStatus = this.__ProblemStatus;
                this.ExpectedDuration = this.__ExpectedDuration;
            }
        }

        /// <remarks/>
        public bool ParentProblem_IsDefined {
            get {
                if ((this.__ParentProblem == null)) {
                    return false;
                }
                else {
                    if ((this.__ParentProblem != null)) {
                        return this.__ParentProblem._IsDefined();
                    }
                    else {
                        return true;
                    }
                }
            }
        }

        /// <remarks/>
        public bool CareAimList_IsDefined {
            get {
                if ((this.__CareAimList == null)) {
                    return false;
                }
                else {
                    if ((this.__CareAimList != null)) {
                        return this.__CareAimList._IsDefined();
                    }
                    else {
                        return true;
                    }
                }
            }
        }

        /// <remarks/>
        public bool ProblemStatus_IsDefined {
            get {
                return (this.__ProblemStatus != null);
            }
        }

        /// <remarks/>
        public bool ExpectedDuration_IsDefined {
            get {
                return (this.__ExpectedDuration != null);
            }
        }

        /// <remarks/>
        public bool CarePlanList_IsDefined {
            get {
                if ((this.__CarePlanList == null)) {
                    return false;
                }
                else {
                    if ((this.__CarePlanList != null)) {
                        return this.__CarePlanList._IsDefined();
                    }
                    else {
                        return true;
                    }
                }
            }
        }

        /// <remarks/>
        public bool EndDate_IsDefined {
            get {
                return (this.__EndDate != null);
            }
        }

        public string _NameMangled(string elementName) {
            if ((elementName == "CareAim")) {
                return "CareAimList";
            }
            else if ((elementName == "ProblemType")) {
                return "ProblemType1";
            }
            else if ((elementName == "CarePlan")) {
                return "CarePlanList";
            }
            return null;
        }
    }
}
