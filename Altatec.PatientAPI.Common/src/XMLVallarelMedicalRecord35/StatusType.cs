namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35
{
    /// <summary>
    /// The specific status type.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.altatec.com/emisopen/MedicalRecord")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://www.altatec.com/emisopen/MedicalRecord", IsNullable = true)]
    public class StatusType : IdentType
    {
        private IntegerCodeType __Code;
        private string __StatusDate;
        private IntegerCodeType __PatientType;

        /// <summary>
        /// Child attribute.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("Code", Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public IntegerCodeType Code
        {
            get
            {
                if (_AltatecOpts.DefaultCreate)
                {
                    if (__Code == null)
                    {
                        __Code =
                            new IntegerCodeType(this);
                    }
                }
                return __Code;
            }
            set
            {
                __Code = value;
                if (__Code != null)
                    __Code._DeserializeFixParents(this);
            }
        }

        /// <summary>
        /// Attribute element.
        /// </summary>
        public string StatusDate
        {
            get
            {
                if (_AltatecOpts.Filters.GetFilter == null)
                {
                    return __StatusDate;
                }
                else
                {
                    return (string)_AltatecOpts.Filters.GetFilter(this, "StatusDate", __StatusDate);
                }
            }
            set
            {
                object val = SetFilter((object)value, "StatusDate");
                if (val != null)
                {
                    __StatusDate = (string)val;
                }
            }
        }

        /// <summary>
        /// Child attribute.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("PatientType", Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public IntegerCodeType PatientType
        {
            get
            {
                if (_AltatecOpts.DefaultCreate)
                {
                    if (__PatientType == null)
                    {
                        __PatientType =
                            new IntegerCodeType(this);
                    }
                }
                return __PatientType;
            }
            set
            {
                __PatientType = value;
                if (__PatientType != null)
                    __PatientType._DeserializeFixParents(this);
            }
        }

        /// <summary>
        /// Serializes current EmfXmlBase object into an XML string
        /// </summary>
        /// <returns>string containing Xml data</returns>
        public override string Xml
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
        static public StatusType FromXml(string Xml)
        {
            StatusType obj = (StatusType)Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(StatusType));
        	obj._DeserializeFixParents(null);
            return obj;
        }

        /// <summary>
        /// Deserializes workflow markup into an EmfXmlBase object
        /// </summary>
        /// <param name="Xml">string workflow markup to deserialize</param>
        static public StatusType FromXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions)
        {
            StatusType obj = (StatusType)Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(StatusType));
            obj._AltatecOpts = xmlOptions;
        	obj._DeserializeFixParents(null);
            return obj;
        }

        /// <summary>
        /// Deserializes legacy workflow markup into an EmfXmlBase object
        /// </summary>
        /// <param name="Xml">string workflow markup to deserialize</param>
        static public StatusType FromLegacyXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions)
        {
            StatusType obj = new StatusType(xmlOptions);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, obj);
            return obj;
        }

        /// <summary>
        /// Deserializes legacy workflow markup into an EmfXmlBase object
        /// </summary>
        /// <param name="Xml">string workflow markup to deserialize</param>
        static public StatusType FromLegacyXml(string Xml)
        {
            StatusType obj = new StatusType(true, false);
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
        public StatusType(
            Altatec.MessageFramework.Xml.IEmfXML parentObj
            ) : base(parentObj)
        {
            ClearAttributes();
            InitAttrs();
        }

        /// <summary>
        /// EmfXmlBaseType constructor using Xml Options.
        /// </summary>
        public StatusType(
            Altatec.MessageFramework.Xml.EmfXmlOptions	opts
            ) : base(opts)
        {
            ClearAttributes();
            InitAttrs();
        }

        /// <summary>
        /// EmfXmlBaseType default constructor.
        /// </summary>
        public StatusType()
            : base((Altatec.MessageFramework.Xml.IEmfXML)null)
        {
            ClearAttributes();
            InitAttrs();
        }

        /// <summary>
        /// EmfXmlBaseType constructor using DefaultCreate and DefaultAttributes.
        /// </summary>
        public StatusType(
            bool DefaultCreate, bool DefaultAttributes
            )
            : base((Altatec.MessageFramework.Xml.IEmfXML)null)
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
            if (__Code != null)
                __Code._DeserializeFixParents(this);
            if (__PatientType != null)
                __PatientType._DeserializeFixParents(this);
            if (_AltatecOpts.Filters.SetFilter != null)
            {
                StatusDate = __StatusDate;
            }
        }

        /// <summary>
        /// Indicates whether a non-primitive, non-array type is defined based on the object itself, not
        /// AltatecOpts.DefaultCreate.
        /// <value>Returns <c>true</c> if defined, <c>false</c> otherwise.</value>
        /// </summary>
        public bool Code_IsDefined
            {
            get
                {
                if (__Code == null) return false;
                if (__Code != null) return __Code._IsDefined();
                return true;
                }
            }

        /// <summary>
        /// Indicates whether a non-primitive, non-array type is defined based on the object itself, not
        /// AltatecOpts.DefaultCreate.
        /// <value>Returns <c>true</c> if defined, <c>false</c> otherwise.</value>
        /// </summary>
        public bool PatientType_IsDefined
            {
            get
                {
                if (__PatientType == null) return false;
                if (__PatientType != null) return __PatientType._IsDefined();
                return true;
                }
            }

        /// <summary>
        /// Indicates whether a primitive type is defined based on the object itself, not AltatecOpts.DefaultAttributes.
        /// <value>Returns <c>true</c> if defined, <c>false</c> otherwise.</value>
        /// </summary>
        public bool StatusDate_IsDefined
            {
            get
                {
                return __StatusDate != null;
                }
            }
    }
}
