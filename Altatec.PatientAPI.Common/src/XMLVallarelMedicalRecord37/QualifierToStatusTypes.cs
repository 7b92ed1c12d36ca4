namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37 {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
    public class QualifierType : Altatec.MessageFramework.Xml.EmfXmlBaseType {
        private IntegerCodeType __QualifierItemID;
        private IntegerCodeType __Group;

        [System.Xml.Serialization.XmlElementAttribute("QualifierItemID", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public IntegerCodeType QualifierItemID {
            get {
                if (this._AltatecOpts.DefaultCreate) {
                    if ((this.__QualifierItemID==null)) {
                        this.__QualifierItemID = new IntegerCodeType(this);
                    }}
                return this.__QualifierItemID;
            }
            set {
                this.__QualifierItemID = value;
                if ((this.__QualifierItemID!=null)) {
                    this.__QualifierItemID._DeserializeFixParents(this);
                }}
        }

        [System.Xml.Serialization.XmlElementAttribute("Group", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public IntegerCodeType Group {
            get {
                if (this._AltatecOpts.DefaultCreate) {
                    if ((this.__Group==null)) {
                        this.__Group = new IntegerCodeType(this);
                    }}
                return this.__Group;
            }
            set {
                this.__Group = value;
                if ((this.__Group!=null)) {
                    this.__Group._DeserializeFixParents(this);
                }}
        }


        public virtual string Xml {
            get {
                return Altatec.MessageFramework.Xml.EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }

        public static QualifierType FromXml(string Xml) {
            QualifierType val = (QualifierType)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(QualifierType)));
            val._DeserializeFixParents(null);
            return val;
        }

        public static QualifierType FromXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            QualifierType val = (QualifierType)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(QualifierType)));
            val._AltatecOpts = xmlOptions;
            val._DeserializeFixParents(null);
            return val;
        }

        public static QualifierType FromLegacyXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            QualifierType val = new QualifierType(xmlOptions);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, val);
            return val;
        }

        public static QualifierType FromLegacyXml(string Xml) {
            QualifierType val = new QualifierType(true, false);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, val);
            return val;
        }

        public override void InitAttrs() {
            base.InitAttrs();
        }

        public override void ClearAttributes() {
            base.ClearAttributes();
        }

        public QualifierType(Altatec.MessageFramework.Xml.IEmfXML parentObj) 
                : base(parentObj) {
            this.ClearAttributes();
            this.InitAttrs();
        }

        public QualifierType(Altatec.MessageFramework.Xml.EmfXmlOptions opts) 
                : base(opts) {
            this.ClearAttributes();
            this.InitAttrs();
        }

        public QualifierType() : 
                base(null) {
            this.ClearAttributes();
            this.InitAttrs();
        }

        public QualifierType(bool DefaultCreate, bool DefaultAttributes) : 
                base(null) {
            this._AltatecOpts.DefaultCreate = DefaultCreate;
            this._AltatecOpts.DefaultAttributes = DefaultAttributes;
            this.ClearAttributes();
            this.InitAttrs();
        }

        public override void _DeserializeFixParents(Altatec.MessageFramework.Xml.IEmfXML parentObj) {
            base._DeserializeFixParents(parentObj);
            if ((this.__Group!=null)) {
                this.__Group._DeserializeFixParents(this);
            }
            if ((this.__QualifierItemID!=null)) {
                this.__QualifierItemID._DeserializeFixParents(this);
            }
        }

        public bool Group_IsDefined {
            get {
                if ((this.__Group == null)) return false; 
                else if ((this.__Group != null)) return this.__Group._IsDefined(); 
                else return true;
            }
        }

        public bool QualifierItemID_IsDefined {
            get {
                if ((this.__QualifierItemID == null)) return false; 
                else if ((this.__QualifierItemID != null)) return this.__QualifierItemID._IsDefined(); 
                else return true;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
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
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__Operator;
                }
                else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "Operator", this.__Operator)));
                }
            }
            set {
                object u = this.SetFilter(value, "Operator");
                if ((u != null)) {
                    this.__Operator = ((string)(u));
                }
            }
        }

        public double Value {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__Value;
                }
                else {
                    return ((double)(this._AltatecOpts.Filters.GetFilter(this, "Value", this.__Value)));
                }
            }
            set {
                object u = this.SetFilter(value, "Value");
                if ((u != null)) {
                    this.__Value = ((double)(u));
                }
            }
        }

        public string Units {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__Units;
                }
                else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "Units", this.__Units)));
                }
            }
            set {
                object u = this.SetFilter(value, "Units");
                if ((u != null)) {
                    this.__Units = ((string)(u));
                }
            }
        }

        public string MinRangeOperator {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__MinRangeOperator;
                }
                else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "MinRangeOperator", this.__MinRangeOperator)));
                }
            }
            set {
                object u = this.SetFilter(value, "MinRangeOperator");
                if ((u != null)) {
                    this.__MinRangeOperator = ((string)(u));
                }
            }
        }

        public string MaximumRangeOperator {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__MaximumRangeOperator;
                }
                else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "MaximumRangeOperator", this.__MaximumRangeOperator)));
                }
            }
            set {
                object u = this.SetFilter(value, "MaximumRangeOperator");
                if ((u != null)) {
                    this.__MaximumRangeOperator = ((string)(u));
                }
            }
        }

        public double NumericMinimum {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__NumericMinimum;
                }
                else {
                    return ((double)(this._AltatecOpts.Filters.GetFilter(this, "NumericMinimum", this.__NumericMinimum)));
                }
            }
            set {
                object u = this.SetFilter(value, "NumericMinimum");
                if ((u != null)) {
                    this.__NumericMinimum = ((double)(u));
                }
                this.NumericMinimumSpecified = (u != null);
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
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__NumericMaximum;
                }
                else {
                    return ((double)(this._AltatecOpts.Filters.GetFilter(this, "NumericMaximum", this.__NumericMaximum)));
                }
            }
            set {
                object u = this.SetFilter(value, "NumericMaximum");
                if ((u != null)) {
                    this.__NumericMaximum = ((double)(u));
                }
                this.NumericMaximumSpecified = (u != null);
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
            NumericValueType val = (NumericValueType)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(NumericValueType)));
            val._DeserializeFixParents(null);
            return val;
        }

        public static NumericValueType FromXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            NumericValueType val = (NumericValueType)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(NumericValueType)));
            val._AltatecOpts = xmlOptions;
            val._DeserializeFixParents(null);
            return val;
        }

        public static NumericValueType FromLegacyXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            NumericValueType val = new NumericValueType(xmlOptions);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, val);
            return val;
        }

        public static NumericValueType FromLegacyXml(string Xml) {
            NumericValueType val = new NumericValueType(true, false);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, val);
            return val;
        }

        public override void InitAttrs() {
            base.InitAttrs();
        }

        public override void ClearAttributes() {
            base.ClearAttributes();
            this.NumericMinimumSpecified = false;
            this.NumericMaximumSpecified = false;
        }

        public NumericValueType(Altatec.MessageFramework.Xml.IEmfXML parentObj) 
                : base(parentObj) {
            this.ClearAttributes();
            this.InitAttrs();
        }

        public NumericValueType(Altatec.MessageFramework.Xml.EmfXmlOptions opts) 
                : base(opts) {
            this.ClearAttributes();
            this.InitAttrs();
        }

        public NumericValueType() : 
                base(null) {
            this.ClearAttributes();
            this.InitAttrs();
        }

        public NumericValueType(bool DefaultCreate, bool DefaultAttributes) : 
                base(null) {
            this._AltatecOpts.DefaultCreate = DefaultCreate;
            this._AltatecOpts.DefaultAttributes = DefaultAttributes;
            this.ClearAttributes();
            this.InitAttrs();
        }

        public override void _DeserializeFixParents(Altatec.MessageFramework.Xml.IEmfXML parentObj) {
            base._DeserializeFixParents(parentObj);
            if ((this._AltatecOpts.Filters.SetFilter != null)) {
                if (this.NumericMinimumSpecified) {
                    this.NumericMinimum = this.__NumericMinimum;
                }
                if (this.NumericMaximumSpecified) {
                    this.NumericMaximum = this.__NumericMaximum;
                }
                this.MaximumRangeOperator = this.__MaximumRangeOperator;
                this.Value = this.__Value;
                this.MinRangeOperator = this.__MinRangeOperator;
                this.Operator = this.__Operator;
                this.Units = this.__Units;
            }
        }

        public bool MaximumRangeOperator_IsDefined {
            get {
                return (this.__MaximumRangeOperator != null);
            }
        }

        public bool MinRangeOperator_IsDefined {
            get {
                return (this.__MinRangeOperator != null);
            }
        }

        public bool Operator_IsDefined {
            get {
                return (this.__Operator != null);
            }
        }

        public bool Units_IsDefined {
            get {
                return (this.__Units != null);
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
    public class StatusType : IdentType {
        private IntegerCodeType __Code;
        private string __StatusDate;
        private IntegerCodeType __PatientType;

        [System.Xml.Serialization.XmlElementAttribute("Code", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public IntegerCodeType Code {
            get {
                if (this._AltatecOpts.DefaultCreate) {
                    if ((this.__Code==null)) {
                        this.__Code = new IntegerCodeType(this);
                    }}
                return this.__Code;
            }
            set {
                this.__Code = value;
                if ((this.__Code!=null)) {
                    this.__Code._DeserializeFixParents(this);
                }}
        }

        public string StatusDate {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__StatusDate;
                }
                else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "StatusDate", this.__StatusDate)));
                }
            }
            set {
                object u = this.SetFilter(value, "StatusDate");
                if ((u != null)) {
                    this.__StatusDate = ((string)(u));
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("PatientType", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public IntegerCodeType PatientType {
            get {
                if (this._AltatecOpts.DefaultCreate) {
                    if ((this.__PatientType==null)) {
                        this.__PatientType = new IntegerCodeType(this);
                    }}
                return this.__PatientType;
            }
            set {
                this.__PatientType = value;
                if ((this.__PatientType!=null)) {
                    this.__PatientType._DeserializeFixParents(this);
                }}
        }


        public override string Xml {
            get {
                return Altatec.MessageFramework.Xml.EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }

        public static StatusType FromXml(string Xml) {
            StatusType val = (StatusType)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(StatusType)));
            val._DeserializeFixParents(null);
            return val;
        }

        public static StatusType FromXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            StatusType val = (StatusType)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(StatusType)));
            val._AltatecOpts = xmlOptions;
            val._DeserializeFixParents(null);
            return val;
        }

        public static StatusType FromLegacyXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            StatusType val = new StatusType(xmlOptions);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, val);
            return val;
        }

        public static StatusType FromLegacyXml(string Xml) {
            StatusType val = new StatusType(true, false);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, val);
            return val;
        }

        public override void InitAttrs() {
            base.InitAttrs();
        }

        public override void ClearAttributes() {
            base.ClearAttributes();
        }

        public StatusType(Altatec.MessageFramework.Xml.IEmfXML parentObj) 
                : base(parentObj) {
            this.ClearAttributes();
            this.InitAttrs();
        }

        public StatusType(Altatec.MessageFramework.Xml.EmfXmlOptions opts) 
                : base(opts) {
            this.ClearAttributes();
            this.InitAttrs();
        }

        public StatusType() : 
                base(((Altatec.MessageFramework.Xml.IEmfXML)(null))) {
            this.ClearAttributes();
            this.InitAttrs();
        }

        public StatusType(bool DefaultCreate, bool DefaultAttributes) : 
                base(((Altatec.MessageFramework.Xml.IEmfXML)(null))) {
            this._AltatecOpts.DefaultCreate = DefaultCreate;
            this._AltatecOpts.DefaultAttributes = DefaultAttributes;
            this.ClearAttributes();
            this.InitAttrs();
        }

        public override void _DeserializeFixParents(Altatec.MessageFramework.Xml.IEmfXML parentObj) {
            base._DeserializeFixParents(parentObj);
            if ((this.__PatientType!=null)) {
                this.__PatientType._DeserializeFixParents(this);
            }
            if ((this.__Code!=null)) {
                this.__Code._DeserializeFixParents(this);
            }
            if ((this._AltatecOpts.Filters.SetFilter != null)) {
                this.StatusDate = this.__StatusDate;
            }
        }

        public bool PatientType_IsDefined {
            get {
                if ((this.__PatientType == null)) return false; 
                else if ((this.__PatientType != null)) return this.__PatientType._IsDefined(); 
                else return true;
            }
        }

        public bool Code_IsDefined {
            get {
                if ((this.__Code == null)) return false; 
                else if ((this.__Code != null)) return this.__Code._IsDefined(); 
                else return true;
            }
        }

        public bool StatusDate_IsDefined {
            get {
                return (this.__StatusDate != null);
            }
        }
    }
}
