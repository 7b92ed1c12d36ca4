using System;
using System.Xml;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Diagnostics;
using System.CodeDom.Compiler;

using Altatec.MessageFramework.Xml;

namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35
{
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.records-vendor.example/open/MedicalRecord")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://www.records-vendor.example/open/MedicalRecord", IsNullable = true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [System.Serializable()]
    public class MixtureItemType : IdentType
    {
        private IntegerCodeType __PreparationID;
        private System.String __StrengthQuantity;

        [System.Xml.Serialization.XmlElementAttribute("PreparationID", Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public IntegerCodeType PreparationID
        {
            get
            {
                if (_AltatecOpts.DefaultCreate)
                    if (__PreparationID == null) { __PreparationID = new IntegerCodeType(this); }
                return __PreparationID;
            }
            set
            {
                __PreparationID = value;
                if (__PreparationID != null) { __PreparationID._DeserializeFixParents(this); }
            }
        }
        public System.String StrengthQuantity
        {
            get
            {
                if (_AltatecOpts.Filters.GetFilter == null) return __StrengthQuantity;
                else return (System.String)_AltatecOpts.Filters.GetFilter(this, "StrengthQuantity", __StrengthQuantity);
            }
            set
            {
                object filtered = SetFilter(value, "StrengthQuantity");
                if (filtered != null) { __StrengthQuantity = (System.String)filtered; }
            }
        }
        public override string Xml { get { return EmfXMLSerializer.ToXml(this, GetType()); } }

        public static new MixtureItemType FromXml(string Xml)
        {
            MixtureItemType _retObj = (MixtureItemType) EmfXMLSerializer.FromXml(Xml, typeof(MixtureItemType));
            _retObj._DeserializeFixParents(null);
            return _retObj;
        }
        public static MixtureItemType FromXml(string Xml, EmfXmlOptions xmlOptions)
        {
            MixtureItemType _retObj=(MixtureItemType)EmfXMLSerializer.FromXml(Xml,typeof(MixtureItemType));
            _retObj._AltatecOpts=xmlOptions;
            _retObj._DeserializeFixParents(null);
            return _retObj;
        }
        public new static MixtureItemType FromLegacyXml(string Xml, EmfXmlOptions xmlOptions)
        {
            MixtureItemType retObj = new MixtureItemType(xmlOptions);
            EmfXMLSerializer.FromLegacyXml(Xml, retObj);
            return retObj;
        }
        public new static MixtureItemType FromLegacyXml(string Xml)
        {
            MixtureItemType retObj = new MixtureItemType(true, false); 
            EmfXMLSerializer.FromLegacyXml(Xml, retObj);
            return retObj; 
        }
        
        public override void InitAttrs()
        {
            base.InitAttrs();
        }
        public override void ClearAttributes()
        {
            base.ClearAttributes();
        }
        public MixtureItemType(IEmfXML parentObj) :base(parentObj)
        {
            ClearAttributes();
            InitAttrs();
        }
        public MixtureItemType(EmfXmlOptions opts) :base(opts)
        {
            ClearAttributes();
            InitAttrs();
        }
        public MixtureItemType() :base(null)
        {
            ClearAttributes();
            InitAttrs();
        }
        public MixtureItemType(bool DefaultCreate, bool DefaultAttributes) :base(null)
        {
            _AltatecOpts.DefaultCreate = DefaultCreate;
            _AltatecOpts.DefaultAttributes = DefaultAttributes;
            ClearAttributes();
            InitAttrs();
        }
        public override void _DeserializeFixParents(IEmfXML parentObj) {
            base._DeserializeFixParents(parentObj);
            if (__PreparationID!=null) { __PreparationID._DeserializeFixParents(this); };
            if (_AltatecOpts.Filters.SetFilter != null)
            {
                StrengthQuantity = __StrengthQuantity;
            }
        }

         public bool StrengthQuantity_IsDefined { get { return (__StrengthQuantity != null); } }
         public bool PreparationID_IsDefined { get { if (__PreparationID == null) return false; if (__PreparationID != null) return __PreparationID._IsDefined(); return true; } }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.records-vendor.example/open/MedicalRecord", AnonymousType =true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [System.Serializable()]
    public class MedicationTypeDrug : EmfXmlBaseType, IEmfXMLChoiceCheck
    {
        private System.Object __Item;
        #region Choice Methods - BEGIN
        public MixtureType Item_Create_Mixture()
        {
            MixtureType retVal = new MixtureType(this);
            Item = retVal;
            return retVal;
        }

        public void Item_Set_Mixture(MixtureType value)
        {
            Item = value;
            value._DeserializeFixParents(this);
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public MixtureType Item_GetAs_Mixture
        {
            get { return (MixtureType)Item; }
        }

        public IntegerCodeType Item_Create_PreparationID()
        {
            IntegerCodeType retVal = new IntegerCodeType(this);
            Item = retVal;
            return retVal;
        }

        public void Item_Set_PreparationID(IntegerCodeType value)
        {
            Item = value;
            value._DeserializeFixParents(this);
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public IntegerCodeType Item_GetAs_PreparationID
        {
            get { return (IntegerCodeType)Item; }
        }

        #endregion Choice Methods - END
        [System.Xml.Serialization.XmlElementAttribute("PreparationID", typeof(IntegerCodeType), Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.Xml.Serialization.XmlElementAttribute("Mixture", typeof(MixtureType), Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public System.Object Item
        {
            get
            {
                if (_AltatecOpts.Filters.GetFilter == null) return __Item;
                else return _AltatecOpts.Filters.GetFilter(this, "Item", __Item);
            }
            set
            {
                object filtered = SetFilter(value, "Item");
                if (filtered != null) { __Item = filtered; }
            }
        }
        public virtual string Xml { get { return EmfXMLSerializer.ToXml(this, GetType()); } }

        public new static MedicationTypeDrug FromXml(string Xml)
        {
            MedicationTypeDrug _retObj = (MedicationTypeDrug) EmfXMLSerializer.FromXml(Xml, typeof(MedicationTypeDrug));
            _retObj._DeserializeFixParents(null);
            return _retObj;
        }
        public static MedicationTypeDrug FromXml(string Xml, EmfXmlOptions xmlOptions)
        {
            MedicationTypeDrug _retObj=(MedicationTypeDrug)EmfXMLSerializer.FromXml(Xml,typeof(MedicationTypeDrug));
            _retObj._AltatecOpts=xmlOptions;
            _retObj._DeserializeFixParents(null);
            return _retObj;
        }
        public new static MedicationTypeDrug FromLegacyXml(string Xml, EmfXmlOptions xmlOptions)
        {
            MedicationTypeDrug retObj = new MedicationTypeDrug(xmlOptions);
            EmfXMLSerializer.FromLegacyXml(Xml, retObj);
            return retObj;
        }
        public new static MedicationTypeDrug FromLegacyXml(string Xml)
        {
            MedicationTypeDrug retObj = new MedicationTypeDrug(true, false); 
            EmfXMLSerializer.FromLegacyXml(Xml, retObj);
            return retObj; 
        }
        
        public override void InitAttrs()
        {
            base.InitAttrs();
        }
        public override void ClearAttributes()
        {
            base.ClearAttributes();
        }
        public MedicationTypeDrug(IEmfXML parentObj) :base(parentObj)
        {
            ClearAttributes();
            InitAttrs();
        }
        public MedicationTypeDrug(EmfXmlOptions opts) :base(opts)
        {
            ClearAttributes();
            InitAttrs();
        }
        public MedicationTypeDrug() :base(null)
        {
            ClearAttributes();
            InitAttrs();
        }
        public MedicationTypeDrug(bool DefaultCreate, bool DefaultAttributes) :base(null)
        {
            _AltatecOpts.DefaultCreate = DefaultCreate;
            _AltatecOpts.DefaultAttributes = DefaultAttributes;
            ClearAttributes();
            InitAttrs();
        }
        public override void _DeserializeFixParents(IEmfXML parentObj) {
            base._DeserializeFixParents(parentObj);
            if (__Item != null)
                if (__Item is IEmfXML)  { ((IEmfXML)__Item)._DeserializeFixParents(this); }
        }

         public bool Item_IsDefined { get { return (__Item != null); } }

        #region ChoiceCheck Imp - BEGIN
         public bool _ChoiceDoesElementExists(string elementName)
         {
             if (elementName == "PreparationID") { return true; }
             if (elementName == "Mixture") { return true; }
             return false;
         }

         public object _ComplexChild(string elementName)
         {
             if (elementName == "PreparationID") { return Item_Create_PreparationID(); }
             if (elementName == "Mixture") { return Item_Create_Mixture(); }

             return null;
         }
         public void _SetSimpleChild(string elementName, string elementValue)
         {

         }
        #endregion ChoiceCheck Imp - END
   }

    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TestRequestType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DiaryType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ReferralType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CodedItemBaseType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AlertType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AllergyType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AttachmentType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(EventType))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.records-vendor.example/open/MedicalRecord")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://www.records-vendor.example/open/MedicalRecord", IsNullable = true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [System.Serializable()]
    public class ItemBaseType : IdentType
    {
        private System.String __AssignedDate;
        private short __DatePart;
        private bool __DatePartSpecified;
        private System.String __AssignedTime;
        private System.String __Sequence;
        private IdentType __AuthorID;
        private AuthorType __OriginalAuthor;
        private System.String __ExternalConsultant;
        private System.String __DisplayTerm;
        private System.String __DescriptiveText;
        private System.String __DataSource;
        private System.String __PolicyID;

        public System.String AssignedDate
        {
            get
            {
                if (_AltatecOpts.Filters.GetFilter == null) return __AssignedDate;
                else return (System.String)_AltatecOpts.Filters.GetFilter(this, "AssignedDate", __AssignedDate);
            }
            set
            {
                object filtered = SetFilter(value, "AssignedDate");
                if (filtered != null) { __AssignedDate = (System.String)filtered; }
            }
        }
        public short DatePart
        {
            get
            {
                if (_AltatecOpts.Filters.GetFilter == null) return __DatePart;
                else return (short)_AltatecOpts.Filters.GetFilter(this, "DatePart", __DatePart);
            }
            set
            {
                object filtered = SetFilter(value, "DatePart");
                if (filtered != null) { __DatePart = (short)filtered; }
                DatePartSpecified = (filtered != null);
            }
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DatePartSpecified
        {
            get { return __DatePartSpecified; }
            set { __DatePartSpecified = value; }
        }
        public System.String AssignedTime
        {
            get
            {
                if (_AltatecOpts.Filters.GetFilter == null) return __AssignedTime;
                else return (System.String)_AltatecOpts.Filters.GetFilter(this, "AssignedTime", __AssignedTime);
            }
            set
            {
                object filtered = SetFilter(value, "AssignedTime");
                if (filtered != null) { __AssignedTime = (System.String)filtered; }
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(DataType = "integer", Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public System.String Sequence
        {
            get
            {
                if (_AltatecOpts.Filters.GetFilter == null) return __Sequence;
                else return (System.String)_AltatecOpts.Filters.GetFilter(this, "Sequence", __Sequence);
            }
            set
            {
                object filtered = SetFilter(value, "Sequence");
                if (filtered != null) { __Sequence = (System.String)filtered; }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("AuthorID", Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public IdentType AuthorID
        {
            get
            {
                if (_AltatecOpts.DefaultCreate)
                    if (__AuthorID == null) { __AuthorID = new IdentType(this); }
                return __AuthorID;
            }
            set
            {
                __AuthorID = value;
                if (__AuthorID != null) { __AuthorID._DeserializeFixParents(this); }
            }
        }
        [System.Xml.Serialization.XmlElementAttribute("OriginalAuthor", Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public AuthorType OriginalAuthor
        {
            get
            {
                if (_AltatecOpts.DefaultCreate)
                    if (__OriginalAuthor == null) { __OriginalAuthor = new AuthorType(this); }
                return __OriginalAuthor;
            }
            set
            {
                __OriginalAuthor = value;
                if (__OriginalAuthor != null) { __OriginalAuthor._DeserializeFixParents(this); }
            }
        }
        public System.String ExternalConsultant
        {
            get
            {
                if (_AltatecOpts.Filters.GetFilter == null) return __ExternalConsultant;
                else return (System.String)_AltatecOpts.Filters.GetFilter(this, "ExternalConsultant", __ExternalConsultant);
            }
            set
            {
                object filtered = SetFilter(value, "ExternalConsultant");
                if (filtered != null) { __ExternalConsultant = (System.String)filtered; }
            }
        }
        public System.String DisplayTerm
        {
            get
            {
                if (_AltatecOpts.Filters.GetFilter == null) return __DisplayTerm;
                else return (System.String)_AltatecOpts.Filters.GetFilter(this, "DisplayTerm", __DisplayTerm);
            }
            set
            {
                object filtered = SetFilter(value, "DisplayTerm");
                if (filtered != null) { __DisplayTerm = (System.String)filtered; }
            }
        }
        public System.String DescriptiveText
        {
            get
            {
                if (_AltatecOpts.Filters.GetFilter == null) return __DescriptiveText;
                else return (System.String)_AltatecOpts.Filters.GetFilter(this, "DescriptiveText", __DescriptiveText);
            }
            set
            {
                object filtered = SetFilter(value, "DescriptiveText");
                if (filtered != null) { __DescriptiveText = (System.String)filtered; }
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(DataType = "integer", Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public System.String DataSource
        {
            get
            {
                if (_AltatecOpts.Filters.GetFilter == null) return __DataSource;
                else return (System.String)_AltatecOpts.Filters.GetFilter(this, "DataSource", __DataSource);
            }
            set
            {
                object filtered = SetFilter(value, "DataSource");
                if (filtered != null) { __DataSource = (System.String)filtered; }
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(DataType = "integer", Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public System.String PolicyID
        {
            get
            {
                if (_AltatecOpts.Filters.GetFilter == null) return __PolicyID;
                else return (System.String)_AltatecOpts.Filters.GetFilter(this, "PolicyID", __PolicyID);
            }
            set
            {
                object filtered = SetFilter(value, "PolicyID");
                if (filtered != null) { __PolicyID = (System.String)filtered; }
            }
        }
        public override string Xml { get { return EmfXMLSerializer.ToXml(this, GetType()); } }

        public static new ItemBaseType FromXml(string Xml)
        {
            ItemBaseType _retObj = (ItemBaseType) EmfXMLSerializer.FromXml(Xml, typeof(ItemBaseType));
            _retObj._DeserializeFixParents(null);
            return _retObj;
        }
        public static ItemBaseType FromXml(string Xml, EmfXmlOptions xmlOptions)
        {
            ItemBaseType _retObj=(ItemBaseType)EmfXMLSerializer.FromXml(Xml,typeof(ItemBaseType));
            _retObj._AltatecOpts=xmlOptions;
            _retObj._DeserializeFixParents(null);
            return _retObj;
        }
        public new static ItemBaseType FromLegacyXml(string Xml, EmfXmlOptions xmlOptions)
        {
            ItemBaseType retObj = new ItemBaseType(xmlOptions);
            EmfXMLSerializer.FromLegacyXml(Xml, retObj);
            return retObj;
        }
        public new static ItemBaseType FromLegacyXml(string Xml)
        {
            ItemBaseType retObj = new ItemBaseType(true, false); 
            EmfXMLSerializer.FromLegacyXml(Xml, retObj);
            return retObj; 
        }
        
        public override void InitAttrs()
        {
            base.InitAttrs();
        }
        public override void ClearAttributes()
        {
            base.ClearAttributes();
            DatePartSpecified = false;
        }
        public ItemBaseType(IEmfXML parentObj) :base(parentObj)
        {
            ClearAttributes();
            InitAttrs();
        }
        public ItemBaseType(EmfXmlOptions opts) :base(opts)
        {
            ClearAttributes();
            InitAttrs();
        }
        public ItemBaseType() :base(null)
        {
            ClearAttributes();
            InitAttrs();
        }
        public ItemBaseType(bool DefaultCreate, bool DefaultAttributes) :base(null)
        {
            _AltatecOpts.DefaultCreate = DefaultCreate;
            _AltatecOpts.DefaultAttributes = DefaultAttributes;
            ClearAttributes();
            InitAttrs();
        }
        public override void _DeserializeFixParents(IEmfXML parentObj) {
            base._DeserializeFixParents(parentObj);
            if (__AuthorID!=null) { __AuthorID._DeserializeFixParents(this); };
            if (__OriginalAuthor!=null) { __OriginalAuthor._DeserializeFixParents(this); };
            if (_AltatecOpts.Filters.SetFilter != null)
            {
                if (DatePartSpecified) { DatePart = __DatePart; }
                DisplayTerm = __DisplayTerm;
                PolicyID = __PolicyID;
                ExternalConsultant = __ExternalConsultant;
                Sequence = __Sequence;
                DescriptiveText = __DescriptiveText;
                DataSource = __DataSource;
                AssignedTime = __AssignedTime;
                AssignedDate = __AssignedDate;
            }
        }

         public bool AuthorID_IsDefined { get { if (__AuthorID == null) return false; if (__AuthorID != null) return __AuthorID._IsDefined(); return true; } }
         public bool ExternalConsultant_IsDefined { get { return (__ExternalConsultant != null); } }
         public bool Sequence_IsDefined { get { return (__Sequence != null); } }
         public bool OriginalAuthor_IsDefined { get { if (__OriginalAuthor == null) return false; if (__OriginalAuthor != null) return __OriginalAuthor._IsDefined(); return true; } }
         public bool AssignedDate_IsDefined { get { return (__AssignedDate != null); } }
         public bool AssignedTime_IsDefined { get { return (__AssignedTime != null); } }
         public bool PolicyID_IsDefined { get { return (__PolicyID != null); } }
         public bool DescriptiveText_IsDefined { get { return (__DescriptiveText != null); } }
         public bool DisplayTerm_IsDefined { get { return (__DisplayTerm != null); } }
         public bool DataSource_IsDefined { get { return (__DataSource != null); } }
    }
}
