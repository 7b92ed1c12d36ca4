#pragma warning disable 1591

namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35 {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord", IsNullable=true)]
    public class PersonType : IdentType {
        private string __Mnemonic;

        private string __PCSUser;

        private string __ActiveALTATECUser;

        private string __Title;

        private string __FirstNames;

        private string __LastName;

        private PersonCategoryType __Category;

        private string __NationalCode;

        private string __PrescriptionCode;

        private string __GmcCode;

        private string __UKCCCode;

        private PersonTypeScripts __Scripts;
        [XmlIgnore()]
        public bool ScriptsSpecified { get; set;}

        private PersonTypeConsulter __Consulter;
        [XmlIgnore()]
        public bool ConsulterSpecified { get; set;}

        private string __ContractStart;

        private string __ContractEnd;

        private PersonTypeDoctor __Doctor;
        [XmlIgnore()]
        public bool DoctorSpecified { get; set;}

        private PersonTypeLocum __Locum;
        [XmlIgnore()]
        public bool LocumSpecified { get; set;}

        private PersonTypeRegistrar __Registrar;
        [XmlIgnore()]
        public bool RegistrarSpecified { get; set;}

        private string __Maternity;

        private PersonTypeChildSurveillance __ChildSurveillance;
        [XmlIgnore()]
        public bool ChildSurveillanceSpecified { get; set;}

        private PersonTypeContraceptive __Contraceptive;
        [XmlIgnore()]
        public bool ContraceptiveSpecified { get; set;}

        private PersonTypeTwentyFourHour __TwentyFourHour;
        [XmlIgnore()]
        public bool TwentyFourHourSpecified { get; set;}

        private PersonTypeMinorSurgery __MinorSurgery;
        [XmlIgnore()]
        public bool MinorSurgerySpecified { get; set;}
        private IdentType __ResonsibleHA;
        private IdentType __Trainer;

        private PersonTypeContractualRelationship __ContractualRelationship;
        [XmlIgnore()]
        public bool ContractualRelationshipSpecified { get; set;}

        private AddressType __Address;

        private string __Telephone1;

        private string __Telephone2;

        private string __Fax;

        private string __Email;

        private RoleType __Role;

        private string __ActiveUser;

        private string __Security1;
        [XmlIgnore()]
        public bool Security1Specified;

        private string __Security2;
        [XmlIgnore()]
        public bool Security2Specified;
        public string Mnemonic {
            get {
                if (_AltatecOpts.Filters.GetFilter == null) {
                    return __Mnemonic;
                }
                else {
                    return  (string)_AltatecOpts.Filters.GetFilter(this, "Mnemonic", __Mnemonic);
                }
            }
            set {
                var __FilterRes = SetFilter(value, "Mnemonic");
                if (__FilterRes != null) {
                    __Mnemonic = (string)__FilterRes;
                }
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string PCSUser {
            get {
                if (_AltatecOpts.Filters.GetFilter == null) {
                    return __PCSUser;
                }
                else {
                    return  (string)_AltatecOpts.Filters.GetFilter(this, "PCSUser", __PCSUser);
                }
            }
            set {
                var __FilterRes = SetFilter(value, "PCSUser");
                if (__FilterRes != null) {
                    __PCSUser = (string)__FilterRes;
                }
            }
        }
        public string ActiveALTATECUser {
            get {
                if (_AltatecOpts.Filters.GetFilter == null) {
                    return __ActiveALTATECUser;
                }
                else {
                    return  (string)_AltatecOpts.Filters.GetFilter(this, "ActiveALTATECUser", __ActiveALTATECUser);
                }
            }
            set {
                var __FilterRes = SetFilter(value, "ActiveALTATECUser");
                if (__FilterRes != null) {
                    __ActiveALTATECUser = (string)__FilterRes;
                }
            }
        }
        public string Title {
            get {
                if (_AltatecOpts.Filters.GetFilter == null) {
                    return __Title;
                }
                else {
                    return  (string)_AltatecOpts.Filters.GetFilter(this, "Title", __Title);
                }
            }
            set {
                var __FilterRes = SetFilter(value, "Title");
                if (__FilterRes != null) {
                    __Title = (string)__FilterRes;
                }
            }
        }
        public string FirstNames {
            get {
                if (_AltatecOpts.Filters.GetFilter == null) {
                    return __FirstNames;
                }
                else {
                    return  (string)_AltatecOpts.Filters.GetFilter(this, "FirstNames", __FirstNames);
                }
            }
            set {
                var __FilterRes = SetFilter(value, "FirstNames");
                if (__FilterRes != null) {
                    __FirstNames = (string)__FilterRes;
                }
            }
        }
        public string LastName {
            get {
                if (_AltatecOpts.Filters.GetFilter == null) {
                    return __LastName;
                }
                else {
                    return  (string)_AltatecOpts.Filters.GetFilter(this, "LastName", __LastName);
                }
            }
            set {
                var __FilterRes = SetFilter(value, "LastName");
                if (__FilterRes != null) {
                    __LastName = (string)__FilterRes;
                }
            }
        }
        [System.Xml.Serialization.XmlElementAttribute("Category", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public PersonCategoryType Category {
            get {
                if (_AltatecOpts.DefaultCreate) {
                    if (__Category == null) { __Category = new PersonCategoryType(this); }
                }
                return __Category;
            }
            set {
                __Category = value;
                if (__Category != null) { __Category._DeserializeFixParents(this); }
            }
        }
        public string NationalCode {
            get {
                if (_AltatecOpts.Filters.GetFilter == null) {
                    return __NationalCode;
                }
                else {
                    return  (string)_AltatecOpts.Filters.GetFilter(this, "NationalCode", __NationalCode);
                }
            }
            set {
                var __FilterRes = SetFilter(value, "NationalCode");
                if (__FilterRes != null) {
                    __NationalCode = (string)__FilterRes;
                }
            }
        }
        public string PrescriptionCode {
            get {
                if (_AltatecOpts.Filters.GetFilter == null) {
                    return __PrescriptionCode;
                }
                else {
                    return  (string)_AltatecOpts.Filters.GetFilter(this, "PrescriptionCode", __PrescriptionCode);
                }
            }
            set {
                var __FilterRes = SetFilter(value, "PrescriptionCode");
                if (__FilterRes != null) {
                    __PrescriptionCode = (string)__FilterRes;
                }
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string GmcCode {
            get {
                if (_AltatecOpts.Filters.GetFilter == null) {
                    return __GmcCode;
                }
                else {
                    return  (string)_AltatecOpts.Filters.GetFilter(this, "GmcCode", __GmcCode);
                }
            }
            set {
                var __FilterRes = SetFilter(value, "GmcCode");
                if (__FilterRes != null) {
                    __GmcCode = (string)__FilterRes;
                }
            }
        }
        public string UKCCCode {
            get {
                if (_AltatecOpts.Filters.GetFilter == null) {
                    return __UKCCCode;
                }
                else {
                    return  (string)_AltatecOpts.Filters.GetFilter(this, "UKCCCode", __UKCCCode);
                }
            }
            set {
                var __FilterRes = SetFilter(value, "UKCCCode");
                if (__FilterRes != null) {
                    __UKCCCode = (string)__FilterRes;
                }
            }
        }
        public PersonTypeScripts Scripts {
            get {
                if (_AltatecOpts.Filters.GetFilter == null) {
                    return __Scripts;
                }
                else {
                    return  (PersonTypeScripts)_AltatecOpts.Filters.GetFilter(this, "Scripts", __Scripts);
                }
            }
            set {
                var __FilterRes = SetFilter(value, "Scripts");
                if (__FilterRes != null) {
                    __Scripts = (PersonTypeScripts)__FilterRes;
                }
                ScriptsSpecified = __FilterRes != null;
            }
        }
        public PersonTypeConsulter Consulter {
            get {
                if (_AltatecOpts.Filters.GetFilter == null) {
                    return __Consulter;
                }
                else {
                    return  (PersonTypeConsulter)_AltatecOpts.Filters.GetFilter(this, "Consulter", __Consulter);
                }
            }
            set {
                var __FilterRes = SetFilter(value, "Consulter");
                if (__FilterRes != null) {
                    __Consulter = (PersonTypeConsulter)__FilterRes;
                }
                ConsulterSpecified = __FilterRes != null;
            }
        }
        public string ContractStart {
            get {
                if (_AltatecOpts.Filters.GetFilter == null) {
                    return __ContractStart;
                }
                else {
                    return  (string)_AltatecOpts.Filters.GetFilter(this, "ContractStart", __ContractStart);
                }
            }
            set {
                var __FilterRes = SetFilter(value, "ContractStart");
                if (__FilterRes != null) {
                    __ContractStart = (string)__FilterRes;
                }
            }
        }
        public string ContractEnd {
            get {
                if (_AltatecOpts.Filters.GetFilter == null) {
                    return __ContractEnd;
                }
                else {
                    return  (string)_AltatecOpts.Filters.GetFilter(this, "ContractEnd", __ContractEnd);
                }
            }
            set {
                var __FilterRes = SetFilter(value, "ContractEnd");
                if (__FilterRes != null) {
                    __ContractEnd = (string)__FilterRes;
                }
            }
        }
        public PersonTypeDoctor Doctor {
            get {
                if (_AltatecOpts.Filters.GetFilter == null) {
                    return __Doctor;
                }
                else {
                    return  (PersonTypeDoctor)_AltatecOpts.Filters.GetFilter(this, "Doctor", __Doctor);
                }
            }
            set {
                var __FilterRes = SetFilter(value, "Doctor");
                if (__FilterRes != null) {
                    __Doctor = (PersonTypeDoctor)__FilterRes;
                }
                DoctorSpecified = __FilterRes != null;
            }
        }
        public PersonTypeLocum Locum {
            get {
                if (_AltatecOpts.Filters.GetFilter == null) {
                    return __Locum;
                }
                else {
                    return  (PersonTypeLocum)_AltatecOpts.Filters.GetFilter(this, "Locum", __Locum);
                }
            }
            set {
                var __FilterRes = SetFilter(value, "Locum");
                if (__FilterRes != null) {
                    __Locum = (PersonTypeLocum)__FilterRes;
                }
                LocumSpecified = __FilterRes != null;
            }
        }
        public PersonTypeRegistrar Registrar {
            get {
                if (_AltatecOpts.Filters.GetFilter == null) {
                    return __Registrar;
                }
                else {
                    return  (PersonTypeRegistrar)_AltatecOpts.Filters.GetFilter(this, "Registrar", __Registrar);
                }
            }
            set {
                var __FilterRes = SetFilter(value, "Registrar");
                if (__FilterRes != null) {
                    __Registrar = (PersonTypeRegistrar)__FilterRes;
                }
                RegistrarSpecified = __FilterRes != null;
            }
        }
        public string Maternity {
            get {
                if (_AltatecOpts.Filters.GetFilter == null) {
                    return __Maternity;
                }
                else {
                    return  (string)_AltatecOpts.Filters.GetFilter(this, "Maternity", __Maternity);
                }
            }
            set {
                var __FilterRes = SetFilter(value, "Maternity");
                if (__FilterRes != null) {
                    __Maternity = (string)__FilterRes;
                }
            }
        }
        public PersonTypeChildSurveillance ChildSurveillance {
            get {
                if (_AltatecOpts.Filters.GetFilter == null) {
                    return __ChildSurveillance;
                }
                else {
                    return  (PersonTypeChildSurveillance)_AltatecOpts.Filters.GetFilter(this, "ChildSurveillance", __ChildSurveillance);
                }
            }
            set {
                var __FilterRes = SetFilter(value, "ChildSurveillance");
                if (__FilterRes != null) {
                    __ChildSurveillance = (PersonTypeChildSurveillance)__FilterRes;
                }
                ChildSurveillanceSpecified = __FilterRes != null;
            }
        }
        public PersonTypeContraceptive Contraceptive {
            get {
                if (_AltatecOpts.Filters.GetFilter == null) {
                    return __Contraceptive;
                }
                else {
                    return  (PersonTypeContraceptive)_AltatecOpts.Filters.GetFilter(this, "Contraceptive", __Contraceptive);
                }
            }
            set {
                var __FilterRes = SetFilter(value, "Contraceptive");
                if (__FilterRes != null) {
                    __Contraceptive = (PersonTypeContraceptive)__FilterRes;
                }
                ContraceptiveSpecified = __FilterRes != null;
            }
        }
        public PersonTypeTwentyFourHour TwentyFourHour {
            get {
                if (_AltatecOpts.Filters.GetFilter == null) {
                    return __TwentyFourHour;
                }
                else {
                    return  (PersonTypeTwentyFourHour)_AltatecOpts.Filters.GetFilter(this, "TwentyFourHour", __TwentyFourHour);
                }
            }
            set {
                var __FilterRes = SetFilter(value, "TwentyFourHour");
                if (__FilterRes != null) {
                    __TwentyFourHour = (PersonTypeTwentyFourHour)__FilterRes;
                }
                TwentyFourHourSpecified = __FilterRes != null;
            }
        }
        public PersonTypeMinorSurgery MinorSurgery {
            get {
                if (_AltatecOpts.Filters.GetFilter == null) {
                    return __MinorSurgery;
                }
                else {
                    return  (PersonTypeMinorSurgery)_AltatecOpts.Filters.GetFilter(this, "MinorSurgery", __MinorSurgery);
                }
            }
            set {
                var __FilterRes = SetFilter(value, "MinorSurgery");
                if (__FilterRes != null) {
                    __MinorSurgery = (PersonTypeMinorSurgery)__FilterRes;
                }
                MinorSurgerySpecified = __FilterRes != null;
            }
        }
        [System.Xml.Serialization.XmlElementAttribute("ResonsibleHA", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public IdentType ResonsibleHA {
            get {
                if (_AltatecOpts.DefaultCreate) {
                    if (__ResonsibleHA == null) { __ResonsibleHA = new IdentType(this); }
                }
                return __ResonsibleHA;
            }
            set {
                __ResonsibleHA = value;
                if (__ResonsibleHA != null) { __ResonsibleHA._DeserializeFixParents(this); }
            }
        }
        [System.Xml.Serialization.XmlElementAttribute("Trainer", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public IdentType Trainer {
            get {
                if (_AltatecOpts.DefaultCreate) {
                    if (__Trainer == null) { __Trainer = new IdentType(this); }
                }
                return __Trainer;
            }
            set {
                __Trainer = value;
                if (__Trainer != null) { __Trainer._DeserializeFixParents(this); }
            }
        }
        public PersonTypeContractualRelationship ContractualRelationship {
            get {
                if (_AltatecOpts.Filters.GetFilter == null) {
                    return __ContractualRelationship;
                }
                else {
                    return  (PersonTypeContractualRelationship)_AltatecOpts.Filters.GetFilter(this, "ContractualRelationship", __ContractualRelationship);
                }
            }
            set {
                var __FilterRes = SetFilter(value, "ContractualRelationship");
                if (__FilterRes != null) {
                    __ContractualRelationship = (PersonTypeContractualRelationship)__FilterRes;
                }
                ContractualRelationshipSpecified = __FilterRes != null;
            }
        }
        [System.Xml.Serialization.XmlElementAttribute("Address", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public AddressType Address {
            get {
                if (_AltatecOpts.DefaultCreate) {
                    if (__Address == null) { __Address = new AddressType(this); }
                }
                return __Address;
            }
            set {
                __Address = value;
                if (__Address != null) { __Address._DeserializeFixParents(this); }
            }
        }
        public string Telephone1 {
            get {
                if (_AltatecOpts.Filters.GetFilter == null) {
                    return __Telephone1;
                }
                else {
                    return  (string)_AltatecOpts.Filters.GetFilter(this, "Telephone1", __Telephone1);
                }
            }
            set {
                var __FilterRes = SetFilter(value, "Telephone1");
                if (__FilterRes != null) {
                    __Telephone1 = (string)__FilterRes;
                }
            }
        }
        public string Telephone2 {
            get {
                if (_AltatecOpts.Filters.GetFilter == null) {
                    return __Telephone2;
                }
                else {
                    return  (string)_AltatecOpts.Filters.GetFilter(this, "Telephone2", __Telephone2);
                }
            }
            set {
                var __FilterRes = SetFilter(value, "Telephone2");
                if (__FilterRes != null) {
                    __Telephone2 = (string)__FilterRes;
                }
            }
        }
        public string Fax {
            get {
                if (_AltatecOpts.Filters.GetFilter == null) {
                    return __Fax;
                }
                else {
                    return  (string)_AltatecOpts.Filters.GetFilter(this, "Fax", __Fax);
                }
            }
            set {
                var __FilterRes = SetFilter(value, "Fax");
                if (__FilterRes != null) {
                    __Fax = (string)__FilterRes;
                }
            }
        }
        public string Email {
            get {
                if (_AltatecOpts.Filters.GetFilter == null) {
                    return __Email;
                }
                else {
                    return  (string)_AltatecOpts.Filters.GetFilter(this, "Email", __Email);
                }
            }
            set {
                var __FilterRes = SetFilter(value, "Email");
                if (__FilterRes != null) {
                    __Email = (string)__FilterRes;
                }
            }
        }
        [System.Xml.Serialization.XmlElementAttribute("Role", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public RoleType Role {
            get {
                if (_AltatecOpts.DefaultCreate) {
                    if (__Role == null) { __Role = new RoleType(this); }
                }
                return __Role;
            }
            set {
                __Role = value;
                if (__Role != null) { __Role._DeserializeFixParents(this); }
            }
        }
        public string ActiveUser {
            get {
                if (_AltatecOpts.Filters.GetFilter == null) {
                    return __ActiveUser;
                }
                else {
                    return  (string)_AltatecOpts.Filters.GetFilter(this, "ActiveUser", __ActiveUser);
                }
            }
            set {
                var __FilterRes = SetFilter(value, "ActiveUser");
                if (__FilterRes != null) {
                    __ActiveUser = (string)__FilterRes;
                }
            }
        }
        [System.Xml.Serialization.XmlAttributeAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Security1 {
            get {
                if (_AltatecOpts.Filters.GetFilter == null) {
                    return __Security1;
                }
                else {
                    return  (string)_AltatecOpts.Filters.GetFilter(this, "Security1", __Security1);
                }
            }
            set {
                var __FilterRes = SetFilter(value, "Security1");
                if (__FilterRes != null) {
                    __Security1 = (string)__FilterRes;
                }
                Security1Specified = __FilterRes != null;
            }
        }
        [System.Xml.Serialization.XmlAttributeAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Security2 {
            get {
                if (_AltatecOpts.Filters.GetFilter == null) {
                    return __Security2;
                }
                else {
                    return  (string)_AltatecOpts.Filters.GetFilter(this, "Security2", __Security2);
                }
            }
            set {
                var __FilterRes = SetFilter(value, "Security2");
                if (__FilterRes != null) {
                    __Security2 = (string)__FilterRes;
                }
                Security2Specified = __FilterRes != null;
            }
        }
        public override  string Xml {
            get {
                return Altatec.MessageFramework.Xml.EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }
        public static PersonType FromXml(string Xml) {
            var  __rslt = ((PersonType)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(PersonType))));
            __rslt._DeserializeFixParents(null);
            return __rslt;
        }
        public static PersonType FromXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            var  __rslt = ((PersonType)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(PersonType))));
            __rslt._AltatecOpts = xmlOptions;
            __rslt._DeserializeFixParents(null);
            return __rslt;
        }
        public static PersonType FromLegacyXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            var __new = new PersonType(xmlOptions);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, __new);
            return __new;
        }
        public static PersonType FromLegacyXml(string Xml) {
            var __new = new PersonType(true, false);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, __new);
            return __new;
        }
        public override void InitAttrs() {
            base.InitAttrs();
        }
        public override void ClearAttributes() {
            base.ClearAttributes();
            ScriptsSpecified = false;
            ConsulterSpecified = false;
            DoctorSpecified = false;
            LocumSpecified = false;
            RegistrarSpecified = false;
            ChildSurveillanceSpecified = false;
            ContraceptiveSpecified = false;
            TwentyFourHourSpecified = false;
            MinorSurgerySpecified = false;
            ContractualRelationshipSpecified = false;
            Security1Specified = false;
            Security2Specified = false;
        }
        public PersonType(Altatec.MessageFramework.Xml.IEmfXML parentObj) : 
                base(parentObj) {
            ClearAttributes();
            InitAttrs();
            return;
        }
        public PersonType(Altatec.MessageFramework.Xml.EmfXmlOptions opts) : 
                base(opts) {
            ClearAttributes();
            InitAttrs();
            return;
        }
        public PersonType() : 
                base((Altatec.MessageFramework.Xml.IEmfXML)null) {
            ClearAttributes();
            InitAttrs();
            return;
        }
        public PersonType(bool DefaultCreate, bool DefaultAttributes) : 
                base((Altatec.MessageFramework.Xml.IEmfXML)null) {
            _AltatecOpts.DefaultCreate = DefaultCreate;
            _AltatecOpts.DefaultAttributes = DefaultAttributes;
            ClearAttributes();
            InitAttrs();
            return;
        }
        public override void _DeserializeFixParents(Altatec.MessageFramework.Xml.IEmfXML parentObj) {
            base._DeserializeFixParents(parentObj);
            if (!(__ResonsibleHA == null)) {
                __ResonsibleHA._DeserializeFixParents(this);
            }
            if (!(__Category == null)) {
                __Category._DeserializeFixParents(this);
            }
            if (!(__Address == null)) {
                __Address._DeserializeFixParents(this);
            }
            if (!(__Role == null)) {
                __Role._DeserializeFixParents(this);
            }
            if (!(__Trainer == null)) {
                __Trainer._DeserializeFixParents(this);
            }
            if (!(_AltatecOpts.Filters.SetFilter == null)) {
                if (ScriptsSpecified) {
                    Scripts = __Scripts;
                }
                if (MinorSurgerySpecified) {
                    MinorSurgery = __MinorSurgery;
                }
                if (ChildSurveillanceSpecified) {
                    ChildSurveillance = __ChildSurveillance;
                }
                if (TwentyFourHourSpecified) {
                    TwentyFourHour = __TwentyFourHour;
                }
                if (ConsulterSpecified) {
                    Consulter = __Consulter;
                }
                if (ContractualRelationshipSpecified) {
                    ContractualRelationship = __ContractualRelationship;
                }
                if (ContraceptiveSpecified) {
                    Contraceptive = __Contraceptive;
                }
                if (RegistrarSpecified) {
                    Registrar = __Registrar;
                }
                if (LocumSpecified) {
                    Locum = __Locum;
                }
                if (DoctorSpecified) {
                    Doctor = __Doctor;
                }
                Telephone1 = __Telephone1;
                Mnemonic = __Mnemonic;
                Security1 = __Security1;
                PrescriptionCode = __PrescriptionCode;
                UKCCCode = __UKCCCode;
                PCSUser = __PCSUser;
                Email = __Email;
                NationalCode = __NationalCode;
                ActiveALTATECUser = __ActiveALTATECUser;
                Maternity = __Maternity;
                Security2 = __Security2;
                FirstNames = __FirstNames;
                ContractEnd = __ContractEnd;
                Telephone2 = __Telephone2;
                GmcCode = __GmcCode;
                ActiveUser = __ActiveUser;
                ContractStart = __ContractStart;
                LastName = __LastName;
                Title = __Title;
                Fax = __Fax;
            }
        }

        public bool Title_IsDefined {
            get {
                return !(__Title == null);
            }
        }
        public bool ResonsibleHA_IsDefined {
            get {
                if (__ResonsibleHA == null) return false;
                if (!(__ResonsibleHA == null)) return ((Altatec.MessageFramework.Xml.IEmfXML)__ResonsibleHA)._IsDefined();
                return true;
            }
        }
        public bool Telephone1_IsDefined {
            get {
                return !(__Telephone1 == null);
            }
        }
        public bool Mnemonic_IsDefined {
            get {
                return !(__Mnemonic == null);
            }
        }
        public bool Address_IsDefined {
            get {
                if (__Address == null) return false;
                if (!(__Address == null)) return ((Altatec.MessageFramework.Xml.IEmfXML)__Address)._IsDefined();
                return true;
            }
        }
        public bool PrescriptionCode_IsDefined {
            get {
                return !(__PrescriptionCode == null);
            }
        }
        public bool UKCCCode_IsDefined {
            get {
                return !(__UKCCCode == null);
            }
        }
        public bool PCSUser_IsDefined {
            get {
                return !(__PCSUser == null);
            }
        }
        public bool Email_IsDefined {
            get {
                return !(__Email == null);
            }
        }
        public bool NationalCode_IsDefined {
            get {
                return !(__NationalCode == null);
            }
        }
        public bool ActiveALTATECUser_IsDefined {
            get {
                return !(__ActiveALTATECUser == null);
            }
        }
        public bool Maternity_IsDefined {
            get {
                return !(__Maternity == null);
            }
        }
        public bool FirstNames_IsDefined {
            get {
                return !(__FirstNames == null);
            }
        }
        public bool Trainer_IsDefined {
            get {
                if (__Trainer == null) return false;
                if (!(__Trainer == null)) return ((Altatec.MessageFramework.Xml.IEmfXML)__Trainer)._IsDefined();
                return true;
            }
        }
        public bool ContractEnd_IsDefined {
            get {
                return !(__ContractEnd == null);
            }
        }
        public bool Fax_IsDefined {
            get {
                return !(__Fax == null);
            }
        }
        public bool Telephone2_IsDefined {
            get {
                return !(__Telephone2 == null);
            }
        }
        public bool GmcCode_IsDefined {
            get {
                return !(__GmcCode == null);
            }
        }
        public bool Category_IsDefined {
            get {
                if (__Category == null) return false;
                if (!(__Category == null)) return ((Altatec.MessageFramework.Xml.IEmfXML)__Category)._IsDefined();
                return true;
            }
        }
        public bool ActiveUser_IsDefined {
            get {
                return !(__ActiveUser == null);
            }
        }
        public bool ContractStart_IsDefined {
            get {
                return !(__ContractStart == null);
            }
        }
        public bool LastName_IsDefined {
            get {
                return !(__LastName == null);
            }
        }
        public bool Role_IsDefined {
            get {
                if (__Role == null) return false;
                if (!(__Role == null)) return ((Altatec.MessageFramework.Xml.IEmfXML)__Role)._IsDefined();
                return true;
            }
        }
    }
}

#pragma warning restore 1591
