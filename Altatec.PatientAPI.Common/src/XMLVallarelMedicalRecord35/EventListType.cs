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
    public class EventListType : EmfXmlBaseType {
        private EventTypeCollection __Event;

        [System.Xml.Serialization.XmlElementAttribute("Event", Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false)]
        public EventType[] _Event {
            get {
                return EventTypeCollection.ToArray(this.__Event);
            }
            set {
                this.__Event = EventTypeCollection.FromArray(value);
                if ((this.__Event != null)) {
                    this.__Event._DeserializeFixParents(this);
                }
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public EventTypeCollection Event {
            get {
                if ((this.__Event == null)) {
                    this.__Event = new EventTypeCollection(this);
                }
                return this.__Event;
            }
            set {
                this.__Event = value;
                if ((this.__Event != null)) {
                    this.__Event._DeserializeFixParents(this);
                }
            }
        }
        public virtual string Xml {
            get {
                return EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }
        
        public static EventListType FromXml(string Xml) {
            EventListType _obj = ((EventListType)(EmfXMLSerializer.FromXml(Xml, typeof(EventListType))));
            _obj._DeserializeFixParents(null);
            return _obj;
        }

        public static new EventListType FromXml(string Xml, EmfXmlOptions xmlOptions) {
            EventListType _obj = ((EventListType)(EmfXMLSerializer.FromXml(Xml, typeof(EventListType))));
            _obj._AltatecOpts = xmlOptions;
            _obj._DeserializeFixParents(null);
            return _obj;
        }

        public static EventListType FromLegacyXml(string Xml, EmfXmlOptions xmlOptions) {
            EventListType _obj = new EventListType(xmlOptions);
            EmfXMLSerializer.FromLegacyXml(Xml, _obj);
            return _obj;
        }

        public static EventListType FromLegacyXml(string Xml) {
            EventListType _obj = new EventListType(true, false);
            EmfXMLSerializer.FromLegacyXml(Xml, _obj);
            return _obj;
        }

        public override void InitAttrs() {
            base.InitAttrs();
        }

        public override void ClearAttributes() {
            base.ClearAttributes();
        }

        public EventListType(IEmfXML parentObj) : 
                base(parentObj) {
            this.ClearAttributes();
            this.InitAttrs();
        }

        public EventListType(EmfXmlOptions opts) : 
                base(opts) {
            this.ClearAttributes();
            this.InitAttrs();
        }

        public EventListType() : 
                base(null) {
            this.ClearAttributes();
            this.InitAttrs();
        }

        public EventListType(bool DefaultCreate, bool DefaultAttributes) : 
                base(null) {
            this._AltatecOpts.DefaultCreate = DefaultCreate;
            this._AltatecOpts.DefaultAttributes = DefaultAttributes;
            this.ClearAttributes();
            this.InitAttrs();
        }

        public override void _DeserializeFixParents(IEmfXML parentObj) {
            base._DeserializeFixParents(parentObj);
            if ((this.__Event != null)) {
                this.__Event._DeserializeFixParents(this);
            }
        }

        public bool Event_IsDefined {
            get {
                if ((this.__Event == null)) {
                    return false;
                }
                else {
                    if ((this.__Event != null)) {
                        return this.__Event._IsDefined();
                    }
                    else {
                        return true;
                    }
                }
            }
        }
    }
}
