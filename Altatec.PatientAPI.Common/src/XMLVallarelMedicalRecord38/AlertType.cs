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
    public class AlertType : CodedItemBaseType {

        private string __Book;

        private string __AriveSwap;

        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string Book {
            get {
                if (base._AltatecOpts.Filters.GetFilter == null) {
                    return this.__Book;
                } else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "Book", this.__Book)));
                }
            }
            set {
                object _filteredValue;
                if ((_filteredValue = this.SetFilter(value, "Book")) != null) {
                    this.__Book = ((string)(_filteredValue));
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string AriveSwap {
            get {
                if (base._AltatecOpts.Filters.GetFilter == null) {
                    return this.__AriveSwap;
                } else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "AriveSwap", this.__AriveSwap)));
                }
            }
            set {
                object _filteredValue;
                if ((_filteredValue = this.SetFilter(value, "AriveSwap")) != null) {
                    this.__AriveSwap = ((string)(_filteredValue));
                }
            }
        }

        public override string Xml {
            get { return EmfXMLSerializer.ToXml(this, this.GetType()); }
        }
        public static AlertType FromXml( string Xml )   {
            AlertType obj = (AlertType) EmfXMLSerializer.FromXml( Xml, typeof(AlertType) );
            obj._DeserializeFixParents(null);
            return obj;
        }

        public static AlertType FromXml( string Xml, EmfXmlOptions xmlOptions )   {
            AlertType obj = (AlertType) EmfXMLSerializer.FromXml( Xml, typeof(AlertType) );
            obj._AltatecOpts = xmlOptions;
            obj._DeserializeFixParents(null);
            return obj;
        }

        public static AlertType FromLegacyXml( string Xml, EmfXmlOptions xmlOptions )   {
            AlertType obj = new AlertType( xmlOptions );
            EmfXMLSerializer.FromLegacyXml( Xml, obj );
            return obj;
        }

        public static AlertType FromLegacyXml( string Xml )   {
            AlertType obj = new AlertType( true, false );
            EmfXMLSerializer.FromLegacyXml( Xml, obj );
            return obj;
        }


        public override void InitAttrs() {
            base.InitAttrs();

        }

        public override void ClearAttributes() {
            base.ClearAttributes();

        }

        public AlertType( IEmfXML parentObj ) : base(parentObj) {
            ClearAttributes();
            InitAttrs();

        }

        public AlertType( EmfXmlOptions opts ) : base(opts) {
            ClearAttributes();
            InitAttrs();

        }

        public AlertType() : base((IEmfXML)null) {
            ClearAttributes();
            InitAttrs();

        }


        public AlertType(bool DefaultCreate, bool DefaultAttributes) : base((IEmfXML)null) {
            this._AltatecOpts.DefaultCreate = DefaultCreate;
            this._AltatecOpts.DefaultAttributes = DefaultAttributes;
            ClearAttributes();
            InitAttrs();

        }

        public override void _DeserializeFixParents(IEmfXML parentObj) {
            base._DeserializeFixParents(parentObj);
            if( base._AltatecOpts.Filters.SetFilter != null ) {
                this.AriveSwap = this.__AriveSwap;
                this.Book = this.__Book;
            }
        }

        public bool AriveSwap_IsDefined {
            get { return (this.__AriveSwap != null); }
        }

        public bool Book_IsDefined {
            get { return (this.__Book != null); }
        }
    }
}
#pragma warning restore 1591
