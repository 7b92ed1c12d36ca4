namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37 {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
    public class CarePlanType : Altatec.MessageFramework.Xml.EmfXmlBaseType {
        private IdentType _PKIdField;

        private string _DisplayTermField;

        private StringCodeType _TermIdField;

        private string _NotesField;

        private IdentType _TemplateIdField;

        private IdentType _InterventionCategoryIdField;

        private StringCodeType _InterventionTargetTermIdField;

        [System.Xml.Serialization.XmlElementAttribute("PKId", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public IdentType PKId {
            get {
                if ((base._AltatecOpts.DefaultCreate == true)) {
                    if ((this._PKIdField == null)) {
                        this._PKIdField = new IdentType(this);
                    }
                }
                return this._PKIdField;
            }
            set {
                this._PKIdField = value;
                if ((this._PKIdField != null)) {
                    this._PKIdField._DeserializeFixParents(this);
                }
            }
        }
        
        public string DisplayTerm {
            get {
                if ((base._AltatecOpts.Filters.GetFilter == null)) {
                    return this._DisplayTermField;
                }
                else {
                    return ((string)(base._AltatecOpts.Filters.GetFilter(((Altatec.MessageFramework.Xml.EmfXmlBaseType)(this)), "DisplayTerm", ((object)(this._DisplayTermField)))));
                }
            }
            set {
                object filter = base.SetFilter(value, "DisplayTerm");
                if ((filter != null)) {
                    this._DisplayTermField = ((string)(filter));
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("TermId", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public StringCodeType TermId {
            get {
                if ((base._AltatecOpts.DefaultCreate == true)) {
                    if ((this._TermIdField == null)) {
                        this._TermIdField = new StringCodeType(this);
                    }
                }
                return this._TermIdField;
            }
            set {
                this._TermIdField = value;
                if ((this._TermIdField != null)) {
                    this._TermIdField._DeserializeFixParents(this);
                }
            }
        }
        
        public string Notes {
            get {
                if ((base._AltatecOpts.Filters.GetFilter == null)) {
                    return this._NotesField;
                }
                else {
                    return ((string)(base._AltatecOpts.Filters.GetFilter(((Altatec.MessageFramework.Xml.EmfXmlBaseType)(this)), "Notes", ((object)(this._NotesField)))));
                }
            }
            set {
                object filter = base.SetFilter(value, "Notes");
                if ((filter != null)) {
                    this._NotesField = ((string)(filter));
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("TemplateId", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public IdentType TemplateId {
            get {
                if ((base._AltatecOpts.DefaultCreate == true)) {
                    if ((this._TemplateIdField == null)) {
                        this._TemplateIdField = new IdentType(this);
                    }
                }
                return this._TemplateIdField;
            }
            set {
                this._TemplateIdField = value;
                if ((this._TemplateIdField != null)) {
                    this._TemplateIdField._DeserializeFixParents(this);
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("InterventionCategoryId", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public IdentType InterventionCategoryId {
            get {
                if ((base._AltatecOpts.DefaultCreate == true)) {
                    if ((this._InterventionCategoryIdField == null)) {
                        this._InterventionCategoryIdField = new IdentType(this);
                    }
                }
                return this._InterventionCategoryIdField;
            }
            set {
                this._InterventionCategoryIdField = value;
                if ((this._InterventionCategoryIdField != null)) {
                    this._InterventionCategoryIdField._DeserializeFixParents(this);
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("InterventionTargetTermId", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public StringCodeType InterventionTargetTermId {
            get {
                if ((base._AltatecOpts.DefaultCreate == true)) {
                    if ((this._InterventionTargetTermIdField == null)) {
                        this._InterventionTargetTermIdField = new StringCodeType(this);
                    }
                }
                return this._InterventionTargetTermIdField;
            }
            set {
                this._InterventionTargetTermIdField = value;
                if ((this._InterventionTargetTermIdField != null)) {
                    this._InterventionTargetTermIdField._DeserializeFixParents(this);
                }
            }
        }
        
        public virtual string Xml {
            get {
                return Altatec.MessageFramework.Xml.EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }
        
        public static CarePlanType FromXml(string Xml) {
            CarePlanType result = ((CarePlanType)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(CarePlanType))));
            result._DeserializeFixParents(null);
            return result;
        }
        
        public static CarePlanType FromXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            CarePlanType result = ((CarePlanType)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(CarePlanType))));
            result._AltatecOpts = xmlOptions;
            result._DeserializeFixParents(null);
            return result;
        }
        
        public static CarePlanType FromLegacyXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            CarePlanType result = new CarePlanType(xmlOptions);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, result);
            return result;
        }
        
        public static CarePlanType FromLegacyXml(string Xml) {
            CarePlanType result = new CarePlanType(true, false);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, result);
            return result;
        }
        
        public override void InitAttrs() {
            base.InitAttrs();
        }
        
        public override void ClearAttributes() {
            base.ClearAttributes();
        }
        
        public CarePlanType(Altatec.MessageFramework.Xml.IEmfXML parentObj) : 
                base(parentObj) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public CarePlanType(Altatec.MessageFramework.Xml.EmfXmlOptions opts) : 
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
            base._AltatecOpts.DefaultCreate = DefaultCreate;
            base._AltatecOpts.DefaultAttributes = DefaultAttributes;
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public override void _DeserializeFixParents(Altatec.MessageFramework.Xml.IEmfXML parentObj) {
            base._DeserializeFixParents(parentObj);
            if ((this._PKIdField != null)) {
                this._PKIdField._DeserializeFixParents(this);
            }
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
            if ((base._AltatecOpts.Filters.SetFilter != null)) {
                this.DisplayTerm = this._DisplayTermField;
                this.Notes = this._NotesField;
            }
        }
        
        public bool TemplateId_IsDefined {
            get {
                if ((this._TemplateIdField == null)) {
                    return false;
                }
                else if ((this._TemplateIdField != null)) {
                    return this._TemplateIdField._IsDefined();
                }
                else {
                    return true;
                }
            }
        }
        
        public bool DisplayTerm_IsDefined {
            get {
                return (this._DisplayTermField != null);
            }
        }
        
        public bool Notes_IsDefined {
            get {
                return (this._NotesField != null);
            }
        }
        
        public bool TermId_IsDefined {
            get {
                if ((this._TermIdField == null)) {
                    return false;
                }
                else if ((this._TermIdField != null)) {
                    return this._TermIdField._IsDefined();
                }
                else {
                    return true;
                }
            }
        }
        
        public bool InterventionTargetTermId_IsDefined {
            get {
                if ((this._InterventionTargetTermIdField == null)) {
                    return false;
                }
                else if ((this._InterventionTargetTermIdField != null)) {
                    return this._InterventionTargetTermIdField._IsDefined();
                }
                else {
                    return true;
                }
            }
        }
        
        public bool InterventionCategoryId_IsDefined {
            get {
                if ((this._InterventionCategoryIdField == null)) {
                    return false;
                }
                else if ((this._InterventionCategoryIdField != null)) {
                    return this._InterventionCategoryIdField._IsDefined();
                }
                else {
                    return true;
                }
            }
        }
        
        public bool PKId_IsDefined {
            get {
                if ((this._PKIdField == null)) {
                    return false;
                }
                else if ((this._PKIdField != null)) {
                    return this._PKIdField._IsDefined();
                }
                else {
                    return true;
                }
            }
        }
    }
}
