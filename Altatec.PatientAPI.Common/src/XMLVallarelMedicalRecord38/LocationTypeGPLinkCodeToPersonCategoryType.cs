namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38 {
    [System.Xml.Serialization.XmlType(AnonymousType=true, Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class LocationTypeGPLinkCode: IdentType
    {
        private string __LinkCode;
        public string LinkCode
        {
            get {
                if((_AltatecOpts.Filters.GetFilter == null))
                    return __LinkCode;
                else
                    return (string)_AltatecOpts.Filters.GetFilter(this, "LinkCode", __LinkCode);
            }
            set {
                object __f_value;
__f_value = SetFilter(value, "LinkCode");
                if((__f_value != null))
                    __LinkCode = (string)__f_value;
            }
        }
        public override string Xml
        {
            get { return Altatec.MessageFramework.Xml.EmfXMLSerializer.ToXml(this, GetType()); }
        }

        public static LocationTypeGPLinkCode FromXml(string Xml)
        {
            LocationTypeGPLinkCode __obj = (LocationTypeGPLinkCode)Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(LocationTypeGPLinkCode));
            __obj._DeserializeFixParents(null);
            return __obj;
        }

        public static LocationTypeGPLinkCode FromXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions)
        {
            LocationTypeGPLinkCode __obj = (LocationTypeGPLinkCode)Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(LocationTypeGPLinkCode));
            __obj._AltatecOpts = xmlOptions;
            __obj._DeserializeFixParents(null);
            return __obj;
        }

        public static LocationTypeGPLinkCode FromLegacyXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions)
        {
            LocationTypeGPLinkCode lo = new LocationTypeGPLinkCode(xmlOptions);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, lo);
            return lo;
        }

        public static LocationTypeGPLinkCode FromLegacyXml(string Xml)
        {
            LocationTypeGPLinkCode lo = new LocationTypeGPLinkCode(true, false);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, lo);
            return lo;
        }
        public override void InitAttrs()
        {
            base.InitAttrs();

        }
        
        public override void ClearAttributes()
        {
            base.ClearAttributes();

        }

        public LocationTypeGPLinkCode(Altatec.MessageFramework.Xml.IEmfXML parentObj) : 
                base(parentObj)
        {
            ClearAttributes();
            InitAttrs();

        }

        public LocationTypeGPLinkCode(Altatec.MessageFramework.Xml.EmfXmlOptions opts) : 
                base(opts)
        {
            ClearAttributes();
            InitAttrs();

        }

        public LocationTypeGPLinkCode() : 
                base((Altatec.MessageFramework.Xml.IEmfXML)null)
        {
            ClearAttributes();
            InitAttrs();

        }

        public LocationTypeGPLinkCode(bool DefaultCreate, bool DefaultAttributes) : 
                base((Altatec.MessageFramework.Xml.IEmfXML)null)
        {
            _AltatecOpts.DefaultCreate = DefaultCreate;
            _AltatecOpts.DefaultAttributes = DefaultAttributes;
            ClearAttributes();
            InitAttrs();

        }

        public override void _DeserializeFixParents(Altatec.MessageFramework.Xml.IEmfXML parentObj)
        {
            base._DeserializeFixParents(parentObj);

            if((_AltatecOpts.Filters.SetFilter != null))
            {
LinkCode = __LinkCode;
            }
        }

        public bool LinkCode_IsDefined
        {
            get {
                return (__LinkCode != null);
            }
        }
    }

    [System.Xml.Serialization.XmlType(Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class ApplicationType: IdentType
    {
        private string __ApplicationMnemonic;
        private string __ApplicationName;
        public string ApplicationMnemonic
        {
            get {
                if((_AltatecOpts.Filters.GetFilter == null))
                    return __ApplicationMnemonic;
                else
                    return (string)_AltatecOpts.Filters.GetFilter(this, "ApplicationMnemonic", __ApplicationMnemonic);
            }
            set {
                object __f_value;
__f_value = SetFilter(value, "ApplicationMnemonic");
                if((__f_value != null))
                    __ApplicationMnemonic = (string)__f_value;
            }
        }
        public string ApplicationName
        {
            get {
                if((_AltatecOpts.Filters.GetFilter == null))
                    return __ApplicationName;
                else
                    return (string)_AltatecOpts.Filters.GetFilter(this, "ApplicationName", __ApplicationName);
            }
            set {
                object __f_value;
__f_value = SetFilter(value, "ApplicationName");
                if((__f_value != null))
                    __ApplicationName = (string)__f_value;
            }
        }
        public override string Xml
        {
            get { return Altatec.MessageFramework.Xml.EmfXMLSerializer.ToXml(this, GetType()); }
        }

        public static ApplicationType FromXml(string Xml)
        {
            ApplicationType __obj = (ApplicationType)Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(ApplicationType));
            __obj._DeserializeFixParents(null);
            return __obj;
        }

        public static ApplicationType FromXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions)
        {
            ApplicationType __obj = (ApplicationType)Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(ApplicationType));
            __obj._AltatecOpts = xmlOptions;
            __obj._DeserializeFixParents(null);
            return __obj;
        }

        public static ApplicationType FromLegacyXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions)
        {
            ApplicationType lo = new ApplicationType(xmlOptions);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, lo);
            return lo;
        }

        public static ApplicationType FromLegacyXml(string Xml)
        {
            ApplicationType lo = new ApplicationType(true, false);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, lo);
            return lo;
        }
        public override void InitAttrs()
        {
            base.InitAttrs();

        }
        
        public override void ClearAttributes()
        {
            base.ClearAttributes();

        }

        public ApplicationType(Altatec.MessageFramework.Xml.IEmfXML parentObj) : 
                base(parentObj)
        {
            ClearAttributes();
            InitAttrs();

        }

        public ApplicationType(Altatec.MessageFramework.Xml.EmfXmlOptions opts) : 
                base(opts)
        {
            ClearAttributes();
            InitAttrs();

        }

        public ApplicationType() : 
                base((Altatec.MessageFramework.Xml.IEmfXML)null)
        {
            ClearAttributes();
            InitAttrs();

        }

        public ApplicationType(bool DefaultCreate, bool DefaultAttributes) : 
                base((Altatec.MessageFramework.Xml.IEmfXML)null)
        {
            _AltatecOpts.DefaultCreate = DefaultCreate;
            _AltatecOpts.DefaultAttributes = DefaultAttributes;
            ClearAttributes();
            InitAttrs();

        }

        public override void _DeserializeFixParents(Altatec.MessageFramework.Xml.IEmfXML parentObj)
        {
            base._DeserializeFixParents(parentObj);

            if((_AltatecOpts.Filters.SetFilter != null))
            {
ApplicationMnemonic = __ApplicationMnemonic;
ApplicationName = __ApplicationName;
            }
        }

        public bool ApplicationMnemonic_IsDefined
        {
            get {
                return (__ApplicationMnemonic != null);
            }
        }

        public bool ApplicationName_IsDefined
        {
            get {
                return (__ApplicationName != null);
            }
        }
    }

    [System.Xml.Serialization.XmlType(Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class RoleType: IdentType
    {
        private ApplicationType __Application;
        private IdentType __Team;
        private IdentType __Location;
        [System.Xml.Serialization.XmlElement("Application", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public ApplicationType Application
        {
            get {
                if(_AltatecOpts.DefaultCreate)
                    if((__Application == null))
                        __Application = new ApplicationType(this);
                return __Application;
            }
            set {
                __Application = value;
                if((__Application != null))
                    __Application._DeserializeFixParents(this);
            }
        }
        [System.Xml.Serialization.XmlElement("Team", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public IdentType Team
        {
            get {
                if(_AltatecOpts.DefaultCreate)
                    if((__Team == null))
                        __Team = new IdentType(this);
                return __Team;
            }
            set {
                __Team = value;
                if((__Team != null))
                    __Team._DeserializeFixParents(this);
            }
        }
        [System.Xml.Serialization.XmlElement("Location", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public IdentType Location
        {
            get {
                if(_AltatecOpts.DefaultCreate)
                    if((__Location == null))
                        __Location = new IdentType(this);
                return __Location;
            }
            set {
                __Location = value;
                if((__Location != null))
                    __Location._DeserializeFixParents(this);
            }
        }
        public override string Xml
        {
            get { return Altatec.MessageFramework.Xml.EmfXMLSerializer.ToXml(this, GetType()); }
        }

        public static RoleType FromXml(string Xml)
        {
            RoleType __obj = (RoleType)Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(RoleType));
            __obj._DeserializeFixParents(null);
            return __obj;
        }

        public static RoleType FromXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions)
        {
            RoleType __obj = (RoleType)Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(RoleType));
            __obj._AltatecOpts = xmlOptions;
            __obj._DeserializeFixParents(null);
            return __obj;
        }

        public static RoleType FromLegacyXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions)
        {
            RoleType lo = new RoleType(xmlOptions);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, lo);
            return lo;
        }

        public static RoleType FromLegacyXml(string Xml)
        {
            RoleType lo = new RoleType(true, false);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, lo);
            return lo;
        }
        public override void InitAttrs()
        {
            base.InitAttrs();

        }
        
        public override void ClearAttributes()
        {
            base.ClearAttributes();

        }

        public RoleType(Altatec.MessageFramework.Xml.IEmfXML parentObj) : 
                base(parentObj)
        {
            ClearAttributes();
            InitAttrs();

        }

        public RoleType(Altatec.MessageFramework.Xml.EmfXmlOptions opts) : 
                base(opts)
        {
            ClearAttributes();
            InitAttrs();

        }

        public RoleType() : 
                base((Altatec.MessageFramework.Xml.IEmfXML)null)
        {
            ClearAttributes();
            InitAttrs();

        }

        public RoleType(bool DefaultCreate, bool DefaultAttributes) : 
                base((Altatec.MessageFramework.Xml.IEmfXML)null)
        {
            _AltatecOpts.DefaultCreate = DefaultCreate;
            _AltatecOpts.DefaultAttributes = DefaultAttributes;
            ClearAttributes();
            InitAttrs();

        }

        public override void _DeserializeFixParents(Altatec.MessageFramework.Xml.IEmfXML parentObj)
        {
            base._DeserializeFixParents(parentObj);

            if((__Team != null))
            {
                __Team._DeserializeFixParents(this);
            }
            if((__Location != null))
            {
                __Location._DeserializeFixParents(this);
            }
            if((__Application != null))
            {
                __Application._DeserializeFixParents(this);
            }
        }

        public bool Application_IsDefined
        {
            get {
                if((__Application == null))
                    return false;
                else
                if((__Application != null))
                    return ((Altatec.MessageFramework.Xml.IEmfXML)__Application)._IsDefined();
                else 
                    return true;
            }
        }

        public bool Team_IsDefined
        {
            get {
                if((__Team == null))
                    return false;
                else
                if((__Team != null))
                    return ((Altatec.MessageFramework.Xml.IEmfXML)__Team)._IsDefined();
                else 
                    return true;
            }
        }

        public bool Location_IsDefined
        {
            get {
                if((__Location == null))
                    return false;
                else
                if((__Location != null))
                    return ((Altatec.MessageFramework.Xml.IEmfXML)__Location)._IsDefined();
                else 
                    return true;
            }
        }
    }

    [System.Xml.Serialization.XmlType(Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class AddressType: IdentType
    {
        private string __HouseNameFlat;
        private string __Street;
        private string __Village;
        private string __Town;
        private string __County;
        private string __PostCode;
        public string HouseNameFlat
        {
            get {
                if((_AltatecOpts.Filters.GetFilter == null))
                    return __HouseNameFlat;
                else
                    return (string)_AltatecOpts.Filters.GetFilter(this, "HouseNameFlat", __HouseNameFlat);
            }
            set {
                object __f_value;
__f_value = SetFilter(value, "HouseNameFlat");
                if((__f_value != null))
                    __HouseNameFlat = (string)__f_value;
            }
        }
        public string Street
        {
            get {
                if((_AltatecOpts.Filters.GetFilter == null))
                    return __Street;
                else
                    return (string)_AltatecOpts.Filters.GetFilter(this, "Street", __Street);
            }
            set {
                object __f_value;
__f_value = SetFilter(value, "Street");
                if((__f_value != null))
                    __Street = (string)__f_value;
            }
        }
        public string Village
        {
            get {
                if((_AltatecOpts.Filters.GetFilter == null))
                    return __Village;
                else
                    return (string)_AltatecOpts.Filters.GetFilter(this, "Village", __Village);
            }
            set {
                object __f_value;
__f_value = SetFilter(value, "Village");
                if((__f_value != null))
                    __Village = (string)__f_value;
            }
        }
        public string Town
        {
            get {
                if((_AltatecOpts.Filters.GetFilter == null))
                    return __Town;
                else
                    return (string)_AltatecOpts.Filters.GetFilter(this, "Town", __Town);
            }
            set {
                object __f_value;
__f_value = SetFilter(value, "Town");
                if((__f_value != null))
                    __Town = (string)__f_value;
            }
        }
        public string County
        {
            get {
                if((_AltatecOpts.Filters.GetFilter == null))
                    return __County;
                else
                    return (string)_AltatecOpts.Filters.GetFilter(this, "County", __County);
            }
            set {
                object __f_value;
__f_value = SetFilter(value, "County");
                if((__f_value != null))
                    __County = (string)__f_value;
            }
        }
        public string PostCode
        {
            get {
                if((_AltatecOpts.Filters.GetFilter == null))
                    return __PostCode;
                else
                    return (string)_AltatecOpts.Filters.GetFilter(this, "PostCode", __PostCode);
            }
            set {
                object __f_value;
__f_value = SetFilter(value, "PostCode");
                if((__f_value != null))
                    __PostCode = (string)__f_value;
            }
        }
        public override string Xml
        {
            get { return Altatec.MessageFramework.Xml.EmfXMLSerializer.ToXml(this, GetType()); }
        }

        public static AddressType FromXml(string Xml)
        {
            AddressType __obj = (AddressType)Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(AddressType));
            __obj._DeserializeFixParents(null);
            return __obj;
        }

        public static AddressType FromXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions)
        {
            AddressType __obj = (AddressType)Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(AddressType));
            __obj._AltatecOpts = xmlOptions;
            __obj._DeserializeFixParents(null);
            return __obj;
        }

        public static AddressType FromLegacyXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions)
        {
            AddressType lo = new AddressType(xmlOptions);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, lo);
            return lo;
        }

        public static AddressType FromLegacyXml(string Xml)
        {
            AddressType lo = new AddressType(true, false);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, lo);
            return lo;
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
            ClearAttributes();
            InitAttrs();

        }

        public AddressType(Altatec.MessageFramework.Xml.EmfXmlOptions opts) : 
                base(opts)
        {
            ClearAttributes();
            InitAttrs();

        }

        public AddressType() : 
                base((Altatec.MessageFramework.Xml.IEmfXML)null)
        {
            ClearAttributes();
            InitAttrs();

        }

        public AddressType(bool DefaultCreate, bool DefaultAttributes) : 
                base((Altatec.MessageFramework.Xml.IEmfXML)null)
        {
            _AltatecOpts.DefaultCreate = DefaultCreate;
            _AltatecOpts.DefaultAttributes = DefaultAttributes;
            ClearAttributes();
            InitAttrs();

        }

        public override void _DeserializeFixParents(Altatec.MessageFramework.Xml.IEmfXML parentObj)
        {
            base._DeserializeFixParents(parentObj);

            if((_AltatecOpts.Filters.SetFilter != null))
            {
County = __County;
Town = __Town;
PostCode = __PostCode;
Street = __Street;
Village = __Village;
HouseNameFlat = __HouseNameFlat;
            }
        }

        public bool County_IsDefined
        {
            get {
                return (__County != null);
            }
        }

        public bool PostCode_IsDefined
        {
            get {
                return (__PostCode != null);
            }
        }

        public bool HouseNameFlat_IsDefined
        {
            get {
                return (__HouseNameFlat != null);
            }
        }

        public bool Town_IsDefined
        {
            get {
                return (__Town != null);
            }
        }

        public bool Street_IsDefined
        {
            get {
                return (__Street != null);
            }
        }

        public bool Village_IsDefined
        {
            get {
                return (__Village != null);
            }
        }
    }

    [System.Xml.Serialization.XmlType(Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class PersonCategoryType: IdentType
    {
        private string __Mnemonic;
        private string __Description;
        private PersonCategoryTypePurpose __Purpose;
        private bool __PurposeSpecified;
        public string Mnemonic
        {
            get {
                if((_AltatecOpts.Filters.GetFilter == null))
                    return __Mnemonic;
                else
                    return (string)_AltatecOpts.Filters.GetFilter(this, "Mnemonic", __Mnemonic);
            }
            set {
                object __f_value;
__f_value = SetFilter(value, "Mnemonic");
                if((__f_value != null))
                    __Mnemonic = (string)__f_value;
            }
        }
        public string Description
        {
            get {
                if((_AltatecOpts.Filters.GetFilter == null))
                    return __Description;
                else
                    return (string)_AltatecOpts.Filters.GetFilter(this, "Description", __Description);
            }
            set {
                object __f_value;
__f_value = SetFilter(value, "Description");
                if((__f_value != null))
                    __Description = (string)__f_value;
            }
        }
        [System.Xml.Serialization.XmlAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public PersonCategoryTypePurpose Purpose
        {
            get {
                if((_AltatecOpts.Filters.GetFilter == null))
                    return __Purpose;
                else
                    return (PersonCategoryTypePurpose)_AltatecOpts.Filters.GetFilter(this, "Purpose", __Purpose);
            }
            set {
                object __f_value;
__f_value = SetFilter(value, "Purpose");
                if((__f_value != null))
                    __Purpose = (PersonCategoryTypePurpose)__f_value;
                this.PurposeSpecified = (__f_value != null);
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PurposeSpecified
        {
            get {
                return __PurposeSpecified;
            }
            set {
                __PurposeSpecified = value;
            }
        }
        public override string Xml
        {
            get { return Altatec.MessageFramework.Xml.EmfXMLSerializer.ToXml(this, GetType()); }
        }

        public static PersonCategoryType FromXml(string Xml)
        {
            PersonCategoryType __obj = (PersonCategoryType)Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(PersonCategoryType));
            __obj._DeserializeFixParents(null);
            return __obj;
        }

        public static PersonCategoryType FromXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions)
        {
            PersonCategoryType __obj = (PersonCategoryType)Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(PersonCategoryType));
            __obj._AltatecOpts = xmlOptions;
            __obj._DeserializeFixParents(null);
            return __obj;
        }

        public static PersonCategoryType FromLegacyXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions)
        {
            PersonCategoryType lo = new PersonCategoryType(xmlOptions);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, lo);
            return lo;
        }

        public static PersonCategoryType FromLegacyXml(string Xml)
        {
            PersonCategoryType lo = new PersonCategoryType(true, false);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, lo);
            return lo;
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
            ClearAttributes();
            InitAttrs();

        }

        public PersonCategoryType(Altatec.MessageFramework.Xml.EmfXmlOptions opts) : 
                base(opts)
        {
            ClearAttributes();
            InitAttrs();

        }

        public PersonCategoryType() : 
                base((Altatec.MessageFramework.Xml.IEmfXML)null)
        {
            ClearAttributes();
            InitAttrs();

        }

        public PersonCategoryType(bool DefaultCreate, bool DefaultAttributes) : 
                base((Altatec.MessageFramework.Xml.IEmfXML)null)
        {
            _AltatecOpts.DefaultCreate = DefaultCreate;
            _AltatecOpts.DefaultAttributes = DefaultAttributes;
            ClearAttributes();
            InitAttrs();

        }

        public override void _DeserializeFixParents(Altatec.MessageFramework.Xml.IEmfXML parentObj)
        {
            base._DeserializeFixParents(parentObj);

            if((_AltatecOpts.Filters.SetFilter != null))
            {
                if(this.PurposeSpecified)
Purpose = __Purpose;
Mnemonic = __Mnemonic;
Description = __Description;
            }
        }

        public bool Mnemonic_IsDefined
        {
            get {
                return (__Mnemonic != null);
            }
        }

        public bool Description_IsDefined
        {
            get {
                return (__Description != null);
            }
        }
    }
}
