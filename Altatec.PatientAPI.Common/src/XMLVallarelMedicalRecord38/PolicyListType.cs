namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38
{
    using Altatec.MessageFramework.Xml;
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Xml.Schema;
    using System.Xml.Serialization;
    
    
    [GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
    [XmlRootAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord", IsNullable=true)]
    public class PolicyListType : EmfXmlBaseType {
        
        private PolicyListTypePolicyTypeCollection __PolicyType;
        
        [XmlElementAttribute("PolicyType", Form=XmlSchemaForm.Qualified)]
        
        public PolicyListTypePolicyType[] _PolicyType {
            get {
                return PolicyListTypePolicyTypeCollection.ToArray(this.__PolicyType);
            }
            set {
                this.__PolicyType = PolicyListTypePolicyTypeCollection.FromArray(value);
                if ((this.__PolicyType != null)) {
                    this.__PolicyType._DeserializeFixParents(this);
                }
            }
        }
        
        [XmlIgnoreAttribute()]
        public PolicyListTypePolicyTypeCollection PolicyType {
            get {
                if ((this.__PolicyType == null)) {
                    this.__PolicyType = new PolicyListTypePolicyTypeCollection(this);
                }
                return this.__PolicyType;
            }
            set {
                this.__PolicyType = value;
                if ((this.__PolicyType != null)) {
                    this.__PolicyType._DeserializeFixParents(this);
                }
            }
        }
        
        [XmlIgnoreAttribute()]
        public virtual string Xml {
            get {
                return EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }
        
        public static PolicyListType FromXml(string Xml) {
            PolicyListType ompSync8115374869451604 = ((PolicyListType)(EmfXMLSerializer.FromXml(Xml, typeof(PolicyListType))));
            ompSync8115374869451604._DeserializeFixParents(null);
            return ompSync8115374869451604;
        }
        
        public static PolicyListType FromXml(string Xml, EmfXmlOptions xmlOptions) {
            PolicyListType ompSync8115374869451605 = ((PolicyListType)(EmfXMLSerializer.FromXml(Xml, typeof(PolicyListType))));
            ompSync8115374869451605._AltatecOpts = xmlOptions;
            ompSync8115374869451605._DeserializeFixParents(null);
            return ompSync8115374869451605;
        }
        
        public static PolicyListType FromLegacyXml(string Xml, EmfXmlOptions xmlOptions) {
            PolicyListType ompSync8115374869451606 = new PolicyListType(xmlOptions);
            EmfXMLSerializer.FromLegacyXml(Xml, ompSync8115374869451606);
            return ompSync8115374869451606;
        }
        
        public static PolicyListType FromLegacyXml(string Xml) {
            PolicyListType ompSync8115374869451607 = new PolicyListType(true, false);
            EmfXMLSerializer.FromLegacyXml(Xml, ompSync8115374869451607);
            return ompSync8115374869451607;
        }
        
        public override void InitAttrs() {
            base.InitAttrs();
        }
        
        public override void ClearAttributes() {
            base.ClearAttributes();
        }
        
        public PolicyListType(IEmfXML parentObj) : 
                base(parentObj) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public PolicyListType(EmfXmlOptions opts) : 
                base(opts) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public PolicyListType() : 
                base(null) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public PolicyListType(bool DefaultCreate, bool DefaultAttributes) : 
                base(null) {
            this._AltatecOpts.DefaultCreate = DefaultCreate;
            this._AltatecOpts.DefaultAttributes = DefaultAttributes;
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public override void _DeserializeFixParents(IEmfXML parentObj) {
            base._DeserializeFixParents(parentObj);
            if ((this.__PolicyType != null)) {
                this.__PolicyType._DeserializeFixParents(this);
            }
        }
        
        [XmlIgnoreAttribute()]
        public bool PolicyType_IsDefined {
            get {
                bool ompSync7431908847328661 = !((this.__PolicyType == null));
                if (!ompSync7431908847328661) return false;
                ompSync7431908847328661 = (this.__PolicyType == null);
                if ((!ompSync7431908847328661)) return ((IEmfXML)this.__PolicyType)._IsDefined();
                return true;
            }
        }
    }
    
    [GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType=true, Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
    public class PolicyListTypePolicyType : EmfXmlBaseType {
        
        private string __DBID;
        
        private string __RefId;
        
        private string __GUID;
        
        private string __Term;
        
        private string __FileStatus;
        
        private PersonTypeCollection __UserList;
        
        [XmlElementAttribute(DataType="integer", Form=XmlSchemaForm.Qualified)]
        
        public string DBID {
            get {
                if ((_AltatecOpts.Filters.GetFilter == null)) {
                    return this.__DBID;
                }
                else {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "DBID", this.__DBID)));
                }
            }
            set {
                object ompSync6088304247362382 = this.SetFilter(value, "DBID");
                if ((!(ompSync6088304247362382 == null))) {
                    this.__DBID = ((string)(ompSync6088304247362382));
                }
            }
        }
        
        [XmlElementAttribute(DataType="integer", Form=XmlSchemaForm.Qualified)]
        
        public string RefId {
            get {
                if ((_AltatecOpts.Filters.GetFilter == null)) {
                    return this.__RefId;
                }
                else {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "RefId", this.__RefId)));
                }
            }
            set {
                object ompSync6088304247362383 = this.SetFilter(value, "RefId");
                if ((!(ompSync6088304247362383 == null))) {
                    this.__RefId = ((string)(ompSync6088304247362383));
                }
            }
        }
        
        
        public string GUID {
            get {
                if ((_AltatecOpts.Filters.GetFilter == null)) {
                    return this.__GUID;
                }
                else {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "GUID", this.__GUID)));
                }
            }
            set {
                object ompSync6088304247362384 = this.SetFilter(value, "GUID");
                if ((!(ompSync6088304247362384 == null))) {
                    this.__GUID = ((string)(ompSync6088304247362384));
                }
            }
        }
        
        
        public string Term {
            get {
                if ((_AltatecOpts.Filters.GetFilter == null)) {
                    return this.__Term;
                }
                else {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "Term", this.__Term)));
                }
            }
            set {
                object ompSync6088304247362385 = this.SetFilter(value, "Term");
                if ((!(ompSync6088304247362385 == null))) {
                    this.__Term = ((string)(ompSync6088304247362385));
                }
            }
        }
        
        [XmlElementAttribute(DataType="integer", Form=XmlSchemaForm.Qualified)]
        
        public string FileStatus {
            get {
                if ((_AltatecOpts.Filters.GetFilter == null)) {
                    return this.__FileStatus;
                }
                else {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "FileStatus", this.__FileStatus)));
                }
            }
            set {
                object ompSync6088304247362386 = this.SetFilter(value, "FileStatus");
                if ((!(ompSync6088304247362386 == null))) {
                    this.__FileStatus = ((string)(ompSync6088304247362386));
                }
            }
        }
        
        [XmlArrayAttribute("UserList")]
        [XmlArrayItemAttribute("PolicyUser", IsNullable=false)]
        
        public PersonType[] _UserList {
            get {
                return PersonTypeCollection.ToArray(this.__UserList);
            }
            set {
                this.__UserList = PersonTypeCollection.FromArray(value);
                if ((this.__UserList != null)) {
                    this.__UserList._DeserializeFixParents(this);
                }
            }
        }
        
        [XmlIgnoreAttribute()]
        public PersonTypeCollection UserList {
            get {
                if ((this.__UserList == null)) {
                    this.__UserList = new PersonTypeCollection(this);
                }
                return this.__UserList;
            }
            set {
                this.__UserList = value;
                if ((this.__UserList != null)) {
                    this.__UserList._DeserializeFixParents(this);
                }
            }
        }
        
        [XmlIgnoreAttribute()]
        public virtual string Xml {
            get {
                return EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }
        
        public static PolicyListTypePolicyType FromXml(string Xml) {
            PolicyListTypePolicyType ompSync7638115080716428 = ((PolicyListTypePolicyType)(EmfXMLSerializer.FromXml(Xml, typeof(PolicyListTypePolicyType))));
            ompSync7638115080716428._DeserializeFixParents(null);
            return ompSync7638115080716428;
        }
        
        public static PolicyListTypePolicyType FromXml(string Xml, EmfXmlOptions xmlOptions) {
            PolicyListTypePolicyType ompSync7638115080716429 = ((PolicyListTypePolicyType)(EmfXMLSerializer.FromXml(Xml, typeof(PolicyListTypePolicyType))));
            ompSync7638115080716429._AltatecOpts = xmlOptions;
            ompSync7638115080716429._DeserializeFixParents(null);
            return ompSync7638115080716429;
        }
        
        public static PolicyListTypePolicyType FromLegacyXml(string Xml, EmfXmlOptions xmlOptions) {
            PolicyListTypePolicyType ompSync7638115080716430 = new PolicyListTypePolicyType(xmlOptions);
            EmfXMLSerializer.FromLegacyXml(Xml, ompSync7638115080716430);
            return ompSync7638115080716430;
        }
        
        public static PolicyListTypePolicyType FromLegacyXml(string Xml) {
            PolicyListTypePolicyType ompSync7638115080716431 = new PolicyListTypePolicyType(true, false);
            EmfXMLSerializer.FromLegacyXml(Xml, ompSync7638115080716431);
            return ompSync7638115080716431;
        }
        
        public override void InitAttrs() {
            base.InitAttrs();
        }
        
        public override void ClearAttributes() {
            base.ClearAttributes();
        }
        
        public PolicyListTypePolicyType(IEmfXML parentObj) : 
                base(parentObj) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public PolicyListTypePolicyType(EmfXmlOptions opts) : 
                base(opts) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public PolicyListTypePolicyType() : 
                base(null) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public PolicyListTypePolicyType(bool DefaultCreate, bool DefaultAttributes) : 
                base(null) {
            this._AltatecOpts.DefaultCreate = DefaultCreate;
            this._AltatecOpts.DefaultAttributes = DefaultAttributes;
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public override void _DeserializeFixParents(IEmfXML parentObj) {
            base._DeserializeFixParents(parentObj);
            bool ompSync5863930432225531 = (this.__UserList == null);
            if ((!ompSync5863930432225531)) {
                this.__UserList._DeserializeFixParents(this);
            }
            ompSync5863930432225531 = (this._AltatecOpts.Filters.SetFilter == null);
            if ((!ompSync5863930432225531)) {
                this.Term = this.__Term;
                this.FileStatus = this.__FileStatus;
                this.RefId = this.__RefId;
                this.GUID = this.__GUID;
                this.DBID = this.__DBID;
            }
        }
        
        [XmlIgnoreAttribute()]
        public bool FileStatus_IsDefined {
            get {
                return !((this.__FileStatus == null));
            }
        }
        
        [XmlIgnoreAttribute()]
        public bool Term_IsDefined {
            get {
                return !((this.__Term == null));
            }
        }
        
        [XmlIgnoreAttribute()]
        public bool DBID_IsDefined {
            get {
                return !((this.__DBID == null));
            }
        }
        
        [XmlIgnoreAttribute()]
        public bool UserList_IsDefined {
            get {
                bool ompSync2437885040445664 = !((this.__UserList == null));
                if (!ompSync2437885040445664) return false;
                ompSync2437885040445664 = (this.__UserList == null);
                if ((!ompSync2437885040445664)) return ((IEmfXML)this.__UserList)._IsDefined();
                return true;
            }
        }
        
        [XmlIgnoreAttribute()]
        public bool RefId_IsDefined {
            get {
                return !((this.__RefId == null));
            }
        }
        
        [XmlIgnoreAttribute()]
        public bool GUID_IsDefined {
            get {
                return !((this.__GUID == null));
            }
        }
    }
}
