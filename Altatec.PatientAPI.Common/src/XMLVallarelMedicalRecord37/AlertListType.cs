using System;
using System.Data.SqlTypes;
using System.ComponentModel;
using System.CodeDom.Compiler;
using Altatec.MessageFramework.Xml;
using XmlManager;
using eis = XmlManager;
using aggreg = Altatec.MessageFramework.Xml;
using Altatec.MessageFramework.Utility;
namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37 {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord", IsNullable=true)]
    public class AlertListType : EmfXmlBaseType {
        private AlertTypeCollection __Alert;
        [System.Xml.Serialization.XmlElementAttribute("Alert", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public AlertType[] _Alert {
            get {
                return AlertTypeCollection.ToArray(this.__Alert);
            }
            set {
                this.__Alert = AlertTypeCollection.FromArray(value);
                if ((this.__Alert != null)) {
                    this.__Alert._DeserializeFixParents(this);
                }
            }
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public AlertTypeCollection Alert {
            get {
                if ((this.__Alert == null)) {
                    this.__Alert = new AlertTypeCollection(this);
                }
                return this.__Alert;
            }
            set {
                this.__Alert = value;
                if ((this.__Alert != null)) {
                    this.__Alert._DeserializeFixParents(this);
                }
            }
        }
        /// <summary>
        /// Return the value of the whole of this element as a parseable Xml string.
        /// </summary>
        public virtual string Xml {
            get {
                return EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }
        /// <summary>
        /// Parse the Xml to create a AlertListType instance
        /// </summary>
        public static AlertListType FromXml(string Xml) {
            AlertListType obj = ((AlertListType)(EmfXMLSerializer.FromXml(Xml, typeof(AlertListType))));
            obj._DeserializeFixParents(null);
            return obj;
        }
        /// <summary>
        /// Parse the Xml to create a AlertListType instance with specified xml options
        /// </summary>
        public static AlertListType FromXml(string Xml, EmfXmlOptions xmlOptions) {
            AlertListType obj = ((AlertListType)(EmfXMLSerializer.FromXml(Xml, typeof(AlertListType))));
            obj._AltatecOpts = xmlOptions;
            obj._DeserializeFixParents(null);
            return obj;
        }
        /// <summary>
        /// Create AlertListType instance from a LegacyXml string
        /// </summary>
        public static AlertListType FromLegacyXml(string Xml, EmfXmlOptions xmlOptions) {
            AlertListType obj = new AlertListType(xmlOptions);
            EmfXMLSerializer.FromLegacyXml(Xml, obj);
            return obj;
        }
        /// <summary>
        /// Create AlertListType instance from a LegacyXml string with default options
        /// </summary>
        public static AlertListType FromLegacyXml(string Xml) {
            AlertListType obj = new AlertListType(true, false);
            EmfXMLSerializer.FromLegacyXml(Xml, obj);
            return obj;
        }
        public override void InitAttrs() {
            base.InitAttrs();
        }
        public override void ClearAttributes() {
            base.ClearAttributes();
        }
        /// <summary>
        /// Constructor for the AlertListType class.
        /// </summary>
        public AlertListType(IEmfXML parentObj) : 
                base(((object)(parentObj))) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        /// <summary>
        /// Constructor for the AlertListType class.
        /// </summary>
        public AlertListType(EmfXmlOptions opts) : 
                base(((object)(opts))) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        /// <summary>
        /// Default constructor for the AlertListType class.
        /// </summary>
        public AlertListType() : 
                base(null) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        /// <summary>
        /// Constructor for the AlertListType class.
        /// </summary>
        public AlertListType(bool DefaultCreate, bool DefaultAttributes) : 
                base(null) {
            this._AltatecOpts.DefaultCreate = DefaultCreate;
            this._AltatecOpts.DefaultAttributes = DefaultAttributes;
            this.ClearAttributes();
            this.InitAttrs();
        }
        public override void _DeserializeFixParents(IEmfXML parentObj) {
            base._DeserializeFixParents(parentObj);
            if ((this.__Alert != null)) {
                this.__Alert._DeserializeFixParents(this);
            }
        }
        public bool Alert_IsDefined {
            get {
                if ((this.__Alert == null)) {
                    return false;
                }
                else {
                    if ((this.__Alert != null)) {
                        return ((IEmfXML)(this.__Alert))._IsDefined();
                    }
                    else {
                        return true;
                    }
                }
            }
        }
    }
}
