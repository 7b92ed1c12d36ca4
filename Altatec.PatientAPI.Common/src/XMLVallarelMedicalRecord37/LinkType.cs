namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37
{
    using System;
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.Xml.Schema;
    using System.ComponentModel;
    using Altatec.MessageFramework.Xml;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class LinkType : EmfXmlBaseType, IEmfXMLNameManglerHandler {
        
        private IdentType __Target;
        
        private LinkTypeLinkType __LinkType1;
        
        [System.Xml.Serialization.XmlElementAttribute("Target", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public IdentType Target {
            get {
                if (_AltatecOpts.DefaultCreate) {
					if (__Target == null) {
						__Target = new IdentType(this);
					}
				}
				return this.__Target;
            }
            set {
                this.__Target = value;
				if (this.__Target != null) {
					__Target._DeserializeFixParents(this);
				}
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("LinkType", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public LinkTypeLinkType LinkType1 {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null))
                    return this.__LinkType1;
                else
                    return ((LinkTypeLinkType)(this._AltatecOpts.Filters.GetFilter(this, "LinkType", this.__LinkType1)));
            }
            set {
                object res = this.SetFilter(value, "LinkType");
                if ((res != null)) {
                    this.__LinkType1 = ((LinkTypeLinkType)(res));
                }
            }
        }

        public virtual string Xml {
			get {
				return EmfXMLSerializer.ToXml(this, this.GetType());
			}
		}
        
        public static LinkType FromXml(string Xml)
		{
			LinkType retVal;
			retVal = ((LinkType)(EmfXMLSerializer.FromXml(Xml, typeof(LinkType))));
			retVal._DeserializeFixParents(null);
			return retVal;
		}

		public static LinkType FromXml(string Xml, EmfXmlOptions xmlOptions)
		{
			LinkType retVal;
			retVal = ((LinkType)(EmfXMLSerializer.FromXml(Xml, typeof(LinkType))));
			retVal._AltatecOpts = xmlOptions;
			retVal._DeserializeFixParents(null);
			return retVal;
		}
		
		public static LinkType FromLegacyXml(string Xml, EmfXmlOptions xmlOptions)
		{
			LinkType retVal;
			retVal = new LinkType(xmlOptions);
			EmfXMLSerializer.FromLegacyXml(Xml, retVal);
			return retVal;
        }

		public static LinkType FromLegacyXml(string Xml)
		{
			LinkType retVal;
			retVal = new LinkType(true, false);
			EmfXMLSerializer.FromLegacyXml(Xml, retVal);
			return retVal;
        }

        public override void InitAttrs () {
			base.InitAttrs();
		}

        

        
          
		  [System.Xml.Serialization.XmlIgnore]
        public string LinkType1StringRep {
			get {
			    return EmfEnum.XMLString(LinkType1);
			}
			set {
			    LinkType1 = ((LinkTypeLinkType)(EmfEnum.Parse(typeof(LinkTypeLinkType), value)));
			}
		}
		
		
		public override void ClearAttributes () {
			base.ClearAttributes();
		}
			
        public LinkType(IEmfXML parentObj) : 
                base(parentObj) {
            this.ClearAttributes();
			InitAttrs();
        }
		
		public LinkType(EmfXmlOptions opts): 
                base(opts) {
            this.ClearAttributes();
			InitAttrs();
        }
		
		public LinkType() : base(null) {
			this.ClearAttributes();
			InitAttrs();
		}

        public LinkType(bool DefaultCreate, bool DefaultAttributes) :
                base(null) {
			this._AltatecOpts.DefaultCreate = DefaultCreate;
			this._AltatecOpts.DefaultAttributes = DefaultAttributes;
			this.ClearAttributes();
			InitAttrs();
		}
		
		public override void _DeserializeFixParents(IEmfXML parentObj)
		{
			base._DeserializeFixParents(parentObj);
            if (__Target != null) {
				__Target._DeserializeFixParents(this);
			}
			if (this._AltatecOpts.Filters.SetFilter != null)
			{
                LinkType1 = this.__LinkType1;
			}
			
        }

    public bool Target_IsDefined
    {
      get {
        if (this.__Target == null) return false;
        else if (this.__Target != null)
          return (this.__Target as IEmfXML)._IsDefined();
        else
          return true;
      }
    }
        public string _NameMangled(string elementName) {
            if ((elementName == "LinkType")) {
                return "LinkType1";
            }
            return null;
        }
    }
}
