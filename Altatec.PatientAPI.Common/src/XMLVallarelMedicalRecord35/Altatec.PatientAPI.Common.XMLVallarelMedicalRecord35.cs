namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35
{
    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCode("cxsc", "0.57.0.0")]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlType(Namespace = "http://www.altatec.com/emisopen/MedicalRecord")]
    public class AddressType : IdentType
    {
        
        private string __HouseNameFlat;
        
        private string __Street;
        
        private string __Village;
        
        private string __Town;
        
        private string __County;
        
        private string __PostCode;
        
        public string HouseNameFlat
        {
            get
            {
                if ((base._AltatecOpts.Filters.GetFilter == null))
                {
                    return this.__HouseNameFlat;
                }
                else
                {
                    return ((string)(base._AltatecOpts.Filters.GetFilter(this, "HouseNameFlat", this.__HouseNameFlat)));
                }
            }
            set
            {
                object _fObj = base.SetFilter(value, "HouseNameFlat");
                if ((_fObj != null))
                {
                    this.__HouseNameFlat = ((string)(_fObj));
                }
            }
        }
        
        public string Street
        {
            get
            {
                if ((base._AltatecOpts.Filters.GetFilter == null))
                {
                    return this.__Street;
                }
                else
                {
                    return ((string)(base._AltatecOpts.Filters.GetFilter(this, "Street", this.__Street)));
                }
            }
            set
            {
                object _fObj = base.SetFilter(value, "Street");
                if ((_fObj != null))
                {
                    this.__Street = ((string)(_fObj));
                }
            }
        }
        
        public string Village
        {
            get
            {
                if ((base._AltatecOpts.Filters.GetFilter == null))
                {
                    return this.__Village;
                }
                else
                {
                    return ((string)(base._AltatecOpts.Filters.GetFilter(this, "Village", this.__Village)));
                }
            }
            set
            {
                object _fObj = base.SetFilter(value, "Village");
                if ((_fObj != null))
                {
                    this.__Village = ((string)(_fObj));
                }
            }
        }
        
        public string Town
        {
            get
            {
                if ((base._AltatecOpts.Filters.GetFilter == null))
                {
                    return this.__Town;
                }
                else
                {
                    return ((string)(base._AltatecOpts.Filters.GetFilter(this, "Town", this.__Town)));
                }
            }
            set
            {
                object _fObj = base.SetFilter(value, "Town");
                if ((_fObj != null))
                {
                    this.__Town = ((string)(_fObj));
                }
            }
        }
        
        public string County
        {
            get
            {
                if ((base._AltatecOpts.Filters.GetFilter == null))
                {
                    return this.__County;
                }
                else
                {
                    return ((string)(base._AltatecOpts.Filters.GetFilter(this, "County", this.__County)));
                }
            }
            set
            {
                object _fObj = base.SetFilter(value, "County");
                if ((_fObj != null))
                {
                    this.__County = ((string)(_fObj));
                }
            }
        }
        
        public string PostCode
        {
            get
            {
                if ((base._AltatecOpts.Filters.GetFilter == null))
                {
                    return this.__PostCode;
                }
                else
                {
                    return ((string)(base._AltatecOpts.Filters.GetFilter(this, "PostCode", this.__PostCode)));
                }
            }
            set
            {
                object _fObj = base.SetFilter(value, "PostCode");
                if ((_fObj != null))
                {
                    this.__PostCode = ((string)(_fObj));
                }
            }
        }
        
        public override string Xml
        {
            get
            {
                return Altatec.MessageFramework.Xml.EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }
        
        public static AddressType FromXml(string Xml)
        {
            AddressType obj = ((AddressType)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(AddressType))));
            obj._DeserializeFixParents(null);
            return obj;
        }
        
        public static AddressType FromXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions)
        {
            AddressType obj = ((AddressType)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(AddressType))));
            obj._AltatecOpts = xmlOptions;
            obj._DeserializeFixParents(null);
            return obj;
        }
        
        public static AddressType FromLegacyXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions)
        {
            AddressType obj = new AddressType(xmlOptions);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, obj);
            return obj;
        }
        
        public static AddressType FromLegacyXml(string Xml)
        {
            AddressType obj = new AddressType(true, false);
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

        public AddressType(Altatec.MessageFramework.Xml.IEmfXML parentObj) : 
                base(parentObj)
        {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public AddressType(Altatec.MessageFramework.Xml.EmfXmlOptions opts) : 
                base(opts)
        {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public AddressType() : 
                base(((Altatec.MessageFramework.Xml.IEmfXML)(null)))
        {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public AddressType(bool DefaultCreate, bool DefaultAttributes) : 
                base(((Altatec.MessageFramework.Xml.IEmfXML)(null)))
        {
            this._AltatecOpts.DefaultCreate = DefaultCreate;
            this._AltatecOpts.DefaultAttributes = DefaultAttributes;
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public override void _DeserializeFixParents(Altatec.MessageFramework.Xml.IEmfXML parentObj)
        {
            base._DeserializeFixParents(parentObj);
            if ((this._AltatecOpts.Filters.SetFilter != null))
            {
                this.County = this.__County;
                this.Town = this.__Town;
                this.PostCode = this.__PostCode;
                this.Street = this.__Street;
                this.Village = this.__Village;
                this.HouseNameFlat = this.__HouseNameFlat;
            }
        }
        
        public bool County_IsDefined
        {
            get
            {
                return (this.__County != null);
            }
        }
        
        public bool PostCode_IsDefined
        {
            get
            {
                return (this.__PostCode != null);
            }
        }
        
        public bool HouseNameFlat_IsDefined
        {
            get
            {
                return (this.__HouseNameFlat != null);
            }
        }
        
        public bool Town_IsDefined
        {
            get
            {
                return (this.__Town != null);
            }
        }
        
        public bool Street_IsDefined
        {
            get
            {
                return (this.__Street != null);
            }
        }
        
        public bool Village_IsDefined
        {
            get
            {
                return (this.__Village != null);
            }
        }
    }
    
    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCode("cxsc", "0.57.0.0")]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlType(Namespace = "http://www.altatec.com/emisopen/MedicalRecord")]
    [System.Xml.Serialization.XmlRoot(Namespace="http://www.altatec.com/emisopen/MedicalRecord", IsNullable=true)]
    public class PersonCategoryType : IdentType
    {
        
        private string __Mnemonic;
        
        private string __Description;
        
        private PersonCategoryTypePurpose __Purpose;
        
        private bool __PurposeSpecified;
        
        public string Mnemonic
        {
            get
            {
                if ((base._AltatecOpts.Filters.GetFilter == null))
                {
                    return this.__Mnemonic;
                }
                else
                {
                    return ((string)(base._AltatecOpts.Filters.GetFilter(this, "Mnemonic", this.__Mnemonic)));
                }
            }
            set
            {
                object _fObj = base.SetFilter(value, "Mnemonic");
                if ((_fObj != null))
                {
                    this.__Mnemonic = ((string)(_fObj));
                }
            }
        }
        
        public string Description
        {
            get
            {
                if ((base._AltatecOpts.Filters.GetFilter == null))
                {
                    return this.__Description;
                }
                else
                {
                    return ((string)(base._AltatecOpts.Filters.GetFilter(this, "Description", this.__Description)));
                }
            }
            set
            {
                object _fObj = base.SetFilter(value, "Description");
                if ((_fObj != null))
                {
                    this.__Description = ((string)(_fObj));
                }
            }
        }
        
        [System.Xml.Serialization.XmlAttribute(Namespace = "http://www.altatec.com/emisopen/MedicalRecord", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public PersonCategoryTypePurpose Purpose
        {
            get
            {
                if ((base._AltatecOpts.Filters.GetFilter == null))
                {
                    return this.__Purpose;
                }
                else
                {
                    return ((PersonCategoryTypePurpose)(base._AltatecOpts.Filters.GetFilter(this, "Purpose", this.__Purpose)));
                }
            }
            set
            {
                object _fObj = base.SetFilter(value, "Purpose");
                if ((_fObj != null))
                {
                    this.__Purpose = ((PersonCategoryTypePurpose)(_fObj));
                }
                this.PurposeSpecified = (_fObj != null);
            }
        }
        
        [System.Xml.Serialization.XmlIgnore()]
        public bool PurposeSpecified
        {
            get
            {
                return this.__PurposeSpecified;
            }
            set
            {
                this.__PurposeSpecified = value;
            }
        }
        
        public override string Xml
        {
            get
            {
                return Altatec.MessageFramework.Xml.EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }
        
        public static PersonCategoryType FromXml(string Xml)
        {
            PersonCategoryType obj = ((PersonCategoryType)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(PersonCategoryType))));
            obj._DeserializeFixParents(null);
            return obj;
        }
        
        public static PersonCategoryType FromXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions)
        {
            PersonCategoryType obj = ((PersonCategoryType)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(PersonCategoryType))));
            obj._AltatecOpts = xmlOptions;
            obj._DeserializeFixParents(null);
            return obj;
        }
        
        public static PersonCategoryType FromLegacyXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions)
        {
            PersonCategoryType obj = new PersonCategoryType(xmlOptions);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, obj);
            return obj;
        }
        
        public static PersonCategoryType FromLegacyXml(string Xml)
        {
            PersonCategoryType obj = new PersonCategoryType(true, false);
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
            this.PurposeSpecified = false;
        }

        public PersonCategoryType(Altatec.MessageFramework.Xml.IEmfXML parentObj) : 
                base(parentObj)
        {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public PersonCategoryType(Altatec.MessageFramework.Xml.EmfXmlOptions opts) : 
                base(opts)
        {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public PersonCategoryType() : 
                base(((Altatec.MessageFramework.Xml.IEmfXML)(null)))
        {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public PersonCategoryType(bool DefaultCreate, bool DefaultAttributes) : 
                base(((Altatec.MessageFramework.Xml.IEmfXML)(null)))
        {
            this._AltatecOpts.DefaultCreate = DefaultCreate;
            this._AltatecOpts.DefaultAttributes = DefaultAttributes;
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public override void _DeserializeFixParents(Altatec.MessageFramework.Xml.IEmfXML parentObj)
        {
            base._DeserializeFixParents(parentObj);
            if ((this._AltatecOpts.Filters.SetFilter != null))
            {
                if (this.PurposeSpecified)
                {
                    this.Purpose = this.__Purpose;
                }
                this.Mnemonic = this.__Mnemonic;
                this.Description = this.__Description;
            }
        }
        
        public bool Mnemonic_IsDefined
        {
            get
            {
                return (this.__Mnemonic != null);
            }
        }
        
        public bool Description_IsDefined
        {
            get
            {
                return (this.__Description != null);
            }
        }
    }
}
