namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35 {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.ComponentModel;
    using Altatec.MessageFramework.Xml;
    
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord", IsNullable=true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ConsultationType : IdentType, Altatec.MessageFramework.Xml.IEmfXMLNameManglerHandler {
        
        private string __AssignedDate;
        
        private short __DatePart;
        
        private bool __DatePartSpecified;
        
        private IdentType __UserID;
        
        private string __ExternalConsultant;
        
        private IdentType __LocationID;
        
        private IdentType __LocationTypeID;
        
        private IdentType __AccompanyingHCPID;
        
        private sbyte __ConsultationType1;
        
        private bool __ConsultationType1Specified;
        
        private string __Duration;
        
        private string __TravelTime;
        
        private string __AppointmentSlotID;
        
        private string __DataSource;
        
        private string __PolicyID;
        
        private AuthorType __OriginalAuthor;
        
        private ElementListTypeConsultationElementCollection __ElementList;
        

        public string AssignedDate {
            get {
                if ((object)_AltatecOpts.Filters.GetFilter == null) {
                    return this.__AssignedDate;
                }
                else {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "AssignedDate", this.__AssignedDate)));
                }
            }
            set {
                object __FilterResult = SetFilter(value, "AssignedDate");
                if ((null != __FilterResult)) {
                    this.__AssignedDate = ((string)(__FilterResult));
                }
            }
        }

        public short DatePart {
            get {
                if ((object)_AltatecOpts.Filters.GetFilter == null) {
                    return this.__DatePart;
                }
                else {
                    return ((short)(_AltatecOpts.Filters.GetFilter(this, "DatePart", this.__DatePart)));
                }
            }
            set {
                object __FilterResult = SetFilter(value, "DatePart");
                if ((null != __FilterResult)) {
                    this.__DatePart = ((short)(__FilterResult));
                }
                this.DatePartSpecified = ((null != __FilterResult));
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DatePartSpecified {
            get {
                return this.__DatePartSpecified;
            }
            set {
                this.__DatePartSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false, Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
        public IdentType UserID {
            get {
                if (!(this._AltatecOpts.DefaultCreate)
                            || (this.__UserID != null)) {
                    return this.__UserID;
                }
                else {
                    this.__UserID = new IdentType(this);
                    return this.__UserID;
                }
            }
            set {
                this.__UserID = value;
                if ((this.__UserID != null)) {
                    this.__UserID._DeserializeFixParents(this);
                }
            }
        }

        public string ExternalConsultant {
            get {
                if ((object)_AltatecOpts.Filters.GetFilter == null) {
                    return this.__ExternalConsultant;
                }
                else {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "ExternalConsultant", this.__ExternalConsultant)));
                }
            }
            set {
                object __FilterResult = SetFilter(value, "ExternalConsultant");
                if ((null != __FilterResult)) {
                    this.__ExternalConsultant = ((string)(__FilterResult));
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false, Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
        public IdentType LocationID {
            get {
                if (!(this._AltatecOpts.DefaultCreate)
                            || (this.__LocationID != null)) {
                    return this.__LocationID;
                }
                else {
                    this.__LocationID = new IdentType(this);
                    return this.__LocationID;
                }
            }
            set {
                this.__LocationID = value;
                if ((this.__LocationID != null)) {
                    this.__LocationID._DeserializeFixParents(this);
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false, Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
        public IdentType LocationTypeID {
            get {
                if (!(this._AltatecOpts.DefaultCreate)
                            || (this.__LocationTypeID != null)) {
                    return this.__LocationTypeID;
                }
                else {
                    this.__LocationTypeID = new IdentType(this);
                    return this.__LocationTypeID;
                }
            }
            set {
                this.__LocationTypeID = value;
                if ((this.__LocationTypeID != null)) {
                    this.__LocationTypeID._DeserializeFixParents(this);
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false, Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
        public IdentType AccompanyingHCPID {
            get {
                if (!(this._AltatecOpts.DefaultCreate)
                            || (this.__AccompanyingHCPID != null)) {
                    return this.__AccompanyingHCPID;
                }
                else {
                    this.__AccompanyingHCPID = new IdentType(this);
                    return this.__AccompanyingHCPID;
                }
            }
            set {
                this.__AccompanyingHCPID = value;
                if ((this.__AccompanyingHCPID != null)) {
                    this.__AccompanyingHCPID._DeserializeFixParents(this);
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("ConsultationType", Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false)]
        public sbyte ConsultationType1 {
            get {
                if ((object)_AltatecOpts.Filters.GetFilter == null) {
                    return this.__ConsultationType1;
                }
                else {
                    return ((sbyte)(_AltatecOpts.Filters.GetFilter(this, "ConsultationType", this.__ConsultationType1)));
                }
            }
            set {
                object __FilterResult = SetFilter(value, "ConsultationType");
                if ((null != __FilterResult)) {
                    this.__ConsultationType1 = ((sbyte)(__FilterResult));
                }
                this.ConsultationType1Specified = ((null != __FilterResult));
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ConsultationType1Specified {
            get {
                return this.__ConsultationType1Specified;
            }
            set {
                this.__ConsultationType1Specified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false)]
        public string Duration {
            get {
                if ((object)_AltatecOpts.Filters.GetFilter == null) {
                    return this.__Duration;
                }
                else {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "Duration", this.__Duration)));
                }
            }
            set {
                object __FilterResult = SetFilter(value, "Duration");
                if ((null != __FilterResult)) {
                    this.__Duration = ((string)(__FilterResult));
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false)]
        public string TravelTime {
            get {
                if ((object)_AltatecOpts.Filters.GetFilter == null) {
                    return this.__TravelTime;
                }
                else {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "TravelTime", this.__TravelTime)));
                }
            }
            set {
                object __FilterResult = SetFilter(value, "TravelTime");
                if ((null != __FilterResult)) {
                    this.__TravelTime = ((string)(__FilterResult));
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false)]
        public string AppointmentSlotID {
            get {
                if ((object)_AltatecOpts.Filters.GetFilter == null) {
                    return this.__AppointmentSlotID;
                }
                else {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "AppointmentSlotID", this.__AppointmentSlotID)));
                }
            }
            set {
                object __FilterResult = SetFilter(value, "AppointmentSlotID");
                if ((null != __FilterResult)) {
                    this.__AppointmentSlotID = ((string)(__FilterResult));
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false)]
        public string DataSource {
            get {
                if ((object)_AltatecOpts.Filters.GetFilter == null) {
                    return this.__DataSource;
                }
                else {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "DataSource", this.__DataSource)));
                }
            }
            set {
                object __FilterResult = SetFilter(value, "DataSource");
                if ((null != __FilterResult)) {
                    this.__DataSource = ((string)(__FilterResult));
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false)]
        public string PolicyID {
            get {
                if ((object)_AltatecOpts.Filters.GetFilter == null) {
                    return this.__PolicyID;
                }
                else {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "PolicyID", this.__PolicyID)));
                }
            }
            set {
                object __FilterResult = SetFilter(value, "PolicyID");
                if ((null != __FilterResult)) {
                    this.__PolicyID = ((string)(__FilterResult));
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false, Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
        public AuthorType OriginalAuthor {
            get {
                if (!(this._AltatecOpts.DefaultCreate)
                            || (this.__OriginalAuthor != null)) {
                    return this.__OriginalAuthor;
                }
                else {
                    this.__OriginalAuthor = new AuthorType(this);
                    return this.__OriginalAuthor;
                }
            }
            set {
                this.__OriginalAuthor = value;
                if ((this.__OriginalAuthor != null)) {
                    this.__OriginalAuthor._DeserializeFixParents(this);
                }
            }
        }

        [System.Xml.Serialization.XmlArrayAttribute("ElementList")]
        [System.Xml.Serialization.XmlArrayItemAttribute("ConsultationElement", IsNullable=false)]
        public ElementListTypeConsultationElement[] _ElementList {
            get {
                return ElementListTypeConsultationElementCollection.ToArray(this.__ElementList);
            }
            set {
                this.__ElementList = ElementListTypeConsultationElementCollection.FromArray(value);
                if ((this.__ElementList != null)) {
                    this.__ElementList._DeserializeFixParents(this);
                }
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ElementListTypeConsultationElementCollection ElementList {
            get {
                if ((this.__ElementList == null)) {
                    this.__ElementList = new ElementListTypeConsultationElementCollection(this);
                }
                return this.__ElementList;
            }
            set {
                this.__ElementList = value;
                if ((this.__ElementList != null)) {
                    this.__ElementList._DeserializeFixParents(this);
                }
            }
        }

        public override string Xml {
            get {
                return EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }

        public static new ConsultationType FromXml(string Xml) {
            ConsultationType _obj = ((ConsultationType)(EmfXMLSerializer.FromXml(Xml, typeof(ConsultationType))));
            _obj._DeserializeFixParents(null);
            return _obj;
        }

        public static new ConsultationType FromXml(string Xml, EmfXmlOptions xmlOptions) {
            ConsultationType _obj = ((ConsultationType)(EmfXMLSerializer.FromXml(Xml, typeof(ConsultationType))));
            _obj._AltatecOpts = xmlOptions;
            _obj._DeserializeFixParents(null);
            return _obj;
        }

        public static ConsultationType FromLegacyXml(string Xml, EmfXmlOptions xmlOptions) {
            ConsultationType _obj = new ConsultationType(xmlOptions);
            EmfXMLSerializer.FromLegacyXml(Xml, _obj);
            return _obj;
        }

        public static ConsultationType FromLegacyXml(string Xml) {
            ConsultationType _obj = new ConsultationType(true, false);
            EmfXMLSerializer.FromLegacyXml(Xml, _obj);
            return _obj;
        }

        public override void InitAttrs() {
            base.InitAttrs();
        }

        public override void ClearAttributes() {
            base.ClearAttributes();
            this.DatePartSpecified = false;
            this.ConsultationType1Specified = false;
        }

        public ConsultationType(IEmfXML parentObj) : 
                base(parentObj) {
            this.ClearAttributes();
            this.InitAttrs();
        }

        public ConsultationType(EmfXmlOptions opts) : 
                base(opts) {
            this.ClearAttributes();
            this.InitAttrs();
        }

        public ConsultationType() : 
                base(((IEmfXML)(null))) {
            this.ClearAttributes();
            this.InitAttrs();
        }

        public ConsultationType(bool DefaultCreate, bool DefaultAttributes) : 
                base(((IEmfXML)(null))) {
            this._AltatecOpts.DefaultCreate = DefaultCreate;
            this._AltatecOpts.DefaultAttributes = DefaultAttributes;
            this.ClearAttributes();
            this.InitAttrs();
        }

        public override void _DeserializeFixParents(IEmfXML parentObj) {
            base._DeserializeFixParents(parentObj);
            if ((this.__LocationTypeID != null)) {
                this.__LocationTypeID._DeserializeFixParents(this);
            }
            if ((this.__OriginalAuthor != null)) {
                this.__OriginalAuthor._DeserializeFixParents(this);
            }
            if ((this.__LocationID != null)) {
                this.__LocationID._DeserializeFixParents(this);
            }
            if ((this.__ElementList != null)) {
                this.__ElementList._DeserializeFixParents(this);
            }
            if ((this.__AccompanyingHCPID != null)) {
                this.__AccompanyingHCPID._DeserializeFixParents(this);
            }
            if ((this.__UserID != null)) {
                this.__UserID._DeserializeFixParents(this);
            }
            if ((this._AltatecOpts.Filters.SetFilter != null)) {
                if (this.ConsultationType1Specified) {
                    this.ConsultationType1 = this.__ConsultationType1;
                }
                if (this.DatePartSpecified) {
                    this.DatePart = this.__DatePart;
                }
                this.ExternalConsultant = this.__ExternalConsultant;
                this.PolicyID = this.__PolicyID;
                this.TravelTime = this.__TravelTime;
                this.DataSource = this.__DataSource;
                this.AppointmentSlotID = this.__AppointmentSlotID;
                this.Duration = this.__Duration;
                this.AssignedDate = this.__AssignedDate;
            }
        }

        public bool LocationID_IsDefined {
            get {
                if ((this.__LocationID == null)) {
                    return false;
                }
                else {
                    if ((this.__LocationID != null)) {
                        return this.__LocationID._IsDefined();
                    }
                    else {
                        return true;
                    }
                }
            }
        }

        public bool LocationTypeID_IsDefined {
            get {
                if ((this.__LocationTypeID == null)) {
                    return false;
                }
                else {
                    if ((this.__LocationTypeID != null)) {
                        return this.__LocationTypeID._IsDefined();
                    }
                    else {
                        return true;
                    }
                }
            }
        }

        public bool ExternalConsultant_IsDefined {
            get {
                return (this.__ExternalConsultant != null);
            }
        }

        public bool OriginalAuthor_IsDefined {
            get {
                if ((this.__OriginalAuthor == null)) {
                    return false;
                }
                else {
                    if ((this.__OriginalAuthor != null)) {
                        return this.__OriginalAuthor._IsDefined();
                    }
                    else {
                        return true;
                    }
                }
            }
        }

        public bool AssignedDate_IsDefined {
            get {
                return (this.__AssignedDate != null);
            }
        }

        public bool AppointmentSlotID_IsDefined {
            get {
                return (this.__AppointmentSlotID != null);
            }
        }

        public bool Duration_IsDefined {
            get {
                return (this.__Duration != null);
            }
        }

        public bool DataSource_IsDefined {
            get {
                return (this.__DataSource != null);
            }
        }

        public bool AccompanyingHCPID_IsDefined {
            get {
                if ((this.__AccompanyingHCPID == null)) {
                    return false;
                }
                else {
                    if ((this.__AccompanyingHCPID != null)) {
                        return this.__AccompanyingHCPID._IsDefined();
                    }
                    else {
                        return true;
                    }
                }
            }
        }

        public bool TravelTime_IsDefined {
            get {
                return (this.__TravelTime != null);
            }
        }

        public bool ElementList_IsDefined {
            get {
                if ((this.__ElementList == null)) {
                    return false;
                }
                else {
                    if ((this.__ElementList != null)) {
                        return this.__ElementList._IsDefined();
                    }
                    else {
                        return true;
                    }
                }
            }
        }

        public bool PolicyID_IsDefined {
            get {
                return (this.__PolicyID != null);
            }
        }

        public bool UserID_IsDefined {
            get {
                if ((this.__UserID == null)) {
                    return false;
                }
                else {
                    if ((this.__UserID != null)) {
                        return this.__UserID._IsDefined();
                    }
                    else {
                        return true;
                    }
                }
            }
        }

        public String _NameMangled(String elementName) {
            if ((elementName == "ConsultationType")) {
                return "ConsultationType1";
            }
            return null;
        }
    }
}
