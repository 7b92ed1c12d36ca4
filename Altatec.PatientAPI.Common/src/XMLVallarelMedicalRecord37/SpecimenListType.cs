#pragma warning disable 1591

namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37 {
    using System.Xml.Serialization;
    
    
    [System.Serializable]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord", IsNullable=true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class SpecimenListType : Altatec.MessageFramework.Xml.EmfXmlBaseType {
        
        private PathologySpecimenTypeCollection __Specimen;
        
        [System.Xml.Serialization.XmlElementAttribute("Specimen", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public PathologySpecimenType[] _Specimen {
            get {
                return PathologySpecimenTypeCollection.ToArray(__Specimen);
            }
            set {
                this.__Specimen = PathologySpecimenTypeCollection.FromArray(value);
                if ((this.__Specimen != null)) {
                    this.__Specimen._DeserializeFixParents(this);
                }
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public PathologySpecimenTypeCollection Specimen {
            get {
                if ((this.__Specimen == null)) {
                    this.__Specimen = new PathologySpecimenTypeCollection(this);
                }
                return this.__Specimen;
            }
            set {
                this.__Specimen = value;
                if ((this.__Specimen != null)) {
                    this.__Specimen._DeserializeFixParents(this);
                }
            }
        }
        
        public virtual string Xml {
            get {
                return Altatec.MessageFramework.Xml.EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }
        
        public static SpecimenListType FromXml(string Xml) {
            SpecimenListType obj = ((SpecimenListType)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(SpecimenListType))));
            obj._DeserializeFixParents(null);
            return obj;
        }
        
        public static SpecimenListType FromXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            SpecimenListType obj = ((SpecimenListType)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(SpecimenListType))));
            obj._AltatecOpts = xmlOptions;
            obj._DeserializeFixParents(null);
            return obj;
        }
        
        public static SpecimenListType FromLegacyXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            SpecimenListType obj = new SpecimenListType(xmlOptions);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, obj);
            return obj;
        }
        
        public static SpecimenListType FromLegacyXml(string Xml) {
            SpecimenListType obj = new SpecimenListType(true, false);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, obj);
            return obj;
        }
        
        public override void InitAttrs() {
            base.InitAttrs();
        }
        
        public override void ClearAttributes() {
            base.ClearAttributes();
        }
        
        public SpecimenListType(Altatec.MessageFramework.Xml.IEmfXML parentObj) : 
                base(parentObj) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public SpecimenListType(Altatec.MessageFramework.Xml.EmfXmlOptions opts) : 
                base(opts) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public SpecimenListType() : 
                base(null) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public SpecimenListType(bool DefaultCreate, bool DefaultAttributes) : 
                base(null) {
            this._AltatecOpts.DefaultCreate = DefaultCreate;
            this._AltatecOpts.DefaultAttributes = DefaultAttributes;
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public override void _DeserializeFixParents(Altatec.MessageFramework.Xml.IEmfXML parentObj) {
            base._DeserializeFixParents(parentObj);
            // Recurse downwards into child and attribute objects
            if ((this.__Specimen != null)) {
                this.__Specimen._DeserializeFixParents(this);
            }
        }
        
        public bool Specimen_IsDefined {
            get {
                if ((this.__Specimen == null)) {
                    return false;
                }
                if ((this.__Specimen != null)) {
                    return this.__Specimen._IsDefined();
                }
                return true;
            }
        }
    }
}

#pragma warning restore 1591
