namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35
{
    /// <summary>
    /// Problem element.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.altatec.com/emisopen/MedicalRecord")]
    public class ProblemType : Altatec.MessageFramework.Xml.EmfXmlBaseType, Altatec.MessageFramework.Xml.IEmfXMLNameManglerHandler
    {
        private sbyte __ProblemStatus;
        private bool __ProblemStatusSpecified;
        private sbyte __GroupingStatus;
        private bool __GroupingStatusSpecified;
        private string __EndDate;
        private sbyte __EndDatePart;
        private bool __EndDatePartSpecified;
        private sbyte __ProblemType1;
        private bool __ProblemType1Specified;
        private sbyte __Significance;
        private bool __SignificanceSpecified;
        private string __ExpectedDuration;
        private IdentType __ParentProblem;

        /// <summary>
        /// Attribute element.
        /// </summary>
        public sbyte ProblemStatus
        {
            get
            {
                if (_AltatecOpts.Filters.GetFilter == null)
                {
                    return __ProblemStatus;
                }
                else
                {
                    return (sbyte)_AltatecOpts.Filters.GetFilter(this, "ProblemStatus", __ProblemStatus);
                }
            }
            set
            {
                object val = SetFilter((object)value, "ProblemStatus");
                if (val != null)
                {
                    __ProblemStatus = (sbyte)val;
                }
                ProblemStatusSpecified = (val != null);
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ProblemStatusSpecified
        {
            get
            {
                return __ProblemStatusSpecified;
            }
            set
            {
                __ProblemStatusSpecified = value;
            }
        }
        
        /// <summary>
        /// Attribute element.
        /// </summary>
        public sbyte GroupingStatus
        {
            get
            {
                if (_AltatecOpts.Filters.GetFilter == null)
                {
                    return __GroupingStatus;
                }
                else
                {
                    return (sbyte)_AltatecOpts.Filters.GetFilter(this, "GroupingStatus", __GroupingStatus);
                }
            }
            set
            {
                object val = SetFilter((object)value, "GroupingStatus");
                if (val != null)
                {
                    __GroupingStatus = (sbyte)val;
                }
                GroupingStatusSpecified = (val != null);
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool GroupingStatusSpecified
        {
            get
            {
                return __GroupingStatusSpecified;
            }
            set
            {
                __GroupingStatusSpecified = value;
            }
        }
        
        /// <summary>
        /// Attribute element.
        /// </summary>
        public string EndDate
        {
            get
            {
                if (_AltatecOpts.Filters.GetFilter == null)
                {
                    return __EndDate;
                }
                else
                {
                    return (string)_AltatecOpts.Filters.GetFilter(this, "EndDate", __EndDate);
                }
            }
            set
            {
                object val = SetFilter((object)value, "EndDate");
                if (val != null)
                {
                    __EndDate = (string)val;
                }
            }
        }

        /// <summary>
        /// Attribute element.
        /// </summary>
        public sbyte EndDatePart
        {
            get
            {
                if (_AltatecOpts.Filters.GetFilter == null)
                {
                    return __EndDatePart;
                }
                else
                {
                    return (sbyte)_AltatecOpts.Filters.GetFilter(this, "EndDatePart", __EndDatePart);
                }
            }
            set
            {
                object val = SetFilter((object)value, "EndDatePart");
                if (val != null)
                {
                    __EndDatePart = (sbyte)val;
                }
                EndDatePartSpecified = (val != null);
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EndDatePartSpecified
        {
            get
            {
                return __EndDatePartSpecified;
            }
            set
            {
                __EndDatePartSpecified = value;
            }
        }
        
        /// <summary>
        /// Attribute element.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("ProblemType", Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public sbyte ProblemType1
        {
            get
            {
                if (_AltatecOpts.Filters.GetFilter == null)
                {
                    return __ProblemType1;
                }
                else
                {
                    return (sbyte)_AltatecOpts.Filters.GetFilter(this, "ProblemType", __ProblemType1);
                }
            }
            set
            {
                object val = SetFilter((object)value, "ProblemType");
                if (val != null)
                {
                    __ProblemType1 = (sbyte)val;
                }
                ProblemType1Specified = (val != null);
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ProblemType1Specified
        {
            get
            {
                return __ProblemType1Specified;
            }
            set
            {
                __ProblemType1Specified = value;
            }
        }
        
        /// <summary>
        /// Attribute element.
        /// </summary>
        public sbyte Significance
        {
            get
            {
                if (_AltatecOpts.Filters.GetFilter == null)
                {
                    return __Significance;
                }
                else
                {
                    return (sbyte)_AltatecOpts.Filters.GetFilter(this, "Significance", __Significance);
                }
            }
            set
            {
                object val = SetFilter((object)value, "Significance");
                if (val != null)
                {
                    __Significance = (sbyte)val;
                }
                SignificanceSpecified = (val != null);
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SignificanceSpecified
        {
            get
            {
                return __SignificanceSpecified;
            }
            set
            {
                __SignificanceSpecified = value;
            }
        }
        
        /// <summary>
        /// Attribute element.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "integer", Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string ExpectedDuration
        {
            get
            {
                if (_AltatecOpts.Filters.GetFilter == null)
                {
                    return __ExpectedDuration;
                }
                else
                {
                    return (string)_AltatecOpts.Filters.GetFilter(this, "ExpectedDuration", __ExpectedDuration);
                }
            }
            set
            {
                object val = SetFilter((object)value, "ExpectedDuration");
                if (val != null)
                {
                    __ExpectedDuration = (string)val;
                }
            }
        }

        /// <summary>
        /// Child attribute.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("ParentProblem", Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public IdentType ParentProblem
        {
            get
            {
                if (_AltatecOpts.DefaultCreate)
                {
                    if (__ParentProblem == null)
                    {
                        __ParentProblem =
                            new IdentType(this);
                    }
                }
                return __ParentProblem;
            }
            set
            {
                __ParentProblem = value;
                if (__ParentProblem != null)
                    __ParentProblem._DeserializeFixParents(this);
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
        static public ProblemType FromXml(string Xml)
        {
            ProblemType obj = (ProblemType)Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(ProblemType));
        	obj._DeserializeFixParents(null);
            return obj;
        }

        /// <summary>
        /// Deserializes workflow markup into an EmfXmlBase object
        /// </summary>
        /// <param name="Xml">string workflow markup to deserialize</param>
        static public ProblemType FromXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions)
        {
            ProblemType obj = (ProblemType)Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(ProblemType));
            obj._AltatecOpts = xmlOptions;
        	obj._DeserializeFixParents(null);
            return obj;
        }

        /// <summary>
        /// Deserializes legacy workflow markup into an EmfXmlBase object
        /// </summary>
        /// <param name="Xml">string workflow markup to deserialize</param>
        static public ProblemType FromLegacyXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions)
        {
            ProblemType obj = new ProblemType(xmlOptions);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, obj);
            return obj;
        }

        /// <summary>
        /// Deserializes legacy workflow markup into an EmfXmlBase object
        /// </summary>
        /// <param name="Xml">string workflow markup to deserialize</param>
        static public ProblemType FromLegacyXml(string Xml)
        {
            ProblemType obj = new ProblemType(true, false);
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
            ProblemStatusSpecified = false;
            GroupingStatusSpecified = false;
            EndDatePartSpecified = false;
            ProblemType1Specified = false;
            SignificanceSpecified = false;
        }

        /// <summary>
        /// EmfXmlBaseType constructor using Parent Object.
        /// </summary>
        public ProblemType(
            Altatec.MessageFramework.Xml.IEmfXML parentObj
            ) : base(parentObj)
        {
            ClearAttributes();
            InitAttrs();
        }

        /// <summary>
        /// EmfXmlBaseType constructor using Xml Options.
        /// </summary>
        public ProblemType(
            Altatec.MessageFramework.Xml.EmfXmlOptions	opts
            ) : base(opts)
        {
            ClearAttributes();
            InitAttrs();
        }

        /// <summary>
        /// EmfXmlBaseType default constructor.
        /// </summary>
        public ProblemType()
            : base()
        {
            ClearAttributes();
            InitAttrs();
        }

        /// <summary>
        /// EmfXmlBaseType constructor using DefaultCreate and DefaultAttributes.
        /// </summary>
        public ProblemType(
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
            if (__ParentProblem != null)
                __ParentProblem._DeserializeFixParents(this);
            if (_AltatecOpts.Filters.SetFilter != null)
            {
                if (ProblemType1Specified)
                    ProblemType1 = __ProblemType1;
                if (ProblemStatusSpecified)
                    ProblemStatus = __ProblemStatus;
                if (EndDatePartSpecified)
                    EndDatePart = __EndDatePart;
                if (SignificanceSpecified)
                    Significance = __Significance;
                if (GroupingStatusSpecified)
                    GroupingStatus = __GroupingStatus;
                EndDate = __EndDate;
                ExpectedDuration = __ExpectedDuration;
            }
        }

        /// <summary>
        /// Indicates whether a primitive type is defined based on the object itself, not AltatecOpts.DefaultAttributes.
        /// <value>Returns <c>true</c> if defined, <c>false</c> otherwise.</value>
        /// </summary>
        public bool ExpectedDuration_IsDefined
            {
            get
                {
                return __ExpectedDuration != null;
                }
            }

        /// <summary>
        /// Indicates whether a primitive type is defined based on the object itself, not AltatecOpts.DefaultAttributes.
        /// <value>Returns <c>true</c> if defined, <c>false</c> otherwise.</value>
        /// </summary>
        public bool EndDate_IsDefined
            {
            get
                {
                return __EndDate != null;
                }
            }

        /// <summary>
        /// Indicates whether a non-primitive, non-array type is defined based on the object itself, not
        /// AltatecOpts.DefaultCreate.
        /// <value>Returns <c>true</c> if defined, <c>false</c> otherwise.</value>
        /// </summary>
        public bool ParentProblem_IsDefined
            {
            get
                {
                if (__ParentProblem == null) return false;
                if (__ParentProblem != null) return __ParentProblem._IsDefined();
                return true;
                }
            }

        /// <summary>
        /// Internal EmfXmlBaseType callback function for name-mangling xml element names
        /// </summary>
        /// <param name="elementName">input element name</param>
        /// <returns>Returns <c>string</c> name-mangle element name</returns>
        public string _NameMangled(string elementName)
        {
            if (elementName == "ProblemType")
                return "ProblemType1";
            return null;
        }
    }
}
