using System;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.Diagnostics;
using Altatec.MessageFramework.Xml;
namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.altatec.com/emisopen/MedicalRecord")]
    public class PathologyReportTypeOriginalRequestor : EmfXmlBaseType, IEmfXMLChoiceCheck
    {
        private StructuredIdentType __Item;
        private ItemChoiceType_PathologyReportTypeOriginalRequestor_0 __ItemElementName;
        //-=- Choice element
        public StructuredIdentType Item_Create_Organisation()
        {
            this.ItemElementName = ItemChoiceType_PathologyReportTypeOriginalRequestor_0.Organisation;
            StructuredIdentType ret = new StructuredIdentType(this);
            this.Item = ret;
            return ret;
        }
        //-=- Choice element
        public void Item_Set_Organisation(StructuredIdentType value)
        {
            this.ItemElementName = ItemChoiceType_PathologyReportTypeOriginalRequestor_0.Organisation;
            this.Item = value;
            value._DeserializeFixParents(this);
        }
        [XmlIgnore]
        public StructuredIdentType Item_GetAs_Organisation
        {
            get
            {
                return this.Item;
            }
        }
        [XmlIgnore]
        public bool Item_Is_Organisation
        {
            get
            {
                if (this.Item_IsDefined)
                {
                    if (this.Item != null)
                    {
                        if (this.ItemElementName == ItemChoiceType_PathologyReportTypeOriginalRequestor_0.Organisation)
                        {
                            return true;
                        }
                    }
                }
                return false;
            }
        }
        //-=- Choice element
        public StructuredIdentType Item_Create_Person()
        {
            this.ItemElementName = ItemChoiceType_PathologyReportTypeOriginalRequestor_0.Person;
            StructuredIdentType ret = new StructuredIdentType(this);
            this.Item = ret;
            return ret;
        }
        //-=- Choice element
        public void Item_Set_Person(StructuredIdentType value)
        {
            this.ItemElementName = ItemChoiceType_PathologyReportTypeOriginalRequestor_0.Person;
            this.Item = value;
            value._DeserializeFixParents(this);
        }
        [XmlIgnore]
        public StructuredIdentType Item_GetAs_Person
        {
            get
            {
                return this.Item;
            }
        }
        [XmlIgnore]
        public bool Item_Is_Person
        {
            get
            {
                if (this.Item_IsDefined)
                {
                    if (this.Item != null)
                    {
                        if (this.ItemElementName == ItemChoiceType_PathologyReportTypeOriginalRequestor_0.Person)
                        {
                            return true;
                        }
                    }
                }
                return false;
            }
        }
        [XmlElement("Organisation", typeof(StructuredIdentType), Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        [XmlElement("Person", typeof(StructuredIdentType), Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        [XmlChoiceIdentifier("ItemElementName")]
        public StructuredIdentType Item
        {
            get
            {
                if (base._AltatecOpts.DefaultCreate)
                {
                    if (this.__Item == null)
                    {
                        this.__Item = new StructuredIdentType(this);
                    }
                }
                return this.__Item;
            }
            set
            {
                this.__Item = value;
                if (this.__Item != null)
                {
                    this.__Item._DeserializeFixParents(this);
                }
            }
        }
        [XmlIgnore]
        public ItemChoiceType_PathologyReportTypeOriginalRequestor_0 ItemElementName
        {
            get
            {
                if (this._AltatecOpts.Filters.GetFilter == null)
                {
                    return __ItemElementName;
                }
                else
                {
                    return (ItemChoiceType_PathologyReportTypeOriginalRequestor_0)this._AltatecOpts.Filters.GetFilter(this, "ItemElementName", __ItemElementName);
                }
            }
            set
            {
                object v = base.SetFilter(value, "ItemElementName");
                if (v != null)
                {
                    __ItemElementName = (ItemChoiceType_PathologyReportTypeOriginalRequestor_0)v;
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
        public static PathologyReportTypeOriginalRequestor FromXml(string Xml)
        {
            PathologyReportTypeOriginalRequestor tmpOb1 = (PathologyReportTypeOriginalRequestor)Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(PathologyReportTypeOriginalRequestor));
            tmpOb1._DeserializeFixParents(null);
            return tmpOb1;
        }
        public static PathologyReportTypeOriginalRequestor FromXml(string Xml, EmfXmlOptions xmlOptions)
        {
            PathologyReportTypeOriginalRequestor tmpOb1 = (PathologyReportTypeOriginalRequestor)Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(PathologyReportTypeOriginalRequestor));
            tmpOb1._AltatecOpts = xmlOptions;
            tmpOb1._DeserializeFixParents(null);
            return tmpOb1;
        }
        public static PathologyReportTypeOriginalRequestor FromLegacyXml(string Xml, EmfXmlOptions xmlOptions)
        {
            PathologyReportTypeOriginalRequestor obj = new PathologyReportTypeOriginalRequestor(xmlOptions);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, obj);
            return obj;
        }
        public static PathologyReportTypeOriginalRequestor FromLegacyXml(string Xml)
        {
            PathologyReportTypeOriginalRequestor obj = new PathologyReportTypeOriginalRequestor(true, false);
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
        public PathologyReportTypeOriginalRequestor(IEmfXML parentObj): base(parentObj)
        {
            this.ClearAttributes();
            this.InitAttrs();
        }
        public PathologyReportTypeOriginalRequestor(EmfXmlOptions opts): base(opts)
        {
            this.ClearAttributes();
            this.InitAttrs();
        }
        public PathologyReportTypeOriginalRequestor(): base(null)
        {
            this.ClearAttributes();
            this.InitAttrs();
        }
        public PathologyReportTypeOriginalRequestor(bool DefaultCreate, bool DefaultAttributes): base(null)
        {
            this._AltatecOpts.DefaultCreate = DefaultCreate;
            this._AltatecOpts.DefaultAttributes = DefaultAttributes;
            this.ClearAttributes();
            this.InitAttrs();
        }
        public override void _DeserializeFixParents(IEmfXML parentObj)
        {
            base._DeserializeFixParents(parentObj);
            //Elements
            //-=- Choice element
            if (this.__Item != null)
            {
                this.__Item._DeserializeFixParents(this);
            }
            //Attributes - reset on Deserialize 
            if (this._AltatecOpts.Filters.SetFilter != null)
            {
                this.ItemElementName = this.__ItemElementName;
            }
        }
        public bool Item_IsDefined
        {
            get
            {
                if (this.__Item == null) return false;
                else if (this.__Item != null) return ((IEmfXML)this.__Item)._IsDefined();
                else return true;
            }
        }
        public bool _ChoiceDoesElementExists(String elementName)
        {
            if (elementName == "Person") return true;
            else if (elementName == "Organisation") return true;
            else
                return false;
        }
        public object _ComplexChild(String elementName)
        {
            if (elementName == "Person") return Item_Create_Person();
            else if (elementName == "Organisation") return Item_Create_Organisation();
            else
                return null;
        }
        public void _SetSimpleChild(String elementName, String elementValue)
        {
        }
    }
}
