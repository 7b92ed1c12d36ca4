namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38
{
    using System;
    using System.Xml.Serialization;
    using Altatec.MessageFramework.Xml;
    
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord", IsNullable=true)]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    public class ElementListType : EmfXmlBaseType {
        
        private ElementListTypeConsultationElementCollection __ConsultationElement;
        
        [XmlElementAttribute("ConsultationElement", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public ElementListTypeConsultationElement[] _ConsultationElement {
            get {
                return ElementListTypeConsultationElementCollection.ToArray(__ConsultationElement);
            }
            set {
                __ConsultationElement = ElementListTypeConsultationElementCollection.FromArray(value);
                if(__ConsultationElement != null) 
                {
                    __ConsultationElement._DeserializeFixParents(this);
                }
            }
        }
        
        [XmlIgnore()]
        public ElementListTypeConsultationElementCollection ConsultationElement {
            get {
                if(__ConsultationElement == null) {
                    __ConsultationElement = new ElementListTypeConsultationElementCollection(this);
                }
                return __ConsultationElement;
            }
            set {
                __ConsultationElement = value;
                if(__ConsultationElement != null) 
                {
                    __ConsultationElement._DeserializeFixParents(this);
                }
            }
        }
        
		public virtual string Xml {
			get {
				return EmfXMLSerializer.ToXml(this, GetType());
			}
		}

		public static ElementListType FromXml(string Xml) {
			ElementListType obj = (ElementListType)EmfXMLSerializer.FromXml(Xml, typeof(ElementListType));
			obj._DeserializeFixParents(null);
			return obj;
		}

		public static  ElementListType FromXml(string Xml, EmfXmlOptions xmlOptions) {
			ElementListType obj = (ElementListType)EmfXMLSerializer.FromXml(Xml, typeof(ElementListType));
			obj._AltatecOpts = xmlOptions; 
			obj._DeserializeFixParents(null);
			return obj;
		}

		public static ElementListType FromLegacyXml(string Xml, EmfXmlOptions xmlOptions) {
			ElementListType obj = new ElementListType(xmlOptions);
			EmfXMLSerializer.FromLegacyXml(Xml, obj);				
			return obj;
		}

		public static ElementListType FromLegacyXml(string Xml) {
			ElementListType obj = new ElementListType(true, false);
			EmfXMLSerializer.FromLegacyXml(Xml, obj);				
			return obj;
		}

        public override void InitAttrs() {
            base.InitAttrs();
        }
		
		public override void ClearAttributes() {
			base.ClearAttributes();
		}

		public ElementListType(IEmfXML parentObj) : 
				base(parentObj) {
			ClearAttributes();
            InitAttrs();
		}

		public ElementListType(EmfXmlOptions opts) :
				base(opts) {
			ClearAttributes();
            InitAttrs();
		}
		
		public ElementListType() :
				base((IEmfXML)null) {
			ClearAttributes();
            InitAttrs();
		}

		public ElementListType(bool DefaultCreate, bool DefaultAttributes) : 
				base((IEmfXML)null) {
			_AltatecOpts.DefaultCreate = DefaultCreate;
			_AltatecOpts.DefaultAttributes = DefaultAttributes;
			ClearAttributes();
            InitAttrs();
		}

        public override void _DeserializeFixParents(IEmfXML parentObj) {

            base._DeserializeFixParents(parentObj);

            if(__ConsultationElement != null) 
            {
                __ConsultationElement._DeserializeFixParents(this);
            }
        }
        public bool ConsultationElement_IsDefined
        {
            get 
            {
                if(__ConsultationElement == null) return false;
                if(__ConsultationElement != null) return __ConsultationElement._IsDefined();
                return true;
            }
            
        }
    }
}
