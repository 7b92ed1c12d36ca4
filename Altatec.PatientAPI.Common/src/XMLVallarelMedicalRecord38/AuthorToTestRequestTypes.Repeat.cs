using System.Diagnostics;
using System.Xml.Serialization;
using System;
using System.ComponentModel;
namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
    public class AuthorType : Altatec.MessageFramework.Xml.EmfXmlBaseType
    {

        [System.Xml.Serialization.XmlElementAttribute("User", Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false)]
        public IdentType User
{
    get
    {
       if (_AltatecOpts.DefaultCreate)
       {
           if (__User == null)
           {
               __User = new IdentType(this);
           }
       }
       return __User;
    }
    set
    {
       __User = value;
       if (__User != null)
       {
           __User._DeserializeFixParents(this);
       }
    }
}
private IdentType __User;

        private string __SystemDate;

        public string SystemDate
{
    get
    {
        if (_AltatecOpts.Filters.GetFilter == null)
        {
            return __SystemDate;
        }
        return (string)_AltatecOpts.Filters.GetFilter(this, "SystemDate", __SystemDate);
    }
    set
    {
        object newValue = SetFilter((object)value, "SystemDate");
        if (newValue != null)
        {
            __SystemDate = (string)newValue;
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

        public static AuthorType FromXml(string Xml)
        {
            AuthorType ret = (AuthorType)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(AuthorType)));
            ret._DeserializeFixParents(null);
            return ret;
        }

        public static AuthorType FromXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions)
        {
            AuthorType ret = (AuthorType)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(AuthorType)));
            ret._AltatecOpts = xmlOptions;
            ret._DeserializeFixParents(null);
            return ret;
        }

        public static AuthorType FromLegacyXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions)
        {
            AuthorType obj = new AuthorType(xmlOptions);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, obj);
            return obj;
        }

        public static AuthorType FromLegacyXml(string Xml)
        {
            AuthorType obj = new AuthorType(true, false);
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

        public AuthorType(Altatec.MessageFramework.Xml.IEmfXML parentObj)
            : base(parentObj)
        {
            this.ClearAttributes();
            this.InitAttrs();
        }

        public AuthorType(Altatec.MessageFramework.Xml.EmfXmlOptions opts)
            : base(opts)
        {
            this.ClearAttributes();
            this.InitAttrs();
        }

        public AuthorType()
            : base(null)
        {
            this.ClearAttributes();
            this.InitAttrs();
        }

        public AuthorType(bool DefaultCreate, bool DefaultAttributes)
            : base(null)
        {
            this._AltatecOpts.DefaultCreate = DefaultCreate;
            this._AltatecOpts.DefaultAttributes = DefaultAttributes;
            this.ClearAttributes();
            this.InitAttrs();
        }

        public override void _DeserializeFixParents(Altatec.MessageFramework.Xml.IEmfXML parentObj)
        {
            base._DeserializeFixParents(parentObj);
            if (__User != null)
            {
                __User._DeserializeFixParents(this);
            }
            if (_AltatecOpts.Filters.SetFilter != null)
            {
                this.SystemDate = __SystemDate;
            }
        }

        public bool SystemDate_IsDefined
        {
            get
            {
                return __SystemDate != null;
            }
        }
        public bool User_IsDefined
        {
            get
            {
                if (__User == null)
                {
                    return false;
                }
                else if (__User != null)
                {
                    return (__User)._IsDefined();
                }
                else
                {
                    return true;
                }
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
    public class StructuredIdentType : IdentType, Altatec.MessageFramework.Xml.IEmfXMLChoiceCheck
    {

        public void Item_Set_AgreedID(string value)
{
    ItemElementName = ItemChoiceType.AgreedID;
    Item = value;
}

public void Item_Set_Name(string value)
{
    ItemElementName = ItemChoiceType.Name;
    Item = value;
}

public StructuredIdentTypeNationalCode Item_Create_NationalCode()
{
    ItemElementName = ItemChoiceType.NationalCode;
    StructuredIdentTypeNationalCode child = new StructuredIdentTypeNationalCode(this);
    Item = child;
    return child;
}

public void Item_Set_NationalCode(StructuredIdentTypeNationalCode value)
{
    ItemElementName = ItemChoiceType.NationalCode;
    Item = value;
    value._DeserializeFixParents(this);
}

[System.Xml.Serialization.XmlIgnore]
public StructuredIdentTypeNationalCode Item_GetAs_NationalCode
{
    get { return (StructuredIdentTypeNationalCode)Item; }
}

        [System.Xml.Serialization.XmlElementAttribute("AgreedID", typeof(string), Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.Xml.Serialization.XmlElementAttribute("Name", typeof(string), Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.Xml.Serialization.XmlElementAttribute("NationalCode", typeof(StructuredIdentTypeNationalCode), Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemElementName")]
        public object Item
{
    get
    {
        if (_AltatecOpts.Filters.GetFilter == null)
        {
            return __Item;
        }
        return _AltatecOpts.Filters.GetFilter(this, "Item", __Item);
    }
    set
    {
        object newValue = SetFilter((object)value, "Item");
        if (newValue != null)
        {
            __Item = newValue;
        }
    }
}
private object __Item;
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ItemChoiceType ItemElementName
        {
            get
            {
                if (_AltatecOpts.Filters.GetFilter == null)
                {
                    return __ItemElementName;
                }
                return (ItemChoiceType)_AltatecOpts.Filters.GetFilter(this, "ItemElementName", __ItemElementName);
            }
            set
            {
                object newValue = SetFilter((object)value, "ItemElementName");
                if (newValue != null)
                {
                    __ItemElementName = (ItemChoiceType)newValue;
                }
            }
        }
private ItemChoiceType __ItemElementName;
        public override string Xml
        {
            get
            {
                return Altatec.MessageFramework.Xml.EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }

        public static new StructuredIdentType FromXml(string Xml)
        {
            StructuredIdentType ret = (StructuredIdentType)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(StructuredIdentType)));
            ret._DeserializeFixParents(null);
            return ret;
        }

        public static new StructuredIdentType FromXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions)
        {
            StructuredIdentType ret = (StructuredIdentType)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(StructuredIdentType)));
            ret._AltatecOpts = xmlOptions;
            ret._DeserializeFixParents(null);
            return ret;
        }

        public static new StructuredIdentType FromLegacyXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions)
        {
            StructuredIdentType obj = new StructuredIdentType(xmlOptions);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, obj);
            return obj;
        }

        public static new StructuredIdentType FromLegacyXml(string Xml)
        {
            StructuredIdentType obj = new StructuredIdentType(true, false);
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

        public StructuredIdentType(Altatec.MessageFramework.Xml.IEmfXML parentObj)
            : base(parentObj)
        {
            this.ClearAttributes();
            this.InitAttrs();
        }

        public StructuredIdentType(Altatec.MessageFramework.Xml.EmfXmlOptions opts)
            : base(opts)
        {
            this.ClearAttributes();
            this.InitAttrs();
        }

        public StructuredIdentType()
            : base((Altatec.MessageFramework.Xml.IEmfXML)null)
        {
            this.ClearAttributes();
            this.InitAttrs();
        }

        public StructuredIdentType(bool DefaultCreate, bool DefaultAttributes)
            : base((Altatec.MessageFramework.Xml.IEmfXML)null)
        {
            this._AltatecOpts.DefaultCreate = DefaultCreate;
            this._AltatecOpts.DefaultAttributes = DefaultAttributes;
            this.ClearAttributes();
            this.InitAttrs();
        }

        public override void _DeserializeFixParents(Altatec.MessageFramework.Xml.IEmfXML parentObj)
        {
            base._DeserializeFixParents(parentObj);
            if (__Item != null)
            {
                if (__Item is Altatec.MessageFramework.Xml.IEmfXML)
                {
                    ((Altatec.MessageFramework.Xml.IEmfXML)__Item)._DeserializeFixParents(this);
                }
            }
            if (_AltatecOpts.Filters.SetFilter != null)
            {
                if (__Item is Altatec.MessageFramework.Xml.IEmfXML)
                {
                    // do nothing
                }
                else
                {
                    this.Item = __Item;
                }
                this.ItemElementName = __ItemElementName;
            }
        }

        public bool Item_IsDefined
        {
            get
            {
                return __Item != null;
            }
        }

        public bool _ChoiceDoesElementExists(string elementName)
        {
            if (elementName == "AgreedID")
            {
                return true;
            }
            else if (elementName == "Name")
            {
                return true;
            }
            else if (elementName == "NationalCode")
            {
                return true;
            }
            else
                return false;
        }

        public object _ComplexChild(string elementName)
        {
            if (elementName == "NationalCode")
            {
                return this.Item_Create_NationalCode();
            }
            else
                return null;
        }

        public void _SetSimpleChild(string elementName, string elementValue)
        {
            if (elementName == "AgreedID")
            {
                this.Item_Set_AgreedID(elementValue);
            }
            if (elementName == "Name")
            {
                this.Item_Set_Name(elementValue);
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
    public class StructuredIdentTypeNationalCode : Altatec.MessageFramework.Xml.EmfXmlBaseType
    {

        private string __CodeScheme;

        public string CodeScheme
{
    get
    {
        if (_AltatecOpts.Filters.GetFilter == null)
        {
            return __CodeScheme;
        }
        return (string)_AltatecOpts.Filters.GetFilter(this, "CodeScheme", __CodeScheme);
    }
    set
    {
        object newValue = SetFilter((object)value, "CodeScheme");
        if (newValue != null)
        {
            __CodeScheme = (string)newValue;
        }
    }
}
        private string __Code;

        public string Code
{
    get
    {
        if (_AltatecOpts.Filters.GetFilter == null)
        {
            return __Code;
        }
        return (string)_AltatecOpts.Filters.GetFilter(this, "Code", __Code);
    }
    set
    {
        object newValue = SetFilter((object)value, "Code");
        if (newValue != null)
        {
            __Code = (string)newValue;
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

        public static StructuredIdentTypeNationalCode FromXml(string Xml)
        {
            StructuredIdentTypeNationalCode ret = (StructuredIdentTypeNationalCode)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(StructuredIdentTypeNationalCode)));
            ret._DeserializeFixParents(null);
            return ret;
        }

        public static StructuredIdentTypeNationalCode FromXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions)
        {
            StructuredIdentTypeNationalCode ret = (StructuredIdentTypeNationalCode)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(StructuredIdentTypeNationalCode)));
            ret._AltatecOpts = xmlOptions;
            ret._DeserializeFixParents(null);
            return ret;
        }

        public static StructuredIdentTypeNationalCode FromLegacyXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions)
        {
            StructuredIdentTypeNationalCode obj = new StructuredIdentTypeNationalCode(xmlOptions);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, obj);
            return obj;
        }

        public static StructuredIdentTypeNationalCode FromLegacyXml(string Xml)
        {
            StructuredIdentTypeNationalCode obj = new StructuredIdentTypeNationalCode(true, false);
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

        public StructuredIdentTypeNationalCode(Altatec.MessageFramework.Xml.IEmfXML parentObj)
            : base(parentObj)
        {
            this.ClearAttributes();
            this.InitAttrs();
        }

        public StructuredIdentTypeNationalCode(Altatec.MessageFramework.Xml.EmfXmlOptions opts)
            : base(opts)
        {
            this.ClearAttributes();
            this.InitAttrs();
        }

        public StructuredIdentTypeNationalCode()
            : base(null)
        {
            this.ClearAttributes();
            this.InitAttrs();
        }

        public StructuredIdentTypeNationalCode(bool DefaultCreate, bool DefaultAttributes)
            : base(null)
        {
            this._AltatecOpts.DefaultCreate = DefaultCreate;
            this._AltatecOpts.DefaultAttributes = DefaultAttributes;
            this.ClearAttributes();
            this.InitAttrs();
        }

        public override void _DeserializeFixParents(Altatec.MessageFramework.Xml.IEmfXML parentObj)
        {
            base._DeserializeFixParents(parentObj);
            if (_AltatecOpts.Filters.SetFilter != null)
            {
                this.Code = __Code;
                this.CodeScheme = __CodeScheme;
            }
        }

        public bool Code_IsDefined
        {
            get
            {
                return __Code != null;
            }
        }
        public bool CodeScheme_IsDefined
        {
            get
            {
                return __CodeScheme != null;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
    public class TestRequestType : CodedItemBaseType
    {

        private string __Reference;

        public string Reference
{
    get
    {
        if (_AltatecOpts.Filters.GetFilter == null)
        {
            return __Reference;
        }
        return (string)_AltatecOpts.Filters.GetFilter(this, "Reference", __Reference);
    }
    set
    {
        object newValue = SetFilter((object)value, "Reference");
        if (newValue != null)
        {
            __Reference = (string)newValue;
        }
    }
}
        [System.Xml.Serialization.XmlElementAttribute("RequestHeaderID", Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false)]
        public IdentType RequestHeaderID
{
    get
    {
       if (_AltatecOpts.DefaultCreate)
       {
           if (__RequestHeaderID == null)
           {
               __RequestHeaderID = new IdentType(this);
           }
       }
       return __RequestHeaderID;
    }
    set
    {
       __RequestHeaderID = value;
       if (__RequestHeaderID != null)
       {
           __RequestHeaderID._DeserializeFixParents(this);
       }
    }
}
private IdentType __RequestHeaderID;
        private string __SpecimenType;

        public string SpecimenType
{
    get
    {
        if (_AltatecOpts.Filters.GetFilter == null)
        {
            return __SpecimenType;
        }
        return (string)_AltatecOpts.Filters.GetFilter(this, "SpecimenType", __SpecimenType);
    }
    set
    {
        object newValue = SetFilter((object)value, "SpecimenType");
        if (newValue != null)
        {
            __SpecimenType = (string)newValue;
        }
    }
}
        [System.Xml.Serialization.XmlElementAttribute("SpecimenTypeCode", Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false)]
        public StringCodeType SpecimenTypeCode
{
    get
    {
       if (_AltatecOpts.DefaultCreate)
       {
           if (__SpecimenTypeCode == null)
           {
               __SpecimenTypeCode = new StringCodeType(this);
           }
       }
       return __SpecimenTypeCode;
    }
    set
    {
       __SpecimenTypeCode = value;
       if (__SpecimenTypeCode != null)
       {
           __SpecimenTypeCode._DeserializeFixParents(this);
       }
    }
}
private StringCodeType __SpecimenTypeCode;
        private string __CollectionDate;

        public string CollectionDate
{
    get
    {
        if (_AltatecOpts.Filters.GetFilter == null)
        {
            return __CollectionDate;
        }
        return (string)_AltatecOpts.Filters.GetFilter(this, "CollectionDate", __CollectionDate);
    }
    set
    {
        object newValue = SetFilter((object)value, "CollectionDate");
        if (newValue != null)
        {
            __CollectionDate = (string)newValue;
        }
    }
}
        private TestRequestTypeStatus __Status;
        private bool __StatusSpecified;

        public TestRequestTypeStatus Status
{
    get
    {
        if (_AltatecOpts.Filters.GetFilter == null)
        {
            return __Status;
        }
        return (TestRequestTypeStatus)_AltatecOpts.Filters.GetFilter(this, "Status", __Status);
    }
    set
    {
        object newValue = SetFilter((object)value, "Status");
        if (newValue != null)
        {
            __Status = (TestRequestTypeStatus)newValue;
        }
        StatusSpecified = (newValue != null);
    }
}
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool StatusSpecified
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
        private string __LastStatusDate;

        public string LastStatusDate
{
    get
    {
        if (_AltatecOpts.Filters.GetFilter == null)
        {
            return __LastStatusDate;
        }
        return (string)_AltatecOpts.Filters.GetFilter(this, "LastStatusDate", __LastStatusDate);
    }
    set
    {
        object newValue = SetFilter((object)value, "LastStatusDate");
        if (newValue != null)
        {
            __LastStatusDate = (string)newValue;
        }
    }
}
        [System.Xml.Serialization.XmlElementAttribute("ResultsRef", Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false)]
        public IdentType ResultsRef
{
    get
    {
       if (_AltatecOpts.DefaultCreate)
       {
           if (__ResultsRef == null)
           {
               __ResultsRef = new IdentType(this);
           }
       }
       return __ResultsRef;
    }
    set
    {
       __ResultsRef = value;
       if (__ResultsRef != null)
       {
           __ResultsRef._DeserializeFixParents(this);
       }
    }
}
private IdentType __ResultsRef;
        [System.Xml.Serialization.XmlElementAttribute("InvestigationRef", Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false)]
        public IdentType[] _InvestigationRef
        {
            get
            {
                return IdentTypeCollection.ToArray(__InvestigationRef);
            }
            set
            {
                __InvestigationRef = IdentTypeCollection.FromArray(value);
                if (__InvestigationRef != null)
                {
                    __InvestigationRef._DeserializeFixParents(this);
                }
            }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public IdentTypeCollection InvestigationRef
{
    get
    {
       if (__InvestigationRef == null)
       {
           __InvestigationRef = new IdentTypeCollection(this);
       }
       return __InvestigationRef;
    }
    set
    {
       __InvestigationRef = value;
       if (__InvestigationRef != null)
       {
           __InvestigationRef._DeserializeFixParents(this);
       }
    }
}
private IdentTypeCollection __InvestigationRef;
        private string __ResultsDate;

        public string ResultsDate
{
    get
    {
        if (_AltatecOpts.Filters.GetFilter == null)
        {
            return __ResultsDate;
        }
        return (string)_AltatecOpts.Filters.GetFilter(this, "ResultsDate", __ResultsDate);
    }
    set
    {
        object newValue = SetFilter((object)value, "ResultsDate");
        if (newValue != null)
        {
            __ResultsDate = (string)newValue;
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

        public static new TestRequestType FromXml(string Xml)
        {
            TestRequestType ret = (TestRequestType)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(TestRequestType)));
            ret._DeserializeFixParents(null);
            return ret;
        }

        public static new TestRequestType FromXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions)
        {
            TestRequestType ret = (TestRequestType)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(TestRequestType)));
            ret._AltatecOpts = xmlOptions;
            ret._DeserializeFixParents(null);
            return ret;
        }

        public static new TestRequestType FromLegacyXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions)
        {
            TestRequestType obj = new TestRequestType(xmlOptions);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, obj);
            return obj;
        }

        public static new TestRequestType FromLegacyXml(string Xml)
        {
            TestRequestType obj = new TestRequestType(true, false);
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
            this.StatusSpecified = false;
        }

        public TestRequestType(Altatec.MessageFramework.Xml.IEmfXML parentObj)
            : base(parentObj)
        {
            this.ClearAttributes();
            this.InitAttrs();
        }

        public TestRequestType(Altatec.MessageFramework.Xml.EmfXmlOptions opts)
            : base(opts)
        {
            this.ClearAttributes();
            this.InitAttrs();
        }

        public TestRequestType()
            : base((Altatec.MessageFramework.Xml.IEmfXML)null)
        {
            this.ClearAttributes();
            this.InitAttrs();
        }

        public TestRequestType(bool DefaultCreate, bool DefaultAttributes)
            : base((Altatec.MessageFramework.Xml.IEmfXML)null)
        {
            this._AltatecOpts.DefaultCreate = DefaultCreate;
            this._AltatecOpts.DefaultAttributes = DefaultAttributes;
            this.ClearAttributes();
            this.InitAttrs();
        }

        public override void _DeserializeFixParents(Altatec.MessageFramework.Xml.IEmfXML parentObj)
        {
            base._DeserializeFixParents(parentObj);
            if (__SpecimenTypeCode != null)
            {
                __SpecimenTypeCode._DeserializeFixParents(this);
            }
            if (__RequestHeaderID != null)
            {
                __RequestHeaderID._DeserializeFixParents(this);
            }
            if (__InvestigationRef != null)
            {
                __InvestigationRef._DeserializeFixParents(this);
            }
            if (__ResultsRef != null)
            {
                __ResultsRef._DeserializeFixParents(this);
            }
            if (_AltatecOpts.Filters.SetFilter != null)
            {
                if (this.StatusSpecified)
                    this.Status = __Status;
                this.CollectionDate = __CollectionDate;
                this.ResultsDate = __ResultsDate;
                this.Reference = __Reference;
                this.LastStatusDate = __LastStatusDate;
                this.SpecimenType = __SpecimenType;
            }
        }

        public bool Reference_IsDefined
        {
            get
            {
                return __Reference != null;
            }
        }
        public bool ResultsDate_IsDefined
        {
            get
            {
                return __ResultsDate != null;
            }
        }
        public bool ResultsRef_IsDefined
        {
            get
            {
                if (__ResultsRef == null)
                {
                    return false;
                }
                else if (__ResultsRef != null)
                {
                    return (__ResultsRef)._IsDefined();
                }
                else
                {
                    return true;
                }
            }
        }
        public bool RequestHeaderID_IsDefined
        {
            get
            {
                if (__RequestHeaderID == null)
                {
                    return false;
                }
                else if (__RequestHeaderID != null)
                {
                    return (__RequestHeaderID)._IsDefined();
                }
                else
                {
                    return true;
                }
            }
        }
        public bool InvestigationRef_IsDefined
        {
            get
            {
                if (__InvestigationRef == null)
                {
                    return false;
                }
                else if (__InvestigationRef != null)
                {
                    return (__InvestigationRef)._IsDefined();
                }
                else
                {
                    return true;
                }
            }
        }
        public bool SpecimenType_IsDefined
        {
            get
            {
                return __SpecimenType != null;
            }
        }
        public bool CollectionDate_IsDefined
        {
            get
            {
                return __CollectionDate != null;
            }
        }
        public bool SpecimenTypeCode_IsDefined
        {
            get
            {
                if (__SpecimenTypeCode == null)
                {
                    return false;
                }
                else if (__SpecimenTypeCode != null)
                {
                    return (__SpecimenTypeCode)._IsDefined();
                }
                else
                {
                    return true;
                }
            }
        }
        public bool LastStatusDate_IsDefined
        {
            get
            {
                return __LastStatusDate != null;
            }
        }
    }
}
