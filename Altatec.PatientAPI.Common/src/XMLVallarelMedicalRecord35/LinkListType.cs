namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35 {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.ComponentModel;
    using Altatec.MessageFramework.Xml;
    
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.records-vendor.example/open/MedicalRecord")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.records-vendor.example/open/MedicalRecord", IsNullable=true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class LinkListType : Altatec.MessageFramework.Xml.EmfXmlBaseType {
        private LinkTypeCollection __Link;
        
        [System.Xml.Serialization.XmlElementAttribute("Link", Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false)]
        public LinkType[] _Link {
            get {
                return LinkTypeCollection.ToArray(this.__Link);
            }
            set {
                this.__Link = LinkTypeCollection.FromArray(value);
                if ((this.__Link != null)) {
                    this.__Link._DeserializeFixParents(this);
                }
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public LinkTypeCollection Link {
            get {
                if ((this.__Link == null)) {
                    this.__Link = new LinkTypeCollection(this);
                }
                return this.__Link;
            }
            set {
                this.__Link = value;
                if ((this.__Link != null)) {
                    this.__Link._DeserializeFixParents(this);
                }
            }
        }
        public virtual string Xml {
            get {
                return EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }
        
        public static LinkListType FromXml(string Xml) {
            LinkListType _obj = ((LinkListType)(EmfXMLSerializer.FromXml(Xml, typeof(LinkListType))));
            _obj._DeserializeFixParents(null);
            return _obj;
        }

        public static new LinkListType FromXml(string Xml, EmfXmlOptions xmlOptions) {
            LinkListType _obj = ((LinkListType)(EmfXMLSerializer.FromXml(Xml, typeof(LinkListType))));
            _obj._AltatecOpts = xmlOptions;
            _obj._DeserializeFixParents(null);
            return _obj;
        }

        public static LinkListType FromLegacyXml(string Xml, EmfXmlOptions xmlOptions) {
            LinkListType _obj = new LinkListType(xmlOptions);
            EmfXMLSerializer.FromLegacyXml(Xml, _obj);
            return _obj;
        }

        public static LinkListType FromLegacyXml(string Xml) {
            LinkListType _obj = new LinkListType(true, false);
            EmfXMLSerializer.FromLegacyXml(Xml, _obj);
            return _obj;
        }

        public override void InitAttrs() {
            base.InitAttrs();
        }

        public override void ClearAttributes() {
            base.ClearAttributes();
        }

        public LinkListType(Altatec.MessageFramework.Xml.IEmfXML parentObj) : 
                base(parentObj) {
            this.ClearAttributes();
            this.InitAttrs();
        }

        public LinkListType(Altatec.MessageFramework.Xml.EmfXmlOptions opts) : 
                base(opts) {
            this.ClearAttributes();
            this.InitAttrs();
        }

        public LinkListType() : 
                base(null) {
            this.ClearAttributes();
            this.InitAttrs();
        }

        public LinkListType(bool DefaultCreate, bool DefaultAttributes) : 
                base(null) {
            this._AltatecOpts.DefaultCreate = DefaultCreate;
            this._AltatecOpts.DefaultAttributes = DefaultAttributes;
            this.ClearAttributes();
            this.InitAttrs();
        }

        public override void _DeserializeFixParents(IEmfXML parentObj) {
            base._DeserializeFixParents(parentObj);
            if ((this.__Link != null)) {
                this.__Link._DeserializeFixParents(this);
            }
        }

        public bool Link_IsDefined {
            get {
                if ((this.__Link == null)) {
                    return false;
                }
                else {
                    if ((this.__Link != null)) {
                        return this.__Link._IsDefined();
                    }
                    else {
                        return true;
                    }
                }
            }
        }
    }
}
