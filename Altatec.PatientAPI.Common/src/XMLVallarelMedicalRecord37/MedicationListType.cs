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
    public class MedicationListType : EmfXmlBaseType {
        private MedicationTypeCollection __Medication;
        [System.Xml.Serialization.XmlElementAttribute("Medication", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public MedicationType[] _Medication {
            get {
                return MedicationTypeCollection.ToArray(this.__Medication);
            }
            set {
                this.__Medication = MedicationTypeCollection.FromArray(value);
                if ((this.__Medication != null)) {
                    this.__Medication._DeserializeFixParents(this);
                }
            }
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public MedicationTypeCollection Medication {
            get {
                if ((this.__Medication == null)) {
                    this.__Medication = new MedicationTypeCollection(this);
                }
                return this.__Medication;
            }
            set {
                this.__Medication = value;
                if ((this.__Medication != null)) {
                    this.__Medication._DeserializeFixParents(this);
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
        /// Parse the Xml to create a MedicationListType instance
        /// </summary>
        public static MedicationListType FromXml(string Xml) {
            MedicationListType obj = ((MedicationListType)(EmfXMLSerializer.FromXml(Xml, typeof(MedicationListType))));
            obj._DeserializeFixParents(null);
            return obj;
        }
        /// <summary>
        /// Parse the Xml to create a MedicationListType instance with specified xml options
        /// </summary>
        public static MedicationListType FromXml(string Xml, EmfXmlOptions xmlOptions) {
            MedicationListType obj = ((MedicationListType)(EmfXMLSerializer.FromXml(Xml, typeof(MedicationListType))));
            obj._AltatecOpts = xmlOptions;
            obj._DeserializeFixParents(null);
            return obj;
        }
        /// <summary>
        /// Create MedicationListType instance from a LegacyXml string
        /// </summary>
        public static MedicationListType FromLegacyXml(string Xml, EmfXmlOptions xmlOptions) {
            MedicationListType obj = new MedicationListType(xmlOptions);
            EmfXMLSerializer.FromLegacyXml(Xml, obj);
            return obj;
        }
        /// <summary>
        /// Create MedicationListType instance from a LegacyXml string with default options
        /// </summary>
        public static MedicationListType FromLegacyXml(string Xml) {
            MedicationListType obj = new MedicationListType(true, false);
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
        /// Constructor for the MedicationListType class.
        /// </summary>
        public MedicationListType(IEmfXML parentObj) : 
                base(((object)(parentObj))) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        /// <summary>
        /// Constructor for the MedicationListType class.
        /// </summary>
        public MedicationListType(EmfXmlOptions opts) : 
                base(((object)(opts))) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        /// <summary>
        /// Default constructor for the MedicationListType class.
        /// </summary>
        public MedicationListType() : 
                base(null) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        /// <summary>
        /// Constructor for the MedicationListType class.
        /// </summary>
        public MedicationListType(bool DefaultCreate, bool DefaultAttributes) : 
                base(null) {
            this._AltatecOpts.DefaultCreate = DefaultCreate;
            this._AltatecOpts.DefaultAttributes = DefaultAttributes;
            this.ClearAttributes();
            this.InitAttrs();
        }
        public override void _DeserializeFixParents(IEmfXML parentObj) {
            base._DeserializeFixParents(parentObj);
            if ((this.__Medication != null)) {
                this.__Medication._DeserializeFixParents(this);
            }
        }
        public bool Medication_IsDefined {
            get {
                if ((this.__Medication == null)) {
                    return false;
                }
                else {
                    if ((this.__Medication != null)) {
                        return ((IEmfXML)(this.__Medication))._IsDefined();
                    }
                    else {
                        return true;
                    }
                }
            }
        }
    }
}
