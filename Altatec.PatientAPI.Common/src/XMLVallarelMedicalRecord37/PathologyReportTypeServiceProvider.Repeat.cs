#pragma warning disable 1591

namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37 {
    using System.Xml.Serialization;
    
    
    [System.Serializable]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class PathologyReportTypeServiceProvider : Altatec.MessageFramework.Xml.EmfXmlBaseType {
        
        private StructuredIdentType __Department;
        
        private StructuredIdentType __Organisation;
        
        private StructuredIdentType __Person;
        
        [System.Xml.Serialization.XmlElementAttribute("Department", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public StructuredIdentType Department {
            get {
                if ((this._AltatecOpts.DefaultCreate && (this.__Department == null))) {
                    this.__Department = new StructuredIdentType(this);
                }
                return this.__Department;
            }
            set {
                this.__Department = value;
                if ((this.__Department != null)) {
                    this.__Department._DeserializeFixParents(this);
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Organisation", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public StructuredIdentType Organisation {
            get {
                if ((this._AltatecOpts.DefaultCreate && (this.__Organisation == null))) {
                    this.__Organisation = new StructuredIdentType(this);
                }
                return this.__Organisation;
            }
            set {
                this.__Organisation = value;
                if ((this.__Organisation != null)) {
                    this.__Organisation._DeserializeFixParents(this);
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Person", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public StructuredIdentType Person {
            get {
                if ((this._AltatecOpts.DefaultCreate && (this.__Person == null))) {
                    this.__Person = new StructuredIdentType(this);
                }
                return this.__Person;
            }
            set {
                this.__Person = value;
                if ((this.__Person != null)) {
                    this.__Person._DeserializeFixParents(this);
                }
            }
        }
        
        public virtual string Xml {
            get {
                return Altatec.MessageFramework.Xml.EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }
        
        public static PathologyReportTypeServiceProvider FromXml(string Xml) {
            PathologyReportTypeServiceProvider obj = ((PathologyReportTypeServiceProvider)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(PathologyReportTypeServiceProvider))));
            obj._DeserializeFixParents(null);
            return obj;
        }
        
        public static PathologyReportTypeServiceProvider FromXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            PathologyReportTypeServiceProvider obj = ((PathologyReportTypeServiceProvider)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(PathologyReportTypeServiceProvider))));
            obj._AltatecOpts = xmlOptions;
            obj._DeserializeFixParents(null);
            return obj;
        }
        
        public static PathologyReportTypeServiceProvider FromLegacyXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            PathologyReportTypeServiceProvider obj = new PathologyReportTypeServiceProvider(xmlOptions);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, obj);
            return obj;
        }
        
        public static PathologyReportTypeServiceProvider FromLegacyXml(string Xml) {
            PathologyReportTypeServiceProvider obj = new PathologyReportTypeServiceProvider(true, false);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, obj);
            return obj;
        }
        
        public override void InitAttrs() {
            base.InitAttrs();
        }
        
        public override void ClearAttributes() {
            base.ClearAttributes();
        }
        
        public PathologyReportTypeServiceProvider(Altatec.MessageFramework.Xml.IEmfXML parentObj) : 
                base(parentObj) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public PathologyReportTypeServiceProvider(Altatec.MessageFramework.Xml.EmfXmlOptions opts) : 
                base(opts) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public PathologyReportTypeServiceProvider() : 
                base(null) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public PathologyReportTypeServiceProvider(bool DefaultCreate, bool DefaultAttributes) : 
                base(null) {
            this._AltatecOpts.DefaultCreate = DefaultCreate;
            this._AltatecOpts.DefaultAttributes = DefaultAttributes;
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public override void _DeserializeFixParents(Altatec.MessageFramework.Xml.IEmfXML parentObj) {
            base._DeserializeFixParents(parentObj);
            // Recurse downwards into child and attribute objects
            if ((this.__Department != null)) {
                this.__Department._DeserializeFixParents(this);
            }
            if ((this.__Person != null)) {
                this.__Person._DeserializeFixParents(this);
            }
            if ((this.__Organisation != null)) {
                this.__Organisation._DeserializeFixParents(this);
            }
        }
        
        public bool Department_IsDefined {
            get {
                if ((this.__Department == null)) {
                    return false;
                }
                if ((this.__Department != null)) {
                    return this.__Department._IsDefined();
                }
                return true;
            }
        }
        
        public bool Person_IsDefined {
            get {
                if ((this.__Person == null)) {
                    return false;
                }
                if ((this.__Person != null)) {
                    return this.__Person._IsDefined();
                }
                return true;
            }
        }
        
        public bool Organisation_IsDefined {
            get {
                if ((this.__Organisation == null)) {
                    return false;
                }
                if ((this.__Organisation != null)) {
                    return this.__Organisation._IsDefined();
                }
                return true;
            }
        }
    }
}

#pragma warning restore 1591
