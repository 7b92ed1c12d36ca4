namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37 {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
    public class AllergyType : CodedItemBaseType, Altatec.MessageFramework.Xml.IEmfXMLNameManglerHandler {
        private sbyte _EpisodicityField;

        private bool _EpisodicityFieldSpecified;

        private sbyte _AllergyType1Field;

        private bool _AllergyType1FieldSpecified;

        private StringCodeType _CodesField;

        private string _ExcludeField;

        public sbyte Episodicity {
            get {
                if ((base._AltatecOpts.Filters.GetFilter == null)) {
                    return this._EpisodicityField;
                }
                else {
                    return ((sbyte)(base._AltatecOpts.Filters.GetFilter(((Altatec.MessageFramework.Xml.EmfXmlBaseType)(this)), "Episodicity", ((object)(this._EpisodicityField)))));
                }
            }
            set {
                object filter = base.SetFilter(value, "Episodicity");
                if ((filter != null)) {
                    this._EpisodicityField = ((sbyte)(filter));
                }
                this.EpisodicitySpecified = (filter != null);
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EpisodicitySpecified {
            get {
                return this._EpisodicityFieldSpecified;
            }
            set {
                this._EpisodicityFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("AllergyType", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public sbyte AllergyType1 {
            get {
                if ((base._AltatecOpts.Filters.GetFilter == null)) {
                    return this._AllergyType1Field;
                }
                else {
                    return ((sbyte)(base._AltatecOpts.Filters.GetFilter(((Altatec.MessageFramework.Xml.EmfXmlBaseType)(this)), "AllergyType", ((object)(this._AllergyType1Field)))));
                }
            }
            set {
                object filter = base.SetFilter(value, "AllergyType");
                if ((filter != null)) {
                    this._AllergyType1Field = ((sbyte)(filter));
                }
                this.AllergyType1Specified = (filter != null);
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AllergyType1Specified {
            get {
                return this._AllergyType1FieldSpecified;
            }
            set {
                this._AllergyType1FieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Codes", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public StringCodeType Codes {
            get {
                if ((base._AltatecOpts.DefaultCreate == true)) {
                    if ((this._CodesField == null)) {
                        this._CodesField = new StringCodeType(this);
                    }
                }
                return this._CodesField;
            }
            set {
                this._CodesField = value;
                if ((this._CodesField != null)) {
                    this._CodesField._DeserializeFixParents(this);
                }
            }
        }
        
        public string Exclude {
            get {
                if ((base._AltatecOpts.Filters.GetFilter == null)) {
                    return this._ExcludeField;
                }
                else {
                    return ((string)(base._AltatecOpts.Filters.GetFilter(((Altatec.MessageFramework.Xml.EmfXmlBaseType)(this)), "Exclude", ((object)(this._ExcludeField)))));
                }
            }
            set {
                object filter = base.SetFilter(value, "Exclude");
                if ((filter != null)) {
                    this._ExcludeField = ((string)(filter));
                }
            }
        }
        
        public override string Xml {
            get {
                return Altatec.MessageFramework.Xml.EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }
        
        public static AllergyType FromXml(string Xml) {
            AllergyType result = ((AllergyType)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(AllergyType))));
            result._DeserializeFixParents(null);
            return result;
        }
        
        public static AllergyType FromXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            AllergyType result = ((AllergyType)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(AllergyType))));
            result._AltatecOpts = xmlOptions;
            result._DeserializeFixParents(null);
            return result;
        }
        
        public static AllergyType FromLegacyXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            AllergyType result = new AllergyType(xmlOptions);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, result);
            return result;
        }
        
        public static AllergyType FromLegacyXml(string Xml) {
            AllergyType result = new AllergyType(true, false);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, result);
            return result;
        }
        
        public override void InitAttrs() {
            base.InitAttrs();
        }
        
        public override void ClearAttributes() {
            base.ClearAttributes();
            this.EpisodicitySpecified = false;
            this.AllergyType1Specified = false;
        }
        
        public AllergyType(Altatec.MessageFramework.Xml.IEmfXML parentObj) : 
                base(parentObj) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public AllergyType(Altatec.MessageFramework.Xml.EmfXmlOptions opts) : 
                base(opts) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public AllergyType() : 
                base(null) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public AllergyType(bool DefaultCreate, bool DefaultAttributes) : 
                base(null) {
            base._AltatecOpts.DefaultCreate = DefaultCreate;
            base._AltatecOpts.DefaultAttributes = DefaultAttributes;
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public override void _DeserializeFixParents(Altatec.MessageFramework.Xml.IEmfXML parentObj) {
            base._DeserializeFixParents(parentObj);
            if ((this._CodesField != null)) {
                this._CodesField._DeserializeFixParents(this);
            }
            if ((base._AltatecOpts.Filters.SetFilter != null)) {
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
                return (this._ExcludeField != null);
            }
        }
        
        public bool Codes_IsDefined {
            get {
                if ((this._CodesField == null)) {
                    return false;
                }
                else if ((this._CodesField != null)) {
                    return this._CodesField._IsDefined();
                }
                else {
                    return true;
                }
            }
        }
    }
}
