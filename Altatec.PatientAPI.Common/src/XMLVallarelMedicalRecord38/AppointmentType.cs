namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38 {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.records.example/open/MedicalRecord")]
    public class AppointmentType : IdentType {
        
        private IdentType __SessionHolder;
        
        private IdentType __LocationID;
        
        private string __AssignedDate;
        
        private string __Time;
        
        private AppointmentTypeSite __Site;
        
        private string __SessionID;
        
        private string __Reason;
        
        private float __Duration;
        
        private bool __DurationSpecified;
        
        private string __RUB;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("SessionHolder", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public IdentType SessionHolder {
            get {
                if (this._AltatecOpts.DefaultCreate){
                    if (this.__SessionHolder == null){
                         this.__SessionHolder = new IdentType(this);
                    }
                }
                return this.__SessionHolder;
            }
            set {
                this.__SessionHolder = value;
                if (this.__SessionHolder != null){
                     this.__SessionHolder._DeserializeFixParents(this);
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("LocationID", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public IdentType LocationID {
            get {
                if (this._AltatecOpts.DefaultCreate){
                    if (this.__LocationID == null){
                         this.__LocationID = new IdentType(this);
                    }
                }
                return this.__LocationID;
            }
            set {
                this.__LocationID = value;
                if (this.__LocationID != null){
                     this.__LocationID._DeserializeFixParents(this);
                }
            }
        }
        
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
        [System.Xml.Serialization.XmlElementAttribute("Site", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public AppointmentTypeSite Site {
            get {
                if (this._AltatecOpts.DefaultCreate){
                    if (this.__Site == null){
                         this.__Site = new AppointmentTypeSite(this);
                    }
                }
                return this.__Site;
            }
            set {
                this.__Site = value;
                if (this.__Site != null){
                     this.__Site._DeserializeFixParents(this);
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string SessionID {
            get {
                if (this._AltatecOpts.Filters.GetFilter == null) {
                    return this.__SessionID;
                } else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter.Invoke(this, "SessionID", this.__SessionID)));
                }
            }
            set {
                object temp_filter = this.SetFilter(value, "SessionID");
                if (temp_filter != null) {
                    this.__SessionID = ((string)(temp_filter));
                }
            }
        }
        
        /// <remarks/>
        public string Reason {
            get {
                if (this._AltatecOpts.Filters.GetFilter == null) {
                    return this.__Reason;
                } else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter.Invoke(this, "Reason", this.__Reason)));
                }
            }
            set {
                object temp_filter = this.SetFilter(value, "Reason");
                if (temp_filter != null) {
                    this.__Reason = ((string)(temp_filter));
                }
            }
        }
        
        /// <remarks/>
        public float Duration {
            get {
                if (this._AltatecOpts.Filters.GetFilter == null) {
                    return this.__Duration;
                } else {
                    return ((float)(this._AltatecOpts.Filters.GetFilter.Invoke(this, "Duration", this.__Duration)));
                }
            }
            set {
                object temp_filter = this.SetFilter(value, "Duration");
                if (temp_filter != null) {
                    this.__Duration = ((float)(temp_filter));
                }
                this.DurationSpecified = (temp_filter != null);
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DurationSpecified {
            get {
                return this.__DurationSpecified;
            }
            set {
                this.__DurationSpecified = value;
            }
        }
        
        /// <remarks/>
        public string RUB {
            get {
                if (this._AltatecOpts.Filters.GetFilter == null) {
                    return this.__RUB;
                } else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter.Invoke(this, "RUB", this.__RUB)));
                }
            }
            set {
                object temp_filter = this.SetFilter(value, "RUB");
                if (temp_filter != null) {
                    this.__RUB = ((string)(temp_filter));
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
        public static AppointmentType FromXml(string Xml) {
            AppointmentType result = ((AppointmentType)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(AppointmentType))));
            result._DeserializeFixParents(null);
            return result;
        }
        
        /// <remarks/>
        public static AppointmentType FromXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            AppointmentType result = ((AppointmentType)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(AppointmentType))));
            result._AltatecOpts = xmlOptions;
            result._DeserializeFixParents(null);
            return result;
        }
        
        /// <remarks/>
        public static AppointmentType FromLegacyXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            AppointmentType result = new AppointmentType(xmlOptions);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, result);
            return result;
        }
        
        /// <remarks/>
        public static AppointmentType FromLegacyXml(string Xml) {
            AppointmentType result = new AppointmentType(true, false);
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
            this.DurationSpecified = false;
        }
        
        /// <remarks/>
        public AppointmentType(Altatec.MessageFramework.Xml.IEmfXML parentObj) : 
                base(parentObj) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        /// <remarks/>
        public AppointmentType(Altatec.MessageFramework.Xml.EmfXmlOptions opts) : 
                base(opts) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        /// <remarks/>
        public AppointmentType() : 
                base(null) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        /// <remarks/>
        public AppointmentType(bool DefaultCreate, bool DefaultAttributes) : 
                base(null) {
            base._AltatecOpts.DefaultCreate = DefaultCreate;
            base._AltatecOpts.DefaultAttributes = DefaultAttributes;
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        /// <remarks/>
        public override void _DeserializeFixParents(Altatec.MessageFramework.Xml.IEmfXML parentObj) {
            base._DeserializeFixParents(parentObj);
            if ((this.__LocationID != null)) {
                this.__LocationID._DeserializeFixParents(this);
            }
            if ((this.__Site != null)) {
                this.__Site._DeserializeFixParents(this);
            }
            if ((this.__SessionHolder != null)) {
                this.__SessionHolder._DeserializeFixParents(this);
            }
            if ((this._AltatecOpts.Filters.SetFilter != null)) {
                if (this.DurationSpecified) {
                    this.Duration = this.__Duration;
                }
                this.AssignedDate = this.__AssignedDate;
                this.RUB = this.__RUB;
                this.Time = this.__Time;
                this.SessionID = this.__SessionID;
                this.Reason = this.__Reason;
            }
        }
        
        /// <remarks/>
        public bool SessionID_IsDefined {
            get {
                return (this.__SessionID != null);
            }
        }
        
        /// <remarks/>
        public bool Reason_IsDefined {
            get {
                return (this.__Reason != null);
            }
        }
        
        /// <remarks/>
        public bool Time_IsDefined {
            get {
                return (this.__Time != null);
            }
        }
        
        /// <remarks/>
        public bool Site_IsDefined {
            get {
                if ((this.__Site == null)) return false;
                else if ((this.__Site != null)) return ((Altatec.MessageFramework.Xml.IEmfXML)this.__Site)._IsDefined();
                else return true;
            }
        }
        
        /// <remarks/>
        public bool RUB_IsDefined {
            get {
                return (this.__RUB != null);
            }
        }
        
        /// <remarks/>
        public bool SessionHolder_IsDefined {
            get {
                if ((this.__SessionHolder == null)) return false;
                else if ((this.__SessionHolder != null)) return ((Altatec.MessageFramework.Xml.IEmfXML)this.__SessionHolder)._IsDefined();
                else return true;
            }
        }
        
        /// <remarks/>
        public bool LocationID_IsDefined {
            get {
                if ((this.__LocationID == null)) return false;
                else if ((this.__LocationID != null)) return ((Altatec.MessageFramework.Xml.IEmfXML)this.__LocationID)._IsDefined();
                else return true;
            }
        }
        
        /// <remarks/>
        public bool AssignedDate_IsDefined {
            get {
                return (this.__AssignedDate != null);
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.records.example/open/MedicalRecord")]
    public class AppointmentTypeSite : Altatec.MessageFramework.Xml.EmfXmlBaseType {
        
        private string __ID;
        
        private string __Name;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string ID {
            get {
                if (this._AltatecOpts.Filters.GetFilter == null) {
                    return this.__ID;
                } else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter.Invoke(this, "ID", this.__ID)));
                }
            }
            set {
                object temp_filter = this.SetFilter(value, "ID");
                if (temp_filter != null) {
                    this.__ID = ((string)(temp_filter));
                }
            }
        }
        
        /// <remarks/>
        public string Name {
            get {
                if (this._AltatecOpts.Filters.GetFilter == null) {
                    return this.__Name;
                } else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter.Invoke(this, "Name", this.__Name)));
                }
            }
            set {
                object temp_filter = this.SetFilter(value, "Name");
                if (temp_filter != null) {
                    this.__Name = ((string)(temp_filter));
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
        public static AppointmentTypeSite FromXml(string Xml) {
            AppointmentTypeSite result = ((AppointmentTypeSite)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(AppointmentTypeSite))));
            result._DeserializeFixParents(null);
            return result;
        }
        
        /// <remarks/>
        public static AppointmentTypeSite FromXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            AppointmentTypeSite result = ((AppointmentTypeSite)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(AppointmentTypeSite))));
            result._AltatecOpts = xmlOptions;
            result._DeserializeFixParents(null);
            return result;
        }
        
        /// <remarks/>
        public static AppointmentTypeSite FromLegacyXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            AppointmentTypeSite result = new AppointmentTypeSite(xmlOptions);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, result);
            return result;
        }
        
        /// <remarks/>
        public static AppointmentTypeSite FromLegacyXml(string Xml) {
            AppointmentTypeSite result = new AppointmentTypeSite(true, false);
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
        public AppointmentTypeSite(Altatec.MessageFramework.Xml.IEmfXML parentObj) : 
                base(parentObj) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        /// <remarks/>
        public AppointmentTypeSite(Altatec.MessageFramework.Xml.EmfXmlOptions opts) : 
                base(opts) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        /// <remarks/>
        public AppointmentTypeSite() : 
                base(null) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        /// <remarks/>
        public AppointmentTypeSite(bool DefaultCreate, bool DefaultAttributes) : 
                base(null) {
            base._AltatecOpts.DefaultCreate = DefaultCreate;
            base._AltatecOpts.DefaultAttributes = DefaultAttributes;
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        /// <remarks/>
        public override void _DeserializeFixParents(Altatec.MessageFramework.Xml.IEmfXML parentObj) {
            base._DeserializeFixParents(parentObj);
            if ((this._AltatecOpts.Filters.SetFilter != null)) {
                this.ID = this.__ID;
                this.Name = this.__Name;
            }
        }
        
        /// <remarks/>
        public bool ID_IsDefined {
            get {
                return (this.__ID != null);
            }
        }
        
        /// <remarks/>
        public bool Name_IsDefined {
            get {
                return (this.__Name != null);
            }
        }
    }
}
