namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35 {
    using System.Xml.Serialization;

    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.records.example/open/MedicalRecord")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class StructuredIdentTypeNationalCode : Altatec.MessageFramework.Xml.EmfXmlBaseType {
        
        private string __CodeScheme;
        
        private string __Code;

        public string CodeScheme {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__CodeScheme;
                }
                else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "CodeScheme", this.__CodeScheme)));
                }
            }
            set {
                object _value = this.SetFilter(value, "CodeScheme");
                if ((_value != null)) {
                    this.__CodeScheme = ((string)(_value));
                }
            }
        }

        public string Code {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__Code;
                }
                else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "Code", this.__Code)));
                }
            }
            set {
                object _value = this.SetFilter(value, "Code");
                if ((_value != null)) {
                    this.__Code = ((string)(_value));
                }
            }
        }
        
        public virtual string Xml {
            get {
                return Altatec.MessageFramework.Xml.EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }

        public static StructuredIdentTypeNationalCode FromXml(string Xml) {
            StructuredIdentTypeNationalCode obj = ((StructuredIdentTypeNationalCode)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(StructuredIdentTypeNationalCode))));
            obj._DeserializeFixParents(null);
            return obj;
        }

        public static StructuredIdentTypeNationalCode FromXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            StructuredIdentTypeNationalCode obj = ((StructuredIdentTypeNationalCode)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(StructuredIdentTypeNationalCode))));
            obj._AltatecOpts = xmlOptions;
            obj._DeserializeFixParents(null);
            return obj;
        }

        public static StructuredIdentTypeNationalCode FromLegacyXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            StructuredIdentTypeNationalCode obj = new StructuredIdentTypeNationalCode(xmlOptions);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, obj);
            return obj;
        }

        public static StructuredIdentTypeNationalCode FromLegacyXml(string Xml) {
            StructuredIdentTypeNationalCode obj = new StructuredIdentTypeNationalCode(true, false);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, obj);
            return obj;
        }

        public override void InitAttrs() {

            base.InitAttrs();
        }

        public override void ClearAttributes() {

            base.ClearAttributes();
        }

        public StructuredIdentTypeNationalCode(Altatec.MessageFramework.Xml.IEmfXML parentObj) : base(parentObj) {
            this.ClearAttributes();
            this.InitAttrs();
        }

        public StructuredIdentTypeNationalCode(Altatec.MessageFramework.Xml.EmfXmlOptions opts) : base(opts) {
            this.ClearAttributes();
            this.InitAttrs();
        }

        public StructuredIdentTypeNationalCode() : base(null) {
            this.ClearAttributes();
            this.InitAttrs();
        }

        public StructuredIdentTypeNationalCode(bool DefaultCreate, bool DefaultAttributes) : base(null) {
            this._AltatecOpts.DefaultCreate = DefaultCreate;
            this._AltatecOpts.DefaultAttributes = DefaultAttributes;
            this.ClearAttributes();
            this.InitAttrs();
        }

        public override void _DeserializeFixParents(Altatec.MessageFramework.Xml.IEmfXML parentObj) {

            base._DeserializeFixParents(parentObj);
            if ((this._AltatecOpts.Filters.SetFilter != null)) {
                this.Code = this.__Code;
                this.CodeScheme = this.__CodeScheme;
            }
        }

        public bool Code_IsDefined {
            get {
                return !((this.__Code == null));
            }
        }

        public bool CodeScheme_IsDefined {
            get {
                return !((this.__CodeScheme == null));
            }
        }
    }
}

namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35 {
    using System.Xml.Serialization;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.records.example/open/MedicalRecord")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class TestRequestType : CodedItemBaseType {
        
        private string __Reference;
        
        private IdentType __RequestHeaderID;
        
        private string __SpecimenType;
        
        private StringCodeType __SpecimenTypeCode;
        
        private string __CollectionDate;
        
        private TestRequestTypeStatus __Status;
        
        private bool __StatusSpecified;
        
        private string __LastStatusDate;
        
        private IdentType __ResultsRef;
        
        private IdentTypeCollection __InvestigationRef;
        
        private string __ResultsDate;

        public string Reference {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__Reference;
                }
                else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "Reference", this.__Reference)));
                }
            }
            set {
                object _value = this.SetFilter(value, "Reference");
                if ((_value != null)) {
                    this.__Reference = ((string)(_value));
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public IdentType RequestHeaderID {
            get {
                if ((this._AltatecOpts.DefaultCreate == true)) {
                    if ((this.__RequestHeaderID == null)) {
                        this.__RequestHeaderID = new IdentType(this);
                    }
                }
                return this.__RequestHeaderID;
            }
            set {
                this.__RequestHeaderID = value;
                if ((this.__RequestHeaderID != null)) {
                    this.__RequestHeaderID._DeserializeFixParents(this);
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
                object _value = this.SetFilter(value, "SpecimenType");
                if ((_value != null)) {
                    this.__SpecimenType = ((string)(_value));
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public StringCodeType SpecimenTypeCode {
            get {
                if ((this._AltatecOpts.DefaultCreate == true)) {
                    if ((this.__SpecimenTypeCode == null)) {
                        this.__SpecimenTypeCode = new StringCodeType(this);
                    }
                }
                return this.__SpecimenTypeCode;
            }
            set {
                this.__SpecimenTypeCode = value;
                if ((this.__SpecimenTypeCode != null)) {
                    this.__SpecimenTypeCode._DeserializeFixParents(this);
                }
            }
        }

        public string CollectionDate {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__CollectionDate;
                }
                else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "CollectionDate", this.__CollectionDate)));
                }
            }
            set {
                object _value = this.SetFilter(value, "CollectionDate");
                if ((_value != null)) {
                    this.__CollectionDate = ((string)(_value));
                }
            }
        }

        public TestRequestTypeStatus Status {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__Status;
                }
                else {
                    return ((TestRequestTypeStatus)(this._AltatecOpts.Filters.GetFilter(this, "Status", this.__Status)));
                }
            }
            set {
                object _value = this.SetFilter(value, "Status");
                if ((_value != null)) {
                    this.__Status = ((TestRequestTypeStatus)(_value));
                }
                if ((_value == null)) {
                    this.StatusSpecified = false;
                }
                else {
                    this.StatusSpecified = true;
                }
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool StatusSpecified {
            get {
                return this.__StatusSpecified;
            }
            set {
                this.__StatusSpecified = value;
            }
        }

        public string LastStatusDate {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__LastStatusDate;
                }
                else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "LastStatusDate", this.__LastStatusDate)));
                }
            }
            set {
                object _value = this.SetFilter(value, "LastStatusDate");
                if ((_value != null)) {
                    this.__LastStatusDate = ((string)(_value));
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public IdentType ResultsRef {
            get {
                if ((this._AltatecOpts.DefaultCreate == true)) {
                    if ((this.__ResultsRef == null)) {
                        this.__ResultsRef = new IdentType(this);
                    }
                }
                return this.__ResultsRef;
            }
            set {
                this.__ResultsRef = value;
                if ((this.__ResultsRef != null)) {
                    this.__ResultsRef._DeserializeFixParents(this);
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("InvestigationRef", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public IdentType[] _InvestigationRef {
            get {
                return IdentTypeCollection.ToArray(this.__InvestigationRef);
            }
            set {
                this.__InvestigationRef = IdentTypeCollection.FromArray(value);
                if ((this.__InvestigationRef != null)) {
                    this.__InvestigationRef._DeserializeFixParents(this);
                }
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public IdentTypeCollection InvestigationRef {
            get {
                if ((this.__InvestigationRef == null)) {
                    this.__InvestigationRef = new IdentTypeCollection(this);
                }
                return this.__InvestigationRef;
            }
            set {
                this.__InvestigationRef = value;
                if ((this.__InvestigationRef != null)) {
                    this.__InvestigationRef._DeserializeFixParents(this);
                }
            }
        }

        public string ResultsDate {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__ResultsDate;
                }
                else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "ResultsDate", this.__ResultsDate)));
                }
            }
            set {
                object _value = this.SetFilter(value, "ResultsDate");
                if ((_value != null)) {
                    this.__ResultsDate = ((string)(_value));
                }
            }
        }
        
        public override string Xml {
            get {
                return Altatec.MessageFramework.Xml.EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }

        public static TestRequestType FromXml(string Xml) {
            TestRequestType obj = ((TestRequestType)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(TestRequestType))));
            obj._DeserializeFixParents(null);
            return obj;
        }

        public static TestRequestType FromXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            TestRequestType obj = ((TestRequestType)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(TestRequestType))));
            obj._AltatecOpts = xmlOptions;
            obj._DeserializeFixParents(null);
            return obj;
        }

        public static TestRequestType FromLegacyXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            TestRequestType obj = new TestRequestType(xmlOptions);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, obj);
            return obj;
        }

        public static TestRequestType FromLegacyXml(string Xml) {
            TestRequestType obj = new TestRequestType(true, false);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, obj);
            return obj;
        }

        public override void InitAttrs() {

            base.InitAttrs();
        }

        public override void ClearAttributes() {

            base.ClearAttributes();
            this.StatusSpecified = false;
        }

        public TestRequestType(Altatec.MessageFramework.Xml.IEmfXML parentObj) : base(parentObj) {
            this.ClearAttributes();
            this.InitAttrs();
        }

        public TestRequestType(Altatec.MessageFramework.Xml.EmfXmlOptions opts) : base(opts) {
            this.ClearAttributes();
            this.InitAttrs();
        }

        public TestRequestType() : base(((Altatec.MessageFramework.Xml.IEmfXML)(null))) {
            this.ClearAttributes();
            this.InitAttrs();
        }

        public TestRequestType(bool DefaultCreate, bool DefaultAttributes) : base(((Altatec.MessageFramework.Xml.IEmfXML)(null))) {
            this._AltatecOpts.DefaultCreate = DefaultCreate;
            this._AltatecOpts.DefaultAttributes = DefaultAttributes;
            this.ClearAttributes();
            this.InitAttrs();
        }

        public override void _DeserializeFixParents(Altatec.MessageFramework.Xml.IEmfXML parentObj) {

            base._DeserializeFixParents(parentObj);
            if ((this.__SpecimenTypeCode != null)) {
                this.__SpecimenTypeCode._DeserializeFixParents(this);
            }
            if ((this.__RequestHeaderID != null)) {
                this.__RequestHeaderID._DeserializeFixParents(this);
            }
            if ((this.__InvestigationRef != null)) {
                this.__InvestigationRef._DeserializeFixParents(this);
            }
            if ((this.__ResultsRef != null)) {
                this.__ResultsRef._DeserializeFixParents(this);
            }
            if ((this._AltatecOpts.Filters.SetFilter != null)) {
                if (this.StatusSpecified) {
                   this.Status = this.__Status;
                }
                this.CollectionDate = this.__CollectionDate;
                this.ResultsDate = this.__ResultsDate;
                this.Reference = this.__Reference;
                this.LastStatusDate = this.__LastStatusDate;
                this.SpecimenType = this.__SpecimenType;
            }
        }

        public bool Reference_IsDefined {
            get {
                return !((this.__Reference == null));
            }
        }

        public bool ResultsDate_IsDefined {
            get {
                return !((this.__ResultsDate == null));
            }
        }

        public bool ResultsRef_IsDefined {
            get {
                if ((this.__ResultsRef == null)) {
                    return false;
                }
                if ((this.__ResultsRef != null)) {
                    return this.__ResultsRef._IsDefined();
                }
                return true;
            }
        }

        public bool RequestHeaderID_IsDefined {
            get {
                if ((this.__RequestHeaderID == null)) {
                    return false;
                }
                if ((this.__RequestHeaderID != null)) {
                    return this.__RequestHeaderID._IsDefined();
                }
                return true;
            }
        }

        public bool InvestigationRef_IsDefined {
            get {
                if ((this.__InvestigationRef == null)) {
                    return false;
                }
                if ((this.__InvestigationRef != null)) {
                    return this.__InvestigationRef._IsDefined();
                }
                return true;
            }
        }

        public bool SpecimenType_IsDefined {
            get {
                return !((this.__SpecimenType == null));
            }
        }

        public bool CollectionDate_IsDefined {
            get {
                return !((this.__CollectionDate == null));
            }
        }

        public bool SpecimenTypeCode_IsDefined {
            get {
                if ((this.__SpecimenTypeCode == null)) {
                    return false;
                }
                if ((this.__SpecimenTypeCode != null)) {
                    return this.__SpecimenTypeCode._IsDefined();
                }
                return true;
            }
        }

        public bool LastStatusDate_IsDefined {
            get {
                return !((this.__LastStatusDate == null));
            }
        }
    }
}
