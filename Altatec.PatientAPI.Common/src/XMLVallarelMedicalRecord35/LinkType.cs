namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35 {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class LinkType : Altatec.MessageFramework.Xml.EmfXmlBaseType, Altatec.MessageFramework.Xml.IEmfXMLNameManglerHandler {
        
        private IdentType __Target;

        private LinkTypeLinkType __LinkType1;
        
        [System.Xml.Serialization.XmlElementAttribute("Target", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public IdentType Target {
            get {
                if ((_AltatecOpts.DefaultCreate == true)) {
                    if ((__Target == null)) {
                        __Target = new IdentType(this);
                    }
                }
                return __Target;
            }
            set {
                __Target = value;
                if ((__Target != null)) {
                    __Target._DeserializeFixParents(this);
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("LinkType", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public LinkTypeLinkType LinkType1 {
            get {
                if ((_AltatecOpts.Filters.GetFilter == null)) {
                    return __LinkType1;
                }
                else {
                    return ((LinkTypeLinkType)(_AltatecOpts.Filters.GetFilter(this, "LinkType", __LinkType1)));
                }
            }
            set {
                var result = SetFilter(value, "LinkType");
                if ((result != null)) {
                    __LinkType1 = ((LinkTypeLinkType)(result));
                }
            }
        }
        
        public virtual string Xml {
            get {
                return Altatec.MessageFramework.Xml.EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }

        public static LinkType FromXml(string Xml) {
            var retval = ((LinkType)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(LinkType))));
            retval._DeserializeFixParents(null);
            return retval;
        }

        public static LinkType FromXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            var retval = ((LinkType)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(LinkType))));
            retval._AltatecOpts = xmlOptions;
            retval._DeserializeFixParents(null);
            return retval;
        }

        public static LinkType FromLegacyXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            LinkType retval = new LinkType(xmlOptions);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, retval);
            return retval;
        }

        public static LinkType FromLegacyXml(string Xml) {
            LinkType retval = new LinkType(true, false);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, retval);
            return retval;
        }

        public override void InitAttrs() {
            base.InitAttrs();
        }
        
        public override void ClearAttributes() {
            base.ClearAttributes();
        }
        
        public LinkType(Altatec.MessageFramework.Xml.IEmfXML parentObj) : 
                base(parentObj) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public LinkType(Altatec.MessageFramework.Xml.EmfXmlOptions opts) : 
                base(opts) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public LinkType() : 
                base((object)null) {
            this.ClearAttributes();
            this.InitAttrs();
        }

        public LinkType(bool DefaultCreate, bool DefaultAttributes) : 
                base((object)null) {
            _AltatecOpts.DefaultCreate = DefaultCreate;
            _AltatecOpts.DefaultAttributes = DefaultAttributes;
            this.ClearAttributes();
            this.InitAttrs();
        }

        public override void _DeserializeFixParents(Altatec.MessageFramework.Xml.IEmfXML parentObj) {
            base._DeserializeFixParents(parentObj);
            if ((__Target != null)) {
                __Target._DeserializeFixParents(this);
            }
            if ((_AltatecOpts.Filters.SetFilter != null)) {
                LinkType1 = __LinkType1;
            }
        }

        #region "Default Checkers"

        public bool Target_IsDefined {
            get {
                if ((__Target == null)) return false;
                else if ((__Target != null)) return ((Altatec.MessageFramework.Xml.IEmfXML)(this.__Target))._IsDefined();
                else return true;
            }
        }
        #endregion

        
        public string _NameMangled(string elementName) {
            if ((elementName == "LinkType")) {
                return "LinkType1";
            }
            else {
                return null;
            }
        }
    }
}
