using System;
using System.Xml;
using System.Xml.Serialization;
using Altatec.MessageFramework.Xml;
namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37 {
  [Serializable()]
  [XmlTypeAttribute(Namespace = "http://www.altatec.com/emisopen/MedicalRecord")]
  [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc","0.57.0.0")]
  [System.ComponentModel.DesignerCategoryAttribute("code")]
  [System.Diagnostics.DebuggerStepThroughAttribute()]
public class TestRequestType : CodedItemBaseType {
      
        // Field fields
        
        private string __Reference;
        
        private IdentType __RequestHeaderID;
        
        private string __SpecimenType;

        private StringCodeType __SpecimenTypeCode;
        
        private string __CollectionDate;

        private TestRequestTypeStatus __Status;

        private bool __StatusSpecified;

        private string __LastStatusDate;
        
        private IdentType __ResultsRef;
        
        private IdentTypeCollection __InvestigationRef;
    
        private string __ResultsDate;
    
        // Field properties
        
        public string Reference {
            get {
                if ((_AltatecOpts.Filters.GetFilter == null)) {
                    return __Reference;
                } else {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "Reference", __Reference)));
                }
            }
            set {
                object tmp__Reference = SetFilter(value, "Reference");
                if ((tmp__Reference != null)) {
                    __Reference = ((string)(tmp__Reference));
                }
            }
        }

        [XmlElement("RequestHeaderID", Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public IdentType RequestHeaderID {
            get {
                if (_AltatecOpts.DefaultCreate) {
                    if ((__RequestHeaderID == null))  {
                        __RequestHeaderID = new IdentType(this);
                    }
                }
                return __RequestHeaderID;
            }
            set {
                __RequestHeaderID = value;
                if ((__RequestHeaderID != null)) {
                    __RequestHeaderID._DeserializeFixParents(this);
                }
            }
        }
        
        public string SpecimenType {
            get {
                if ((_AltatecOpts.Filters.GetFilter == null)) {
                    return __SpecimenType;
                } else {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "SpecimenType", __SpecimenType)));
                }
            }
            set {
                object tmp__SpecimenType = SetFilter(value, "SpecimenType");
                if ((tmp__SpecimenType != null)) {
                    __SpecimenType = ((string)(tmp__SpecimenType));
                }
            }
        }
        
        [XmlElement("SpecimenTypeCode", Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public StringCodeType SpecimenTypeCode {
            get {
                if (_AltatecOpts.DefaultCreate) {
                    if ((__SpecimenTypeCode == null))  {
                        __SpecimenTypeCode = new StringCodeType(this);
                    }
                }
                return __SpecimenTypeCode;
            }
            set {
                __SpecimenTypeCode = value;
                if ((__SpecimenTypeCode != null)) {
                    __SpecimenTypeCode._DeserializeFixParents(this);
                }
            }
        }
        
        public string CollectionDate {
            get {
                if ((_AltatecOpts.Filters.GetFilter == null)) {
                    return __CollectionDate;
                } else {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "CollectionDate", __CollectionDate)));
                }
            }
            set {
                object tmp__CollectionDate = SetFilter(value, "CollectionDate");
                if ((tmp__CollectionDate != null)) {
                    __CollectionDate = ((string)(tmp__CollectionDate));
                }
            }
        }
        
        public TestRequestTypeStatus Status {
            get {
                if ((_AltatecOpts.Filters.GetFilter == null)) {
                    return __Status;
                } else {
                    return ((TestRequestTypeStatus)(_AltatecOpts.Filters.GetFilter(this, "Status", __Status)));
                }
            }
            set {
                object tmp__Status = SetFilter(value, "Status");
                if ((tmp__Status != null)) {
                    __Status = ((TestRequestTypeStatus)(tmp__Status));
                }
                StatusSpecified = !(tmp__Status == null);
            }
        }
        
        [XmlIgnore()]
        public bool StatusSpecified {
            get {
                return this.__StatusSpecified;
            }
            set {
                this.__StatusSpecified = value;
            }
        }


        public string LastStatusDate {
            get {
                if ((_AltatecOpts.Filters.GetFilter == null)) {
                    return __LastStatusDate;
                } else {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "LastStatusDate", __LastStatusDate)));
                }
            }
            set {
                object tmp__LastStatusDate = SetFilter(value, "LastStatusDate");
                if ((tmp__LastStatusDate != null)) {
                    __LastStatusDate = ((string)(tmp__LastStatusDate));
                }
            }
        }
        
        [XmlElement("ResultsRef", Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public IdentType ResultsRef {
            get {
                if (_AltatecOpts.DefaultCreate) {
                    if ((__ResultsRef == null))  {
                        __ResultsRef = new IdentType(this);
                    }
                }
                return __ResultsRef;
            }
            set {
                __ResultsRef = value;
                if ((__ResultsRef != null)) {
                    __ResultsRef._DeserializeFixParents(this);
                }
            }
        }
        
        [XmlElement("InvestigationRef", Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public IdentType[] _InvestigationRef {
            get {
                return IdentTypeCollection.ToArray(__InvestigationRef);
            }
            set {
                __InvestigationRef = IdentTypeCollection.FromArray(value);
                if ((__InvestigationRef != null)) {
                    __InvestigationRef._DeserializeFixParents(this);
                }
            }
        }
        
        [XmlIgnore()]
        public IdentTypeCollection InvestigationRef {
            get {
                if ((__InvestigationRef == null)) {
                    __InvestigationRef = new IdentTypeCollection(this);
                }
                return __InvestigationRef;
            }
            set {
                __InvestigationRef = value;
                if ((__InvestigationRef != null)) {
                    __InvestigationRef._DeserializeFixParents(this);
                }
            }
        }
        
        public string ResultsDate {
            get {
                if ((_AltatecOpts.Filters.GetFilter == null)) {
                    return __ResultsDate;
                } else {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "ResultsDate", __ResultsDate)));
                }
            }
            set {
                object tmp__ResultsDate = SetFilter(value, "ResultsDate");
                if ((tmp__ResultsDate != null)) {
                    __ResultsDate = ((string)(tmp__ResultsDate));
                }
            }
        }
        
        // Serializer
        public override string Xml {
            get {
                return EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }
    
        // Deserializer
        public static new TestRequestType FromXml(string Xml) {
            TestRequestType tmp = ((TestRequestType)(EmfXMLSerializer.FromXml(Xml, typeof(TestRequestType))));
            tmp._DeserializeFixParents(null);
            return tmp;
        }
    
        // Deserializer
        public static new TestRequestType FromXml(string Xml, EmfXmlOptions xmlOptions) {
            TestRequestType tmp = ((TestRequestType)(EmfXMLSerializer.FromXml(Xml, typeof(TestRequestType))));
            tmp._AltatecOpts = xmlOptions;
            tmp._DeserializeFixParents(null);
            return tmp;
        }
    
        // Legacy Deserializer
        public static TestRequestType FromLegacyXml(string Xml, EmfXmlOptions xmlOptions) {
            TestRequestType tmp = new TestRequestType(xmlOptions);
            EmfXMLSerializer.FromLegacyXml(Xml, tmp);
            return tmp;
        }
    
        // Legacy Deserializer
        public static TestRequestType FromLegacyXml(string Xml) {
            TestRequestType tmp = new TestRequestType(true, false);
            EmfXMLSerializer.FromLegacyXml(Xml, tmp);
            return tmp;
        }
        
        // InitAttrs
        public override void InitAttrs() {
            base.InitAttrs();
        }
        
        // Attribute field properties
        
        [XmlIgnore()]
        public string StatusStringRep {
            get {
                return EmfEnum.XMLString(Status);
            }
            set {
                Status = ((TestRequestTypeStatus)(EmfEnum.Parse(typeof(TestRequestTypeStatus), value)));
            }
        }
        
        // Clear filter attributes
        public override void ClearAttributes() {
            base.ClearAttributes();
            StatusSpecified = false;
        }
        
        public TestRequestType(IEmfXML parentObj) : 
                base(parentObj) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public TestRequestType(EmfXmlOptions opts) : 
                base(opts) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public TestRequestType() : 
                base(((IEmfXML) null)) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public TestRequestType(bool DefaultCreate, bool DefaultAttributes) : 
                base(((IEmfXML) null)) {
            this._AltatecOpts.DefaultCreate = DefaultCreate;
            this._AltatecOpts.DefaultAttributes = DefaultAttributes;
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        // Fix Parents
        public override void _DeserializeFixParents(IEmfXML parentObj) {
            base._DeserializeFixParents(parentObj);
            if ((__RequestHeaderID != null))  {
                __RequestHeaderID._DeserializeFixParents(this);
            }
            if ((__SpecimenTypeCode != null))  {
                __SpecimenTypeCode._DeserializeFixParents(this);
            }
            if ((__ResultsRef != null))  {
                __ResultsRef._DeserializeFixParents(this);
            }
            if ((__InvestigationRef != null))  {
                __InvestigationRef._DeserializeFixParents(this);
            }
            if ((_AltatecOpts.Filters.SetFilter != null))  {
                if ((StatusSpecified)) {
                    Status = __Status;
                }
                ResultsDate = __ResultsDate;
                SpecimenType = __SpecimenType;
                CollectionDate = __CollectionDate;
                Reference = __Reference;
                LastStatusDate = __LastStatusDate;
            }
        }
        
        // _IsDefined
        public bool LastStatusDate_IsDefined {
            get {
                return !(__LastStatusDate == null);
            }
        }
        
        // _IsDefined
        public bool SpecimenTypeCode_IsDefined {
            get {
                if ((__SpecimenTypeCode == null)) {
                    return false;
                }
                if ((__SpecimenTypeCode != null))  {
                        return ((IEmfXML)(__SpecimenTypeCode))._IsDefined();
                }
                return true;
            }
        }
        
        // _IsDefined
        public bool SpecimenType_IsDefined {
            get {
                return !(__SpecimenType == null);
            }
        }
        
        // _IsDefined
        public bool InvestigationRef_IsDefined {
            get {
                if ((__InvestigationRef == null)) {
                    return false;
                }
                if ((__InvestigationRef != null))  {
                        return ((IEmfXML)(__InvestigationRef))._IsDefined();
                }
                return true;
            }
        }
        
        // _IsDefined
        public bool ResultsDate_IsDefined {
            get {
                return !(__ResultsDate == null);
            }
        }
        
        // _IsDefined
        public bool RequestHeaderID_IsDefined {
            get {
                if ((__RequestHeaderID == null)) {
                    return false;
                }
                if ((__RequestHeaderID != null))  {
                        return ((IEmfXML)(__RequestHeaderID))._IsDefined();
                }
                return true;
            }
        }
        
        // _IsDefined
        public bool CollectionDate_IsDefined {
            get {
                return !(__CollectionDate == null);
            }
        }
        
        // _IsDefined
        public bool ResultsRef_IsDefined {
            get {
                if ((__ResultsRef == null)) {
                    return false;
                }
                if ((__ResultsRef != null))  {
                        return ((IEmfXML)(__ResultsRef))._IsDefined();
                }
                return true;
            }
        }
        
        // _IsDefined
        public bool Reference_IsDefined {
            get {
                return !(__Reference == null);
            }
        }
    }
}
