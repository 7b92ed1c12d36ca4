using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Schema;
using System.Xml.Serialization;
using System;
using Altatec.MessageFramework.Xml;

namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38 {

    [Serializable]
    [GeneratedCode("cxsc", "0.57.0.0")]
    [DesignerCategory("code")]
    [DebuggerStepThrough]
    [XmlType(AnonymousType = true, Namespace = "http://www.altatec.com/emisopen/MedicalRecord")]
    public class StructuredIdentTypeNationalCode : EmfXmlBaseType {

        String __CodeScheme;

        public String CodeScheme {
            get {
                if (_AltatecOpts.Filters.GetFilter == null)
                    return __CodeScheme;
                return (String)_AltatecOpts.Filters.GetFilter(this, "CodeScheme", __CodeScheme);
            }
            set {
                var __altatecSetFilter = SetFilter(value, "CodeScheme");
                if (__altatecSetFilter != null)
                    __CodeScheme = (String)__altatecSetFilter;
            }

        }

        String __Code;

        public String Code {
            get {
                if (_AltatecOpts.Filters.GetFilter == null)
                    return __Code;
                return (String)_AltatecOpts.Filters.GetFilter(this, "Code", __Code);
            }
            set {
                var __altatecSetFilter = SetFilter(value, "Code");
                if (__altatecSetFilter != null)
                    __Code = (String)__altatecSetFilter;
            }

        }

        public virtual string Xml {
            get {
                return EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }

        public static StructuredIdentTypeNationalCode FromXml(string Xml) {
            StructuredIdentTypeNationalCode item = (StructuredIdentTypeNationalCode)EmfXMLSerializer.FromXml(Xml, typeof(StructuredIdentTypeNationalCode));
            item._DeserializeFixParents(null);
            return item;
        }

        public static StructuredIdentTypeNationalCode FromXml(string Xml, EmfXmlOptions xmlOptions) {
            StructuredIdentTypeNationalCode item = (StructuredIdentTypeNationalCode)EmfXMLSerializer.FromXml(Xml, typeof(StructuredIdentTypeNationalCode));
            item._AltatecOpts = xmlOptions;
            item._DeserializeFixParents(null);
            return item;
        }

        public static StructuredIdentTypeNationalCode FromLegacyXml(string Xml, EmfXmlOptions xmlOptions) {
            StructuredIdentTypeNationalCode item = new StructuredIdentTypeNationalCode(xmlOptions);
            EmfXMLSerializer.FromLegacyXml(Xml, item);
            return item;
        }

        public static StructuredIdentTypeNationalCode FromLegacyXml(string Xml) {
            StructuredIdentTypeNationalCode item = new StructuredIdentTypeNationalCode(true, false);
            EmfXMLSerializer.FromLegacyXml(Xml, item);
            return item;
        }

        public override void InitAttrs() {
            base.InitAttrs();
        }

        public override void ClearAttributes() {
            base.ClearAttributes();
        }


        public StructuredIdentTypeNationalCode(IEmfXML parentObj) : base(parentObj) {
            ClearAttributes();
            InitAttrs();
        }

        public StructuredIdentTypeNationalCode(EmfXmlOptions opts) : base(opts) {
            ClearAttributes();
            InitAttrs();
        }

        public StructuredIdentTypeNationalCode() : base(null) {
            ClearAttributes();
            InitAttrs();
        }

        public StructuredIdentTypeNationalCode(Boolean DefaultCreate, Boolean DefaultAttributes) : base(null) {
            _AltatecOpts.DefaultCreate = DefaultCreate;
            _AltatecOpts.DefaultAttributes = DefaultAttributes;
            ClearAttributes();
            InitAttrs();
        }

        public override void _DeserializeFixParents(IEmfXML parentObj) {
            base._DeserializeFixParents(parentObj);
            // set the attribute values
            if (_AltatecOpts.Filters.SetFilter != null) {
                Code = __Code;
                CodeScheme = __CodeScheme;
            }
        }
        public bool Code_IsDefined {
            get {
                return (__Code != null);
            }
        }
        public bool CodeScheme_IsDefined {
            get {
                return (__CodeScheme != null);
            }
        }
    }

    [Serializable]
    [GeneratedCode("cxsc", "0.57.0.0")]
    [DesignerCategory("code")]
    [DebuggerStepThrough]
    [XmlType(Namespace = "http://www.altatec.com/emisopen/MedicalRecord")]
    public class TestRequestType : CodedItemBaseType {

        String __Reference;

        public String Reference {
            get {
                if (_AltatecOpts.Filters.GetFilter == null)
                    return __Reference;
                return (String)_AltatecOpts.Filters.GetFilter(this, "Reference", __Reference);
            }
            set {
                var __altatecSetFilter = SetFilter(value, "Reference");
                if (__altatecSetFilter != null)
                    __Reference = (String)__altatecSetFilter;
            }

        }

        IdentType __RequestHeaderID;

        [XmlElement("RequestHeaderID", Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public IdentType RequestHeaderID {
            get {
                if (_AltatecOpts.DefaultCreate && __RequestHeaderID == null)
                    __RequestHeaderID = new IdentType(this);

                return (__RequestHeaderID);
            }
            set {
                __RequestHeaderID = value;
                // set the parent
                if (__RequestHeaderID != null)
                    __RequestHeaderID._DeserializeFixParents(this);
            }
        }

        String __SpecimenType;

        public String SpecimenType {
            get {
                if (_AltatecOpts.Filters.GetFilter == null)
                    return __SpecimenType;
                return (String)_AltatecOpts.Filters.GetFilter(this, "SpecimenType", __SpecimenType);
            }
            set {
                var __altatecSetFilter = SetFilter(value, "SpecimenType");
                if (__altatecSetFilter != null)
                    __SpecimenType = (String)__altatecSetFilter;
            }

        }

        StringCodeType __SpecimenTypeCode;

        [XmlElement("SpecimenTypeCode", Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public StringCodeType SpecimenTypeCode {
            get {
                if (_AltatecOpts.DefaultCreate && __SpecimenTypeCode == null)
                    __SpecimenTypeCode = new StringCodeType(this);

                return (__SpecimenTypeCode);
            }
            set {
                __SpecimenTypeCode = value;
                // set the parent
                if (__SpecimenTypeCode != null)
                    __SpecimenTypeCode._DeserializeFixParents(this);
            }
        }

        String __CollectionDate;

        public String CollectionDate {
            get {
                if (_AltatecOpts.Filters.GetFilter == null)
                    return __CollectionDate;
                return (String)_AltatecOpts.Filters.GetFilter(this, "CollectionDate", __CollectionDate);
            }
            set {
                var __altatecSetFilter = SetFilter(value, "CollectionDate");
                if (__altatecSetFilter != null)
                    __CollectionDate = (String)__altatecSetFilter;
            }

        }

        TestRequestTypeStatus __Status;

        public TestRequestTypeStatus Status {
            get {
                if (_AltatecOpts.Filters.GetFilter == null)
                    return __Status;
                return (TestRequestTypeStatus)_AltatecOpts.Filters.GetFilter(this, "Status", __Status);
            }
            set {
                var __altatecSetFilter = SetFilter(value, "Status");
                if (__altatecSetFilter != null)
                    __Status = (TestRequestTypeStatus)__altatecSetFilter;
                StatusSpecified = (__altatecSetFilter != null);
            }
        }

        Boolean __StatusSpecified;
        [XmlIgnore]
        public Boolean StatusSpecified {
            get {
                return __StatusSpecified;
            }
            set {
                __StatusSpecified = value;
            }
        }

        String __LastStatusDate;

        public String LastStatusDate {
            get {
                if (_AltatecOpts.Filters.GetFilter == null)
                    return __LastStatusDate;
                return (String)_AltatecOpts.Filters.GetFilter(this, "LastStatusDate", __LastStatusDate);
            }
            set {
                var __altatecSetFilter = SetFilter(value, "LastStatusDate");
                if (__altatecSetFilter != null)
                    __LastStatusDate = (String)__altatecSetFilter;
            }

        }

        IdentType __ResultsRef;

        [XmlElement("ResultsRef", Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public IdentType ResultsRef {
            get {
                if (_AltatecOpts.DefaultCreate && __ResultsRef == null)
                    __ResultsRef = new IdentType(this);

                return (__ResultsRef);
            }
            set {
                __ResultsRef = value;
                // set the parent
                if (__ResultsRef != null)
                    __ResultsRef._DeserializeFixParents(this);
            }
        }

        IdentTypeCollection __InvestigationRef;

        [XmlElement("InvestigationRef", Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public IdentType[] _InvestigationRef {
            get {
                return IdentTypeCollection.ToArray(__InvestigationRef);
            }
            set {
                __InvestigationRef = IdentTypeCollection.FromArray(value);
                // set the parent
                if (__InvestigationRef != null)
                    __InvestigationRef._DeserializeFixParents(this);
            }
        }

        [XmlIgnore]
        public IdentTypeCollection InvestigationRef {
            get {
                // check if do a autocreate
                if (__InvestigationRef == null)
                    __InvestigationRef = new IdentTypeCollection(this);

                return (__InvestigationRef);
            }
            set {
                __InvestigationRef = value;
                // set the parent
                if (__InvestigationRef != null)
                    __InvestigationRef._DeserializeFixParents(this);
            }
        }

        String __ResultsDate;

        public String ResultsDate {
            get {
                if (_AltatecOpts.Filters.GetFilter == null)
                    return __ResultsDate;
                return (String)_AltatecOpts.Filters.GetFilter(this, "ResultsDate", __ResultsDate);
            }
            set {
                var __altatecSetFilter = SetFilter(value, "ResultsDate");
                if (__altatecSetFilter != null)
                    __ResultsDate = (String)__altatecSetFilter;
            }

        }

        public override string Xml {
            get {
                return EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }

        public static TestRequestType FromXml(string Xml) {
            TestRequestType item = (TestRequestType)EmfXMLSerializer.FromXml(Xml, typeof(TestRequestType));
            item._DeserializeFixParents(null);
            return item;
        }

        public static TestRequestType FromXml(string Xml, EmfXmlOptions xmlOptions) {
            TestRequestType item = (TestRequestType)EmfXMLSerializer.FromXml(Xml, typeof(TestRequestType));
            item._AltatecOpts = xmlOptions;
            item._DeserializeFixParents(null);
            return item;
        }

        public static TestRequestType FromLegacyXml(string Xml, EmfXmlOptions xmlOptions) {
            TestRequestType item = new TestRequestType(xmlOptions);
            EmfXMLSerializer.FromLegacyXml(Xml, item);
            return item;
        }

        public static TestRequestType FromLegacyXml(string Xml) {
            TestRequestType item = new TestRequestType(true, false);
            EmfXMLSerializer.FromLegacyXml(Xml, item);
            return item;
        }

        public override void InitAttrs() {
            base.InitAttrs();
        }

        public override void ClearAttributes() {
            base.ClearAttributes();
            StatusSpecified = false;
        }


        public TestRequestType(IEmfXML parentObj) : base(parentObj) {
            ClearAttributes();
            InitAttrs();
        }

        public TestRequestType(EmfXmlOptions opts) : base(opts) {
            ClearAttributes();
            InitAttrs();
        }

        public TestRequestType() : base((IEmfXML)null) {
            ClearAttributes();
            InitAttrs();
        }

        public TestRequestType(Boolean DefaultCreate, Boolean DefaultAttributes) : base((IEmfXML)null) {
            _AltatecOpts.DefaultCreate = DefaultCreate;
            _AltatecOpts.DefaultAttributes = DefaultAttributes;
            ClearAttributes();
            InitAttrs();
        }

        public override void _DeserializeFixParents(IEmfXML parentObj) {
            base._DeserializeFixParents(parentObj);
            // deserialize the child parents
            if (__SpecimenTypeCode != null)
                __SpecimenTypeCode._DeserializeFixParents(this);
            if (__RequestHeaderID != null)
                __RequestHeaderID._DeserializeFixParents(this);
            if (__InvestigationRef != null)
                __InvestigationRef._DeserializeFixParents(this);
            if (__ResultsRef != null)
                __ResultsRef._DeserializeFixParents(this);
            // set the attribute values
            if (_AltatecOpts.Filters.SetFilter != null) {
                if(StatusSpecified)
                    Status = __Status;
                CollectionDate = __CollectionDate;
                ResultsDate = __ResultsDate;
                Reference = __Reference;
                LastStatusDate = __LastStatusDate;
                SpecimenType = __SpecimenType;
            }
        }
        public bool Reference_IsDefined {
            get {
                return (__Reference != null);
            }
        }
        public bool ResultsDate_IsDefined {
            get {
                return (__ResultsDate != null);
            }
        }
        public bool ResultsRef_IsDefined {
            get {
                if (__ResultsRef == null) return (false);
                if (__ResultsRef != null) return (((IEmfXML)__ResultsRef)._IsDefined()); return (true);
            }
        }
        public bool RequestHeaderID_IsDefined {
            get {
                if (__RequestHeaderID == null) return (false);
                if (__RequestHeaderID != null) return (((IEmfXML)__RequestHeaderID)._IsDefined()); return (true);
            }
        }
        public bool InvestigationRef_IsDefined {
            get {
                if (__InvestigationRef == null) return (false);
                if (__InvestigationRef != null) return (((IEmfXML)__InvestigationRef)._IsDefined()); return (true);
            }
        }
        public bool SpecimenType_IsDefined {
            get {
                return (__SpecimenType != null);
            }
        }
        public bool CollectionDate_IsDefined {
            get {
                return (__CollectionDate != null);
            }
        }
        public bool SpecimenTypeCode_IsDefined {
            get {
                if (__SpecimenTypeCode == null) return (false);
                if (__SpecimenTypeCode != null) return (((IEmfXML)__SpecimenTypeCode)._IsDefined()); return (true);
            }
        }
        public bool LastStatusDate_IsDefined {
            get {
                return (__LastStatusDate != null);
            }
        }
    }
}
