namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35 {
    using System.Diagnostics;
    using System.Xml.Schema;
    using System.Xml.Serialization;
    using System;
    using System.ComponentModel;
    using System.Xml;
    using Altatec.MessageFramework.Xml;
    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord", IsNullable=true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class AttachmentListType : Altatec.MessageFramework.Xml.EmfXmlBaseType {
        
        private AttachmentTypeCollection __Attachment;
        
        [System.Xml.Serialization.XmlElementAttribute("Attachment", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public AttachmentType[] _Attachment {
            get {
                return AttachmentTypeCollection.ToArray(__Attachment);
            }
            set {
                __Attachment = AttachmentTypeCollection.FromArray(value);
                if ((__Attachment != null)) {
                    __Attachment._DeserializeFixParents(this);
                }
            }
        }
        
        [System.Xml.Serialization.XmlIgnore()]
        public AttachmentTypeCollection Attachment {
            get {
                if ((__Attachment == null)) {
                    __Attachment = new AttachmentTypeCollection(this);
                }
                return __Attachment;
            }
            set {
                __Attachment = value;
                if ((__Attachment != null)) {
                    __Attachment._DeserializeFixParents(this);
                }
            }
        }
        
        /// <summary>
        /// XML Representation for this object
        /// </summary>
        public virtual string Xml {
            get {
                return Altatec.MessageFramework.Xml.EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }
        
        /// <summary>
        /// Creates an object from its XML representation
        /// </summary>
        public static AttachmentListType FromXml(string Xml) {
            AttachmentListType ret = ((AttachmentListType)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(AttachmentListType))));
            ret._DeserializeFixParents(null);
            return ret;
        }
        
        public static AttachmentListType FromXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            AttachmentListType ret = ((AttachmentListType)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(AttachmentListType))));
            ret._AltatecOpts = xmlOptions;
            ret._DeserializeFixParents(null);
            return ret;
        }
        
        public static AttachmentListType FromLegacyXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            AttachmentListType obj = new AttachmentListType(xmlOptions);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, obj);
            return obj;
        }
        
        public static AttachmentListType FromLegacyXml(string Xml) {
            AttachmentListType obj = new AttachmentListType(true, false);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, obj);
            return obj;
        }
        
        public override void InitAttrs() {
            base.InitAttrs();
        }
        
        public override void ClearAttributes() {
            base.ClearAttributes();
        }
        
        public AttachmentListType(EmfXmlOptions opts) : 
                base(opts) {
            ClearAttributes();
            InitAttrs();
        }
        
        public AttachmentListType() : 
                base(null) {
            ClearAttributes();
            InitAttrs();
        }
        
        public AttachmentListType(Altatec.MessageFramework.Xml.IEmfXML parentObj) : 
                base(parentObj) {
            ClearAttributes();
            InitAttrs();
        }
        
        public AttachmentListType(bool DefaultCreate, bool DefaultAttributes) : 
                base(null) {
            this._AltatecOpts.DefaultCreate = DefaultCreate;
            this._AltatecOpts.DefaultAttributes = DefaultAttributes;
            ClearAttributes();
            InitAttrs();
        }
        
        public override void _DeserializeFixParents(Altatec.MessageFramework.Xml.IEmfXML parentObj) {
            base._DeserializeFixParents(parentObj);
            if ((__Attachment != null)) {
                __Attachment._DeserializeFixParents(this);
            }
        }
        public bool Attachment_IsDefined {
            get {
                if ((__Attachment == null)) {
                    return false;
                }
                if ((__Attachment != null)) {
                    if (!__Attachment._IsDefined()) {
                        return false;
                    }
                }
                return true;
            }
        }
    }
    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord", IsNullable=true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class AlertListType : Altatec.MessageFramework.Xml.EmfXmlBaseType {
        
        private AlertTypeCollection __Alert;
        
        [System.Xml.Serialization.XmlElementAttribute("Alert", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public AlertType[] _Alert {
            get {
                return AlertTypeCollection.ToArray(__Alert);
            }
            set {
                __Alert = AlertTypeCollection.FromArray(value);
                if ((__Alert != null)) {
                    __Alert._DeserializeFixParents(this);
                }
            }
        }
        
        [System.Xml.Serialization.XmlIgnore()]
        public AlertTypeCollection Alert {
            get {
                if ((__Alert == null)) {
                    __Alert = new AlertTypeCollection(this);
                }
                return __Alert;
            }
            set {
                __Alert = value;
                if ((__Alert != null)) {
                    __Alert._DeserializeFixParents(this);
                }
            }
        }
        
        /// <summary>
        /// XML Representation for this object
        /// </summary>
        public virtual string Xml {
            get {
                return Altatec.MessageFramework.Xml.EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }
        
        /// <summary>
        /// Creates an object from its XML representation
        /// </summary>
        public static AlertListType FromXml(string Xml) {
            AlertListType ret = ((AlertListType)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(AlertListType))));
            ret._DeserializeFixParents(null);
            return ret;
        }
        
        public static AlertListType FromXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            AlertListType ret = ((AlertListType)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(AlertListType))));
            ret._AltatecOpts = xmlOptions;
            ret._DeserializeFixParents(null);
            return ret;
        }
        
        public static AlertListType FromLegacyXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            AlertListType obj = new AlertListType(xmlOptions);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, obj);
            return obj;
        }
        
        public static AlertListType FromLegacyXml(string Xml) {
            AlertListType obj = new AlertListType(true, false);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, obj);
            return obj;
        }
        
        public override void InitAttrs() {
            base.InitAttrs();
        }
        
        public override void ClearAttributes() {
            base.ClearAttributes();
        }
        
        public AlertListType(EmfXmlOptions opts) : 
                base(opts) {
            ClearAttributes();
            InitAttrs();
        }
        
        public AlertListType() : 
                base(null) {
            ClearAttributes();
            InitAttrs();
        }
        
        public AlertListType(Altatec.MessageFramework.Xml.IEmfXML parentObj) : 
                base(parentObj) {
            ClearAttributes();
            InitAttrs();
        }
        
        public AlertListType(bool DefaultCreate, bool DefaultAttributes) : 
                base(null) {
            this._AltatecOpts.DefaultCreate = DefaultCreate;
            this._AltatecOpts.DefaultAttributes = DefaultAttributes;
            ClearAttributes();
            InitAttrs();
        }
        
        public override void _DeserializeFixParents(Altatec.MessageFramework.Xml.IEmfXML parentObj) {
            base._DeserializeFixParents(parentObj);
            if ((__Alert != null)) {
                __Alert._DeserializeFixParents(this);
            }
        }
        public bool Alert_IsDefined {
            get {
                if ((__Alert == null)) {
                    return false;
                }
                if ((__Alert != null)) {
                    if (!__Alert._IsDefined()) {
                        return false;
                    }
                }
                return true;
            }
        }
    }
    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord", IsNullable=true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class DiaryListType : Altatec.MessageFramework.Xml.EmfXmlBaseType {
        
        private DiaryTypeCollection __Diary;
        
        [System.Xml.Serialization.XmlElementAttribute("Diary", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public DiaryType[] _Diary {
            get {
                return DiaryTypeCollection.ToArray(__Diary);
            }
            set {
                __Diary = DiaryTypeCollection.FromArray(value);
                if ((__Diary != null)) {
                    __Diary._DeserializeFixParents(this);
                }
            }
        }
        
        [System.Xml.Serialization.XmlIgnore()]
        public DiaryTypeCollection Diary {
            get {
                if ((__Diary == null)) {
                    __Diary = new DiaryTypeCollection(this);
                }
                return __Diary;
            }
            set {
                __Diary = value;
                if ((__Diary != null)) {
                    __Diary._DeserializeFixParents(this);
                }
            }
        }
        
        /// <summary>
        /// XML Representation for this object
        /// </summary>
        public virtual string Xml {
            get {
                return Altatec.MessageFramework.Xml.EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }
        
        /// <summary>
        /// Creates an object from its XML representation
        /// </summary>
        public static DiaryListType FromXml(string Xml) {
            DiaryListType ret = ((DiaryListType)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(DiaryListType))));
            ret._DeserializeFixParents(null);
            return ret;
        }
        
        public static DiaryListType FromXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            DiaryListType ret = ((DiaryListType)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(DiaryListType))));
            ret._AltatecOpts = xmlOptions;
            ret._DeserializeFixParents(null);
            return ret;
        }
        
        public static DiaryListType FromLegacyXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            DiaryListType obj = new DiaryListType(xmlOptions);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, obj);
            return obj;
        }
        
        public static DiaryListType FromLegacyXml(string Xml) {
            DiaryListType obj = new DiaryListType(true, false);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, obj);
            return obj;
        }
        
        public override void InitAttrs() {
            base.InitAttrs();
        }
        
        public override void ClearAttributes() {
            base.ClearAttributes();
        }
        
        public DiaryListType(EmfXmlOptions opts) : 
                base(opts) {
            ClearAttributes();
            InitAttrs();
        }
        
        public DiaryListType() : 
                base(null) {
            ClearAttributes();
            InitAttrs();
        }
        
        public DiaryListType(Altatec.MessageFramework.Xml.IEmfXML parentObj) : 
                base(parentObj) {
            ClearAttributes();
            InitAttrs();
        }
        
        public DiaryListType(bool DefaultCreate, bool DefaultAttributes) : 
                base(null) {
            this._AltatecOpts.DefaultCreate = DefaultCreate;
            this._AltatecOpts.DefaultAttributes = DefaultAttributes;
            ClearAttributes();
            InitAttrs();
        }
        
        public override void _DeserializeFixParents(Altatec.MessageFramework.Xml.IEmfXML parentObj) {
            base._DeserializeFixParents(parentObj);
            if ((__Diary != null)) {
                __Diary._DeserializeFixParents(this);
            }
        }
        public bool Diary_IsDefined {
            get {
                if ((__Diary == null)) {
                    return false;
                }
                if ((__Diary != null)) {
                    if (!__Diary._IsDefined()) {
                        return false;
                    }
                }
                return true;
            }
        }
    }
    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord", IsNullable=true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class RegistrationStatusType : Altatec.MessageFramework.Xml.EmfXmlBaseType {
        
        private RegistrationStatusTypeCurrentStatus __CurrentStatus;
        
        private StatusTypeCollection __StatusHistoryList;
        
        private RegistrationHistoryTypeCollection __RegistrationHistoryList;
        
        [System.Xml.Serialization.XmlElementAttribute("CurrentStatus", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public RegistrationStatusTypeCurrentStatus CurrentStatus {
            get {
                if ((this._AltatecOpts.DefaultCreate && (__CurrentStatus == null))) {
                    __CurrentStatus = new RegistrationStatusTypeCurrentStatus(this);
                }
                return __CurrentStatus;
            }
            set {
                __CurrentStatus = value;
                if ((__CurrentStatus != null)) {
                    __CurrentStatus._DeserializeFixParents(this);
                }
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute("StatusHistoryList")]
        [System.Xml.Serialization.XmlArrayItemAttribute("StatusHistory", IsNullable=false)]
        public StatusType[] _StatusHistoryList {
            get {
                return StatusTypeCollection.ToArray(__StatusHistoryList);
            }
            set {
                __StatusHistoryList = StatusTypeCollection.FromArray(value);
                if ((__StatusHistoryList != null)) {
                    __StatusHistoryList._DeserializeFixParents(this);
                }
            }
        }
        
        [System.Xml.Serialization.XmlIgnore()]
        public StatusTypeCollection StatusHistoryList {
            get {
                if ((__StatusHistoryList == null)) {
                    __StatusHistoryList = new StatusTypeCollection(this);
                }
                return __StatusHistoryList;
            }
            set {
                __StatusHistoryList = value;
                if ((__StatusHistoryList != null)) {
                    __StatusHistoryList._DeserializeFixParents(this);
                }
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute("RegistrationHistoryList")]
        [System.Xml.Serialization.XmlArrayItemAttribute("RegistrationHistory", IsNullable=false)]
        public RegistrationHistoryType[] _RegistrationHistoryList {
            get {
                return RegistrationHistoryTypeCollection.ToArray(__RegistrationHistoryList);
            }
            set {
                __RegistrationHistoryList = RegistrationHistoryTypeCollection.FromArray(value);
                if ((__RegistrationHistoryList != null)) {
                    __RegistrationHistoryList._DeserializeFixParents(this);
                }
            }
        }
        
        [System.Xml.Serialization.XmlIgnore()]
        public RegistrationHistoryTypeCollection RegistrationHistoryList {
            get {
                if ((__RegistrationHistoryList == null)) {
                    __RegistrationHistoryList = new RegistrationHistoryTypeCollection(this);
                }
                return __RegistrationHistoryList;
            }
            set {
                __RegistrationHistoryList = value;
                if ((__RegistrationHistoryList != null)) {
                    __RegistrationHistoryList._DeserializeFixParents(this);
                }
            }
        }
        
        /// <summary>
        /// XML Representation for this object
        /// </summary>
        public virtual string Xml {
            get {
                return Altatec.MessageFramework.Xml.EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }
        
        /// <summary>
        /// Creates an object from its XML representation
        /// </summary>
        public static RegistrationStatusType FromXml(string Xml) {
            RegistrationStatusType ret = ((RegistrationStatusType)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(RegistrationStatusType))));
            ret._DeserializeFixParents(null);
            return ret;
        }
        
        public static RegistrationStatusType FromXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            RegistrationStatusType ret = ((RegistrationStatusType)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(RegistrationStatusType))));
            ret._AltatecOpts = xmlOptions;
            ret._DeserializeFixParents(null);
            return ret;
        }
        
        public static RegistrationStatusType FromLegacyXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            RegistrationStatusType obj = new RegistrationStatusType(xmlOptions);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, obj);
            return obj;
        }
        
        public static RegistrationStatusType FromLegacyXml(string Xml) {
            RegistrationStatusType obj = new RegistrationStatusType(true, false);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, obj);
            return obj;
        }
        
        public override void InitAttrs() {
            base.InitAttrs();
        }
        
        public override void ClearAttributes() {
            base.ClearAttributes();
        }
        
        public RegistrationStatusType(EmfXmlOptions opts) : 
                base(opts) {
            ClearAttributes();
            InitAttrs();
        }
        
        public RegistrationStatusType() : 
                base(null) {
            ClearAttributes();
            InitAttrs();
        }
        
        public RegistrationStatusType(Altatec.MessageFramework.Xml.IEmfXML parentObj) : 
                base(parentObj) {
            ClearAttributes();
            InitAttrs();
        }
        
        public RegistrationStatusType(bool DefaultCreate, bool DefaultAttributes) : 
                base(null) {
            this._AltatecOpts.DefaultCreate = DefaultCreate;
            this._AltatecOpts.DefaultAttributes = DefaultAttributes;
            ClearAttributes();
            InitAttrs();
        }
        
        public override void _DeserializeFixParents(Altatec.MessageFramework.Xml.IEmfXML parentObj) {
            base._DeserializeFixParents(parentObj);
            if ((__RegistrationHistoryList != null)) {
                __RegistrationHistoryList._DeserializeFixParents(this);
            }
            if ((__StatusHistoryList != null)) {
                __StatusHistoryList._DeserializeFixParents(this);
            }
            if ((__CurrentStatus != null)) {
                __CurrentStatus._DeserializeFixParents(this);
            }
        }
        public bool RegistrationHistoryList_IsDefined {
            get {
                if ((__RegistrationHistoryList == null)) {
                    return false;
                }
                if ((__RegistrationHistoryList != null)) {
                    if (!__RegistrationHistoryList._IsDefined()) {
                        return false;
                    }
                }
                return true;
            }
        }
        public bool StatusHistoryList_IsDefined {
            get {
                if ((__StatusHistoryList == null)) {
                    return false;
                }
                if ((__StatusHistoryList != null)) {
                    if (!__StatusHistoryList._IsDefined()) {
                        return false;
                    }
                }
                return true;
            }
        }
        public bool CurrentStatus_IsDefined {
            get {
                if ((__CurrentStatus == null)) {
                    return false;
                }
                if ((__CurrentStatus != null)) {
                    if (!__CurrentStatus._IsDefined()) {
                        return false;
                    }
                }
                return true;
            }
        }
    }
    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord", IsNullable=true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class TestRequestListType : Altatec.MessageFramework.Xml.EmfXmlBaseType {
        
        private TestRequestTypeCollection __TestRequestDetail;
        
        [System.Xml.Serialization.XmlElementAttribute("TestRequestDetail", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public TestRequestType[] _TestRequestDetail {
            get {
                return TestRequestTypeCollection.ToArray(__TestRequestDetail);
            }
            set {
                __TestRequestDetail = TestRequestTypeCollection.FromArray(value);
                if ((__TestRequestDetail != null)) {
                    __TestRequestDetail._DeserializeFixParents(this);
                }
            }
        }
        
        [System.Xml.Serialization.XmlIgnore()]
        public TestRequestTypeCollection TestRequestDetail {
            get {
                if ((__TestRequestDetail == null)) {
                    __TestRequestDetail = new TestRequestTypeCollection(this);
                }
                return __TestRequestDetail;
            }
            set {
                __TestRequestDetail = value;
                if ((__TestRequestDetail != null)) {
                    __TestRequestDetail._DeserializeFixParents(this);
                }
            }
        }
        
        /// <summary>
        /// XML Representation for this object
        /// </summary>
        public virtual string Xml {
            get {
                return Altatec.MessageFramework.Xml.EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }
        
        /// <summary>
        /// Creates an object from its XML representation
        /// </summary>
        public static TestRequestListType FromXml(string Xml) {
            TestRequestListType ret = ((TestRequestListType)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(TestRequestListType))));
            ret._DeserializeFixParents(null);
            return ret;
        }
        
        public static TestRequestListType FromXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            TestRequestListType ret = ((TestRequestListType)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(TestRequestListType))));
            ret._AltatecOpts = xmlOptions;
            ret._DeserializeFixParents(null);
            return ret;
        }
        
        public static TestRequestListType FromLegacyXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            TestRequestListType obj = new TestRequestListType(xmlOptions);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, obj);
            return obj;
        }
        
        public static TestRequestListType FromLegacyXml(string Xml) {
            TestRequestListType obj = new TestRequestListType(true, false);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, obj);
            return obj;
        }
        
        public override void InitAttrs() {
            base.InitAttrs();
        }
        
        public override void ClearAttributes() {
            base.ClearAttributes();
        }
        
        public TestRequestListType(EmfXmlOptions opts) : 
                base(opts) {
            ClearAttributes();
            InitAttrs();
        }
        
        public TestRequestListType() : 
                base(null) {
            ClearAttributes();
            InitAttrs();
        }
        
        public TestRequestListType(Altatec.MessageFramework.Xml.IEmfXML parentObj) : 
                base(parentObj) {
            ClearAttributes();
            InitAttrs();
        }
        
        public TestRequestListType(bool DefaultCreate, bool DefaultAttributes) : 
                base(null) {
            this._AltatecOpts.DefaultCreate = DefaultCreate;
            this._AltatecOpts.DefaultAttributes = DefaultAttributes;
            ClearAttributes();
            InitAttrs();
        }
        
        public override void _DeserializeFixParents(Altatec.MessageFramework.Xml.IEmfXML parentObj) {
            base._DeserializeFixParents(parentObj);
            if ((__TestRequestDetail != null)) {
                __TestRequestDetail._DeserializeFixParents(this);
            }
        }
        public bool TestRequestDetail_IsDefined {
            get {
                if ((__TestRequestDetail == null)) {
                    return false;
                }
                if ((__TestRequestDetail != null)) {
                    if (!__TestRequestDetail._IsDefined()) {
                        return false;
                    }
                }
                return true;
            }
        }
    }
}
