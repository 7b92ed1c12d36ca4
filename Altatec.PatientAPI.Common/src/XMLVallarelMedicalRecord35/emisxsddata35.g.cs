namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35
{
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord", IsNullable=true)]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class AlertType : CodedItemBaseType
    {

        private string __Book;

        private string __AriveSwap;

        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string Book
        {
            get { if (_AltatecOpts.Filters.GetFilter == null) { return __Book; } 
  else { return (string)_AltatecOpts.Filters.GetFilter(this, "Book", __Book); } }
            set { object res = SetFilter(value, "Book"); if (res != null) { __Book = (string)res; } }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string AriveSwap
        {
            get { if (_AltatecOpts.Filters.GetFilter == null) { return __AriveSwap; } 
  else { return (string)_AltatecOpts.Filters.GetFilter(this, "AriveSwap", __AriveSwap); } }
            set { object res = SetFilter(value, "AriveSwap"); if (res != null) { __AriveSwap = (string)res; } }
        }

        public override string Xml { get { return Altatec.MessageFramework.Xml.EmfXMLSerializer.ToXml(this, this.GetType()); } }

        public static AlertType FromXml(string Xml) { AlertType obj = (AlertType)Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(AlertType)); obj._DeserializeFixParents(null); return obj; }

        public static AlertType FromXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) { AlertType obj = (AlertType)Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(AlertType)); obj._AltatecOpts = xmlOptions; obj._DeserializeFixParents(null); return obj; }

        public new static AlertType FromLegacyXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) { AlertType obj = new AlertType(xmlOptions); Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, obj); return obj; }

        public new static AlertType FromLegacyXml(string Xml) { AlertType obj = new AlertType(true, false); Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, obj); return obj; }

        public override void InitAttrs() { base.InitAttrs(); }

        public override void ClearAttributes() 
        {
            base.ClearAttributes();
        }

        public AlertType(Altatec.MessageFramework.Xml.IEmfXML parentObj) : base(parentObj) { ClearAttributes(); InitAttrs(); }

        public AlertType(Altatec.MessageFramework.Xml.EmfXmlOptions opts) : base(opts) { ClearAttributes(); InitAttrs(); }

        public AlertType() : base((Altatec.MessageFramework.Xml.IEmfXML)null) { ClearAttributes(); InitAttrs(); }

        public AlertType(bool DefaultCreate, bool DefaultAttributes)
            : base((Altatec.MessageFramework.Xml.IEmfXML)null)
        {
            _AltatecOpts.DefaultCreate = DefaultCreate;
            _AltatecOpts.DefaultAttributes = DefaultAttributes;
            ClearAttributes();
            InitAttrs();
        }

        public override void _DeserializeFixParents(Altatec.MessageFramework.Xml.IEmfXML parentObj)
        {
            base._DeserializeFixParents(parentObj);

            if (_AltatecOpts.Filters.SetFilter != null)
            {
                AriveSwap = __AriveSwap;
                Book = __Book;
            }
        }

        public bool AriveSwap_IsDefined { get { return (__AriveSwap != null); } }

        public bool Book_IsDefined { get { return (__Book != null); } }
    }

    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord", IsNullable=true)]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class AttachmentType : CodedItemBaseType
    {

        private string __Title;

        private string __Address;

        private string __Version;

        private string __DDSIdentifier;

        public string Title
        {
            get { if (_AltatecOpts.Filters.GetFilter == null) { return __Title; } 
  else { return (string)_AltatecOpts.Filters.GetFilter(this, "Title", __Title); } }
            set { object res = SetFilter(value, "Title"); if (res != null) { __Title = (string)res; } }
        }

        public string Address
        {
            get { if (_AltatecOpts.Filters.GetFilter == null) { return __Address; } 
  else { return (string)_AltatecOpts.Filters.GetFilter(this, "Address", __Address); } }
            set { object res = SetFilter(value, "Address"); if (res != null) { __Address = (string)res; } }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string Version
        {
            get { if (_AltatecOpts.Filters.GetFilter == null) { return __Version; } 
  else { return (string)_AltatecOpts.Filters.GetFilter(this, "Version", __Version); } }
            set { object res = SetFilter(value, "Version"); if (res != null) { __Version = (string)res; } }
        }

        public string DDSIdentifier
        {
            get { if (_AltatecOpts.Filters.GetFilter == null) { return __DDSIdentifier; } 
  else { return (string)_AltatecOpts.Filters.GetFilter(this, "DDSIdentifier", __DDSIdentifier); } }
            set { object res = SetFilter(value, "DDSIdentifier"); if (res != null) { __DDSIdentifier = (string)res; } }
        }

        public override string Xml { get { return Altatec.MessageFramework.Xml.EmfXMLSerializer.ToXml(this, this.GetType()); } }

        public static AttachmentType FromXml(string Xml) { AttachmentType obj = (AttachmentType)Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(AttachmentType)); obj._DeserializeFixParents(null); return obj; }

        public static AttachmentType FromXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) { AttachmentType obj = (AttachmentType)Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(AttachmentType)); obj._AltatecOpts = xmlOptions; obj._DeserializeFixParents(null); return obj; }

        public new static AttachmentType FromLegacyXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) { AttachmentType obj = new AttachmentType(xmlOptions); Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, obj); return obj; }

        public new static AttachmentType FromLegacyXml(string Xml) { AttachmentType obj = new AttachmentType(true, false); Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, obj); return obj; }

        public override void InitAttrs() { base.InitAttrs(); }

        public override void ClearAttributes() 
        {
            base.ClearAttributes();
        }

        public AttachmentType(Altatec.MessageFramework.Xml.IEmfXML parentObj) : base(parentObj) { ClearAttributes(); InitAttrs(); }

        public AttachmentType(Altatec.MessageFramework.Xml.EmfXmlOptions opts) : base(opts) { ClearAttributes(); InitAttrs(); }

        public AttachmentType() : base((Altatec.MessageFramework.Xml.IEmfXML)null) { ClearAttributes(); InitAttrs(); }

        public AttachmentType(bool DefaultCreate, bool DefaultAttributes)
            : base((Altatec.MessageFramework.Xml.IEmfXML)null)
        {
            _AltatecOpts.DefaultCreate = DefaultCreate;
            _AltatecOpts.DefaultAttributes = DefaultAttributes;
            ClearAttributes();
            InitAttrs();
        }

        public override void _DeserializeFixParents(Altatec.MessageFramework.Xml.IEmfXML parentObj)
        {
            base._DeserializeFixParents(parentObj);

            if (_AltatecOpts.Filters.SetFilter != null)
            {
                DDSIdentifier = __DDSIdentifier;
                Address = __Address;
                Title = __Title;
                Version = __Version;
            }
        }

        public bool Title_IsDefined { get { return (__Title != null); } }

        public bool DDSIdentifier_IsDefined { get { return (__DDSIdentifier != null); } }

        public bool Address_IsDefined { get { return (__Address != null); } }

        public bool Version_IsDefined { get { return (__Version != null); } }
    }

    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord", IsNullable=true)]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class AllergyType : CodedItemBaseType, Altatec.MessageFramework.Xml.IEmfXMLNameManglerHandler
    {

        private sbyte __Episodicity;

        private bool __EpisodicitySpecified;

        private sbyte __AllergyType1;

        private bool __AllergyType1Specified;

        private StringCodeType __Codes;

        private string __Exclude;

        public sbyte Episodicity
        {
            get { if (_AltatecOpts.Filters.GetFilter == null) { return __Episodicity; } 
  else { return (sbyte)_AltatecOpts.Filters.GetFilter(this, "Episodicity", __Episodicity); } }
            set { object res = SetFilter(value, "Episodicity"); if (res != null) { __Episodicity = (sbyte)res; } EpisodicitySpecified = !(res == null); }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EpisodicitySpecified
        {
            get { return __EpisodicitySpecified; }
            set { __EpisodicitySpecified = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute("AllergyType", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public sbyte AllergyType1
        {
            get { if (_AltatecOpts.Filters.GetFilter == null) { return __AllergyType1; } 
  else { return (sbyte)_AltatecOpts.Filters.GetFilter(this, "AllergyType", __AllergyType1); } }
            set { object res = SetFilter(value, "AllergyType"); if (res != null) { __AllergyType1 = (sbyte)res; } AllergyType1Specified = !(res == null); }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AllergyType1Specified
        {
            get { return __AllergyType1Specified; }
            set { __AllergyType1Specified = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute("Codes", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public StringCodeType Codes
        {
            get { if (_AltatecOpts.DefaultCreate) { if (__Codes == null) { __Codes = new StringCodeType(this); } } return __Codes; }
            set { __Codes = value; if (__Codes != null) { __Codes._DeserializeFixParents(this); } }
        }

        public string Exclude
        {
            get { if (_AltatecOpts.Filters.GetFilter == null) { return __Exclude; } 
  else { return (string)_AltatecOpts.Filters.GetFilter(this, "Exclude", __Exclude); } }
            set { object res = SetFilter(value, "Exclude"); if (res != null) { __Exclude = (string)res; } }
        }

        public override string Xml { get { return Altatec.MessageFramework.Xml.EmfXMLSerializer.ToXml(this, this.GetType()); } }

        public static AllergyType FromXml(string Xml) { AllergyType obj = (AllergyType)Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(AllergyType)); obj._DeserializeFixParents(null); return obj; }

        public static AllergyType FromXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) { AllergyType obj = (AllergyType)Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(AllergyType)); obj._AltatecOpts = xmlOptions; obj._DeserializeFixParents(null); return obj; }

        public new static AllergyType FromLegacyXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) { AllergyType obj = new AllergyType(xmlOptions); Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, obj); return obj; }

        public new static AllergyType FromLegacyXml(string Xml) { AllergyType obj = new AllergyType(true, false); Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, obj); return obj; }

        public override void InitAttrs() { base.InitAttrs(); }

        public override void ClearAttributes() 
        {
            base.ClearAttributes();
            EpisodicitySpecified = false;
            AllergyType1Specified = false;
        }

        public AllergyType(Altatec.MessageFramework.Xml.IEmfXML parentObj) : base(parentObj) { ClearAttributes(); InitAttrs(); }

        public AllergyType(Altatec.MessageFramework.Xml.EmfXmlOptions opts) : base(opts) { ClearAttributes(); InitAttrs(); }

        public AllergyType() : base((Altatec.MessageFramework.Xml.IEmfXML)null) { ClearAttributes(); InitAttrs(); }

        public AllergyType(bool DefaultCreate, bool DefaultAttributes)
            : base((Altatec.MessageFramework.Xml.IEmfXML)null)
        {
            _AltatecOpts.DefaultCreate = DefaultCreate;
            _AltatecOpts.DefaultAttributes = DefaultAttributes;
            ClearAttributes();
            InitAttrs();
        }

        public override void _DeserializeFixParents(Altatec.MessageFramework.Xml.IEmfXML parentObj)
        {
            base._DeserializeFixParents(parentObj);

            if (__Codes != null) { __Codes._DeserializeFixParents(this); }

            if (_AltatecOpts.Filters.SetFilter != null)
            {
                if (EpisodicitySpecified) { Episodicity = __Episodicity; }

                if (AllergyType1Specified) { AllergyType1 = __AllergyType1; }
                Exclude = __Exclude;
            }
        }

        public bool Exclude_IsDefined { get { return (__Exclude != null); } }

        public bool Codes_IsDefined { get { if (__Codes == null) { return false; } else { if (__Codes != null) { return __Codes._IsDefined(); } else { return true; } } } }

        public string _NameMangled(string elementName)
        {
            if (elementName == "AllergyType") { return "AllergyType1"; } return null;
        }
    }
}
