namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37
{
    using System.Xml.Serialization;
    
    
        [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Serializable()]
    public class MedicalRecordTypeRegistrationEntry : Altatec.MessageFramework.Xml.EmfXmlBaseType {
        
        private string __FieldName;
        
        private string __FieldValue;
        
        private string __DateChanged;
        
        private IdentType __UserID;
        
        public  string FieldName {
            get {
                if (this._AltatecOpts.Filters.GetFilter == null) {
                    return this.__FieldName;
                }
                else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "FieldName", this.__FieldName)));
                }
            }
            set {
                System.Object tmpValue;
                tmpValue = SetFilter(value, "FieldName");
                if ((tmpValue != null)) {
                    this.__FieldName = ((string)(tmpValue));
                }
            }
        }
        
        public  string FieldValue {
            get {
                if (this._AltatecOpts.Filters.GetFilter == null) {
                    return this.__FieldValue;
                }
                else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "FieldValue", this.__FieldValue)));
                }
            }
            set {
                System.Object tmpValue;
                tmpValue = SetFilter(value, "FieldValue");
                if ((tmpValue != null)) {
                    this.__FieldValue = ((string)(tmpValue));
                }
            }
        }
        
        public  string DateChanged {
            get {
                if (this._AltatecOpts.Filters.GetFilter == null) {
                    return this.__DateChanged;
                }
                else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "DateChanged", this.__DateChanged)));
                }
            }
            set {
                System.Object tmpValue;
                tmpValue = SetFilter(value, "DateChanged");
                if ((tmpValue != null)) {
                    this.__DateChanged = ((string)(tmpValue));
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("UserID", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public IdentType UserID {
            get {
                if (this._AltatecOpts.DefaultCreate) {
                    if ((this.__UserID == null)) {
                        this.__UserID = new IdentType(this);
                    }
                }
                return this.__UserID;
            }
            set {
                this.__UserID = value;
                if ((this.__UserID != null)) {
                    this.__UserID._DeserializeFixParents(this);
                }
            }
        }
        
        public virtual string Xml {
            get {
                return Altatec.MessageFramework.Xml.EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }
        
        public static MedicalRecordTypeRegistrationEntry FromXml(string Xml) {
			MedicalRecordTypeRegistrationEntry __tmpresult = ((MedicalRecordTypeRegistrationEntry)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(MedicalRecordTypeRegistrationEntry))));
            __tmpresult._DeserializeFixParents(null);
            return __tmpresult;
        }
        
        public static MedicalRecordTypeRegistrationEntry FromXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            MedicalRecordTypeRegistrationEntry __tmpresult = ((MedicalRecordTypeRegistrationEntry)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(MedicalRecordTypeRegistrationEntry))));
            __tmpresult._AltatecOpts = xmlOptions;
            __tmpresult._DeserializeFixParents(null);
            return __tmpresult;
        }
        
        public new static MedicalRecordTypeRegistrationEntry FromLegacyXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            MedicalRecordTypeRegistrationEntry __tmpresult = new MedicalRecordTypeRegistrationEntry(xmlOptions);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, __tmpresult);
            return __tmpresult;
        }
        
        public new static MedicalRecordTypeRegistrationEntry FromLegacyXml(string Xml) {
            MedicalRecordTypeRegistrationEntry __tmpresult = new MedicalRecordTypeRegistrationEntry(true, false);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, __tmpresult);
            return __tmpresult;
        }
        
        public override void InitAttrs() {
        
            base.InitAttrs();

        }
        
        public override void ClearAttributes() {
            base.ClearAttributes();
        
        }
        
        public MedicalRecordTypeRegistrationEntry(Altatec.MessageFramework.Xml.IEmfXML parentObj) : 
                base(parentObj) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public MedicalRecordTypeRegistrationEntry(Altatec.MessageFramework.Xml.EmfXmlOptions opts) : 
                base(opts) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public MedicalRecordTypeRegistrationEntry() : 
                base(null) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public MedicalRecordTypeRegistrationEntry(bool DefaultCreate, bool DefaultAttributes) : 
                base(null) {
            this._AltatecOpts.DefaultCreate = DefaultCreate;
            this._AltatecOpts.DefaultAttributes = DefaultAttributes;
            this.ClearAttributes();
            this.InitAttrs();
            
        }
        
        public override void _DeserializeFixParents(Altatec.MessageFramework.Xml.IEmfXML parentObj) {
            base._DeserializeFixParents(parentObj);
            if ((this.__UserID != null)) {
                this.__UserID._DeserializeFixParents(this);
            }
            if ((this._AltatecOpts.Filters.SetFilter != null)) {
                this.FieldName = this.__FieldName;
                this.FieldValue = this.__FieldValue;
                this.DateChanged = this.__DateChanged;
            }
        }
        public bool FieldValue_IsDefined {
            get {
                return ( this.__FieldValue != null ) ;
            }
        }
        public bool UserID_IsDefined {
            get {
                if (this.__UserID==null) return false ;
                else if(this.__UserID != null) return this.__UserID._IsDefined() ;
                else return true ;
            }
        }
        public bool DateChanged_IsDefined {
            get {
                return ( this.__DateChanged != null ) ;
            }
        }
        public bool FieldName_IsDefined {
            get {
                return ( this.__FieldName != null ) ;
            }
        }
    }
    
        [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Serializable()]
    public class MedicalRecordTypeMiscellaneousData : Altatec.MessageFramework.Xml.EmfXmlBaseType {
        
        private string __MedicationMessage;
        
        private string __AutomaticWeekNumber;
        
        public  string MedicationMessage {
            get {
                if (this._AltatecOpts.Filters.GetFilter == null) {
                    return this.__MedicationMessage;
                }
                else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "MedicationMessage", this.__MedicationMessage)));
                }
            }
            set {
                System.Object tmpValue;
                tmpValue = SetFilter(value, "MedicationMessage");
                if ((tmpValue != null)) {
                    this.__MedicationMessage = ((string)(tmpValue));
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public  string AutomaticWeekNumber {
            get {
                if (this._AltatecOpts.Filters.GetFilter == null) {
                    return this.__AutomaticWeekNumber;
                }
                else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "AutomaticWeekNumber", this.__AutomaticWeekNumber)));
                }
            }
            set {
                System.Object tmpValue;
                tmpValue = SetFilter(value, "AutomaticWeekNumber");
                if ((tmpValue != null)) {
                    this.__AutomaticWeekNumber = ((string)(tmpValue));
                }
            }
        }
        
        public virtual string Xml {
            get {
                return Altatec.MessageFramework.Xml.EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }
        
        public static MedicalRecordTypeMiscellaneousData FromXml(string Xml) {
			MedicalRecordTypeMiscellaneousData __tmpresult = ((MedicalRecordTypeMiscellaneousData)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(MedicalRecordTypeMiscellaneousData))));
            __tmpresult._DeserializeFixParents(null);
            return __tmpresult;
        }
        
        public static MedicalRecordTypeMiscellaneousData FromXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            MedicalRecordTypeMiscellaneousData __tmpresult = ((MedicalRecordTypeMiscellaneousData)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(MedicalRecordTypeMiscellaneousData))));
            __tmpresult._AltatecOpts = xmlOptions;
            __tmpresult._DeserializeFixParents(null);
            return __tmpresult;
        }
        
        public new static MedicalRecordTypeMiscellaneousData FromLegacyXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            MedicalRecordTypeMiscellaneousData __tmpresult = new MedicalRecordTypeMiscellaneousData(xmlOptions);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, __tmpresult);
            return __tmpresult;
        }
        
        public new static MedicalRecordTypeMiscellaneousData FromLegacyXml(string Xml) {
            MedicalRecordTypeMiscellaneousData __tmpresult = new MedicalRecordTypeMiscellaneousData(true, false);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, __tmpresult);
            return __tmpresult;
        }
        
        public override void InitAttrs() {
        
            base.InitAttrs();

        }
        
        public override void ClearAttributes() {
            base.ClearAttributes();
        
        }
        
        public MedicalRecordTypeMiscellaneousData(Altatec.MessageFramework.Xml.IEmfXML parentObj) : 
                base(parentObj) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public MedicalRecordTypeMiscellaneousData(Altatec.MessageFramework.Xml.EmfXmlOptions opts) : 
                base(opts) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public MedicalRecordTypeMiscellaneousData() : 
                base(null) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public MedicalRecordTypeMiscellaneousData(bool DefaultCreate, bool DefaultAttributes) : 
                base(null) {
            this._AltatecOpts.DefaultCreate = DefaultCreate;
            this._AltatecOpts.DefaultAttributes = DefaultAttributes;
            this.ClearAttributes();
            this.InitAttrs();
            
        }
        
        public override void _DeserializeFixParents(Altatec.MessageFramework.Xml.IEmfXML parentObj) {
            base._DeserializeFixParents(parentObj);
            if ((this._AltatecOpts.Filters.SetFilter != null)) {
                this.MedicationMessage = this.__MedicationMessage;
                this.AutomaticWeekNumber = this.__AutomaticWeekNumber;
            }
        }
        public bool MedicationMessage_IsDefined {
            get {
                return ( this.__MedicationMessage != null ) ;
            }
        }
        public bool AutomaticWeekNumber_IsDefined {
            get {
                return ( this.__AutomaticWeekNumber != null ) ;
            }
        }
    }
    
        [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Serializable()]
    public class MedicalRecordTypeMessageInformation : Altatec.MessageFramework.Xml.EmfXmlBaseType {
        
        private string __DateCreated;
        
        private string __TimeCreated;
        
        private MedicalRecordTypeMessageInformationMessagePurpose __MessagePurpose;
        
        private MedicalRecordTypeMessageInformationMessagingError __MessagingError;
        
        public  string DateCreated {
            get {
                if (this._AltatecOpts.Filters.GetFilter == null) {
                    return this.__DateCreated;
                }
                else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "DateCreated", this.__DateCreated)));
                }
            }
            set {
                System.Object tmpValue;
                tmpValue = SetFilter(value, "DateCreated");
                if ((tmpValue != null)) {
                    this.__DateCreated = ((string)(tmpValue));
                }
            }
        }
        
        public  string TimeCreated {
            get {
                if (this._AltatecOpts.Filters.GetFilter == null) {
                    return this.__TimeCreated;
                }
                else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "TimeCreated", this.__TimeCreated)));
                }
            }
            set {
                System.Object tmpValue;
                tmpValue = SetFilter(value, "TimeCreated");
                if ((tmpValue != null)) {
                    this.__TimeCreated = ((string)(tmpValue));
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("MessagePurpose", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public MedicalRecordTypeMessageInformationMessagePurpose MessagePurpose {
            get {
                if (this._AltatecOpts.DefaultCreate) {
                    if ((this.__MessagePurpose == null)) {
                        this.__MessagePurpose = new MedicalRecordTypeMessageInformationMessagePurpose(this);
                    }
                }
                return this.__MessagePurpose;
            }
            set {
                this.__MessagePurpose = value;
                if ((this.__MessagePurpose != null)) {
                    this.__MessagePurpose._DeserializeFixParents(this);
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("MessagingError", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public MedicalRecordTypeMessageInformationMessagingError MessagingError {
            get {
                if (this._AltatecOpts.DefaultCreate) {
                    if ((this.__MessagingError == null)) {
                        this.__MessagingError = new MedicalRecordTypeMessageInformationMessagingError(this);
                    }
                }
                return this.__MessagingError;
            }
            set {
                this.__MessagingError = value;
                if ((this.__MessagingError != null)) {
                    this.__MessagingError._DeserializeFixParents(this);
                }
            }
        }
        
        public virtual string Xml {
            get {
                return Altatec.MessageFramework.Xml.EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }
        
        public static MedicalRecordTypeMessageInformation FromXml(string Xml) {
			MedicalRecordTypeMessageInformation __tmpresult = ((MedicalRecordTypeMessageInformation)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(MedicalRecordTypeMessageInformation))));
            __tmpresult._DeserializeFixParents(null);
            return __tmpresult;
        }
        
        public static MedicalRecordTypeMessageInformation FromXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            MedicalRecordTypeMessageInformation __tmpresult = ((MedicalRecordTypeMessageInformation)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(MedicalRecordTypeMessageInformation))));
            __tmpresult._AltatecOpts = xmlOptions;
            __tmpresult._DeserializeFixParents(null);
            return __tmpresult;
        }
        
        public new static MedicalRecordTypeMessageInformation FromLegacyXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            MedicalRecordTypeMessageInformation __tmpresult = new MedicalRecordTypeMessageInformation(xmlOptions);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, __tmpresult);
            return __tmpresult;
        }
        
        public new static MedicalRecordTypeMessageInformation FromLegacyXml(string Xml) {
            MedicalRecordTypeMessageInformation __tmpresult = new MedicalRecordTypeMessageInformation(true, false);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, __tmpresult);
            return __tmpresult;
        }
        
        public override void InitAttrs() {
        
            base.InitAttrs();

        }
        public override void ClearAttributes() {
            base.ClearAttributes();
        
        }
        
        public MedicalRecordTypeMessageInformation(Altatec.MessageFramework.Xml.IEmfXML parentObj) : 
                base(parentObj) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public MedicalRecordTypeMessageInformation(Altatec.MessageFramework.Xml.EmfXmlOptions opts) : 
                base(opts) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public MedicalRecordTypeMessageInformation() : 
                base(null) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public MedicalRecordTypeMessageInformation(bool DefaultCreate, bool DefaultAttributes) : 
                base(null) {
            this._AltatecOpts.DefaultCreate = DefaultCreate;
            this._AltatecOpts.DefaultAttributes = DefaultAttributes;
            this.ClearAttributes();
            this.InitAttrs();
            
        }
        public override void _DeserializeFixParents(Altatec.MessageFramework.Xml.IEmfXML parentObj) {
            base._DeserializeFixParents(parentObj);
            if ((this.__MessagePurpose != null)) {
                this.__MessagePurpose._DeserializeFixParents(this);
            }
            if ((this.__MessagingError != null)) {
                this.__MessagingError._DeserializeFixParents(this);
            }
            if ((this._AltatecOpts.Filters.SetFilter != null)) {
                this.TimeCreated = this.__TimeCreated;
                this.DateCreated = this.__DateCreated;
            }
        }
        public bool MessagingError_IsDefined {
            get {
                if (this.__MessagingError==null) return false ;
                else if(this.__MessagingError != null) return this.__MessagingError._IsDefined() ;
                else return true ;
            }
        }
        public bool DateCreated_IsDefined {
            get {
                return ( this.__DateCreated != null ) ;
            }
        }
        public bool TimeCreated_IsDefined {
            get {
                return ( this.__TimeCreated != null ) ;
            }
        }
        public bool MessagePurpose_IsDefined {
            get {
                if (this.__MessagePurpose==null) return false ;
                else if(this.__MessagePurpose != null) return this.__MessagePurpose._IsDefined() ;
                else return true ;
            }
        }
    }
    
        [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Serializable()]
    public class MedicalRecordTypeMessageInformationMessagePurpose : Altatec.MessageFramework.Xml.EmfXmlBaseType, Altatec.MessageFramework.Xml.IEmfXMLChoiceCheck {
        
        /* Possible elements
            # Post
            # Get
        */
        
        private object __Item;
        
        public MedicalRecordTypeMessageInformationMessagePurposeGet Item_Create_Get() {
            MedicalRecordTypeMessageInformationMessagePurposeGet tmpVal;
            tmpVal = new MedicalRecordTypeMessageInformationMessagePurposeGet(this);
            this.Item = tmpVal;
            return tmpVal;
        }
        
        public void Item_Set_Get(MedicalRecordTypeMessageInformationMessagePurposeGet value) {
            this.Item = value;
            value._DeserializeFixParents(this);
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public MedicalRecordTypeMessageInformationMessagePurposeGet Item_GetAs_Get {
            get {
                return ((MedicalRecordTypeMessageInformationMessagePurposeGet)(this.Item));
            }
        }
        
        // Is the choice the "Get" element ? 
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Item_Is_Get {
            get {
                if (this.Item_IsDefined) {
                    if (this.Item is MedicalRecordTypeMessageInformationMessagePurposeGet) {
                        return true;
                    }
                }
                return false;
            }
        }

        public MedicalRecordTypeMessageInformationMessagePurposePost Item_Create_Post() {
            MedicalRecordTypeMessageInformationMessagePurposePost tmpVal;
            tmpVal = new MedicalRecordTypeMessageInformationMessagePurposePost(this);
            this.Item = tmpVal;
            return tmpVal;
        }
        
        public void Item_Set_Post(MedicalRecordTypeMessageInformationMessagePurposePost value) {
            this.Item = value;
            value._DeserializeFixParents(this);
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public MedicalRecordTypeMessageInformationMessagePurposePost Item_GetAs_Post {
            get {
                return ((MedicalRecordTypeMessageInformationMessagePurposePost)(this.Item));
            }
        }
        
        // Is the choice the "Post" element ? 
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Item_Is_Post {
            get {
                if (this.Item_IsDefined) {
                    if (this.Item is MedicalRecordTypeMessageInformationMessagePurposePost) {
                        return true;
                    }
                }
                return false;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("Get", typeof(MedicalRecordTypeMessageInformationMessagePurposeGet), Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.Xml.Serialization.XmlElementAttribute("Post", typeof(MedicalRecordTypeMessageInformationMessagePurposePost), Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public object Item {
            get {
                if (this._AltatecOpts.Filters.GetFilter == null) {
                    return this.__Item;
                }
                else {
                    return ((object)(this._AltatecOpts.Filters.GetFilter(this, "Item", this.__Item)));
                }
            }
            set {
                System.Object tmpValue;
                tmpValue = SetFilter(value, "Item");
                if ((tmpValue != null)) {
                    this.__Item = ((object)(tmpValue));
                }
            }
        }
        
        public virtual string Xml {
            get {
                return Altatec.MessageFramework.Xml.EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }
        
        public static MedicalRecordTypeMessageInformationMessagePurpose FromXml(string Xml) {
			MedicalRecordTypeMessageInformationMessagePurpose __tmpresult = ((MedicalRecordTypeMessageInformationMessagePurpose)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(MedicalRecordTypeMessageInformationMessagePurpose))));
            __tmpresult._DeserializeFixParents(null);
            return __tmpresult;
        }
        
        public static MedicalRecordTypeMessageInformationMessagePurpose FromXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            MedicalRecordTypeMessageInformationMessagePurpose __tmpresult = ((MedicalRecordTypeMessageInformationMessagePurpose)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(MedicalRecordTypeMessageInformationMessagePurpose))));
            __tmpresult._AltatecOpts = xmlOptions;
            __tmpresult._DeserializeFixParents(null);
            return __tmpresult;
        }
        
        public new static MedicalRecordTypeMessageInformationMessagePurpose FromLegacyXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            MedicalRecordTypeMessageInformationMessagePurpose __tmpresult = new MedicalRecordTypeMessageInformationMessagePurpose(xmlOptions);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, __tmpresult);
            return __tmpresult;
        }
        
        public new static MedicalRecordTypeMessageInformationMessagePurpose FromLegacyXml(string Xml) {
            MedicalRecordTypeMessageInformationMessagePurpose __tmpresult = new MedicalRecordTypeMessageInformationMessagePurpose(true, false);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, __tmpresult);
            return __tmpresult;
        }
        
        public override void InitAttrs() {
        
            base.InitAttrs();

        }
        
        public override void ClearAttributes() {
            base.ClearAttributes();
        
        }
        
        public MedicalRecordTypeMessageInformationMessagePurpose(Altatec.MessageFramework.Xml.IEmfXML parentObj) : 
                base(parentObj) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public MedicalRecordTypeMessageInformationMessagePurpose(Altatec.MessageFramework.Xml.EmfXmlOptions opts) : 
                base(opts) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public MedicalRecordTypeMessageInformationMessagePurpose() : 
                base(null) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public MedicalRecordTypeMessageInformationMessagePurpose(bool DefaultCreate, bool DefaultAttributes) : 
                base(null) {
            this._AltatecOpts.DefaultCreate = DefaultCreate;
            this._AltatecOpts.DefaultAttributes = DefaultAttributes;
            this.ClearAttributes();
            this.InitAttrs();
            
        }
        public override void _DeserializeFixParents(Altatec.MessageFramework.Xml.IEmfXML parentObj) {
            base._DeserializeFixParents(parentObj);
            if ((this.__Item != null)) {
                if (this.__Item is Altatec.MessageFramework.Xml.IEmfXML) {
                    ((Altatec.MessageFramework.Xml.IEmfXML)(this.__Item))._DeserializeFixParents(this);
                }
            }
        }
        
        public bool Item_IsDefined {
            get {
                return ( this.__Item != null ) ;
            }
        }
        /// <summary>
        ///Required for IEmfXmlChoiceCheck
        ///</summary>
        public bool  _ChoiceDoesElementExists(string elementName) {
            if (elementName=="Post") {
                return true;
            }
            else if (elementName=="Get") {
                return true;
            }
            return false;
        }
        /// <summary>
        ///Only used for complex elements within choice, also actually creates this element as the choice
        ///</summary>
        public object _ComplexChild(string elementName) {
            if (elementName=="Post") {
                return Item_Create_Post();
            }
            else if (elementName=="Get") {
                return Item_Create_Get();
            }
            return null;
        }
        /// <summary>
        ///Only used for simple string elements within choice, also actually sets this element to be the choice
        ///</summary>
        public void  _SetSimpleChild(string elementName, string elementValue) {
        }
    }
}
