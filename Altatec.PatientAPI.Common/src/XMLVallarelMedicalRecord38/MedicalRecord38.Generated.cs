using System;
using System.Xml;
using System.Xml.Serialization;
using Altatec.MessageFramework.Xml;
namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38 {
    [Serializable]
    [System.ComponentModel.DesignerCategory("code")]
    [XmlType(Namespace = "http://www.altatec.com/emisopen/MedicalRecord")]    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCode("cxsc", "0.57.0.0")]
    public class EventType : CodedItemBaseType, IEmfXMLNameManglerHandler {        

        private string _GroupIDField;
        
        private sbyte _EpisodicityField;
        
        private bool _EpisodicityFieldSpecified;

        private NumericValueType _NumericValueField;
        
        private object _TextValueField;

        private string _AbnormalField;

        private string _GMSField;

        private EventTypeEventType _EventType1Field;

        private bool _EventType1FieldSpecified;

        private string _TemplateIDField;

        private string _TemplateInstanceIDField;

        private string _TemplateComponentNameField;

        private string _QualifiedTermField;

        private string _QualifiedCodeField;
        
        [XmlElement(DataType="integer", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string GroupID {
            get
            {
                if (this._AltatecOpts.Filters.GetFilter == null) {
                    return this._GroupIDField;
                }
                else {
                    return (string)this._AltatecOpts.Filters.GetFilter(this, "GroupID", this._GroupIDField);
                }
            }
            set {
                object retValue = this.SetFilter(value, "GroupID");
                if (retValue != null)
                    this._GroupIDField = (string)(retValue);
            }
        }

        public sbyte Episodicity {
            get
            {
                if (this._AltatecOpts.Filters.GetFilter == null) {
                    return this._EpisodicityField;
                }
                else {
                    return (sbyte)this._AltatecOpts.Filters.GetFilter(this, "Episodicity", this._EpisodicityField);
                }
            }
            set {
                object retValue = this.SetFilter(value, "Episodicity");
                if (retValue != null) {
                    this._EpisodicityField = (sbyte)(retValue);
                }
                this.EpisodicitySpecified = (retValue != null);
            }
        }
        
        [XmlIgnore()]
        public bool EpisodicitySpecified {
            get {
                return this._EpisodicityFieldSpecified;
            }
            set {
                this._EpisodicityFieldSpecified = value;
            }
        }
        
        [XmlElement("NumericValue", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public NumericValueType NumericValue {
            get {
                if ((this._AltatecOpts.DefaultCreate && (this._NumericValueField == null))) {
                    this._NumericValueField = new NumericValueType(this);
                }
                return this._NumericValueField;
            }
            set {
                 this._NumericValueField = value;
                 if (this._NumericValueField != null)
                    this._NumericValueField._DeserializeFixParents(this);
            }
        }

        public object TextValue {
            get
            {
                if (this._AltatecOpts.Filters.GetFilter == null) {
                    return this._TextValueField;
                }
                else {
                    return this._AltatecOpts.Filters.GetFilter(this, "TextValue", this._TextValueField);
                }
            }
            set {
                object retValue = this.SetFilter(value, "TextValue");
                if (retValue != null)
                    this._TextValueField = retValue;
            }
        }
        
        [XmlElement(DataType="integer", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string Abnormal {
            get
            {
                if (this._AltatecOpts.Filters.GetFilter == null) {
                    return this._AbnormalField;
                }
                else {
                    return (string)this._AltatecOpts.Filters.GetFilter(this, "Abnormal", this._AbnormalField);
                }
            }
            set {
                object retValue = this.SetFilter(value, "Abnormal");
                if (retValue != null)
                    this._AbnormalField = (string)(retValue);
            }
        }
        
        [XmlElement(DataType="integer", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string GMS {
            get
            {
                if (this._AltatecOpts.Filters.GetFilter == null) {
                    return this._GMSField;
                }
                else {
                    return (string)this._AltatecOpts.Filters.GetFilter(this, "GMS", this._GMSField);
                }
            }
            set {
                object retValue = this.SetFilter(value, "GMS");
                if (retValue != null)
                    this._GMSField = (string)(retValue);
            }
        }
        
        [XmlElement("EventType", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public EventTypeEventType EventType1 {
            get
            {
                if (this._AltatecOpts.Filters.GetFilter == null) {
                    return this._EventType1Field;
                }
                else {
                    return (EventTypeEventType)this._AltatecOpts.Filters.GetFilter(this, "EventType", this._EventType1Field);
                }
            }
            set {
                object retValue = this.SetFilter(value, "EventType");
                if (retValue != null) {
                    this._EventType1Field = (EventTypeEventType)(retValue);
                }
                this.EventType1Specified = (retValue != null);
            }
        }
        
        [XmlIgnore()]
        public bool EventType1Specified {
            get {
                return this._EventType1FieldSpecified;
            }
            set {
                this._EventType1FieldSpecified = value;
            }
        }
        
        [XmlElement(DataType="integer", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string TemplateID {
            get
            {
                if (this._AltatecOpts.Filters.GetFilter == null) {
                    return this._TemplateIDField;
                }
                else {
                    return (string)this._AltatecOpts.Filters.GetFilter(this, "TemplateID", this._TemplateIDField);
                }
            }
            set {
                object retValue = this.SetFilter(value, "TemplateID");
                if (retValue != null)
                    this._TemplateIDField = (string)(retValue);
            }
        }
        
        [XmlElement(DataType="integer", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string TemplateInstanceID {
            get
            {
                if (this._AltatecOpts.Filters.GetFilter == null) {
                    return this._TemplateInstanceIDField;
                }
                else {
                    return (string)this._AltatecOpts.Filters.GetFilter(this, "TemplateInstanceID", this._TemplateInstanceIDField);
                }
            }
            set {
                object retValue = this.SetFilter(value, "TemplateInstanceID");
                if (retValue != null)
                    this._TemplateInstanceIDField = (string)(retValue);
            }
        }
        
        public string TemplateComponentName {
            get
            {
                if (this._AltatecOpts.Filters.GetFilter == null) {
                    return this._TemplateComponentNameField;
                }
                else {
                    return (string)this._AltatecOpts.Filters.GetFilter(this, "TemplateComponentName", this._TemplateComponentNameField);
                }
            }
            set {
                object retValue = this.SetFilter(value, "TemplateComponentName");
                if (retValue != null)
                    this._TemplateComponentNameField = (string)(retValue);
            }
        }
        
        public string QualifiedTerm {
            get
            {
                if (this._AltatecOpts.Filters.GetFilter == null) {
                    return this._QualifiedTermField;
                }
                else {
                    return (string)this._AltatecOpts.Filters.GetFilter(this, "QualifiedTerm", this._QualifiedTermField);
                }
            }
            set {
                object retValue = this.SetFilter(value, "QualifiedTerm");
                if (retValue != null)
                    this._QualifiedTermField = (string)(retValue);
            }
        }
        
        public string QualifiedCode {
            get
            {
                if (this._AltatecOpts.Filters.GetFilter == null) {
                    return this._QualifiedCodeField;
                }
                else {
                    return (string)this._AltatecOpts.Filters.GetFilter(this, "QualifiedCode", this._QualifiedCodeField);
                }
            }
            set {
                object retValue = this.SetFilter(value, "QualifiedCode");
                if (retValue != null)
                    this._QualifiedCodeField = (string)(retValue);
            }
        }
        
        public  override string Xml {
            get {
                return EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }
        
        public static EventType FromXml(string Xml) {
            EventType obj = (EventType)EmfXMLSerializer.FromXml(Xml, typeof(EventType));
            obj._DeserializeFixParents(null);
            return obj;
        }
        
        public static EventType FromXml(string Xml, EmfXmlOptions xmlOptions) {
            EventType _EmfXMLSerializer = (EventType)EmfXMLSerializer.FromXml(Xml, typeof(EventType));
            _EmfXMLSerializer._AltatecOpts = xmlOptions;
            _EmfXMLSerializer._DeserializeFixParents(null);
            return _EmfXMLSerializer;
        }
        
        public static EventType FromLegacyXml(string Xml, EmfXmlOptions xmlOptions) {
            EventType _EmfXMLSerializer = new EventType(xmlOptions);
            EmfXMLSerializer.FromLegacyXml(Xml, _EmfXMLSerializer);
            return _EmfXMLSerializer;
        }
        
        public static EventType FromLegacyXml(string Xml) {
            EventType _EmfXMLSerializer = new EventType(true, false);
            EmfXMLSerializer.FromLegacyXml(Xml, _EmfXMLSerializer);
            return _EmfXMLSerializer;
        }
        
        public override void InitAttrs() {
            base.InitAttrs();
        }

        public override void ClearAttributes() {
            base.ClearAttributes();
            this.EpisodicitySpecified = false;
            this.EventType1Specified = false;
        }
        
        public EventType(IEmfXML parentObj) : 
                base(parentObj) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public EventType(EmfXmlOptions opts) : 
                base(opts) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public EventType() : 
                base((IEmfXML)null) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public EventType(bool DefaultCreate, bool DefaultAttributes) : 
                base((IEmfXML)null) {
            this._AltatecOpts.DefaultCreate = DefaultCreate;
            this._AltatecOpts.DefaultAttributes = DefaultAttributes;
            this.ClearAttributes();
            this.InitAttrs();
        }
        public override void _DeserializeFixParents(IEmfXML parentObj) {
            base._DeserializeFixParents(parentObj);
            if ((this._NumericValueField != null)) {
                this._NumericValueField._DeserializeFixParents(this);
            }
            if ((this._AltatecOpts.Filters.SetFilter != null)) {
                if (this.EpisodicitySpecified) {
                    this.Episodicity = this._EpisodicityField;
                }
                if (this.EventType1Specified) {
                    this.EventType1 = this._EventType1Field;
                }
                this.GroupID = this._GroupIDField;
                this.Abnormal = this._AbnormalField;
                this.QualifiedTerm = this._QualifiedTermField;
                this.TemplateInstanceID = this._TemplateInstanceIDField;
                this.QualifiedCode = this._QualifiedCodeField;
                this.TextValue = this._TextValueField;
                this.TemplateID = this._TemplateIDField;
                this.TemplateComponentName = this._TemplateComponentNameField;
                this.GMS = this._GMSField;
            }
        }
        
        public bool TextValue_IsDefined {
            get {
                return !(this._TextValueField == null);
            }
        }
        
        public bool TemplateComponentName_IsDefined {
            get {
                return !(this._TemplateComponentNameField == null);
            }
        }
        
        public bool NumericValue_IsDefined {
            get {
                if ((this._NumericValueField == null)) return false;
                if ((this._NumericValueField != null)) return ((IEmfXML)this._NumericValueField)._IsDefined();
                return true;
            }
        }
        
        public bool QualifiedTerm_IsDefined {
            get {
                return !(this._QualifiedTermField == null);
            }
        }
        
        public bool Abnormal_IsDefined {
            get {
                return !(this._AbnormalField == null);
            }
        }
        
        public bool QualifiedCode_IsDefined {
            get {
                return !(this._QualifiedCodeField == null);
            }
        }
        
        public bool TemplateID_IsDefined {
            get {
                return !(this._TemplateIDField == null);
            }
        }
        
        public bool GroupID_IsDefined {
            get {
                return !(this._GroupIDField == null);
            }
        }
        
        public bool GMS_IsDefined {
            get {
                return !(this._GMSField == null);
            }
        }
        
        public bool TemplateInstanceID_IsDefined {
            get {
                return !(this._TemplateInstanceIDField == null);
            }
        }
        public string _NameMangled(string elementName) {
            switch (elementName) {
                case "EventType": return "EventType1";
                default: return null;
            }
        }
    }
    [Serializable]
    [System.ComponentModel.DesignerCategory("code")]
        [XmlType(Namespace = "http://www.altatec.com/emisopen/MedicalRecord")]     
    [System.CodeDom.Compiler.GeneratedCode("cxsc", "0.57.0.0")]
    [System.Diagnostics.DebuggerStepThrough()]
    public class AllergyType : CodedItemBaseType, IEmfXMLNameManglerHandler {
         private sbyte _EpisodicityField;
        
        private bool _EpisodicityFieldSpecified;
        
        private sbyte _AllergyType1Field;
        
        private bool _AllergyType1FieldSpecified;
        
        private StringCodeType _CodesField;
        
        private string _ExcludeField;
        
        public sbyte Episodicity {
            get
            {
                if (this._AltatecOpts.Filters.GetFilter == null) {
                    return this._EpisodicityField;
                }
                else {
                    return (sbyte)this._AltatecOpts.Filters.GetFilter(this, "Episodicity", this._EpisodicityField);
                }
            }
            set {
                object retValue = this.SetFilter(value, "Episodicity");
                if (retValue != null) {
                    this._EpisodicityField = (sbyte)(retValue);
                }
                this.EpisodicitySpecified = (retValue != null);
            }
        }
        
        [XmlIgnore()]
        public bool EpisodicitySpecified {
            get {
                return this._EpisodicityFieldSpecified;
            }
            set {
                this._EpisodicityFieldSpecified = value;
            }
        }
        
        [XmlElement("AllergyType", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public sbyte AllergyType1 {
            get
            {
                if (this._AltatecOpts.Filters.GetFilter == null) {
                    return this._AllergyType1Field;
                }
                else {
                    return (sbyte)this._AltatecOpts.Filters.GetFilter(this, "AllergyType", this._AllergyType1Field);
                }
            }
            set {
                object retValue = this.SetFilter(value, "AllergyType");
                if (retValue != null) {
                    this._AllergyType1Field = (sbyte)(retValue);
                }
                this.AllergyType1Specified = (retValue != null);
            }
        }
        
        [XmlIgnore()]
        public bool AllergyType1Specified {
            get {
                return this._AllergyType1FieldSpecified;
            }
            set {
                this._AllergyType1FieldSpecified = value;
            }
        }
        
        [XmlElement("Codes", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public StringCodeType Codes {
            get {
                if ((this._AltatecOpts.DefaultCreate && (this._CodesField == null))) {
                    this._CodesField = new StringCodeType(this);
                }
                return this._CodesField;
            }
            set {
                 this._CodesField = value;
                 if (this._CodesField != null)
                    this._CodesField._DeserializeFixParents(this);
            }
        }
        
        public string Exclude {
            get
            {
                if (this._AltatecOpts.Filters.GetFilter == null) {
                    return this._ExcludeField;
                }
                else {
                    return (string)this._AltatecOpts.Filters.GetFilter(this, "Exclude", this._ExcludeField);
                }
            }
            set {
                object retValue = this.SetFilter(value, "Exclude");
                if (retValue != null)
                    this._ExcludeField = (string)(retValue);
            }
        }
        
        public  override string Xml {
            get {
                return EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }
        
        public static AllergyType FromXml(string Xml) {
            AllergyType obj = (AllergyType)EmfXMLSerializer.FromXml(Xml, typeof(AllergyType));
            obj._DeserializeFixParents(null);
            return obj;
        }
        
        public static AllergyType FromXml(string Xml, EmfXmlOptions xmlOptions) {
            AllergyType _EmfXMLSerializer = (AllergyType)EmfXMLSerializer.FromXml(Xml, typeof(AllergyType));
            _EmfXMLSerializer._AltatecOpts = xmlOptions;
            _EmfXMLSerializer._DeserializeFixParents(null);
            return _EmfXMLSerializer;
        }
        
        public static AllergyType FromLegacyXml(string Xml, EmfXmlOptions xmlOptions) {
            AllergyType _EmfXMLSerializer = new AllergyType(xmlOptions);
            EmfXMLSerializer.FromLegacyXml(Xml, _EmfXMLSerializer);
            return _EmfXMLSerializer;
        }
        
        public static AllergyType FromLegacyXml(string Xml) {
            AllergyType _EmfXMLSerializer = new AllergyType(true, false);
            EmfXMLSerializer.FromLegacyXml(Xml, _EmfXMLSerializer);
            return _EmfXMLSerializer;
        }
        
        public override void InitAttrs() {
            base.InitAttrs();
        }

        public override void ClearAttributes() {
            base.ClearAttributes();
            this.EpisodicitySpecified = false;
            this.AllergyType1Specified = false;
        }
        
        public AllergyType(IEmfXML parentObj) : 
                base(parentObj) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public AllergyType(EmfXmlOptions opts) : 
                base(opts) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public AllergyType() : 
                base((IEmfXML)null) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public AllergyType(bool DefaultCreate, bool DefaultAttributes) : 
                base((IEmfXML)null) {
            this._AltatecOpts.DefaultCreate = DefaultCreate;
            this._AltatecOpts.DefaultAttributes = DefaultAttributes;
            this.ClearAttributes();
            this.InitAttrs();
        }
        public override void _DeserializeFixParents(IEmfXML parentObj) {
            base._DeserializeFixParents(parentObj);
            if ((this._CodesField != null)) {
                this._CodesField._DeserializeFixParents(this);
            }
            if ((this._AltatecOpts.Filters.SetFilter != null)) {
                if (this.EpisodicitySpecified) {
                    this.Episodicity = this._EpisodicityField;
                }
                if (this.AllergyType1Specified) {
                    this.AllergyType1 = this._AllergyType1Field;
                }
                this.Exclude = this._ExcludeField;
            }
        }
        
        public bool Exclude_IsDefined {
            get {
                return !(this._ExcludeField == null);
            }
        }
        
        public bool Codes_IsDefined {
            get {
                if ((this._CodesField == null)) return false;
                if ((this._CodesField != null)) return ((IEmfXML)this._CodesField)._IsDefined();
                return true;
            }
        }
        
        public string _NameMangled(string elementName) {
            switch (elementName) {
                case "AllergyType": return "AllergyType1";
                default: return null;
            }
        }
    }
}
