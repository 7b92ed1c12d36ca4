using System;
using System.Xml;
using System.Xml.Serialization;
using Altatec.MessageFramework.Xml;
namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38 {
    [Serializable]
    [System.CodeDom.Compiler.GeneratedCode("cxsc", "0.57.0.0")]
    [System.ComponentModel.DesignerCategory("code")]
    [XmlType(Namespace = "http://www.altatec.com/emisopen/MedicalRecord")]    
    [System.Diagnostics.DebuggerStepThrough()]
    public class CarePlanType : EmfXmlBaseType {        

        private IdentType _PKIdField;
        
        private string _DisplayTermField;
        
        private StringCodeType _TermIdField;
        
        private string _NotesField;
        
        private IdentType _TemplateIdField;

        private IdentType _InterventionCategoryIdField;

        private StringCodeType _InterventionTargetTermIdField;

        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public  IdentType PKId {
            get {
                if ((this._AltatecOpts.DefaultCreate && (this._PKIdField == null))) {
                    this._PKIdField = new IdentType(this);
                }
                return this._PKIdField;
            }
            set {
                 this._PKIdField = value;
                 if (this._PKIdField != null)
                    this._PKIdField._DeserializeFixParents(this);
            }
        }
        
        public string DisplayTerm {
            get
            {
                if (this._AltatecOpts.Filters.GetFilter == null) {
                    return this._DisplayTermField;
                }
                else {
                    return (string)this._AltatecOpts.Filters.GetFilter(this, "DisplayTerm", this._DisplayTermField);
                }
            }
            set {
                object retValue = this.SetFilter(value, "DisplayTerm");
                if (retValue != null)
                    this._DisplayTermField = (string)(retValue);
            }
        }
        
        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public StringCodeType TermId {
            get {
                if ((this._AltatecOpts.DefaultCreate && (this._TermIdField == null))) {
                    this._TermIdField = new StringCodeType(this);
                }
                return this._TermIdField;
            }
            set {
                 this._TermIdField = value;
                 if (this._TermIdField != null)
                    this._TermIdField._DeserializeFixParents(this);
            }
        }
        
        public string Notes {
            get
            {
                if (this._AltatecOpts.Filters.GetFilter == null) {
                    return this._NotesField;
                }
                else {
                    return (string)this._AltatecOpts.Filters.GetFilter(this, "Notes", this._NotesField);
                }
            }
            set {
                object retValue = this.SetFilter(value, "Notes");
                if (retValue != null)
                    this._NotesField = (string)(retValue);
            }
        }
        
        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public IdentType TemplateId {
            get {
                if ((this._AltatecOpts.DefaultCreate && (this._TemplateIdField == null))) {
                    this._TemplateIdField = new IdentType(this);
                }
                return this._TemplateIdField;
            }
            set {
                 this._TemplateIdField = value;
                 if (this._TemplateIdField != null)
                    this._TemplateIdField._DeserializeFixParents(this);
            }
        }
        
        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public IdentType InterventionCategoryId {
            get {
                if ((this._AltatecOpts.DefaultCreate && (this._InterventionCategoryIdField == null))) {
                    this._InterventionCategoryIdField = new IdentType(this);
                }
                return this._InterventionCategoryIdField;
            }
            set {
                 this._InterventionCategoryIdField = value;
                 if (this._InterventionCategoryIdField != null)
                    this._InterventionCategoryIdField._DeserializeFixParents(this);
            }
        }
        
        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public StringCodeType InterventionTargetTermId {
            get {
                if ((this._AltatecOpts.DefaultCreate && (this._InterventionTargetTermIdField == null))) {
                    this._InterventionTargetTermIdField = new StringCodeType(this);
                }
                return this._InterventionTargetTermIdField;
            }
            set {
                 this._InterventionTargetTermIdField = value;
                 if (this._InterventionTargetTermIdField != null)
                    this._InterventionTargetTermIdField._DeserializeFixParents(this);
            }
        }

        public  virtual string Xml {
            get {
                return EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }
        
        public static CarePlanType FromXml(string Xml) {
            CarePlanType obj = (CarePlanType)EmfXMLSerializer.FromXml(Xml, typeof(CarePlanType));
            obj._DeserializeFixParents(null);
            return obj;
        }
        
        public static CarePlanType FromXml(string Xml, EmfXmlOptions xmlOptions) {
            CarePlanType _EmfXMLSerializer = (CarePlanType)EmfXMLSerializer.FromXml(Xml, typeof(CarePlanType));
            _EmfXMLSerializer._AltatecOpts = xmlOptions;
            _EmfXMLSerializer._DeserializeFixParents(null);
            return _EmfXMLSerializer;
        }
        
        public static CarePlanType FromLegacyXml(string Xml, EmfXmlOptions xmlOptions) {
            CarePlanType _EmfXMLSerializer = new CarePlanType(xmlOptions);
            EmfXMLSerializer.FromLegacyXml(Xml, _EmfXMLSerializer);
            return _EmfXMLSerializer;
        }
        
        public static CarePlanType FromLegacyXml(string Xml) {
            CarePlanType _EmfXMLSerializer = new CarePlanType(true, false);
            EmfXMLSerializer.FromLegacyXml(Xml, _EmfXMLSerializer);
            return _EmfXMLSerializer;
        }
        
        public override void InitAttrs() {
            base.InitAttrs();
        }

        public override void ClearAttributes() {
            base.ClearAttributes();
        }
        
        public CarePlanType(IEmfXML parentObj) : 
                base(parentObj) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public CarePlanType(EmfXmlOptions opts) : 
                base(opts) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public CarePlanType() : 
                base(null) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public CarePlanType(bool DefaultCreate, bool DefaultAttributes) : 
                base(null) {
            this._AltatecOpts.DefaultCreate = DefaultCreate;
            this._AltatecOpts.DefaultAttributes = DefaultAttributes;
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        
        /// <summary>
        /// After deserialisation initializes parent properties of all subordinate objects
        /// </summary>
        /// <param name="parentObj"></param>
        public override void _DeserializeFixParents(IEmfXML parentObj) {
            base._DeserializeFixParents(parentObj);
            if ((this._TermIdField != null)) {
                this._TermIdField._DeserializeFixParents(this);
            }
            if ((this._InterventionCategoryIdField != null)) {
                this._InterventionCategoryIdField._DeserializeFixParents(this);
            }
            if ((this._InterventionTargetTermIdField != null)) {
                this._InterventionTargetTermIdField._DeserializeFixParents(this);
            }
            if ((this._TemplateIdField != null)) {
                this._TemplateIdField._DeserializeFixParents(this);
            }
            if ((this._PKIdField != null)) {
                this._PKIdField._DeserializeFixParents(this);
            }
            if ((this._AltatecOpts.Filters.SetFilter != null)) {
                this.DisplayTerm = this._DisplayTermField;
                this.Notes = this._NotesField;
            }
        }
        
        public bool DisplayTerm_IsDefined {
            get {
                return !(this._DisplayTermField == null);
            }
        }
        
        public bool TemplateId_IsDefined {
            get {
                if ((this._TemplateIdField == null)) return false;
                if ((this._TemplateIdField != null)) return ((IEmfXML)this._TemplateIdField)._IsDefined();
                return true;
            }
        }
        
        public bool PKId_IsDefined {
            get {
                if ((this._PKIdField == null)) return false;
                if ((this._PKIdField != null)) return ((IEmfXML)this._PKIdField)._IsDefined();
                return true;
            }
        }
        
        public bool TermId_IsDefined {
            get {
                if ((this._TermIdField == null)) return false;
                if ((this._TermIdField != null)) return ((IEmfXML)this._TermIdField)._IsDefined();
                return true;
            }
        }
        
        public bool InterventionTargetTermId_IsDefined {
            get {
                if ((this._InterventionTargetTermIdField == null)) return false;
                if ((this._InterventionTargetTermIdField != null)) return ((IEmfXML)this._InterventionTargetTermIdField)._IsDefined();
                return true;
            }
        }
        public bool Notes_IsDefined {
            get {
                return !(this._NotesField == null);
            }
        }
        
        public bool InterventionCategoryId_IsDefined {
            get {
                if ((this._InterventionCategoryIdField == null)) return false;
                if ((this._InterventionCategoryIdField != null)) return ((IEmfXML)this._InterventionCategoryIdField)._IsDefined();
                return true;
            }
        }
    }
}
