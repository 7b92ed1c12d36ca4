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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://records.example/open/MedicalRecord")]
    public class CarePlanType : EmfXmlBaseType {

        private IdentType __PKId;

        private string __DisplayTerm;

        private StringCodeType __TermId;

        private string __Notes;

        private IdentType __TemplateId;

        private IdentType __InterventionCategoryId;

        private StringCodeType __InterventionTargetTermId;


        [System.Xml.Serialization.XmlElementAttribute("PKId", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public IdentType PKId {
            get {
                if (base._AltatecOpts.DefaultCreate) {
                    if( this.__PKId == null ) {
                        this.__PKId = new IdentType(this);
                    }
                }

                return this.__PKId;
            }
            set {
                this.__PKId = value;
                if (this.__PKId != null) {
                    this.__PKId._DeserializeFixParents(this);
                }
            }
        }

        public string DisplayTerm {
            get {
                if (base._AltatecOpts.Filters.GetFilter == null) {
                    return this.__DisplayTerm;
                } else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "DisplayTerm", this.__DisplayTerm)));
                }
            }
            set {
                object _filteredValue;
                if ((_filteredValue = this.SetFilter(value, "DisplayTerm")) != null) {
                    this.__DisplayTerm = ((string)(_filteredValue));
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("TermId", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public StringCodeType TermId {
            get {
                if (base._AltatecOpts.DefaultCreate) {
                    if( this.__TermId == null ) {
                        this.__TermId = new StringCodeType(this);
                    }
                }

                return this.__TermId;
            }
            set {
                this.__TermId = value;
                if (this.__TermId != null) {
                    this.__TermId._DeserializeFixParents(this);
                }
            }
        }

        public string Notes {
            get {
                if (base._AltatecOpts.Filters.GetFilter == null) {
                return this.__Notes;
                } else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "Notes", this.__Notes)));
                }
            }
            set {
                object _filteredValue;
                if ((_filteredValue = this.SetFilter(value, "Notes")) != null) {
                    this.__Notes = ((string)(_filteredValue));
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("TemplateId", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public IdentType TemplateId {
            get {
                if (base._AltatecOpts.DefaultCreate) {
                    if( this.__TemplateId == null ) {
                        this.__TemplateId = new IdentType(this);
                    }
                }

                return this.__TemplateId;
            }
            set {
                this.__TemplateId = value;
                if (this.__TemplateId != null) {
                    this.__TemplateId._DeserializeFixParents(this);
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("InterventionCategoryId", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public IdentType InterventionCategoryId {
            get {
                if (base._AltatecOpts.DefaultCreate) {
                    if( this.__InterventionCategoryId == null ) {
                        this.__InterventionCategoryId = new IdentType(this);
                    }
                }

                return this.__InterventionCategoryId;
            }
            set {
                this.__InterventionCategoryId = value;
                if (this.__InterventionCategoryId != null) {
                    this.__InterventionCategoryId._DeserializeFixParents(this);
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("InterventionTargetTermId", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public StringCodeType InterventionTargetTermId {
            get {
                if (base._AltatecOpts.DefaultCreate) {
                    if( this.__InterventionTargetTermId == null ) {
                        this.__InterventionTargetTermId = new StringCodeType(this);
                    }
                }

                return this.__InterventionTargetTermId;
            }
            set {
                this.__InterventionTargetTermId = value;
                if (this.__InterventionTargetTermId != null) {
                    this.__InterventionTargetTermId._DeserializeFixParents(this);
                }
            }
        }

        public virtual string Xml {
            get { return EmfXMLSerializer.ToXml(this, this.GetType()); }
        }
        public static CarePlanType FromXml( string Xml )   {
            CarePlanType obj = (CarePlanType) EmfXMLSerializer.FromXml( Xml, typeof(CarePlanType) );
            obj._DeserializeFixParents(null);
            return obj;
        }

        public static CarePlanType FromXml( string Xml, EmfXmlOptions xmlOptions )   {
            CarePlanType obj = (CarePlanType) EmfXMLSerializer.FromXml( Xml, typeof(CarePlanType) );
            obj._AltatecOpts = xmlOptions;
            obj._DeserializeFixParents(null);
            return obj;
        }

        public static CarePlanType FromLegacyXml( string Xml, EmfXmlOptions xmlOptions )   {
            CarePlanType obj = new CarePlanType( xmlOptions );
            EmfXMLSerializer.FromLegacyXml( Xml, obj );
            return obj;
        }

        public static CarePlanType FromLegacyXml( string Xml )   {
            CarePlanType obj = new CarePlanType( true, false );
            EmfXMLSerializer.FromLegacyXml( Xml, obj );
            return obj;
        }


        public override void InitAttrs() {
            base.InitAttrs();

        }

        public override void ClearAttributes() {
            base.ClearAttributes();

        }

        public CarePlanType( IEmfXML parentObj ) : base(parentObj) {
            ClearAttributes();
            InitAttrs();

        }

        public CarePlanType( EmfXmlOptions opts ) : base(opts) {
            ClearAttributes();
            InitAttrs();

        }

        public CarePlanType() : base(null) {
            ClearAttributes();
            InitAttrs();

        }


        public CarePlanType(bool DefaultCreate, bool DefaultAttributes) : base(null) {
            this._AltatecOpts.DefaultCreate = DefaultCreate;
            this._AltatecOpts.DefaultAttributes = DefaultAttributes;
            ClearAttributes();
            InitAttrs();

        }

        public override void _DeserializeFixParents(IEmfXML parentObj) {
            base._DeserializeFixParents(parentObj);
            if( this.__TermId != null ) {
                this.__TermId._DeserializeFixParents(this);
            }
            if( this.__InterventionCategoryId != null ) {
                this.__InterventionCategoryId._DeserializeFixParents(this);
            }
            if( this.__InterventionTargetTermId != null ) {
                this.__InterventionTargetTermId._DeserializeFixParents(this);
            }
            if( this.__TemplateId != null ) {
                this.__TemplateId._DeserializeFixParents(this);
            }
            if( this.__PKId != null ) {
                this.__PKId._DeserializeFixParents(this);
            }
            if( base._AltatecOpts.Filters.SetFilter != null ) {
                this.DisplayTerm = this.__DisplayTerm;
                this.Notes = this.__Notes;
            }
        }

        public bool DisplayTerm_IsDefined {
            get { return (this.__DisplayTerm != null); }
        }

        public bool TemplateId_IsDefined {
            get { if ( (this.__TemplateId == null)) return false; if ( (this.__TemplateId != null) ) return ((IEmfXML)this.__TemplateId)._IsDefined(); return true; }
        }

        public bool PKId_IsDefined {
            get { if ( (this.__PKId == null)) return false; if ( (this.__PKId != null) ) return ((IEmfXML)this.__PKId)._IsDefined(); return true; }
        }

        public bool TermId_IsDefined {
            get { if ( (this.__TermId == null)) return false; if ( (this.__TermId != null) ) return ((IEmfXML)this.__TermId)._IsDefined(); return true; }
        }

        public bool InterventionTargetTermId_IsDefined {
            get { if ( (this.__InterventionTargetTermId == null)) return false; if ( (this.__InterventionTargetTermId != null) ) return ((IEmfXML)this.__InterventionTargetTermId)._IsDefined(); return true; }
        }

        public bool Notes_IsDefined {
            get { return (this.__Notes != null); }
        }

        public bool InterventionCategoryId_IsDefined {
            get { if ( (this.__InterventionCategoryId == null)) return false; if ( (this.__InterventionCategoryId != null) ) return ((IEmfXML)this.__InterventionCategoryId)._IsDefined(); return true; }
        }
    }
}
#pragma warning restore 1591
