namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38 {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.SerializableAttribute()]
    public class LinkType : Altatec.MessageFramework.Xml.EmfXmlBaseType, Altatec.MessageFramework.Xml.IEmfXMLNameManglerHandler {

        private IdentType __Target;

        private LinkTypeLinkType __LinkType1;

        [System.Xml.Serialization.XmlElementAttribute("Target", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public IdentType Target {
            get {
                if ((this._AltatecOpts.DefaultCreate && (this.__Target == null))) {
                    this.__Target = new IdentType(this);
                }
                return this.__Target;
            }
            set {
                this.__Target = value;
                if ((this.__Target != null)) {
                    this.__Target._DeserializeFixParents(this);
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("LinkType", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public LinkTypeLinkType LinkType1 {
            get {
                return ((LinkTypeLinkType)(this._AltatecOpts.Filters.GetFilter != null ? this._AltatecOpts.Filters.GetFilter(this, "LinkType", this.__LinkType1): this.__LinkType1));
            }
            set {
                object _ = this.SetFilter(value, "LinkType");
                if ((_ != null)) {
                    this.__LinkType1 = ((LinkTypeLinkType)(_));
                }
            }
        }

        public virtual string Xml {
            get {
                return Altatec.MessageFramework.Xml.EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }

        public static LinkType FromXml(string Xml) {
            LinkType o = ((LinkType)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(LinkType))));
            o._DeserializeFixParents(null);
            return o;
        }

        public static LinkType FromXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            LinkType o = ((LinkType)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(LinkType))));
            o._AltatecOpts = xmlOptions;
            o._DeserializeFixParents(null);
            return o;
        }

        public static LinkType FromLegacyXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            LinkType o = new LinkType(xmlOptions);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, o);
            return o;
        }

        public static LinkType FromLegacyXml(string Xml) {
            LinkType o = new LinkType(true, false);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, o);
            return o;
        }

        public override void InitAttrs() {
            base.InitAttrs();
        }

        public override void ClearAttributes() {
            base.ClearAttributes();
        }

        public LinkType(Altatec.MessageFramework.Xml.IEmfXML parentObj) : 
                base(parentObj) {
            ClearAttributes();
            InitAttrs();
        }

        public LinkType(Altatec.MessageFramework.Xml.EmfXmlOptions opts) : 
                base(opts) {
            ClearAttributes();
            InitAttrs();
        }

        public LinkType() : 
                base(null) {
            ClearAttributes();
            InitAttrs();
        }

        public LinkType(bool DefaultCreate, bool DefaultAttributes) : 
                base(null) {
            this._AltatecOpts.DefaultCreate = DefaultCreate;
            this._AltatecOpts.DefaultAttributes = DefaultAttributes;
            ClearAttributes();
            InitAttrs();
        }

        public override void _DeserializeFixParents(Altatec.MessageFramework.Xml.IEmfXML parentObj) {
            base._DeserializeFixParents(parentObj);
            if ((this.__Target != null)) {
                this.__Target._DeserializeFixParents(this);
            }
            if ((this._AltatecOpts.Filters.SetFilter != null)) {
                this.LinkType1 = this.__LinkType1;
            }
        }
        
        public bool Target_IsDefined {
            get {
                return ((this.__Target == null)==false && 
                        ((this.__Target == null)==false && ((Altatec.MessageFramework.Xml.IEmfXML)this.__Target)._IsDefined())
                );
            }
        }
        
        public string _NameMangled(string elementName) {
            if ((elementName=="LinkType")) {
                return "LinkType1";
            }
            return null;
        }
    }
}
