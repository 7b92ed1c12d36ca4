namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38 {
    using System.Xml.Serialization;
    
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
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
        
        private sbyte __Owner;
        
        private bool __OwnerSpecified;
        
        private CareAimTypeCollection __CareAimList;
        
        private CarePlanTypeCollection __CarePlanList;

        public sbyte ProblemStatus {
            get {
                if((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__ProblemStatus;
                }
                else {
                    return ((sbyte)(this._AltatecOpts.Filters.GetFilter(this, "ProblemStatus", this.__ProblemStatus)));
                }
            }
            set {
                object value2 = this.SetFilter(((object)(value)), "ProblemStatus");
                if ((value2 != null)) {
                    this.__ProblemStatus = ((sbyte)(value2));
                }
                this.ProblemStatusSpecified = (value2 != null);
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
                if((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__GroupingStatus;
                }
                else {
                    return ((sbyte)(this._AltatecOpts.Filters.GetFilter(this, "GroupingStatus", this.__GroupingStatus)));
                }
            }
            set {
                object value2 = this.SetFilter(((object)(value)), "GroupingStatus");
                if ((value2 != null)) {
                    this.__GroupingStatus = ((sbyte)(value2));
                }
                this.GroupingStatusSpecified = (value2 != null);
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
                if((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__EndDate;
                }
                else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "EndDate", this.__EndDate)));
                }
            }
            set {
                object value2 = this.SetFilter(((object)(value)), "EndDate");
                if ((value2 != null)) {
                    this.__EndDate = ((string)(value2));
                }
            }
        }
        
        public sbyte EndDatePart {
            get {
                if((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__EndDatePart;
                }
                else {
                    return ((sbyte)(this._AltatecOpts.Filters.GetFilter(this, "EndDatePart", this.__EndDatePart)));
                }
            }
            set {
                object value2 = this.SetFilter(((object)(value)), "EndDatePart");
                if ((value2 != null)) {
                    this.__EndDatePart = ((sbyte)(value2));
                }
                this.EndDatePartSpecified = (value2 != null);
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
        public sbyte ProblemType1 {
            get {
                if((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__ProblemType1;
                }
                else {
                    return ((sbyte)(this._AltatecOpts.Filters.GetFilter(this, "ProblemType", this.__ProblemType1)));
                }
            }
            set {
                object value2 = this.SetFilter(((object)(value)), "ProblemType");
                if ((value2 != null)) {
                    this.__ProblemType1 = ((sbyte)(value2));
                }
                this.ProblemType1Specified = (value2 != null);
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
                if((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__Significance;
                }
                else {
                    return ((sbyte)(this._AltatecOpts.Filters.GetFilter(this, "Significance", this.__Significance)));
                }
            }
            set {
                object value2 = this.SetFilter(((object)(value)), "Significance");
                if ((value2 != null)) {
                    this.__Significance = ((sbyte)(value2));
                }
                this.SignificanceSpecified = (value2 != null);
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
                if((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__ExpectedDuration;
                }
                else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "ExpectedDuration", this.__ExpectedDuration)));
                }
            }
            set {
                object value2 = this.SetFilter(((object)(value)), "ExpectedDuration");
                if ((value2 != null)) {
                    this.__ExpectedDuration = ((string)(value2));
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ParentProblem", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public IdentType ParentProblem {
            get {
                if(this._AltatecOpts.DefaultCreate) {
                    if((this.__ParentProblem == null)) {
                        this.__ParentProblem = new IdentType(this);
                    }
                }
                return this.__ParentProblem;
            }
            set {
                this.__ParentProblem = value;
                if((this.__ParentProblem != null)) {
                    this.__ParentProblem._DeserializeFixParents(this);
                }
            }
        }
        
        public sbyte Owner {
            get {
                if((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__Owner;
                }
                else {
                    return ((sbyte)(this._AltatecOpts.Filters.GetFilter(this, "Owner", this.__Owner)));
                }
            }
            set {
                object value2 = this.SetFilter(((object)(value)), "Owner");
                if ((value2 != null)) {
                    this.__Owner = ((sbyte)(value2));
                }
                this.OwnerSpecified = (value2 != null);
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
        
        [System.Xml.Serialization.XmlArrayAttribute("CareAimList"), System.Xml.Serialization.XmlArrayItemAttribute("CareAim", IsNullable=false)]
        public CareAimType[] _CareAimList {
            get {
                return CareAimTypeCollection.ToArray(this.__CareAimList);
            }
            set {
                this.__CareAimList = CareAimTypeCollection.FromArray(value);
                if((this.__CareAimList != null)) {
                    this.__CareAimList._DeserializeFixParents(this);
                }
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public CareAimTypeCollection CareAimList {
            get {
                if((this.__CareAimList == null)) {
                    this.__CareAimList = new CareAimTypeCollection(this);
                }
                return this.__CareAimList;
            }
            set {
                this.__CareAimList = value;
                if((this.__CareAimList != null)) {
                    this.__CareAimList._DeserializeFixParents(this);
                }
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute("CarePlanList"), System.Xml.Serialization.XmlArrayItemAttribute("CarePlan", IsNullable=false)]
        public CarePlanType[] _CarePlanList {
            get {
                return CarePlanTypeCollection.ToArray(this.__CarePlanList);
            }
            set {
                this.__CarePlanList = CarePlanTypeCollection.FromArray(value);
                if((this.__CarePlanList != null)) {
                    this.__CarePlanList._DeserializeFixParents(this);
                }
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public CarePlanTypeCollection CarePlanList {
            get {
                if((this.__CarePlanList == null)) {
                    this.__CarePlanList = new CarePlanTypeCollection(this);
                }
                return this.__CarePlanList;
            }
            set {
                this.__CarePlanList = value;
                if((this.__CarePlanList != null)) {
                    this.__CarePlanList._DeserializeFixParents(this);
                }
            }
        }
        
        public virtual string Xml {
            get {
                return Altatec.MessageFramework.Xml.EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }
        
        public static ProblemType FromXml(string Xml) {
            ProblemType obj = ((ProblemType)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(ProblemType))));
            obj._DeserializeFixParents(null);
            return obj;
        }
        
        public static ProblemType FromXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            ProblemType obj = ((ProblemType)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(ProblemType))));
            obj._AltatecOpts = xmlOptions;
            obj._DeserializeFixParents(null);
            return obj;
        }
        
        public static ProblemType FromLegacyXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            ProblemType newObj = new ProblemType(xmlOptions);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, newObj);
            return newObj;
        }
        
        public static ProblemType FromLegacyXml(string Xml) {
            ProblemType newObj = new ProblemType(true, false);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, newObj);
            return newObj;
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
            this.OwnerSpecified = false;
        }
        
        public ProblemType(Altatec.MessageFramework.Xml.IEmfXML parentObj) : 
                base(parentObj) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public ProblemType(Altatec.MessageFramework.Xml.EmfXmlOptions opts) : 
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
        
        public override void _DeserializeFixParents(Altatec.MessageFramework.Xml.IEmfXML parentObj) {
            base._DeserializeFixParents(parentObj);
            if((this.__CareAimList != null)) {
                this.__CareAimList._DeserializeFixParents(this);
            }
            if((this.__ParentProblem != null)) {
                this.__ParentProblem._DeserializeFixParents(this);
            }
            if((this.__CarePlanList != null)) {
                this.__CarePlanList._DeserializeFixParents(this);
            }
            if((this._AltatecOpts.Filters.SetFilter != null)) {
                if(this.ProblemType1Specified) {
                    this.ProblemType1 = this.__ProblemType1;
                }
                if(this.OwnerSpecified) {
                    this.Owner = this.__Owner;
                }
                if(this.ProblemStatusSpecified) {
                    this.ProblemStatus = this.__ProblemStatus;
                }
                if(this.EndDatePartSpecified) {
                    this.EndDatePart = this.__EndDatePart;
                }
                if(this.SignificanceSpecified) {
                    this.Significance = this.__Significance;
                }
                if(this.GroupingStatusSpecified) {
                    this.GroupingStatus = this.__GroupingStatus;
                }
                this.EndDate = this.__EndDate;
                this.ExpectedDuration = this.__ExpectedDuration;
            }
        }
        
        public bool EndDate_IsDefined {
            get {
                return (this.__EndDate != null);
            }
        }
        
        public bool ParentProblem_IsDefined {
            get {
                if((this.__ParentProblem == null))
                    return false;
                if((this.__ParentProblem != null))
                    return this.__ParentProblem._IsDefined();
                return true;
            }
        }
        
        public bool CareAimList_IsDefined {
            get {
                if((this.__CareAimList == null))
                    return false;
                if((this.__CareAimList != null))
                    return this.__CareAimList._IsDefined();
                return true;
            }
        }
        
        public bool ExpectedDuration_IsDefined {
            get {
                return (this.__ExpectedDuration != null);
            }
        }
        
        public bool CarePlanList_IsDefined {
            get {
                if((this.__CarePlanList == null))
                    return false;
                if((this.__CarePlanList != null))
                    return this.__CarePlanList._IsDefined();
                return true;
            }
        }
        
        public string _NameMangled(string elementName) {
            if ((elementName == "ProblemType")) {
                return "ProblemType1";
            }
            else {
                return null;
            }
        }
    }
}
