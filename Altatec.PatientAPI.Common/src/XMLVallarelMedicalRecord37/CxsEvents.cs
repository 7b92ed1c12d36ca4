using System;
using System.Xml;
using cxs = Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37;

namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37
{
    [System.Serializable]
    [System.Diagnostics.DebuggerStepThrough]
    [System.CodeDom.Compiler.GeneratedCode("cxsc", "0.57.0.0")]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlType(Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
    public class EventType : CodedItemBaseType, Altatec.MessageFramework.Xml.IEmfXMLNameManglerHandler
    {
        private string __GroupID;
        private System.SByte __Episodicity;
        private bool __EpisodicitySpecified;
        private NumericValueType __NumericValue;
        private System.Object __TextValue;
        private string __Abnormal;
        private string __GMS;
        private cxs.EventTypeEventType __EventType1;
        private bool __EventType1Specified;
        private string __TemplateID;
        private string __TemplateInstanceID;
        private string __TemplateComponentName;
        private string __QualifiedTerm;
        private string __QualifiedCode;
        [System.Xml.Serialization.XmlElement(DataType="integer", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string GroupID
        {
            get
            {
                if (_AltatecOpts.Filters.GetFilter == null)
                    return __GroupID;
                else
                    return (string)_AltatecOpts.Filters.GetFilter(this, "GroupID", __GroupID);
            }
            set
            {
                object __val = SetFilter(value, "GroupID");
                if (__val != null)
                    __GroupID = (string)__val;
            }
        }
        public System.SByte Episodicity
        {
            get
            {
                if (_AltatecOpts.Filters.GetFilter == null)
                    return __Episodicity;
                else
                    return (System.SByte)_AltatecOpts.Filters.GetFilter(this, "Episodicity", __Episodicity);
            }
            set
            {
                object __val = SetFilter(value, "Episodicity");
                if (__val != null)
                    __Episodicity = (System.SByte)__val;
                EpisodicitySpecified = (null != __val);
            }
        }
        [System.Xml.Serialization.XmlIgnore]
        public bool EpisodicitySpecified
        {
            get
            {
                return __EpisodicitySpecified;
            }
            set
            {
                __EpisodicitySpecified = value;
            }
        }
        [System.Xml.Serialization.XmlElement("NumericValue", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public NumericValueType NumericValue
        {
            get
            {
                if(_AltatecOpts.DefaultCreate)
                {
                    if(__NumericValue == null)
                    {
                        __NumericValue = new NumericValueType(this);
                    }
                }
                return __NumericValue;
            }
            set
            {
                __NumericValue = value;
                if(__NumericValue != null)
                {
                    __NumericValue._DeserializeFixParents(this);
                }
            }
        }
        public System.Object TextValue
        {
            get
            {
                if (_AltatecOpts.Filters.GetFilter == null)
                    return __TextValue;
                else
                    return _AltatecOpts.Filters.GetFilter(this, "TextValue", __TextValue);
            }
            set
            {
                object __val = SetFilter(value, "TextValue");
                if (__val != null)
                    __TextValue = __val;
            }
        }
        [System.Xml.Serialization.XmlElement(DataType="integer", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string Abnormal
        {
            get
            {
                if (_AltatecOpts.Filters.GetFilter == null)
                    return __Abnormal;
                else
                    return (string)_AltatecOpts.Filters.GetFilter(this, "Abnormal", __Abnormal);
            }
            set
            {
                object __val = SetFilter(value, "Abnormal");
                if (__val != null)
                    __Abnormal = (string)__val;
            }
        }
        [System.Xml.Serialization.XmlElement(DataType="integer", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string GMS
        {
            get
            {
                if (_AltatecOpts.Filters.GetFilter == null)
                    return __GMS;
                else
                    return (string)_AltatecOpts.Filters.GetFilter(this, "GMS", __GMS);
            }
            set
            {
                object __val = SetFilter(value, "GMS");
                if (__val != null)
                    __GMS = (string)__val;
            }
        }
        [System.Xml.Serialization.XmlElement("EventType", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public EventTypeEventType EventType1
        {
            get
            {
                if (_AltatecOpts.Filters.GetFilter == null)
                    return __EventType1;
                else
                    return (EventTypeEventType)_AltatecOpts.Filters.GetFilter(this, "EventType", __EventType1);
            }
            set
            {
                object __val = SetFilter(value, "EventType");
                if (__val != null)
                    __EventType1 = (EventTypeEventType)__val;
                EventType1Specified = (null != __val);
            }
        }
        [System.Xml.Serialization.XmlIgnore]
        public bool EventType1Specified
        {
            get
            {
                return __EventType1Specified;
            }
            set
            {
                __EventType1Specified = value;
            }
        }
        [System.Xml.Serialization.XmlElement(DataType="integer", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string TemplateID
        {
            get
            {
                if (_AltatecOpts.Filters.GetFilter == null)
                    return __TemplateID;
                else
                    return (string)_AltatecOpts.Filters.GetFilter(this, "TemplateID", __TemplateID);
            }
            set
            {
                object __val = SetFilter(value, "TemplateID");
                if (__val != null)
                    __TemplateID = (string)__val;
            }
        }
        [System.Xml.Serialization.XmlElement(DataType="integer", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string TemplateInstanceID
        {
            get
            {
                if (_AltatecOpts.Filters.GetFilter == null)
                    return __TemplateInstanceID;
                else
                    return (string)_AltatecOpts.Filters.GetFilter(this, "TemplateInstanceID", __TemplateInstanceID);
            }
            set
            {
                object __val = SetFilter(value, "TemplateInstanceID");
                if (__val != null)
                    __TemplateInstanceID = (string)__val;
            }
        }
        public string TemplateComponentName
        {
            get
            {
                if (_AltatecOpts.Filters.GetFilter == null)
                    return __TemplateComponentName;
                else
                    return (string)_AltatecOpts.Filters.GetFilter(this, "TemplateComponentName", __TemplateComponentName);
            }
            set
            {
                object __val = SetFilter(value, "TemplateComponentName");
                if (__val != null)
                    __TemplateComponentName = (string)__val;
            }
        }
        public string QualifiedTerm
        {
            get
            {
                if (_AltatecOpts.Filters.GetFilter == null)
                    return __QualifiedTerm;
                else
                    return (string)_AltatecOpts.Filters.GetFilter(this, "QualifiedTerm", __QualifiedTerm);
            }
            set
            {
                object __val = SetFilter(value, "QualifiedTerm");
                if (__val != null)
                    __QualifiedTerm = (string)__val;
            }
        }
        public string QualifiedCode
        {
            get
            {
                if (_AltatecOpts.Filters.GetFilter == null)
                    return __QualifiedCode;
                else
                    return (string)_AltatecOpts.Filters.GetFilter(this, "QualifiedCode", __QualifiedCode);
            }
            set
            {
                object __val = SetFilter(value, "QualifiedCode");
                if (__val != null)
                    __QualifiedCode = (string)__val;
            }
        }
        public override string Xml
        {
            get
            {
                return Altatec.MessageFramework.Xml.EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }
        public static new EventType FromXml(string Xml)
        {
            EventType __rtnVal = (EventType)Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(EventType));
            __rtnVal._DeserializeFixParents(null);
            return __rtnVal;
        }
        public static EventType FromXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions)
        {
            EventType __rtnVal = (EventType)Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(EventType));
            __rtnVal._AltatecOpts = xmlOptions;
            __rtnVal._DeserializeFixParents(null);
            return __rtnVal;
        }
        public static EventType FromLegacyXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions)
        {
            EventType __rtnVal = new EventType(xmlOptions);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, __rtnVal);
            return __rtnVal;
        }
        public static EventType FromLegacyXml(string Xml)
        {
            EventType __rtnVal = new EventType(true, false);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, __rtnVal);
            return __rtnVal;
        }
        public override void InitAttrs()
        {
            base.InitAttrs();
        }
        [System.Xml.Serialization.XmlIgnore]
        public string EventType1StringRep
        {
            get
            {
                return Altatec.MessageFramework.Xml.EmfEnum.XMLString(EventType1);
            }
            set
            {
                EventType1 = (EventTypeEventType)Altatec.MessageFramework.Xml.EmfEnum.Parse(typeof(EventTypeEventType), value);
            }
        }
        public override void ClearAttributes()
        {
            base.ClearAttributes();
            EpisodicitySpecified = false;
            EventType1Specified = false;
        }
        public EventType(Altatec.MessageFramework.Xml.IEmfXML parentObj)
        : base(parentObj)
        {
            ClearAttributes();
            InitAttrs();
        }
        public EventType(Altatec.MessageFramework.Xml.EmfXmlOptions opts)
        : base(opts)
        {
            ClearAttributes();
            InitAttrs();
        }
        public EventType()
        : base((Altatec.MessageFramework.Xml.IEmfXML)null)
        {
            ClearAttributes();
            InitAttrs();
        }
        public EventType(bool DefaultCreate, bool DefaultAttributes)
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
            if(__NumericValue != null)
            {
                __NumericValue._DeserializeFixParents(this);
            }
            if (_AltatecOpts.Filters.SetFilter != null)
            {
                if (EventType1Specified)
                    EventType1 = __EventType1;
                if(EpisodicitySpecified)
                    Episodicity = __Episodicity;
                TemplateInstanceID = __TemplateInstanceID;
                TemplateID = __TemplateID;
                TemplateComponentName = __TemplateComponentName;
                Abnormal = __Abnormal;
                GMS = __GMS;
                TextValue = __TextValue;
                GroupID = __GroupID;
                QualifiedCode = __QualifiedCode;
                QualifiedTerm = __QualifiedTerm;
            }
        }
        public bool Abnormal_IsDefined
        {
            get
            {
                return __Abnormal != null;
            }
        }
        public bool QualifiedTerm_IsDefined
        {
            get
            {
                return __QualifiedTerm != null;
            }
        }
        public bool GMS_IsDefined
        {
            get
            {
                return __GMS != null;
            }
        }
        public bool TemplateComponentName_IsDefined
        {
            get
            {
                return __TemplateComponentName != null;
            }
        }
        public bool GroupID_IsDefined
        {
            get
            {
                return __GroupID != null;
            }
        }
        public bool TemplateID_IsDefined
        {
            get
            {
                return __TemplateID != null;
            }
        }
        public bool QualifiedCode_IsDefined
        {
            get
            {
                return __QualifiedCode != null;
            }
        }
        public bool NumericValue_IsDefined
        {
            get
            {
                if(__NumericValue == null)
                    return false;
                if(__NumericValue != null)
                    return __NumericValue._IsDefined();
                return true;
            }
        }
        public bool TextValue_IsDefined
        {
            get
            {
                return (__TextValue != null);
            }
        }
        public bool TemplateInstanceID_IsDefined
        {
            get
            {
                return __TemplateInstanceID != null;
            }
        }
    }
    [System.Serializable]
    [System.Diagnostics.DebuggerStepThrough]
    [System.CodeDom.Compiler.GeneratedCode("cxsc", "0.57.0.0")]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlType(Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
    public class AllergyType : CodedItemBaseType, Altatec.MessageFramework.Xml.IEmfXMLNameManglerHandler
    {
        private System.SByte __Episodicity;
        private bool __EpisodicitySpecified;
        private System.SByte __AllergyType1;
        private bool __AllergyType1Specified;
        private StringCodeType __Codes;
        private string __Exclude;
        public System.SByte Episodicity
        {
            get
            {
                if (_AltatecOpts.Filters.GetFilter == null)
                    return __Episodicity;
                else
                    return (System.SByte)_AltatecOpts.Filters.GetFilter(this, "Episodicity", __Episodicity);
            }
            set
            {
                object __val = SetFilter(value, "Episodicity");
                if (__val != null)
                    __Episodicity = (System.SByte)__val;
                EpisodicitySpecified = (null != __val);
            }
        }
        [System.Xml.Serialization.XmlIgnore]
        public bool EpisodicitySpecified
        {
            get
            {
                return __EpisodicitySpecified;
            }
            set
            {
                __EpisodicitySpecified = value;
            }
        }
        [System.Xml.Serialization.XmlElement("AllergyType", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public System.SByte AllergyType1
        {
            get
            {
                if (_AltatecOpts.Filters.GetFilter == null)
                    return __AllergyType1;
                else
                    return (System.SByte)_AltatecOpts.Filters.GetFilter(this, "AllergyType", __AllergyType1);
            }
            set
            {
                object __val = SetFilter(value, "AllergyType");
                if (__val != null)
                    __AllergyType1 = (System.SByte)__val;
                AllergyType1Specified = (null != __val);
            }
        }
        [System.Xml.Serialization.XmlIgnore]
        public bool AllergyType1Specified
        {
            get
            {
                return __AllergyType1Specified;
            }
            set
            {
                __AllergyType1Specified = value;
            }
        }
        [System.Xml.Serialization.XmlElement("Codes", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public StringCodeType Codes
        {
            get
            {
                if(_AltatecOpts.DefaultCreate)
                {
                    if(__Codes == null)
                    {
                        __Codes = new StringCodeType(this);
                    }
                }
                return __Codes;
            }
            set
            {
                __Codes = value;
                if(__Codes != null)
                {
                    __Codes._DeserializeFixParents(this);
                }
            }
        }
        public string Exclude
        {
            get
            {
                if (_AltatecOpts.Filters.GetFilter == null)
                    return __Exclude;
                else
                    return (string)_AltatecOpts.Filters.GetFilter(this, "Exclude", __Exclude);
            }
            set
            {
                object __val = SetFilter(value, "Exclude");
                if (__val != null)
                    __Exclude = (string)__val;
            }
        }
        public override string Xml
        {
            get
            {
                return Altatec.MessageFramework.Xml.EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }
        public static new AllergyType FromXml(string Xml)
        {
            AllergyType __rtnVal = (AllergyType)Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(AllergyType));
            __rtnVal._DeserializeFixParents(null);
            return __rtnVal;
        }
        public static AllergyType FromXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions)
        {
            AllergyType __rtnVal = (AllergyType)Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(AllergyType));
            __rtnVal._AltatecOpts = xmlOptions;
            __rtnVal._DeserializeFixParents(null);
            return __rtnVal;
        }
        public static AllergyType FromLegacyXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions)
        {
            AllergyType __rtnVal = new AllergyType(xmlOptions);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, __rtnVal);
            return __rtnVal;
        }
        public static AllergyType FromLegacyXml(string Xml)
        {
            AllergyType __rtnVal = new AllergyType(true, false);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, __rtnVal);
            return __rtnVal;
        }
        public override void InitAttrs()
        {
            base.InitAttrs();
        }
        public override void ClearAttributes()
        {
            base.ClearAttributes();
            EpisodicitySpecified = false;
            AllergyType1Specified = false;
        }
        public AllergyType(Altatec.MessageFramework.Xml.IEmfXML parentObj)
        : base(parentObj)
        {
            ClearAttributes();
            InitAttrs();
        }
        public AllergyType(Altatec.MessageFramework.Xml.EmfXmlOptions opts)
        : base(opts)
        {
            ClearAttributes();
            InitAttrs();
        }
        public AllergyType()
        : base((Altatec.MessageFramework.Xml.IEmfXML)null)
        {
            ClearAttributes();
            InitAttrs();
        }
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
            if(__Codes != null)
            {
                __Codes._DeserializeFixParents(this);
            }
            if (_AltatecOpts.Filters.SetFilter != null)
            {
                if (EpisodicitySpecified)
                    Episodicity = __Episodicity;
                if (AllergyType1Specified)
                    AllergyType1 = __AllergyType1;
                Exclude = __Exclude;
            }
        }
        public bool Exclude_IsDefined
        {
            get
            {
                return __Exclude != null;
            }
        }
        public bool Codes_IsDefined
        {
            get
            {
                if(__Codes == null)
                    return false;
                if(__Codes != null)
                    return __Codes._IsDefined();
                return true;
            }
        }
    }
    [System.Serializable]
    [System.Diagnostics.DebuggerStepThrough]
    [System.CodeDom.Compiler.GeneratedCode("cxsc", "0.57.0.0")]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlType(Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
    public class CarePlanType : Altatec.MessageFramework.Xml.EmfXmlBaseType
    {
        private IdentType __PKId;
        private string __DisplayTerm;
        private StringCodeType __TermId;
        private string __Notes;
        private IdentType __TemplateId;
        private IdentType __InterventionCategoryId;
        private StringCodeType __InterventionTargetTermId;
        [System.Xml.Serialization.XmlElement("PKId", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public IdentType PKId
        {
            get
            {
                if(_AltatecOpts.DefaultCreate)
                {
                    if(__PKId == null)
                    {
                        __PKId = new IdentType(this);
                    }
                }
                return __PKId;
            }
            set
            {
                __PKId = value;
                if(__PKId != null)
                {
                    __PKId._DeserializeFixParents(this);
                }
            }
        }
        public string DisplayTerm
        {
            get
            {
                if (_AltatecOpts.Filters.GetFilter == null)
                    return __DisplayTerm;
                else
                    return (string)_AltatecOpts.Filters.GetFilter(this, "DisplayTerm", __DisplayTerm);
            }
            set
            {
                object __val = SetFilter(value, "DisplayTerm");
                if (__val != null)
                    __DisplayTerm = (string)__val;
            }
        }
        [System.Xml.Serialization.XmlElement("TermId", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public StringCodeType TermId
        {
            get
            {
                if(_AltatecOpts.DefaultCreate)
                {
                    if(__TermId == null)
                    {
                        __TermId = new StringCodeType(this);
                    }
                }
                return __TermId;
            }
            set
            {
                __TermId = value;
                if(__TermId != null)
                {
                    __TermId._DeserializeFixParents(this);
                }
            }
        }
        public string Notes
        {
            get
            {
                if (_AltatecOpts.Filters.GetFilter == null)
                    return __Notes;
                else
                    return (string)_AltatecOpts.Filters.GetFilter(this, "Notes", __Notes);
            }
            set
            {
                object __val = SetFilter(value, "Notes");
                if (__val != null)
                    __Notes = (string)__val;
            }
        }
        [System.Xml.Serialization.XmlElement("TemplateId", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public IdentType TemplateId
        {
            get
            {
                if(_AltatecOpts.DefaultCreate)
                {
                    if(__TemplateId == null)
                    {
                        __TemplateId = new IdentType(this);
                    }
                }
                return __TemplateId;
            }
            set
            {
                __TemplateId = value;
                if(__TemplateId != null)
                {
                    __TemplateId._DeserializeFixParents(this);
                }
            }
        }
        [System.Xml.Serialization.XmlElement("InterventionCategoryId", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public IdentType InterventionCategoryId
        {
            get
            {
                if(_AltatecOpts.DefaultCreate)
                {
                    if(__InterventionCategoryId == null)
                    {
                        __InterventionCategoryId = new IdentType(this);
                    }
                }
                return __InterventionCategoryId;
            }
            set
            {
                __InterventionCategoryId = value;
                if(__InterventionCategoryId != null)
                {
                    __InterventionCategoryId._DeserializeFixParents(this);
                }
            }
        }
        [System.Xml.Serialization.XmlElement("InterventionTargetTermId", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public StringCodeType InterventionTargetTermId
        {
            get
            {
                if(_AltatecOpts.DefaultCreate)
                {
                    if(__InterventionTargetTermId == null)
                    {
                        __InterventionTargetTermId = new StringCodeType(this);
                    }
                }
                return __InterventionTargetTermId;
            }
            set
            {
                __InterventionTargetTermId = value;
                if(__InterventionTargetTermId != null)
                {
                    __InterventionTargetTermId._DeserializeFixParents(this);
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
        public static CarePlanType FromXml(string Xml)
        {
            CarePlanType __rtnVal = (CarePlanType)Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(CarePlanType));
            __rtnVal._DeserializeFixParents(null);
            return __rtnVal;
        }
        public static CarePlanType FromXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions)
        {
            CarePlanType __rtnVal = (CarePlanType)Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(CarePlanType));
            __rtnVal._AltatecOpts = xmlOptions;
            __rtnVal._DeserializeFixParents(null);
            return __rtnVal;
        }
        public static CarePlanType FromLegacyXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions)
        {
            CarePlanType __rtnVal = new CarePlanType(xmlOptions);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, __rtnVal);
            return __rtnVal;
        }
        public static CarePlanType FromLegacyXml(string Xml)
        {
            CarePlanType __rtnVal = new CarePlanType(true, false);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, __rtnVal);
            return __rtnVal;
        }
        public override void InitAttrs()
        {
            base.InitAttrs();
        }
        public override void ClearAttributes()
        {
            base.ClearAttributes();
        }
        public CarePlanType(Altatec.MessageFramework.Xml.IEmfXML parentObj)
        : base(parentObj)
        {
            ClearAttributes();
            InitAttrs();
        }
        public CarePlanType(Altatec.MessageFramework.Xml.EmfXmlOptions opts)
        : base(opts)
        {
            ClearAttributes();
            InitAttrs();
        }
        public CarePlanType()
        : base((Altatec.MessageFramework.Xml.IEmfXML)null)
        {
            ClearAttributes();
            InitAttrs();
        }
        public CarePlanType(bool DefaultCreate, bool DefaultAttributes)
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
            if(__PKId != null)
            {
                __PKId._DeserializeFixParents(this);
            }
            if(__TermId != null)
            {
                __TermId._DeserializeFixParents(this);
            }
            if(__InterventionCategoryId != null)
            {
                __InterventionCategoryId._DeserializeFixParents(this);
            }
            if(__InterventionTargetTermId != null)
            {
                __InterventionTargetTermId._DeserializeFixParents(this);
            }
            if(__TemplateId != null)
            {
                __TemplateId._DeserializeFixParents(this);
            }
            if (_AltatecOpts.Filters.SetFilter != null)
            {
                DisplayTerm = __DisplayTerm;
                Notes = __Notes;
            }
        }
        public bool TemplateId_IsDefined
        {
            get
            {
                if(__TemplateId == null)
                    return false;
                if(__TemplateId != null)
                    return __TemplateId._IsDefined();
                return true;
            }
        }
        public bool DisplayTerm_IsDefined
        {
            get
            {
                return __DisplayTerm != null;
            }
        }
        public bool Notes_IsDefined
        {
            get
            {
                return __Notes != null;
            }
        }
        public bool TermId_IsDefined
        {
            get
            {
                if(__TermId == null)
                    return false;
                if(__TermId != null)
                    return __TermId._IsDefined();
                return true;
            }
        }
        public bool InterventionTargetTermId_IsDefined
        {
            get
            {
                if(__InterventionTargetTermId == null)
                    return false;
                if(__InterventionTargetTermId != null)
                    return __InterventionTargetTermId._IsDefined();
                return true;
            }
        }
        public bool InterventionCategoryId_IsDefined
        {
            get
            {
                if(__InterventionCategoryId == null)
                    return false;
                if(__InterventionCategoryId != null)
                    return __InterventionCategoryId._IsDefined();
                return true;
            }
        }
        public bool PKId_IsDefined
        {
            get
            {
                if(__PKId == null)
                    return false;
                if(__PKId != null)
                    return __PKId._IsDefined();
                return true;
            }
        }
    }
}
