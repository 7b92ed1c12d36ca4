using System;
using System.Xml;
using System.CodeDom.Compiler;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Diagnostics;
using Altatec.MessageFramework.Xml;

namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38 {
    [GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
    [XmlIncludeAttribute(typeof(AlertType))]
    [XmlIncludeAttribute(typeof(AllergyType))]
    [XmlIncludeAttribute(typeof(AttachmentType))]
    [XmlIncludeAttribute(typeof(DiaryType))]
    [XmlIncludeAttribute(typeof(EventType))]
    [XmlIncludeAttribute(typeof(ReferralType))]
    [XmlIncludeAttribute(typeof(TestRequestType))]
    public class CodedItemBaseType : ItemBaseType {
        private StringCodeType __Code;
        private StringCodeType __TermID;
        private QualifierTypeCollection __QualifierList;
        private ProblemType __Problem;
        private LinkTypeCollection __ProblemLinkList;
        private LinkTypeCollection __ReferralLinkList;


        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Qualified, ElementName="Code")]
        public StringCodeType Code {
            get {
                if (_AltatecOpts.DefaultCreate) {
                    if (__Code == null) {
                        __Code = new Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.StringCodeType(this);
                    }
                }
                return __Code;
            }
            set {
                __Code = value;
                if (__Code!=null) { __Code._DeserializeFixParents(this); }
            }
        }

        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Qualified, ElementName="TermID")]
        public StringCodeType TermID {
            get {
                if (_AltatecOpts.DefaultCreate) {
                    if (__TermID == null) {
                        __TermID = new Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.StringCodeType(this);
                    }
                }
                return __TermID;
            }
            set {
                __TermID = value;
                if (__TermID!=null) { __TermID._DeserializeFixParents(this); }
            }
        }

        [XmlArrayItemAttribute("Qualifier", IsNullable=false)]
        [XmlArray("QualifierList")]
        public QualifierType[] _QualifierList {
            get {
                return QualifierTypeCollection.ToArray(__QualifierList);
            }
            set {
                __QualifierList = QualifierTypeCollection.FromArray(value);
                if (__QualifierList!=null) { __QualifierList._DeserializeFixParents(this); }
            }
        }

        [XmlIgnore()]
        public QualifierTypeCollection QualifierList {
            get {
                if (__QualifierList == null) {
                    __QualifierList = new Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.QualifierTypeCollection(this);
                }
                return __QualifierList;
            }
            set {
                __QualifierList = value;
                if (__QualifierList!=null) { __QualifierList._DeserializeFixParents(this); }
            }
        }

        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Qualified, ElementName="Problem")]
        public ProblemType Problem {
            get {
                if (_AltatecOpts.DefaultCreate) {
                    if (__Problem == null) {
                        __Problem = new Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.ProblemType(this);
                    }
                }
                return __Problem;
            }
            set {
                __Problem = value;
                if (__Problem!=null) { __Problem._DeserializeFixParents(this); }
            }
        }

        [XmlArrayItemAttribute("Link", IsNullable=false)]
        [XmlArray("ProblemLinkList")]
        public LinkType[] _ProblemLinkList {
            get {
                return LinkTypeCollection.ToArray(__ProblemLinkList);
            }
            set {
                __ProblemLinkList = LinkTypeCollection.FromArray(value);
                if (__ProblemLinkList!=null) { __ProblemLinkList._DeserializeFixParents(this); }
            }
        }

        [XmlIgnore()]
        public LinkTypeCollection ProblemLinkList {
            get {
                if (__ProblemLinkList == null) {
                    __ProblemLinkList = new Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.LinkTypeCollection(this);
                }
                return __ProblemLinkList;
            }
            set {
                __ProblemLinkList = value;
                if (__ProblemLinkList!=null) { __ProblemLinkList._DeserializeFixParents(this); }
            }
        }

        [XmlArrayItemAttribute("Link", IsNullable=false)]
        [XmlArray("ReferralLinkList")]
        public LinkType[] _ReferralLinkList {
            get {
                return LinkTypeCollection.ToArray(__ReferralLinkList);
            }
            set {
                __ReferralLinkList = LinkTypeCollection.FromArray(value);
                if (__ReferralLinkList!=null) { __ReferralLinkList._DeserializeFixParents(this); }
            }
        }

        [XmlIgnore()]
        public LinkTypeCollection ReferralLinkList {
            get {
                if (__ReferralLinkList == null) {
                    __ReferralLinkList = new Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.LinkTypeCollection(this);
                }
                return __ReferralLinkList;
            }
            set {
                __ReferralLinkList = value;
                if (__ReferralLinkList!=null) { __ReferralLinkList._DeserializeFixParents(this); }
            }
        }

        public override string Xml {
            get {
                return EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }

        public static CodedItemBaseType FromXml(string Xml) {
            CodedItemBaseType tmpObj = ((CodedItemBaseType)(EmfXMLSerializer.FromXml(Xml, typeof(Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.CodedItemBaseType))));
            tmpObj._DeserializeFixParents(null);
            return tmpObj;
        }

        public static CodedItemBaseType FromXml(string Xml, EmfXmlOptions xmlOptions)
        {
            CodedItemBaseType tmpObj = ((CodedItemBaseType)(EmfXMLSerializer.FromXml(Xml, typeof(Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.CodedItemBaseType))));
            tmpObj._AltatecOpts = xmlOptions;
            tmpObj._DeserializeFixParents(null);
            return tmpObj;
        }

        public static CodedItemBaseType FromLegacyXml(string Xml, EmfXmlOptions xmlOptions)
        {
            CodedItemBaseType tmpObj = new CodedItemBaseType(xmlOptions);
            EmfXMLSerializer.FromLegacyXml(Xml, tmpObj);
            return tmpObj;
        }

        public static CodedItemBaseType FromLegacyXml(string Xml) {
            CodedItemBaseType tmpObj = new CodedItemBaseType(true, false);
            EmfXMLSerializer.FromLegacyXml(Xml, tmpObj);
            return tmpObj;
        }

        public override void InitAttrs() {
            base.InitAttrs();
        }

        public override void ClearAttributes() {
            base.ClearAttributes();
        }

        public CodedItemBaseType(IEmfXML parentObj) : 
                base(parentObj) {
            this.ClearAttributes();
            this.InitAttrs();
        }

        public CodedItemBaseType(EmfXmlOptions opts) : 
                base(opts) {
            this.ClearAttributes();
            this.InitAttrs();
        }

        public CodedItemBaseType() : 
                base((IEmfXML)null) {
            this.ClearAttributes();
            this.InitAttrs();
        }

        public CodedItemBaseType(bool DefaultCreate, bool DefaultAttributes) : 
                base((IEmfXML)null) {
            _AltatecOpts.DefaultCreate = DefaultCreate;
            _AltatecOpts.DefaultAttributes = DefaultAttributes;
            this.ClearAttributes();
            this.InitAttrs();
        }

        public override void _DeserializeFixParents(IEmfXML parentObj) {
            base._DeserializeFixParents(parentObj);
            if (__Code != null) { __Code._DeserializeFixParents(this); }
            if (__ReferralLinkList != null) { __ReferralLinkList._DeserializeFixParents(this); }
            if (__ProblemLinkList != null) { __ProblemLinkList._DeserializeFixParents(this); }
            if (__QualifierList != null) { __QualifierList._DeserializeFixParents(this); }
            if (__Problem != null) { __Problem._DeserializeFixParents(this); }
            if (__TermID != null) { __TermID._DeserializeFixParents(this); }
        }

        public bool QualifierList_IsDefined {
            get {
                if (__QualifierList == null) return false;
                if (__QualifierList != null) return __QualifierList._IsDefined();
                return true;
            }
        }

        public bool ReferralLinkList_IsDefined {
            get {
                if (__ReferralLinkList == null) return false;
                if (__ReferralLinkList != null) return __ReferralLinkList._IsDefined();
                return true;
            }
        }

        public bool TermID_IsDefined {
            get {
                if (__TermID == null) return false;
                if (__TermID != null) return __TermID._IsDefined();
                return true;
            }
        }

        public bool ProblemLinkList_IsDefined {
            get {
                if (__ProblemLinkList == null) return false;
                if (__ProblemLinkList != null) return __ProblemLinkList._IsDefined();
                return true;
            }
        }

        public bool Problem_IsDefined {
            get {
                if (__Problem == null) return false;
                if (__Problem != null) return __Problem._IsDefined();
                return true;
            }
        }

        public bool Code_IsDefined {
            get {
                if (__Code == null) return false;
                if (__Code != null) return __Code._IsDefined();
                return true;
            }
        }
    }

    [GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
    public class QualifierType : EmfXmlBaseType {

        private IntegerCodeType __QualifierItemID;

        private IntegerCodeType __Group;


        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Qualified, ElementName="QualifierItemID")]
        public IntegerCodeType QualifierItemID {
            get {
                if (_AltatecOpts.DefaultCreate) {
                    if (__QualifierItemID == null) {
                        __QualifierItemID = new Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.IntegerCodeType(this);
                    }
                }
                return __QualifierItemID;
            }
            set {
                __QualifierItemID = value;
                if (__QualifierItemID!=null) { __QualifierItemID._DeserializeFixParents(this); }
            }
        }

        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Qualified, ElementName="Group")]
        public IntegerCodeType Group {
            get {
                if (_AltatecOpts.DefaultCreate) {
                    if (__Group == null) {
                        __Group = new Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.IntegerCodeType(this);
                    }
                }
                return __Group;
            }
            set {
                __Group = value;
                if (__Group!=null) { __Group._DeserializeFixParents(this); }
            }
        }

        public virtual string Xml {
            get {
                return EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }

        public static QualifierType FromXml(string Xml) {
            QualifierType tmpObj = ((QualifierType)(EmfXMLSerializer.FromXml(Xml, typeof(Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.QualifierType))));
            tmpObj._DeserializeFixParents(null);
            return tmpObj;
        }

        public static QualifierType FromXml(string Xml, EmfXmlOptions xmlOptions)
        {
            QualifierType tmpObj = ((QualifierType)(EmfXMLSerializer.FromXml(Xml, typeof(Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.QualifierType))));
            tmpObj._AltatecOpts = xmlOptions;
            tmpObj._DeserializeFixParents(null);
            return tmpObj;
        }

        public static QualifierType FromLegacyXml(string Xml, EmfXmlOptions xmlOptions)
        {
            QualifierType tmpObj = new QualifierType(xmlOptions);
            EmfXMLSerializer.FromLegacyXml(Xml, tmpObj);
            return tmpObj;
        }

        public static QualifierType FromLegacyXml(string Xml) {
            QualifierType tmpObj = new QualifierType(true, false);
            EmfXMLSerializer.FromLegacyXml(Xml, tmpObj);
            return tmpObj;
        }

        public override void InitAttrs() {
            base.InitAttrs();
        }

        public override void ClearAttributes() {
            base.ClearAttributes();
        }

        public QualifierType(IEmfXML parentObj) : 
                base(parentObj) {
            this.ClearAttributes();
            this.InitAttrs();
        }

        public QualifierType(EmfXmlOptions opts) : 
                base(opts) {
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
            _AltatecOpts.DefaultCreate = DefaultCreate;
            _AltatecOpts.DefaultAttributes = DefaultAttributes;
            this.ClearAttributes();
            this.InitAttrs();
        }

        public override void _DeserializeFixParents(IEmfXML parentObj) {
            base._DeserializeFixParents(parentObj);
            if (__Group != null) { __Group._DeserializeFixParents(this); }
            if (__QualifierItemID != null) { __QualifierItemID._DeserializeFixParents(this); }
        }

        public bool Group_IsDefined {
            get {
                if (__Group == null) return false;
                if (__Group != null) return __Group._IsDefined();
                return true;
            }
        }

        public bool QualifierItemID_IsDefined {
            get {
                if (__QualifierItemID == null) return false;
                if (__QualifierItemID != null) return __QualifierItemID._IsDefined();
                return true;
            }
        }
    }

    [GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
    public class NumericValueType : EmfXmlBaseType {

        private string __Operator;

        private double __Value;
        private bool __ValueSpecified;

        private string __Units;

        private string __MinRangeOperator;

        private string __MaximumRangeOperator;

        private double __NumericMinimum;
        private bool __NumericMinimumSpecified;

        private double __NumericMaximum;
        private bool __NumericMaximumSpecified;


        public string Operator {
            get {
                if (_AltatecOpts.Filters.GetFilter == null) {
                    return __Operator;
                } else {
                    return (string)_AltatecOpts.Filters.GetFilter(this, "Operator", __Operator);
                }
            }
            set {
                object SetRes = SetFilter(value, "Operator");
                if (SetRes != null) {
                    __Operator = (string)SetRes;
                }
            }
        }

        public double Value {
            get {
                if (_AltatecOpts.Filters.GetFilter == null) {
                    return __Value;
                } else {
                    return (double)_AltatecOpts.Filters.GetFilter(this, "Value", __Value);
                }
            }
            set {
                object SetRes = SetFilter(value, "Value");
                if (SetRes != null) {
                    __Value = (double)SetRes;
                }
                ValueSpecified = (SetRes != null);
            }
        }

        [XmlIgnore()]
        public bool ValueSpecified {
            get {
                return this.__ValueSpecified;
            }
            set {
                this.__ValueSpecified = value;
            }
        }

        public string Units {
            get {
                if (_AltatecOpts.Filters.GetFilter == null) {
                    return __Units;
                } else {
                    return (string)_AltatecOpts.Filters.GetFilter(this, "Units", __Units);
                }
            }
            set {
                object SetRes = SetFilter(value, "Units");
                if (SetRes != null) {
                    __Units = (string)SetRes;
                }
            }
        }

        public string MinRangeOperator {
            get {
                if (_AltatecOpts.Filters.GetFilter == null) {
                    return __MinRangeOperator;
                } else {
                    return (string)_AltatecOpts.Filters.GetFilter(this, "MinRangeOperator", __MinRangeOperator);
                }
            }
            set {
                object SetRes = SetFilter(value, "MinRangeOperator");
                if (SetRes != null) {
                    __MinRangeOperator = (string)SetRes;
                }
            }
        }

        public string MaximumRangeOperator {
            get {
                if (_AltatecOpts.Filters.GetFilter == null) {
                    return __MaximumRangeOperator;
                } else {
                    return (string)_AltatecOpts.Filters.GetFilter(this, "MaximumRangeOperator", __MaximumRangeOperator);
                }
            }
            set {
                object SetRes = SetFilter(value, "MaximumRangeOperator");
                if (SetRes != null) {
                    __MaximumRangeOperator = (string)SetRes;
                }
            }
        }

        public double NumericMinimum {
            get {
                if (_AltatecOpts.Filters.GetFilter == null) {
                    return __NumericMinimum;
                } else {
                    return (double)_AltatecOpts.Filters.GetFilter(this, "NumericMinimum", __NumericMinimum);
                }
            }
            set {
                object SetRes = SetFilter(value, "NumericMinimum");
                if (SetRes != null) {
                    __NumericMinimum = (double)SetRes;
                }
                NumericMinimumSpecified = (SetRes != null);
            }
        }

        [XmlIgnore()]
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
                if (_AltatecOpts.Filters.GetFilter == null) {
                    return __NumericMaximum;
                } else {
                    return (double)_AltatecOpts.Filters.GetFilter(this, "NumericMaximum", __NumericMaximum);
                }
            }
            set {
                object SetRes = SetFilter(value, "NumericMaximum");
                if (SetRes != null) {
                    __NumericMaximum = (double)SetRes;
                }
                NumericMaximumSpecified = (SetRes != null);
            }
        }

        [XmlIgnore()]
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
                return EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }

        public static NumericValueType FromXml(string Xml) {
            NumericValueType tmpObj = ((NumericValueType)(EmfXMLSerializer.FromXml(Xml, typeof(Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.NumericValueType))));
            tmpObj._DeserializeFixParents(null);
            return tmpObj;
        }

        public static NumericValueType FromXml(string Xml, EmfXmlOptions xmlOptions)
        {
            NumericValueType tmpObj = ((NumericValueType)(EmfXMLSerializer.FromXml(Xml, typeof(Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.NumericValueType))));
            tmpObj._AltatecOpts = xmlOptions;
            tmpObj._DeserializeFixParents(null);
            return tmpObj;
        }

        public static NumericValueType FromLegacyXml(string Xml, EmfXmlOptions xmlOptions)
        {
            NumericValueType tmpObj = new NumericValueType(xmlOptions);
            EmfXMLSerializer.FromLegacyXml(Xml, tmpObj);
            return tmpObj;
        }

        public static NumericValueType FromLegacyXml(string Xml) {
            NumericValueType tmpObj = new NumericValueType(true, false);
            EmfXMLSerializer.FromLegacyXml(Xml, tmpObj);
            return tmpObj;
        }

        public override void InitAttrs() {
            base.InitAttrs();
        }

        public override void ClearAttributes() {
            base.ClearAttributes();
            ValueSpecified = false;
            NumericMinimumSpecified = false;
            NumericMaximumSpecified = false;
        }

        public NumericValueType(IEmfXML parentObj) : 
                base(parentObj) {
            this.ClearAttributes();
            this.InitAttrs();
        }

        public NumericValueType(EmfXmlOptions opts) : 
                base(opts) {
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
            _AltatecOpts.DefaultCreate = DefaultCreate;
            _AltatecOpts.DefaultAttributes = DefaultAttributes;
            this.ClearAttributes();
            this.InitAttrs();
        }

        public override void _DeserializeFixParents(IEmfXML parentObj) {
            base._DeserializeFixParents(parentObj);
            if (_AltatecOpts.Filters.SetFilter != null) {
                if (ValueSpecified) { Value = __Value; }
                if (NumericMaximumSpecified) { NumericMaximum = __NumericMaximum; }
                if (NumericMinimumSpecified) { NumericMinimum = __NumericMinimum; }
                Units = __Units;
                Operator = __Operator;
                MinRangeOperator = __MinRangeOperator;
                MaximumRangeOperator = __MaximumRangeOperator;
            }
        }

        public bool Operator_IsDefined {
            get {
                return (__Operator != null);
            }
        }

        public bool MinRangeOperator_IsDefined {
            get {
                return (__MinRangeOperator != null);
            }
        }

        public bool Units_IsDefined {
            get {
                return (__Units != null);
            }
        }

        public bool MaximumRangeOperator_IsDefined {
            get {
                return (__MaximumRangeOperator != null);
            }
        }
    }
}
