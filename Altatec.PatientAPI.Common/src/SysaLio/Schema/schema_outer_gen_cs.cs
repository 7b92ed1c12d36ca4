namespace SysaLio.Schema {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.ComponentModel;
    using System.Xml.Schema;
    using System.CodeDom.Compiler;
    using Altatec.MessageFramework.Xml;
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class EWDSRequestBodyRequestMethodContentPatientAPI : EmfXmlBaseType {
        
        private string __Type;
        
        private string __OrganisationID;
        
        private string __PatientId;
        
        private string __NoOfDays;
        
        private string __StartId;
        
        private string __BatchSize;
        
        private string __FromDate;
        
        private string __MinutesBefore;
        
        private string __MinutesWithin;
        
        private string __FileRecord;
        
        private string __AppointmentId;
        
        private string __StatusId;
        
        private string __DocumentId;
        
        private string __AttachmentPath;
        
        /// <remarks/>
        public string Type {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__Type;
                } else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "Type", this.__Type)));
                }
            }
            set {
                object filterValue = this.SetFilter(value, "Type");
                if ((filterValue != null)) {
                    this.__Type = ((string)(filterValue));
                }
            }
        }
        
        /// <remarks/>
        public string OrganisationID {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__OrganisationID;
                } else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "OrganisationID", this.__OrganisationID)));
                }
            }
            set {
                object filterValue = this.SetFilter(value, "OrganisationID");
                if ((filterValue != null)) {
                    this.__OrganisationID = ((string)(filterValue));
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string PatientId {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__PatientId;
                } else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "PatientId", this.__PatientId)));
                }
            }
            set {
                object filterValue = this.SetFilter(value, "PatientId");
                if ((filterValue != null)) {
                    this.__PatientId = ((string)(filterValue));
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string NoOfDays {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__NoOfDays;
                } else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "NoOfDays", this.__NoOfDays)));
                }
            }
            set {
                object filterValue = this.SetFilter(value, "NoOfDays");
                if ((filterValue != null)) {
                    this.__NoOfDays = ((string)(filterValue));
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string StartId {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__StartId;
                } else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "StartId", this.__StartId)));
                }
            }
            set {
                object filterValue = this.SetFilter(value, "StartId");
                if ((filterValue != null)) {
                    this.__StartId = ((string)(filterValue));
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string BatchSize {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__BatchSize;
                } else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "BatchSize", this.__BatchSize)));
                }
            }
            set {
                object filterValue = this.SetFilter(value, "BatchSize");
                if ((filterValue != null)) {
                    this.__BatchSize = ((string)(filterValue));
                }
            }
        }
        
        /// <remarks/>
        public string FromDate {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__FromDate;
                } else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "FromDate", this.__FromDate)));
                }
            }
            set {
                object filterValue = this.SetFilter(value, "FromDate");
                if ((filterValue != null)) {
                    this.__FromDate = ((string)(filterValue));
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string MinutesBefore {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__MinutesBefore;
                } else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "MinutesBefore", this.__MinutesBefore)));
                }
            }
            set {
                object filterValue = this.SetFilter(value, "MinutesBefore");
                if ((filterValue != null)) {
                    this.__MinutesBefore = ((string)(filterValue));
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string MinutesWithin {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__MinutesWithin;
                } else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "MinutesWithin", this.__MinutesWithin)));
                }
            }
            set {
                object filterValue = this.SetFilter(value, "MinutesWithin");
                if ((filterValue != null)) {
                    this.__MinutesWithin = ((string)(filterValue));
                }
            }
        }
        
        /// <remarks/>
        public string FileRecord {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__FileRecord;
                } else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "FileRecord", this.__FileRecord)));
                }
            }
            set {
                object filterValue = this.SetFilter(value, "FileRecord");
                if ((filterValue != null)) {
                    this.__FileRecord = ((string)(filterValue));
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string AppointmentId {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__AppointmentId;
                } else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "AppointmentId", this.__AppointmentId)));
                }
            }
            set {
                object filterValue = this.SetFilter(value, "AppointmentId");
                if ((filterValue != null)) {
                    this.__AppointmentId = ((string)(filterValue));
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string StatusId {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__StatusId;
                } else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "StatusId", this.__StatusId)));
                }
            }
            set {
                object filterValue = this.SetFilter(value, "StatusId");
                if ((filterValue != null)) {
                    this.__StatusId = ((string)(filterValue));
                }
            }
        }
        
        /// <remarks/>
        public string DocumentId {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__DocumentId;
                } else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "DocumentId", this.__DocumentId)));
                }
            }
            set {
                object filterValue = this.SetFilter(value, "DocumentId");
                if ((filterValue != null)) {
                    this.__DocumentId = ((string)(filterValue));
                }
            }
        }
        
        /// <remarks/>
        public string AttachmentPath {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__AttachmentPath;
                } else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "AttachmentPath", this.__AttachmentPath)));
                }
            }
            set {
                object filterValue = this.SetFilter(value, "AttachmentPath");
                if ((filterValue != null)) {
                    this.__AttachmentPath = ((string)(filterValue));
                }
            }
        }
        
        /// <remarks/>
        public virtual string Xml {
            get {
                return EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }
        
        /// <remarks/>
        public static EWDSRequestBodyRequestMethodContentPatientAPI FromXml(string Xml) {
            EWDSRequestBodyRequestMethodContentPatientAPI myObj = ((EWDSRequestBodyRequestMethodContentPatientAPI)(EmfXMLSerializer.FromXml(Xml, typeof(EWDSRequestBodyRequestMethodContentPatientAPI))));
            myObj._DeserializeFixParents(null);
            return myObj;
        }

        /// <remarks/>
        public static EWDSRequestBodyRequestMethodContentPatientAPI FromXml(string Xml, EmfXmlOptions xmlOptions) {
            EWDSRequestBodyRequestMethodContentPatientAPI myObj = ((EWDSRequestBodyRequestMethodContentPatientAPI)(EmfXMLSerializer.FromXml(Xml, typeof(EWDSRequestBodyRequestMethodContentPatientAPI))));
            myObj._AltatecOpts = xmlOptions;
            myObj._DeserializeFixParents(null);
            return myObj;
        }

        /// <remarks/>
        public static EWDSRequestBodyRequestMethodContentPatientAPI FromLegacyXml(string Xml, EmfXmlOptions xmlOptions) {
            EWDSRequestBodyRequestMethodContentPatientAPI myObj = new EWDSRequestBodyRequestMethodContentPatientAPI(xmlOptions);
            EmfXMLSerializer.FromLegacyXml(Xml, myObj);
            return myObj;
        }

        /// <remarks/>
        public static EWDSRequestBodyRequestMethodContentPatientAPI FromLegacyXml(string Xml) {
            EWDSRequestBodyRequestMethodContentPatientAPI myObj = new EWDSRequestBodyRequestMethodContentPatientAPI(true, false);
            EmfXMLSerializer.FromLegacyXml(Xml, myObj);
            return myObj;
        }

        /// <remarks/>
        public override void InitAttrs() {
            base.InitAttrs();
        }

        /// <remarks/>
        public override void ClearAttributes() {
            base.ClearAttributes();
        }

        /// <remarks/>
        public EWDSRequestBodyRequestMethodContentPatientAPI(Altatec.MessageFramework.Xml.IEmfXML parentObj) : 
                base(parentObj) {
            this.ClearAttributes();
            this.InitAttrs();
        }

        /// <remarks/>
        public EWDSRequestBodyRequestMethodContentPatientAPI(Altatec.MessageFramework.Xml.EmfXmlOptions opts) : 
                base(opts) {
            this.ClearAttributes();
            this.InitAttrs();
        }

        /// <remarks/>
        public EWDSRequestBodyRequestMethodContentPatientAPI() : 
                base(null) {
            this.ClearAttributes();
            this.InitAttrs();
        }

        /// <remarks/>
        public EWDSRequestBodyRequestMethodContentPatientAPI(bool DefaultCreate, bool DefaultAttributes) : 
                base(null) {
            this._AltatecOpts.DefaultCreate = DefaultCreate;
            this._AltatecOpts.DefaultAttributes = DefaultAttributes;
            this.ClearAttributes();
            this.InitAttrs();
        }

        /// <remarks/>
        public override void _DeserializeFixParents(Altatec.MessageFramework.Xml.IEmfXML parentObj) {
            base._DeserializeFixParents(parentObj);
            if ((this._AltatecOpts.Filters.SetFilter != null)) {
                this.NoOfDays = this.__NoOfDays;
                this.PatientId = this.__PatientId;
                this.AttachmentPath = this.__AttachmentPath;
                this.DocumentId = this.__DocumentId;
                this.FromDate = this.__FromDate;
                this.MinutesWithin = this.__MinutesWithin;
                this.MinutesBefore = this.__MinutesBefore;
                this.Type = this.__Type;
                this.BatchSize = this.__BatchSize;
                this.FileRecord = this.__FileRecord;
                this.AppointmentId = this.__AppointmentId;
                this.OrganisationID = this.__OrganisationID;
                this.StartId = this.__StartId;
                this.StatusId = this.__StatusId;
            }
        }
        
        public bool AttachmentPath_IsDefined {
            get {
                return (this.__AttachmentPath != null);
            }
        }
        
        public bool OrganisationID_IsDefined {
            get {
                return (this.__OrganisationID != null);
            }
        }
        
        public bool MinutesBefore_IsDefined {
            get {
                return (this.__MinutesBefore != null);
            }
        }
        
        public bool StatusId_IsDefined {
            get {
                return (this.__StatusId != null);
            }
        }
        
        public bool MinutesWithin_IsDefined {
            get {
                return (this.__MinutesWithin != null);
            }
        }
        
        public bool Type_IsDefined {
            get {
                return (this.__Type != null);
            }
        }
        
        public bool AppointmentId_IsDefined {
            get {
                return (this.__AppointmentId != null);
            }
        }
        
        public bool FromDate_IsDefined {
            get {
                return (this.__FromDate != null);
            }
        }
        
        public bool DocumentId_IsDefined {
            get {
                return (this.__DocumentId != null);
            }
        }
        
        public bool FileRecord_IsDefined {
            get {
                return (this.__FileRecord != null);
            }
        }
        
        public bool StartId_IsDefined {
            get {
                return (this.__StartId != null);
            }
        }
        
        public bool BatchSize_IsDefined {
            get {
                return (this.__BatchSize != null);
            }
        }
        
        public bool PatientId_IsDefined {
            get {
                return (this.__PatientId != null);
            }
        }
        
        public bool NoOfDays_IsDefined {
            get {
                return (this.__NoOfDays != null);
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class EWDSRequestBodyRequestMethodContentAltatecAccess : EmfXmlBaseType {
        
        private string __Type;
        
        private ushort __AccessId;

        private bool __AccessIdSpecified;
        
        private ushort __Cdb;

        private bool __CdbSpecified;
        
        private string __AccessPin;
        
        private string __NhsNumber;
        
        private string __CallingName;
        
        private string __DateOfBirth;
        
        private string __Password;
        
        private string __PatientID;
        
        private string __FromDate;
        
        private string __UserID;
        
        /// <remarks/>
        public string Type {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__Type;
                } else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "Type", this.__Type)));
                }
            }
            set {
                object filterValue = this.SetFilter(value, "Type");
                if ((filterValue != null)) {
                    this.__Type = ((string)(filterValue));
                }
            }
        }
        
        /// <remarks/>
        public ushort AccessId {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__AccessId;
                } else {
                    return ((ushort)(this._AltatecOpts.Filters.GetFilter(this, "AccessId", this.__AccessId)));
                }
            }
            set {
                object filterValue = this.SetFilter(value, "AccessId");
                if ((filterValue != null)) {
                    this.__AccessId = ((ushort)(filterValue));
                }
                this.AccessIdSpecified = (filterValue != null);
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AccessIdSpecified {
            get {
                return this.__AccessIdSpecified;
            }
            set {
                this.__AccessIdSpecified = value;
            }
        }
        
        /// <remarks/>
        public ushort Cdb {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__Cdb;
                } else {
                    return ((ushort)(this._AltatecOpts.Filters.GetFilter(this, "Cdb", this.__Cdb)));
                }
            }
            set {
                object filterValue = this.SetFilter(value, "Cdb");
                if ((filterValue != null)) {
                    this.__Cdb = ((ushort)(filterValue));
                }
                this.CdbSpecified = (filterValue != null);
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CdbSpecified {
            get {
                return this.__CdbSpecified;
            }
            set {
                this.__CdbSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string AccessPin {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__AccessPin;
                } else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "AccessPin", this.__AccessPin)));
                }
            }
            set {
                object filterValue = this.SetFilter(value, "AccessPin");
                if ((filterValue != null)) {
                    this.__AccessPin = ((string)(filterValue));
                }
            }
        }
        
        /// <remarks/>
        public string NhsNumber {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__NhsNumber;
                } else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "NhsNumber", this.__NhsNumber)));
                }
            }
            set {
                object filterValue = this.SetFilter(value, "NhsNumber");
                if ((filterValue != null)) {
                    this.__NhsNumber = ((string)(filterValue));
                }
            }
        }
        
        /// <remarks/>
        public string CallingName {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__CallingName;
                } else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "CallingName", this.__CallingName)));
                }
            }
            set {
                object filterValue = this.SetFilter(value, "CallingName");
                if ((filterValue != null)) {
                    this.__CallingName = ((string)(filterValue));
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string DateOfBirth {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__DateOfBirth;
                } else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "DateOfBirth", this.__DateOfBirth)));
                }
            }
            set {
                object filterValue = this.SetFilter(value, "DateOfBirth");
                if ((filterValue != null)) {
                    this.__DateOfBirth = ((string)(filterValue));
                }
            }
        }
        
        /// <remarks/>
        public string Password {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__Password;
                } else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "Password", this.__Password)));
                }
            }
            set {
                object filterValue = this.SetFilter(value, "Password");
                if ((filterValue != null)) {
                    this.__Password = ((string)(filterValue));
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string PatientID {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__PatientID;
                } else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "PatientID", this.__PatientID)));
                }
            }
            set {
                object filterValue = this.SetFilter(value, "PatientID");
                if ((filterValue != null)) {
                    this.__PatientID = ((string)(filterValue));
                }
            }
        }
        
        /// <remarks/>
        public string FromDate {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__FromDate;
                } else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "FromDate", this.__FromDate)));
                }
            }
            set {
                object filterValue = this.SetFilter(value, "FromDate");
                if ((filterValue != null)) {
                    this.__FromDate = ((string)(filterValue));
                }
            }
        }
        
        /// <remarks/>
        public string UserID {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__UserID;
                } else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "UserID", this.__UserID)));
                }
            }
            set {
                object filterValue = this.SetFilter(value, "UserID");
                if ((filterValue != null)) {
                    this.__UserID = ((string)(filterValue));
                }
            }
        }
        
        /// <remarks/>
        public virtual string Xml {
            get {
                return EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }
        
        /// <remarks/>
        public static EWDSRequestBodyRequestMethodContentAltatecAccess FromXml(string Xml) {
            EWDSRequestBodyRequestMethodContentAltatecAccess myObj = ((EWDSRequestBodyRequestMethodContentAltatecAccess)(EmfXMLSerializer.FromXml(Xml, typeof(EWDSRequestBodyRequestMethodContentAltatecAccess))));
            myObj._DeserializeFixParents(null);
            return myObj;
        }

        /// <remarks/>
        public static EWDSRequestBodyRequestMethodContentAltatecAccess FromXml(string Xml, EmfXmlOptions xmlOptions) {
            EWDSRequestBodyRequestMethodContentAltatecAccess myObj = ((EWDSRequestBodyRequestMethodContentAltatecAccess)(EmfXMLSerializer.FromXml(Xml, typeof(EWDSRequestBodyRequestMethodContentAltatecAccess))));
            myObj._AltatecOpts = xmlOptions;
            myObj._DeserializeFixParents(null);
            return myObj;
        }

        /// <remarks/>
        public static EWDSRequestBodyRequestMethodContentAltatecAccess FromLegacyXml(string Xml, EmfXmlOptions xmlOptions) {
            EWDSRequestBodyRequestMethodContentAltatecAccess myObj = new EWDSRequestBodyRequestMethodContentAltatecAccess(xmlOptions);
            EmfXMLSerializer.FromLegacyXml(Xml, myObj);
            return myObj;
        }

        /// <remarks/>
        public static EWDSRequestBodyRequestMethodContentAltatecAccess FromLegacyXml(string Xml) {
            EWDSRequestBodyRequestMethodContentAltatecAccess myObj = new EWDSRequestBodyRequestMethodContentAltatecAccess(true, false);
            EmfXMLSerializer.FromLegacyXml(Xml, myObj);
            return myObj;
        }

        /// <remarks/>
        public override void InitAttrs() {
            base.InitAttrs();
        }

        /// <remarks/>
        public override void ClearAttributes() {
            base.ClearAttributes();
            this.AccessIdSpecified = false;
            this.CdbSpecified = false;
        }

        /// <remarks/>
        public EWDSRequestBodyRequestMethodContentAltatecAccess(Altatec.MessageFramework.Xml.IEmfXML parentObj) : 
                base(parentObj) {
            this.ClearAttributes();
            this.InitAttrs();
        }

        /// <remarks/>
        public EWDSRequestBodyRequestMethodContentAltatecAccess(Altatec.MessageFramework.Xml.EmfXmlOptions opts) : 
                base(opts) {
            this.ClearAttributes();
            this.InitAttrs();
        }

        /// <remarks/>
        public EWDSRequestBodyRequestMethodContentAltatecAccess() : 
                base(null) {
            this.ClearAttributes();
            this.InitAttrs();
        }

        /// <remarks/>
        public EWDSRequestBodyRequestMethodContentAltatecAccess(bool DefaultCreate, bool DefaultAttributes) : 
                base(null) {
            this._AltatecOpts.DefaultCreate = DefaultCreate;
            this._AltatecOpts.DefaultAttributes = DefaultAttributes;
            this.ClearAttributes();
            this.InitAttrs();
        }

        /// <remarks/>
        public override void _DeserializeFixParents(Altatec.MessageFramework.Xml.IEmfXML parentObj) {
            base._DeserializeFixParents(parentObj);
            if ((this._AltatecOpts.Filters.SetFilter != null)) {
                if (this.CdbSpecified) {
                    this.Cdb = this.__Cdb;
                }
                if (this.AccessIdSpecified) {
                    this.AccessId = this.__AccessId;
                }
                this.DateOfBirth = this.__DateOfBirth;
                this.AccessPin = this.__AccessPin;
                this.CallingName = this.__CallingName;
                this.FromDate = this.__FromDate;
                this.Type = this.__Type;
                this.Password = this.__Password;
                this.NhsNumber = this.__NhsNumber;
                this.UserID = this.__UserID;
                this.PatientID = this.__PatientID;
            }
        }
        
        public bool PatientID_IsDefined {
            get {
                return (this.__PatientID != null);
            }
        }
        
        public bool DateOfBirth_IsDefined {
            get {
                return (this.__DateOfBirth != null);
            }
        }
        
        public bool NhsNumber_IsDefined {
            get {
                return (this.__NhsNumber != null);
            }
        }
        
        public bool Type_IsDefined {
            get {
                return (this.__Type != null);
            }
        }
        
        public bool AccessPin_IsDefined {
            get {
                return (this.__AccessPin != null);
            }
        }
        
        public bool Password_IsDefined {
            get {
                return (this.__Password != null);
            }
        }
        
        public bool FromDate_IsDefined {
            get {
                return (this.__FromDate != null);
            }
        }
        
        public bool CallingName_IsDefined {
            get {
                return (this.__CallingName != null);
            }
        }
        
        public bool UserID_IsDefined {
            get {
                return (this.__UserID != null);
            }
        }
    }
}
