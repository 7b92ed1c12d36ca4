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
    public class CareAimType : EmfXmlBaseType {

        private IdentType __PKId;

        private string __Goal;

        private System.DateTime __TargetDate;
        private bool __TargetDateSpecified;

        private string __ExpectedValue;

        private string __ActualValue;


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

        public string Goal {
            get {
                if (base._AltatecOpts.Filters.GetFilter == null) {
                return this.__Goal;
                } else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "Goal", this.__Goal)));
                }
            }
            set {
                object _filteredValue;
                if ((_filteredValue = this.SetFilter(value, "Goal")) != null) {
                    this.__Goal = ((string)(_filteredValue));
                }
            }
        }

        public System.DateTime TargetDate {
            get {
                if (base._AltatecOpts.Filters.GetFilter == null) {
                    return this.__TargetDate;
                } else {
                    return ((System.DateTime)(this._AltatecOpts.Filters.GetFilter(this, "TargetDate", this.__TargetDate)));
                }
            }
            set {
                object _filteredValue;
                if ((_filteredValue = this.SetFilter(value, "TargetDate")) != null) {
                    this.__TargetDate = ((System.DateTime)(_filteredValue));
                }
                this.TargetDateSpecified = (_filteredValue != null);
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TargetDateSpecified {
            get {
                return this.__TargetDateSpecified;
            }
            set {
                this.__TargetDateSpecified = value;
            }
        }

        public string ExpectedValue {
            get {
                if (base._AltatecOpts.Filters.GetFilter == null) {
                return this.__ExpectedValue;
                } else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "ExpectedValue", this.__ExpectedValue)));
                }
            }
            set {
                object _filteredValue;
                if ((_filteredValue = this.SetFilter(value, "ExpectedValue")) != null) {
                    this.__ExpectedValue = ((string)(_filteredValue));
                }
            }
        }

        public string ActualValue {
            get {
                if (base._AltatecOpts.Filters.GetFilter == null) {
                return this.__ActualValue;
                } else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "ActualValue", this.__ActualValue)));
                }
            }
            set {
                object _filteredValue;
                if ((_filteredValue = this.SetFilter(value, "ActualValue")) != null) {
                    this.__ActualValue = ((string)(_filteredValue));
                }
            }
        }

        public virtual string Xml {
            get { return EmfXMLSerializer.ToXml(this, this.GetType()); }
        }
        public static CareAimType FromXml( string Xml )   {
            CareAimType obj = (CareAimType) EmfXMLSerializer.FromXml( Xml, typeof(CareAimType) );
            obj._DeserializeFixParents(null);
            return obj;
        }

        public static CareAimType FromXml( string Xml, EmfXmlOptions xmlOptions )   {
            CareAimType obj = (CareAimType) EmfXMLSerializer.FromXml( Xml, typeof(CareAimType) );
            obj._AltatecOpts = xmlOptions;
            obj._DeserializeFixParents(null);
            return obj;
        }

        public static CareAimType FromLegacyXml( string Xml, EmfXmlOptions xmlOptions )   {
            CareAimType obj = new CareAimType( xmlOptions );
            EmfXMLSerializer.FromLegacyXml( Xml, obj );
            return obj;
        }

        public static CareAimType FromLegacyXml( string Xml )   {
            CareAimType obj = new CareAimType( true, false );
            EmfXMLSerializer.FromLegacyXml( Xml, obj );
            return obj;
        }


        public override void InitAttrs() {
            base.InitAttrs();

        }

        public override void ClearAttributes() {
            base.ClearAttributes();
            this.TargetDateSpecified = false;

        }

        public CareAimType( IEmfXML parentObj ) : base(parentObj) {
            ClearAttributes();
            InitAttrs();

        }

        public CareAimType( EmfXmlOptions opts ) : base(opts) {
            ClearAttributes();
            InitAttrs();

        }

        public CareAimType() : base(null) {
            ClearAttributes();
            InitAttrs();

        }


        public CareAimType(bool DefaultCreate, bool DefaultAttributes) : base(null) {
            this._AltatecOpts.DefaultCreate = DefaultCreate;
            this._AltatecOpts.DefaultAttributes = DefaultAttributes;
            ClearAttributes();
            InitAttrs();

        }

        public override void _DeserializeFixParents(IEmfXML parentObj) {
            base._DeserializeFixParents(parentObj);
            if( this.__PKId != null ) {
                this.__PKId._DeserializeFixParents(this);
            }
            if( base._AltatecOpts.Filters.SetFilter != null ) {
                if( this.TargetDateSpecified ) {
                    this.TargetDate = this.__TargetDate;
                }
                this.ActualValue = this.__ActualValue;
                this.Goal = this.__Goal;
                this.ExpectedValue = this.__ExpectedValue;
            }
        }

        public bool Goal_IsDefined {
            get { return (this.__Goal != null); }
        }

        public bool ExpectedValue_IsDefined {
            get { return (this.__ExpectedValue != null); }
        }

        public bool ActualValue_IsDefined {
            get { return (this.__ActualValue != null); }
        }

        public bool PKId_IsDefined {
            get { if ( (this.__PKId == null)) return false; if ( (this.__PKId != null) ) return ((IEmfXML)this.__PKId)._IsDefined(); return true; }
        }
    }
}
#pragma warning restore 1591
