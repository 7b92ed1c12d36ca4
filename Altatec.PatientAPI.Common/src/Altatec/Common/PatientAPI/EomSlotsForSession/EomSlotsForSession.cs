namespace Altatec.Common.PatientAPI.EomSlotsForSession {
    using System.Xml.Serialization;
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlRootAttribute("SlotList", Namespace="", IsNullable=false)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class SlotListStruct : Altatec.MessageFramework.Xml.EmfXmlBaseType, Altatec.MessageFramework.Xml.IEmfXMLRootElement, Altatec.MessageFramework.Xml.IEmfXML {
        
        private SlotStructCollection __Slot;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Slot")]
        public SlotStruct[] _Slot {
            get {
                return SlotStructCollection.ToArray(__Slot);
            }
            set {
                __Slot = SlotStructCollection.FromArray(value);
                if ((__Slot != null)) {
                    __Slot._DeserializeFixParents(this);
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public SlotStructCollection Slot {
            get {
                if ((__Slot == null)) {
                    __Slot = new SlotStructCollection(this);
                }
                return __Slot;
            }
            set {
                __Slot = value;
                if ((__Slot != null)) {
                    __Slot._DeserializeFixParents(this);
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
        public static SlotListStruct FromXml(string Xml) {
            SlotListStruct ret = ((SlotListStruct)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(SlotListStruct))));
            ret._DeserializeFixParents(null);
            return ret;
        }
        
        public static SlotListStruct FromXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            SlotListStruct ret = ((SlotListStruct)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(SlotListStruct))));
            ret._AltatecOpts = xmlOptions;
            ret._DeserializeFixParents(null);
            return ret;
        }
        
        public static SlotListStruct FromLegacyXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            SlotListStruct ret = new SlotListStruct(xmlOptions);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, ret);
            return ret;
        }
        
        public static SlotListStruct FromLegacyXml(string Xml) {
            SlotListStruct ret = new SlotListStruct(true, false);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, ret);
            return ret;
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
        public SlotListStruct(Altatec.MessageFramework.Xml.IEmfXML parentObj) : 
                base(parentObj) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public SlotListStruct(Altatec.MessageFramework.Xml.EmfXmlOptions opts) : 
                base(opts) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public SlotListStruct() : 
                base(null) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public SlotListStruct(bool DefaultCreate, bool DefaultAttributes) : 
                base(null) {
            _AltatecOpts.DefaultCreate = DefaultCreate;
            _AltatecOpts.DefaultAttributes = DefaultAttributes;
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        /// <remarks/>
        public override void _DeserializeFixParents(Altatec.MessageFramework.Xml.IEmfXML parentObj) {
            base._DeserializeFixParents(parentObj);
            if ((__Slot != null)) {
                __Slot._DeserializeFixParents(this);
            }
        }
        
        public bool Slot_IsDefined {
            get {
                if ((__Slot == null)) {
                    return false;
                }
                if ((__Slot != null)) {
                    return __Slot._IsDefined();
                }
                return true;
            }
        }
        
        /// <remarks/>
        public string TargetNamespace() {
            return "";
        }
        
        /// <remarks/>
        public System.Xml.Serialization.XmlSerializerNamespaces GetNamespaces() {
            System.Xml.Serialization.XmlSerializerNamespaces ret = new System.Xml.Serialization.XmlSerializerNamespaces();
            ret.Add("xs", "http://www.w3.org/2001/XMLSchema");
            ret.Add("xsi", "http://www.w3.org/2001/XMLSchema-instance");
            return ret;
        }
        
        /// <remarks/>
        public string RootElementName {
            get {
                return "SlotList";
            }
        }
        
        /// <remarks/>
        public string _xmlRootXSD {
            get {
                return "EomSlotsForSession.xsd";
            }
        }
        
        /// <remarks/>
        public bool Validate(out string error) {
            Altatec.MessageFramework.Xml.EmfXmlValidation validation = new Altatec.MessageFramework.Xml.EmfXmlValidation();
            return validation.Validate(Xml, this, System.Reflection.Assembly.GetExecutingAssembly(), out error);
        }
        
        public static bool Validate(string xml, out string error) {
            Altatec.MessageFramework.Xml.EmfXmlValidation validation = new Altatec.MessageFramework.Xml.EmfXmlValidation();
            return validation.Validate(xml, "EomSlotsForSession.xsd", System.Reflection.Assembly.GetExecutingAssembly(), out error);
        }
        
        /// <remarks/>
        public string RootXML() {
            return this.Xml;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class PatientListStruct : Altatec.MessageFramework.Xml.EmfXmlBaseType {
        
        private PatientStruct __Patient;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Patient")]
        public PatientStruct Patient {
            get {
                if ((_AltatecOpts.DefaultCreate == true)) {
                    if ((__Patient == null)) {
                        __Patient = new PatientStruct(this);
                    }
                }
                return __Patient;
            }
            set {
                __Patient = value;
                if ((__Patient != null)) {
                    __Patient._DeserializeFixParents(this);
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
        public static PatientListStruct FromXml(string Xml) {
            PatientListStruct ret = ((PatientListStruct)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(PatientListStruct))));
            ret._DeserializeFixParents(null);
            return ret;
        }
        
        public static PatientListStruct FromXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            PatientListStruct ret = ((PatientListStruct)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(PatientListStruct))));
            ret._AltatecOpts = xmlOptions;
            ret._DeserializeFixParents(null);
            return ret;
        }
        
        public static PatientListStruct FromLegacyXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            PatientListStruct ret = new PatientListStruct(xmlOptions);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, ret);
            return ret;
        }
        
        public static PatientListStruct FromLegacyXml(string Xml) {
            PatientListStruct ret = new PatientListStruct(true, false);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, ret);
            return ret;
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
        public PatientListStruct(Altatec.MessageFramework.Xml.IEmfXML parentObj) : 
                base(parentObj) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public PatientListStruct(Altatec.MessageFramework.Xml.EmfXmlOptions opts) : 
                base(opts) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public PatientListStruct() : 
                base(null) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public PatientListStruct(bool DefaultCreate, bool DefaultAttributes) : 
                base(null) {
            _AltatecOpts.DefaultCreate = DefaultCreate;
            _AltatecOpts.DefaultAttributes = DefaultAttributes;
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        /// <remarks/>
        public override void _DeserializeFixParents(Altatec.MessageFramework.Xml.IEmfXML parentObj) {
            base._DeserializeFixParents(parentObj);
            if ((__Patient != null)) {
                __Patient._DeserializeFixParents(this);
            }
        }
        
        public bool Patient_IsDefined {
            get {
                if ((__Patient == null)) {
                    return false;
                }
                if ((__Patient != null)) {
                    return ((Altatec.MessageFramework.Xml.IEmfXML)(__Patient))._IsDefined();
                }
                return true;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class PatientStruct : Altatec.MessageFramework.Xml.EmfXmlBaseType {
        
        private int __DBID;
        
        private int __RefID;
        
        private string __Title;
        
        private string __FirstNames;
        
        private string __Surname;
        
        private string __FullName;
        
        /// <remarks/>
        public int DBID {
            get {
                if ((_AltatecOpts.Filters.GetFilter == null)) {
                    return __DBID;
                }
                else {
                    return ((int)(_AltatecOpts.Filters.GetFilter(this, "DBID", __DBID)));
                }
            }
            set {
                object ov = this.SetFilter(value, "DBID");
                if ((ov != null)) {
                    __DBID = ((int)(ov));
                }
            }
        }
        
        /// <remarks/>
        public int RefID {
            get {
                if ((_AltatecOpts.Filters.GetFilter == null)) {
                    return __RefID;
                }
                else {
                    return ((int)(_AltatecOpts.Filters.GetFilter(this, "RefID", __RefID)));
                }
            }
            set {
                object ov = this.SetFilter(value, "RefID");
                if ((ov != null)) {
                    __RefID = ((int)(ov));
                }
            }
        }
        
        /// <remarks/>
        public string Title {
            get {
                if ((_AltatecOpts.Filters.GetFilter == null)) {
                    return __Title;
                }
                else {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "Title", __Title)));
                }
            }
            set {
                object ov = this.SetFilter(value, "Title");
                if ((ov != null)) {
                    __Title = ((string)(ov));
                }
            }
        }
        
        /// <remarks/>
        public string FirstNames {
            get {
                if ((_AltatecOpts.Filters.GetFilter == null)) {
                    return __FirstNames;
                }
                else {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "FirstNames", __FirstNames)));
                }
            }
            set {
                object ov = this.SetFilter(value, "FirstNames");
                if ((ov != null)) {
                    __FirstNames = ((string)(ov));
                }
            }
        }
        
        /// <remarks/>
        public string Surname {
            get {
                if ((_AltatecOpts.Filters.GetFilter == null)) {
                    return __Surname;
                }
                else {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "Surname", __Surname)));
                }
            }
            set {
                object ov = this.SetFilter(value, "Surname");
                if ((ov != null)) {
                    __Surname = ((string)(ov));
                }
            }
        }
        
        /// <remarks/>
        public string FullName {
            get {
                if ((_AltatecOpts.Filters.GetFilter == null)) {
                    return __FullName;
                }
                else {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "FullName", __FullName)));
                }
            }
            set {
                object ov = this.SetFilter(value, "FullName");
                if ((ov != null)) {
                    __FullName = ((string)(ov));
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
        public static PatientStruct FromXml(string Xml) {
            PatientStruct ret = ((PatientStruct)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(PatientStruct))));
            ret._DeserializeFixParents(null);
            return ret;
        }
        
        public static PatientStruct FromXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            PatientStruct ret = ((PatientStruct)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(PatientStruct))));
            ret._AltatecOpts = xmlOptions;
            ret._DeserializeFixParents(null);
            return ret;
        }
        
        public static PatientStruct FromLegacyXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            PatientStruct ret = new PatientStruct(xmlOptions);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, ret);
            return ret;
        }
        
        public static PatientStruct FromLegacyXml(string Xml) {
            PatientStruct ret = new PatientStruct(true, false);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, ret);
            return ret;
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
        public PatientStruct(Altatec.MessageFramework.Xml.IEmfXML parentObj) : 
                base(parentObj) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public PatientStruct(Altatec.MessageFramework.Xml.EmfXmlOptions opts) : 
                base(opts) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public PatientStruct() : 
                base(null) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public PatientStruct(bool DefaultCreate, bool DefaultAttributes) : 
                base(null) {
            _AltatecOpts.DefaultCreate = DefaultCreate;
            _AltatecOpts.DefaultAttributes = DefaultAttributes;
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        /// <remarks/>
        public override void _DeserializeFixParents(Altatec.MessageFramework.Xml.IEmfXML parentObj) {
            base._DeserializeFixParents(parentObj);
            if ((_AltatecOpts.Filters.SetFilter != null)) {
                Title = __Title;
                FullName = __FullName;
                Surname = __Surname;
                FirstNames = __FirstNames;
                RefID = __RefID;
                DBID = __DBID;
            }
        }
        
        public bool Title_IsDefined {
            get {
                return !((__Title == null));
            }
        }
        
        public bool FullName_IsDefined {
            get {
                return !((__FullName == null));
            }
        }
        
        public bool Surname_IsDefined {
            get {
                return !((__Surname == null));
            }
        }
        
        public bool FirstNames_IsDefined {
            get {
                return !((__FirstNames == null));
            }
        }
    }
    
}
