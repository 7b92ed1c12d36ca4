namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35
{
    /// <summary>
    /// Clinical context qualifier
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.altatec.com/emisopen/MedicalRecord")]
    public class QualifierType : Altatec.MessageFramework.Xml.EmfXmlBaseType
    {
        private IntegerCodeType __QualifierItemID;
        private IntegerCodeType __Group;

        /// <summary>
        /// Child attribute.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("QualifierItemID", Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public IntegerCodeType QualifierItemID
        {
            get
            {
                if (_AltatecOpts.DefaultCreate)
                {
                    if (__QualifierItemID == null)
                    {
                        __QualifierItemID =
                            new IntegerCodeType(this);
                    }
                }
                return __QualifierItemID;
            }
            set
            {
                __QualifierItemID = value;
                if (__QualifierItemID != null)
                    __QualifierItemID._DeserializeFixParents(this);
            }
        }

        /// <summary>
        /// Child attribute.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("Group", Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public IntegerCodeType Group
        {
            get
            {
                if (_AltatecOpts.DefaultCreate)
                {
                    if (__Group == null)
                    {
                        __Group =
                            new IntegerCodeType(this);
                    }
                }
                return __Group;
            }
            set
            {
                __Group = value;
                if (__Group != null)
                    __Group._DeserializeFixParents(this);
            }
        }

        /// <summary>
        /// Serializes current EmfXmlBase object into an XML string
        /// </summary>
        /// <returns>string containing Xml data</returns>
        public virtual string Xml
        {
            get
            {
                return Altatec.MessageFramework.Xml.EmfXMLSerializer.ToXml(this, GetType());
            }
        }

        /// <summary>
        /// Deserializes workflow markup into an EmfXmlBase object
        /// </summary>
        /// <param name="Xml">string workflow markup to deserialize</param>
        static public QualifierType FromXml(string Xml)
        {
            QualifierType obj = (QualifierType)Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(QualifierType));
        	obj._DeserializeFixParents(null);
            return obj;
        }

        /// <summary>
        /// Deserializes workflow markup into an EmfXmlBase object
        /// </summary>
        /// <param name="Xml">string workflow markup to deserialize</param>
        static public QualifierType FromXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions)
        {
            QualifierType obj = (QualifierType)Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(QualifierType));
            obj._AltatecOpts = xmlOptions;
        	obj._DeserializeFixParents(null);
            return obj;
        }

        /// <summary>
        /// Deserializes legacy workflow markup into an EmfXmlBase object
        /// </summary>
        /// <param name="Xml">string workflow markup to deserialize</param>
        static public QualifierType FromLegacyXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions)
        {
            QualifierType obj = new QualifierType(xmlOptions);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, obj);
            return obj;
        }

        /// <summary>
        /// Deserializes legacy workflow markup into an EmfXmlBase object
        /// </summary>
        /// <param name="Xml">string workflow markup to deserialize</param>
        static public QualifierType FromLegacyXml(string Xml)
        {
            QualifierType obj = new QualifierType(true, false);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, obj);
            return obj;
        }

        public override void InitAttrs()
        {
            base.InitAttrs();
        }

        public override void ClearAttributes()
        {
            base.ClearAttributes();
        }

        /// <summary>
        /// EmfXmlBaseType constructor using Parent Object.
        /// </summary>
        public QualifierType(
            Altatec.MessageFramework.Xml.IEmfXML parentObj
            ) : base(parentObj)
        {
            ClearAttributes();
            InitAttrs();
        }

        /// <summary>
        /// EmfXmlBaseType constructor using Xml Options.
        /// </summary>
        public QualifierType(
            Altatec.MessageFramework.Xml.EmfXmlOptions	opts
            ) : base(opts)
        {
            ClearAttributes();
            InitAttrs();
        }

        /// <summary>
        /// EmfXmlBaseType default constructor.
        /// </summary>
        public QualifierType()
            : base()
        {
            ClearAttributes();
            InitAttrs();
        }

        /// <summary>
        /// EmfXmlBaseType constructor using DefaultCreate and DefaultAttributes.
        /// </summary>
        public QualifierType(
            bool DefaultCreate, bool DefaultAttributes
            )
            : base()
        {
            _AltatecOpts.DefaultCreate = DefaultCreate;
            _AltatecOpts.DefaultAttributes = DefaultAttributes;
            ClearAttributes();
            InitAttrs();
        }


        /// <summary>
        /// Internal EmfXmlBase used to fix object parenting and, therefore, validation.
        /// </summary>
        public override void
            _DeserializeFixParents(
            Altatec.MessageFramework.Xml.IEmfXML parentObj
            )
        {
            base._DeserializeFixParents(parentObj);
            if (__Group != null)
                __Group._DeserializeFixParents(this);
            if (__QualifierItemID != null)
                __QualifierItemID._DeserializeFixParents(this);
        }

        /// <summary>
        /// Indicates whether a non-primitive, non-array type is defined based on the object itself, not
        /// AltatecOpts.DefaultCreate.
        /// <value>Returns <c>true</c> if defined, <c>false</c> otherwise.</value>
        /// </summary>
        public bool Group_IsDefined
            {
            get
                {
                if (__Group == null) return false;
                if (__Group != null) return __Group._IsDefined();
                return true;
                }
            }

        /// <summary>
        /// Indicates whether a non-primitive, non-array type is defined based on the object itself, not
        /// AltatecOpts.DefaultCreate.
        /// <value>Returns <c>true</c> if defined, <c>false</c> otherwise.</value>
        /// </summary>
        public bool QualifierItemID_IsDefined
            {
            get
                {
                if (__QualifierItemID == null) return false;
                if (__QualifierItemID != null) return __QualifierItemID._IsDefined();
                return true;
                }
            }
    }
}
