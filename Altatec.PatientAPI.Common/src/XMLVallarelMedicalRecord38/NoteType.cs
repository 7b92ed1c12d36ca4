namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38 {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.records.example/open/MedicalRecord")]
    public class NoteType : IdentType {
        
        private string __AssignedDate;
        
        private string __Time;
        
        private string __Urgency;
        
        private IdentType __OwnerID;
        
        private IdentType __AuthorID;
        
        private string __ActionBefore;
        
        private string __NoteCode;
        
        private string __Status;
        
        private string __NoteText;
        
        private string __DataType;
        
        private string __ReportID;
        
        /// <remarks/>
        public string AssignedDate {
            get {
                if (this._AltatecOpts.Filters.GetFilter == null) {
                    return this.__AssignedDate;
                } else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter.Invoke(this, "AssignedDate", this.__AssignedDate)));
                }
            }
            set {
                object temp_filter = this.SetFilter(value, "AssignedDate");
                if (temp_filter != null) {
                    this.__AssignedDate = ((string)(temp_filter));
                }
            }
        }
        
        /// <remarks/>
        public string Time {
            get {
                if (this._AltatecOpts.Filters.GetFilter == null) {
                    return this.__Time;
                } else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter.Invoke(this, "Time", this.__Time)));
                }
            }
            set {
                object temp_filter = this.SetFilter(value, "Time");
                if (temp_filter != null) {
                    this.__Time = ((string)(temp_filter));
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string Urgency {
            get {
                if (this._AltatecOpts.Filters.GetFilter == null) {
                    return this.__Urgency;
                } else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter.Invoke(this, "Urgency", this.__Urgency)));
                }
            }
            set {
                object temp_filter = this.SetFilter(value, "Urgency");
                if (temp_filter != null) {
                    this.__Urgency = ((string)(temp_filter));
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("OwnerID", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public IdentType OwnerID {
            get {
                if (this._AltatecOpts.DefaultCreate){
                    if (this.__OwnerID == null){
                         this.__OwnerID = new IdentType(this);
                    }
                }
                return this.__OwnerID;
            }
            set {
                this.__OwnerID = value;
                if (this.__OwnerID != null){
                     this.__OwnerID._DeserializeFixParents(this);
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("AuthorID", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public IdentType AuthorID {
            get {
                if (this._AltatecOpts.DefaultCreate){
                    if (this.__AuthorID == null){
                         this.__AuthorID = new IdentType(this);
                    }
                }
                return this.__AuthorID;
            }
            set {
                this.__AuthorID = value;
                if (this.__AuthorID != null){
                     this.__AuthorID._DeserializeFixParents(this);
                }
            }
        }
        
        /// <remarks/>
        public string ActionBefore {
            get {
                if (this._AltatecOpts.Filters.GetFilter == null) {
                    return this.__ActionBefore;
                } else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter.Invoke(this, "ActionBefore", this.__ActionBefore)));
                }
            }
            set {
                object temp_filter = this.SetFilter(value, "ActionBefore");
                if (temp_filter != null) {
                    this.__ActionBefore = ((string)(temp_filter));
                }
            }
        }
        
        /// <remarks/>
        public string NoteCode {
            get {
                if (this._AltatecOpts.Filters.GetFilter == null) {
                    return this.__NoteCode;
                } else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter.Invoke(this, "NoteCode", this.__NoteCode)));
                }
            }
            set {
                object temp_filter = this.SetFilter(value, "NoteCode");
                if (temp_filter != null) {
                    this.__NoteCode = ((string)(temp_filter));
                }
            }
        }
        
        /// <remarks/>
        public string Status {
            get {
                if (this._AltatecOpts.Filters.GetFilter == null) {
                    return this.__Status;
                } else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter.Invoke(this, "Status", this.__Status)));
                }
            }
            set {
                object temp_filter = this.SetFilter(value, "Status");
                if (temp_filter != null) {
                    this.__Status = ((string)(temp_filter));
                }
            }
        }
        
        /// <remarks/>
        public string NoteText {
            get {
                if (this._AltatecOpts.Filters.GetFilter == null) {
                    return this.__NoteText;
                } else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter.Invoke(this, "NoteText", this.__NoteText)));
                }
            }
            set {
                object temp_filter = this.SetFilter(value, "NoteText");
                if (temp_filter != null) {
                    this.__NoteText = ((string)(temp_filter));
                }
            }
        }
        
        /// <remarks/>
        public string DataType {
            get {
                if (this._AltatecOpts.Filters.GetFilter == null) {
                    return this.__DataType;
                } else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter.Invoke(this, "DataType", this.__DataType)));
                }
            }
            set {
                object temp_filter = this.SetFilter(value, "DataType");
                if (temp_filter != null) {
                    this.__DataType = ((string)(temp_filter));
                }
            }
        }
        
        /// <remarks/>
        public string ReportID {
            get {
                if (this._AltatecOpts.Filters.GetFilter == null) {
                    return this.__ReportID;
                } else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter.Invoke(this, "ReportID", this.__ReportID)));
                }
            }
            set {
                object temp_filter = this.SetFilter(value, "ReportID");
                if (temp_filter != null) {
                    this.__ReportID = ((string)(temp_filter));
                }
            }
        }
        
        /// <remarks/>
        public override string Xml {
            get {
                return Altatec.MessageFramework.Xml.EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }
        
        /// <remarks/>
        public static NoteType FromXml(string Xml) {
            NoteType result = ((NoteType)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(NoteType))));
            result._DeserializeFixParents(null);
            return result;
        }
        
        /// <remarks/>
        public static NoteType FromXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            NoteType result = ((NoteType)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(NoteType))));
            result._AltatecOpts = xmlOptions;
            result._DeserializeFixParents(null);
            return result;
        }
        
        /// <remarks/>
        public static NoteType FromLegacyXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            NoteType result = new NoteType(xmlOptions);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, result);
            return result;
        }
        
        /// <remarks/>
        public static NoteType FromLegacyXml(string Xml) {
            NoteType result = new NoteType(true, false);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, result);
            return result;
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
        public NoteType(Altatec.MessageFramework.Xml.IEmfXML parentObj) : 
                base(parentObj) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        /// <remarks/>
        public NoteType(Altatec.MessageFramework.Xml.EmfXmlOptions opts) : 
                base(opts) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        /// <remarks/>
        public NoteType() : 
                base(null) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        /// <remarks/>
        public NoteType(bool DefaultCreate, bool DefaultAttributes) : 
                base(null) {
            base._AltatecOpts.DefaultCreate = DefaultCreate;
            base._AltatecOpts.DefaultAttributes = DefaultAttributes;
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        /// <remarks/>
        public override void _DeserializeFixParents(Altatec.MessageFramework.Xml.IEmfXML parentObj) {
            base._DeserializeFixParents(parentObj);
            if ((this.__AuthorID != null)) {
                this.__AuthorID._DeserializeFixParents(this);
            }
            if ((this.__OwnerID != null)) {
                this.__OwnerID._DeserializeFixParents(this);
            }
            if ((this._AltatecOpts.Filters.SetFilter != null)) {
                this.ReportID = this.__ReportID;
                this.NoteText = this.__NoteText;
                this.DataType = this.__DataType;
                this.Time = this.__Time;
                this.Status = this.__Status;
                this.NoteCode = this.__NoteCode;
                this.Urgency = this.__Urgency;
                this.AssignedDate = this.__AssignedDate;
                this.ActionBefore = this.__ActionBefore;
            }
        }
        
        /// <remarks/>
        public bool AuthorID_IsDefined {
            get {
                if ((this.__AuthorID == null)) return false;
                else if ((this.__AuthorID != null)) return ((Altatec.MessageFramework.Xml.IEmfXML)this.__AuthorID)._IsDefined();
                else return true;
            }
        }
        
        /// <remarks/>
        public bool ActionBefore_IsDefined {
            get {
                return (this.__ActionBefore != null);
            }
        }
        
        /// <remarks/>
        public bool AssignedDate_IsDefined {
            get {
                return (this.__AssignedDate != null);
            }
        }
        
        /// <remarks/>
        public bool NoteCode_IsDefined {
            get {
                return (this.__NoteCode != null);
            }
        }
        
        /// <remarks/>
        public bool Urgency_IsDefined {
            get {
                return (this.__Urgency != null);
            }
        }
        
        /// <remarks/>
        public bool DataType_IsDefined {
            get {
                return (this.__DataType != null);
            }
        }
        
        /// <remarks/>
        public bool OwnerID_IsDefined {
            get {
                if ((this.__OwnerID == null)) return false;
                else if ((this.__OwnerID != null)) return ((Altatec.MessageFramework.Xml.IEmfXML)this.__OwnerID)._IsDefined();
                else return true;
            }
        }
        
        /// <remarks/>
        public bool NoteText_IsDefined {
            get {
                return (this.__NoteText != null);
            }
        }
        
        /// <remarks/>
        public bool Status_IsDefined {
            get {
                return (this.__Status != null);
            }
        }
        
        /// <remarks/>
        public bool ReportID_IsDefined {
            get {
                return (this.__ReportID != null);
            }
        }
        
        /// <remarks/>
        public bool Time_IsDefined {
            get {
                return (this.__Time != null);
            }
        }
    }
}
