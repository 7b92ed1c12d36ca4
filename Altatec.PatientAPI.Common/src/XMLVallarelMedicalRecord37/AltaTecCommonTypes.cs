using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;
using System.CodeDom.Compiler;
using System.Xml.Schema;
using Altatec.MessageFramework.Xml;

namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37
{
    [XmlTypeAttribute(Namespace = "http://www.altatec.com/emisopen/MedicalRecord")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [Serializable()]
    public class EDIComment : EmfXmlBaseType
    {


        private string __FTX;
        public string FTX
        {
            get
            {
                if (this._AltatecOpts.Filters.GetFilter == null)
                {
                    return __FTX;
                }
                else
                {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "FTX", __FTX)));
                }
            }
            set
            {
                object val = this.SetFilter(value, "FTX");
                if (val != null)
                {
                    __FTX = (string)val;
                }
            }
        }

        public virtual string Xml
        {
            get
            {
                return EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }

        public static EDIComment FromXml(string Xml)
        {
            EDIComment obj = ((EDIComment)(EmfXMLSerializer.FromXml(Xml, typeof(EDIComment))));
            obj._DeserializeFixParents(null);
            return obj;
        }

        public static EDIComment FromXml(string Xml, EmfXmlOptions xmlOptions)
        {
            EDIComment obj = ((EDIComment)(EmfXMLSerializer.FromXml(Xml, typeof(EDIComment))));
            obj._AltatecOpts = xmlOptions;
            obj._DeserializeFixParents(null);
            return obj;
        }

        public static EDIComment FromLegacyXml(string Xml, EmfXmlOptions xmlOptions)
        {
            EDIComment obj = new EDIComment(xmlOptions);
            EmfXMLSerializer.FromLegacyXml(Xml, obj);
            return obj;
        }

        public static EDIComment FromLegacyXml(string Xml)
        {
            EDIComment obj = new EDIComment(true, false);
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
        }

        public EDIComment(IEmfXML parentObj)
            : base(parentObj)
        {
            ClearAttributes();
            InitAttrs();
        }
        public EDIComment(EmfXmlOptions opts)
            : base(opts)
        {
            ClearAttributes();
            InitAttrs();
        }

        public EDIComment()
            : base(null)
        {
            ClearAttributes();
            InitAttrs();
        }
        public EDIComment(bool DefaultCreate, bool DefaultAttributes)
            : base(null)
        {
            this._AltatecOpts.DefaultCreate = DefaultCreate;
            this._AltatecOpts.DefaultAttributes = DefaultAttributes;
            ClearAttributes();
            InitAttrs();
        }


        public override void _DeserializeFixParents(IEmfXML parentObj)
        {
            base._DeserializeFixParents(parentObj);
            if (this._AltatecOpts.Filters.SetFilter != null)
            {
                FTX = __FTX;
            }
        }

        #region IsDefined members
        [XmlIgnore()]
        public bool FTX_IsDefined
        {
            get
            {
                return !(__FTX == null);
            }
        }
        #endregion
    }

    [XmlTypeAttribute(Namespace = "http://www.altatec.com/emisopen/MedicalRecord")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [Serializable()]
    [XmlRootAttribute(Namespace = "http://www.altatec.com/emisopen/MedicalRecord", IsNullable = true)]
    public class PolicyListType : EmfXmlBaseType
    {


        private PolicyListTypePolicyTypeCollection __PolicyType;
        [XmlElementAttribute("PolicyType", Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public PolicyListTypePolicyType[] _PolicyType
        {
            get
            {
                return PolicyListTypePolicyTypeCollection.ToArray(__PolicyType);
            }
            set
            {
                __PolicyType = PolicyListTypePolicyTypeCollection.FromArray(value);
                if (__PolicyType != null)
                {
                    __PolicyType._DeserializeFixParents(this);
                }
            }
        }
        [XmlIgnore()]
        public PolicyListTypePolicyTypeCollection PolicyType
        {
            get
            {
                if (__PolicyType == null)
                {
                    __PolicyType = new PolicyListTypePolicyTypeCollection(this);
                }
                return __PolicyType;
            }
            set
            {
                __PolicyType = value;
                if (__PolicyType != null)
                {
                    __PolicyType._DeserializeFixParents(this);
                }
            }
        }

        public virtual string Xml
        {
            get
            {
                return EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }

        public static PolicyListType FromXml(string Xml)
        {
            PolicyListType obj = ((PolicyListType)(EmfXMLSerializer.FromXml(Xml, typeof(PolicyListType))));
            obj._DeserializeFixParents(null);
            return obj;
        }

        public static PolicyListType FromXml(string Xml, EmfXmlOptions xmlOptions)
        {
            PolicyListType obj = ((PolicyListType)(EmfXMLSerializer.FromXml(Xml, typeof(PolicyListType))));
            obj._AltatecOpts = xmlOptions;
            obj._DeserializeFixParents(null);
            return obj;
        }

        public static PolicyListType FromLegacyXml(string Xml, EmfXmlOptions xmlOptions)
        {
            PolicyListType obj = new PolicyListType(xmlOptions);
            EmfXMLSerializer.FromLegacyXml(Xml, obj);
            return obj;
        }

        public static PolicyListType FromLegacyXml(string Xml)
        {
            PolicyListType obj = new PolicyListType(true, false);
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
        }

        public PolicyListType(IEmfXML parentObj)
            : base(parentObj)
        {
            ClearAttributes();
            InitAttrs();
        }
        public PolicyListType(EmfXmlOptions opts)
            : base(opts)
        {
            ClearAttributes();
            InitAttrs();
        }

        public PolicyListType()
            : base(null)
        {
            ClearAttributes();
            InitAttrs();
        }
        public PolicyListType(bool DefaultCreate, bool DefaultAttributes)
            : base(null)
        {
            this._AltatecOpts.DefaultCreate = DefaultCreate;
            this._AltatecOpts.DefaultAttributes = DefaultAttributes;
            ClearAttributes();
            InitAttrs();
        }


        public override void _DeserializeFixParents(IEmfXML parentObj)
        {
            base._DeserializeFixParents(parentObj);
            if (__PolicyType != null)
            {
                __PolicyType._DeserializeFixParents(this);
            }
        }

        #region IsDefined members
        [XmlIgnore()]
        public bool PolicyType_IsDefined
        {
            get
            {
                bool ret = !(__PolicyType == null);
                if (!ret) return false;
                ret = __PolicyType == null;
                if (!ret) return __PolicyType._IsDefined();
                return true;
            }
        }
        #endregion
    }

    [XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.altatec.com/emisopen/MedicalRecord")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [Serializable()]
    public class PolicyListTypePolicyType : EmfXmlBaseType, IEmfXMLNameManglerHandler
    {


        private string __DBID;
        [XmlElementAttribute(DataType = "integer", Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string DBID
        {
            get
            {
                if (this._AltatecOpts.Filters.GetFilter == null)
                {
                    return __DBID;
                }
                else
                {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "DBID", __DBID)));
                }
            }
            set
            {
                object val = this.SetFilter(value, "DBID");
                if (val != null)
                {
                    __DBID = (string)val;
                }
            }
        }

        private string __RefId;
        [XmlElementAttribute(DataType = "integer", Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string RefId
        {
            get
            {
                if (this._AltatecOpts.Filters.GetFilter == null)
                {
                    return __RefId;
                }
                else
                {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "RefId", __RefId)));
                }
            }
            set
            {
                object val = this.SetFilter(value, "RefId");
                if (val != null)
                {
                    __RefId = (string)val;
                }
            }
        }

        private string __GUID;
        public string GUID
        {
            get
            {
                if (this._AltatecOpts.Filters.GetFilter == null)
                {
                    return __GUID;
                }
                else
                {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "GUID", __GUID)));
                }
            }
            set
            {
                object val = this.SetFilter(value, "GUID");
                if (val != null)
                {
                    __GUID = (string)val;
                }
            }
        }

        private string __Term;
        public string Term
        {
            get
            {
                if (this._AltatecOpts.Filters.GetFilter == null)
                {
                    return __Term;
                }
                else
                {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "Term", __Term)));
                }
            }
            set
            {
                object val = this.SetFilter(value, "Term");
                if (val != null)
                {
                    __Term = (string)val;
                }
            }
        }

        private string __FileStatus;
        [XmlElementAttribute(DataType = "integer", Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string FileStatus
        {
            get
            {
                if (this._AltatecOpts.Filters.GetFilter == null)
                {
                    return __FileStatus;
                }
                else
                {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "FileStatus", __FileStatus)));
                }
            }
            set
            {
                object val = this.SetFilter(value, "FileStatus");
                if (val != null)
                {
                    __FileStatus = (string)val;
                }
            }
        }

        private PersonTypeCollection __UserList;
        [XmlArrayItem("PolicyUser", IsNullable = false)]
        [XmlArrayAttribute("UserList")]
        public PersonType[] _UserList
        {
            get
            {
                return PersonTypeCollection.ToArray(__UserList);
            }
            set
            {
                __UserList = PersonTypeCollection.FromArray(value);
                if (__UserList != null)
                {
                    __UserList._DeserializeFixParents(this);
                }
            }
        }
        [XmlIgnore()]
        public PersonTypeCollection UserList
        {
            get
            {
                if (__UserList == null)
                {
                    __UserList = new PersonTypeCollection(this);
                }
                return __UserList;
            }
            set
            {
                __UserList = value;
                if (__UserList != null)
                {
                    __UserList._DeserializeFixParents(this);
                }
            }
        }

        public virtual string Xml
        {
            get
            {
                return EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }

        public static PolicyListTypePolicyType FromXml(string Xml)
        {
            PolicyListTypePolicyType obj = ((PolicyListTypePolicyType)(EmfXMLSerializer.FromXml(Xml, typeof(PolicyListTypePolicyType))));
            obj._DeserializeFixParents(null);
            return obj;
        }

        public static PolicyListTypePolicyType FromXml(string Xml, EmfXmlOptions xmlOptions)
        {
            PolicyListTypePolicyType obj = ((PolicyListTypePolicyType)(EmfXMLSerializer.FromXml(Xml, typeof(PolicyListTypePolicyType))));
            obj._AltatecOpts = xmlOptions;
            obj._DeserializeFixParents(null);
            return obj;
        }

        public static PolicyListTypePolicyType FromLegacyXml(string Xml, EmfXmlOptions xmlOptions)
        {
            PolicyListTypePolicyType obj = new PolicyListTypePolicyType(xmlOptions);
            EmfXMLSerializer.FromLegacyXml(Xml, obj);
            return obj;
        }

        public static PolicyListTypePolicyType FromLegacyXml(string Xml)
        {
            PolicyListTypePolicyType obj = new PolicyListTypePolicyType(true, false);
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
        }

        public PolicyListTypePolicyType(IEmfXML parentObj)
            : base(parentObj)
        {
            ClearAttributes();
            InitAttrs();
        }
        public PolicyListTypePolicyType(EmfXmlOptions opts)
            : base(opts)
        {
            ClearAttributes();
            InitAttrs();
        }

        public PolicyListTypePolicyType()
            : base(null)
        {
            ClearAttributes();
            InitAttrs();
        }
        public PolicyListTypePolicyType(bool DefaultCreate, bool DefaultAttributes)
            : base(null)
        {
            this._AltatecOpts.DefaultCreate = DefaultCreate;
            this._AltatecOpts.DefaultAttributes = DefaultAttributes;
            ClearAttributes();
            InitAttrs();
        }


        public override void _DeserializeFixParents(IEmfXML parentObj)
        {
            base._DeserializeFixParents(parentObj);
            if (__UserList != null)
            {
                __UserList._DeserializeFixParents(this);
            }
            if (this._AltatecOpts.Filters.SetFilter != null)
            {
                Term = __Term;
                FileStatus = __FileStatus;
                GUID = __GUID;
                DBID = __DBID;
                RefId = __RefId;
            }
        }

        #region IsDefined members
        [XmlIgnore()]
        public bool UserList_IsDefined
        {
            get
            {
                bool ret = !(__UserList == null);
                if (!ret) return false;
                ret = __UserList == null;
                if (!ret) return __UserList._IsDefined();
                return true;
            }
        }

        [XmlIgnore()]
        public bool Term_IsDefined
        {
            get
            {
                return !(__Term == null);
            }
        }

        [XmlIgnore()]
        public bool DBID_IsDefined
        {
            get
            {
                return !(__DBID == null);
            }
        }

        [XmlIgnore()]
        public bool RefId_IsDefined
        {
            get
            {
                return !(__RefId == null);
            }
        }

        [XmlIgnore()]
        public bool FileStatus_IsDefined
        {
            get
            {
                return !(__FileStatus == null);
            }
        }

        [XmlIgnore()]
        public bool GUID_IsDefined
        {
            get
            {
                return !(__GUID == null);
            }
        }

        #endregion

        public string _NameMangled(string elementName)
        {
            if (elementName == "PolicyUser")
            {
                return "UserList";
            }
            return null;
        }

    }

}
