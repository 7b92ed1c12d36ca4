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
    public class PathologyReportTypeServiceProvider : EmfXmlBaseType
    {
        private StructuredIdentType __Department;
        private StructuredIdentType __Organisation;
        private StructuredIdentType __Person;
        [XmlElement("Department", Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public StructuredIdentType Department
        {
            get
            {
                if (base._AltatecOpts.DefaultCreate)
                {
                    if (this.__Department == null)
                    {
                        this.__Department = new StructuredIdentType(this);
                    }
                }
                return this.__Department;
            }
            set
            {
                this.__Department = value;
                if (this.__Department != null)
                {
                    this.__Department._DeserializeFixParents(this);
                }
            }
        }
        [XmlElement("Organisation", Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public StructuredIdentType Organisation
        {
            get
            {
                if (base._AltatecOpts.DefaultCreate)
                {
                    if (this.__Organisation == null)
                    {
                        this.__Organisation = new StructuredIdentType(this);
                    }
                }
                return this.__Organisation;
            }
            set
            {
                this.__Organisation = value;
                if (this.__Organisation != null)
                {
                    this.__Organisation._DeserializeFixParents(this);
                }
            }
        }
        [XmlElement("Person", Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public StructuredIdentType Person
        {
            get
            {
                if (base._AltatecOpts.DefaultCreate)
                {
                    if (this.__Person == null)
                    {
                        this.__Person = new StructuredIdentType(this);
                    }
                }
                return this.__Person;
            }
            set
            {
                this.__Person = value;
                if (this.__Person != null)
                {
                    this.__Person._DeserializeFixParents(this);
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
        public static PathologyReportTypeServiceProvider FromXml(string Xml)
        {
            PathologyReportTypeServiceProvider tmpOb1 = (PathologyReportTypeServiceProvider)Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(PathologyReportTypeServiceProvider));
            tmpOb1._DeserializeFixParents(null);
            return tmpOb1;
        }
        public static PathologyReportTypeServiceProvider FromXml(string Xml, EmfXmlOptions xmlOptions)
        {
            PathologyReportTypeServiceProvider tmpOb1 = (PathologyReportTypeServiceProvider)Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(PathologyReportTypeServiceProvider));
            tmpOb1._AltatecOpts = xmlOptions;
            tmpOb1._DeserializeFixParents(null);
            return tmpOb1;
        }
        public static PathologyReportTypeServiceProvider FromLegacyXml(string Xml, EmfXmlOptions xmlOptions)
        {
            PathologyReportTypeServiceProvider obj = new PathologyReportTypeServiceProvider(xmlOptions);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, obj);
            return obj;
        }
        public static PathologyReportTypeServiceProvider FromLegacyXml(string Xml)
        {
            PathologyReportTypeServiceProvider obj = new PathologyReportTypeServiceProvider(true, false);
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
        public PathologyReportTypeServiceProvider(IEmfXML parentObj): base(parentObj)
        {
            this.ClearAttributes();
            this.InitAttrs();
        }
        public PathologyReportTypeServiceProvider(EmfXmlOptions opts): base(opts)
        {
            this.ClearAttributes();
            this.InitAttrs();
        }
        public PathologyReportTypeServiceProvider(): base(null)
        {
            this.ClearAttributes();
            this.InitAttrs();
        }
        public PathologyReportTypeServiceProvider(bool DefaultCreate, bool DefaultAttributes): base(null)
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
            if (this.__Department != null)
            {
                this.__Department._DeserializeFixParents(this);
            }
            if (this.__Person != null)
            {
                this.__Person._DeserializeFixParents(this);
            }
            if (this.__Organisation != null)
            {
                this.__Organisation._DeserializeFixParents(this);
            }
        }
        public bool Department_IsDefined
        {
            get
            {
                if (this.__Department == null) return false;
                else if (this.__Department != null) return ((IEmfXML)this.__Department)._IsDefined();
                else return true;
            }
        }
        public bool Person_IsDefined
        {
            get
            {
                if (this.__Person == null) return false;
                else if (this.__Person != null) return ((IEmfXML)this.__Person)._IsDefined();
                else return true;
            }
        }
        public bool Organisation_IsDefined
        {
            get
            {
                if (this.__Organisation == null) return false;
                else if (this.__Organisation != null) return ((IEmfXML)this.__Organisation)._IsDefined();
                else return true;
            }
        }
    }
}
