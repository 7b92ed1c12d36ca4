namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37 {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord", IsNullable=false)]
    public class BookedPatientsV2 : Altatec.MessageFramework.Xml.EmfXmlBaseType, Altatec.MessageFramework.Xml.IEmfXMLRootElement, Altatec.MessageFramework.Xml.IEmfXML, Altatec.MessageFramework.Xml.IEmfXMLNameManglerHandler {
        private BookedPatientsV2BookedCollection __BookedList;
        
        private BookedPatientsSessionHolderCollection __SessionHolderList;
        
        private string __Time;
        
        private const string XsdName = "EomBookedPatients37V2.xsd";
        
        [System.Xml.Serialization.XmlArrayAttribute("BookedList")]
        [System.Xml.Serialization.XmlArrayItemAttribute("Booked", IsNullable=false)]
        public BookedPatientsV2Booked[] _BookedList {
            get {
                return BookedPatientsV2BookedCollection.ToArray(__BookedList);
            }
            set {
                __BookedList = BookedPatientsV2BookedCollection.FromArray(value);
                if ((__BookedList != null)) {
                    __BookedList._DeserializeFixParents(this);
                }
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public BookedPatientsV2BookedCollection BookedList {
            get {
                if ((__BookedList == null)) {
                    __BookedList = new BookedPatientsV2BookedCollection(this);
                }
                return __BookedList;
            }
            set {
                __BookedList = value;
                if ((__BookedList != null)) {
                    __BookedList._DeserializeFixParents(this);
                }
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute("SessionHolderList")]
        [System.Xml.Serialization.XmlArrayItemAttribute("SessionHolder", IsNullable=false)]
        public BookedPatientsSessionHolder[] _SessionHolderList {
            get {
                return BookedPatientsSessionHolderCollection.ToArray(__SessionHolderList);
            }
            set {
                __SessionHolderList = BookedPatientsSessionHolderCollection.FromArray(value);
                if ((__SessionHolderList != null)) {
                    __SessionHolderList._DeserializeFixParents(this);
                }
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public BookedPatientsSessionHolderCollection SessionHolderList {
            get {
                if ((__SessionHolderList == null)) {
                    __SessionHolderList = new BookedPatientsSessionHolderCollection(this);
                }
                return __SessionHolderList;
            }
            set {
                __SessionHolderList = value;
                if ((__SessionHolderList != null)) {
                    __SessionHolderList._DeserializeFixParents(this);
                }
            }
        }
        
        public string Time {
            get {
                if ((base._AltatecOpts.Filters.GetFilter == null)) {
                    return __Time;
                }
                else {
                    return ((string)(base._AltatecOpts.Filters.GetFilter(this, "Time", __Time)));
                }
            }
            set {
                object as_1 = base.SetFilter(value, "Time");
                if ((as_1 != null)) {
                    __Time = ((string)(as_1));
                }
            }
        }

        public virtual string Xml {
            get {
                return Altatec.MessageFramework.Xml.EmfXMLSerializer.ToXml(this, GetType());
            }
        }
        
        public static BookedPatientsV2 FromXml(string Xml) {
            BookedPatientsV2 as_1 = ((BookedPatientsV2)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(BookedPatientsV2))));
            as_1._DeserializeFixParents(null);
            return as_1;
        }
        
        public static BookedPatientsV2 FromXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            BookedPatientsV2 as_1 = ((BookedPatientsV2)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(BookedPatientsV2))));
            as_1._AltatecOpts = xmlOptions;
            as_1._DeserializeFixParents(null);
            return as_1;
        }
        
        public static BookedPatientsV2 FromLegacyXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            BookedPatientsV2 as_1 = new BookedPatientsV2(xmlOptions);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, as_1);
            return as_1;
        }
        
        public static BookedPatientsV2 FromLegacyXml(string Xml) {
            BookedPatientsV2 as_1 = new BookedPatientsV2(true, false);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, as_1);
            return as_1;
        }
        
        public override void InitAttrs() {
            base.InitAttrs();
        }
        
        public override void ClearAttributes() {
            base.ClearAttributes();
        }

        public BookedPatientsV2(Altatec.MessageFramework.Xml.IEmfXML parentObj) : 
                base(parentObj) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public BookedPatientsV2(Altatec.MessageFramework.Xml.EmfXmlOptions opts) : 
                base(opts) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public BookedPatientsV2() : 
                base(null) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public BookedPatientsV2(bool DefaultCreate, bool DefaultAttributes) : 
                base(null) {
            this._AltatecOpts.DefaultCreate = DefaultCreate;
            this._AltatecOpts.DefaultAttributes = DefaultAttributes;
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public override void _DeserializeFixParents(Altatec.MessageFramework.Xml.IEmfXML parentObj) {
            base._DeserializeFixParents(parentObj);
            if ((__BookedList != null)) {
                __BookedList._DeserializeFixParents(this);
            }
            if ((__SessionHolderList != null)) {
                __SessionHolderList._DeserializeFixParents(this);
            }
            if ((base._AltatecOpts.Filters.SetFilter != null)) {
                this.Time = __Time;
            }
        }
        
        public bool BookedList_IsDefined {
            get {
                if ((__BookedList == null)) {
                    return false;
                }
                else {
                    if ((__BookedList != null)) {
                        return __BookedList._IsDefined();
                    }
                    else {
                        return true;
                    }
                }
            }
        }
        
        public bool Time_IsDefined {
            get {
                return (__Time != null);
            }
        }
        
        public bool SessionHolderList_IsDefined {
            get {
                if ((__SessionHolderList == null)) {
                    return false;
                }
                else {
                    if ((__SessionHolderList != null)) {
                        return __SessionHolderList._IsDefined();
                    }
                    else {
                        return true;
                    }
                }
            }
        }
        
        public string TargetNamespace() {
            return "http://www.altatec.com/emisopen/MedicalRecord";
        }
        
        public System.Xml.Serialization.XmlSerializerNamespaces GetNamespaces() {
            XmlSerializerNamespaces result = new XmlSerializerNamespaces();
            result.Add("", "http://www.altatec.com/emisopen/MedicalRecord");
            result.Add("xs", "http://www.w3.org/2001/XMLSchema");
            result.Add("xsi", "http://www.w3.org/2001/XMLSchema-instance");
            return result;
        }
        
        public string RootElementName {
            get {
                return "BookedPatientsV2";
            }
        }
        
        public string _xmlRootXSD {
            get {
                return XsdName;
            }
        }
            
        public bool Validate(out string error) {
            Altatec.MessageFramework.Xml.EmfXmlValidation validator = new Altatec.MessageFramework.Xml.EmfXmlValidation();
            return validator.Validate(RootXML(), XsdName, typeof(BookedPatientsV2), out error);
        }
        
        public static bool Validate(string xml, out string error) {
            Altatec.MessageFramework.Xml.EmfXmlValidation validator = new Altatec.MessageFramework.Xml.EmfXmlValidation();
            return validator.Validate(xml, XsdName, typeof(BookedPatientsV2), out error);
        }
        
        public string RootXML() {
            return Xml;
        }
        
        public string _NameMangled(string elementName) {
            if ((elementName == "Booked")) {
                return "BookedList";
            }
            else {
                if ((elementName == "SessionHolder")) {
                    return "SessionHolderList";
                }
                else {
                    return null;
                }
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
    public class BookedPatientsBookedAppointment : Altatec.MessageFramework.Xml.EmfXmlBaseType, Altatec.MessageFramework.Xml.IEmfXMLNameManglerHandler {
        private IdentType __ID;
        
        private string __AppointmentSite;
        
        private string __AppointmentName;
        
        private string __Date;
        
        private string __Time;
        
        private IdentType __SessionHolder;
        
        private IdentTypeCollection __SessionUsersList;
        
        private IdentTypeCollection __SessionLocationsList;
        
        private long __SessionId;
        
        [System.Xml.Serialization.XmlElementAttribute("ID", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public IdentType ID {
            get {
                if (base._AltatecOpts.DefaultCreate) {
                    if ((__ID == null)) {
                        __ID = new IdentType(this);
                    }
                }
                return __ID;
            }
            set {
                __ID = value;
                if ((__ID != null)) {
                    __ID._DeserializeFixParents(this);
                }
            }
        }
        
        public string AppointmentSite {
            get {
                if ((base._AltatecOpts.Filters.GetFilter == null)) {
                    return __AppointmentSite;
                }
                else {
                    return ((string)(base._AltatecOpts.Filters.GetFilter(this, "AppointmentSite", __AppointmentSite)));
                }
            }
            set {
                object as_1 = base.SetFilter(value, "AppointmentSite");
                if ((as_1 != null)) {
                    __AppointmentSite = ((string)(as_1));
                }
            }
        }
        
        public string AppointmentName {
            get {
                if ((base._AltatecOpts.Filters.GetFilter == null)) {
                    return __AppointmentName;
                }
                else {
                    return ((string)(base._AltatecOpts.Filters.GetFilter(this, "AppointmentName", __AppointmentName)));
                }
            }
            set {
                object as_1 = base.SetFilter(value, "AppointmentName");
                if ((as_1 != null)) {
                    __AppointmentName = ((string)(as_1));
                }
            }
        }
        
        public string Date {
            get {
                if ((base._AltatecOpts.Filters.GetFilter == null)) {
                    return __Date;
                }
                else {
                    return ((string)(base._AltatecOpts.Filters.GetFilter(this, "Date", __Date)));
                }
            }
            set {
                object as_1 = base.SetFilter(value, "Date");
                if ((as_1 != null)) {
                    __Date = ((string)(as_1));
                }
            }
        }
        
        public string Time {
            get {
                if ((base._AltatecOpts.Filters.GetFilter == null)) {
                    return __Time;
                }
                else {
                    return ((string)(base._AltatecOpts.Filters.GetFilter(this, "Time", __Time)));
                }
            }
            set {
                object as_1 = base.SetFilter(value, "Time");
                if ((as_1 != null)) {
                    __Time = ((string)(as_1));
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("SessionHolder", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public IdentType SessionHolder {
            get {
                if (base._AltatecOpts.DefaultCreate) {
                    if ((__SessionHolder == null)) {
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
        
        [System.Xml.Serialization.XmlArrayAttribute("SessionUsersList")]
        [System.Xml.Serialization.XmlArrayItemAttribute("SessionUser", IsNullable=false)]
        public IdentType[] _SessionUsersList {
            get {
                return IdentTypeCollection.ToArray(__SessionUsersList);
            }
            set {
                __SessionUsersList = IdentTypeCollection.FromArray(value);
                if ((__SessionUsersList != null)) {
                    __SessionUsersList._DeserializeFixParents(this);
                }
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public IdentTypeCollection SessionUsersList {
            get {
                if ((__SessionUsersList == null)) {
                    __SessionUsersList = new IdentTypeCollection(this);
                }
                return __SessionUsersList;
            }
            set {
                __SessionUsersList = value;
                if ((__SessionUsersList != null)) {
                    __SessionUsersList._DeserializeFixParents(this);
                }
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute("SessionLocationsList")]
        [System.Xml.Serialization.XmlArrayItemAttribute("SessionLocation", IsNullable=false)]
        public IdentType[] _SessionLocationsList {
            get {
                return IdentTypeCollection.ToArray(__SessionLocationsList);
            }
            set {
                __SessionLocationsList = IdentTypeCollection.FromArray(value);
                if ((__SessionLocationsList != null)) {
                    __SessionLocationsList._DeserializeFixParents(this);
                }
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public IdentTypeCollection SessionLocationsList {
            get {
                if ((__SessionLocationsList == null)) {
                    __SessionLocationsList = new IdentTypeCollection(this);
                }
                return __SessionLocationsList;
            }
            set {
                __SessionLocationsList = value;
                if ((__SessionLocationsList != null)) {
                    __SessionLocationsList._DeserializeFixParents(this);
                }
            }
        }
        
        public long SessionId {
            get {
                if ((base._AltatecOpts.Filters.GetFilter == null)) {
                    return __SessionId;
                }
                else {
                    return ((long)(base._AltatecOpts.Filters.GetFilter(this, "SessionId", __SessionId)));
                }
            }
            set {
                object as_1 = base.SetFilter(value, "SessionId");
                if ((as_1 != null)) {
                    __SessionId = ((long)(as_1));
                }
            }
        }

        public virtual string Xml {
            get {
                return Altatec.MessageFramework.Xml.EmfXMLSerializer.ToXml(this, GetType());
            }
        }
        
        public static BookedPatientsBookedAppointment FromXml(string Xml) {
            BookedPatientsBookedAppointment as_1 = ((BookedPatientsBookedAppointment)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(BookedPatientsBookedAppointment))));
            as_1._DeserializeFixParents(null);
            return as_1;
        }
        
        public static BookedPatientsBookedAppointment FromXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            BookedPatientsBookedAppointment as_1 = ((BookedPatientsBookedAppointment)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(BookedPatientsBookedAppointment))));
            as_1._AltatecOpts = xmlOptions;
            as_1._DeserializeFixParents(null);
            return as_1;
        }
        
        public static BookedPatientsBookedAppointment FromLegacyXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            BookedPatientsBookedAppointment as_1 = new BookedPatientsBookedAppointment(xmlOptions);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, as_1);
            return as_1;
        }
        
        public static BookedPatientsBookedAppointment FromLegacyXml(string Xml) {
            BookedPatientsBookedAppointment as_1 = new BookedPatientsBookedAppointment(true, false);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, as_1);
            return as_1;
        }
        
        public override void InitAttrs() {
            base.InitAttrs();
        }
        
        public override void ClearAttributes() {
            base.ClearAttributes();
        }

        public BookedPatientsBookedAppointment(Altatec.MessageFramework.Xml.IEmfXML parentObj) : 
                base(parentObj) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public BookedPatientsBookedAppointment(Altatec.MessageFramework.Xml.EmfXmlOptions opts) : 
                base(opts) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public BookedPatientsBookedAppointment() : 
                base(null) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public BookedPatientsBookedAppointment(bool DefaultCreate, bool DefaultAttributes) : 
                base(null) {
            this._AltatecOpts.DefaultCreate = DefaultCreate;
            this._AltatecOpts.DefaultAttributes = DefaultAttributes;
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public override void _DeserializeFixParents(Altatec.MessageFramework.Xml.IEmfXML parentObj) {
            base._DeserializeFixParents(parentObj);
            if ((__ID != null)) {
                __ID._DeserializeFixParents(this);
            }
            if ((__SessionLocationsList != null)) {
                __SessionLocationsList._DeserializeFixParents(this);
            }
            if ((__SessionHolder != null)) {
                __SessionHolder._DeserializeFixParents(this);
            }
            if ((__SessionUsersList != null)) {
                __SessionUsersList._DeserializeFixParents(this);
            }
            if ((base._AltatecOpts.Filters.SetFilter != null)) {
                this.Time = __Time;
                this.AppointmentName = __AppointmentName;
                this.SessionId = __SessionId;
                this.Date = __Date;
                this.AppointmentSite = __AppointmentSite;
            }
        }
        
        public bool SessionLocationsList_IsDefined {
            get {
                if ((__SessionLocationsList == null)) {
                    return false;
                }
                else {
                    if ((__SessionLocationsList != null)) {
                        return __SessionLocationsList._IsDefined();
                    }
                    else {
                        return true;
                    }
                }
            }
        }
        
        public bool Time_IsDefined {
            get {
                return (__Time != null);
            }
        }
        
        public bool AppointmentName_IsDefined {
            get {
                return (__AppointmentName != null);
            }
        }
        
        public bool SessionUsersList_IsDefined {
            get {
                if ((__SessionUsersList == null)) {
                    return false;
                }
                else {
                    if ((__SessionUsersList != null)) {
                        return __SessionUsersList._IsDefined();
                    }
                    else {
                        return true;
                    }
                }
            }
        }
        
        public bool Date_IsDefined {
            get {
                return (__Date != null);
            }
        }
        
        public bool AppointmentSite_IsDefined {
            get {
                return (__AppointmentSite != null);
            }
        }
        
        public bool ID_IsDefined {
            get {
                if ((__ID == null)) {
                    return false;
                }
                else {
                    if ((__ID != null)) {
                        return __ID._IsDefined();
                    }
                    else {
                        return true;
                    }
                }
            }
        }
        
        public bool SessionHolder_IsDefined {
            get {
                if ((__SessionHolder == null)) {
                    return false;
                }
                else {
                    if ((__SessionHolder != null)) {
                        return __SessionHolder._IsDefined();
                    }
                    else {
                        return true;
                    }
                }
            }
        }
        
        public string _NameMangled(string elementName) {
            if ((elementName == "SessionLocation")) {
                return "SessionLocationsList";
            }
            else {
                if ((elementName == "SessionUser")) {
                    return "SessionUsersList";
                }
                else {
                    return null;
                }
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
    public class BookedPatientsV2SessionHolder : PersonType {
        private string __WaitingTime;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string WaitingTime {
            get {
                if ((base._AltatecOpts.Filters.GetFilter == null)) {
                    return __WaitingTime;
                }
                else {
                    return ((string)(base._AltatecOpts.Filters.GetFilter(this, "WaitingTime", __WaitingTime)));
                }
            }
            set {
                object as_1 = base.SetFilter(value, "WaitingTime");
                if ((as_1 != null)) {
                    __WaitingTime = ((string)(as_1));
                }
            }
        }

        public override string Xml {
            get {
                return Altatec.MessageFramework.Xml.EmfXMLSerializer.ToXml(this, GetType());
            }
        }
        
        public static BookedPatientsV2SessionHolder FromXml(string Xml) {
            BookedPatientsV2SessionHolder as_1 = ((BookedPatientsV2SessionHolder)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(BookedPatientsV2SessionHolder))));
            as_1._DeserializeFixParents(null);
            return as_1;
        }
        
        public static BookedPatientsV2SessionHolder FromXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            BookedPatientsV2SessionHolder as_1 = ((BookedPatientsV2SessionHolder)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(BookedPatientsV2SessionHolder))));
            as_1._AltatecOpts = xmlOptions;
            as_1._DeserializeFixParents(null);
            return as_1;
        }
        
        public static BookedPatientsV2SessionHolder FromLegacyXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            BookedPatientsV2SessionHolder as_1 = new BookedPatientsV2SessionHolder(xmlOptions);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, as_1);
            return as_1;
        }
        
        public static BookedPatientsV2SessionHolder FromLegacyXml(string Xml) {
            BookedPatientsV2SessionHolder as_1 = new BookedPatientsV2SessionHolder(true, false);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, as_1);
            return as_1;
        }
        
        public override void InitAttrs() {
            base.InitAttrs();
        }
        
        public override void ClearAttributes() {
            base.ClearAttributes();
        }

        public BookedPatientsV2SessionHolder(Altatec.MessageFramework.Xml.IEmfXML parentObj) : 
                base(parentObj) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public BookedPatientsV2SessionHolder(Altatec.MessageFramework.Xml.EmfXmlOptions opts) : 
                base(opts) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public BookedPatientsV2SessionHolder() : 
                base((Altatec.MessageFramework.Xml.IEmfXML)null) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public BookedPatientsV2SessionHolder(bool DefaultCreate, bool DefaultAttributes) : 
                base((Altatec.MessageFramework.Xml.IEmfXML)null) {
            this._AltatecOpts.DefaultCreate = DefaultCreate;
            this._AltatecOpts.DefaultAttributes = DefaultAttributes;
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public override void _DeserializeFixParents(Altatec.MessageFramework.Xml.IEmfXML parentObj) {
            base._DeserializeFixParents(parentObj);
            if ((base._AltatecOpts.Filters.SetFilter != null)) {
                this.WaitingTime = __WaitingTime;
            }
        }
        
        public bool WaitingTime_IsDefined {
            get {
                return (__WaitingTime != null);
            }
        }
    }
}
