using System;
using Altatec.MessageFramework.Xml;
using System.Xml.Serialization;

namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37 {
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class MedicalRecordTypeMessageInformationMessagePurposePost : EmfXmlBaseType {

        private MedicalRecordTypeMessageInformationMessagePurposePostPostType __PostType;

        private string __SessionID;

        public MedicalRecordTypeMessageInformationMessagePurposePostPostType PostType {
            get {
                if (_AltatecOpts.Filters.GetFilter == null) {
                    return this.__PostType;
                }
                else {
                    return ((MedicalRecordTypeMessageInformationMessagePurposePostPostType)(_AltatecOpts.Filters.GetFilter(this, "PostType", this.__PostType)));
                }
            }
            set {
                object val = SetFilter(value, "PostType");
                if ((val != null)) {
                    this.__PostType = ((MedicalRecordTypeMessageInformationMessagePurposePostPostType)(val));
                }
            }
        }

        public string SessionID {
            get {
                if (_AltatecOpts.Filters.GetFilter == null) {
                    return this.__SessionID;
                }
                else {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "SessionID", this.__SessionID)));
                }
            }
            set {
                object val = SetFilter(value, "SessionID");
                if ((val != null)) {
                    this.__SessionID = ((string)(val));
                }
            }
        }
        
        public virtual string Xml {
            get {
                return EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }

        public static MedicalRecordTypeMessageInformationMessagePurposePost FromXml(string Xml) {
            MedicalRecordTypeMessageInformationMessagePurposePost _thisObj = ((MedicalRecordTypeMessageInformationMessagePurposePost)(EmfXMLSerializer.FromXml(Xml, typeof(MedicalRecordTypeMessageInformationMessagePurposePost))));
            _thisObj._DeserializeFixParents(null);
            return _thisObj;
        }

        public static MedicalRecordTypeMessageInformationMessagePurposePost FromXml(string Xml, EmfXmlOptions xmlOptions) {
            MedicalRecordTypeMessageInformationMessagePurposePost _thisObj = ((MedicalRecordTypeMessageInformationMessagePurposePost)(EmfXMLSerializer.FromXml(Xml, typeof(MedicalRecordTypeMessageInformationMessagePurposePost))));
            _thisObj._AltatecOpts = xmlOptions;
            _thisObj._DeserializeFixParents(null);
            return _thisObj;
        }

        public static MedicalRecordTypeMessageInformationMessagePurposePost FromLegacyXml(string Xml, EmfXmlOptions xmlOptions) {
            MedicalRecordTypeMessageInformationMessagePurposePost _thisObj = new MedicalRecordTypeMessageInformationMessagePurposePost(xmlOptions);
            EmfXMLSerializer.FromLegacyXml(Xml, _thisObj);
            return _thisObj;
        }

        public static MedicalRecordTypeMessageInformationMessagePurposePost FromLegacyXml(string Xml) {
            MedicalRecordTypeMessageInformationMessagePurposePost _thisObj = new MedicalRecordTypeMessageInformationMessagePurposePost(true, false);
            EmfXMLSerializer.FromLegacyXml(Xml, _thisObj);
            return _thisObj;
        }

        public override void InitAttrs() {
            base.InitAttrs();
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string PostTypeStringRep {
            get {
                return Altatec.MessageFramework.Xml.EmfEnum.XMLString(this.PostType);
            }
            set {
                this.PostType = ((MedicalRecordTypeMessageInformationMessagePurposePostPostType)(Altatec.MessageFramework.Xml.EmfEnum.Parse(typeof(MedicalRecordTypeMessageInformationMessagePurposePostPostType), value)));
            }
        }

        public override void ClearAttributes() {
            base.ClearAttributes();
        }

        public MedicalRecordTypeMessageInformationMessagePurposePost(IEmfXML parentObj) :
                base(parentObj) {
            ClearAttributes();
            InitAttrs();
        }

        public MedicalRecordTypeMessageInformationMessagePurposePost(EmfXmlOptions opts) :
                base(opts) {
            ClearAttributes();
            InitAttrs();
        }

        public MedicalRecordTypeMessageInformationMessagePurposePost() :
                base(null) {
            ClearAttributes();
            InitAttrs();
        }

        public MedicalRecordTypeMessageInformationMessagePurposePost(bool DefaultCreate, bool DefaultAttributes) :
                base(null) {
            _AltatecOpts.DefaultCreate = DefaultCreate;
            _AltatecOpts.DefaultAttributes = DefaultAttributes;
            ClearAttributes();
            InitAttrs();
        }

        public override void _DeserializeFixParents(IEmfXML parentObj) {
            base._DeserializeFixParents(parentObj);
            if (_AltatecOpts.Filters.SetFilter != null) {
                this.SessionID = this.__SessionID;
                this.PostType = this.__PostType;
            }
        }

        public bool SessionID_IsDefined {
            get {
                return (this.__SessionID != null);
            }
        }

    }

    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class MedicalRecordTypeMessageInformationMessagePurposeGet: EmfXmlBaseType {

        private MedicalRecordTypeMessageInformationMessagePurposeGetMRGetType __MRGetType;

        private string __DataSet;

        private string __SessionID;

        public MedicalRecordTypeMessageInformationMessagePurposeGetMRGetType MRGetType {
            get {
                if (_AltatecOpts.Filters.GetFilter == null) {
                    return this.__MRGetType;
                }
                else {
                    return ((MedicalRecordTypeMessageInformationMessagePurposeGetMRGetType)(_AltatecOpts.Filters.GetFilter(this, "MRGetType", this.__MRGetType)));
                }
            }
            set {
                object val = SetFilter(value, "MRGetType");
                if ((val != null)) {
                    this.__MRGetType = ((MedicalRecordTypeMessageInformationMessagePurposeGetMRGetType)(val));
                }
            }
        }

        public string DataSet {
            get {
                if (_AltatecOpts.Filters.GetFilter == null) {
                    return this.__DataSet;
                }
                else {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "DataSet", this.__DataSet)));
                }
            }
            set {
                object val = SetFilter(value, "DataSet");
                if ((val != null)) {
                    this.__DataSet = ((string)(val));
                }
            }
        }

        public string SessionID {
            get {
                if (_AltatecOpts.Filters.GetFilter == null) {
                    return this.__SessionID;
                }
                else {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "SessionID", this.__SessionID)));
                }
            }
            set {
                object val = SetFilter(value, "SessionID");
                if ((val != null)) {
                    this.__SessionID = ((string)(val));
                }
            }
        }
        
        public virtual string Xml {
            get {
                return EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }

        public static MedicalRecordTypeMessageInformationMessagePurposeGet FromXml(string Xml) {
            MedicalRecordTypeMessageInformationMessagePurposeGet _thisObj = ((MedicalRecordTypeMessageInformationMessagePurposeGet)(EmfXMLSerializer.FromXml(Xml, typeof(MedicalRecordTypeMessageInformationMessagePurposeGet))));
            _thisObj._DeserializeFixParents(null);
            return _thisObj;
        }

        public static MedicalRecordTypeMessageInformationMessagePurposeGet FromXml(string Xml, EmfXmlOptions xmlOptions) {
            MedicalRecordTypeMessageInformationMessagePurposeGet _thisObj = ((MedicalRecordTypeMessageInformationMessagePurposeGet)(EmfXMLSerializer.FromXml(Xml, typeof(MedicalRecordTypeMessageInformationMessagePurposeGet))));
            _thisObj._AltatecOpts = xmlOptions;
            _thisObj._DeserializeFixParents(null);
            return _thisObj;
        }

        public static MedicalRecordTypeMessageInformationMessagePurposeGet FromLegacyXml(string Xml, EmfXmlOptions xmlOptions) {
            MedicalRecordTypeMessageInformationMessagePurposeGet _thisObj = new MedicalRecordTypeMessageInformationMessagePurposeGet(xmlOptions);
            EmfXMLSerializer.FromLegacyXml(Xml, _thisObj);
            return _thisObj;
        }

        public static MedicalRecordTypeMessageInformationMessagePurposeGet FromLegacyXml(string Xml) {
            MedicalRecordTypeMessageInformationMessagePurposeGet _thisObj = new MedicalRecordTypeMessageInformationMessagePurposeGet(true, false);
            EmfXMLSerializer.FromLegacyXml(Xml, _thisObj);
            return _thisObj;
        }

        public override void InitAttrs() {
            base.InitAttrs();
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string MRGetTypeStringRep {
            get {
                return Altatec.MessageFramework.Xml.EmfEnum.XMLString(this.MRGetType);
            }
            set {
                this.MRGetType = ((MedicalRecordTypeMessageInformationMessagePurposeGetMRGetType)(Altatec.MessageFramework.Xml.EmfEnum.Parse(typeof(MedicalRecordTypeMessageInformationMessagePurposeGetMRGetType), value)));
            }
        }

        public override void ClearAttributes() {
            base.ClearAttributes();
        }

        public MedicalRecordTypeMessageInformationMessagePurposeGet(IEmfXML parentObj) :
                base(parentObj) {
            ClearAttributes();
            InitAttrs();
        }

        public MedicalRecordTypeMessageInformationMessagePurposeGet(EmfXmlOptions opts) :
                base(opts) {
            ClearAttributes();
            InitAttrs();
        }

        public MedicalRecordTypeMessageInformationMessagePurposeGet() :
                base(null) {
            ClearAttributes();
            InitAttrs();
        }

        public MedicalRecordTypeMessageInformationMessagePurposeGet(bool DefaultCreate, bool DefaultAttributes) :
                base(null) {
            _AltatecOpts.DefaultCreate = DefaultCreate;
            _AltatecOpts.DefaultAttributes = DefaultAttributes;
            ClearAttributes();
            InitAttrs();
        }

        public override void _DeserializeFixParents(IEmfXML parentObj) {
            base._DeserializeFixParents(parentObj);
            if (_AltatecOpts.Filters.SetFilter != null) {
                this.SessionID = this.__SessionID;
                this.DataSet = this.__DataSet;
                this.MRGetType = this.__MRGetType;
            }
        }

        public bool SessionID_IsDefined {
            get {
                return (this.__SessionID != null);
            }
        }

        public bool DataSet_IsDefined {
            get {
                return (this.__DataSet != null);
            }
        }

    }

    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class MedicalRecordTypeMessageInformationMessagingError: EmfXmlBaseType {

        private string __ErrorString;

        private string __Errornumber;

        public string ErrorString {
            get {
                if (_AltatecOpts.Filters.GetFilter == null) {
                    return this.__ErrorString;
                }
                else {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "ErrorString", this.__ErrorString)));
                }
            }
            set {
                object val = SetFilter(value, "ErrorString");
                if ((val != null)) {
                    this.__ErrorString = ((string)(val));
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string Errornumber {
            get {
                if (_AltatecOpts.Filters.GetFilter == null) {
                    return this.__Errornumber;
                }
                else {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "Errornumber", this.__Errornumber)));
                }
            }
            set {
                object val = SetFilter(value, "Errornumber");
                if ((val != null)) {
                    this.__Errornumber = ((string)(val));
                }
            }
        }
        
        public virtual string Xml {
            get {
                return EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }

        public static MedicalRecordTypeMessageInformationMessagingError FromXml(string Xml) {
            MedicalRecordTypeMessageInformationMessagingError _thisObj = ((MedicalRecordTypeMessageInformationMessagingError)(EmfXMLSerializer.FromXml(Xml, typeof(MedicalRecordTypeMessageInformationMessagingError))));
            _thisObj._DeserializeFixParents(null);
            return _thisObj;
        }

        public static MedicalRecordTypeMessageInformationMessagingError FromXml(string Xml, EmfXmlOptions xmlOptions) {
            MedicalRecordTypeMessageInformationMessagingError _thisObj = ((MedicalRecordTypeMessageInformationMessagingError)(EmfXMLSerializer.FromXml(Xml, typeof(MedicalRecordTypeMessageInformationMessagingError))));
            _thisObj._AltatecOpts = xmlOptions;
            _thisObj._DeserializeFixParents(null);
            return _thisObj;
        }

        public static MedicalRecordTypeMessageInformationMessagingError FromLegacyXml(string Xml, EmfXmlOptions xmlOptions) {
            MedicalRecordTypeMessageInformationMessagingError _thisObj = new MedicalRecordTypeMessageInformationMessagingError(xmlOptions);
            EmfXMLSerializer.FromLegacyXml(Xml, _thisObj);
            return _thisObj;
        }

        public static MedicalRecordTypeMessageInformationMessagingError FromLegacyXml(string Xml) {
            MedicalRecordTypeMessageInformationMessagingError _thisObj = new MedicalRecordTypeMessageInformationMessagingError(true, false);
            EmfXMLSerializer.FromLegacyXml(Xml, _thisObj);
            return _thisObj;
        }

        public override void InitAttrs() {
            base.InitAttrs();
        }

        public override void ClearAttributes() {
            base.ClearAttributes();
        }

        public MedicalRecordTypeMessageInformationMessagingError(IEmfXML parentObj) :
                base(parentObj) {
            ClearAttributes();
            InitAttrs();
        }

        public MedicalRecordTypeMessageInformationMessagingError(EmfXmlOptions opts) :
                base(opts) {
            ClearAttributes();
            InitAttrs();
        }

        public MedicalRecordTypeMessageInformationMessagingError() :
                base(null) {
            ClearAttributes();
            InitAttrs();
        }

        public MedicalRecordTypeMessageInformationMessagingError(bool DefaultCreate, bool DefaultAttributes) :
                base(null) {
            _AltatecOpts.DefaultCreate = DefaultCreate;
            _AltatecOpts.DefaultAttributes = DefaultAttributes;
            ClearAttributes();
            InitAttrs();
        }

        public override void _DeserializeFixParents(IEmfXML parentObj) {
            base._DeserializeFixParents(parentObj);
            if (_AltatecOpts.Filters.SetFilter != null) {
                this.Errornumber = this.__Errornumber;
                this.ErrorString = this.__ErrorString;
            }
        }

        public bool Errornumber_IsDefined {
            get {
                return (this.__Errornumber != null);
            }
        }

        public bool ErrorString_IsDefined {
            get {
                return (this.__ErrorString != null);
            }
        }

    }

    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord", IsNullable=false)]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class PatientMatches: EmfXmlBaseType, IEmfXMLRootElement, IEmfXML, IEmfXMLNameManglerHandler {

        private PatientMatchesPatientCollection __PatientList;

        private PersonTypeCollection __PeopleList;

        [System.Xml.Serialization.XmlArrayAttribute("PatientList")]
        [System.Xml.Serialization.XmlArrayItemAttribute("Patient", IsNullable=false)]
        public PatientMatchesPatient[] _PatientList {
            get {
                return PatientMatchesPatientCollection.ToArray(this.__PatientList);
            }
            set {
                this.__PatientList = PatientMatchesPatientCollection.FromArray(value);
                if ((this.__PatientList != null)) {
                    this.__PatientList._DeserializeFixParents(this);
                }
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public PatientMatchesPatientCollection PatientList {
            get {
                if ((this.__PatientList == null)) {
                    this.__PatientList = new PatientMatchesPatientCollection(this);
                }
                return this.__PatientList;
            }
            set {
                this.__PatientList = value;
                if ((this.__PatientList != null)) {
                    this.__PatientList._DeserializeFixParents(this);
                }
            }
        }

        [System.Xml.Serialization.XmlArrayAttribute("PeopleList")]
        [System.Xml.Serialization.XmlArrayItemAttribute("Person", IsNullable=false)]
        public PersonType[] _PeopleList {
            get {
                return PersonTypeCollection.ToArray(this.__PeopleList);
            }
            set {
                this.__PeopleList = PersonTypeCollection.FromArray(value);
                if ((this.__PeopleList != null)) {
                    this.__PeopleList._DeserializeFixParents(this);
                }
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public PersonTypeCollection PeopleList {
            get {
                if ((this.__PeopleList == null)) {
                    this.__PeopleList = new PersonTypeCollection(this);
                }
                return this.__PeopleList;
            }
            set {
                this.__PeopleList = value;
                if ((this.__PeopleList != null)) {
                    this.__PeopleList._DeserializeFixParents(this);
                }
            }
        }
        
        public virtual string Xml {
            get {
                return EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }

        public static PatientMatches FromXml(string Xml) {
            PatientMatches _thisObj = ((PatientMatches)(EmfXMLSerializer.FromXml(Xml, typeof(PatientMatches))));
            _thisObj._DeserializeFixParents(null);
            return _thisObj;
        }

        public static PatientMatches FromXml(string Xml, EmfXmlOptions xmlOptions) {
            PatientMatches _thisObj = ((PatientMatches)(EmfXMLSerializer.FromXml(Xml, typeof(PatientMatches))));
            _thisObj._AltatecOpts = xmlOptions;
            _thisObj._DeserializeFixParents(null);
            return _thisObj;
        }

        public static PatientMatches FromLegacyXml(string Xml, EmfXmlOptions xmlOptions) {
            PatientMatches _thisObj = new PatientMatches(xmlOptions);
            EmfXMLSerializer.FromLegacyXml(Xml, _thisObj);
            return _thisObj;
        }

        public static PatientMatches FromLegacyXml(string Xml) {
            PatientMatches _thisObj = new PatientMatches(true, false);
            EmfXMLSerializer.FromLegacyXml(Xml, _thisObj);
            return _thisObj;
        }

        public override void InitAttrs() {
            base.InitAttrs();
        }

        public override void ClearAttributes() {
            base.ClearAttributes();
        }

        public PatientMatches(IEmfXML parentObj) :
                base(parentObj) {
            ClearAttributes();
            InitAttrs();
        }

        public PatientMatches(EmfXmlOptions opts) :
                base(opts) {
            ClearAttributes();
            InitAttrs();
        }

        public PatientMatches() :
                base(null) {
            ClearAttributes();
            InitAttrs();
        }

        public PatientMatches(bool DefaultCreate, bool DefaultAttributes) :
                base(null) {
            _AltatecOpts.DefaultCreate = DefaultCreate;
            _AltatecOpts.DefaultAttributes = DefaultAttributes;
            ClearAttributes();
            InitAttrs();
        }

        public override void _DeserializeFixParents(IEmfXML parentObj) {
            base._DeserializeFixParents(parentObj);
            if ((this.__PatientList != null)) {
                this.__PatientList._DeserializeFixParents(this);
            }
            if ((this.__PeopleList != null)) {
                this.__PeopleList._DeserializeFixParents(this);
            }
        }

        public bool PatientList_IsDefined {
            get {
                if ((this.__PatientList == null)) {
                    return false;
                }
                else {
                    if ((this.__PatientList != null)) {
                        return this.__PatientList._IsDefined();
                    }
                    else {
                        return true;
                    }
                }
            }
        }

        public bool PeopleList_IsDefined {
            get {
                if ((this.__PeopleList == null)) {
                    return false;
                }
                else {
                    if ((this.__PeopleList != null)) {
                        return this.__PeopleList._IsDefined();
                    }
                    else {
                        return true;
                    }
                }
            }
        }

        public string TargetNamespace() {
            return "http://www.altatec.com/emisopen/MedicalRecord";
        }

        public System.Xml.Serialization.XmlSerializerNamespaces GetNamespaces() {
            System.Xml.Serialization.XmlSerializerNamespaces Namespaces = new System.Xml.Serialization.XmlSerializerNamespaces();
            Namespaces.Add("", "http://www.altatec.com/emisopen/MedicalRecord");
            Namespaces.Add("xs", "http://www.w3.org/2001/XMLSchema");
            Namespaces.Add("xsi", "http://www.w3.org/2001/XMLSchema-instance");
            return Namespaces;
        }

        public string RootElementName {
            get {
                return "PatientMatches";
            }
        }

        public string _xmlRootXSD {
            get {
                return "EomPatientMatches37.xsd";
            }
        }

        public bool Validate(out string error) {
            EmfXmlValidation ValidatorObj = new EmfXmlValidation();
            return ValidatorObj.Validate(Xml, this, System.Reflection.Assembly.GetExecutingAssembly(), out error);
        }

        new public static bool Validate(string xml, out string error) {
            EmfXmlValidation ValidatorObj = new EmfXmlValidation();
            return ValidatorObj.Validate(xml, "EomPatientMatches37.xsd", System.Reflection.Assembly.GetExecutingAssembly(), out error);
        }

        public string RootXML() {
            return Xml;
        }

        public string _NameMangled(string elementName) {
            if ((elementName == "Person")) {
                return "PeopleList";
            }
            else {
                if ((elementName == "Patient")) {
                    return "PatientList";
                }
                else {
                    return null;
                }
            }
        }
        
    }

    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class PatientMatchesPatient : RegistrationType {

        private StatusType __CurrentStatus;

        [System.Xml.Serialization.XmlElementAttribute("CurrentStatus", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public StatusType CurrentStatus {
            get {
                if ((this._AltatecOpts.DefaultCreate && (this.__CurrentStatus == null))) {
                    this.__CurrentStatus = new StatusType(this);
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

        public override string Xml {
            get {
                return EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }

        public static new PatientMatchesPatient FromXml(string Xml) {
            PatientMatchesPatient _thisObj = ((PatientMatchesPatient)(EmfXMLSerializer.FromXml(Xml, typeof(PatientMatchesPatient))));
            _thisObj._DeserializeFixParents(null);
            return _thisObj;
        }

        public static new PatientMatchesPatient FromXml(string Xml, EmfXmlOptions xmlOptions) {
            PatientMatchesPatient _thisObj = ((PatientMatchesPatient)(EmfXMLSerializer.FromXml(Xml, typeof(PatientMatchesPatient))));
            _thisObj._AltatecOpts = xmlOptions;
            _thisObj._DeserializeFixParents(null);
            return _thisObj;
        }

        public static new PatientMatchesPatient FromLegacyXml(string Xml, EmfXmlOptions xmlOptions) {
            PatientMatchesPatient _thisObj = new PatientMatchesPatient(xmlOptions);
            EmfXMLSerializer.FromLegacyXml(Xml, _thisObj);
            return _thisObj;
        }

        public static new PatientMatchesPatient FromLegacyXml(string Xml) {
            PatientMatchesPatient _thisObj = new PatientMatchesPatient(true, false);
            EmfXMLSerializer.FromLegacyXml(Xml, _thisObj);
            return _thisObj;
        }

        public override void InitAttrs() {
            base.InitAttrs();
        }

        public override void ClearAttributes() {
            base.ClearAttributes();
        }

        public PatientMatchesPatient(IEmfXML parentObj) :
                base(parentObj) {
            ClearAttributes();
            InitAttrs();
        }

        public PatientMatchesPatient(EmfXmlOptions opts) :
                base(opts) {
            ClearAttributes();
            InitAttrs();
        }

        public PatientMatchesPatient() :
                base((IEmfXML)null) {
            ClearAttributes();
            InitAttrs();
        }

        public PatientMatchesPatient(bool DefaultCreate, bool DefaultAttributes) :
                base((IEmfXML)null) {
            _AltatecOpts.DefaultCreate = DefaultCreate;
            _AltatecOpts.DefaultAttributes = DefaultAttributes;
            ClearAttributes();
            InitAttrs();
        }

        public override void _DeserializeFixParents(IEmfXML parentObj) {
            base._DeserializeFixParents(parentObj);
            if ((this.__CurrentStatus != null)) {
                this.__CurrentStatus._DeserializeFixParents(this);
            }
        }

        public bool CurrentStatus_IsDefined {
            get {
                if ((this.__CurrentStatus == null)) {
                    return false;
                }
                else {
                    if ((this.__CurrentStatus != null)) {
                        return this.__CurrentStatus._IsDefined();
                    }
                    else {
                        return true;
                    }
                }
            }
        }

    }
}
