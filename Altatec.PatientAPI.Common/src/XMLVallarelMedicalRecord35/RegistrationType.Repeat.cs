namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35 {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
    [System.Xml.Serialization.XmlRootAttribute("RegistrationType", Namespace="http://www.altatec.com/emisopen/MedicalRecord", IsNullable=true)]
    public class RegistrationType : IdentType {
        
        private string __DateOfBirth;
        
        private string __Sex;
        
        private string __PreviousNames;
        
        private string __FamilyName;
        
        private string __CallingName;
        
        private string __FirstNames;
        
        private string __Title;
        
        private string __NhsNumber;
        
        private AddressType __Address;
        
        private string __HomeTelephone;
        
        private IdentType __RegisteredGpID;
        
        private IdentType __UsualGpID;
        
        private IdentType __TradingHaID;
        
        private string __WalkingQuarters;
        
        private string __Dispensing;
        
        private string __RuralMileage;
        
        private string __DifficultQuarters;
        
        private string __ResidentialInstitute;
        
        private string __BlockedSpecial;
        
        private string __RecordsAt;
        
        private string __HospitalNumbers;
        
        private string __DeductedDate;
        
        private string __DateOfDeath;
        
        private RegistrationTypeDead __Dead;
        
        private bool __DeadSpecified;
        
        private string __DateAdded;
        
        private string __OldNhsNumber;
        
        private string __WorkTelephone;
        
        private string __Mobile;
        
        private string __Email;
        
        private AddressType __HomeAddress;
        
        private string __HomeGP;
        
        private string __HomeGPCode;
        
        private string __CHINumber;
        
        private string __FootpathMiles;
        
        private string __WaterMiles;
        
        private string __ServiceType;
        
        private string __ServiceNumber;
        
        private RegistrationTypeCustomRegistrationEntryCollection __CustomRegistrationFields;
        
        private string __GRONumber;
        
        private string __UPCINumber;
        
        private string __MaritalStatus;
        
        private string __MedicationReviewDate;
        
        private string __ExemptionExpiry;
        
        private string __ScreenMessage;
        
        private string __ReminderSent;

        private string __EthnicCode;
        
        /// <remarks/>
        public string DateOfBirth {
            get { if ((_AltatecOpts.Filters.GetFilter != null)) return ((string)(_AltatecOpts.Filters.GetFilter(this, "DateOfBirth", __DateOfBirth))); else return __DateOfBirth; }
            set { object __ = SetFilter(value, "DateOfBirth"); if (__ != null) __DateOfBirth = ((string)(__)); }
        }
        
        /// <remarks/>
        public string Sex {
            get { if ((_AltatecOpts.Filters.GetFilter != null)) return ((string)(_AltatecOpts.Filters.GetFilter(this, "Sex", __Sex))); else return __Sex; }
            set { object __ = SetFilter(value, "Sex"); if (__ != null) __Sex = ((string)(__)); }
        }
        
        /// <remarks/>
        public string PreviousNames {
            get { if ((_AltatecOpts.Filters.GetFilter != null)) return ((string)(_AltatecOpts.Filters.GetFilter(this, "PreviousNames", __PreviousNames))); else return __PreviousNames; }
            set { object __ = SetFilter(value, "PreviousNames"); if (__ != null) __PreviousNames = ((string)(__)); }
        }
        
        /// <remarks/>
        public string FamilyName {
            get { if ((_AltatecOpts.Filters.GetFilter != null)) return ((string)(_AltatecOpts.Filters.GetFilter(this, "FamilyName", __FamilyName))); else return __FamilyName; }
            set { object __ = SetFilter(value, "FamilyName"); if (__ != null) __FamilyName = ((string)(__)); }
        }
        
        /// <remarks/>
        public string CallingName {
            get { if ((_AltatecOpts.Filters.GetFilter != null)) return ((string)(_AltatecOpts.Filters.GetFilter(this, "CallingName", __CallingName))); else return __CallingName; }
            set { object __ = SetFilter(value, "CallingName"); if (__ != null) __CallingName = ((string)(__)); }
        }
        
        /// <remarks/>
        public string FirstNames {
            get { if ((_AltatecOpts.Filters.GetFilter != null)) return ((string)(_AltatecOpts.Filters.GetFilter(this, "FirstNames", __FirstNames))); else return __FirstNames; }
            set { object __ = SetFilter(value, "FirstNames"); if (__ != null) __FirstNames = ((string)(__)); }
        }
        
        /// <remarks/>
        public string Title {
            get { if ((_AltatecOpts.Filters.GetFilter != null)) return ((string)(_AltatecOpts.Filters.GetFilter(this, "Title", __Title))); else return __Title; }
            set { object __ = SetFilter(value, "Title"); if (__ != null) __Title = ((string)(__)); }
        }
        
        /// <remarks/>
        public string NhsNumber {
            get { if ((_AltatecOpts.Filters.GetFilter != null)) return ((string)(_AltatecOpts.Filters.GetFilter(this, "NhsNumber", __NhsNumber))); else return __NhsNumber; }
            set { object __ = SetFilter(value, "NhsNumber"); if (__ != null) __NhsNumber = ((string)(__)); }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Address", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public AddressType Address {
            get { if (_AltatecOpts.DefaultCreate) { if (__Address == null) {__Address = new AddressType(this);} return __Address; } else return __Address; }
            set { __Address = value; if (__Address != null) {__Address._DeserializeFixParents(this);} }
        }
        
        /// <remarks/>
        public string HomeTelephone {
            get { if ((_AltatecOpts.Filters.GetFilter != null)) return ((string)(_AltatecOpts.Filters.GetFilter(this, "HomeTelephone", __HomeTelephone))); else return __HomeTelephone; }
            set { object __ = SetFilter(value, "HomeTelephone"); if (__ != null) __HomeTelephone = ((string)(__)); }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("RegisteredGpID", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public IdentType RegisteredGpID {
            get { if (_AltatecOpts.DefaultCreate) { if (__RegisteredGpID == null) {__RegisteredGpID = new IdentType(this);} return __RegisteredGpID; } else return __RegisteredGpID; }
            set { __RegisteredGpID = value; if (__RegisteredGpID != null) {__RegisteredGpID._DeserializeFixParents(this);} }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("UsualGpID", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public IdentType UsualGpID {
            get { if (_AltatecOpts.DefaultCreate) { if (__UsualGpID == null) {__UsualGpID = new IdentType(this);} return __UsualGpID; } else return __UsualGpID; }
            set { __UsualGpID = value; if (__UsualGpID != null) {__UsualGpID._DeserializeFixParents(this);} }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("TradingHaID", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public IdentType TradingHaID {
            get { if (_AltatecOpts.DefaultCreate) { if (__TradingHaID == null) {__TradingHaID = new IdentType(this);} return __TradingHaID; } else return __TradingHaID; }
            set { __TradingHaID = value; if (__TradingHaID != null) {__TradingHaID._DeserializeFixParents(this);} }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string WalkingQuarters {
            get { if ((_AltatecOpts.Filters.GetFilter != null)) return ((string)(_AltatecOpts.Filters.GetFilter(this, "WalkingQuarters", __WalkingQuarters))); else return __WalkingQuarters; }
            set { object __ = SetFilter(value, "WalkingQuarters"); if (__ != null) __WalkingQuarters = ((string)(__)); }
        }
        
        /// <remarks/>
        public string Dispensing {
            get { if ((_AltatecOpts.Filters.GetFilter != null)) return ((string)(_AltatecOpts.Filters.GetFilter(this, "Dispensing", __Dispensing))); else return __Dispensing; }
            set { object __ = SetFilter(value, "Dispensing"); if (__ != null) __Dispensing = ((string)(__)); }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string RuralMileage {
            get { if ((_AltatecOpts.Filters.GetFilter != null)) return ((string)(_AltatecOpts.Filters.GetFilter(this, "RuralMileage", __RuralMileage))); else return __RuralMileage; }
            set { object __ = SetFilter(value, "RuralMileage"); if (__ != null) __RuralMileage = ((string)(__)); }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string DifficultQuarters {
            get { if ((_AltatecOpts.Filters.GetFilter != null)) return ((string)(_AltatecOpts.Filters.GetFilter(this, "DifficultQuarters", __DifficultQuarters))); else return __DifficultQuarters; }
            set { object __ = SetFilter(value, "DifficultQuarters"); if (__ != null) __DifficultQuarters = ((string)(__)); }
        }
        
        /// <remarks/>
        public string ResidentialInstitute {
            get { if ((_AltatecOpts.Filters.GetFilter != null)) return ((string)(_AltatecOpts.Filters.GetFilter(this, "ResidentialInstitute", __ResidentialInstitute))); else return __ResidentialInstitute; }
            set { object __ = SetFilter(value, "ResidentialInstitute"); if (__ != null) __ResidentialInstitute = ((string)(__)); }
        }
        
        /// <remarks/>
        public string BlockedSpecial {
            get { if ((_AltatecOpts.Filters.GetFilter != null)) return ((string)(_AltatecOpts.Filters.GetFilter(this, "BlockedSpecial", __BlockedSpecial))); else return __BlockedSpecial; }
            set { object __ = SetFilter(value, "BlockedSpecial"); if (__ != null) __BlockedSpecial = ((string)(__)); }
        }
        
        /// <remarks/>
        public string RecordsAt {
            get { if ((_AltatecOpts.Filters.GetFilter != null)) return ((string)(_AltatecOpts.Filters.GetFilter(this, "RecordsAt", __RecordsAt))); else return __RecordsAt; }
            set { object __ = SetFilter(value, "RecordsAt"); if (__ != null) __RecordsAt = ((string)(__)); }
        }
        
        /// <remarks/>
        public string HospitalNumbers {
            get { if ((_AltatecOpts.Filters.GetFilter != null)) return ((string)(_AltatecOpts.Filters.GetFilter(this, "HospitalNumbers", __HospitalNumbers))); else return __HospitalNumbers; }
            set { object __ = SetFilter(value, "HospitalNumbers"); if (__ != null) __HospitalNumbers = ((string)(__)); }
        }
        
        /// <remarks/>
        public string DeductedDate {
            get { if ((_AltatecOpts.Filters.GetFilter != null)) return ((string)(_AltatecOpts.Filters.GetFilter(this, "DeductedDate", __DeductedDate))); else return __DeductedDate; }
            set { object __ = SetFilter(value, "DeductedDate"); if (__ != null) __DeductedDate = ((string)(__)); }
        }
        
        /// <remarks/>
        public string DateOfDeath {
            get { if ((_AltatecOpts.Filters.GetFilter != null)) return ((string)(_AltatecOpts.Filters.GetFilter(this, "DateOfDeath", __DateOfDeath))); else return __DateOfDeath; }
            set { object __ = SetFilter(value, "DateOfDeath"); if (__ != null) __DateOfDeath = ((string)(__)); }
        }
        
        /// <remarks/>
        public RegistrationTypeDead Dead {
            get { if ((_AltatecOpts.Filters.GetFilter != null)) return ((RegistrationTypeDead)(_AltatecOpts.Filters.GetFilter(this, "Dead", __Dead))); else return __Dead; }
            set { object __ = SetFilter(value, "Dead"); if (__ != null) __Dead = ((RegistrationTypeDead)(__)); DeadSpecified = (__ != null);; }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DeadSpecified {
            get { return __DeadSpecified; }
            set { __DeadSpecified = value; }
        }
        
        /// <remarks/>
        public string DateAdded {
            get { if ((_AltatecOpts.Filters.GetFilter != null)) return ((string)(_AltatecOpts.Filters.GetFilter(this, "DateAdded", __DateAdded))); else return __DateAdded; }
            set { object __ = SetFilter(value, "DateAdded"); if (__ != null) __DateAdded = ((string)(__)); }
        }
        
        /// <remarks/>
        public string OldNhsNumber {
            get { if ((_AltatecOpts.Filters.GetFilter != null)) return ((string)(_AltatecOpts.Filters.GetFilter(this, "OldNhsNumber", __OldNhsNumber))); else return __OldNhsNumber; }
            set { object __ = SetFilter(value, "OldNhsNumber"); if (__ != null) __OldNhsNumber = ((string)(__)); }
        }
        
        /// <remarks/>
        public string WorkTelephone {
            get { if ((_AltatecOpts.Filters.GetFilter != null)) return ((string)(_AltatecOpts.Filters.GetFilter(this, "WorkTelephone", __WorkTelephone))); else return __WorkTelephone; }
            set { object __ = SetFilter(value, "WorkTelephone"); if (__ != null) __WorkTelephone = ((string)(__)); }
        }
        
        /// <remarks/>
        public string Mobile {
            get { if ((_AltatecOpts.Filters.GetFilter != null)) return ((string)(_AltatecOpts.Filters.GetFilter(this, "Mobile", __Mobile))); else return __Mobile; }
            set { object __ = SetFilter(value, "Mobile"); if (__ != null) __Mobile = ((string)(__)); }
        }
        
        /// <remarks/>
        public string Email {
            get { if ((_AltatecOpts.Filters.GetFilter != null)) return ((string)(_AltatecOpts.Filters.GetFilter(this, "Email", __Email))); else return __Email; }
            set { object __ = SetFilter(value, "Email"); if (__ != null) __Email = ((string)(__)); }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("HomeAddress", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public AddressType HomeAddress {
            get { if (_AltatecOpts.DefaultCreate) { if (__HomeAddress == null) {__HomeAddress = new AddressType(this);} return __HomeAddress; } else return __HomeAddress; }
            set { __HomeAddress = value; if (__HomeAddress != null) {__HomeAddress._DeserializeFixParents(this);} }
        }
        
        /// <remarks/>
        public string HomeGP {
            get { if ((_AltatecOpts.Filters.GetFilter != null)) return ((string)(_AltatecOpts.Filters.GetFilter(this, "HomeGP", __HomeGP))); else return __HomeGP; }
            set { object __ = SetFilter(value, "HomeGP"); if (__ != null) __HomeGP = ((string)(__)); }
        }
        
        /// <remarks/>
        public string HomeGPCode {
            get { if ((_AltatecOpts.Filters.GetFilter != null)) return ((string)(_AltatecOpts.Filters.GetFilter(this, "HomeGPCode", __HomeGPCode))); else return __HomeGPCode; }
            set { object __ = SetFilter(value, "HomeGPCode"); if (__ != null) __HomeGPCode = ((string)(__)); }
        }
        
        /// <remarks/>
        public string CHINumber {
            get { if ((_AltatecOpts.Filters.GetFilter != null)) return ((string)(_AltatecOpts.Filters.GetFilter(this, "CHINumber", __CHINumber))); else return __CHINumber; }
            set { object __ = SetFilter(value, "CHINumber"); if (__ != null) __CHINumber = ((string)(__)); }
        }
        
        /// <remarks/>
        public string FootpathMiles {
            get { if ((_AltatecOpts.Filters.GetFilter != null)) return ((string)(_AltatecOpts.Filters.GetFilter(this, "FootpathMiles", __FootpathMiles))); else return __FootpathMiles; }
            set { object __ = SetFilter(value, "FootpathMiles"); if (__ != null) __FootpathMiles = ((string)(__)); }
        }
        
        /// <remarks/>
        public string WaterMiles {
            get { if ((_AltatecOpts.Filters.GetFilter != null)) return ((string)(_AltatecOpts.Filters.GetFilter(this, "WaterMiles", __WaterMiles))); else return __WaterMiles; }
            set { object __ = SetFilter(value, "WaterMiles"); if (__ != null) __WaterMiles = ((string)(__)); }
        }
        
        /// <remarks/>
        public string ServiceType {
            get { if ((_AltatecOpts.Filters.GetFilter != null)) return ((string)(_AltatecOpts.Filters.GetFilter(this, "ServiceType", __ServiceType))); else return __ServiceType; }
            set { object __ = SetFilter(value, "ServiceType"); if (__ != null) __ServiceType = ((string)(__)); }
        }
        
        /// <remarks/>
        public string ServiceNumber {
            get { if ((_AltatecOpts.Filters.GetFilter != null)) return ((string)(_AltatecOpts.Filters.GetFilter(this, "ServiceNumber", __ServiceNumber))); else return __ServiceNumber; }
            set { object __ = SetFilter(value, "ServiceNumber"); if (__ != null) __ServiceNumber = ((string)(__)); }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute("CustomRegistrationFields")]
        [System.Xml.Serialization.XmlArrayItemAttribute("CustomRegistrationEntry", IsNullable=false)]
        public RegistrationTypeCustomRegistrationEntry[] _CustomRegistrationFields
        {
            get { return RegistrationTypeCustomRegistrationEntryCollection.ToArray(__CustomRegistrationFields); }
            set { __CustomRegistrationFields = RegistrationTypeCustomRegistrationEntryCollection.FromArray(value); if (__CustomRegistrationFields != null) {__CustomRegistrationFields._DeserializeFixParents(this);} }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public RegistrationTypeCustomRegistrationEntryCollection CustomRegistrationFields {
            get { if (__CustomRegistrationFields == null) {__CustomRegistrationFields = new RegistrationTypeCustomRegistrationEntryCollection(this);} return __CustomRegistrationFields; }
            set { __CustomRegistrationFields = value; if (__CustomRegistrationFields != null) {__CustomRegistrationFields._DeserializeFixParents(this);} }
        }
        
        /// <remarks/>
        public string GRONumber {
            get { if ((_AltatecOpts.Filters.GetFilter != null)) return ((string)(_AltatecOpts.Filters.GetFilter(this, "GRONumber", __GRONumber))); else return __GRONumber; }
            set { object __ = SetFilter(value, "GRONumber"); if (__ != null) __GRONumber = ((string)(__)); }
        }
        
        /// <remarks/>
        public string UPCINumber {
            get { if ((_AltatecOpts.Filters.GetFilter != null)) return ((string)(_AltatecOpts.Filters.GetFilter(this, "UPCINumber", __UPCINumber))); else return __UPCINumber; }
            set { object __ = SetFilter(value, "UPCINumber"); if (__ != null) __UPCINumber = ((string)(__)); }
        }
        
        /// <remarks/>
        public string MaritalStatus {
            get { if ((_AltatecOpts.Filters.GetFilter != null)) return ((string)(_AltatecOpts.Filters.GetFilter(this, "MaritalStatus", __MaritalStatus))); else return __MaritalStatus; }
            set { object __ = SetFilter(value, "MaritalStatus"); if (__ != null) __MaritalStatus = ((string)(__)); }
        }
        
        /// <remarks/>
        public string MedicationReviewDate {
            get { if ((_AltatecOpts.Filters.GetFilter != null)) return ((string)(_AltatecOpts.Filters.GetFilter(this, "MedicationReviewDate", __MedicationReviewDate))); else return __MedicationReviewDate; }
            set { object __ = SetFilter(value, "MedicationReviewDate"); if (__ != null) __MedicationReviewDate = ((string)(__)); }
        }
        
        /// <remarks/>
        public string ExemptionExpiry {
            get { if ((_AltatecOpts.Filters.GetFilter != null)) return ((string)(_AltatecOpts.Filters.GetFilter(this, "ExemptionExpiry", __ExemptionExpiry))); else return __ExemptionExpiry; }
            set { object __ = SetFilter(value, "ExemptionExpiry"); if (__ != null) __ExemptionExpiry = ((string)(__)); }
        }
        
        /// <remarks/>
        public string ScreenMessage {
            get { if ((_AltatecOpts.Filters.GetFilter != null)) return ((string)(_AltatecOpts.Filters.GetFilter(this, "ScreenMessage", __ScreenMessage))); else return __ScreenMessage; }
            set { object __ = SetFilter(value, "ScreenMessage"); if (__ != null) __ScreenMessage = ((string)(__)); }
        }
        
        /// <remarks/>
        public string ReminderSent {
            get { if ((_AltatecOpts.Filters.GetFilter != null)) return ((string)(_AltatecOpts.Filters.GetFilter(this, "ReminderSent", __ReminderSent))); else return __ReminderSent; }
            set { object __ = SetFilter(value, "ReminderSent"); if (__ != null) __ReminderSent = ((string)(__)); }
        }

        public string EthnicCode {
            get { if ((_AltatecOpts.Filters.GetFilter != null)) return ((string)(_AltatecOpts.Filters.GetFilter(this, "EthnicCode", __EthnicCode))); else return __EthnicCode; }
            set { object __ = SetFilter(value, "EthnicCode"); if (__ != null) __EthnicCode = ((string)(__)); }
        }

        public override string Xml { get { return Altatec.MessageFramework.Xml.EmfXMLSerializer.ToXml(this, GetType()); } }

        public static RegistrationType FromXml(string Xml) { RegistrationType xoxoObj = (RegistrationType)Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(RegistrationType)); xoxoObj._DeserializeFixParents(null); return xoxoObj; }
        public static RegistrationType FromXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) { RegistrationType xoxoObj = (RegistrationType)Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(RegistrationType)); xoxoObj._AltatecOpts = xmlOptions; xoxoObj._DeserializeFixParents(null); return xoxoObj; }
        public static RegistrationType FromLegacyXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) { RegistrationType xoxoObj = new RegistrationType(xmlOptions); Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, xoxoObj); return xoxoObj; }
        public static RegistrationType FromLegacyXml(string Xml) { RegistrationType xoxoObj = new RegistrationType(true, false); Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, xoxoObj); return xoxoObj; }
        public override void InitAttrs() {
            base.InitAttrs();
        }

        public override void ClearAttributes() { base.ClearAttributes(); DeadSpecified = false; }

        public RegistrationType(Altatec.MessageFramework.Xml.IEmfXML parentObj) : base(parentObj) { ClearAttributes(); InitAttrs(); }
        public RegistrationType(Altatec.MessageFramework.Xml.EmfXmlOptions opts) : base(opts) { ClearAttributes(); InitAttrs(); }
        public RegistrationType() : base((Altatec.MessageFramework.Xml.IEmfXML)null) { ClearAttributes(); InitAttrs(); }
        public RegistrationType(bool DefaultCreate, bool DefaultAttributes) : base((Altatec.MessageFramework.Xml.IEmfXML)null) { _AltatecOpts.DefaultCreate = DefaultCreate; _AltatecOpts.DefaultAttributes = DefaultAttributes; ClearAttributes(); InitAttrs(); }
        // Recursively fix back pointers
        public override void _DeserializeFixParents(Altatec.MessageFramework.Xml.IEmfXML parentObj) { base._DeserializeFixParents(parentObj); if (__UsualGpID != null) {__UsualGpID._DeserializeFixParents(this);} if (__RegisteredGpID != null) {__RegisteredGpID._DeserializeFixParents(this);} if (__Address != null) {__Address._DeserializeFixParents(this);} if (__CustomRegistrationFields != null) {__CustomRegistrationFields._DeserializeFixParents(this);} if (__TradingHaID != null) {__TradingHaID._DeserializeFixParents(this);} if (__HomeAddress != null) {__HomeAddress._DeserializeFixParents(this);} if (_AltatecOpts.Filters.SetFilter != null) { if (DeadSpecified) Dead = __Dead; Title = __Title; FamilyName = __FamilyName; ExemptionExpiry = __ExemptionExpiry; ResidentialInstitute = __ResidentialInstitute; WalkingQuarters = __WalkingQuarters; MaritalStatus = __MaritalStatus; DeductedDate = __DeductedDate; DateOfBirth = __DateOfBirth; RuralMileage = __RuralMileage; Dispensing = __Dispensing; DateAdded = __DateAdded; HomeTelephone = __HomeTelephone; CHINumber = __CHINumber; BlockedSpecial = __BlockedSpecial; Email = __Email; HomeGP = __HomeGP; FootpathMiles = __FootpathMiles; DateOfDeath = __DateOfDeath; Sex = __Sex; FirstNames = __FirstNames; ReminderSent = __ReminderSent; RecordsAt = __RecordsAt; UPCINumber = __UPCINumber; GRONumber = __GRONumber; WaterMiles = __WaterMiles; OldNhsNumber = __OldNhsNumber; WorkTelephone = __WorkTelephone; Mobile = __Mobile; HospitalNumbers = __HospitalNumbers; ServiceType = __ServiceType; HomeGPCode = __HomeGPCode; PreviousNames = __PreviousNames; ServiceNumber = __ServiceNumber; EthnicCode = __EthnicCode; DifficultQuarters = __DifficultQuarters; ScreenMessage = __ScreenMessage; MedicationReviewDate = __MedicationReviewDate; CallingName = __CallingName; NhsNumber = __NhsNumber; } }
        public bool UPCINumber_IsDefined { get { return __UPCINumber != null; } }
        public bool DateOfDeath_IsDefined { get { return __DateOfDeath != null; } }
        public bool Sex_IsDefined { get { return __Sex != null; } }
        public bool NhsNumber_IsDefined { get { return __NhsNumber != null; } }
        public bool RecordsAt_IsDefined { get { return __RecordsAt != null; } }
        public bool WalkingQuarters_IsDefined { get { return __WalkingQuarters != null; } }
        public bool MedicationReviewDate_IsDefined { get { return __MedicationReviewDate != null; } }
        public bool HomeAddress_IsDefined { get { if (__HomeAddress == null) return false; else if (__HomeAddress != null) return ((Altatec.MessageFramework.Xml.IEmfXML)__HomeAddress)._IsDefined(); else return true; } }
        public bool FamilyName_IsDefined { get { return __FamilyName != null; } }
        public bool RegisteredGpID_IsDefined { get { if (__RegisteredGpID == null) return false; else if (__RegisteredGpID != null) return ((Altatec.MessageFramework.Xml.IEmfXML)__RegisteredGpID)._IsDefined(); else return true; } }
        public bool GRONumber_IsDefined { get { return __GRONumber != null; } }
        public bool FootpathMiles_IsDefined { get { return __FootpathMiles != null; } }
        public bool Address_IsDefined { get { if (__Address == null) return false; else if (__Address != null) return ((Altatec.MessageFramework.Xml.IEmfXML)__Address)._IsDefined(); else return true; } }
        public bool UsualGpID_IsDefined { get { if (__UsualGpID == null) return false; else if (__UsualGpID != null) return ((Altatec.MessageFramework.Xml.IEmfXML)__UsualGpID)._IsDefined(); else return true; } }
        public bool CHINumber_IsDefined { get { return __CHINumber != null; } }
        public bool MaritalStatus_IsDefined { get { return __MaritalStatus != null; } }
        public bool DateAdded_IsDefined { get { return __DateAdded != null; } }
        public bool DifficultQuarters_IsDefined { get { return __DifficultQuarters != null; } }
        public bool ResidentialInstitute_IsDefined { get { return __ResidentialInstitute != null; } }
        public bool TradingHaID_IsDefined { get { if (__TradingHaID == null) return false; else if (__TradingHaID != null) return ((Altatec.MessageFramework.Xml.IEmfXML)__TradingHaID)._IsDefined(); else return true; } }
        public bool HospitalNumbers_IsDefined { get { return __HospitalNumbers != null; } }
        public bool PreviousNames_IsDefined { get { return __PreviousNames != null; } }
        public bool BlockedSpecial_IsDefined { get { return __BlockedSpecial != null; } }
        public bool EthnicCode_IsDefined { get { return __EthnicCode != null; } }
        public bool ReminderSent_IsDefined { get { return __ReminderSent != null; } }
        public bool FirstNames_IsDefined { get { return __FirstNames != null; } }
        public bool ServiceType_IsDefined { get { return __ServiceType != null; } }
        public bool ServiceNumber_IsDefined { get { return __ServiceNumber != null; } }
        public bool RuralMileage_IsDefined { get { return __RuralMileage != null; } }
        public bool ExemptionExpiry_IsDefined { get { return __ExemptionExpiry != null; } }
        public bool Dispensing_IsDefined { get { return __Dispensing != null; } }
        public bool Email_IsDefined { get { return __Email != null; } }
        public bool Mobile_IsDefined { get { return __Mobile != null; } }
        public bool Title_IsDefined { get { return __Title != null; } }
        public bool DateOfBirth_IsDefined { get { return __DateOfBirth != null; } }
        public bool WorkTelephone_IsDefined { get { return __WorkTelephone != null; } }
        public bool HomeTelephone_IsDefined { get { return __HomeTelephone != null; } }
        public bool DeductedDate_IsDefined { get { return __DeductedDate != null; } }
        public bool ScreenMessage_IsDefined { get { return __ScreenMessage != null; } }
        public bool HomeGP_IsDefined { get { return __HomeGP != null; } }
        public bool CustomRegistrationFields_IsDefined { get { if (__CustomRegistrationFields == null) return false; else if (__CustomRegistrationFields != null) return ((Altatec.MessageFramework.Xml.IEmfXML)__CustomRegistrationFields)._IsDefined(); else return true; } }
        public bool WaterMiles_IsDefined { get { return __WaterMiles != null; } }
        public bool HomeGPCode_IsDefined { get { return __HomeGPCode != null; } }
        public bool OldNhsNumber_IsDefined { get { return __OldNhsNumber != null; } }
        public bool CallingName_IsDefined { get { return __CallingName != null; } }
    }
}
