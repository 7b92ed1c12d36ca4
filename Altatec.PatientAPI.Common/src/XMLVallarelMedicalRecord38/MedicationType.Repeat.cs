namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38
{
    using System;
    using System.Xml.Serialization;
    using System.Diagnostics;
    using System.ComponentModel;
    using System.Xml.Schema;
    using System.CodeDom.Compiler;
    using Altatec.MessageFramework.Xml;

    [DebuggerStepThrough()]
    [GeneratedCode("cxsc", "0.57.0.0")]
    [Serializable()]
    [DesignerCategory("code")]
    [XmlType(Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
    [XmlInclude(typeof(IssueType))]
    public class MedicationType : IdentType
    {
        private IdentType __AuthorisedUserID;

        private AuthorType __OriginalAuthor;

        private String __AssignedDate;

        private String __DateLastIssue;

        private MedicationTypeIssueMethod __IssueMethod;

        private Boolean __IssueMethodSpecified;

        private String __DateRxExpire;

        private String __DoseAbbreviation;

        private String __Dosage;

        private float __Quantity;

        private Boolean __QuantitySpecified;

        private String __QuantityUnits;

        private String __QuantityRepresentation;

        private String __Duration;

        private String __MixtureIndicator;

        private MedicationTypeDrug __Drug;

        private MedicationTypePrescriptionType __PrescriptionType;

        private Boolean __PrescriptionTypeSpecified;

        private String __DrugSource;

        private String __RxReviewDate;

        private String __PharmacyText;

        private String __RxText;

        private String __AuthorisedIssue;

        private String __IssueCount;

        private MedicationTypeStatus __Status;

        private Boolean __StatusSpecified;

        private String __Advice;

        private String __Template;

        private String __TemplateComponent;

        private String __TemplateInstance;

        private DrugDeliveryType __DrugDelivery;

        private ControlledDrugInfoType __ControlledDrug;

        private LinkTypeCollection __ProblemLinkList;

        private String __ServiceType;

        private String __DispensingInterval;

        private String __RepeatIssueCount;

        private String __RepeatInterval;

        private String __ETPIssue;

        private String __ContraceptiveIssue;

        private String __PolicyId;

        [XmlElement("AuthorisedUserID", Form=XmlSchemaForm.Qualified)]
        public IdentType AuthorisedUserID
        {
            get
            {
                if (_AltatecOpts.DefaultCreate)
                {
                    if ((__AuthorisedUserID == null))
                    {
                        __AuthorisedUserID = new IdentType(this);
                    }
                }
                return this.__AuthorisedUserID;
            }
            set
            {
                this.__AuthorisedUserID = value;
                if ((__AuthorisedUserID != null))
                {
                    __AuthorisedUserID._DeserializeFixParents(this);
                }
            }
        }

        [XmlElement("OriginalAuthor", Form=XmlSchemaForm.Qualified)]
        public AuthorType OriginalAuthor
        {
            get
            {
                if (_AltatecOpts.DefaultCreate)
                {
                    if ((__OriginalAuthor == null))
                    {
                        __OriginalAuthor = new AuthorType(this);
                    }
                }
                return this.__OriginalAuthor;
            }
            set
            {
                this.__OriginalAuthor = value;
                if ((__OriginalAuthor != null))
                {
                    __OriginalAuthor._DeserializeFixParents(this);
                }
            }
        }

        public String AssignedDate
        {
            get
            {
                if ((_AltatecOpts.Filters.GetFilter == null))
                {
                    return __AssignedDate;
                }
                else
                {
                    return ((String)(_AltatecOpts.Filters.GetFilter(this, "AssignedDate", __AssignedDate)));
                }
            }
            set
            {
                object _value;
                _value = SetFilter(value, "AssignedDate");
                if ((_value != null))
                {
                    __AssignedDate = ((String)(_value));
                }
            }
        }

        public String DateLastIssue
        {
            get
            {
                if ((_AltatecOpts.Filters.GetFilter == null))
                {
                    return __DateLastIssue;
                }
                else
                {
                    return ((String)(_AltatecOpts.Filters.GetFilter(this, "DateLastIssue", __DateLastIssue)));
                }
            }
            set
            {
                object _value;
                _value = SetFilter(value, "DateLastIssue");
                if ((_value != null))
                {
                    __DateLastIssue = ((String)(_value));
                }
            }
        }

        public MedicationTypeIssueMethod IssueMethod
        {
            get
            {
                if ((_AltatecOpts.Filters.GetFilter == null))
                {
                    return __IssueMethod;
                }
                else
                {
                    return ((MedicationTypeIssueMethod)(_AltatecOpts.Filters.GetFilter(this, "IssueMethod", __IssueMethod)));
                }
            }
            set
            {
                object _value;
                _value = SetFilter(value, "IssueMethod");
                if ((_value != null))
                {
                    __IssueMethod = ((MedicationTypeIssueMethod)(_value));
                }
                IssueMethodSpecified = (_value != null);
            }
        }

        [XmlIgnore()]
        public Boolean IssueMethodSpecified
        {
            get
            {
                return __IssueMethodSpecified;
            }
            set
            {
                __IssueMethodSpecified = value;
            }
        }

        public String DateRxExpire
        {
            get
            {
                if ((_AltatecOpts.Filters.GetFilter == null))
                {
                    return __DateRxExpire;
                }
                else
                {
                    return ((String)(_AltatecOpts.Filters.GetFilter(this, "DateRxExpire", __DateRxExpire)));
                }
            }
            set
            {
                object _value;
                _value = SetFilter(value, "DateRxExpire");
                if ((_value != null))
                {
                    __DateRxExpire = ((String)(_value));
                }
            }
        }

        public String DoseAbbreviation
        {
            get
            {
                if ((_AltatecOpts.Filters.GetFilter == null))
                {
                    return __DoseAbbreviation;
                }
                else
                {
                    return ((String)(_AltatecOpts.Filters.GetFilter(this, "DoseAbbreviation", __DoseAbbreviation)));
                }
            }
            set
            {
                object _value;
                _value = SetFilter(value, "DoseAbbreviation");
                if ((_value != null))
                {
                    __DoseAbbreviation = ((String)(_value));
                }
            }
        }

        public String Dosage
        {
            get
            {
                if ((_AltatecOpts.Filters.GetFilter == null))
                {
                    return __Dosage;
                }
                else
                {
                    return ((String)(_AltatecOpts.Filters.GetFilter(this, "Dosage", __Dosage)));
                }
            }
            set
            {
                object _value;
                _value = SetFilter(value, "Dosage");
                if ((_value != null))
                {
                    __Dosage = ((String)(_value));
                }
            }
        }

        public float Quantity
        {
            get
            {
                if ((_AltatecOpts.Filters.GetFilter == null))
                {
                    return __Quantity;
                }
                else
                {
                    return ((float)(_AltatecOpts.Filters.GetFilter(this, "Quantity", __Quantity)));
                }
            }
            set
            {
                object _value;
                _value = SetFilter(value, "Quantity");
                if ((_value != null))
                {
                    __Quantity = ((float)(_value));
                }
                QuantitySpecified = (_value != null);
            }
        }

        [XmlIgnore()]
        public Boolean QuantitySpecified
        {
            get
            {
                return __QuantitySpecified;
            }
            set
            {
                __QuantitySpecified = value;
            }
        }

        public String QuantityUnits
        {
            get
            {
                if ((_AltatecOpts.Filters.GetFilter == null))
                {
                    return __QuantityUnits;
                }
                else
                {
                    return ((String)(_AltatecOpts.Filters.GetFilter(this, "QuantityUnits", __QuantityUnits)));
                }
            }
            set
            {
                object _value;
                _value = SetFilter(value, "QuantityUnits");
                if ((_value != null))
                {
                    __QuantityUnits = ((String)(_value));
                }
            }
        }

        public String QuantityRepresentation
        {
            get
            {
                if ((_AltatecOpts.Filters.GetFilter == null))
                {
                    return __QuantityRepresentation;
                }
                else
                {
                    return ((String)(_AltatecOpts.Filters.GetFilter(this, "QuantityRepresentation", __QuantityRepresentation)));
                }
            }
            set
            {
                object _value;
                _value = SetFilter(value, "QuantityRepresentation");
                if ((_value != null))
                {
                    __QuantityRepresentation = ((String)(_value));
                }
            }
        }

        [XmlElement(DataType="integer", Form=XmlSchemaForm.Qualified)]
        public String Duration
        {
            get
            {
                if ((_AltatecOpts.Filters.GetFilter == null))
                {
                    return __Duration;
                }
                else
                {
                    return ((String)(_AltatecOpts.Filters.GetFilter(this, "Duration", __Duration)));
                }
            }
            set
            {
                object _value;
                _value = SetFilter(value, "Duration");
                if ((_value != null))
                {
                    __Duration = ((String)(_value));
                }
            }
        }

        [XmlElement(DataType="integer", Form=XmlSchemaForm.Qualified)]
        public String MixtureIndicator
        {
            get
            {
                if ((_AltatecOpts.Filters.GetFilter == null))
                {
                    return __MixtureIndicator;
                }
                else
                {
                    return ((String)(_AltatecOpts.Filters.GetFilter(this, "MixtureIndicator", __MixtureIndicator)));
                }
            }
            set
            {
                object _value;
                _value = SetFilter(value, "MixtureIndicator");
                if ((_value != null))
                {
                    __MixtureIndicator = ((String)(_value));
                }
            }
        }

        [XmlElement("Drug", Form=XmlSchemaForm.Qualified)]
        public MedicationTypeDrug Drug
        {
            get
            {
                if (_AltatecOpts.DefaultCreate)
                {
                    if ((__Drug == null))
                    {
                        __Drug = new MedicationTypeDrug(this);
                    }
                }
                return this.__Drug;
            }
            set
            {
                this.__Drug = value;
                if ((__Drug != null))
                {
                    __Drug._DeserializeFixParents(this);
                }
            }
        }

        public MedicationTypePrescriptionType PrescriptionType
        {
            get
            {
                if ((_AltatecOpts.Filters.GetFilter == null))
                {
                    return __PrescriptionType;
                }
                else
                {
                    return ((MedicationTypePrescriptionType)(_AltatecOpts.Filters.GetFilter(this, "PrescriptionType", __PrescriptionType)));
                }
            }
            set
            {
                object _value;
                _value = SetFilter(value, "PrescriptionType");
                if ((_value != null))
                {
                    __PrescriptionType = ((MedicationTypePrescriptionType)(_value));
                }
                PrescriptionTypeSpecified = (_value != null);
            }
        }

        [XmlIgnore()]
        public Boolean PrescriptionTypeSpecified
        {
            get
            {
                return __PrescriptionTypeSpecified;
            }
            set
            {
                __PrescriptionTypeSpecified = value;
            }
        }

        public String DrugSource
        {
            get
            {
                if ((_AltatecOpts.Filters.GetFilter == null))
                {
                    return __DrugSource;
                }
                else
                {
                    return ((String)(_AltatecOpts.Filters.GetFilter(this, "DrugSource", __DrugSource)));
                }
            }
            set
            {
                object _value;
                _value = SetFilter(value, "DrugSource");
                if ((_value != null))
                {
                    __DrugSource = ((String)(_value));
                }
            }
        }

        public String RxReviewDate
        {
            get
            {
                if ((_AltatecOpts.Filters.GetFilter == null))
                {
                    return __RxReviewDate;
                }
                else
                {
                    return ((String)(_AltatecOpts.Filters.GetFilter(this, "RxReviewDate", __RxReviewDate)));
                }
            }
            set
            {
                object _value;
                _value = SetFilter(value, "RxReviewDate");
                if ((_value != null))
                {
                    __RxReviewDate = ((String)(_value));
                }
            }
        }

        public String PharmacyText
        {
            get
            {
                if ((_AltatecOpts.Filters.GetFilter == null))
                {
                    return __PharmacyText;
                }
                else
                {
                    return ((String)(_AltatecOpts.Filters.GetFilter(this, "PharmacyText", __PharmacyText)));
                }
            }
            set
            {
                object _value;
                _value = SetFilter(value, "PharmacyText");
                if ((_value != null))
                {
                    __PharmacyText = ((String)(_value));
                }
            }
        }

        public String RxText
        {
            get
            {
                if ((_AltatecOpts.Filters.GetFilter == null))
                {
                    return __RxText;
                }
                else
                {
                    return ((String)(_AltatecOpts.Filters.GetFilter(this, "RxText", __RxText)));
                }
            }
            set
            {
                object _value;
                _value = SetFilter(value, "RxText");
                if ((_value != null))
                {
                    __RxText = ((String)(_value));
                }
            }
        }

        [XmlElement(DataType="integer", Form=XmlSchemaForm.Qualified)]
        public String AuthorisedIssue
        {
            get
            {
                if ((_AltatecOpts.Filters.GetFilter == null))
                {
                    return __AuthorisedIssue;
                }
                else
                {
                    return ((String)(_AltatecOpts.Filters.GetFilter(this, "AuthorisedIssue", __AuthorisedIssue)));
                }
            }
            set
            {
                object _value;
                _value = SetFilter(value, "AuthorisedIssue");
                if ((_value != null))
                {
                    __AuthorisedIssue = ((String)(_value));
                }
            }
        }

        [XmlElement(DataType="integer", Form=XmlSchemaForm.Qualified)]
        public String IssueCount
        {
            get
            {
                if ((_AltatecOpts.Filters.GetFilter == null))
                {
                    return __IssueCount;
                }
                else
                {
                    return ((String)(_AltatecOpts.Filters.GetFilter(this, "IssueCount", __IssueCount)));
                }
            }
            set
            {
                object _value;
                _value = SetFilter(value, "IssueCount");
                if ((_value != null))
                {
                    __IssueCount = ((String)(_value));
                }
            }
        }

        public MedicationTypeStatus Status
        {
            get
            {
                if ((_AltatecOpts.Filters.GetFilter == null))
                {
                    return __Status;
                }
                else
                {
                    return ((MedicationTypeStatus)(_AltatecOpts.Filters.GetFilter(this, "Status", __Status)));
                }
            }
            set
            {
                object _value;
                _value = SetFilter(value, "Status");
                if ((_value != null))
                {
                    __Status = ((MedicationTypeStatus)(_value));
                }
                StatusSpecified = (_value != null);
            }
        }

        [XmlIgnore()]
        public Boolean StatusSpecified
        {
            get
            {
                return __StatusSpecified;
            }
            set
            {
                __StatusSpecified = value;
            }
        }

        public String Advice
        {
            get
            {
                if ((_AltatecOpts.Filters.GetFilter == null))
                {
                    return __Advice;
                }
                else
                {
                    return ((String)(_AltatecOpts.Filters.GetFilter(this, "Advice", __Advice)));
                }
            }
            set
            {
                object _value;
                _value = SetFilter(value, "Advice");
                if ((_value != null))
                {
                    __Advice = ((String)(_value));
                }
            }
        }

        public String Template
        {
            get
            {
                if ((_AltatecOpts.Filters.GetFilter == null))
                {
                    return __Template;
                }
                else
                {
                    return ((String)(_AltatecOpts.Filters.GetFilter(this, "Template", __Template)));
                }
            }
            set
            {
                object _value;
                _value = SetFilter(value, "Template");
                if ((_value != null))
                {
                    __Template = ((String)(_value));
                }
            }
        }

        public String TemplateComponent
        {
            get
            {
                if ((_AltatecOpts.Filters.GetFilter == null))
                {
                    return __TemplateComponent;
                }
                else
                {
                    return ((String)(_AltatecOpts.Filters.GetFilter(this, "TemplateComponent", __TemplateComponent)));
                }
            }
            set
            {
                object _value;
                _value = SetFilter(value, "TemplateComponent");
                if ((_value != null))
                {
                    __TemplateComponent = ((String)(_value));
                }
            }
        }

        [XmlElement(DataType="integer", Form=XmlSchemaForm.Qualified)]
        public String TemplateInstance
        {
            get
            {
                if ((_AltatecOpts.Filters.GetFilter == null))
                {
                    return __TemplateInstance;
                }
                else
                {
                    return ((String)(_AltatecOpts.Filters.GetFilter(this, "TemplateInstance", __TemplateInstance)));
                }
            }
            set
            {
                object _value;
                _value = SetFilter(value, "TemplateInstance");
                if ((_value != null))
                {
                    __TemplateInstance = ((String)(_value));
                }
            }
        }

        [XmlElement("DrugDelivery", Form=XmlSchemaForm.Qualified)]
        public DrugDeliveryType DrugDelivery
        {
            get
            {
                if (_AltatecOpts.DefaultCreate)
                {
                    if ((__DrugDelivery == null))
                    {
                        __DrugDelivery = new DrugDeliveryType(this);
                    }
                }
                return this.__DrugDelivery;
            }
            set
            {
                this.__DrugDelivery = value;
                if ((__DrugDelivery != null))
                {
                    __DrugDelivery._DeserializeFixParents(this);
                }
            }
        }

        [XmlElement("ControlledDrug", Form = XmlSchemaForm.Qualified)]
        public ControlledDrugInfoType ControlledDrug
        {
            get
            {
                if (_AltatecOpts.DefaultCreate)
                {
                    if ((__ControlledDrug == null))
                    {
                        __ControlledDrug = new ControlledDrugInfoType(this);
                    }
                }
                return this.__ControlledDrug;
            }
            set
            {
                this.__ControlledDrug = value;
                if ((__ControlledDrug != null))
                {
                    __ControlledDrug._DeserializeFixParents(this);
                }
            }
        }

        [XmlArray("ProblemLinkList")]
        [XmlArrayItem("Link", IsNullable=false)]
        public LinkType[] _ProblemLinkList
        {
            get
            {
                return LinkTypeCollection.ToArray(__ProblemLinkList);
            }
            set
            {
                __ProblemLinkList = LinkTypeCollection.FromArray(value);
                if ((__ProblemLinkList != null))
                {
                    __ProblemLinkList._DeserializeFixParents(this);
                }
            }
        }

        [XmlIgnore()]
        public LinkTypeCollection ProblemLinkList
        {
            get
            {
                if ((__ProblemLinkList == null))
                {
                    __ProblemLinkList = new LinkTypeCollection(this);
                }
                return this.__ProblemLinkList;
            }
            set
            {
                this.__ProblemLinkList = value;
                if ((__ProblemLinkList != null))
                {
                    __ProblemLinkList._DeserializeFixParents(this);
                }
            }
        }

        public String ServiceType
        {
            get
            {
                if ((_AltatecOpts.Filters.GetFilter == null))
                {
                    return __ServiceType;
                }
                else
                {
                    return ((String)(_AltatecOpts.Filters.GetFilter(this, "ServiceType", __ServiceType)));
                }
            }
            set
            {
                object _value;
                _value = SetFilter(value, "ServiceType");
                if ((_value != null))
                {
                    __ServiceType = ((String)(_value));
                }
            }
        }

        [XmlElement(DataType="integer", Form=XmlSchemaForm.Qualified)]
        public String DispensingInterval
        {
            get
            {
                if ((_AltatecOpts.Filters.GetFilter == null))
                {
                    return __DispensingInterval;
                }
                else
                {
                    return ((String)(_AltatecOpts.Filters.GetFilter(this, "DispensingInterval", __DispensingInterval)));
                }
            }
            set
            {
                object _value;
                _value = SetFilter(value, "DispensingInterval");
                if ((_value != null))
                {
                    __DispensingInterval = ((String)(_value));
                }
            }
        }

        [XmlElement(DataType="integer", Form=XmlSchemaForm.Qualified)]
        public String RepeatIssueCount
        {
            get
            {
                if ((_AltatecOpts.Filters.GetFilter == null))
                {
                    return __RepeatIssueCount;
                }
                else
                {
                    return ((String)(_AltatecOpts.Filters.GetFilter(this, "RepeatIssueCount", __RepeatIssueCount)));
                }
            }
            set
            {
                object _value;
                _value = SetFilter(value, "RepeatIssueCount");
                if ((_value != null))
                {
                    __RepeatIssueCount = ((String)(_value));
                }
            }
        }

        [XmlElement(DataType="integer", Form=XmlSchemaForm.Qualified)]
        public String RepeatInterval
        {
            get
            {
                if ((_AltatecOpts.Filters.GetFilter == null))
                {
                    return __RepeatInterval;
                }
                else
                {
                    return ((String)(_AltatecOpts.Filters.GetFilter(this, "RepeatInterval", __RepeatInterval)));
                }
            }
            set
            {
                object _value;
                _value = SetFilter(value, "RepeatInterval");
                if ((_value != null))
                {
                    __RepeatInterval = ((String)(_value));
                }
            }
        }

        [XmlElement(DataType="integer", Form=XmlSchemaForm.Qualified)]
        public String ETPIssue
        {
            get
            {
                if ((_AltatecOpts.Filters.GetFilter == null))
                {
                    return __ETPIssue;
                }
                else
                {
                    return ((String)(_AltatecOpts.Filters.GetFilter(this, "ETPIssue", __ETPIssue)));
                }
            }
            set
            {
                object _value;
                _value = SetFilter(value, "ETPIssue");
                if ((_value != null))
                {
                    __ETPIssue = ((String)(_value));
                }
            }
        }

        [XmlElement(DataType="integer", Form=XmlSchemaForm.Qualified)]
        public String ContraceptiveIssue
        {
            get
            {
                if ((_AltatecOpts.Filters.GetFilter == null))
                {
                    return __ContraceptiveIssue;
                }
                else
                {
                    return ((String)(_AltatecOpts.Filters.GetFilter(this, "ContraceptiveIssue", __ContraceptiveIssue)));
                }
            }
            set
            {
                object _value;
                _value = SetFilter(value, "ContraceptiveIssue");
                if ((_value != null))
                {
                    __ContraceptiveIssue = ((String)(_value));
                }
            }
        }

        [XmlElement(DataType="integer", Form=XmlSchemaForm.Qualified)]
        public String PolicyId
        {
            get
            {
                if ((_AltatecOpts.Filters.GetFilter == null))
                {
                    return __PolicyId;
                }
                else
                {
                    return ((String)(_AltatecOpts.Filters.GetFilter(this, "PolicyId", __PolicyId)));
                }
            }
            set
            {
                object _value;
                _value = SetFilter(value, "PolicyId");
                if ((_value != null))
                {
                    __PolicyId = ((String)(_value));
                }
            }
        }

        public override string Xml
        {
            get
            {
                return EmfXMLSerializer.ToXml(this, GetType());
            }
        }

        public static new MedicationType FromXml(String Xml)
        {
            MedicationType obj;
            obj = ((MedicationType)(EmfXMLSerializer.FromXml(Xml, typeof(MedicationType))));
            obj._DeserializeFixParents(null);
            return obj;
        }

        public static new MedicationType FromXml(String Xml, EmfXmlOptions xmlOptions)
        {
            MedicationType obj;
            obj = ((MedicationType)(EmfXMLSerializer.FromXml(Xml, typeof(MedicationType))));
            obj._AltatecOpts = xmlOptions;
            obj._DeserializeFixParents(null);
            return obj;
        }

        public static new MedicationType FromLegacyXml(String Xml, EmfXmlOptions xmlOptions)
        {
            MedicationType obj;
            obj = new MedicationType(xmlOptions);
            EmfXMLSerializer.FromLegacyXml(Xml, obj);
            return obj;
        }

        public static new MedicationType FromLegacyXml(String Xml)
        {
            MedicationType obj;
            obj = new MedicationType(true, false);
            EmfXMLSerializer.FromLegacyXml(Xml, obj);
            return obj;
        }

        public override void InitAttrs()
        {
            base.InitAttrs();
        }

        public override void ClearAttributes()
        {
            base.ClearAttributes();
            IssueMethodSpecified = false;
            QuantitySpecified = false;
            PrescriptionTypeSpecified = false;
            StatusSpecified = false;
        }

        public MedicationType(IEmfXML parentObj) : 
                base(parentObj)
        {
            ClearAttributes();
            InitAttrs();
        }

        public MedicationType(EmfXmlOptions opts) : 
                base(opts)
        {
            ClearAttributes();
            InitAttrs();
        }

        public MedicationType() : 
                base(null)
        {
            ClearAttributes();
            InitAttrs();
        }

        public MedicationType(Boolean DefaultCreate, Boolean DefaultAttributes) : 
                base(null)
        {
            _AltatecOpts.DefaultCreate = DefaultCreate;
            _AltatecOpts.DefaultAttributes = DefaultAttributes;
            ClearAttributes();
            InitAttrs();
        }

        public override void _DeserializeFixParents(IEmfXML parentObj)
        {
            base._DeserializeFixParents(parentObj);
            if ((__DrugDelivery != null))
            {
                __DrugDelivery._DeserializeFixParents(this);
            }
            if ((__AuthorisedUserID != null))
            {
                __AuthorisedUserID._DeserializeFixParents(this);
            }
            if ((__OriginalAuthor != null))
            {
                __OriginalAuthor._DeserializeFixParents(this);
            }
            if ((__Drug != null))
            {
                __Drug._DeserializeFixParents(this);
            }
            if ((__ProblemLinkList != null))
            {
                __ProblemLinkList._DeserializeFixParents(this);
            }
            if ((__ControlledDrug != null))
            {
                __ControlledDrug._DeserializeFixParents(this);
            }
            if ((_AltatecOpts.Filters.SetFilter != null))
            {
                if (PrescriptionTypeSpecified)
                {
                    PrescriptionType = this.__PrescriptionType;
                }
                if (QuantitySpecified)
                {
                    Quantity = this.__Quantity;
                }
                if (IssueMethodSpecified)
                {
                    IssueMethod = this.__IssueMethod;
                }
                if (StatusSpecified)
                {
                    Status = this.__Status;
                }
                QuantityRepresentation = this.__QuantityRepresentation;
                PolicyId = this.__PolicyId;
                Advice = this.__Advice;
                AssignedDate = this.__AssignedDate;
                IssueCount = this.__IssueCount;
                Duration = this.__Duration;
                Template = this.__Template;
                DateLastIssue = this.__DateLastIssue;
                Dosage = this.__Dosage;
                ETPIssue = this.__ETPIssue;
                ContraceptiveIssue = this.__ContraceptiveIssue;
                RepeatIssueCount = this.__RepeatIssueCount;
                DrugSource = this.__DrugSource;
                ServiceType = this.__ServiceType;
                RxText = this.__RxText;
                PharmacyText = this.__PharmacyText;
                TemplateComponent = this.__TemplateComponent;
                RepeatInterval = this.__RepeatInterval;
                MixtureIndicator = this.__MixtureIndicator;
                RxReviewDate = this.__RxReviewDate;
                DateRxExpire = this.__DateRxExpire;
                QuantityUnits = this.__QuantityUnits;
                TemplateInstance = this.__TemplateInstance;
                DispensingInterval = this.__DispensingInterval;
                DoseAbbreviation = this.__DoseAbbreviation;
                AuthorisedIssue = this.__AuthorisedIssue;
            }
        }

        public Boolean QuantityRepresentation_IsDefined
        {
            get
            {
                return (__QuantityRepresentation != null);
            }
        }

        public Boolean PolicyId_IsDefined
        {
            get
            {
                return (__PolicyId != null);
            }
        }

        public Boolean Advice_IsDefined
        {
            get
            {
                return (__Advice != null);
            }
        }

        public Boolean DispensingInterval_IsDefined
        {
            get
            {
                return (__DispensingInterval != null);
            }
        }

        public Boolean IssueCount_IsDefined
        {
            get
            {
                return (__IssueCount != null);
            }
        }

        public Boolean Duration_IsDefined
        {
            get
            {
                return (__Duration != null);
            }
        }

        public Boolean Template_IsDefined
        {
            get
            {
                return (__Template != null);
            }
        }

        public Boolean AssignedDate_IsDefined
        {
            get
            {
                return (__AssignedDate != null);
            }
        }

        public Boolean Dosage_IsDefined
        {
            get
            {
                return (__Dosage != null);
            }
        }

        public Boolean Drug_IsDefined
        {
            get
            {
                if ((__Drug == null))
                {
                    return false;
                }
                if ((__Drug != null))
                {
                    return ((IEmfXML)(__Drug))._IsDefined();
                }
                return true;
            }
        }

        public Boolean ETPIssue_IsDefined
        {
            get
            {
                return (__ETPIssue != null);
            }
        }

        public Boolean ContraceptiveIssue_IsDefined
        {
            get
            {
                return (__ContraceptiveIssue != null);
            }
        }

        public Boolean RepeatIssueCount_IsDefined
        {
            get
            {
                return (__RepeatIssueCount != null);
            }
        }

        public Boolean AuthorisedUserID_IsDefined
        {
            get
            {
                if ((__AuthorisedUserID == null))
                {
                    return false;
                }
                if ((__AuthorisedUserID != null))
                {
                    return ((IEmfXML)(__AuthorisedUserID))._IsDefined();
                }
                return true;
            }
        }

        public Boolean ControlledDrug_IsDefined
        {
            get
            {
                if ((__ControlledDrug == null))
                {
                    return false;
                }
                if ((__ControlledDrug != null))
                {
                    return ((IEmfXML)(__ControlledDrug))._IsDefined();
                }
                return true;
            }
        }

        public Boolean DateLastIssue_IsDefined
        {
            get
            {
                return (__DateLastIssue != null);
            }
        }

        public Boolean ServiceType_IsDefined
        {
            get
            {
                return (__ServiceType != null);
            }
        }

        public Boolean RxText_IsDefined
        {
            get
            {
                return (__RxText != null);
            }
        }

        public Boolean PharmacyText_IsDefined
        {
            get
            {
                return (__PharmacyText != null);
            }
        }

        public Boolean OriginalAuthor_IsDefined
        {
            get
            {
                if ((__OriginalAuthor == null))
                {
                    return false;
                }
                if ((__OriginalAuthor != null))
                {
                    return ((IEmfXML)(__OriginalAuthor))._IsDefined();
                }
                return true;
            }
        }

        public Boolean TemplateComponent_IsDefined
        {
            get
            {
                return (__TemplateComponent != null);
            }
        }

        public Boolean ProblemLinkList_IsDefined
        {
            get
            {
                if ((__ProblemLinkList == null))
                {
                    return false;
                }
                if ((__ProblemLinkList != null))
                {
                    return ((IEmfXML)(__ProblemLinkList))._IsDefined();
                }
                return true;
            }
        }

        public Boolean RepeatInterval_IsDefined
        {
            get
            {
                return (__RepeatInterval != null);
            }
        }

        public Boolean MixtureIndicator_IsDefined
        {
            get
            {
                return (__MixtureIndicator != null);
            }
        }

        public Boolean RxReviewDate_IsDefined
        {
            get
            {
                return (__RxReviewDate != null);
            }
        }

        public Boolean DrugSource_IsDefined
        {
            get
            {
                return (__DrugSource != null);
            }
        }

        public Boolean DateRxExpire_IsDefined
        {
            get
            {
                return (__DateRxExpire != null);
            }
        }

        public Boolean QuantityUnits_IsDefined
        {
            get
            {
                return (__QuantityUnits != null);
            }
        }

        public Boolean DrugDelivery_IsDefined
        {
            get
            {
                if ((__DrugDelivery == null))
                {
                    return false;
                }
                if ((__DrugDelivery != null))
                {
                    return ((IEmfXML)(__DrugDelivery))._IsDefined();
                }
                return true;
            }
        }

        public Boolean TemplateInstance_IsDefined
        {
            get
            {
                return (__TemplateInstance != null);
            }
        }

        public Boolean DoseAbbreviation_IsDefined
        {
            get
            {
                return (__DoseAbbreviation != null);
            }
        }

        public Boolean AuthorisedIssue_IsDefined
        {
            get
            {
                return (__AuthorisedIssue != null);
            }
        }
    }
}
