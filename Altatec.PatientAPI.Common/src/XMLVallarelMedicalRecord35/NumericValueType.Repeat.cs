namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35
{
    /// <summary>
    /// A numeric value
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.altatec.com/emisopen/MedicalRecord")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://www.altatec.com/emisopen/MedicalRecord", IsNullable = true)]
    public class NumericValueType : Altatec.MessageFramework.Xml.EmfXmlBaseType
    {
        private string __Operator;
        private double __Value;
        private string __Units;
        private string __MinRangeOperator;
        private string __MaximumRangeOperator;
        private double __NumericMinimum;
        private bool __NumericMinimumSpecified;
        private double __NumericMaximum;
        private bool __NumericMaximumSpecified;

        /// <summary>
        /// Attribute element.
        /// </summary>
        public string Operator
        {
            get
            {
                if (_AltatecOpts.Filters.GetFilter == null)
                {
                    return __Operator;
                }
                else
                {
                    return (string)_AltatecOpts.Filters.GetFilter(this, "Operator", __Operator);
                }
            }
            set
            {
                object val = SetFilter((object)value, "Operator");
                if (val != null)
                {
                    __Operator = (string)val;
                }
            }
        }

        /// <summary>
        /// Attribute element.
        /// </summary>
        public double Value
        {
            get
            {
                if (_AltatecOpts.Filters.GetFilter == null)
                {
                    return __Value;
                }
                else
                {
                    return (double)_AltatecOpts.Filters.GetFilter(this, "Value", __Value);
                }
            }
            set
            {
                object val = SetFilter((object)value, "Value");
                if (val != null)
                {
                    __Value = (double)val;
                }
            }
        }

        /// <summary>
        /// Attribute element.
        /// </summary>
        public string Units
        {
            get
            {
                if (_AltatecOpts.Filters.GetFilter == null)
                {
                    return __Units;
                }
                else
                {
                    return (string)_AltatecOpts.Filters.GetFilter(this, "Units", __Units);
                }
            }
            set
            {
                object val = SetFilter((object)value, "Units");
                if (val != null)
                {
                    __Units = (string)val;
                }
            }
        }

        /// <summary>
        /// Attribute element.
        /// </summary>
        public string MinRangeOperator
        {
            get
            {
                if (_AltatecOpts.Filters.GetFilter == null)
                {
                    return __MinRangeOperator;
                }
                else
                {
                    return (string)_AltatecOpts.Filters.GetFilter(this, "MinRangeOperator", __MinRangeOperator);
                }
            }
            set
            {
                object val = SetFilter((object)value, "MinRangeOperator");
                if (val != null)
                {
                    __MinRangeOperator = (string)val;
                }
            }
        }

        /// <summary>
        /// Attribute element.
        /// </summary>
        public string MaximumRangeOperator
        {
            get
            {
                if (_AltatecOpts.Filters.GetFilter == null)
                {
                    return __MaximumRangeOperator;
                }
                else
                {
                    return (string)_AltatecOpts.Filters.GetFilter(this, "MaximumRangeOperator", __MaximumRangeOperator);
                }
            }
            set
            {
                object val = SetFilter((object)value, "MaximumRangeOperator");
                if (val != null)
                {
                    __MaximumRangeOperator = (string)val;
                }
            }
        }

        /// <summary>
        /// Attribute element.
        /// </summary>
        public double NumericMinimum
        {
            get
            {
                if (_AltatecOpts.Filters.GetFilter == null)
                {
                    return __NumericMinimum;
                }
                else
                {
                    return (double)_AltatecOpts.Filters.GetFilter(this, "NumericMinimum", __NumericMinimum);
                }
            }
            set
            {
                object val = SetFilter((object)value, "NumericMinimum");
                if (val != null)
                {
                    __NumericMinimum = (double)val;
                }
                NumericMinimumSpecified = (val != null);
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool NumericMinimumSpecified
        {
            get
            {
                return __NumericMinimumSpecified;
            }
            set
            {
                __NumericMinimumSpecified = value;
            }
        }
        
        /// <summary>
        /// Attribute element.
        /// </summary>
        public double NumericMaximum
        {
            get
            {
                if (_AltatecOpts.Filters.GetFilter == null)
                {
                    return __NumericMaximum;
                }
                else
                {
                    return (double)_AltatecOpts.Filters.GetFilter(this, "NumericMaximum", __NumericMaximum);
                }
            }
            set
            {
                object val = SetFilter((object)value, "NumericMaximum");
                if (val != null)
                {
                    __NumericMaximum = (double)val;
                }
                NumericMaximumSpecified = (val != null);
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool NumericMaximumSpecified
        {
            get
            {
                return __NumericMaximumSpecified;
            }
            set
            {
                __NumericMaximumSpecified = value;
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
        static public NumericValueType FromXml(string Xml)
        {
            NumericValueType obj = (NumericValueType)Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(NumericValueType));
        	obj._DeserializeFixParents(null);
            return obj;
        }

        /// <summary>
        /// Deserializes workflow markup into an EmfXmlBase object
        /// </summary>
        /// <param name="Xml">string workflow markup to deserialize</param>
        static public NumericValueType FromXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions)
        {
            NumericValueType obj = (NumericValueType)Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(NumericValueType));
            obj._AltatecOpts = xmlOptions;
        	obj._DeserializeFixParents(null);
            return obj;
        }

        /// <summary>
        /// Deserializes legacy workflow markup into an EmfXmlBase object
        /// </summary>
        /// <param name="Xml">string workflow markup to deserialize</param>
        static public NumericValueType FromLegacyXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions)
        {
            NumericValueType obj = new NumericValueType(xmlOptions);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, obj);
            return obj;
        }

        /// <summary>
        /// Deserializes legacy workflow markup into an EmfXmlBase object
        /// </summary>
        /// <param name="Xml">string workflow markup to deserialize</param>
        static public NumericValueType FromLegacyXml(string Xml)
        {
            NumericValueType obj = new NumericValueType(true, false);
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
            NumericMinimumSpecified = false;
            NumericMaximumSpecified = false;
        }

        /// <summary>
        /// EmfXmlBaseType constructor using Parent Object.
        /// </summary>
        public NumericValueType(
            Altatec.MessageFramework.Xml.IEmfXML parentObj
            ) : base(parentObj)
        {
            ClearAttributes();
            InitAttrs();
        }

        /// <summary>
        /// EmfXmlBaseType constructor using Xml Options.
        /// </summary>
        public NumericValueType(
            Altatec.MessageFramework.Xml.EmfXmlOptions	opts
            ) : base(opts)
        {
            ClearAttributes();
            InitAttrs();
        }

        /// <summary>
        /// EmfXmlBaseType default constructor.
        /// </summary>
        public NumericValueType()
            : base()
        {
            ClearAttributes();
            InitAttrs();
        }

        /// <summary>
        /// EmfXmlBaseType constructor using DefaultCreate and DefaultAttributes.
        /// </summary>
        public NumericValueType(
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
            if (_AltatecOpts.Filters.SetFilter != null)
            {
                if (NumericMaximumSpecified)
                    NumericMaximum = __NumericMaximum;
                if (NumericMinimumSpecified)
                    NumericMinimum = __NumericMinimum;
                Value = __Value;
                Units = __Units;
                Operator = __Operator;
                MinRangeOperator = __MinRangeOperator;
                MaximumRangeOperator = __MaximumRangeOperator;
            }
        }

        /// <summary>
        /// Indicates whether a primitive type is defined based on the object itself, not AltatecOpts.DefaultAttributes.
        /// <value>Returns <c>true</c> if defined, <c>false</c> otherwise.</value>
        /// </summary>
        public bool Operator_IsDefined
        {
            get
            {
                return __Operator != null;
            }
        }

        /// <summary>
        /// Indicates whether a primitive type is defined based on the object itself, not AltatecOpts.DefaultAttributes.
        /// <value>Returns <c>true</c> if defined, <c>false</c> otherwise.</value>
        /// </summary>
        public bool MinRangeOperator_IsDefined
        {
        	get
        	{
        		return __MinRangeOperator != null;
        	}
        }

        /// <summary>
        /// Indicates whether a primitive type is defined based on the object itself, not AltatecOpts.DefaultAttributes.
        /// <value>Returns <c>true</c> if defined, <c>false</c> otherwise.</value>
        /// </summary>
        public bool Units_IsDefined
        {
            get
            {
                return __Units != null;
            }
        }

        /// <summary>
        /// Indicates whether a primitive type is defined based on the object itself, not AltatecOpts.DefaultAttributes.
        /// <value>Returns <c>true</c> if defined, <c>false</c> otherwise.</value>
        /// </summary>
        public bool MaximumRangeOperator_IsDefined
        {
            get
            {
                return __MaximumRangeOperator != null;
            }
        }
    }
}
