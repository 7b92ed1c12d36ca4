#pragma warning disable 1591

namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37 {
    using System.Xml.Serialization;
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PathologyInvestigationType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(InvestigationType))]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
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
        
        #region Accessors
        // Accessor for DisplayTerm
        /// <remarks/>
        public string DisplayTerm {
            get {
                if (
                    (this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__DisplayTerm;
                }
                else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "DisplayTerm", this.__DisplayTerm)));
                }
            }
            set {
                object __filterObj = this.SetFilter(value, "DisplayTerm");
                if ((__filterObj != null)) {
                    this.__DisplayTerm = ((string)(__filterObj));
                }
            }
        }

        // Accessor for DataSource
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string DataSource {
            get {
                if (
                    (this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__DataSource;
                }
                else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "DataSource", this.__DataSource)));
                }
            }
            set {
                object __filterObj = this.SetFilter(value, "DataSource");
                if ((__filterObj != null)) {
                    this.__DataSource = ((string)(__filterObj));
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Code", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public StringCodeType Code {
            get {
                if (this._AltatecOpts.DefaultCreate) {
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

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("TermID", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public StringCodeType TermID {
            get {
                if (this._AltatecOpts.DefaultCreate) {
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

        // Accessor for Abnormal
        /// <remarks/>
        public string Abnormal {
            get {
                if (
                    (this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__Abnormal;
                }
                else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "Abnormal", this.__Abnormal)));
                }
            }
            set {
                object __filterObj = this.SetFilter(value, "Abnormal");
                if ((__filterObj != null)) {
                    this.__Abnormal = ((string)(__filterObj));
                }
            }
        }

        // Accessor for DataType
        /// <remarks/>
        public object DataType {
            get {
                if (
                    (this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__DataType;
                }
                else {
                    return ((object)(this._AltatecOpts.Filters.GetFilter(this, "DataType", this.__DataType)));
                }
            }
            set {
                object __filterObj = this.SetFilter(value, "DataType");
                if ((__filterObj != null)) {
                    this.__DataType = ((object)(__filterObj));
                }
            }
        }

        // Accessor for ReportID
        /// <remarks/>
        public string ReportID {
            get {
                if (
                    (this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__ReportID;
                }
                else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "ReportID", this.__ReportID)));
                }
            }
            set {
                object __filterObj = this.SetFilter(value, "ReportID");
                if ((__filterObj != null)) {
                    this.__ReportID = ((string)(__filterObj));
                }
            }
        }

        // Accessor for SpecimenID
        /// <remarks/>
        public string SpecimenID {
            get {
                if (
                    (this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__SpecimenID;
                }
                else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "SpecimenID", this.__SpecimenID)));
                }
            }
            set {
                object __filterObj = this.SetFilter(value, "SpecimenID");
                if ((__filterObj != null)) {
                    this.__SpecimenID = ((string)(__filterObj));
                }
            }
        }

        // Accessor for SpecimenType
        /// <remarks/>
        public string SpecimenType {
            get {
                if (
                    (this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__SpecimenType;
                }
                else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "SpecimenType", this.__SpecimenType)));
                }
            }
            set {
                object __filterObj = this.SetFilter(value, "SpecimenType");
                if ((__filterObj != null)) {
                    this.__SpecimenType = ((string)(__filterObj));
                }
            }
        }

        // Accessor for NumberOfTests
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string NumberOfTests {
            get {
                if (
                    (this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__NumberOfTests;
                }
                else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "NumberOfTests", this.__NumberOfTests)));
                }
            }
            set {
                object __filterObj = this.SetFilter(value, "NumberOfTests");
                if ((__filterObj != null)) {
                    this.__NumberOfTests = ((string)(__filterObj));
                }
            }
        }

        // Accessor for RepInvNumber
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string RepInvNumber {
            get {
                if (
                    (this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__RepInvNumber;
                }
                else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "RepInvNumber", this.__RepInvNumber)));
                }
            }
            set {
                object __filterObj = this.SetFilter(value, "RepInvNumber");
                if ((__filterObj != null)) {
                    this.__RepInvNumber = ((string)(__filterObj));
                }
            }
        }

        // Accessor for UserComment
        /// <remarks/>
        public string UserComment {
            get {
                if (
                    (this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__UserComment;
                }
                else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "UserComment", this.__UserComment)));
                }
            }
            set {
                object __filterObj = this.SetFilter(value, "UserComment");
                if ((__filterObj != null)) {
                    this.__UserComment = ((string)(__filterObj));
                }
            }
        }
        #endregion

        /// <summary>
        /// Get the xml representation of the object
        /// </summary>
        public override string Xml {
            get {
                return Altatec.MessageFramework.Xml.EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }

        /// <summary>
        /// Create an object of this type from an xml string.
        /// </summary>
        /// <param name="Xml"></param>
        /// <returns></returns>
        public static InvestigationTypeBase FromXml(string Xml) {
            InvestigationTypeBase tempObj = (
                InvestigationTypeBase)Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(InvestigationTypeBase));
            tempObj._DeserializeFixParents(null);
    		return tempObj;
        }

        /// <summary>
        /// Create an object of this type from an xml string.
        /// </summary>
        /// <param name="Xml"></param>
        /// <param name="xmlOptions"></param>
        /// <returns></returns>
        public static InvestigationTypeBase FromXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            InvestigationTypeBase tempObj = (
                InvestigationTypeBase)Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(InvestigationTypeBase));
            tempObj._AltatecOpts = xmlOptions;
            tempObj._DeserializeFixParents(null);
            return tempObj;
        }

        /// <summary>
        /// Parses a legacy (1.x) Xml document using default options for this version
        /// </summary>
        /// <param name="Xml"></param>
        /// <param name="xmlOptions"></param>
        /// <returns></returns>
        public static InvestigationTypeBase FromLegacyXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            InvestigationTypeBase tempObj = new InvestigationTypeBase(xmlOptions);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, tempObj);
            return tempObj;
        }

        /// <summary>
        /// Parses a legacy (1.x) Xml document using default options for this version
        /// </summary>
        /// <param name="Xml"></param>
        /// <returns></returns>
        public static InvestigationTypeBase FromLegacyXml(string Xml) {
            InvestigationTypeBase tempObj = new InvestigationTypeBase(true, false);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, tempObj);
            return tempObj;
        }

        public override void InitAttrs()
        {
            base.InitAttrs();
        }

        public override void ClearAttributes()
        {
            base.ClearAttributes();
        }
        
        /// <remarks/>
        public InvestigationTypeBase(Altatec.MessageFramework.Xml.IEmfXML parentObj) : 
                base(parentObj) 
        {
            this.ClearAttributes();
            this.InitAttrs();
        }

        /// <remarks/>
        public InvestigationTypeBase(Altatec.MessageFramework.Xml.EmfXmlOptions opts) : 
            base(opts) 
        {
            this.ClearAttributes();
            this.InitAttrs();
        }

        /// <remarks/>
        public InvestigationTypeBase() : 
            base((Altatec.MessageFramework.Xml.IEmfXML)null) 
        {
            this.ClearAttributes();
            this.InitAttrs();
        }

        /// <remarks/>
        public InvestigationTypeBase(bool DefaultCreate, bool DefaultAttributes) : 
                base((Altatec.MessageFramework.Xml.IEmfXML)null) 
        {

            this._AltatecOpts.DefaultCreate = DefaultCreate;
            this._AltatecOpts.DefaultAttributes = DefaultAttributes;
            this.ClearAttributes();
            this.InitAttrs();
        }
	
        /// <remarks/>
        public override void _DeserializeFixParents(Altatec.MessageFramework.Xml.IEmfXML parentObj)
        {
            base._DeserializeFixParents(parentObj);

            if (this.__Code != null) {
                this.__Code._DeserializeFixParents(this);
            }

            if (this.__TermID != null) {
                this.__TermID._DeserializeFixParents(this);
            }

            if (this._AltatecOpts.Filters.SetFilter != null) {
                this.DisplayTerm = __DisplayTerm;
                this.NumberOfTests = __NumberOfTests;
                this.Abnormal = __Abnormal;
                this.SpecimenType = __SpecimenType;
                this.SpecimenID = __SpecimenID;
                this.ReportID = __ReportID;
                this.DataType = __DataType;
                this.DataSource = __DataSource;
                this.RepInvNumber = __RepInvNumber;
                this.UserComment = __UserComment;
            }
        }

        /// <remarks/>
        public bool Code_IsDefined {
            get {
                if (this.__Code == null) return false;
                else if (this.__Code != null) return ((Altatec.MessageFramework.Xml.IEmfXML)this.__Code)._IsDefined();
                else return true;
            }
        }

        /// <remarks/>
        public bool SpecimenID_IsDefined {
            get {
                return (this.__SpecimenID != null);
            }
        }

        /// <remarks/>
        public bool DataType_IsDefined {
            get {
                return (this.__DataType != null);
            }
        }

        /// <remarks/>
        public bool Abnormal_IsDefined {
            get {
                return (this.__Abnormal != null);
            }
        }

        /// <remarks/>
        public bool DataSource_IsDefined {
            get {
                return (this.__DataSource != null);
            }
        }

        /// <remarks/>
        public bool DisplayTerm_IsDefined {
            get {
                return (this.__DisplayTerm != null);
            }
        }

        /// <remarks/>
        public bool TermID_IsDefined {
            get {
                if (this.__TermID == null) return false;
                else if (this.__TermID != null) return ((Altatec.MessageFramework.Xml.IEmfXML)this.__TermID)._IsDefined();
                else return true;
            }
        }

        /// <remarks/>
        public bool SpecimenType_IsDefined {
            get {
                return (this.__SpecimenType != null);
            }
        }

        /// <remarks/>
        public bool RepInvNumber_IsDefined {
            get {
                return (this.__RepInvNumber != null);
            }
        }

        /// <remarks/>
        public bool UserComment_IsDefined {
            get {
                return (this.__UserComment != null);
            }
        }

        /// <remarks/>
        public bool ReportID_IsDefined {
            get {
                return (this.__ReportID != null);
            }
        }


        /// <remarks/>
        public bool NumberOfTests_IsDefined {
            get {
                return (this.__NumberOfTests != null);
            }
        }
    } // End of InvestigationTypeBase Class
}

#pragma warning restore 1591
