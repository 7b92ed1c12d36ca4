namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38
{
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.vendor.example/emisopen/MedicalRecord")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.vendor.example/emisopen/MedicalRecord", IsNullable=true)]
    public class MixtureItemType : IdentType
    {
        
        private IntegerCodeType __PreparationID;
        
        private string __StrengthQuantity;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("PreparationID", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public IntegerCodeType PreparationID
        {
            get
            {
                if (((this._AltatecOpts.DefaultCreate == true) 
                            && (this.__PreparationID == null)))
                {
                    this.__PreparationID = new IntegerCodeType(this);
                }
                return this.__PreparationID;
            }
            set
            {
                this.__PreparationID = value;
                if ((this.__PreparationID != null))
                {
                    this.__PreparationID._DeserializeFixParents(this);
                }
            }
        }
        
        /// <remarks/>
        public string StrengthQuantity
        {
            get
            {
                if ((this._AltatecOpts.Filters.GetFilter == null))
                {
                    return this.__StrengthQuantity;
                }
                else
                {
                    return ((string)(this._AltatecOpts.Filters.GetFilter((Altatec.MessageFramework.Xml.EmfXmlBaseType)(this), "StrengthQuantity", this.__StrengthQuantity)));
                }
            }
            set
            {
                object tmp__value = this.SetFilter(value, "StrengthQuantity");
                if ((tmp__value != null))
                {
                    this.__StrengthQuantity = ((string)(tmp__value));
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public override string Xml
        {
            get
            {
                System.Type t = this.GetType();
                return Altatec.MessageFramework.Xml.EmfXMLSerializer.ToXml(this, t);
            }
        }
        
        public static MixtureItemType FromXml(string Xml)
        {
            MixtureItemType tmp = ((MixtureItemType)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(MixtureItemType))));
            tmp._DeserializeFixParents(null);
            return tmp;
        }
        
        public static MixtureItemType FromXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions)
        {
            MixtureItemType tmp = ((MixtureItemType)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(MixtureItemType))));
            tmp._AltatecOpts = xmlOptions;
            tmp._DeserializeFixParents(null);
            return tmp;
        }
        
        public static MixtureItemType FromLegacyXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions)
        {
            MixtureItemType hm = new MixtureItemType(xmlOptions);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, hm);
            return hm;
        }
        
        public static MixtureItemType FromLegacyXml(string Xml)
        {
            MixtureItemType hm = new MixtureItemType(true, false);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, hm);
            return hm;
        }
        
        public override void InitAttrs()
        {
            base.InitAttrs();
        }
        
        public override void ClearAttributes()
        {
            base.ClearAttributes();
        }

        public MixtureItemType(Altatec.MessageFramework.Xml.IEmfXML parentObj) : 
                base(parentObj)
        {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public MixtureItemType(Altatec.MessageFramework.Xml.EmfXmlOptions opts) : 
                base(opts)
        {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public MixtureItemType() : 
                base(null)
        {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public MixtureItemType(bool DefaultCreate, bool DefaultAttributes) : 
                base(null)
        {
            this._AltatecOpts.DefaultCreate = DefaultCreate;
            this._AltatecOpts.DefaultAttributes = DefaultAttributes;
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public override void _DeserializeFixParents(Altatec.MessageFramework.Xml.IEmfXML parentObj)
        {
            base._DeserializeFixParents(parentObj);
            if ((this.__PreparationID != null))
            {
                this.__PreparationID._DeserializeFixParents(this);
            }
            if ((this._AltatecOpts.Filters.SetFilter != null))
            {
                this.StrengthQuantity = this.__StrengthQuantity;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool StrengthQuantity_IsDefined
        {
            get
            {
                return (this.__StrengthQuantity != null);
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PreparationID_IsDefined
        {
            get
            {
                if ((this.__PreparationID == null))
                {
                    return false;
                }
                if ((this.__PreparationID == null))
                {
                    return true;
                }
                return this.__PreparationID._IsDefined();
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.vendor.example/emisopen/MedicalRecord")]
    public class MedicationTypeDrug : Altatec.MessageFramework.Xml.EmfXmlBaseType, Altatec.MessageFramework.Xml.IEmfXMLChoiceCheck
    {
        
        private object __Item;
        
        /// <remarks/>
        public MixtureType Item_Create_Mixture()
        {
            MixtureType item = new MixtureType(this);
            this.Item = item;
            return item;
        }
        
        /// <remarks/>
        public void Item_Set_Mixture(MixtureType value)
        {
            this.Item = value;
            value._DeserializeFixParents(this);
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public MixtureType Item_GetAs_Mixture
        {
            get
            {
                return ((MixtureType)(this.Item));
            }
        }
        
        /// <remarks/>
        public IntegerCodeType Item_Create_PreparationID()
        {
            IntegerCodeType item = new IntegerCodeType(this);
            this.Item = item;
            return item;
        }
        
        /// <remarks/>
        public void Item_Set_PreparationID(IntegerCodeType value)
        {
            this.Item = value;
            value._DeserializeFixParents(this);
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public IntegerCodeType Item_GetAs_PreparationID
        {
            get
            {
                return ((IntegerCodeType)(this.Item));
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Mixture", typeof(MixtureType), Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.Xml.Serialization.XmlElementAttribute("PreparationID", typeof(IntegerCodeType), Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public object Item
        {
            get
            {
                if ((this._AltatecOpts.Filters.GetFilter == null))
                {
                    return this.__Item;
                }
                else
                {
                    return (this._AltatecOpts.Filters.GetFilter(this, "Item", this.__Item));
                }
            }
            set
            {
                object tmp__value = this.SetFilter(value, "Item");
                if ((tmp__value != null))
                {
                    this.__Item = tmp__value;
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public virtual string Xml
        {
            get
            {
                System.Type t = this.GetType();
                return Altatec.MessageFramework.Xml.EmfXMLSerializer.ToXml(this, t);
            }
        }
        
        public static MedicationTypeDrug FromXml(string Xml)
        {
            MedicationTypeDrug tmp = ((MedicationTypeDrug)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(MedicationTypeDrug))));
            tmp._DeserializeFixParents(null);
            return tmp;
        }
        
        public static MedicationTypeDrug FromXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions)
        {
            MedicationTypeDrug tmp = ((MedicationTypeDrug)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(MedicationTypeDrug))));
            tmp._AltatecOpts = xmlOptions;
            tmp._DeserializeFixParents(null);
            return tmp;
        }
        
        public static MedicationTypeDrug FromLegacyXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions)
        {
            MedicationTypeDrug hm = new MedicationTypeDrug(xmlOptions);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, hm);
            return hm;
        }
        
        public static MedicationTypeDrug FromLegacyXml(string Xml)
        {
            MedicationTypeDrug hm = new MedicationTypeDrug(true, false);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, hm);
            return hm;
        }
        
        public override void InitAttrs()
        {
            base.InitAttrs();
        }
        
        public override void ClearAttributes()
        {
            base.ClearAttributes();
        }

        public MedicationTypeDrug(Altatec.MessageFramework.Xml.IEmfXML parentObj) : 
                base(parentObj)
        {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public MedicationTypeDrug(Altatec.MessageFramework.Xml.EmfXmlOptions opts) : 
                base(opts)
        {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public MedicationTypeDrug() : 
                base(null)
        {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public MedicationTypeDrug(bool DefaultCreate, bool DefaultAttributes) : 
                base(null)
        {
            this._AltatecOpts.DefaultCreate = DefaultCreate;
            this._AltatecOpts.DefaultAttributes = DefaultAttributes;
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public override void _DeserializeFixParents(Altatec.MessageFramework.Xml.IEmfXML parentObj)
        {
            base._DeserializeFixParents(parentObj);
            if ((this.__Item != null))
            {
                if ((this.__Item is Altatec.MessageFramework.Xml.IEmfXML))
                {
                    ((Altatec.MessageFramework.Xml.IEmfXML)(this.__Item))._DeserializeFixParents(this);
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Item_IsDefined
        {
            get
            {
                return (this.__Item != null);
            }
        }

        public bool _ChoiceDoesElementExists(string elementName)
        {
            if ((elementName == "PreparationID"))
            {
                return true;
            }
            if ((elementName == "Mixture"))
            {
                return true;
            }
            return false;
        }
        
        public object _ComplexChild(string elementName)
        {
            if ((elementName == "PreparationID"))
            {
                return this.Item_Create_PreparationID();
            }
            if ((elementName == "Mixture"))
            {
                return this.Item_Create_Mixture();
            }
            return null;
        }
        
        public void _SetSimpleChild(string elementName, string elementValue)
        {
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.vendor.example/emisopen/MedicalRecord")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TestRequestType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AllergyType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ReferralType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DiaryType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(EventType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CodedItemBaseType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AttachmentType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AlertType))]
    public class ItemBaseType : IdentType
    {
        
        private string __AssignedDate;
        
        private short __DatePart;
        
        private bool __DatePartSpecified;
        
        private string __AssignedTime;
        
        private string __Sequence;
        
        private IdentType __AuthorID;
        
        private AuthorType __OriginalAuthor;
        
        private string __ExternalConsultant;
        
        private string __DisplayTerm;
        
        private string __DescriptiveText;
        
        private string __DataSource;
        
        private string __PolicyID;
        
        /// <remarks/>
        public string AssignedDate
        {
            get
            {
                if ((this._AltatecOpts.Filters.GetFilter == null))
                {
                    return this.__AssignedDate;
                }
                else
                {
                    return ((string)(this._AltatecOpts.Filters.GetFilter((Altatec.MessageFramework.Xml.EmfXmlBaseType)(this), "AssignedDate", this.__AssignedDate)));
                }
            }
            set
            {
                object tmp__value = this.SetFilter(value, "AssignedDate");
                if ((tmp__value != null))
                {
                    this.__AssignedDate = ((string)(tmp__value));
                }
            }
        }
        
        /// <remarks/>
        public short DatePart
        {
            get
            {
                if ((this._AltatecOpts.Filters.GetFilter == null))
                {
                    return this.__DatePart;
                }
                else
                {
                    return ((short)(this._AltatecOpts.Filters.GetFilter((Altatec.MessageFramework.Xml.EmfXmlBaseType)(this), "DatePart", this.__DatePart)));
                }
            }
            set
            {
                object tmp__value = this.SetFilter(value, "DatePart");
                if ((tmp__value != null))
                {
                    this.__DatePart = ((short)(tmp__value));
                }
                this.DatePartSpecified = (tmp__value != null);
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DatePartSpecified
        {
            get
            {
                return this.__DatePartSpecified;
            }
            set
            {
                this.__DatePartSpecified = value;
            }
        }
        
        /// <remarks/>
        public string AssignedTime
        {
            get
            {
                if ((this._AltatecOpts.Filters.GetFilter == null))
                {
                    return this.__AssignedTime;
                }
                else
                {
                    return ((string)(this._AltatecOpts.Filters.GetFilter((Altatec.MessageFramework.Xml.EmfXmlBaseType)(this), "AssignedTime", this.__AssignedTime)));
                }
            }
            set
            {
                object tmp__value = this.SetFilter(value, "AssignedTime");
                if ((tmp__value != null))
                {
                    this.__AssignedTime = ((string)(tmp__value));
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string Sequence
        {
            get
            {
                if ((this._AltatecOpts.Filters.GetFilter == null))
                {
                    return this.__Sequence;
                }
                else
                {
                    return ((string)(this._AltatecOpts.Filters.GetFilter((Altatec.MessageFramework.Xml.EmfXmlBaseType)(this), "Sequence", this.__Sequence)));
                }
            }
            set
            {
                object tmp__value = this.SetFilter(value, "Sequence");
                if ((tmp__value != null))
                {
                    this.__Sequence = ((string)(tmp__value));
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("AuthorID", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public IdentType AuthorID
        {
            get
            {
                if (((this._AltatecOpts.DefaultCreate == true) 
                            && (this.__AuthorID == null)))
                {
                    this.__AuthorID = new IdentType(this);
                }
                return this.__AuthorID;
            }
            set
            {
                this.__AuthorID = value;
                if ((this.__AuthorID != null))
                {
                    this.__AuthorID._DeserializeFixParents(this);
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("OriginalAuthor", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public AuthorType OriginalAuthor
        {
            get
            {
                if (((this._AltatecOpts.DefaultCreate == true) 
                            && (this.__OriginalAuthor == null)))
                {
                    this.__OriginalAuthor = new AuthorType(this);
                }
                return this.__OriginalAuthor;
            }
            set
            {
                this.__OriginalAuthor = value;
                if ((this.__OriginalAuthor != null))
                {
                    this.__OriginalAuthor._DeserializeFixParents(this);
                }
            }
        }
        
        /// <remarks/>
        public string ExternalConsultant
        {
            get
            {
                if ((this._AltatecOpts.Filters.GetFilter == null))
                {
                    return this.__ExternalConsultant;
                }
                else
                {
                    return ((string)(this._AltatecOpts.Filters.GetFilter((Altatec.MessageFramework.Xml.EmfXmlBaseType)(this), "ExternalConsultant", this.__ExternalConsultant)));
                }
            }
            set
            {
                object tmp__value = this.SetFilter(value, "ExternalConsultant");
                if ((tmp__value != null))
                {
                    this.__ExternalConsultant = ((string)(tmp__value));
                }
            }
        }
        
        /// <remarks/>
        public string DisplayTerm
        {
            get
            {
                if ((this._AltatecOpts.Filters.GetFilter == null))
                {
                    return this.__DisplayTerm;
                }
                else
                {
                    return ((string)(this._AltatecOpts.Filters.GetFilter((Altatec.MessageFramework.Xml.EmfXmlBaseType)(this), "DisplayTerm", this.__DisplayTerm)));
                }
            }
            set
            {
                object tmp__value = this.SetFilter(value, "DisplayTerm");
                if ((tmp__value != null))
                {
                    this.__DisplayTerm = ((string)(tmp__value));
                }
            }
        }
        
        /// <remarks/>
        public string DescriptiveText
        {
            get
            {
                if ((this._AltatecOpts.Filters.GetFilter == null))
                {
                    return this.__DescriptiveText;
                }
                else
                {
                    return ((string)(this._AltatecOpts.Filters.GetFilter((Altatec.MessageFramework.Xml.EmfXmlBaseType)(this), "DescriptiveText", this.__DescriptiveText)));
                }
            }
            set
            {
                object tmp__value = this.SetFilter(value, "DescriptiveText");
                if ((tmp__value != null))
                {
                    this.__DescriptiveText = ((string)(tmp__value));
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string DataSource
        {
            get
            {
                if ((this._AltatecOpts.Filters.GetFilter == null))
                {
                    return this.__DataSource;
                }
                else
                {
                    return ((string)(this._AltatecOpts.Filters.GetFilter((Altatec.MessageFramework.Xml.EmfXmlBaseType)(this), "DataSource", this.__DataSource)));
                }
            }
            set
            {
                object tmp__value = this.SetFilter(value, "DataSource");
                if ((tmp__value != null))
                {
                    this.__DataSource = ((string)(tmp__value));
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string PolicyID
        {
            get
            {
                if ((this._AltatecOpts.Filters.GetFilter == null))
                {
                    return this.__PolicyID;
                }
                else
                {
                    return ((string)(this._AltatecOpts.Filters.GetFilter((Altatec.MessageFramework.Xml.EmfXmlBaseType)(this), "PolicyID", this.__PolicyID)));
                }
            }
            set
            {
                object tmp__value = this.SetFilter(value, "PolicyID");
                if ((tmp__value != null))
                {
                    this.__PolicyID = ((string)(tmp__value));
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public override string Xml
        {
            get
            {
                System.Type t = this.GetType();
                return Altatec.MessageFramework.Xml.EmfXMLSerializer.ToXml(this, t);
            }
        }

        public static ItemBaseType FromXml(string Xml)
        {
            ItemBaseType tmp = ((ItemBaseType)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(ItemBaseType))));
            tmp._DeserializeFixParents(null);
            return tmp;
        }
        
        public static ItemBaseType FromXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions)
        {
            ItemBaseType tmp = ((ItemBaseType)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(ItemBaseType))));
            tmp._AltatecOpts = xmlOptions;
            tmp._DeserializeFixParents(null);
            return tmp;
        }
        
        public static ItemBaseType FromLegacyXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions)
        {
            ItemBaseType hm = new ItemBaseType(xmlOptions);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, hm);
            return hm;
        }
        
        public static ItemBaseType FromLegacyXml(string Xml)
        {
            ItemBaseType hm = new ItemBaseType(true, false);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, hm);
            return hm;
        }
        
        public override void InitAttrs()
        {
            base.InitAttrs();
        }
        
        public override void ClearAttributes()
        {
            base.ClearAttributes();
            this.DatePartSpecified = false;
        }

        public ItemBaseType(Altatec.MessageFramework.Xml.IEmfXML parentObj) : 
                base(parentObj)
        {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public ItemBaseType(Altatec.MessageFramework.Xml.EmfXmlOptions opts) : 
                base(opts)
        {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public ItemBaseType() : 
                base(null)
        {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public ItemBaseType(bool DefaultCreate, bool DefaultAttributes) : 
                base(null)
        {
            this._AltatecOpts.DefaultCreate = DefaultCreate;
            this._AltatecOpts.DefaultAttributes = DefaultAttributes;
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public override void _DeserializeFixParents(Altatec.MessageFramework.Xml.IEmfXML parentObj)
        {
            base._DeserializeFixParents(parentObj);
            if ((this.__AuthorID != null))
            {
                this.__AuthorID._DeserializeFixParents(this);
            }
            if ((this.__OriginalAuthor != null))
            {
                this.__OriginalAuthor._DeserializeFixParents(this);
            }
            if ((this._AltatecOpts.Filters.SetFilter != null))
            {
                if ((this.DatePartSpecified == true))
                {
                    this.DatePart = this.__DatePart;
                }
                this.DisplayTerm = this.__DisplayTerm;
                this.PolicyID = this.__PolicyID;
                this.ExternalConsultant = this.__ExternalConsultant;
                this.Sequence = this.__Sequence;
                this.DescriptiveText = this.__DescriptiveText;
                this.DataSource = this.__DataSource;
                this.AssignedTime = this.__AssignedTime;
                this.AssignedDate = this.__AssignedDate;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AuthorID_IsDefined
        {
            get
            {
                if ((this.__AuthorID == null))
                {
                    return false;
                }
                if ((this.__AuthorID == null))
                {
                    return true;
                }
                return this.__AuthorID._IsDefined();
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ExternalConsultant_IsDefined
        {
            get
            {
                return (this.__ExternalConsultant != null);
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Sequence_IsDefined
        {
            get
            {
                return (this.__Sequence != null);
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool OriginalAuthor_IsDefined
        {
            get
            {
                if ((this.__OriginalAuthor == null))
                {
                    return false;
                }
                if ((this.__OriginalAuthor == null))
                {
                    return true;
                }
                return this.__OriginalAuthor._IsDefined();
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AssignedDate_IsDefined
        {
            get
            {
                return (this.__AssignedDate != null);
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AssignedTime_IsDefined
        {
            get
            {
                return (this.__AssignedTime != null);
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PolicyID_IsDefined
        {
            get
            {
                return (this.__PolicyID != null);
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DescriptiveText_IsDefined
        {
            get
            {
                return (this.__DescriptiveText != null);
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DisplayTerm_IsDefined
        {
            get
            {
                return (this.__DisplayTerm != null);
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DataSource_IsDefined
        {
            get
            {
                return (this.__DataSource != null);
            }
        }
    }
}
