namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37
{
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="http://www.records-vendor.example/open/MedicalRecord")]
    [XmlRootAttribute(Namespace="http://www.records-vendor.example/open/MedicalRecord", IsNullable=true)]
    public class MixtureItemListType : Altatec.MessageFramework.Xml.EmfXmlBaseType {
        
        private MixtureItemTypeCollection __MixtureItem;
        
        [System.Xml.Serialization.XmlElementAttribute("MixtureItem", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public MixtureItemType[] _MixtureItem {
            get {
                return MixtureItemTypeCollection.ToArray(this.__MixtureItem);
            }
            set {
                this.__MixtureItem = MixtureItemTypeCollection.FromArray(value);
                if ((this.__MixtureItem != null)) {
                    this.__MixtureItem._DeserializeFixParents(this);
                }
            }
        }

		[System.Xml.Serialization.XmlIgnore()]
        public MixtureItemTypeCollection MixtureItem {
            get {
                if ((this.__MixtureItem == null)) {
                    this.__MixtureItem = new MixtureItemTypeCollection(this);
                }
                return this.__MixtureItem;
            }
            set {
                this.__MixtureItem = value;
                if ((this.__MixtureItem != null)) {
                    this.__MixtureItem._DeserializeFixParents(this);
                }
            }
        }
        public virtual string Xml {
            get {
                return Altatec.MessageFramework.Xml.EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }
        
        public static MixtureItemListType FromXml(string Xml) {
            MixtureItemListType v = ((MixtureItemListType)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(MixtureItemListType))));
			v._DeserializeFixParents(null);
			return v;
		}        
        
        public static MixtureItemListType FromXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            MixtureItemListType v = ((MixtureItemListType)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(MixtureItemListType))));
			v._AltatecOpts = xmlOptions;
            v._DeserializeFixParents(null);
            return v;
        }        

        public static MixtureItemListType FromLegacyXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            MixtureItemListType v = new MixtureItemListType(xmlOptions);
			Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, v);
			return v;
        }

		public static MixtureItemListType FromLegacyXml(string Xml) {
			MixtureItemListType v = new MixtureItemListType(true, false);
			Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, v);
			return v;
        }

        public override void InitAttrs() {
            base.InitAttrs();
        }
        
        public override void ClearAttributes() {
            base.ClearAttributes();
        }
        
        public MixtureItemListType(Altatec.MessageFramework.Xml.IEmfXML parentObj) : 
                base(parentObj) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public MixtureItemListType(Altatec.MessageFramework.Xml.EmfXmlOptions opts) : 
                base(opts) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public MixtureItemListType() : 
                base(null) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public MixtureItemListType(bool DefaultCreate, bool DefaultAttributes) : 
				base(null) {
			this._AltatecOpts.DefaultCreate = DefaultCreate;
			this._AltatecOpts.DefaultAttributes = DefaultAttributes;
	        this.ClearAttributes();
            this.InitAttrs();
        }
        
        public override void _DeserializeFixParents(Altatec.MessageFramework.Xml.IEmfXML parentObj) {
            base._DeserializeFixParents(parentObj);
            if ((this.__MixtureItem != null)) {
                this.__MixtureItem._DeserializeFixParents(this);
            }
        }

        public bool MixtureItem_IsDefined {
            get {
                if ((this.__MixtureItem == null)) return false;
				else if ((this.__MixtureItem != null)) return ((Altatec.MessageFramework.Xml.IEmfXML)this.__MixtureItem)._IsDefined();
				else return true;
            }
        }
    }
}
