#pragma warning disable 1591

namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38 {
    using System.Xml.Serialization;
    using System;
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.ComponentModel;
    
    using Altatec.MessageFramework.Xml;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
    public class AllergyType : CodedItemBaseType, Altatec.MessageFramework.Xml.IEmfXMLNameManglerHandler {

        private sbyte __Episodicity;
        private bool __EpisodicitySpecified;

        private sbyte __AllergyType1;
        private bool __AllergyType1Specified;


        private StringCodeType __Codes;

        private string __Exclude;

        public sbyte Episodicity {
            get {
                if (base._AltatecOpts.Filters.GetFilter == null) {
                    return this.__Episodicity;
                } else {
                    return ((sbyte)(this._AltatecOpts.Filters.GetFilter(this, "Episodicity", this.__Episodicity)));
                }
            }
            set {
                object _filteredValue;
                if ((_filteredValue = this.SetFilter(value, "Episodicity")) != null) {
                    this.__Episodicity = ((sbyte)(_filteredValue));
                }
                this.EpisodicitySpecified = (_filteredValue != null);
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

        [System.Xml.Serialization.XmlElementAttribute("AllergyType", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public sbyte AllergyType1 {
            get {
                if (base._AltatecOpts.Filters.GetFilter == null) {
                    return this.__AllergyType1;
                } else {
                    return ((sbyte)(this._AltatecOpts.Filters.GetFilter(this, "AllergyType", this.__AllergyType1)));
                }
            }
            set {
                object _filteredValue;
                if ((_filteredValue = this.SetFilter(value, "AllergyType")) != null) {
                    this.__AllergyType1 = ((sbyte)(_filteredValue));
                }
                this.AllergyType1Specified = (_filteredValue != null);
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AllergyType1Specified {
            get {
                return this.__AllergyType1Specified;
            }
            set {
                this.__AllergyType1Specified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("Codes", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public StringCodeType Codes {
            get {
                if (base._AltatecOpts.DefaultCreate) {
                    if( this.__Codes == null ) {
                        this.__Codes = new StringCodeType(this);
                    }
                }

                return this.__Codes;
            }
            set {
                this.__Codes = value;
                if (this.__Codes != null) {
                    this.__Codes._DeserializeFixParents(this);
                }
            }
        }

        public string Exclude {
            get {
                if (base._AltatecOpts.Filters.GetFilter == null) {
                return this.__Exclude;
                } else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "Exclude", this.__Exclude)));
                }
            }
            set {
                object _filteredValue;
                if ((_filteredValue = this.SetFilter(value, "Exclude")) != null) {
                    this.__Exclude = ((string)(_filteredValue));
                }
            }
        }

        public override string Xml {
            get { return EmfXMLSerializer.ToXml(this, this.GetType()); }
        }
        public static AllergyType FromXml( string Xml )   {
            AllergyType obj = (AllergyType) EmfXMLSerializer.FromXml( Xml, typeof(AllergyType) );
            obj._DeserializeFixParents(null);
            return obj;
        }

        public static AllergyType FromXml( string Xml, EmfXmlOptions xmlOptions )   {
            AllergyType obj = (AllergyType) EmfXMLSerializer.FromXml( Xml, typeof(AllergyType) );
            obj._AltatecOpts = xmlOptions;
            obj._DeserializeFixParents(null);
            return obj;
        }

        public static AllergyType FromLegacyXml( string Xml, EmfXmlOptions xmlOptions )   {
            AllergyType obj = new AllergyType( xmlOptions );
            EmfXMLSerializer.FromLegacyXml( Xml, obj );
            return obj;
        }

        public static AllergyType FromLegacyXml( string Xml )   {
            AllergyType obj = new AllergyType( true, false );
            EmfXMLSerializer.FromLegacyXml( Xml, obj );
            return obj;
        }


        public override void InitAttrs() {
            base.InitAttrs();

        }

        public override void ClearAttributes() {
            base.ClearAttributes();
            this.EpisodicitySpecified = false;
            this.AllergyType1Specified = false;

        }

        public AllergyType( IEmfXML parentObj ) : base(parentObj) {
            ClearAttributes();
            InitAttrs();

        }

        public AllergyType( EmfXmlOptions opts ) : base(opts) {
            ClearAttributes();
            InitAttrs();

        }

        public AllergyType() : base((IEmfXML)null) {
            ClearAttributes();
            InitAttrs();

        }


        public AllergyType(bool DefaultCreate, bool DefaultAttributes) : base((IEmfXML)null) {
            this._AltatecOpts.DefaultCreate = DefaultCreate;
            this._AltatecOpts.DefaultAttributes = DefaultAttributes;
            ClearAttributes();
            InitAttrs();

        }

        public override void _DeserializeFixParents(IEmfXML parentObj) {
            base._DeserializeFixParents(parentObj);
            if( this.__Codes != null ) {
                this.__Codes._DeserializeFixParents(this);
            }
            if( base._AltatecOpts.Filters.SetFilter != null ) {
                if( this.EpisodicitySpecified ) {
                    this.Episodicity = this.__Episodicity;
                }
                if( this.AllergyType1Specified ) {
                    this.AllergyType1 = this.__AllergyType1;
                }
                this.Exclude = this.__Exclude;
            }
        }

        public bool Exclude_IsDefined {
            get { return (this.__Exclude != null); }
        }

        public bool Codes_IsDefined {
            get { if ( (this.__Codes == null)) return false; if ( (this.__Codes != null) ) return ((IEmfXML)this.__Codes)._IsDefined(); return true; }
        }

        public string _NameMangled(string elementName) {
            if (elementName == "AllergyType") {	// compatibility
                return "AllergyType1";
            }
            return null;	// not mangled
        }
    }
}
#pragma warning restore 1591
