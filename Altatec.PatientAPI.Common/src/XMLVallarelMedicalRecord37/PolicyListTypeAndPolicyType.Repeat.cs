namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37
{
    #pragma warning disable 1591

    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord", IsNullable=true)]
    public class PolicyListType: Altatec.MessageFramework.Xml.EmfXmlBaseType  {

        [System.Xml.Serialization.XmlElementAttribute("PolicyType", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public PolicyListTypePolicyType[] _PolicyType
        {
            get
            {
                return PolicyListTypePolicyTypeCollection.ToArray(__PolicyType);
            }
            set
            {
                this.__PolicyType = PolicyListTypePolicyTypeCollection.FromArray(value);
                if (this.__PolicyType != null)
                {
                   this.__PolicyType._DeserializeFixParents(this);
                }
            }
        }

        private PolicyListTypePolicyTypeCollection __PolicyType;

        [System.Xml.Serialization.XmlIgnore]
        public PolicyListTypePolicyTypeCollection PolicyType
        {
            get
            {
                if (this.__PolicyType == null)
                {
                    this.__PolicyType = new PolicyListTypePolicyTypeCollection(this);
                }
                return __PolicyType;
            }
            set
            {
                this.__PolicyType = value;
                if (this.__PolicyType != null)
                {
                   this.__PolicyType._DeserializeFixParents(this);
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
        
        public static new PolicyListType FromXml(string Xml)
        {
            PolicyListType obj = (PolicyListType)Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(PolicyListType));
            obj._DeserializeFixParents(null);
            return obj;
        }

        /// <summary>
        /// Deserialize an XML string into an object.
        /// <summary>
        /// <param name="Xml">XML string to deserialize</param>
        /// <param name="xmlOptions">options for object</param>
        /// <returns>an object deserialized from the input XML</returns>     
        public static new PolicyListType FromXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions)
        {
            PolicyListType obj = (PolicyListType)Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(PolicyListType));
            obj._AltatecOpts = xmlOptions;
            obj._DeserializeFixParents(null);
            return obj;
        }

        /// <summary>
        /// Deserialize legacy XML into a PolicyListType object.  Legacy XML is format version 1.8.30 and below,
        /// which must be deserialized manually, because it used to be allowed to output XML out of order, and to represented
        /// multi-dimensional maps as single dimensional tables.
        /// 
        /// This method is akin to FromXml(XML, xmlOptions).
        /// </summary>
        /// <param name="Xml">XML formatted string</param>
        /// <param name="xmlOptions">Options associated with the new object</param>
        /// <returns>New object of type PolicyListType</returns>
        public static new PolicyListType FromLegacyXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions)
        {
            PolicyListType obj = new PolicyListType(xmlOptions);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, obj);
            return obj;
        }

        /// <summary>
        /// Deserialize legacy XML into a PolicyListType object.  Legacy XML is format version 1.8.30 and below,
        /// which must be deserialized manually, because it used to be allowed to output XML out of order, and to represented
        /// multi-dimensional maps as single dimensional tables.
        /// 
        /// This method is akin to PolicyListType(DefaultCreate=true, DefaultAttributes=false).
        /// </summary>
        /// <param name="Xml">XML formatted string</param>
        /// <returns>New object of type PolicyListType</returns>
        public static new PolicyListType FromLegacyXml(string Xml)
        {
            PolicyListType obj = new PolicyListType(true, false);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, obj);
            return obj;
        }
        /// <summary>
        /// Set attributes when created. Ensure the base object's attribute
        /// initializer is called.
        /// </summary>
        public override void InitAttrs()
        {
            base.InitAttrs();
        }

        /// <summary>
        /// Clear attributes. Ensure the base object's attributes are
        /// cleared as well.
        /// </summary>
        public override void ClearAttributes()
        {
            base.ClearAttributes();
        }

        /// <summary>
        /// Constructor assigning a parent.
        /// </summary>
        /// <param name="parentObj">Parent object</param>
        public PolicyListType(Altatec.MessageFramework.Xml.IEmfXML parentObj) : base(parentObj)
        {
            this.ClearAttributes();
            this.InitAttrs();
        }

        /// <summary>
        /// Constructor passing AltatecOpts but no parent reference.  Valid only when creating new objects, as there
        /// is not yet a parent reference to provide.
        /// </summary>
        /// <param name="opts">Options</param>
        public PolicyListType(Altatec.MessageFramework.Xml.EmfXmlOptions opts) : base(opts)
        {
            this.ClearAttributes();
            this.InitAttrs();
        }

        /// <summary>
        /// Constructor with no parent.  Valid only when creating new objects, as there
        /// is not yet a parent reference to provide.
        /// </summary>
        public PolicyListType() : base(null)
        {
            this.ClearAttributes();
            this.InitAttrs();		
        }

        /// <summary>
        /// Constructor with no parent, but specifying filter flags.  Valid only when creating new objects, as there
        /// is not yet a parent reference to provide.
        /// </summary>
        public PolicyListType(bool DefaultCreate, bool DefaultAttributes) : base(null)
        {
            this._AltatecOpts.DefaultCreate = DefaultCreate;
            this._AltatecOpts.DefaultAttributes = DefaultAttributes;
            this.ClearAttributes();
            this.InitAttrs();
        }

        /// <summary>
        /// Fix the parents of any child nodes.  This must be implemented for the object framework.
        /// </summary>
        public override void _DeserializeFixParents(Altatec.MessageFramework.Xml.IEmfXML parentObj)
        {
            base._DeserializeFixParents(parentObj);
            if (this.__PolicyType != null)
            {
               this.__PolicyType._DeserializeFixParents(this);
            }
        }
        public bool PolicyType_IsDefined
        {
            get
            {
                if (this.__PolicyType == null)
                    return false;
                if (this.__PolicyType != null)
                    return this.__PolicyType._IsDefined();
                return true;
            }
        }
    }
    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
    public class PolicyListTypePolicyType: Altatec.MessageFramework.Xml.EmfXmlBaseType, Altatec.MessageFramework.Xml.IEmfXMLNameManglerHandler  {

        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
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
                  return (string) this._AltatecOpts.Filters.GetFilter(this, "DBID", __DBID);
                }		
            }
            set
            {
                object filtered = this.SetFilter(value, "DBID");
                if (filtered != null)
                   __DBID = (string) filtered;
            }
        }

        private string __DBID;

        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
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
                  return (string) this._AltatecOpts.Filters.GetFilter(this, "RefId", __RefId);
                }		
            }
            set
            {
                object filtered = this.SetFilter(value, "RefId");
                if (filtered != null)
                   __RefId = (string) filtered;
            }
        }

        private string __RefId;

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
                  return (string) this._AltatecOpts.Filters.GetFilter(this, "GUID", __GUID);
                }		
            }
            set
            {
                object filtered = this.SetFilter(value, "GUID");
                if (filtered != null)
                   __GUID = (string) filtered;
            }
        }

        private string __GUID;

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
                  return (string) this._AltatecOpts.Filters.GetFilter(this, "Term", __Term);
                }		
            }
            set
            {
                object filtered = this.SetFilter(value, "Term");
                if (filtered != null)
                   __Term = (string) filtered;
            }
        }

        private string __Term;

        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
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
                  return (string) this._AltatecOpts.Filters.GetFilter(this, "FileStatus", __FileStatus);
                }		
            }
            set
            {
                object filtered = this.SetFilter(value, "FileStatus");
                if (filtered != null)
                   __FileStatus = (string) filtered;
            }
        }

        private string __FileStatus;

        [System.Xml.Serialization.XmlArrayAttribute("UserList")]
        [System.Xml.Serialization.XmlArrayItemAttribute("PolicyUser", IsNullable=false)]
        public PersonType[] _UserList
        {
            get
            {
                return PersonTypeCollection.ToArray(__UserList);
            }
            set
            {
                this.__UserList = PersonTypeCollection.FromArray(value);
                if (this.__UserList != null)
                {
                   this.__UserList._DeserializeFixParents(this);
                }
            }
        }

        private PersonTypeCollection __UserList;

        [System.Xml.Serialization.XmlIgnore]
        public PersonTypeCollection UserList
        {
            get
            {
                if (this.__UserList == null)
                {
                    this.__UserList = new PersonTypeCollection(this);
                }
                return __UserList;
            }
            set
            {
                this.__UserList = value;
                if (this.__UserList != null)
                {
                   this.__UserList._DeserializeFixParents(this);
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
        
        public static new PolicyListTypePolicyType FromXml(string Xml)
        {
            PolicyListTypePolicyType obj = (PolicyListTypePolicyType)Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(PolicyListTypePolicyType));
            obj._DeserializeFixParents(null);
            return obj;
        }

        /// <summary>
        /// Deserialize an XML string into an object.
        /// <summary>
        /// <param name="Xml">XML string to deserialize</param>
        /// <param name="xmlOptions">options for object</param>
        /// <returns>an object deserialized from the input XML</returns>     
        public static new PolicyListTypePolicyType FromXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions)
        {
            PolicyListTypePolicyType obj = (PolicyListTypePolicyType)Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(PolicyListTypePolicyType));
            obj._AltatecOpts = xmlOptions;
            obj._DeserializeFixParents(null);
            return obj;
        }

        /// <summary>
        /// Deserialize legacy XML into a PolicyListTypePolicyType object.  Legacy XML is format version 1.8.30 and below,
        /// which must be deserialized manually, because it used to be allowed to output XML out of order, and to represented
        /// multi-dimensional maps as single dimensional tables.
        /// 
        /// This method is akin to FromXml(XML, xmlOptions).
        /// </summary>
        /// <param name="Xml">XML formatted string</param>
        /// <param name="xmlOptions">Options associated with the new object</param>
        /// <returns>New object of type PolicyListTypePolicyType</returns>
        public static new PolicyListTypePolicyType FromLegacyXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions)
        {
            PolicyListTypePolicyType obj = new PolicyListTypePolicyType(xmlOptions);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, obj);
            return obj;
        }

        /// <summary>
        /// Deserialize legacy XML into a PolicyListTypePolicyType object.  Legacy XML is format version 1.8.30 and below,
        /// which must be deserialized manually, because it used to be allowed to output XML out of order, and to represented
        /// multi-dimensional maps as single dimensional tables.
        /// 
        /// This method is akin to PolicyListTypePolicyType(DefaultCreate=true, DefaultAttributes=false).
        /// </summary>
        /// <param name="Xml">XML formatted string</param>
        /// <returns>New object of type PolicyListTypePolicyType</returns>
        public static new PolicyListTypePolicyType FromLegacyXml(string Xml)
        {
            PolicyListTypePolicyType obj = new PolicyListTypePolicyType(true, false);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, obj);
            return obj;
        }
        /// <summary>
        /// Set attributes when created. Ensure the base object's attribute
        /// initializer is called.
        /// </summary>
        public override void InitAttrs()
        {
            base.InitAttrs();
        }

        /// <summary>
        /// Clear attributes. Ensure the base object's attributes are
        /// cleared as well.
        /// </summary>
        public override void ClearAttributes()
        {
            base.ClearAttributes();
        }

        /// <summary>
        /// Constructor assigning a parent.
        /// </summary>
        /// <param name="parentObj">Parent object</param>
        public PolicyListTypePolicyType(Altatec.MessageFramework.Xml.IEmfXML parentObj) : base(parentObj)
        {
            this.ClearAttributes();
            this.InitAttrs();
        }

        /// <summary>
        /// Constructor passing AltatecOpts but no parent reference.  Valid only when creating new objects, as there
        /// is not yet a parent reference to provide.
        /// </summary>
        /// <param name="opts">Options</param>
        public PolicyListTypePolicyType(Altatec.MessageFramework.Xml.EmfXmlOptions opts) : base(opts)
        {
            this.ClearAttributes();
            this.InitAttrs();
        }

        /// <summary>
        /// Constructor with no parent.  Valid only when creating new objects, as there
        /// is not yet a parent reference to provide.
        /// </summary>
        public PolicyListTypePolicyType() : base(null)
        {
            this.ClearAttributes();
            this.InitAttrs();		
        }

        /// <summary>
        /// Constructor with no parent, but specifying filter flags.  Valid only when creating new objects, as there
        /// is not yet a parent reference to provide.
        /// </summary>
        public PolicyListTypePolicyType(bool DefaultCreate, bool DefaultAttributes) : base(null)
        {
            this._AltatecOpts.DefaultCreate = DefaultCreate;
            this._AltatecOpts.DefaultAttributes = DefaultAttributes;
            this.ClearAttributes();
            this.InitAttrs();
        }

        /// <summary>
        /// Fix the parents of any child nodes.  This must be implemented for the object framework.
        /// </summary>
        public override void _DeserializeFixParents(Altatec.MessageFramework.Xml.IEmfXML parentObj)
        {
            base._DeserializeFixParents(parentObj);
            if (this.__UserList != null)
            {
               this.__UserList._DeserializeFixParents(this);
            }
            if (this._AltatecOpts.Filters.SetFilter != null)
            {
                this.Term = this.__Term;
                this.FileStatus = this.__FileStatus;
                this.GUID = this.__GUID;
                this.DBID = this.__DBID;
                this.RefId = this.__RefId;
            }
        }
        public bool UserList_IsDefined
        {
            get
            {
                if (this.__UserList == null)
                    return false;
                if (this.__UserList != null)
                    return this.__UserList._IsDefined();
                return true;
            }
        }
        public bool Term_IsDefined
        {
            get
            {
                return this.__Term != null;
            }
        }
        public bool DBID_IsDefined
        {
            get
            {
                return this.__DBID != null;
            }
        }
        public bool RefId_IsDefined
        {
            get
            {
                return this.__RefId != null;
            }
        }
        public bool FileStatus_IsDefined
        {
            get
            {
                return this.__FileStatus != null;
            }
        }
        public bool GUID_IsDefined
        {
            get
            {
                return this.__GUID != null;
            }
        }
        /// <summary>
        /// Provide a mangled name for unwied or misspelled element names.
        /// </summary>
        /// <param name="elementName">The original element name</param>
        /// <returns>The new element name, or null to accept original</returns>
        public string _NameMangled(string elementName)
        {
            if (elementName == "PolicyUser") return "UserList";
            return null;
        }
    }
    #pragma warning restore 1591
}
