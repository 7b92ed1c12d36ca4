namespace Altatec.Common.PatientAPI.AppointmentConfiguration {
    using System.Xml.Serialization;
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.ComponentModel;
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public class AppointmentConfiguration : Altatec.MessageFramework.Xml.EmfXmlBaseType, Altatec.MessageFramework.Xml.IEmfXMLRootElement, Altatec.MessageFramework.Xml.IEmfXML, Altatec.MessageFramework.Xml.IEmfXMLNameManglerHandler {
        
        private SiteStructCollection __SiteList;
        
        private HolderStructCollection __HolderList;
        
        private ScheduleStructCollection __ScheduleList;
        
        private HolidaysStruct __HolidayList;
        
        private TypeStructCollection __SlotTypeList;
        
        [System.Xml.Serialization.XmlArrayAttribute("SiteList")]
        [System.Xml.Serialization.XmlArrayItemAttribute("Site", IsNullable=false)]
        public SiteStruct[] _SiteList {
            get {
                return SiteStructCollection.ToArray(this.__SiteList);
            }
            set {
                this.__SiteList = SiteStructCollection.FromArray(value);
                if ((this.__SiteList != null)) {
                    this.__SiteList._DeserializeFixParents(this);
                }
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public SiteStructCollection SiteList {
            get {
                if ((this.__SiteList == null)) {
                    this.__SiteList = new SiteStructCollection(this);
                }
                return this.__SiteList;
            }
            set {
                this.__SiteList = value;
                if ((this.__SiteList != null)) {
                    this.__SiteList._DeserializeFixParents(this);
                }
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute("HolderList")]
        [System.Xml.Serialization.XmlArrayItemAttribute("Holder", IsNullable=false)]
        public HolderStruct[] _HolderList {
            get {
                return HolderStructCollection.ToArray(this.__HolderList);
            }
            set {
                this.__HolderList = HolderStructCollection.FromArray(value);
                if ((this.__HolderList != null)) {
                    this.__HolderList._DeserializeFixParents(this);
                }
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public HolderStructCollection HolderList {
            get {
                if ((this.__HolderList == null)) {
                    this.__HolderList = new HolderStructCollection(this);
                }
                return this.__HolderList;
            }
            set {
                this.__HolderList = value;
                if ((this.__HolderList != null)) {
                    this.__HolderList._DeserializeFixParents(this);
                }
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute("ScheduleList")]
        [System.Xml.Serialization.XmlArrayItemAttribute("Schedule", IsNullable=false)]
        public ScheduleStruct[] _ScheduleList {
            get {
                return ScheduleStructCollection.ToArray(this.__ScheduleList);
            }
            set {
                this.__ScheduleList = ScheduleStructCollection.FromArray(value);
                if ((this.__ScheduleList != null)) {
                    this.__ScheduleList._DeserializeFixParents(this);
                }
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ScheduleStructCollection ScheduleList {
            get {
                if ((this.__ScheduleList == null)) {
                    this.__ScheduleList = new ScheduleStructCollection(this);
                }
                return this.__ScheduleList;
            }
            set {
                this.__ScheduleList = value;
                if ((this.__ScheduleList != null)) {
                    this.__ScheduleList._DeserializeFixParents(this);
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("HolidayList", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public HolidaysStruct HolidayList {
            get {
                if (this._AltatecOpts.DefaultCreate) {
                    if ((this.__HolidayList == null)) {
                        this.__HolidayList = new HolidaysStruct(this);
                    }
                }
                return this.__HolidayList;
            }
            set {
                this.__HolidayList = value;
                if ((this.__HolidayList != null)) {
                    this.__HolidayList._DeserializeFixParents(this);
                }
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute("SlotTypeList")]
        [System.Xml.Serialization.XmlArrayItemAttribute("SlotType", IsNullable=false)]
        public TypeStruct[] _SlotTypeList {
            get {
                return TypeStructCollection.ToArray(this.__SlotTypeList);
            }
            set {
                this.__SlotTypeList = TypeStructCollection.FromArray(value);
                if ((this.__SlotTypeList != null)) {
                    this.__SlotTypeList._DeserializeFixParents(this);
                }
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public TypeStructCollection SlotTypeList {
            get {
                if ((this.__SlotTypeList == null)) {
                    this.__SlotTypeList = new TypeStructCollection(this);
                }
                return this.__SlotTypeList;
            }
            set {
                this.__SlotTypeList = value;
                if ((this.__SlotTypeList != null)) {
                    this.__SlotTypeList._DeserializeFixParents(this);
                }
            }
        }

        public virtual string Xml {
            get {
                return Altatec.MessageFramework.Xml.EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }

        public static AppointmentConfiguration FromXml(string Xml) {
            AppointmentConfiguration _local = ((AppointmentConfiguration)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(AppointmentConfiguration))));
            _local._DeserializeFixParents(null);
            return _local;
        }

        public static AppointmentConfiguration FromXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            AppointmentConfiguration _local = ((AppointmentConfiguration)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(AppointmentConfiguration))));
            _local._AltatecOpts = xmlOptions;
            _local._DeserializeFixParents(null);
            return _local;
        }

        public static AppointmentConfiguration FromLegacyXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            AppointmentConfiguration _local = new AppointmentConfiguration(xmlOptions);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, _local);
            return _local;
        }

        public static AppointmentConfiguration FromLegacyXml(string Xml) {
            AppointmentConfiguration _local = new AppointmentConfiguration(true, false);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, _local);
            return _local;
        }

        public override void InitAttrs() {
            base.InitAttrs();
        }

        public override void ClearAttributes() {
            base.ClearAttributes();
        }
        
        public AppointmentConfiguration(Altatec.MessageFramework.Xml.IEmfXML parentObj) : 
                base(parentObj) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public AppointmentConfiguration(Altatec.MessageFramework.Xml.EmfXmlOptions opts) : 
                base(opts) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public AppointmentConfiguration() : 
                base(null) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public AppointmentConfiguration(bool DefaultCreate, bool DefaultAttributes) : 
                base(null) {
            this._AltatecOpts.DefaultCreate = DefaultCreate;
            this._AltatecOpts.DefaultAttributes = DefaultAttributes;
            this.ClearAttributes();
            this.InitAttrs();
        }

        public override void _DeserializeFixParents(Altatec.MessageFramework.Xml.IEmfXML parentObj) {
            base._DeserializeFixParents(parentObj);
            if ((this.__HolidayList != null)) {
                this.__HolidayList._DeserializeFixParents(this);
            }
            if ((this.__SiteList != null)) {
                this.__SiteList._DeserializeFixParents(this);
            }
            if ((this.__SlotTypeList != null)) {
                this.__SlotTypeList._DeserializeFixParents(this);
            }
            if ((this.__ScheduleList != null)) {
                this.__ScheduleList._DeserializeFixParents(this);
            }
            if ((this.__HolderList != null)) {
                this.__HolderList._DeserializeFixParents(this);
            }
        }
        
        public bool SiteList_IsDefined {
            get {
                if ((this.__SiteList == null)) {
                    return false;
                }
                else {
                    if ((this.__SiteList != null)) {
                        return this.__SiteList._IsDefined();
                    }
                    else {
                        return true;
                    }
                }
            }
        }
        
        public bool SlotTypeList_IsDefined {
            get {
                if ((this.__SlotTypeList == null)) {
                    return false;
                }
                else {
                    if ((this.__SlotTypeList != null)) {
                        return this.__SlotTypeList._IsDefined();
                    }
                    else {
                        return true;
                    }
                }
            }
        }
        
        public bool HolidayList_IsDefined {
            get {
                if ((this.__HolidayList == null)) {
                    return false;
                }
                else {
                    if ((this.__HolidayList != null)) {
                        return this.__HolidayList._IsDefined();
                    }
                    else {
                        return true;
                    }
                }
            }
        }
        
        public bool ScheduleList_IsDefined {
            get {
                if ((this.__ScheduleList == null)) {
                    return false;
                }
                else {
                    if ((this.__ScheduleList != null)) {
                        return this.__ScheduleList._IsDefined();
                    }
                    else {
                        return true;
                    }
                }
            }
        }
        
        public bool HolderList_IsDefined {
            get {
                if ((this.__HolderList == null)) {
                    return false;
                }
                else {
                    if ((this.__HolderList != null)) {
                        return this.__HolderList._IsDefined();
                    }
                    else {
                        return true;
                    }
                }
            }
        }
        
        public string TargetNamespace() {
            return "";
        }
        
        public System.Xml.Serialization.XmlSerializerNamespaces GetNamespaces() {
            System.Xml.Serialization.XmlSerializerNamespaces ns = new System.Xml.Serialization.XmlSerializerNamespaces();
            ns.Add("xs", "http://www.w3.org/2001/XMLSchema");
            ns.Add("xsi", "http://www.w3.org/2001/XMLSchema-instance");
            return ns;
        }
        
        public string RootElementName {
            get {
                return "AppointmentConfiguration";
            }
        }
        
        public string _xmlRootXSD {
            get {
                return "EomAppointmentConfiguration.xsd";
            }
        }
        
        public bool Validate(out string error) {
            Altatec.MessageFramework.Xml.EmfXmlValidation val = new Altatec.MessageFramework.Xml.EmfXmlValidation();
            return val.Validate(this.Xml, this, System.Reflection.Assembly.GetExecutingAssembly(), out error);
        }

        public static bool Validate(string xml, out string error) {
            Altatec.MessageFramework.Xml.EmfXmlValidation val = new Altatec.MessageFramework.Xml.EmfXmlValidation();
            return val.Validate(xml, "EomAppointmentConfiguration.xsd", System.Reflection.Assembly.GetExecutingAssembly(), out error);
        }
        
        public string RootXML() {
            return Xml;
        }
        
        public string _NameMangled(string elementName) {
            if ((elementName == "Schedule")) {
                return "ScheduleList";
            }
            else {
                if ((elementName == "SlotType")) {
                    return "SlotTypeList";
                }
                else {
                    if ((elementName == "Site")) {
                        return "SiteList";
                    }
                    else {
                        if ((elementName == "Holder")) {
                            return "HolderList";
                        }
                        else {
                            return null;
                        }
                    }
                }
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class SiteStruct : Altatec.MessageFramework.Xml.EmfXmlBaseType {
        
        private int __DBID;
        
        private int __RefID;
        
        private string __Name;

        public int DBID {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__DBID;
                }
                else {
                    return ((int)(this._AltatecOpts.Filters.GetFilter(this, "DBID", this.__DBID)));
                }
            }
            set {
                object obj1 = this.SetFilter(value, "DBID");
                if ((obj1 != null)) {
                    this.__DBID = ((int)(obj1));
                }
            }
        }
        
        public int RefID {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__RefID;
                }
                else {
                    return ((int)(this._AltatecOpts.Filters.GetFilter(this, "RefID", this.__RefID)));
                }
            }
            set {
                object obj1 = this.SetFilter(value, "RefID");
                if ((obj1 != null)) {
                    this.__RefID = ((int)(obj1));
                }
            }
        }
        
        public string Name {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__Name;
                }
                else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "Name", this.__Name)));
                }
            }
            set {
                object obj1 = this.SetFilter(value, "Name");
                if ((obj1 != null)) {
                    this.__Name = ((string)(obj1));
                }
            }
        }

        public virtual string Xml {
            get {
                return Altatec.MessageFramework.Xml.EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }

        public static SiteStruct FromXml(string Xml) {
            SiteStruct _local = ((SiteStruct)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(SiteStruct))));
            _local._DeserializeFixParents(null);
            return _local;
        }

        public static SiteStruct FromXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            SiteStruct _local = ((SiteStruct)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(SiteStruct))));
            _local._AltatecOpts = xmlOptions;
            _local._DeserializeFixParents(null);
            return _local;
        }

        public static SiteStruct FromLegacyXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            SiteStruct _local = new SiteStruct(xmlOptions);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, _local);
            return _local;
        }

        public static SiteStruct FromLegacyXml(string Xml) {
            SiteStruct _local = new SiteStruct(true, false);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, _local);
            return _local;
        }

        public override void InitAttrs() {
            base.InitAttrs();
        }

        public override void ClearAttributes() {
            base.ClearAttributes();
        }
        
        public SiteStruct(Altatec.MessageFramework.Xml.IEmfXML parentObj) : 
                base(parentObj) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public SiteStruct(Altatec.MessageFramework.Xml.EmfXmlOptions opts) : 
                base(opts) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public SiteStruct() : 
                base(null) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public SiteStruct(bool DefaultCreate, bool DefaultAttributes) : 
                base(null) {
            this._AltatecOpts.DefaultCreate = DefaultCreate;
            this._AltatecOpts.DefaultAttributes = DefaultAttributes;
            this.ClearAttributes();
            this.InitAttrs();
        }

        public override void _DeserializeFixParents(Altatec.MessageFramework.Xml.IEmfXML parentObj) {
            base._DeserializeFixParents(parentObj);
            if ((this._AltatecOpts.Filters.SetFilter != null)) {
                this.Name = this.__Name;
                this.RefID = this.__RefID;
                this.DBID = this.__DBID;
            }
        }
        
        public bool Name_IsDefined {
            get {
                return (this.__Name != default(string));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class HolderStruct : Altatec.MessageFramework.Xml.EmfXmlBaseType {
        
        private int __DBID;
        
        private int __RefID;
        
        private string __Title;
        
        private string __FirstNames;
        
        private string __Surname;

        public int DBID {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__DBID;
                }
                else {
                    return ((int)(this._AltatecOpts.Filters.GetFilter(this, "DBID", this.__DBID)));
                }
            }
            set {
                object obj1 = this.SetFilter(value, "DBID");
                if ((obj1 != null)) {
                    this.__DBID = ((int)(obj1));
                }
            }
        }
        
        public int RefID {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__RefID;
                }
                else {
                    return ((int)(this._AltatecOpts.Filters.GetFilter(this, "RefID", this.__RefID)));
                }
            }
            set {
                object obj1 = this.SetFilter(value, "RefID");
                if ((obj1 != null)) {
                    this.__RefID = ((int)(obj1));
                }
            }
        }
        
        public string Title {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__Title;
                }
                else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "Title", this.__Title)));
                }
            }
            set {
                object obj1 = this.SetFilter(value, "Title");
                if ((obj1 != null)) {
                    this.__Title = ((string)(obj1));
                }
            }
        }
        
        public string FirstNames {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__FirstNames;
                }
                else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "FirstNames", this.__FirstNames)));
                }
            }
            set {
                object obj1 = this.SetFilter(value, "FirstNames");
                if ((obj1 != null)) {
                    this.__FirstNames = ((string)(obj1));
                }
            }
        }
        
        public string Surname {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__Surname;
                }
                else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "Surname", this.__Surname)));
                }
            }
            set {
                object obj1 = this.SetFilter(value, "Surname");
                if ((obj1 != null)) {
                    this.__Surname = ((string)(obj1));
                }
            }
        }

        public virtual string Xml {
            get {
                return Altatec.MessageFramework.Xml.EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }

        public static HolderStruct FromXml(string Xml) {
            HolderStruct _local = ((HolderStruct)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(HolderStruct))));
            _local._DeserializeFixParents(null);
            return _local;
        }

        public static HolderStruct FromXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            HolderStruct _local = ((HolderStruct)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(HolderStruct))));
            _local._AltatecOpts = xmlOptions;
            _local._DeserializeFixParents(null);
            return _local;
        }

        public static HolderStruct FromLegacyXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            HolderStruct _local = new HolderStruct(xmlOptions);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, _local);
            return _local;
        }

        public static HolderStruct FromLegacyXml(string Xml) {
            HolderStruct _local = new HolderStruct(true, false);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, _local);
            return _local;
        }

        public override void InitAttrs() {
            base.InitAttrs();
        }

        public override void ClearAttributes() {
            base.ClearAttributes();
        }
        
        public HolderStruct(Altatec.MessageFramework.Xml.IEmfXML parentObj) : 
                base(parentObj) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public HolderStruct(Altatec.MessageFramework.Xml.EmfXmlOptions opts) : 
                base(opts) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public HolderStruct() : 
                base(null) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public HolderStruct(bool DefaultCreate, bool DefaultAttributes) : 
                base(null) {
            this._AltatecOpts.DefaultCreate = DefaultCreate;
            this._AltatecOpts.DefaultAttributes = DefaultAttributes;
            this.ClearAttributes();
            this.InitAttrs();
        }

        public override void _DeserializeFixParents(Altatec.MessageFramework.Xml.IEmfXML parentObj) {
            base._DeserializeFixParents(parentObj);
            if ((this._AltatecOpts.Filters.SetFilter != null)) {
                this.Title = this.__Title;
                this.Surname = this.__Surname;
                this.FirstNames = this.__FirstNames;
                this.RefID = this.__RefID;
                this.DBID = this.__DBID;
            }
        }
        
        public bool Title_IsDefined {
            get {
                return (this.__Title != default(string));
            }
        }
        
        public bool Surname_IsDefined {
            get {
                return (this.__Surname != default(string));
            }
        }
        
        public bool FirstNames_IsDefined {
            get {
                return (this.__FirstNames != default(string));
            }
        }
    }
}
