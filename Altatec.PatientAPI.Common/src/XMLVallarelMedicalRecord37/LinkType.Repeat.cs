namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37
{
    using System.Xml.Serialization;
    using AltatecXml = Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37;


    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.altatec.com/emisopen/MedicalRecord")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class LinkType : MessageFramework.Xml.EmfXmlBaseType, MessageFramework.Xml.IEmfXMLNameManglerHandler
    {
        #region Fields
        private AltatecXml.IdentType __Target;
        private AltatecXml.LinkTypeLinkType __LinkType1;

        #endregion Fields

        #region XmlElements
        [System.Xml.Serialization.XmlElementAttribute("Target", Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public AltatecXml.IdentType Target { get { if (_AltatecOpts.DefaultCreate) { if (__Target == null) { __Target = new AltatecXml.IdentType(this); } } return __Target; } set { __Target = value; if (__Target != null) { __Target._DeserializeFixParents(this); } } }

        [System.Xml.Serialization.XmlElementAttribute("LinkType", Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public AltatecXml.LinkTypeLinkType LinkType1  { get  { if (_AltatecOpts.Filters.GetFilter==null) { return __LinkType1; } else { return (AltatecXml.LinkTypeLinkType)_AltatecOpts.Filters.GetFilter(this, "LinkType", __LinkType1); } }   set { object obj = SetFilter(value, "LinkType"); if (obj != null) { __LinkType1 = (AltatecXml.LinkTypeLinkType)obj; } }  }
        #endregion XmlElements

        #region Methods
        public virtual string Xml
        {
            get
            {
                return MessageFramework.Xml.EmfXMLSerializer.ToXml(this, GetType());
            }
        }
        public static AltatecXml.LinkType FromXml(string Xml)
        {
            AltatecXml.LinkType obj = (AltatecXml.LinkType)(MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(AltatecXml.LinkType)));
            obj._DeserializeFixParents(null);
            return obj;
        }

        public static AltatecXml.LinkType FromXml(string Xml, MessageFramework.Xml.EmfXmlOptions xmlOptions)
        {
            AltatecXml.LinkType obj = (AltatecXml.LinkType)(MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(AltatecXml.LinkType)));
            obj._AltatecOpts = xmlOptions;
            obj._DeserializeFixParents(null);
            return obj;
        }
        public static LinkType FromLegacyXml(string Xml, MessageFramework.Xml.EmfXmlOptions xmlOptions)
        {
            AltatecXml.LinkType obj = new LinkType(xmlOptions);
            MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, obj);
            return obj;
        }
        public static LinkType FromLegacyXml(string Xml)
        {
            AltatecXml.LinkType obj = new LinkType(true, false);
            MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, obj);
            return obj;
        }
        public override void InitAttrs()
        {
            base.InitAttrs();
        }
        [System.Xml.Serialization.XmlIgnore]
        public string LinkType1StringRep
        {
            get { return MessageFramework.Xml.EmfEnum.XMLString(LinkType1); }
            set { LinkType1 = (AltatecXml.LinkTypeLinkType)MessageFramework.Xml.EmfEnum.Parse(typeof(AltatecXml.LinkTypeLinkType), value); }
        }
        public override void ClearAttributes()
        {
            base.ClearAttributes();
        }
        public LinkType(MessageFramework.Xml.IEmfXML parentObj) : base((object)parentObj)
        {
            ClearAttributes();
            InitAttrs();
        }
        public LinkType(MessageFramework.Xml.EmfXmlOptions opts) : base((object)opts)
        {
            ClearAttributes();
            InitAttrs();
        }
        public LinkType() : base((object)null)
        {
            ClearAttributes();
            InitAttrs();
        }
        public LinkType(bool DefaultCreate, bool DefaultAttributes) : base((object)null)
        {
            _AltatecOpts.DefaultCreate = DefaultCreate;
            _AltatecOpts.DefaultAttributes = DefaultAttributes;
            ClearAttributes();
            InitAttrs();
        }
        public override void _DeserializeFixParents(MessageFramework.Xml.IEmfXML parentObj)
        {
            base._DeserializeFixParents(parentObj);
            if (!(__Target == null)) { __Target._DeserializeFixParents(this); }
            if (_AltatecOpts.Filters.SetFilter != null)
            {
                LinkType1 = __LinkType1;
            }
        }

        public bool Target_IsDefined
        {
            get
            {
                if (__Target==null) return false;
                if (__Target!=null) return ((MessageFramework.Xml.IEmfXML)__Target)._IsDefined();
                return true;
            }
        }
        #endregion Methods
        #region EmfXMLNameMangler

        public string _NameMangled(string elementName)
        {
            if (elementName == "LinkType") { return "LinkType1"; } else return null;
        }

        #endregion EmfXMLNameMangler
    }
}
