#pragma warning disable 1591


namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37 {
    using System.Xml.Serialization;
    

    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
    public class RegistrationStatusType : Altatec.MessageFramework.Xml.EmfXmlBaseType, Altatec.MessageFramework.Xml.IEmfXMLNameManglerHandler {
        
        private RegistrationStatusTypeCurrentStatus __CurrentStatus;
        
        private StatusTypeCollection __StatusHistoryList;
        private RegistrationHistoryTypeCollection __RegistrationHistoryList;
        [System.Xml.Serialization.XmlElementAttribute("CurrentStatus", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public RegistrationStatusTypeCurrentStatus CurrentStatus {
            get {
                if ((_AltatecOpts.DefaultCreate && (this.__CurrentStatus == null))) {
                    this.__CurrentStatus = new RegistrationStatusTypeCurrentStatus(this);
                }
                return this.__CurrentStatus;
            }
            set {
                this.__CurrentStatus = value;
                if ((this.__CurrentStatus != null)) {
                    this.__CurrentStatus._DeserializeFixParents(this);
                }
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("StatusHistory", IsNullable = false)]
        [System.Xml.Serialization.XmlArrayAttribute("StatusHistoryList")]
        public StatusType[] _StatusHistoryList {
            get {
                return StatusTypeCollection.ToArray(this.__StatusHistoryList);
            }
            set {
                this.__StatusHistoryList = StatusTypeCollection.FromArray(value);
                if ((this.__StatusHistoryList != null)) {
                    this.__StatusHistoryList._DeserializeFixParents(this);
                }
            }
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public StatusTypeCollection StatusHistoryList {
            get {
                if ((this.__StatusHistoryList == null)) {
                    this.__StatusHistoryList = new StatusTypeCollection(this);
                }
                return this.__StatusHistoryList;
            }
            set {
                this.__StatusHistoryList = value;
                if ((this.__StatusHistoryList != null)) {
                    this.__StatusHistoryList._DeserializeFixParents(this);
                }
            }
        }

        [System.Xml.Serialization.XmlArrayItemAttribute("RegistrationHistory", IsNullable = false)]
        [System.Xml.Serialization.XmlArrayAttribute("RegistrationHistoryList")]
        public RegistrationHistoryType[] _RegistrationHistoryList {
            get {
                return RegistrationHistoryTypeCollection.ToArray(this.__RegistrationHistoryList);
            }
            set {
                this.__RegistrationHistoryList = RegistrationHistoryTypeCollection.FromArray(value);
                if ((this.__RegistrationHistoryList != null)) {
                    this.__RegistrationHistoryList._DeserializeFixParents(this);
                }
            }
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public RegistrationHistoryTypeCollection RegistrationHistoryList {
            get {
                if ((this.__RegistrationHistoryList == null)) {
                    this.__RegistrationHistoryList = new RegistrationHistoryTypeCollection(this);
                }
                return this.__RegistrationHistoryList;
            }
            set {
                this.__RegistrationHistoryList = value;
                if ((this.__RegistrationHistoryList != null)) {
                    this.__RegistrationHistoryList._DeserializeFixParents(this);
                }
            }
        }

        public virtual string Xml {
            get {
                return Altatec.MessageFramework.Xml.EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }
        public static RegistrationStatusType FromXml(string Xml) {
            RegistrationStatusType result = ((RegistrationStatusType)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(RegistrationStatusType))));
            result._DeserializeFixParents(null);
            return result;
        }
        public static RegistrationStatusType FromXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            RegistrationStatusType result = ((RegistrationStatusType)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(RegistrationStatusType))));
            result._AltatecOpts = xmlOptions;
            result._DeserializeFixParents(null);
            return result;
        }
        public static RegistrationStatusType FromLegacyXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            RegistrationStatusType o = new RegistrationStatusType(xmlOptions);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, o);
            return o;
        }
        public static RegistrationStatusType FromLegacyXml(string Xml) {
            RegistrationStatusType o = new RegistrationStatusType(true, false);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, o);
            return o;
        }
        
        public override void InitAttrs() {
            base.InitAttrs();
            
        }
        public override void ClearAttributes() {
            base.ClearAttributes();
            
        }

        
        public RegistrationStatusType(Altatec.MessageFramework.Xml.IEmfXML parentObj) : 
                base(parentObj) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public RegistrationStatusType(Altatec.MessageFramework.Xml.EmfXmlOptions opts) : 
                base(opts) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public RegistrationStatusType() : 
                base() {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public RegistrationStatusType(bool DefaultCreate, bool DefaultAttributes) : 
                base() {
            this._AltatecOpts.DefaultCreate = DefaultCreate;
            this._AltatecOpts.DefaultAttributes = DefaultAttributes;
            this.ClearAttributes();
            this.InitAttrs();
        }

        public override void _DeserializeFixParents(Altatec.MessageFramework.Xml.IEmfXML parentObj) {
            base._DeserializeFixParents(parentObj);
            if ((this.__StatusHistoryList != null)) {
                this.__StatusHistoryList._DeserializeFixParents(this);
            }
            if ((this.__CurrentStatus != null)) {
                this.__CurrentStatus._DeserializeFixParents(this);
            }
            if ((this.__RegistrationHistoryList != null)) {
                this.__RegistrationHistoryList._DeserializeFixParents(this);
            }
        }

        public bool StatusHistoryList_IsDefined {
            get {
                if ((this.__StatusHistoryList == null)) {
                    return false;
                }
                if ((this.__StatusHistoryList != null)) {
                    return this.__StatusHistoryList._IsDefined();
                }
                return true;
            }
        }
        public bool CurrentStatus_IsDefined {
            get {
                if ((this.__CurrentStatus == null)) {
                    return false;
                }
                if ((this.__CurrentStatus != null)) {
                    return this.__CurrentStatus._IsDefined();
                }
                return true;
            }
        }
        public bool RegistrationHistoryList_IsDefined {
            get {
                if ((this.__RegistrationHistoryList == null)) {
                    return false;
                }
                if ((this.__RegistrationHistoryList != null)) {
                    return this.__RegistrationHistoryList._IsDefined();
                }
                return true;
            }
        }

    

        public string _NameMangled(string elementName) {
            if ((elementName == "RegistrationHistory")) {
                return "RegistrationHistoryList";
            }
            else {
                if ((elementName == "StatusHistory")) {
                    return "StatusHistoryList";
                }
                else {
                    return null;
                }
            }
        }
    
    }



    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
    public class RegistrationStatusTypeCurrentStatus : StatusType {
        
        private string __PracticeRegistered;
        
        private string __HARegistered;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string PracticeRegistered {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__PracticeRegistered;
                }
                else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "PracticeRegistered", this.__PracticeRegistered)));
                }
            }
            set {
                object tmpObj = this.SetFilter(value, "PracticeRegistered");
                if ((tmpObj != null)) {
                    this.__PracticeRegistered = ((string)(tmpObj));
                }
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string HARegistered {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__HARegistered;
                }
                else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "HARegistered", this.__HARegistered)));
                }
            }
            set {
                object tmpObj = this.SetFilter(value, "HARegistered");
                if ((tmpObj != null)) {
                    this.__HARegistered = ((string)(tmpObj));
                }
            }
        }

        public override string Xml {
            get {
                return Altatec.MessageFramework.Xml.EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }
        public static RegistrationStatusTypeCurrentStatus FromXml(string Xml) {
            RegistrationStatusTypeCurrentStatus result = ((RegistrationStatusTypeCurrentStatus)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(RegistrationStatusTypeCurrentStatus))));
            result._DeserializeFixParents(null);
            return result;
        }
        public static RegistrationStatusTypeCurrentStatus FromXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            RegistrationStatusTypeCurrentStatus result = ((RegistrationStatusTypeCurrentStatus)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(RegistrationStatusTypeCurrentStatus))));
            result._AltatecOpts = xmlOptions;
            result._DeserializeFixParents(null);
            return result;
        }
        public static RegistrationStatusTypeCurrentStatus FromLegacyXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            RegistrationStatusTypeCurrentStatus o = new RegistrationStatusTypeCurrentStatus(xmlOptions);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, o);
            return o;
        }
        public static RegistrationStatusTypeCurrentStatus FromLegacyXml(string Xml) {
            RegistrationStatusTypeCurrentStatus o = new RegistrationStatusTypeCurrentStatus(true, false);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, o);
            return o;
        }
        
        public override void InitAttrs() {
            base.InitAttrs();
            
        }
        public override void ClearAttributes() {
            base.ClearAttributes();
            
        }

        
        public RegistrationStatusTypeCurrentStatus(Altatec.MessageFramework.Xml.IEmfXML parentObj) : 
                base(parentObj) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public RegistrationStatusTypeCurrentStatus(Altatec.MessageFramework.Xml.EmfXmlOptions opts) : 
                base(opts) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public RegistrationStatusTypeCurrentStatus() : 
                base() {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public RegistrationStatusTypeCurrentStatus(bool DefaultCreate, bool DefaultAttributes) : 
                base() {
            this._AltatecOpts.DefaultCreate = DefaultCreate;
            this._AltatecOpts.DefaultAttributes = DefaultAttributes;
            this.ClearAttributes();
            this.InitAttrs();
        }

        public override void _DeserializeFixParents(Altatec.MessageFramework.Xml.IEmfXML parentObj) {
            base._DeserializeFixParents(parentObj);
            if ((this._AltatecOpts.Filters.SetFilter != null)) {
                this.HARegistered = this.__HARegistered;
                this.PracticeRegistered = this.__PracticeRegistered;
            }
        }

        public bool HARegistered_IsDefined {
            get {
                return (this.__HARegistered != null);
            }
        }
        public bool PracticeRegistered_IsDefined {
            get {
                return (this.__PracticeRegistered != null);
            }
        }
        
    } 



    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord", IsNullable=true)]
    public class ElementListType : Altatec.MessageFramework.Xml.EmfXmlBaseType {
        
        private ElementListTypeConsultationElementCollection __ConsultationElement;
        
        [System.Xml.Serialization.XmlElementAttribute("ConsultationElement", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public ElementListTypeConsultationElement[] _ConsultationElement {
            get {
                return ElementListTypeConsultationElementCollection.ToArray(this.__ConsultationElement);
            }
            set {
                this.__ConsultationElement = ElementListTypeConsultationElementCollection.FromArray(value);
                if ((this.__ConsultationElement != null)) {
                    this.__ConsultationElement._DeserializeFixParents(this);
                }
            }
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ElementListTypeConsultationElementCollection ConsultationElement {
            get {
                if ((this.__ConsultationElement == null)) {
                    this.__ConsultationElement = new ElementListTypeConsultationElementCollection(this);
                }
                return this.__ConsultationElement;
            }
            set {
                this.__ConsultationElement = value;
                if ((this.__ConsultationElement != null)) {
                    this.__ConsultationElement._DeserializeFixParents(this);
                }
            }
        }

        public virtual string Xml {
            get {
                return Altatec.MessageFramework.Xml.EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }
        public static ElementListType FromXml(string Xml) {
            ElementListType result = ((ElementListType)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(ElementListType))));
            result._DeserializeFixParents(null);
            return result;
        }
        public static ElementListType FromXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            ElementListType result = ((ElementListType)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(ElementListType))));
            result._AltatecOpts = xmlOptions;
            result._DeserializeFixParents(null);
            return result;
        }
        public static ElementListType FromLegacyXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            ElementListType o = new ElementListType(xmlOptions);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, o);
            return o;
        }
        public static ElementListType FromLegacyXml(string Xml) {
            ElementListType o = new ElementListType(true, false);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, o);
            return o;
        }
        
        public override void InitAttrs() {
            base.InitAttrs();
            
        }
        public override void ClearAttributes() {
            base.ClearAttributes();
            
        }

        
        public ElementListType(Altatec.MessageFramework.Xml.IEmfXML parentObj) : 
                base(parentObj) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public ElementListType(Altatec.MessageFramework.Xml.EmfXmlOptions opts) : 
                base(opts) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public ElementListType() : 
                base() {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public ElementListType(bool DefaultCreate, bool DefaultAttributes) : 
                base() {
            this._AltatecOpts.DefaultCreate = DefaultCreate;
            this._AltatecOpts.DefaultAttributes = DefaultAttributes;
            this.ClearAttributes();
            this.InitAttrs();
        }

        public override void _DeserializeFixParents(Altatec.MessageFramework.Xml.IEmfXML parentObj) {
            base._DeserializeFixParents(parentObj);
            if ((this.__ConsultationElement != null)) {
                this.__ConsultationElement._DeserializeFixParents(this);
            }
        }

        public bool ConsultationElement_IsDefined {
            get {
                if ((this.__ConsultationElement == null)) {
                    return false;
                }
                if ((this.__ConsultationElement != null)) {
                    return this.__ConsultationElement._IsDefined();
                }
                return true;
            }
        }
    
    }
    

}

#pragma warning restore 1591
