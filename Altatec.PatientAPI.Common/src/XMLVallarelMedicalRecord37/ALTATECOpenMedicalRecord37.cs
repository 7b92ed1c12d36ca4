using System;
using System.Xml;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Diagnostics;
using Altatec.MessageFramework.Xml;
using System.Xml.Schema;

namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://schemas.vendor.example/open/MedicalRecord")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class LocationTypeGPLinkCode : IdentType
    {
        
        private string __LinkCode;

        public string LinkCode
        {
            get
            {
                if (_AltatecOpts.Filters.GetFilter == null)
                    return this.__LinkCode;
                else
                    return (string)_AltatecOpts.Filters.GetFilter(this, "LinkCode", __LinkCode);
            }
            set
            {
                object xxGetFilterValuexx = SetFilter(value, "LinkCode");
                if (xxGetFilterValuexx != null)
                    this.__LinkCode = (string)xxGetFilterValuexx;
            }
        }
        
        public override string Xml
        {
            get
            {
                return EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }

        public static LocationTypeGPLinkCode FromXml(string Xml)
        {
            LocationTypeGPLinkCode temp = (LocationTypeGPLinkCode)Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(LocationTypeGPLinkCode));
            temp._DeserializeFixParents(null);
            return temp;
        }

        public static LocationTypeGPLinkCode FromXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions)
        {
            LocationTypeGPLinkCode temp = (LocationTypeGPLinkCode)Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(LocationTypeGPLinkCode));
            temp._AltatecOpts = xmlOptions;
            temp._DeserializeFixParents(null);
            return temp;
        }

        public static LocationTypeGPLinkCode FromLegacyXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions)
        {
            LocationTypeGPLinkCode temp = new LocationTypeGPLinkCode(xmlOptions);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, temp);
            return temp;
        }

        public static LocationTypeGPLinkCode FromLegacyXml(string Xml)
        {
            LocationTypeGPLinkCode temp = new LocationTypeGPLinkCode(true, false);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, temp);
            return temp;
        }

        
        public override void InitAttrs()
        {
            base.InitAttrs();
        }


        
        public override void ClearAttributes()
        {
            base.ClearAttributes();
        }

        
        public LocationTypeGPLinkCode(Altatec.MessageFramework.Xml.IEmfXML parentObj)
            : base(parentObj)
        {
            ClearAttributes();
            InitAttrs();
        }


        
        public LocationTypeGPLinkCode(Altatec.MessageFramework.Xml.EmfXmlOptions opts)
            : base(opts)
        {
            ClearAttributes();
            InitAttrs();
        }


        
        public LocationTypeGPLinkCode()
            : base(null)	// No owner
        {
            ClearAttributes();
            InitAttrs();
        }


        
        public LocationTypeGPLinkCode(Boolean DefaultCreate, Boolean DefaultAttributes)
            : base(null)	// No owner
        {
            _AltatecOpts.DefaultCreate = DefaultCreate;
            _AltatecOpts.DefaultAttributes = DefaultAttributes;
            ClearAttributes();
            InitAttrs();
        }

        
        public override void _DeserializeFixParents(Altatec.MessageFramework.Xml.IEmfXML parentObj)
        {
            base._DeserializeFixParents(parentObj);
                        if (_AltatecOpts.Filters.SetFilter != null) {
            	LinkCode = __LinkCode;            }
        }

        
        public bool LinkCode_IsDefined
        {
            get
            {
                return ( __LinkCode != null );
            }
        }
    }
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.vendor.example/open/MedicalRecord")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class ApplicationType : IdentType
    {
        
        private string __ApplicationMnemonic;
        
        private string __ApplicationName;

        public string ApplicationMnemonic
        {
            get
            {
                if (_AltatecOpts.Filters.GetFilter == null)
                    return this.__ApplicationMnemonic;
                else
                    return (string)_AltatecOpts.Filters.GetFilter(this, "ApplicationMnemonic", __ApplicationMnemonic);
            }
            set
            {
                object xxGetFilterValuexx = SetFilter(value, "ApplicationMnemonic");
                if (xxGetFilterValuexx != null)
                    this.__ApplicationMnemonic = (string)xxGetFilterValuexx;
            }
        }
        
        public string ApplicationName
        {
            get
            {
                if (_AltatecOpts.Filters.GetFilter == null)
                    return this.__ApplicationName;
                else
                    return (string)_AltatecOpts.Filters.GetFilter(this, "ApplicationName", __ApplicationName);
            }
            set
            {
                object xxGetFilterValuexx = SetFilter(value, "ApplicationName");
                if (xxGetFilterValuexx != null)
                    this.__ApplicationName = (string)xxGetFilterValuexx;
            }
        }
        
        public override string Xml
        {
            get
            {
                return EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }

        public static ApplicationType FromXml(string Xml)
        {
            ApplicationType temp = (ApplicationType)Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(ApplicationType));
            temp._DeserializeFixParents(null);
            return temp;
        }

        public static ApplicationType FromXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions)
        {
            ApplicationType temp = (ApplicationType)Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(ApplicationType));
            temp._AltatecOpts = xmlOptions;
            temp._DeserializeFixParents(null);
            return temp;
        }

        public static ApplicationType FromLegacyXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions)
        {
            ApplicationType temp = new ApplicationType(xmlOptions);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, temp);
            return temp;
        }

        public static ApplicationType FromLegacyXml(string Xml)
        {
            ApplicationType temp = new ApplicationType(true, false);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, temp);
            return temp;
        }

        
        public override void InitAttrs()
        {
            base.InitAttrs();
        }


        
        public override void ClearAttributes()
        {
            base.ClearAttributes();
        }

        
        public ApplicationType(Altatec.MessageFramework.Xml.IEmfXML parentObj)
            : base(parentObj)
        {
            ClearAttributes();
            InitAttrs();
        }


        
        public ApplicationType(Altatec.MessageFramework.Xml.EmfXmlOptions opts)
            : base(opts)
        {
            ClearAttributes();
            InitAttrs();
        }


        
        public ApplicationType()
            : base(null)	// No owner
        {
            ClearAttributes();
            InitAttrs();
        }


        
        public ApplicationType(Boolean DefaultCreate, Boolean DefaultAttributes)
            : base(null)	// No owner
        {
            _AltatecOpts.DefaultCreate = DefaultCreate;
            _AltatecOpts.DefaultAttributes = DefaultAttributes;
            ClearAttributes();
            InitAttrs();
        }

        
        public override void _DeserializeFixParents(Altatec.MessageFramework.Xml.IEmfXML parentObj)
        {
            base._DeserializeFixParents(parentObj);
                        if (_AltatecOpts.Filters.SetFilter != null) {
            	ApplicationName = __ApplicationName;            	ApplicationMnemonic = __ApplicationMnemonic;            }
        }

        
        public bool ApplicationName_IsDefined
        {
            get
            {
                return ( __ApplicationName != null );
            }
        }

        
        public bool ApplicationMnemonic_IsDefined
        {
            get
            {
                return ( __ApplicationMnemonic != null );
            }
        }
    }
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.vendor.example/open/MedicalRecord")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class RoleType : IdentType
    {
        
        private ApplicationType __Application;
        
        private IdentType __Team;
        
        private IdentType __Location;

        [System.Xml.Serialization.XmlElementAttribute("Application", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public ApplicationType Application
        {
            get
            {
                if (_AltatecOpts.DefaultCreate)
                    if (__Application == null)
                	    __Application = new ApplicationType(this);
                return this.__Application;
            }
            set
            {
                __Application = value;
                if (__Application != null)
                	__Application._DeserializeFixParents(this);
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Team", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public IdentType Team
        {
            get
            {
                if (_AltatecOpts.DefaultCreate)
                    if (__Team == null)
                	    __Team = new IdentType(this);
                return this.__Team;
            }
            set
            {
                __Team = value;
                if (__Team != null)
                	__Team._DeserializeFixParents(this);
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Location", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public IdentType Location
        {
            get
            {
                if (_AltatecOpts.DefaultCreate)
                    if (__Location == null)
                	    __Location = new IdentType(this);
                return this.__Location;
            }
            set
            {
                __Location = value;
                if (__Location != null)
                	__Location._DeserializeFixParents(this);
            }
        }
        
        public override string Xml
        {
            get
            {
                return EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }

        public static RoleType FromXml(string Xml)
        {
            RoleType temp = (RoleType)Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(RoleType));
            temp._DeserializeFixParents(null);
            return temp;
        }

        public static RoleType FromXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions)
        {
            RoleType temp = (RoleType)Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(RoleType));
            temp._AltatecOpts = xmlOptions;
            temp._DeserializeFixParents(null);
            return temp;
        }

        public static RoleType FromLegacyXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions)
        {
            RoleType temp = new RoleType(xmlOptions);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, temp);
            return temp;
        }

        public static RoleType FromLegacyXml(string Xml)
        {
            RoleType temp = new RoleType(true, false);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, temp);
            return temp;
        }

        
        public override void InitAttrs()
        {
            base.InitAttrs();
        }


        
        public override void ClearAttributes()
        {
            base.ClearAttributes();
        }

        
        public RoleType(Altatec.MessageFramework.Xml.IEmfXML parentObj)
            : base(parentObj)
        {
            ClearAttributes();
            InitAttrs();
        }


        
        public RoleType(Altatec.MessageFramework.Xml.EmfXmlOptions opts)
            : base(opts)
        {
            ClearAttributes();
            InitAttrs();
        }


        
        public RoleType()
            : base(null)	// No owner
        {
            ClearAttributes();
            InitAttrs();
        }


        
        public RoleType(Boolean DefaultCreate, Boolean DefaultAttributes)
            : base(null)	// No owner
        {
            _AltatecOpts.DefaultCreate = DefaultCreate;
            _AltatecOpts.DefaultAttributes = DefaultAttributes;
            ClearAttributes();
            InitAttrs();
        }

        
        public override void _DeserializeFixParents(Altatec.MessageFramework.Xml.IEmfXML parentObj)
        {
            base._DeserializeFixParents(parentObj);
                        if (__Application != null)
            	__Application._DeserializeFixParents(this);            if (__Team != null)
            	__Team._DeserializeFixParents(this);            if (__Location != null)
            	__Location._DeserializeFixParents(this);
        }

        
        public bool Team_IsDefined
        {
        	get
        	{
        		if ( ( __Team == null ) ) return false;
        		if ( ( __Team != null ) ) return ( ((Altatec.MessageFramework.Xml.IEmfXML)__Team)._IsDefined() );
        		return true;
            }
        }

        
        public bool Application_IsDefined
        {
        	get
        	{
        		if ( ( __Application == null ) ) return false;
        		if ( ( __Application != null ) ) return ( ((Altatec.MessageFramework.Xml.IEmfXML)__Application)._IsDefined() );
        		return true;
            }
        }

        
        public bool Location_IsDefined
        {
        	get
        	{
        		if ( ( __Location == null ) ) return false;
        		if ( ( __Location != null ) ) return ( ((Altatec.MessageFramework.Xml.IEmfXML)__Location)._IsDefined() );
        		return true;
            }
        }
    }
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.vendor.example/open/MedicalRecord")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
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
                if (_AltatecOpts.Filters.GetFilter == null)
                    return this.__HouseNameFlat;
                else
                    return (string)_AltatecOpts.Filters.GetFilter(this, "HouseNameFlat", __HouseNameFlat);
            }
            set
            {
                object xxGetFilterValuexx = SetFilter(value, "HouseNameFlat");
                if (xxGetFilterValuexx != null)
                    this.__HouseNameFlat = (string)xxGetFilterValuexx;
            }
        }
        
        public string Street
        {
            get
            {
                if (_AltatecOpts.Filters.GetFilter == null)
                    return this.__Street;
                else
                    return (string)_AltatecOpts.Filters.GetFilter(this, "Street", __Street);
            }
            set
            {
                object xxGetFilterValuexx = SetFilter(value, "Street");
                if (xxGetFilterValuexx != null)
                    this.__Street = (string)xxGetFilterValuexx;
            }
        }
        
        public string Village
        {
            get
            {
                if (_AltatecOpts.Filters.GetFilter == null)
                    return this.__Village;
                else
                    return (string)_AltatecOpts.Filters.GetFilter(this, "Village", __Village);
            }
            set
            {
                object xxGetFilterValuexx = SetFilter(value, "Village");
                if (xxGetFilterValuexx != null)
                    this.__Village = (string)xxGetFilterValuexx;
            }
        }
        
        public string Town
        {
            get
            {
                if (_AltatecOpts.Filters.GetFilter == null)
                    return this.__Town;
                else
                    return (string)_AltatecOpts.Filters.GetFilter(this, "Town", __Town);
            }
            set
            {
                object xxGetFilterValuexx = SetFilter(value, "Town");
                if (xxGetFilterValuexx != null)
                    this.__Town = (string)xxGetFilterValuexx;
            }
        }
        
        public string County
        {
            get
            {
                if (_AltatecOpts.Filters.GetFilter == null)
                    return this.__County;
                else
                    return (string)_AltatecOpts.Filters.GetFilter(this, "County", __County);
            }
            set
            {
                object xxGetFilterValuexx = SetFilter(value, "County");
                if (xxGetFilterValuexx != null)
                    this.__County = (string)xxGetFilterValuexx;
            }
        }
        
        public string PostCode
        {
            get
            {
                if (_AltatecOpts.Filters.GetFilter == null)
                    return this.__PostCode;
                else
                    return (string)_AltatecOpts.Filters.GetFilter(this, "PostCode", __PostCode);
            }
            set
            {
                object xxGetFilterValuexx = SetFilter(value, "PostCode");
                if (xxGetFilterValuexx != null)
                    this.__PostCode = (string)xxGetFilterValuexx;
            }
        }
        
        public override string Xml
        {
            get
            {
                return EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }

        public static AddressType FromXml(string Xml)
        {
            AddressType temp = (AddressType)Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(AddressType));
            temp._DeserializeFixParents(null);
            return temp;
        }

        public static AddressType FromXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions)
        {
            AddressType temp = (AddressType)Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(AddressType));
            temp._AltatecOpts = xmlOptions;
            temp._DeserializeFixParents(null);
            return temp;
        }

        public static AddressType FromLegacyXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions)
        {
            AddressType temp = new AddressType(xmlOptions);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, temp);
            return temp;
        }

        public static AddressType FromLegacyXml(string Xml)
        {
            AddressType temp = new AddressType(true, false);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, temp);
            return temp;
        }

        
        public override void InitAttrs()
        {
            base.InitAttrs();
        }


        
        public override void ClearAttributes()
        {
            base.ClearAttributes();
        }

        
        public AddressType(Altatec.MessageFramework.Xml.IEmfXML parentObj)
            : base(parentObj)
        {
            ClearAttributes();
            InitAttrs();
        }


        
        public AddressType(Altatec.MessageFramework.Xml.EmfXmlOptions opts)
            : base(opts)
        {
            ClearAttributes();
            InitAttrs();
        }


        
        public AddressType()
            : base(null)	// No owner
        {
            ClearAttributes();
            InitAttrs();
        }


        
        public AddressType(Boolean DefaultCreate, Boolean DefaultAttributes)
            : base(null)	// No owner
        {
            _AltatecOpts.DefaultCreate = DefaultCreate;
            _AltatecOpts.DefaultAttributes = DefaultAttributes;
            ClearAttributes();
            InitAttrs();
        }

        
        public override void _DeserializeFixParents(Altatec.MessageFramework.Xml.IEmfXML parentObj)
        {
            base._DeserializeFixParents(parentObj);
                        if (_AltatecOpts.Filters.SetFilter != null) {
            	    Village = __Village;            	PostCode = __PostCode;            	Street = __Street;            	HouseNameFlat = __HouseNameFlat;                        	            	County = __County;            	Town = __Town;            }
        }

        
        public bool PostCode_IsDefined
        {
            get
            {
                return ( __PostCode != null );
            }
        }

        
        public bool Street_IsDefined
        {
            get
            {
                return ( __Street != null );
            }
        }

        
        public bool Village_IsDefined
        {
            get
            {
                return ( __Village != null );
            }
        }

        
        public bool Town_IsDefined
        {
            get
            {
                return ( __Town != null );
            }
        }

        
        public bool HouseNameFlat_IsDefined
        {
            get
            {
                return ( __HouseNameFlat != null );
            }
        }

        
        public bool County_IsDefined
        {
            get
            {
                return ( __County != null );
            }
        }
    }
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.vendor.example/open/MedicalRecord")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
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
                if (_AltatecOpts.Filters.GetFilter == null)
                    return this.__Mnemonic;
                else
                    return (string)_AltatecOpts.Filters.GetFilter(this, "Mnemonic", __Mnemonic);
            }
            set
            {
                object xxGetFilterValuexx = SetFilter(value, "Mnemonic");
                if (xxGetFilterValuexx != null)
                    this.__Mnemonic = (string)xxGetFilterValuexx;
            }
        }
        
        public string Description
        {
            get
            {
                if (_AltatecOpts.Filters.GetFilter == null)
                    return this.__Description;
                else
                    return (string)_AltatecOpts.Filters.GetFilter(this, "Description", __Description);
            }
            set
            {
                object xxGetFilterValuexx = SetFilter(value, "Description");
                if (xxGetFilterValuexx != null)
                    this.__Description = (string)xxGetFilterValuexx;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Namespace="http://schemas.vendor.example/open/MedicalRecord", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public PersonCategoryTypePurpose Purpose
        {
            get
            {
                if (_AltatecOpts.Filters.GetFilter == null)
                    return this.__Purpose;
                else
                    return (PersonCategoryTypePurpose)_AltatecOpts.Filters.GetFilter(this, "Purpose", __Purpose);
            }
            set
            {
                object xxGetFilterValuexx = SetFilter(value, "Purpose");
                if (xxGetFilterValuexx != null)
                    this.__Purpose = (PersonCategoryTypePurpose)xxGetFilterValuexx;
                PurposeSpecified = xxGetFilterValuexx != null;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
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
                return EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }

        public static PersonCategoryType FromXml(string Xml)
        {
            PersonCategoryType temp = (PersonCategoryType)Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(PersonCategoryType));
            temp._DeserializeFixParents(null);
            return temp;
        }

        public static PersonCategoryType FromXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions)
        {
            PersonCategoryType temp = (PersonCategoryType)Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(PersonCategoryType));
            temp._AltatecOpts = xmlOptions;
            temp._DeserializeFixParents(null);
            return temp;
        }

        public static PersonCategoryType FromLegacyXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions)
        {
            PersonCategoryType temp = new PersonCategoryType(xmlOptions);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, temp);
            return temp;
        }

        public static PersonCategoryType FromLegacyXml(string Xml)
        {
            PersonCategoryType temp = new PersonCategoryType(true, false);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, temp);
            return temp;
        }

        
        public override void InitAttrs()
        {
            base.InitAttrs();
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string PurposeStringRep
        {
            get { return EmfEnum.XMLString(this.Purpose); }
            set { this.Purpose = (PersonCategoryTypePurpose)EmfEnum.Parse(typeof(PersonCategoryTypePurpose), value); }
        }
        
        public override void ClearAttributes()
        {
            base.ClearAttributes();
            this.PurposeSpecified = false;
        }

        
        public PersonCategoryType(Altatec.MessageFramework.Xml.IEmfXML parentObj)
            : base(parentObj)
        {
            ClearAttributes();
            InitAttrs();
        }


        
        public PersonCategoryType(Altatec.MessageFramework.Xml.EmfXmlOptions opts)
            : base(opts)
        {
            ClearAttributes();
            InitAttrs();
        }


        
        public PersonCategoryType()
            : base(null)	// No owner
        {
            ClearAttributes();
            InitAttrs();
        }


        
        public PersonCategoryType(Boolean DefaultCreate, Boolean DefaultAttributes)
            : base(null)	// No owner
        {
            _AltatecOpts.DefaultCreate = DefaultCreate;
            _AltatecOpts.DefaultAttributes = DefaultAttributes;
            ClearAttributes();
            InitAttrs();
        }

        
        public override void _DeserializeFixParents(Altatec.MessageFramework.Xml.IEmfXML parentObj)
        {
            base._DeserializeFixParents(parentObj);
                        if (_AltatecOpts.Filters.SetFilter != null) {
            	if (PurposeSpecified) Purpose = __Purpose;            	Mnemonic = __Mnemonic;            	Description = __Description;            }
        }

        
        public bool Mnemonic_IsDefined
        {
            get
            {
                return ( __Mnemonic != null );
            }
        }

        
        public bool Description_IsDefined
        {
            get
            {
                return ( __Description != null );
            }
        }
    }
}
