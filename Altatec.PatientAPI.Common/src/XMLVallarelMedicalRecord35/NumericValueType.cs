#pragma warning disable 1591

namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35 {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.altatec.com/emisopen/MedicalRecord")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://www.altatec.com/emisopen/MedicalRecord", IsNullable = true)]
    public class NumericValueType : Altatec.MessageFramework.Xml.EmfXmlBaseType {
		private string __Operator;
		private double __Value;
		private string __Units;
		private string __MinRangeOperator;
		private string __MaximumRangeOperator;
		private double __NumericMinimum;
		private bool __NumericMinimumSpecified;
		private double __NumericMaximum;
		private bool __NumericMaximumSpecified;
        public string Operator {
            get { if (_AltatecOpts.Filters.GetFilter == null) { return __Operator; } else { return (string)_AltatecOpts.Filters.GetFilter(this, "Operator", __Operator); }  }
            set {
                object newValue = SetFilter(value, "Operator");
                if (!(newValue  == null)) {__Operator = (string)newValue; } }
        }

        public double Value {
            get {
                if (_AltatecOpts.Filters.GetFilter == null) { return __Value; } else { return (double)_AltatecOpts.Filters.GetFilter(this, "Value", __Value); }  }
            set {
                object newValue = SetFilter(value, "Value");
                if (!(newValue  == null)) {__Value = (double)newValue; } }
        }

        public string Units {
            get { if (_AltatecOpts.Filters.GetFilter == null) { return __Units; } else { return (string)_AltatecOpts.Filters.GetFilter(this, "Units", __Units); }  }
            set {
                object newValue = SetFilter(value, "Units");
                if (!(newValue  == null)) {__Units = (string)newValue; } }
        }

        public string MinRangeOperator {
            get { if (_AltatecOpts.Filters.GetFilter == null) { return __MinRangeOperator; } else { return (string)_AltatecOpts.Filters.GetFilter(this, "MinRangeOperator", __MinRangeOperator); }  }
            set {
                object newValue = SetFilter(value, "MinRangeOperator");
                if (!(newValue  == null)) {__MinRangeOperator = (string)newValue; } }
        }

        public string MaximumRangeOperator {
            get { if (_AltatecOpts.Filters.GetFilter == null) { return __MaximumRangeOperator; } else { return (string)_AltatecOpts.Filters.GetFilter(this, "MaximumRangeOperator", __MaximumRangeOperator); }  }
            set {
                object newValue = SetFilter(value, "MaximumRangeOperator");
                if (!(newValue  == null)) {__MaximumRangeOperator = (string)newValue; } }
        }

        public double NumericMinimum {
            get { if (_AltatecOpts.Filters.GetFilter == null) { return __NumericMinimum; } else { return (double)_AltatecOpts.Filters.GetFilter(this, "NumericMinimum", __NumericMinimum); }  }
            set {
                object newValue = SetFilter(value, "NumericMinimum");
                if (!(newValue  == null)) {
                    __NumericMinimum = (double)newValue;
                    NumericMinimumSpecified = true;
				} else {
                    NumericMinimumSpecified = false;
                }
            }
        }
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool NumericMinimumSpecified {
			get {
				return this.__NumericMinimumSpecified;
			}
			set {
				this.__NumericMinimumSpecified = value;
			}
		}

        public double NumericMaximum {
            get { if (_AltatecOpts.Filters.GetFilter == null) { return __NumericMaximum; } else { return (double)_AltatecOpts.Filters.GetFilter(this, "NumericMaximum", __NumericMaximum); }  }
            set {
                object newValue = SetFilter(value, "NumericMaximum");
                if (!(newValue  == null)) {
                    __NumericMaximum = (double)newValue;
                    NumericMaximumSpecified = true;
				} else {
                    NumericMaximumSpecified = false;
                }
            }
        }
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool NumericMaximumSpecified {
			get {
				return this.__NumericMaximumSpecified;
			}
			set {
				this.__NumericMaximumSpecified = value;
			}
		}

        public virtual string Xml {
            get {
                return Altatec.MessageFramework.Xml.EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }

        public static NumericValueType FromXml(string Xml) {
            NumericValueType rtn;
            rtn = (NumericValueType)Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(NumericValueType));
            rtn._DeserializeFixParents(null);
            return rtn;
        }
        public static NumericValueType FromXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            NumericValueType rtn;
            rtn = (NumericValueType)Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(NumericValueType));
            rtn._AltatecOpts = xmlOptions;
            rtn._DeserializeFixParents(null);
            return rtn;
        }

        public static NumericValueType FromLegacyXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            NumericValueType rtn = new NumericValueType(xmlOptions);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, rtn);
            return rtn;
        }
        public static NumericValueType FromLegacyXml(string Xml) {
            NumericValueType rtn = new NumericValueType(true, false);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, rtn);
            return rtn;
        }
		public override void InitAttrs() {
			base.InitAttrs();
		}
		public override void ClearAttributes() {
            base.ClearAttributes();
			this.NumericMinimumSpecified = false;
			this.NumericMaximumSpecified = false;
		}

        
        public NumericValueType(Altatec.MessageFramework.Xml.IEmfXML parentObj) : 
                base(parentObj) {
            ClearAttributes();
            InitAttrs();
        }
        
        public NumericValueType(Altatec.MessageFramework.Xml.EmfXmlOptions opts) : 
                base(opts) {
            ClearAttributes();
            InitAttrs();
        }

        public NumericValueType() : 
                base(null) {
            ClearAttributes();
            InitAttrs();
        }

		public NumericValueType(bool DefaultCreate, bool DefaultAttributes) :
				base(null) {
			this._AltatecOpts.DefaultCreate = DefaultCreate;
			this._AltatecOpts.DefaultAttributes = DefaultAttributes;
			ClearAttributes();
			InitAttrs();
		}
		public bool Operator_IsDefined {
            get {
                if ((__Operator == null)) {
                    return false;
                }
                return true;
            }
        }
		
		public bool MinRangeOperator_IsDefined {
            get {
                if ((__MinRangeOperator == null)) {
                    return false;
                }
                return true;
            }
        }
		
		public bool Units_IsDefined {
            get {
                if ((__Units == null)) {
                    return false;
                }
                return true;
            }
        }
		
		public bool MaximumRangeOperator_IsDefined {
            get {
                if ((__MaximumRangeOperator == null)) {
                    return false;
                }
                return true;
            }
        }

		public override void _DeserializeFixParents(Altatec.MessageFramework.Xml.IEmfXML parentObj) {
			base._DeserializeFixParents(parentObj);
			if ((_AltatecOpts.Filters.SetFilter != null)) {
				if (this.NumericMaximumSpecified) {
                    this.NumericMaximum = __NumericMaximum;
				}
				if (this.NumericMinimumSpecified) {
                    this.NumericMinimum = __NumericMinimum;                                  
				}
				this.Value = __Value;
				this.Units = __Units;
				this.Operator = __Operator;
				this.MinRangeOperator = __MinRangeOperator;
				this.MaximumRangeOperator = __MaximumRangeOperator;
			}
		}
	}
}
