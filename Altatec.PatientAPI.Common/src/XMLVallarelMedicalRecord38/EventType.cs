namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38 {
    using System.Xml.Serialization;
    
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
    public class EventType : CodedItemBaseType, Altatec.MessageFramework.Xml.IEmfXMLNameManglerHandler {
        
        private string __GroupID;
        
        private sbyte __Episodicity;
        
        private bool __EpisodicitySpecified;
        
        private NumericValueType __NumericValue;
        
        private object __TextValue;
        
        private string __Abnormal;
        
        private string __GMS;
        
        private EventTypeEventType __EventType1;
        
        private bool __EventType1Specified;
        
        private string __TemplateID;
        
        private string __TemplateInstanceID;
        
        private string __TemplateComponentName;
        
        private string __QualifiedTerm;
        
        private string __QualifiedCode;

        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string GroupID {
            get {
                if((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__GroupID;
                }
                else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "GroupID", this.__GroupID)));
                }
            }
            set {
                object value2 = this.SetFilter(((object)(value)), "GroupID");
                if ((value2 != null)) {
                    this.__GroupID = ((string)(value2));
                }
            }
        }
        
        public sbyte Episodicity {
            get {
                if((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__Episodicity;
                }
                else {
                    return ((sbyte)(this._AltatecOpts.Filters.GetFilter(this, "Episodicity", this.__Episodicity)));
                }
            }
            set {
                object value2 = this.SetFilter(((object)(value)), "Episodicity");
                if ((value2 != null)) {
                    this.__Episodicity = ((sbyte)(value2));
                }
                this.EpisodicitySpecified = (value2 != null);
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EpisodicitySpecified {
            get {
                return this.__EpisodicitySpecified;
            }
            set {
                this.__EpisodicitySpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("NumericValue", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public NumericValueType NumericValue {
            get {
                if(this._AltatecOpts.DefaultCreate) {
                    if((this.__NumericValue == null)) {
                        this.__NumericValue = new NumericValueType(this);
                    }
                }
                return this.__NumericValue;
            }
            set {
                this.__NumericValue = value;
                if((this.__NumericValue != null)) {
                    this.__NumericValue._DeserializeFixParents(this);
                }
            }
        }
        
        public object TextValue {
            get {
                if((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__TextValue;
                }
                else {
                    return this._AltatecOpts.Filters.GetFilter(this, "TextValue", this.__TextValue);
                }
            }
            set {
                object value2 = this.SetFilter(value, "TextValue");
                if ((value2 != null)) {
                    this.__TextValue = value2;
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string Abnormal {
            get {
                if((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__Abnormal;
                }
                else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "Abnormal", this.__Abnormal)));
                }
            }
            set {
                object value2 = this.SetFilter(((object)(value)), "Abnormal");
                if ((value2 != null)) {
                    this.__Abnormal = ((string)(value2));
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string GMS {
            get {
                if((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__GMS;
                }
                else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "GMS", this.__GMS)));
                }
            }
            set {
                object value2 = this.SetFilter(((object)(value)), "GMS");
                if ((value2 != null)) {
                    this.__GMS = ((string)(value2));
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("EventType", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public EventTypeEventType EventType1 {
            get {
                if((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__EventType1;
                }
                else {
                    return ((EventTypeEventType)(this._AltatecOpts.Filters.GetFilter(this, "EventType", this.__EventType1)));
                }
            }
            set {
                object value2 = this.SetFilter(((object)(value)), "EventType");
                if ((value2 != null)) {
                    this.__EventType1 = ((EventTypeEventType)(value2));
                }
                this.EventType1Specified = (value2 != null);
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EventType1Specified {
            get {
                return this.__EventType1Specified;
            }
            set {
                this.__EventType1Specified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string TemplateID {
            get {
                if((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__TemplateID;
                }
                else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "TemplateID", this.__TemplateID)));
                }
            }
            set {
                object value2 = this.SetFilter(((object)(value)), "TemplateID");
                if ((value2 != null)) {
                    this.__TemplateID = ((string)(value2));
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string TemplateInstanceID {
            get {
                if((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__TemplateInstanceID;
                }
                else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "TemplateInstanceID", this.__TemplateInstanceID)));
                }
            }
            set {
                object value2 = this.SetFilter(((object)(value)), "TemplateInstanceID");
                if ((value2 != null)) {
                    this.__TemplateInstanceID = ((string)(value2));
                }
            }
        }
        
        public string TemplateComponentName {
            get {
                if((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__TemplateComponentName;
                }
                else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "TemplateComponentName", this.__TemplateComponentName)));
                }
            }
            set {
                object value2 = this.SetFilter(((object)(value)), "TemplateComponentName");
                if ((value2 != null)) {
                    this.__TemplateComponentName = ((string)(value2));
                }
            }
        }
        
        public string QualifiedTerm {
            get {
                if((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__QualifiedTerm;
                }
                else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "QualifiedTerm", this.__QualifiedTerm)));
                }
            }
            set {
                object value2 = this.SetFilter(((object)(value)), "QualifiedTerm");
                if ((value2 != null)) {
                    this.__QualifiedTerm = ((string)(value2));
                }
            }
        }
        
        public string QualifiedCode {
            get {
                if((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__QualifiedCode;
                }
                else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "QualifiedCode", this.__QualifiedCode)));
                }
            }
            set {
                object value2 = this.SetFilter(((object)(value)), "QualifiedCode");
                if ((value2 != null)) {
                    this.__QualifiedCode = ((string)(value2));
                }
            }
        }
        
        public override string Xml {
            get {
                return Altatec.MessageFramework.Xml.EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }
        
        public static EventType FromXml(string Xml) {
            EventType obj = ((EventType)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(EventType))));
            obj._DeserializeFixParents(null);
            return obj;
        }
        
        public static EventType FromXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            EventType obj = ((EventType)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(EventType))));
            obj._AltatecOpts = xmlOptions;
            obj._DeserializeFixParents(null);
            return obj;
        }
        
        public static EventType FromLegacyXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            EventType newObj = new EventType(xmlOptions);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, newObj);
            return newObj;
        }
        
        public static EventType FromLegacyXml(string Xml) {
            EventType newObj = new EventType(true, false);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, newObj);
            return newObj;
        }
        
        public override void InitAttrs() {
            base.InitAttrs();
        }
        
        public override void ClearAttributes() {
            base.ClearAttributes();
            this.EpisodicitySpecified = false;
            this.EventType1Specified = false;
        }
        
        public EventType(Altatec.MessageFramework.Xml.IEmfXML parentObj) : 
                base(parentObj) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public EventType(Altatec.MessageFramework.Xml.EmfXmlOptions opts) : 
                base(opts) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public EventType() : 
                base(((Altatec.MessageFramework.Xml.IEmfXML)(null))) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public EventType(bool DefaultCreate, bool DefaultAttributes) : 
                base(((Altatec.MessageFramework.Xml.IEmfXML)(null))) {
            this._AltatecOpts.DefaultCreate = DefaultCreate;
            this._AltatecOpts.DefaultAttributes = DefaultAttributes;
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public override void _DeserializeFixParents(Altatec.MessageFramework.Xml.IEmfXML parentObj) {
            base._DeserializeFixParents(parentObj);
            if((this.__NumericValue != null)) {
                this.__NumericValue._DeserializeFixParents(this);
            }
            if((this._AltatecOpts.Filters.SetFilter != null)) {
                if(this.EpisodicitySpecified) {
                    this.Episodicity = this.__Episodicity;
                }
                if(this.EventType1Specified) {
                    this.EventType1 = this.__EventType1;
                }
                this.GroupID = this.__GroupID;
                this.Abnormal = this.__Abnormal;
                this.QualifiedTerm = this.__QualifiedTerm;
                this.TemplateInstanceID = this.__TemplateInstanceID;
                this.QualifiedCode = this.__QualifiedCode;
                this.TextValue = this.__TextValue;
                this.TemplateID = this.__TemplateID;
                this.TemplateComponentName = this.__TemplateComponentName;
                this.GMS = this.__GMS;
            }
        }
        
        public bool TextValue_IsDefined {
            get {
                return (this.__TextValue != null);
            }
        }
        
        public bool TemplateComponentName_IsDefined {
            get {
                return (this.__TemplateComponentName != null);
            }
        }
        
        public bool NumericValue_IsDefined {
            get {
                if((this.__NumericValue == null))
                    return false;
                if((this.__NumericValue != null))
                    return this.__NumericValue._IsDefined();
                return true;
            }
        }
        
        public bool QualifiedTerm_IsDefined {
            get {
                return (this.__QualifiedTerm != null);
            }
        }
        
        public bool Abnormal_IsDefined {
            get {
                return (this.__Abnormal != null);
            }
        }
        
        public bool QualifiedCode_IsDefined {
            get {
                return (this.__QualifiedCode != null);
            }
        }
        
        public bool TemplateID_IsDefined {
            get {
                return (this.__TemplateID != null);
            }
        }
        
        public bool GroupID_IsDefined {
            get {
                return (this.__GroupID != null);
            }
        }
        
        public bool GMS_IsDefined {
            get {
                return (this.__GMS != null);
            }
        }
        
        public bool TemplateInstanceID_IsDefined {
            get {
                return (this.__TemplateInstanceID != null);
            }
        }
        
        public string _NameMangled(string elementName) {
            if ((elementName == "EventType")) {
                return "EventType1";
            }
            else {
                return null;
            }
        }
    }
}
