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
    public class PathologyReportTypeIdentifiersOriginalDetails : EmfXmlBaseType
    {
        private string __Forename;
        private string __LastName;
        private string __DateOfBirth;
        private string __NHS;
        private string __Address;
        private string __Sex;
        private string __LabSubjectID;
        public string Forename
        {
            get
            {
                if (this._AltatecOpts.Filters.GetFilter == null)
                {
                    return __Forename;
                }
                else
                {
                    return (string)this._AltatecOpts.Filters.GetFilter(this, "Forename", __Forename);
                }
            }
            set
            {
                object v = base.SetFilter(value, "Forename");
                if (v != null)
                {
                    __Forename = (string)v;
                }
            }
        }
        public string LastName
        {
            get
            {
                if (this._AltatecOpts.Filters.GetFilter == null)
                {
                    return __LastName;
                }
                else
                {
                    return (string)this._AltatecOpts.Filters.GetFilter(this, "LastName", __LastName);
                }
            }
            set
            {
                object v = base.SetFilter(value, "LastName");
                if (v != null)
                {
                    __LastName = (string)v;
                }
            }
        }
        public string DateOfBirth
        {
            get
            {
                if (this._AltatecOpts.Filters.GetFilter == null)
                {
                    return __DateOfBirth;
                }
                else
                {
                    return (string)this._AltatecOpts.Filters.GetFilter(this, "DateOfBirth", __DateOfBirth);
                }
            }
            set
            {
                object v = base.SetFilter(value, "DateOfBirth");
                if (v != null)
                {
                    __DateOfBirth = (string)v;
                }
            }
        }
        public string NHS
        {
            get
            {
                if (this._AltatecOpts.Filters.GetFilter == null)
                {
                    return __NHS;
                }
                else
                {
                    return (string)this._AltatecOpts.Filters.GetFilter(this, "NHS", __NHS);
                }
            }
            set
            {
                object v = base.SetFilter(value, "NHS");
                if (v != null)
                {
                    __NHS = (string)v;
                }
            }
        }
        public string Address
        {
            get
            {
                if (this._AltatecOpts.Filters.GetFilter == null)
                {
                    return __Address;
                }
                else
                {
                    return (string)this._AltatecOpts.Filters.GetFilter(this, "Address", __Address);
                }
            }
            set
            {
                object v = base.SetFilter(value, "Address");
                if (v != null)
                {
                    __Address = (string)v;
                }
            }
        }
        public string Sex
        {
            get
            {
                if (this._AltatecOpts.Filters.GetFilter == null)
                {
                    return __Sex;
                }
                else
                {
                    return (string)this._AltatecOpts.Filters.GetFilter(this, "Sex", __Sex);
                }
            }
            set
            {
                object v = base.SetFilter(value, "Sex");
                if (v != null)
                {
                    __Sex = (string)v;
                }
            }
        }
        public string LabSubjectID
        {
            get
            {
                if (this._AltatecOpts.Filters.GetFilter == null)
                {
                    return __LabSubjectID;
                }
                else
                {
                    return (string)this._AltatecOpts.Filters.GetFilter(this, "LabSubjectID", __LabSubjectID);
                }
            }
            set
            {
                object v = base.SetFilter(value, "LabSubjectID");
                if (v != null)
                {
                    __LabSubjectID = (string)v;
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
        public static PathologyReportTypeIdentifiersOriginalDetails FromXml(string Xml)
        {
            PathologyReportTypeIdentifiersOriginalDetails tmpOb1 = (PathologyReportTypeIdentifiersOriginalDetails)Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(PathologyReportTypeIdentifiersOriginalDetails));
            tmpOb1._DeserializeFixParents(null);
            return tmpOb1;
        }
        public static PathologyReportTypeIdentifiersOriginalDetails FromXml(string Xml, EmfXmlOptions xmlOptions)
        {
            PathologyReportTypeIdentifiersOriginalDetails tmpOb1 = (PathologyReportTypeIdentifiersOriginalDetails)Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(PathologyReportTypeIdentifiersOriginalDetails));
            tmpOb1._AltatecOpts = xmlOptions;
            tmpOb1._DeserializeFixParents(null);
            return tmpOb1;
        }
        public static PathologyReportTypeIdentifiersOriginalDetails FromLegacyXml(string Xml, EmfXmlOptions xmlOptions)
        {
            PathologyReportTypeIdentifiersOriginalDetails obj = new PathologyReportTypeIdentifiersOriginalDetails(xmlOptions);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, obj);
            return obj;
        }
        public static PathologyReportTypeIdentifiersOriginalDetails FromLegacyXml(string Xml)
        {
            PathologyReportTypeIdentifiersOriginalDetails obj = new PathologyReportTypeIdentifiersOriginalDetails(true, false);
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
        public PathologyReportTypeIdentifiersOriginalDetails(IEmfXML parentObj): base(parentObj)
        {
            this.ClearAttributes();
            this.InitAttrs();
        }
        public PathologyReportTypeIdentifiersOriginalDetails(EmfXmlOptions opts): base(opts)
        {
            this.ClearAttributes();
            this.InitAttrs();
        }
        public PathologyReportTypeIdentifiersOriginalDetails(): base(null)
        {
            this.ClearAttributes();
            this.InitAttrs();
        }
        public PathologyReportTypeIdentifiersOriginalDetails(bool DefaultCreate, bool DefaultAttributes): base(null)
        {
            this._AltatecOpts.DefaultCreate = DefaultCreate;
            this._AltatecOpts.DefaultAttributes = DefaultAttributes;
            this.ClearAttributes();
            this.InitAttrs();
        }
        public override void _DeserializeFixParents(IEmfXML parentObj)
        {
            base._DeserializeFixParents(parentObj);
            //Attributes - reset on Deserialize 
            if (this._AltatecOpts.Filters.SetFilter != null)
            {
                this.LabSubjectID = this.__LabSubjectID;
                this.Sex = this.__Sex;
                this.NHS = this.__NHS;
                this.Address = this.__Address;
                this.DateOfBirth = this.__DateOfBirth;
                this.Forename = this.__Forename;
                this.LastName = this.__LastName;
            }
        }
        public bool LastName_IsDefined
        {
            get
            {
                return this.__LastName != null;
            }
        }
        public bool Sex_IsDefined
        {
            get
            {
                return this.__Sex != null;
            }
        }
        public bool LabSubjectID_IsDefined
        {
            get
            {
                return this.__LabSubjectID != null;
            }
        }
        public bool Forename_IsDefined
        {
            get
            {
                return this.__Forename != null;
            }
        }
        public bool NHS_IsDefined
        {
            get
            {
                return this.__NHS != null;
            }
        }
        public bool Address_IsDefined
        {
            get
            {
                return this.__Address != null;
            }
        }
        public bool DateOfBirth_IsDefined
        {
            get
            {
                return this.__DateOfBirth != null;
            }
        }
    }
}
