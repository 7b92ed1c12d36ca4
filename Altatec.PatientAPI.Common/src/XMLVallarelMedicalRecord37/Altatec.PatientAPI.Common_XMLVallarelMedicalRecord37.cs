using System.Xml.Serialization;
using Altatec.MessageFramework.Xml;

namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37 {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.altatec.com/emisopen/MedicalRecord")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class MedicalRecordTypeRegistrationEntry : Altatec.MessageFramework.Xml.EmfXmlBaseType {
        private string __FieldName;
        
        private string __FieldValue;
        
        private string __DateChanged;
        
        private IdentType __UserID;

        public string FieldName {
            get {
                if ((_AltatecOpts.Filters.GetFilter == null)) {
                    return this.__FieldName;
                }
                else {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "FieldName", this.__FieldName)));
                }
            }
            set {
                object tmpvalue = SetFilter(value, "FieldName");
                if ((tmpvalue != null)) {
                    this.__FieldName = ((string)(tmpvalue));
                }
            }
        }
        
        public string FieldValue {
            get {
                if ((_AltatecOpts.Filters.GetFilter == null)) {
                    return this.__FieldValue;
                }
                else {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "FieldValue", this.__FieldValue)));
                }
            }
            set {
                object tmpvalue = SetFilter(value, "FieldValue");
                if ((tmpvalue != null)) {
                    this.__FieldValue = ((string)(tmpvalue));
                }
            }
        }
        
        public string DateChanged {
            get {
                if ((_AltatecOpts.Filters.GetFilter == null)) {
                    return this.__DateChanged;
                }
                else {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "DateChanged", this.__DateChanged)));
                }
            }
            set {
                object tmpvalue = SetFilter(value, "DateChanged");
                if ((tmpvalue != null)) {
                    this.__DateChanged = ((string)(tmpvalue));
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("UserID", Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public IdentType UserID {
            get {
                if (((_AltatecOpts.DefaultCreate && (this.__UserID == null)) 
                            && true)) {
                    this.__UserID = new IdentType(this);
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
                return EmfXMLSerializer.ToXml(this, GetType());
            }
        }

        public static MedicalRecordTypeRegistrationEntry FromXml(string Xml) {
            MedicalRecordTypeRegistrationEntry loBlogs = ((MedicalRecordTypeRegistrationEntry)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(MedicalRecordTypeRegistrationEntry))));
            loBlogs._DeserializeFixParents(null);
            return loBlogs;
        }

        public static MedicalRecordTypeRegistrationEntry FromXml(string Xml, EmfXmlOptions xmlOptions) {
            MedicalRecordTypeRegistrationEntry loBlogs = ((MedicalRecordTypeRegistrationEntry)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(MedicalRecordTypeRegistrationEntry))));
            loBlogs._AltatecOpts = xmlOptions;
            loBlogs._DeserializeFixParents(null);
            return loBlogs;
        }
        
        public static MedicalRecordTypeRegistrationEntry FromLegacyXml(string Xml, EmfXmlOptions xmlOptions) {
            MedicalRecordTypeRegistrationEntry loBlogs = new MedicalRecordTypeRegistrationEntry(xmlOptions);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, loBlogs);
            return loBlogs;
        }
        
        public static MedicalRecordTypeRegistrationEntry FromLegacyXml(string Xml) {
            MedicalRecordTypeRegistrationEntry loBlogs = new MedicalRecordTypeRegistrationEntry(true, false);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, loBlogs);
            return loBlogs;
        }

        public override void InitAttrs() {
            base.InitAttrs();
        }

        public override void ClearAttributes() {
            base.ClearAttributes();
        }

        public MedicalRecordTypeRegistrationEntry(IEmfXML parentObj) : 
                base(parentObj) {
            ClearAttributes();
            InitAttrs();
        }

        public MedicalRecordTypeRegistrationEntry(EmfXmlOptions opts) : 
                base(opts) {
            ClearAttributes();
            InitAttrs();
        }

        public MedicalRecordTypeRegistrationEntry() : 
                base(null) {
            ClearAttributes();
            InitAttrs();
        }

        public MedicalRecordTypeRegistrationEntry(bool DefaultCreate, bool DefaultAttributes) : 
                base(null) {
            _AltatecOpts.DefaultCreate = DefaultCreate;
            _AltatecOpts.DefaultAttributes = DefaultAttributes;
            ClearAttributes();
            InitAttrs();
        }

        public override void _DeserializeFixParents(IEmfXML parentObj) {
            base._DeserializeFixParents(parentObj);
            if ((this.__UserID != null)) {
                this.__UserID._DeserializeFixParents(this);
            }
            if ((_AltatecOpts.Filters.SetFilter != null)) {
                this.FieldName = this.__FieldName;
                this.FieldValue = this.__FieldValue;
                this.DateChanged = this.__DateChanged;
            }
        }
        
        public bool FieldValue_IsDefined {
            get {
                return (this.__FieldValue != null);
            }
        }
        
        public bool UserID_IsDefined {
            get {
                if ((this.__UserID == null)) {
                    return false;
                }
                if ((this.__UserID != null)) {
                    return ((EmfXmlBaseType)(this.__UserID))._IsDefined();
                }
                return true;
            }
        }
        
        public bool DateChanged_IsDefined {
            get {
                return (this.__DateChanged != null);
            }
        }
        
        public bool FieldName_IsDefined {
            get {
                return (this.__FieldName != null);
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.altatec.com/emisopen/MedicalRecord")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class MedicalRecordTypeMiscellaneousData : Altatec.MessageFramework.Xml.EmfXmlBaseType {
        private string __MedicationMessage;
        
        private string __AutomaticWeekNumber;

        public string MedicationMessage {
            get {
                if ((_AltatecOpts.Filters.GetFilter == null)) {
                    return this.__MedicationMessage;
                }
                else {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "MedicationMessage", this.__MedicationMessage)));
                }
            }
            set {
                object tmpvalue = SetFilter(value, "MedicationMessage");
                if ((tmpvalue != null)) {
                    this.__MedicationMessage = ((string)(tmpvalue));
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string AutomaticWeekNumber {
            get {
                if ((_AltatecOpts.Filters.GetFilter == null)) {
                    return this.__AutomaticWeekNumber;
                }
                else {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "AutomaticWeekNumber", this.__AutomaticWeekNumber)));
                }
            }
            set {
                object tmpvalue = SetFilter(value, "AutomaticWeekNumber");
                if ((tmpvalue != null)) {
                    this.__AutomaticWeekNumber = ((string)(tmpvalue));
                }
            }
        }

        public virtual string Xml {
            get {
                return EmfXMLSerializer.ToXml(this, GetType());
            }
        }

        public static MedicalRecordTypeMiscellaneousData FromXml(string Xml) {
            MedicalRecordTypeMiscellaneousData loBlogs = ((MedicalRecordTypeMiscellaneousData)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(MedicalRecordTypeMiscellaneousData))));
            loBlogs._DeserializeFixParents(null);
            return loBlogs;
        }

        public static MedicalRecordTypeMiscellaneousData FromXml(string Xml, EmfXmlOptions xmlOptions) {
            MedicalRecordTypeMiscellaneousData loBlogs = ((MedicalRecordTypeMiscellaneousData)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(MedicalRecordTypeMiscellaneousData))));
            loBlogs._AltatecOpts = xmlOptions;
            loBlogs._DeserializeFixParents(null);
            return loBlogs;
        }
        
        public static MedicalRecordTypeMiscellaneousData FromLegacyXml(string Xml, EmfXmlOptions xmlOptions) {
            MedicalRecordTypeMiscellaneousData loBlogs = new MedicalRecordTypeMiscellaneousData(xmlOptions);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, loBlogs);
            return loBlogs;
        }
        
        public static MedicalRecordTypeMiscellaneousData FromLegacyXml(string Xml) {
            MedicalRecordTypeMiscellaneousData loBlogs = new MedicalRecordTypeMiscellaneousData(true, false);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, loBlogs);
            return loBlogs;
        }

        public override void InitAttrs() {
            base.InitAttrs();
        }

        public override void ClearAttributes() {
            base.ClearAttributes();
        }

        public MedicalRecordTypeMiscellaneousData(IEmfXML parentObj) : 
                base(parentObj) {
            ClearAttributes();
            InitAttrs();
        }

        public MedicalRecordTypeMiscellaneousData(EmfXmlOptions opts) : 
                base(opts) {
            ClearAttributes();
            InitAttrs();
        }

        public MedicalRecordTypeMiscellaneousData() : 
                base(null) {
            ClearAttributes();
            InitAttrs();
        }

        public MedicalRecordTypeMiscellaneousData(bool DefaultCreate, bool DefaultAttributes) : 
                base(null) {
            _AltatecOpts.DefaultCreate = DefaultCreate;
            _AltatecOpts.DefaultAttributes = DefaultAttributes;
            ClearAttributes();
            InitAttrs();
        }

        public override void _DeserializeFixParents(IEmfXML parentObj) {
            base._DeserializeFixParents(parentObj);
            if ((_AltatecOpts.Filters.SetFilter != null)) {
                this.MedicationMessage = this.__MedicationMessage;
                this.AutomaticWeekNumber = this.__AutomaticWeekNumber;
            }
        }
        
        public bool MedicationMessage_IsDefined {
            get {
                return (this.__MedicationMessage != null);
            }
        }
        
        public bool AutomaticWeekNumber_IsDefined {
            get {
                return (this.__AutomaticWeekNumber != null);
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.altatec.com/emisopen/MedicalRecord")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class MedicalRecordTypeMessageInformation : Altatec.MessageFramework.Xml.EmfXmlBaseType {
        private string __DateCreated;
        
        private string __TimeCreated;
        
        private MedicalRecordTypeMessageInformationMessagePurpose __MessagePurpose;
        
        private MedicalRecordTypeMessageInformationMessagingError __MessagingError;

        public string DateCreated {
            get {
                if ((_AltatecOpts.Filters.GetFilter == null)) {
                    return this.__DateCreated;
                }
                else {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "DateCreated", this.__DateCreated)));
                }
            }
            set {
                object tmpvalue = SetFilter(value, "DateCreated");
                if ((tmpvalue != null)) {
                    this.__DateCreated = ((string)(tmpvalue));
                }
            }
        }
        
        public string TimeCreated {
            get {
                if ((_AltatecOpts.Filters.GetFilter == null)) {
                    return this.__TimeCreated;
                }
                else {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "TimeCreated", this.__TimeCreated)));
                }
            }
            set {
                object tmpvalue = SetFilter(value, "TimeCreated");
                if ((tmpvalue != null)) {
                    this.__TimeCreated = ((string)(tmpvalue));
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("MessagePurpose", Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public MedicalRecordTypeMessageInformationMessagePurpose MessagePurpose {
            get {
                if (((_AltatecOpts.DefaultCreate && (this.__MessagePurpose == null)) 
                            && true)) {
                    this.__MessagePurpose = new MedicalRecordTypeMessageInformationMessagePurpose(this);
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
        
        [System.Xml.Serialization.XmlElementAttribute("MessagingError", Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public MedicalRecordTypeMessageInformationMessagingError MessagingError {
            get {
                if (((_AltatecOpts.DefaultCreate && (this.__MessagingError == null)) 
                            && true)) {
                    this.__MessagingError = new MedicalRecordTypeMessageInformationMessagingError(this);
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
                return EmfXMLSerializer.ToXml(this, GetType());
            }
        }
        
        public static MedicalRecordTypeMessageInformation FromXml(string Xml) {
            MedicalRecordTypeMessageInformation loBlogs = ((MedicalRecordTypeMessageInformation)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(MedicalRecordTypeMessageInformation))));
            loBlogs._DeserializeFixParents(null);
            return loBlogs;
        }
        
        public static MedicalRecordTypeMessageInformation FromXml(string Xml, EmfXmlOptions xmlOptions) {
            MedicalRecordTypeMessageInformation loBlogs = ((MedicalRecordTypeMessageInformation)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(MedicalRecordTypeMessageInformation))));
            loBlogs._AltatecOpts = xmlOptions;
            loBlogs._DeserializeFixParents(null);
            return loBlogs;
        }
        
        public static MedicalRecordTypeMessageInformation FromLegacyXml(string Xml, EmfXmlOptions xmlOptions) {
            MedicalRecordTypeMessageInformation loBlogs = new MedicalRecordTypeMessageInformation(xmlOptions);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, loBlogs);
            return loBlogs;
        }
        
        public static MedicalRecordTypeMessageInformation FromLegacyXml(string Xml) {
            MedicalRecordTypeMessageInformation loBlogs = new MedicalRecordTypeMessageInformation(true, false);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, loBlogs);
            return loBlogs;
        }
        
        public override void InitAttrs() {
            base.InitAttrs();
        }
        
        public override void ClearAttributes() {
            base.ClearAttributes();
        }
        
        public MedicalRecordTypeMessageInformation(IEmfXML parentObj) : 
                base(parentObj) {
            ClearAttributes();
            InitAttrs();
        }
        
        public MedicalRecordTypeMessageInformation(EmfXmlOptions opts) : 
                base(opts) {
            ClearAttributes();
            InitAttrs();
        }
        
        public MedicalRecordTypeMessageInformation() : 
                base(null) {
            ClearAttributes();
            InitAttrs();
        }
        
        public MedicalRecordTypeMessageInformation(bool DefaultCreate, bool DefaultAttributes) : 
                base(null) {
            _AltatecOpts.DefaultCreate = DefaultCreate;
            _AltatecOpts.DefaultAttributes = DefaultAttributes;
            ClearAttributes();
            InitAttrs();
        }
        
        public override void _DeserializeFixParents(IEmfXML parentObj) {
            base._DeserializeFixParents(parentObj);
            if ((this.__MessagePurpose != null)) {
                this.__MessagePurpose._DeserializeFixParents(this);
            }
            if ((this.__MessagingError != null)) {
                this.__MessagingError._DeserializeFixParents(this);
            }
            if ((_AltatecOpts.Filters.SetFilter != null)) {
                this.TimeCreated = this.__TimeCreated;
                this.DateCreated = this.__DateCreated;
            }
        }
        
        public bool MessagingError_IsDefined {
            get {
                if ((this.__MessagingError == null)) {
                    return false;
                }
                if ((this.__MessagingError != null)) {
                    return ((EmfXmlBaseType)(this.__MessagingError))._IsDefined();
                }
                return true;
            }
        }
        
        public bool DateCreated_IsDefined {
            get {
                return (this.__DateCreated != null);
            }
        }
        
        public bool TimeCreated_IsDefined {
            get {
                return (this.__TimeCreated != null);
            }
        }
        
        public bool MessagePurpose_IsDefined {
            get {
                if ((this.__MessagePurpose == null)) {
                    return false;
                }
                if ((this.__MessagePurpose != null)) {
                    return ((EmfXmlBaseType)(this.__MessagePurpose))._IsDefined();
                }
                return true;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.altatec.com/emisopen/MedicalRecord")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class MedicalRecordTypeMessageInformationMessagePurpose : Altatec.MessageFramework.Xml.EmfXmlBaseType, Altatec.MessageFramework.Xml.IEmfXMLChoiceCheck {
        private object __Item;

        public MedicalRecordTypeMessageInformationMessagePurposeGet Item_Create_Get() {
            MedicalRecordTypeMessageInformationMessagePurposeGet res_restype = new MedicalRecordTypeMessageInformationMessagePurposeGet(this);
            Item = res_restype;
            return res_restype;
        }
        
        public void Item_Set_Get(MedicalRecordTypeMessageInformationMessagePurposeGet value) {
            Item = value;
            value._DeserializeFixParents(this);
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public MedicalRecordTypeMessageInformationMessagePurposeGet Item_GetAs_Get {
            get {
                return (MedicalRecordTypeMessageInformationMessagePurposeGet)Item;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Item_Is_Get {
            get {
                if (Item_IsDefined) {
                    if ((Item is MedicalRecordTypeMessageInformationMessagePurposeGet)) {
                        return true;
                    }
                }
                return false;
            }
        }

        public MedicalRecordTypeMessageInformationMessagePurposePost Item_Create_Post() {
            MedicalRecordTypeMessageInformationMessagePurposePost res_restype = new MedicalRecordTypeMessageInformationMessagePurposePost(this);
            Item = res_restype;
            return res_restype;
        }
        
        public void Item_Set_Post(MedicalRecordTypeMessageInformationMessagePurposePost value) {
            Item = value;
            value._DeserializeFixParents(this);
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public MedicalRecordTypeMessageInformationMessagePurposePost Item_GetAs_Post {
            get {
                return (MedicalRecordTypeMessageInformationMessagePurposePost)Item;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Item_Is_Post {
            get {
                if (Item_IsDefined) {
                    if ((Item is MedicalRecordTypeMessageInformationMessagePurposePost)) {
                        return true;
                    }
                }
                return false;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Post", typeof(MedicalRecordTypeMessageInformationMessagePurposePost), Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.Xml.Serialization.XmlElementAttribute("Get", typeof(MedicalRecordTypeMessageInformationMessagePurposeGet), Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public object Item {
            get {
                if ((_AltatecOpts.Filters.GetFilter == null)) {
                    return this.__Item;
                }
                else {
                    return _AltatecOpts.Filters.GetFilter(this, "Item", this.__Item);
                }
            }
            set {
                object tmpvalue = SetFilter(value, "Item");
                if ((tmpvalue != null)) {
                    this.__Item = tmpvalue;
                }
            }
        }
        
        public virtual string Xml {
            get {
                return EmfXMLSerializer.ToXml(this, GetType());
            }
        }
        
        public static MedicalRecordTypeMessageInformationMessagePurpose FromXml(string Xml) {
            MedicalRecordTypeMessageInformationMessagePurpose loBlogs = ((MedicalRecordTypeMessageInformationMessagePurpose)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(MedicalRecordTypeMessageInformationMessagePurpose))));
            loBlogs._DeserializeFixParents(null);
            return loBlogs;
        }
        
        public static MedicalRecordTypeMessageInformationMessagePurpose FromXml(string Xml, EmfXmlOptions xmlOptions) {
            MedicalRecordTypeMessageInformationMessagePurpose loBlogs = ((MedicalRecordTypeMessageInformationMessagePurpose)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(MedicalRecordTypeMessageInformationMessagePurpose))));
            loBlogs._AltatecOpts = xmlOptions;
            loBlogs._DeserializeFixParents(null);
            return loBlogs;
        }
        
        public static MedicalRecordTypeMessageInformationMessagePurpose FromLegacyXml(string Xml, EmfXmlOptions xmlOptions) {
            MedicalRecordTypeMessageInformationMessagePurpose loBlogs = new MedicalRecordTypeMessageInformationMessagePurpose(xmlOptions);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, loBlogs);
            return loBlogs;
        }
        
        public static MedicalRecordTypeMessageInformationMessagePurpose FromLegacyXml(string Xml) {
            MedicalRecordTypeMessageInformationMessagePurpose loBlogs = new MedicalRecordTypeMessageInformationMessagePurpose(true, false);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, loBlogs);
            return loBlogs;
        }
        
        public override void InitAttrs() {
            base.InitAttrs();
        }
        
        public override void ClearAttributes() {
            base.ClearAttributes();
        }
        
        public MedicalRecordTypeMessageInformationMessagePurpose(IEmfXML parentObj) : 
                base(parentObj) {
            ClearAttributes();
            InitAttrs();
        }
        
        public MedicalRecordTypeMessageInformationMessagePurpose(EmfXmlOptions opts) : 
                base(opts) {
            ClearAttributes();
            InitAttrs();
        }
        
        public MedicalRecordTypeMessageInformationMessagePurpose() : 
                base(null) {
            ClearAttributes();
            InitAttrs();
        }
        
        public MedicalRecordTypeMessageInformationMessagePurpose(bool DefaultCreate, bool DefaultAttributes) : 
                base(null) {
            _AltatecOpts.DefaultCreate = DefaultCreate;
            _AltatecOpts.DefaultAttributes = DefaultAttributes;
            ClearAttributes();
            InitAttrs();
        }
        
        public override void _DeserializeFixParents(IEmfXML parentObj) {
            base._DeserializeFixParents(parentObj);
            if ((this.__Item != null)) {
                if ((this.__Item is IEmfXML)) {
                    ((IEmfXML)(this.__Item))._DeserializeFixParents(this);
                }
            }
        }
        
        public bool Item_IsDefined {
            get {
                return (this.__Item != null);
            }
        }

        public bool _ChoiceDoesElementExists(string elementName) {
            if (elementName == "Post") {
                return true;
            }
            if (elementName == "Get") {
                return true;
            }
            return false;
        }

        public object _ComplexChild(string elementName) {
            if (elementName == "Post") {
                return Item_Create_Post();
            }
            if (elementName == "Get") {
                return Item_Create_Get();
            }
            return null;
        }

        public void _SetSimpleChild(string elementName, string elementValue) {
        }
    }
}
