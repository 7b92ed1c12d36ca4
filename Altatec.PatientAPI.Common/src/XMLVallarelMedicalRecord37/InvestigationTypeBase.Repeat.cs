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
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(InvestigationType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PathologyInvestigationType))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
    public class InvestigationTypeBase : IdentType {
        
        private string __DisplayTerm;
        
        private string __DataSource;
        
        private StringCodeType __Code;
        
        private StringCodeType __TermID;
        
        private string __Abnormal;
        
        private object __DataType;
        
        private string __ReportID;
        
        private string __SpecimenID;
        
        private string __SpecimenType;
        
        private string __NumberOfTests;
        
        private string __RepInvNumber;
        
        private string __UserComment;
        
        public string DisplayTerm {
            get {
                if (_AltatecOpts.Filters.GetFilter == null) {
                    return this.__DisplayTerm;
                }
                else {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "DisplayTerm", this.__DisplayTerm)));
                }
            }
            set {
                object filteredVal = this.SetFilter(value, "DisplayTerm");
                if ((filteredVal != null)) {
                    this.__DisplayTerm = ((string)(filteredVal));
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string DataSource {
            get {
                if (_AltatecOpts.Filters.GetFilter == null) {
                    return this.__DataSource;
                }
                else {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "DataSource", this.__DataSource)));
                }
            }
            set {
                object filteredVal = this.SetFilter(value, "DataSource");
                if ((filteredVal != null)) {
                    this.__DataSource = ((string)(filteredVal));
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Code", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public StringCodeType Code {
            get {
                if (_AltatecOpts.DefaultCreate) {
                    if ((this.__Code == null)) {
                        this.__Code = new StringCodeType(this);
                    }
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
        
        [System.Xml.Serialization.XmlElementAttribute("TermID", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public StringCodeType TermID {
            get {
                if (_AltatecOpts.DefaultCreate) {
                    if ((this.__TermID == null)) {
                        this.__TermID = new StringCodeType(this);
                    }
                }
                return this.__TermID;
            }
            set {
                this.__TermID = value;
                if ((this.__TermID != null)) {
                    this.__TermID._DeserializeFixParents(this);
                }
            }
        }
        
        public string Abnormal {
            get {
                if (_AltatecOpts.Filters.GetFilter == null) {
                    return this.__Abnormal;
                }
                else {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "Abnormal", this.__Abnormal)));
                }
            }
            set {
                object filteredVal = this.SetFilter(value, "Abnormal");
                if ((filteredVal != null)) {
                    this.__Abnormal = ((string)(filteredVal));
                }
            }
        }
        
        public object DataType {
            get {
                if (_AltatecOpts.Filters.GetFilter == null) {
                    return this.__DataType;
                }
                else {
                    return ((object)(_AltatecOpts.Filters.GetFilter(this, "DataType", this.__DataType)));
                }
            }
            set {
                object filteredVal = this.SetFilter(value, "DataType");
                if ((filteredVal != null)) {
                    this.__DataType = ((object)(filteredVal));
                }
            }
        }
        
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
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string NumberOfTests {
            get {
                if (_AltatecOpts.Filters.GetFilter == null) {
                    return this.__NumberOfTests;
                }
                else {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "NumberOfTests", this.__NumberOfTests)));
                }
            }
            set {
                object filteredVal = this.SetFilter(value, "NumberOfTests");
                if ((filteredVal != null)) {
                    this.__NumberOfTests = ((string)(filteredVal));
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string RepInvNumber {
            get {
                if (_AltatecOpts.Filters.GetFilter == null) {
                    return this.__RepInvNumber;
                }
                else {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "RepInvNumber", this.__RepInvNumber)));
                }
            }
            set {
                object filteredVal = this.SetFilter(value, "RepInvNumber");
                if ((filteredVal != null)) {
                    this.__RepInvNumber = ((string)(filteredVal));
                }
            }
        }
        
        public string UserComment {
            get {
                if (_AltatecOpts.Filters.GetFilter == null) {
                    return this.__UserComment;
                }
                else {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "UserComment", this.__UserComment)));
                }
            }
            set {
                object filteredVal = this.SetFilter(value, "UserComment");
                if ((filteredVal != null)) {
                    this.__UserComment = ((string)(filteredVal));
                }
            }
        }
        
        public override string Xml {
            get {
                return EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }
        
        public static InvestigationTypeBase FromXml(string Xml) {
            InvestigationTypeBase _Param = ((InvestigationTypeBase)(EmfXMLSerializer.FromXml(Xml, typeof(InvestigationTypeBase))));
            _Param._DeserializeFixParents(null);
            return _Param;
        }
        
        public static new InvestigationTypeBase FromXml(string Xml, EmfXmlOptions xmlOptions) {
            InvestigationTypeBase _Param = ((InvestigationTypeBase)(EmfXMLSerializer.FromXml(Xml, typeof(InvestigationTypeBase))));
            _Param._AltatecOpts = xmlOptions;
            _Param._DeserializeFixParents(null);
            return _Param;
        }
        
        public static InvestigationTypeBase FromLegacyXml(string Xml, EmfXmlOptions xmlOptions) {
            InvestigationTypeBase _Param = new InvestigationTypeBase(xmlOptions);
            EmfXMLSerializer.FromLegacyXml(Xml, _Param);
            return _Param;
        }
        
        public static InvestigationTypeBase FromLegacyXml(string Xml) {
            InvestigationTypeBase _Param = new InvestigationTypeBase(true, false);
            EmfXMLSerializer.FromLegacyXml(Xml, _Param);
            return _Param;
        }
        
        public override void InitAttrs() {
            base.InitAttrs();
        }
        
        public override void ClearAttributes() {
            base.ClearAttributes();
        }
        
        public InvestigationTypeBase(IEmfXML parentObj) : 
                base(parentObj) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public InvestigationTypeBase(EmfXmlOptions opts) : 
                base(opts) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public InvestigationTypeBase() : 
                base(null) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public InvestigationTypeBase(bool DefaultCreate, bool DefaultAttributes) : 
                base(null) {
            _AltatecOpts.DefaultCreate = DefaultCreate;
            _AltatecOpts.DefaultAttributes = DefaultAttributes;
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public override void _DeserializeFixParents(IEmfXML parentObj) {
            base._DeserializeFixParents(parentObj);
            if ((this.__Code != null)) {
                this.__Code._DeserializeFixParents(this);
            }
            if ((this.__TermID != null)) {
                this.__TermID._DeserializeFixParents(this);
            }
            if ((_AltatecOpts.Filters.SetFilter != null)) {
this.DisplayTerm = this.__DisplayTerm;
this.NumberOfTests = this.__NumberOfTests;
this.Abnormal = this.__Abnormal;
this.SpecimenType = this.__SpecimenType;
this.SpecimenID = this.__SpecimenID;
this.ReportID = this.__ReportID;
this.DataType = this.__DataType;
this.DataSource = this.__DataSource;
this.RepInvNumber = this.__RepInvNumber;
this.UserComment = this.__UserComment;
            }
        }
        
        public bool Code_IsDefined {
            get {
                if ((this.__Code == null)) {
                    return false;
                }
                if ((this.__Code != null)) {
                    return this.__Code._IsDefined();
                }
                return true;
            }
        }
        
        public bool SpecimenID_IsDefined {
            get {
                return (this.__SpecimenID != null);
            }
        }
        
        public bool DataType_IsDefined {
            get {
                return (this.__DataType != null);
            }
        }
        
        public bool Abnormal_IsDefined {
            get {
                return (this.__Abnormal != null);
            }
        }
        
        public bool DataSource_IsDefined {
            get {
                return (this.__DataSource != null);
            }
        }
        
        public bool DisplayTerm_IsDefined {
            get {
                return (this.__DisplayTerm != null);
            }
        }
        
        public bool TermID_IsDefined {
            get {
                if ((this.__TermID == null)) {
                    return false;
                }
                if ((this.__TermID != null)) {
                    return this.__TermID._IsDefined();
                }
                return true;
            }
        }
        
        public bool SpecimenType_IsDefined {
            get {
                return (this.__SpecimenType != null);
            }
        }
        
        public bool RepInvNumber_IsDefined {
            get {
                return (this.__RepInvNumber != null);
            }
        }
        
        public bool UserComment_IsDefined {
            get {
                return (this.__UserComment != null);
            }
        }
        
        public bool ReportID_IsDefined {
            get {
                return (this.__ReportID != null);
            }
        }
        
        public bool NumberOfTests_IsDefined {
            get {
                return (this.__NumberOfTests != null);
            }
        }
    }
}

#pragma warning restore 1591
