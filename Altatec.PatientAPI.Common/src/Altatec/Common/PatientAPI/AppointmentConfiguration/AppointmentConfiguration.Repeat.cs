namespace Altatec.Common.PatientAPI.AppointmentConfiguration {
    using System.Xml.Serialization;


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
                return SiteStructCollection.ToArray(__SiteList);
            }
            set {
                __SiteList = SiteStructCollection.FromArray(value);
                if(__SiteList != null) {
                    __SiteList._DeserializeFixParents(this);
                }
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public SiteStructCollection SiteList {
            get {
                if((__SiteList == null)) {
                    __SiteList = new SiteStructCollection(this);
                }
                return __SiteList;
            }
            set {
                __SiteList = value;
                if(__SiteList != null) {
                    __SiteList._DeserializeFixParents(this);
                }
            }
        }

        [System.Xml.Serialization.XmlArrayAttribute("HolderList")]
        [System.Xml.Serialization.XmlArrayItemAttribute("Holder", IsNullable=false)]
        public HolderStruct[] _HolderList {
            get {
                return HolderStructCollection.ToArray(__HolderList);
            }
            set {
                __HolderList = HolderStructCollection.FromArray(value);
                if(__HolderList != null) {
                    __HolderList._DeserializeFixParents(this);
                }
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public HolderStructCollection HolderList {
            get {
                if((__HolderList == null)) {
                    __HolderList = new HolderStructCollection(this);
                }
                return __HolderList;
            }
            set {
                __HolderList = value;
                if(__HolderList != null) {
                    __HolderList._DeserializeFixParents(this);
                }
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute("ScheduleList")]
        [System.Xml.Serialization.XmlArrayItemAttribute("Schedule", IsNullable=false)]
        public ScheduleStruct[] _ScheduleList {
            get {
                return ScheduleStructCollection.ToArray(__ScheduleList);
            }
            set {
                __ScheduleList = ScheduleStructCollection.FromArray(value);
                if(__ScheduleList != null) {
                    __ScheduleList._DeserializeFixParents(this);
                }
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ScheduleStructCollection ScheduleList {
            get {
                if((__ScheduleList == null)) {
                    __ScheduleList = new ScheduleStructCollection(this);
                }
                return __ScheduleList;
            }
            set {
                __ScheduleList = value;
                if(__ScheduleList != null) {
                    __ScheduleList._DeserializeFixParents(this);
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("HolidayList", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public HolidaysStruct HolidayList {
            get {
                if((this._AltatecOpts.DefaultCreate)) {
                    if((this.__HolidayList == null)) {
                        this.__HolidayList = new HolidaysStruct(this);
                    }
                }
                return this.__HolidayList;
            }
            set {
                this.__HolidayList = value;
                if((this.__HolidayList != null)) {
                    this.__HolidayList._DeserializeFixParents(this);
                }
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute("SlotTypeList")]
        [System.Xml.Serialization.XmlArrayItemAttribute("SlotType", IsNullable=false)]
        public TypeStruct[] _SlotTypeList {
            get {
                return TypeStructCollection.ToArray(__SlotTypeList);
            }
            set {
                __SlotTypeList = TypeStructCollection.FromArray(value);
            	if(__SlotTypeList != null) {
            		__SlotTypeList._DeserializeFixParents(this);
            	}
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public TypeStructCollection SlotTypeList {
            get {
                if((__SlotTypeList == null)) {
                    __SlotTypeList = new TypeStructCollection(this);
                }
                return __SlotTypeList;
            }
            set {
            	__SlotTypeList = value;
            	if(__SlotTypeList != null) {
            		__SlotTypeList._DeserializeFixParents(this);
            	}
            }
        }
        
        public virtual string Xml {
            get {
                return Altatec.MessageFramework.Xml.EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }
        
        public static AppointmentConfiguration FromXml(string Xml) {
            AppointmentConfiguration p = ((AppointmentConfiguration)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(AppointmentConfiguration))));
        	p._DeserializeFixParents(null);
        	return p;
        }
        
        public static AppointmentConfiguration FromXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            AppointmentConfiguration p = ((AppointmentConfiguration)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(AppointmentConfiguration))));
            p._AltatecOpts = xmlOptions;
        	p._DeserializeFixParents(null);
        	return p;
        }
        
        public static AppointmentConfiguration FromLegacyXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            AppointmentConfiguration p = new AppointmentConfiguration(xmlOptions);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, p);
            return p;
        }
        
        public static AppointmentConfiguration FromLegacyXml(string Xml) {
            AppointmentConfiguration p = new AppointmentConfiguration(true, false);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, p);
            return p;
        }
        
        public override void InitAttrs() {
            base.InitAttrs();
        }
        
        public override void ClearAttributes() {
            base.ClearAttributes();
        }
        
        public AppointmentConfiguration(Altatec.MessageFramework.Xml.IEmfXML parentObj) : 
                base(parentObj) {
            ClearAttributes();
            InitAttrs();
        }
        
        public AppointmentConfiguration(Altatec.MessageFramework.Xml.EmfXmlOptions opts) : 
                base(opts) {
            ClearAttributes();
            InitAttrs();
        }
        
        public AppointmentConfiguration() : 
                base(null) {
            ClearAttributes();
            InitAttrs();
        }
        
        public AppointmentConfiguration(bool DefaultCreate, bool DefaultAttributes) : 
                base(null) {
            this._AltatecOpts.DefaultCreate = DefaultCreate;
            this._AltatecOpts.DefaultAttributes = DefaultAttributes;
            ClearAttributes();
            InitAttrs();
        }
        
        public override void _DeserializeFixParents(Altatec.MessageFramework.Xml.IEmfXML parentObj) {
            base._DeserializeFixParents(parentObj);
            if((this.__HolidayList != null)) {
            	this.__HolidayList._DeserializeFixParents(this);
            }
            if((this.__SiteList != null)) {
            	this.__SiteList._DeserializeFixParents(this);
            }
            if((this.__SlotTypeList != null)) {
            	this.__SlotTypeList._DeserializeFixParents(this);
            }
            if((this.__ScheduleList != null)) {
            	this.__ScheduleList._DeserializeFixParents(this);
            }
            if((this.__HolderList != null)) {
                this.__HolderList._DeserializeFixParents(this);
            }
        }

        public bool SiteList_IsDefined {
            get {
                if((this.__SiteList == null)) {
                    return false;
                }
                else {
                    if((this.__SiteList != null)) {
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
                if((this.__SlotTypeList == null)) {
                    return false;
                }
                else {
                    if((this.__SlotTypeList != null)) {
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
                if((this.__HolidayList == null)) {
                    return false;
                }
                else {
                    if((this.__HolidayList != null)) {
                        return ((Altatec.MessageFramework.Xml.IEmfXML)this.__HolidayList)._IsDefined();
                    }
                    else {
                        return true;
                    }
                }
            }
        }
        
        public bool ScheduleList_IsDefined {
            get {
                if((this.__ScheduleList == null)) {
                    return false;
                }
                else {
                    if((this.__ScheduleList != null)) {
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
                if((this.__HolderList == null)) {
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
            Altatec.MessageFramework.Xml.EmfXmlValidation validation = new Altatec.MessageFramework.Xml.EmfXmlValidation();
            return validation.Validate(this.Xml, this, System.Reflection.Assembly.GetExecutingAssembly(), out error);
        }
        
        public static bool Validate(string xml, out string error) {
            Altatec.MessageFramework.Xml.EmfXmlValidation v = new Altatec.MessageFramework.Xml.EmfXmlValidation();
            return v.Validate(xml, "EomAppointmentConfiguration.xsd", System.Reflection.Assembly.GetExecutingAssembly(), out error);
        }
        
        public string RootXML() {
            return Xml;
        }
        
        public string _NameMangled(string elementName) {
            if((elementName == "Schedule")) {
                return "ScheduleList";
            }
            if((elementName == "SlotType")) {
                return "SlotTypeList";
            }
            if((elementName == "Site")) {
                return "SiteList";
            }
            if ((elementName == "Holder")) {
                return "HolderList";
            }
            return null;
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
                if((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__DBID;
                }
                else {
                    return ((int)(this._AltatecOpts.Filters.GetFilter(this, "DBID", this.__DBID)));
                }
            }
            set {
                object f = this.SetFilter(value, "DBID");
                if((f != null)) {
                    this.__DBID = ((int)(f));
                }
            }
        }
        
        public int RefID {
            get {
                if((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__RefID;
                }
                else {
                    return ((int)(this._AltatecOpts.Filters.GetFilter(this, "RefID", this.__RefID)));
                }
            }
            set {
                object f = this.SetFilter(value, "RefID");
                if((f != null)) {
                    this.__RefID = ((int)(f));
                }
            }
        }
        
        public string Name {
            get {
                if((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__Name;
                }
                else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "Name", this.__Name)));
                }
            }
            set {
                object f = this.SetFilter(value, "Name");
                if((f != null)) {
                    this.__Name = ((string)(f));
                }
            }
        }

        public virtual string Xml {
            get {
                return Altatec.MessageFramework.Xml.EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }
        
        public static SiteStruct FromXml(string Xml) {
            SiteStruct p = ((SiteStruct)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(SiteStruct))));
        	p._DeserializeFixParents(null);
        	return p;
        }
        
        public static SiteStruct FromXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            SiteStruct p = ((SiteStruct)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(SiteStruct))));
            p._AltatecOpts = xmlOptions;
        	p._DeserializeFixParents(null);
        	return p;
        }
        
        public static SiteStruct FromLegacyXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            SiteStruct p = new SiteStruct(xmlOptions);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, p);
            return p;
        }
        
        public static SiteStruct FromLegacyXml(string Xml) {
            SiteStruct p = new SiteStruct(true, false);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, p);
            return p;
        }
        
        public override void InitAttrs() {
            base.InitAttrs();
        }
        
        public override void ClearAttributes() {
            base.ClearAttributes();
        }
        
        public SiteStruct(Altatec.MessageFramework.Xml.IEmfXML parentObj) : 
                base(parentObj) {
            ClearAttributes();
            InitAttrs();
        }
        
        public SiteStruct(Altatec.MessageFramework.Xml.EmfXmlOptions opts) : 
                base(opts) {
            ClearAttributes();
            InitAttrs();
        }
        
        public SiteStruct() : 
                base(null) {
            ClearAttributes();
            InitAttrs();
        }
        
        public SiteStruct(bool DefaultCreate, bool DefaultAttributes) : 
                base(null) {
            this._AltatecOpts.DefaultCreate = DefaultCreate;
            this._AltatecOpts.DefaultAttributes = DefaultAttributes;
            ClearAttributes();
            InitAttrs();
        }
        
        public override void _DeserializeFixParents(Altatec.MessageFramework.Xml.IEmfXML parentObj) {
            base._DeserializeFixParents(parentObj);
            if((this._AltatecOpts.Filters.SetFilter != null)) {
                this.Name = this.__Name;
                this.RefID = this.__RefID;
                this.DBID = this.__DBID;
            }
        }

		public bool Name_IsDefined {
            get {
                return (this.__Name != null);
            }
        }
    }
}
