namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlType(Namespace=@"http://www.altatec.com/emisopen/MedicalRecord")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace=@"http://www.altatec.com/emisopen/MedicalRecord", IsNullable=true)]
    public class PathologyTestListType : Altatec.MessageFramework.Xml.EmfXmlBaseType
    {
        private PathologyTestTypeCollection __PathologyEvent;
        [System.Xml.Serialization.XmlElementAttribute(@"PathologyEvent", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public PathologyTestType[] _PathologyEvent
        {
            get
            {
                return PathologyTestTypeCollection.ToArray(__PathologyEvent);
            }
            set
            {
                __PathologyEvent = PathologyTestTypeCollection.FromArray(value);
                if (__PathologyEvent != null)
                {
                    __PathologyEvent._DeserializeFixParents(this);
                }
            }
        }
        [System.Xml.Serialization.XmlIgnore()]
        public PathologyTestTypeCollection PathologyEvent
        {
            get
            {
                if (__PathologyEvent == null)
                {
                    __PathologyEvent = new PathologyTestTypeCollection(this);
                }
                return __PathologyEvent;
            }
            set
            {
                __PathologyEvent = value;
                if (__PathologyEvent != null)
                {
                    __PathologyEvent._DeserializeFixParents(this);
                }
            }
        }
        public virtual string Xml
        {
            get
            {
                return Altatec.MessageFramework.Xml.EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }
        public static PathologyTestListType FromXml(string Xml)
        {
            PathologyTestListType result = ((PathologyTestListType)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(PathologyTestListType))));
            result._DeserializeFixParents(null);
            return result;
        }
        public static PathologyTestListType FromXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions)
        {
            PathologyTestListType result = ((PathologyTestListType)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(PathologyTestListType))));
            result._AltatecOpts = xmlOptions;
            result._DeserializeFixParents(null);
            return result;
        }
        public static PathologyTestListType FromLegacyXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions)
        {
            PathologyTestListType result = new PathologyTestListType(xmlOptions);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, result);
            return result;
        }
        public static PathologyTestListType FromLegacyXml(string Xml)
        {
            PathologyTestListType result = new PathologyTestListType(true, false);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, result);
            return result;
        }
        public override void InitAttrs()
        {
            base.InitAttrs();
        }
        public override void ClearAttributes()
        {
            base.ClearAttributes();
        }
        public PathologyTestListType(Altatec.MessageFramework.Xml.IEmfXML parentObj) : 
                base(parentObj)
        {
            this.ClearAttributes();
            this.InitAttrs();
        }
        public PathologyTestListType(Altatec.MessageFramework.Xml.EmfXmlOptions opts) : 
                base(opts)
        {
            this.ClearAttributes();
            this.InitAttrs();
        }
        public PathologyTestListType() : 
                base(null)
        {
            this.ClearAttributes();
            this.InitAttrs();
        }
        public PathologyTestListType(bool DefaultCreate, bool DefaultAttributes) : 
                base(null)
        {
            this._AltatecOpts.DefaultCreate = DefaultCreate;
            this._AltatecOpts.DefaultAttributes = DefaultAttributes;
            this.ClearAttributes();
            this.InitAttrs();
        }
        public override void _DeserializeFixParents(Altatec.MessageFramework.Xml.IEmfXML parentObj)
        {
            base._DeserializeFixParents(parentObj);
            if (__PathologyEvent != null)
            {
                __PathologyEvent._DeserializeFixParents(this);
            }
        }
        public bool PathologyEvent_IsDefined
        {
            get
            {
                if ((__PathologyEvent == null))
                {
                    return false;
                }
                if ((__PathologyEvent != null))
                {
                    return ((Altatec.MessageFramework.Xml.IEmfXML)(__PathologyEvent))._IsDefined();
                }
                return true;
            }
        }
    }
}
