using Altatec.MessageFramework.Xml;

namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35 {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.records.example/open/MedicalRecord")]
    public class RegistrationHistoryType : Altatec.MessageFramework.Xml.EmfXmlBaseType {
        
        private string __DateRegistered;
        
        private string __DateDeregistered;
        
        private IntegerCodeType __PatientType;
        
        public string DateRegistered {
            get {
                if ((_AltatecOpts.Filters.GetFilter == null)) {
                    return __DateRegistered;
                }
                else {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "DateRegistered", __DateRegistered)));
                }
            }
            set {
                object __status = SetFilter(value, "DateRegistered");
                if ((__status != null)) {
                    __DateRegistered = ((string)(__status));
                }
            }
        }
        
        public string DateDeregistered {
            get {
                if ((_AltatecOpts.Filters.GetFilter == null)) {
                    return __DateDeregistered;
                }
                else {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "DateDeregistered", __DateDeregistered)));
                }
            }
            set {
                object __status = SetFilter(value, "DateDeregistered");
                if ((__status != null)) {
                    __DateDeregistered = ((string)(__status));
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public IntegerCodeType PatientType {
            get {
                bool __status = !(_AltatecOpts.DefaultCreate);
                if ((__status == false)) {
                    __status = (__PatientType == null);
                    if ((__status == true)) {
                        __PatientType = new IntegerCodeType(this);
                    }
                }
                return __PatientType;
            }
            set {
                __PatientType = value;
                if ((__PatientType != null)) {
                    __PatientType._DeserializeFixParents(this);
                }
            }
        }
        
        public virtual string Xml {
            get {
                return EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }
        
        public static RegistrationHistoryType FromXml(string Xml) {
            RegistrationHistoryType __obj = ((RegistrationHistoryType)(EmfXMLSerializer.FromXml(Xml, typeof(RegistrationHistoryType))));
            __obj._DeserializeFixParents(null);
            return __obj;
        }
        
        public static RegistrationHistoryType FromXml(string Xml, EmfXmlOptions xmlOptions) {
            RegistrationHistoryType __obj = ((RegistrationHistoryType)(EmfXMLSerializer.FromXml(Xml, typeof(RegistrationHistoryType))));
            __obj._AltatecOpts = xmlOptions;
            __obj._DeserializeFixParents(null);
            return __obj;
        }
        
        public static RegistrationHistoryType FromLegacyXml(string Xml, EmfXmlOptions xmlOptions) {
            RegistrationHistoryType result = new RegistrationHistoryType(xmlOptions);
            EmfXMLSerializer.FromLegacyXml(Xml, result);
            return result;
        }
        
        public static RegistrationHistoryType FromLegacyXml(string Xml) {
            RegistrationHistoryType result = new RegistrationHistoryType(true, false);
            EmfXMLSerializer.FromLegacyXml(Xml, result);
            return result;
        }
        
        public override void InitAttrs() {
            base.InitAttrs();
        }
        
        public override void ClearAttributes() {
            base.ClearAttributes();
        }
        
        public RegistrationHistoryType(IEmfXML parentObj) : 
                base(parentObj) {
            ClearAttributes();
            InitAttrs();
        }
        
        public RegistrationHistoryType(EmfXmlOptions opts) : 
                base(opts) {
            ClearAttributes();
            InitAttrs();
        }
        
        public RegistrationHistoryType() : 
                base(null) {
            ClearAttributes();
            InitAttrs();
        }
        
        public RegistrationHistoryType(bool DefaultCreate, bool DefaultAttributes) : 
                base(null) {
            _AltatecOpts.DefaultCreate = DefaultCreate;
            _AltatecOpts.DefaultAttributes = DefaultAttributes;
            ClearAttributes();
            InitAttrs();
        }
        
        public override void _DeserializeFixParents(IEmfXML parentObj) {
            base._DeserializeFixParents(parentObj);
            
            {
                bool __status = !((__PatientType == null));
                if ((__status == true)) {
                    __PatientType._DeserializeFixParents(this);
                }
            }
            
            {
                bool __status = !((_AltatecOpts.Filters.SetFilter == null));
                if ((__status == true)) {
                    DateRegistered = __DateRegistered;
                    DateDeregistered = __DateDeregistered;
                }
            }
        }
        
        public bool PatientType_IsDefined {
            get {
                bool __status = !((__PatientType == null));
                if ((__status == false)) {
                    return false;
                }
                else {
                    __status = !((__PatientType == null));
                    if ((__status == true)) {
                        return __PatientType._IsDefined();
                    }
                    else {
                        return true;
                    }
                }
            }
        }
        
        public bool DateDeregistered_IsDefined {
            get {
                bool __status = !((__DateDeregistered == null));
                return __status;
            }
        }
        
        public bool DateRegistered_IsDefined {
            get {
                bool __status = !((__DateRegistered == null));
                return __status;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.records.example/open/MedicalRecord", IsNullable=true)]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.records.example/open/MedicalRecord")]
    public class AppointmentListType : Altatec.MessageFramework.Xml.EmfXmlBaseType {
        
        private AppointmentTypeCollection __Appointment;
        
        [System.Xml.Serialization.XmlElementAttribute("Appointment", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public AppointmentType[] _Appointment {
            get {
                return AppointmentTypeCollection.ToArray(__Appointment);
            }
            set {
                __Appointment = AppointmentTypeCollection.FromArray(value);
                if ((__Appointment != null)) {
                    __Appointment._DeserializeFixParents(this);
                }
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public AppointmentTypeCollection Appointment {
            get {
                if ((__Appointment == null)) {
                    __Appointment = new AppointmentTypeCollection(this);
                }
                return __Appointment;
            }
            set {
                __Appointment = value;
                if ((__Appointment != null)) {
                    __Appointment._DeserializeFixParents(this);
                }
            }
        }
        
        public virtual string Xml {
            get {
                return EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }
        
        public static AppointmentListType FromXml(string Xml) {
            AppointmentListType __obj = ((AppointmentListType)(EmfXMLSerializer.FromXml(Xml, typeof(AppointmentListType))));
            __obj._DeserializeFixParents(null);
            return __obj;
        }
        
        public static AppointmentListType FromXml(string Xml, EmfXmlOptions xmlOptions) {
            AppointmentListType __obj = ((AppointmentListType)(EmfXMLSerializer.FromXml(Xml, typeof(AppointmentListType))));
            __obj._AltatecOpts = xmlOptions;
            __obj._DeserializeFixParents(null);
            return __obj;
        }
        
        public static AppointmentListType FromLegacyXml(string Xml, EmfXmlOptions xmlOptions) {
            AppointmentListType result = new AppointmentListType(xmlOptions);
            EmfXMLSerializer.FromLegacyXml(Xml, result);
            return result;
        }
        
        public static AppointmentListType FromLegacyXml(string Xml) {
            AppointmentListType result = new AppointmentListType(true, false);
            EmfXMLSerializer.FromLegacyXml(Xml, result);
            return result;
        }
        
        public override void InitAttrs() {
            base.InitAttrs();
        }
        
        public override void ClearAttributes() {
            base.ClearAttributes();
        }
        
        public AppointmentListType(IEmfXML parentObj) : 
                base(parentObj) {
            ClearAttributes();
            InitAttrs();
        }
        
        public AppointmentListType(EmfXmlOptions opts) : 
                base(opts) {
            ClearAttributes();
            InitAttrs();
        }
        
        public AppointmentListType() : 
                base(null) {
            ClearAttributes();
            InitAttrs();
        }
        
        public AppointmentListType(bool DefaultCreate, bool DefaultAttributes) : 
                base(null) {
            _AltatecOpts.DefaultCreate = DefaultCreate;
            _AltatecOpts.DefaultAttributes = DefaultAttributes;
            ClearAttributes();
            InitAttrs();
        }
        
        public override void _DeserializeFixParents(IEmfXML parentObj) {
            base._DeserializeFixParents(parentObj);
            
            {
                bool __status = !((__Appointment == null));
                if ((__status == true)) {
                    __Appointment._DeserializeFixParents(this);
                }
            }
        }
        
        public bool Appointment_IsDefined {
            get {
                bool __status = !((__Appointment == null));
                if ((__status == false)) {
                    return false;
                }
                else {
                    __status = !((__Appointment == null));
                    if ((__status == true)) {
                        return __Appointment._IsDefined();
                    }
                    else {
                        return true;
                    }
                }
            }
        }
    }
    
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
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public IdentType SessionHolder {
            get {
                bool __status = !(_AltatecOpts.DefaultCreate);
                if ((__status == false)) {
                    __status = (__SessionHolder == null);
                    if ((__status == true)) {
                        __SessionHolder = new IdentType(this);
                    }
                }
                return __SessionHolder;
            }
            set {
                __SessionHolder = value;
                if ((__SessionHolder != null)) {
                    __SessionHolder._DeserializeFixParents(this);
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public IdentType LocationID {
            get {
                bool __status = !(_AltatecOpts.DefaultCreate);
                if ((__status == false)) {
                    __status = (__LocationID == null);
                    if ((__status == true)) {
                        __LocationID = new IdentType(this);
                    }
                }
                return __LocationID;
            }
            set {
                __LocationID = value;
                if ((__LocationID != null)) {
                    __LocationID._DeserializeFixParents(this);
                }
            }
        }
        
        public string AssignedDate {
            get {
                if ((_AltatecOpts.Filters.GetFilter == null)) {
                    return __AssignedDate;
                }
                else {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "AssignedDate", __AssignedDate)));
                }
            }
            set {
                object __status = SetFilter(value, "AssignedDate");
                if ((__status != null)) {
                    __AssignedDate = ((string)(__status));
                }
            }
        }
        
        public string Time {
            get {
                if ((_AltatecOpts.Filters.GetFilter == null)) {
                    return __Time;
                }
                else {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "Time", __Time)));
                }
            }
            set {
                object __status = SetFilter(value, "Time");
                if ((__status != null)) {
                    __Time = ((string)(__status));
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public AppointmentTypeSite Site {
            get {
                bool __status = !(_AltatecOpts.DefaultCreate);
                if ((__status == false)) {
                    __status = (__Site == null);
                    if ((__status == true)) {
                        __Site = new AppointmentTypeSite(this);
                    }
                }
                return __Site;
            }
            set {
                __Site = value;
                if ((__Site != null)) {
                    __Site._DeserializeFixParents(this);
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string SessionID {
            get {
                if ((_AltatecOpts.Filters.GetFilter == null)) {
                    return __SessionID;
                }
                else {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "SessionID", __SessionID)));
                }
            }
            set {
                object __status = SetFilter(value, "SessionID");
                if ((__status != null)) {
                    __SessionID = ((string)(__status));
                }
            }
        }
        
        public string Reason {
            get {
                if ((_AltatecOpts.Filters.GetFilter == null)) {
                    return __Reason;
                }
                else {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "Reason", __Reason)));
                }
            }
            set {
                object __status = SetFilter(value, "Reason");
                if ((__status != null)) {
                    __Reason = ((string)(__status));
                }
            }
        }
        
        public float Duration {
            get {
                if ((_AltatecOpts.Filters.GetFilter == null)) {
                    return __Duration;
                }
                else {
                    return ((float)(_AltatecOpts.Filters.GetFilter(this, "Duration", __Duration)));
                }
            }
            set {
                object __status = SetFilter(value, "Duration");
                if ((__status != null)) {
                    __Duration = ((float)(__status));
                }
                DurationSpecified = !((__status == null));
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DurationSpecified {
            get {
                return __DurationSpecified;
            }
            set {
                __DurationSpecified = value;
            }
        }
        
        public string RUB {
            get {
                if ((_AltatecOpts.Filters.GetFilter == null)) {
                    return __RUB;
                }
                else {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "RUB", __RUB)));
                }
            }
            set {
                object __status = SetFilter(value, "RUB");
                if ((__status != null)) {
                    __RUB = ((string)(__status));
                }
            }
        }
        
        public override string Xml {
            get {
                return EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }
        
        public static AppointmentType FromXml(string Xml) {
            AppointmentType __obj = ((AppointmentType)(EmfXMLSerializer.FromXml(Xml, typeof(AppointmentType))));
            __obj._DeserializeFixParents(null);
            return __obj;
        }
        
        public static AppointmentType FromXml(string Xml, EmfXmlOptions xmlOptions) {
            AppointmentType __obj = ((AppointmentType)(EmfXMLSerializer.FromXml(Xml, typeof(AppointmentType))));
            __obj._AltatecOpts = xmlOptions;
            __obj._DeserializeFixParents(null);
            return __obj;
        }
        
        public static AppointmentType FromLegacyXml(string Xml, EmfXmlOptions xmlOptions) {
            AppointmentType result = new AppointmentType(xmlOptions);
            EmfXMLSerializer.FromLegacyXml(Xml, result);
            return result;
        }
        
        public static AppointmentType FromLegacyXml(string Xml) {
            AppointmentType result = new AppointmentType(true, false);
            EmfXMLSerializer.FromLegacyXml(Xml, result);
            return result;
        }
        
        public override void InitAttrs() {
            base.InitAttrs();
        }
        
        public override void ClearAttributes() {
            base.ClearAttributes();
            this.DurationSpecified = false;
        }
        
        public AppointmentType(IEmfXML parentObj) : 
                base(parentObj) {
            ClearAttributes();
            InitAttrs();
        }
        
        public AppointmentType(EmfXmlOptions opts) : 
                base(opts) {
            ClearAttributes();
            InitAttrs();
        }
        
        public AppointmentType() : 
                base(((IEmfXML)(null))) {
            ClearAttributes();
            InitAttrs();
        }
        
        public AppointmentType(bool DefaultCreate, bool DefaultAttributes) : 
                base(((IEmfXML)(null))) {
            _AltatecOpts.DefaultCreate = DefaultCreate;
            _AltatecOpts.DefaultAttributes = DefaultAttributes;
            ClearAttributes();
            InitAttrs();
        }
        
        public override void _DeserializeFixParents(IEmfXML parentObj) {
            base._DeserializeFixParents(parentObj);
            
            {
                bool __status = !((__LocationID == null));
                if ((__status == true)) {
                    __LocationID._DeserializeFixParents(this);
                }
            }
            
            {
                bool __status = !((__Site == null));
                if ((__status == true)) {
                    __Site._DeserializeFixParents(this);
                }
            }
            
            {
                bool __status = !((__SessionHolder == null));
                if ((__status == true)) {
                    __SessionHolder._DeserializeFixParents(this);
                }
            }
            
            {
                bool __status = !((_AltatecOpts.Filters.SetFilter == null));
                if ((__status == true)) {
                    __status = DurationSpecified;
                    if ((__status == true)) {
                        Duration = __Duration;
                    }
                    AssignedDate = __AssignedDate;
                    RUB = __RUB;
                    Time = __Time;
                    SessionID = __SessionID;
                    Reason = __Reason;
                }
            }
        }
        
        public bool SessionID_IsDefined {
            get {
                bool __status = !((__SessionID == null));
                return __status;
            }
        }
        
        public bool Reason_IsDefined {
            get {
                bool __status = !((__Reason == null));
                return __status;
            }
        }
        
        public bool Time_IsDefined {
            get {
                bool __status = !((__Time == null));
                return __status;
            }
        }
        
        public bool Site_IsDefined {
            get {
                bool __status = !((__Site == null));
                if ((__status == false)) {
                    return false;
                }
                else {
                    __status = !((__Site == null));
                    if ((__status == true)) {
                        return __Site._IsDefined();
                    }
                    else {
                        return true;
                    }
                }
            }
        }
        
        public bool RUB_IsDefined {
            get {
                bool __status = !((__RUB == null));
                return __status;
            }
        }
        
        public bool SessionHolder_IsDefined {
            get {
                bool __status = !((__SessionHolder == null));
                if ((__status == false)) {
                    return false;
                }
                else {
                    __status = !((__SessionHolder == null));
                    if ((__status == true)) {
                        return __SessionHolder._IsDefined();
                    }
                    else {
                        return true;
                    }
                }
            }
        }
        
        public bool LocationID_IsDefined {
            get {
                bool __status = !((__LocationID == null));
                if ((__status == false)) {
                    return false;
                }
                else {
                    __status = !((__LocationID == null));
                    if ((__status == true)) {
                        return __LocationID._IsDefined();
                    }
                    else {
                        return true;
                    }
                }
            }
        }
        
        public bool AssignedDate_IsDefined {
            get {
                bool __status = !((__AssignedDate == null));
                return __status;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.records.example/open/MedicalRecord")]
    public class AppointmentTypeSite : Altatec.MessageFramework.Xml.EmfXmlBaseType {
        
        private string __ID;
        
        private string __Name;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string ID {
            get {
                if ((_AltatecOpts.Filters.GetFilter == null)) {
                    return __ID;
                }
                else {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "ID", __ID)));
                }
            }
            set {
                object __status = SetFilter(value, "ID");
                if ((__status != null)) {
                    __ID = ((string)(__status));
                }
            }
        }
        
        public string Name {
            get {
                if ((_AltatecOpts.Filters.GetFilter == null)) {
                    return __Name;
                }
                else {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "Name", __Name)));
                }
            }
            set {
                object __status = SetFilter(value, "Name");
                if ((__status != null)) {
                    __Name = ((string)(__status));
                }
            }
        }
        
        public virtual string Xml {
            get {
                return EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }
        
        public static AppointmentTypeSite FromXml(string Xml) {
            AppointmentTypeSite __obj = ((AppointmentTypeSite)(EmfXMLSerializer.FromXml(Xml, typeof(AppointmentTypeSite))));
            __obj._DeserializeFixParents(null);
            return __obj;
        }
        
        public static AppointmentTypeSite FromXml(string Xml, EmfXmlOptions xmlOptions) {
            AppointmentTypeSite __obj = ((AppointmentTypeSite)(EmfXMLSerializer.FromXml(Xml, typeof(AppointmentTypeSite))));
            __obj._AltatecOpts = xmlOptions;
            __obj._DeserializeFixParents(null);
            return __obj;
        }
        
        public static AppointmentTypeSite FromLegacyXml(string Xml, EmfXmlOptions xmlOptions) {
            AppointmentTypeSite result = new AppointmentTypeSite(xmlOptions);
            EmfXMLSerializer.FromLegacyXml(Xml, result);
            return result;
        }
        
        public static AppointmentTypeSite FromLegacyXml(string Xml) {
            AppointmentTypeSite result = new AppointmentTypeSite(true, false);
            EmfXMLSerializer.FromLegacyXml(Xml, result);
            return result;
        }
        
        public override void InitAttrs() {
            base.InitAttrs();
        }
        
        public override void ClearAttributes() {
            base.ClearAttributes();
        }
        
        public AppointmentTypeSite(IEmfXML parentObj) : 
                base(parentObj) {
            ClearAttributes();
            InitAttrs();
        }
        
        public AppointmentTypeSite(EmfXmlOptions opts) : 
                base(opts) {
            ClearAttributes();
            InitAttrs();
        }
        
        public AppointmentTypeSite() : 
                base(null) {
            ClearAttributes();
            InitAttrs();
        }
        
        public AppointmentTypeSite(bool DefaultCreate, bool DefaultAttributes) : 
                base(null) {
            _AltatecOpts.DefaultCreate = DefaultCreate;
            _AltatecOpts.DefaultAttributes = DefaultAttributes;
            ClearAttributes();
            InitAttrs();
        }
        
        public override void _DeserializeFixParents(IEmfXML parentObj) {
            base._DeserializeFixParents(parentObj);
            
            {
                bool __status = !((_AltatecOpts.Filters.SetFilter == null));
                if ((__status == true)) {
                    ID = __ID;
                    Name = __Name;
                }
            }
        }
        
        public bool ID_IsDefined {
            get {
                bool __status = !((__ID == null));
                return __status;
            }
        }
        
        public bool Name_IsDefined {
            get {
                bool __status = !((__Name == null));
                return __status;
            }
        }
    }
}
