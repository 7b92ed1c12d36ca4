using System;
using System.Xml.Serialization;

namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37 {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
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

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string GroupID {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__GroupID;
                }
                else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "GroupID", this.__GroupID)));
                }
            }
            set {
                object _value = this.SetFilter(value, "GroupID");
                if ((_value != null)) {
                    this.__GroupID = ((string)(_value));
                }
            }
        }

        /// <remarks/>
        public sbyte Episodicity {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__Episodicity;
                }
                else {
                    return ((sbyte)(this._AltatecOpts.Filters.GetFilter(this, "Episodicity", this.__Episodicity)));
                }
            }
            set {
                object _value = this.SetFilter(value, "Episodicity");
                if ((_value != null)) {
                    this.__Episodicity = ((sbyte)(_value));
                }
                this.EpisodicitySpecified = (_value != null);
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EpisodicitySpecified {
            get {
                return this.__EpisodicitySpecified;
            }
            set {
                this.__EpisodicitySpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("NumericValue", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public NumericValueType NumericValue {
            get {
                if ((this._AltatecOpts.DefaultCreate == true)) {
                    if ((this.__NumericValue == null)) {
                        this.__NumericValue = new NumericValueType(this);
                    }
                }
                return this.__NumericValue;
            }
            set {
                this.__NumericValue = value;
                if ((this.__NumericValue != null)) {
                    this.__NumericValue._DeserializeFixParents(this);
                }
            }
        }

        /// <remarks/>
        public object TextValue {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__TextValue;
                }
                else {
                    return this._AltatecOpts.Filters.GetFilter(this, "TextValue", this.__TextValue);
                }
            }
            set {
                object _value = this.SetFilter(value, "TextValue");
                if ((_value != null)) {
                    this.__TextValue = _value;
                }
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string Abnormal {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__Abnormal;
                }
                else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "Abnormal", this.__Abnormal)));
                }
            }
            set {
                object _value = this.SetFilter(value, "Abnormal");
                if ((_value != null)) {
                    this.__Abnormal = ((string)(_value));
                }
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string GMS {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__GMS;
                }
                else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "GMS", this.__GMS)));
                }
            }
            set {
                object _value = this.SetFilter(value, "GMS");
                if ((_value != null)) {
                    this.__GMS = ((string)(_value));
                }
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("EventType", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public EventTypeEventType EventType1 {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__EventType1;
                }
                else {
                    return ((EventTypeEventType)(this._AltatecOpts.Filters.GetFilter(this, "EventType", this.__EventType1)));
                }
            }
            set {
                object _value = this.SetFilter(value, "EventType");
                if ((_value != null)) {
                    this.__EventType1 = ((EventTypeEventType)(_value));
                }
                this.EventType1Specified = (_value != null);
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EventType1Specified {
            get {
                return this.__EventType1Specified;
            }
            set {
                this.__EventType1Specified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string TemplateID {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__TemplateID;
                }
                else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "TemplateID", this.__TemplateID)));
                }
            }
            set {
                object _value = this.SetFilter(value, "TemplateID");
                if ((_value != null)) {
                    this.__TemplateID = ((string)(_value));
                }
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string TemplateInstanceID {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__TemplateInstanceID;
                }
                else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "TemplateInstanceID", this.__TemplateInstanceID)));
                }
            }
            set {
                object _value = this.SetFilter(value, "TemplateInstanceID");
                if ((_value != null)) {
                    this.__TemplateInstanceID = ((string)(_value));
                }
            }
        }

        /// <remarks/>
        public string TemplateComponentName {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__TemplateComponentName;
                }
                else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "TemplateComponentName", this.__TemplateComponentName)));
                }
            }
            set {
                object _value = this.SetFilter(value, "TemplateComponentName");
                if ((_value != null)) {
                    this.__TemplateComponentName = ((string)(_value));
                }
            }
        }

        /// <remarks/>
        public string QualifiedTerm {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__QualifiedTerm;
                }
                else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "QualifiedTerm", this.__QualifiedTerm)));
                }
            }
            set {
                object _value = this.SetFilter(value, "QualifiedTerm");
                if ((_value != null)) {
                    this.__QualifiedTerm = ((string)(_value));
                }
            }
        }

        /// <remarks/>
        public string QualifiedCode {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__QualifiedCode;
                }
                else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "QualifiedCode", this.__QualifiedCode)));
                }
            }
            set {
                object _value = this.SetFilter(value, "QualifiedCode");
                if ((_value != null)) {
                    this.__QualifiedCode = ((string)(_value));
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
        public static new EventType FromXml(string Xml) {
            EventType tmp = ((EventType)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(EventType))));
            tmp._DeserializeFixParents(null);
            return tmp;
        }

        /// <remarks/>
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId="1", Justification="temp suppress")]
        public static new EventType FromXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            EventType tmp = ((EventType)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(EventType))));
            tmp._AltatecOpts = xmlOptions;
            tmp._DeserializeFixParents(null);
            return tmp;
        }

        /// <remarks/>
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId="1", Justification="temp suppress")]
        public static new EventType FromLegacyXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            EventType obj = new EventType(xmlOptions);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, obj);
            return obj;
        }

        /// <remarks/>
        public static new EventType FromLegacyXml(string Xml) {
            EventType obj = new EventType(true, false);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, obj);
            return obj;
        }

        /// <remarks/>
        public override void InitAttrs() {
            base.InitAttrs();
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string EventType1StringRep {
            get {
                return Altatec.MessageFramework.Xml.EmfEnum.XMLString(this.EventType1);
            }
            set {
                this.EventType1 = ((EventTypeEventType)(Altatec.MessageFramework.Xml.EmfEnum.Parse(typeof(EventTypeEventType), value)));
            }
        }

        /// <remarks/>
        public override void ClearAttributes() {
            base.ClearAttributes();
            this.EpisodicitySpecified = false;
            this.EventType1Specified = false;
        }

        /// <remarks/>
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public EventType(Altatec.MessageFramework.Xml.IEmfXML parentObj) : 
                base(parentObj) {
            this.ClearAttributes();
            this.InitAttrs();
        }

        /// <remarks/>
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public EventType(Altatec.MessageFramework.Xml.EmfXmlOptions opts) : 
                base(opts) {
            this.ClearAttributes();
            this.InitAttrs();
        }

        /// <remarks/>
        public EventType() : 
                base(((Altatec.MessageFramework.Xml.IEmfXML)(null))) {
            this.ClearAttributes();
            this.InitAttrs();
        }

        /// <remarks/>
        public EventType(bool DefaultCreate, bool DefaultAttributes) : 
                base(((Altatec.MessageFramework.Xml.IEmfXML)(null))) {
            this._AltatecOpts.DefaultCreate = DefaultCreate;
            this._AltatecOpts.DefaultAttributes = DefaultAttributes;
            this.ClearAttributes();
            this.InitAttrs();
        }

        /// <remarks/>
        public override void _DeserializeFixParents(Altatec.MessageFramework.Xml.IEmfXML parentObj) {
            base._DeserializeFixParents(parentObj);
            if ((this.__NumericValue != null)) {
                this.__NumericValue._DeserializeFixParents(this);
            }
            if ((this._AltatecOpts.Filters.SetFilter != null)) {
                if (this.EventType1Specified) {
                    this.EventType1 = this.__EventType1;
                }
                if (this.EpisodicitySpecified) {
                    this.Episodicity = this.__Episodicity;
                }
                this.TemplateInstanceID = this.__TemplateInstanceID;
                this.TemplateID = this.__TemplateID;
                this.TemplateComponentName = this.__TemplateComponentName;
                this.Abnormal = this.__Abnormal;
                this.GMS = this.__GMS;
                this.TextValue = this.__TextValue;
                this.GroupID = this.__GroupID;
                this.QualifiedCode = this.__QualifiedCode;
                this.QualifiedTerm = this.__QualifiedTerm;
            }
        }

        /// <remarks/>
        public bool Abnormal_IsDefined {
            get {
                return (this.__Abnormal != null);
            }
        }

        /// <remarks/>
        public bool QualifiedTerm_IsDefined {
            get {
                return (this.__QualifiedTerm != null);
            }
        }

        /// <remarks/>
        public bool GMS_IsDefined {
            get {
                return (this.__GMS != null);
            }
        }

        /// <remarks/>
        public bool TemplateComponentName_IsDefined {
            get {
                return (this.__TemplateComponentName != null);
            }
        }

        /// <remarks/>
        public bool GroupID_IsDefined {
            get {
                return (this.__GroupID != null);
            }
        }

        /// <remarks/>
        public bool TemplateID_IsDefined {
            get {
                return (this.__TemplateID != null);
            }
        }

        /// <remarks/>
        public bool QualifiedCode_IsDefined {
            get {
                return (this.__QualifiedCode != null);
            }
        }

        /// <remarks/>
        public bool NumericValue_IsDefined {
            get {
                if ((this.__NumericValue == null)) {
                    return false;
                }
                else {
                    if ((this.__NumericValue != null)) {
                        return this.__NumericValue._IsDefined();
                    }
                    else {
                        return true;
                    }
                }
            }
        }

        /// <remarks/>
        public bool TextValue_IsDefined {
            get {
                return (this.__TextValue != null);
            }
        }

        /// <remarks/>
        public bool TemplateInstanceID_IsDefined {
            get {
                return (this.__TemplateInstanceID != null);
            }
        }
    }
}
