#pragma warning disable 1591

namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37 {
    using System.Xml.Serialization;
    using Altatec.MessageFramework.Xml;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.records.example/open/MedicalRecord")]
    public class RegistrationType : IdentType, IEmfXMLNameManglerHandler {
        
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

        private string __PrisonNumber;

        private string __PreviousPrisonNumbers;

        private IdentType __PrisonDoctorGP;

        private string __SocialSecurityNumber;

        public string DateOfBirth {
            get {
                if ((_AltatecOpts.Filters.GetFilter == null)) {
                    return this.__DateOfBirth;
                }
                else {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "DateOfBirth", __DateOfBirth)));
                }
            }
            set {
                object valuechecked;
                valuechecked = SetFilter(value, "DateOfBirth");
                if ((valuechecked != null)) {
                    this.__DateOfBirth = ((string)(valuechecked));
                }
            }
        }
        
        public string Sex {
            get {
                if ((_AltatecOpts.Filters.GetFilter == null)) {
                    return this.__Sex;
                }
                else {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "Sex", __Sex)));
                }
            }
            set {
                object valuechecked;
                valuechecked = SetFilter(value, "Sex");
                if ((valuechecked != null)) {
                    this.__Sex = ((string)(valuechecked));
                }
            }
        }
        
        public string PreviousNames {
            get {
                if ((_AltatecOpts.Filters.GetFilter == null)) {
                    return this.__PreviousNames;
                }
                else {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "PreviousNames", __PreviousNames)));
                }
            }
            set {
                object valuechecked;
                valuechecked = SetFilter(value, "PreviousNames");
                if ((valuechecked != null)) {
                    this.__PreviousNames = ((string)(valuechecked));
                }
            }
        }
        
        public string FamilyName {
            get {
                if ((_AltatecOpts.Filters.GetFilter == null)) {
                    return this.__FamilyName;
                }
                else {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "FamilyName", __FamilyName)));
                }
            }
            set {
                object valuechecked;
                valuechecked = SetFilter(value, "FamilyName");
                if ((valuechecked != null)) {
                    this.__FamilyName = ((string)(valuechecked));
                }
            }
        }

        public string CallingName {
            get {
                if ((_AltatecOpts.Filters.GetFilter == null)) {
                    return this.__CallingName;
                }
                else {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "CallingName", __CallingName)));
                }
            }
            set {
                object valuechecked;
                valuechecked = SetFilter(value, "CallingName");
                if ((valuechecked != null)) {
                    this.__CallingName = ((string)(valuechecked));
                }
            }
        }

        public string FirstNames {
            get {
                if ((_AltatecOpts.Filters.GetFilter == null)) {
                    return this.__FirstNames;
                }
                else {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "FirstNames", __FirstNames)));
                }
            }
            set {
                object valuechecked;
                valuechecked = SetFilter(value, "FirstNames");
                if ((valuechecked != null)) {
                    this.__FirstNames = ((string)(valuechecked));
                }
            }
        }
        
        public string Title {
            get {
                if ((_AltatecOpts.Filters.GetFilter == null)) {
                    return this.__Title;
                }
                else {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "Title", __Title)));
                }
            }
            set {
                object valuechecked;
                valuechecked = SetFilter(value, "Title");
                if ((valuechecked != null)) {
                    this.__Title = ((string)(valuechecked));
                }
            }
        }
        
        public string NhsNumber {
            get {
                if ((_AltatecOpts.Filters.GetFilter == null)) {
                    return this.__NhsNumber;
                }
                else {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "NhsNumber", __NhsNumber)));
                }
            }
            set {
                object valuechecked;
                valuechecked = SetFilter(value, "NhsNumber");
                if ((valuechecked != null)) {
                    this.__NhsNumber = ((string)(valuechecked));
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public AddressType Address {
            get {
                if ((_AltatecOpts.DefaultCreate == true)) {
                    if ((__Address == null)) {
                        __Address = new AddressType(this);
                    }
                }
                return __Address;
            }
            set {
                __Address = value;
                if ((__Address != null)) {
                    __Address._DeserializeFixParents(this);
                }
            }
        }
        
        public string HomeTelephone {
            get {
                if ((_AltatecOpts.Filters.GetFilter == null)) {
                    return this.__HomeTelephone;
                }
                else {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "HomeTelephone", __HomeTelephone)));
                }
            }
            set {
                object valuechecked;
                valuechecked = SetFilter(value, "HomeTelephone");
                if ((valuechecked != null)) {
                    this.__HomeTelephone = ((string)(valuechecked));
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public IdentType RegisteredGpID {
            get {
                if ((_AltatecOpts.DefaultCreate == true)) {
                    if ((__RegisteredGpID == null)) {
                        __RegisteredGpID = new IdentType(this);
                    }
                }
                return __RegisteredGpID;
            }
            set {
                __RegisteredGpID = value;
                if ((__RegisteredGpID != null)) {
                    __RegisteredGpID._DeserializeFixParents(this);
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public IdentType UsualGpID {
            get {
                if ((_AltatecOpts.DefaultCreate == true)) {
                    if ((__UsualGpID == null)) {
                        __UsualGpID = new IdentType(this);
                    }
                }
                return __UsualGpID;
            }
            set {
                __UsualGpID = value;
                if ((__UsualGpID != null)) {
                    __UsualGpID._DeserializeFixParents(this);
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public IdentType TradingHaID {
            get {
                if ((_AltatecOpts.DefaultCreate == true)) {
                    if ((__TradingHaID == null)) {
                        __TradingHaID = new IdentType(this);
                    }
                }
                return __TradingHaID;
            }
            set {
                __TradingHaID = value;
                if ((__TradingHaID != null)) {
                    __TradingHaID._DeserializeFixParents(this);
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string WalkingQuarters {
            get {
                if ((_AltatecOpts.Filters.GetFilter == null)) {
                    return this.__WalkingQuarters;
                }
                else {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "WalkingQuarters", __WalkingQuarters)));
                }
            }
            set {
                object valuechecked;
                valuechecked = SetFilter(value, "WalkingQuarters");
                if ((valuechecked != null)) {
                    this.__WalkingQuarters = ((string)(valuechecked));
                }
            }
        }

        public string Dispensing {
            get {
                if ((_AltatecOpts.Filters.GetFilter == null)) {
                    return this.__Dispensing;
                }
                else {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "Dispensing", __Dispensing)));
                }
            }
            set {
                object valuechecked;
                valuechecked = SetFilter(value, "Dispensing");
                if ((valuechecked != null)) {
                    this.__Dispensing = ((string)(valuechecked));
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string RuralMileage {
            get {
                if ((_AltatecOpts.Filters.GetFilter == null)) {
                    return this.__RuralMileage;
                }
                else {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "RuralMileage", __RuralMileage)));
                }
            }
            set {
                object valuechecked;
                valuechecked = SetFilter(value, "RuralMileage");
                if ((valuechecked != null)) {
                    this.__RuralMileage = ((string)(valuechecked));
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string DifficultQuarters {
            get {
                if ((_AltatecOpts.Filters.GetFilter == null)) {
                    return this.__DifficultQuarters;
                }
                else {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "DifficultQuarters", __DifficultQuarters)));
                }
            }
            set {
                object valuechecked;
                valuechecked = SetFilter(value, "DifficultQuarters");
                if ((valuechecked != null)) {
                    this.__DifficultQuarters = ((string)(valuechecked));
                }
            }
        }

        public string ResidentialInstitute {
            get {
                if ((_AltatecOpts.Filters.GetFilter == null)) {
                    return this.__ResidentialInstitute;
                }
                else {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "ResidentialInstitute", __ResidentialInstitute)));
                }
            }
            set {
                object valuechecked;
                valuechecked = SetFilter(value, "ResidentialInstitute");
                if ((valuechecked != null)) {
                    this.__ResidentialInstitute = ((string)(valuechecked));
                }
            }
        }

        public string BlockedSpecial {
            get {
                if ((_AltatecOpts.Filters.GetFilter == null)) {
                    return this.__BlockedSpecial;
                }
                else {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "BlockedSpecial", __BlockedSpecial)));
                }
            }
            set {
                object valuechecked;
                valuechecked = SetFilter(value, "BlockedSpecial");
                if ((valuechecked != null)) {
                    this.__BlockedSpecial = ((string)(valuechecked));
                }
            }
        }

        public string RecordsAt {
            get {
                if ((_AltatecOpts.Filters.GetFilter == null)) {
                    return this.__RecordsAt;
                }
                else {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "RecordsAt", __RecordsAt)));
                }
            }
            set {
                object valuechecked;
                valuechecked = SetFilter(value, "RecordsAt");
                if ((valuechecked != null)) {
                    this.__RecordsAt = ((string)(valuechecked));
                }
            }
        }

        public string HospitalNumbers {
            get {
                if ((_AltatecOpts.Filters.GetFilter == null)) {
                    return this.__HospitalNumbers;
                }
                else {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "HospitalNumbers", __HospitalNumbers)));
                }
            }
            set {
                object valuechecked;
                valuechecked = SetFilter(value, "HospitalNumbers");
                if ((valuechecked != null)) {
                    this.__HospitalNumbers = ((string)(valuechecked));
                }
            }
        }

        public string DeductedDate {
            get {
                if ((_AltatecOpts.Filters.GetFilter == null)) {
                    return this.__DeductedDate;
                }
                else {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "DeductedDate", __DeductedDate)));
                }
            }
            set {
                object valuechecked;
                valuechecked = SetFilter(value, "DeductedDate");
                if ((valuechecked != null)) {
                    this.__DeductedDate = ((string)(valuechecked));
                }
            }
        }

        public string DateOfDeath {
            get {
                if ((_AltatecOpts.Filters.GetFilter == null)) {
                    return this.__DateOfDeath;
                }
                else {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "DateOfDeath", __DateOfDeath)));
                }
            }
            set {
                object valuechecked;
                valuechecked = SetFilter(value, "DateOfDeath");
                if ((valuechecked != null)) {
                    this.__DateOfDeath = ((string)(valuechecked));
                }
            }
        }
        
        public RegistrationTypeDead Dead {
            get {
                if ((_AltatecOpts.Filters.GetFilter == null)) {
                    return this.__Dead;
                }
                else {
                    return ((RegistrationTypeDead)(_AltatecOpts.Filters.GetFilter(this, "Dead", __Dead)));
                }
            }
            set {
                object valuechecked;
                valuechecked = SetFilter(value, "Dead");
                if ((valuechecked != null)) {
                    this.__Dead = ((RegistrationTypeDead)(valuechecked));
                }
                this.DeadSpecified = (valuechecked != null);
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DeadSpecified {
            get { 
                return this.__DeadSpecified;
            }
            set {
                this.__DeadSpecified = value;
            }
        }

        public string DateAdded {
            get {
                if ((_AltatecOpts.Filters.GetFilter == null)) {
                    return this.__DateAdded;
                }
                else {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "DateAdded", __DateAdded)));
                }
            }
            set {
                object valuechecked;
                valuechecked = SetFilter(value, "DateAdded");
                if ((valuechecked != null)) {
                    this.__DateAdded = ((string)(valuechecked));
                }
            }
        }

        public string OldNhsNumber {
            get {
                if ((_AltatecOpts.Filters.GetFilter == null)) {
                    return this.__OldNhsNumber;
                }
                else {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "OldNhsNumber", __OldNhsNumber)));
                }
            }
            set {
                object valuechecked;
                valuechecked = SetFilter(value, "OldNhsNumber");
                if ((valuechecked != null)) {
                    this.__OldNhsNumber = ((string)(valuechecked));
                }
            }
        }

        public string WorkTelephone {
            get {
                if ((_AltatecOpts.Filters.GetFilter == null)) {
                    return this.__WorkTelephone;
                }
                else {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "WorkTelephone", __WorkTelephone)));
                }
            }
            set {
                object valuechecked;
                valuechecked = SetFilter(value, "WorkTelephone");
                if ((valuechecked != null)) {
                    this.__WorkTelephone = ((string)(valuechecked));
                }
            }
        }

        public string Mobile {
            get {
                if ((_AltatecOpts.Filters.GetFilter == null)) {
                    return this.__Mobile;
                }
                else {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "Mobile", __Mobile)));
                }
            }
            set {
                object valuechecked;
                valuechecked = SetFilter(value, "Mobile");
                if ((valuechecked != null)) {
                    this.__Mobile = ((string)(valuechecked));
                }
            }
        }

        public string Email {
            get {
                if ((_AltatecOpts.Filters.GetFilter == null)) {
                    return this.__Email;
                }
                else {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "Email", __Email)));
                }
            }
            set {
                object valuechecked;
                valuechecked = SetFilter(value, "Email");
                if ((valuechecked != null)) {
                    this.__Email = ((string)(valuechecked));
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public AddressType HomeAddress {
            get {
                if ((_AltatecOpts.DefaultCreate == true)) {
                    if ((__HomeAddress == null)) {
                        __HomeAddress = new AddressType(this);
                    }
                }
                return __HomeAddress;
            }
            set {
                __HomeAddress = value;
                if ((__HomeAddress != null)) {
                    __HomeAddress._DeserializeFixParents(this);
                }
            }
        }

        public string HomeGP {
            get {
                if ((_AltatecOpts.Filters.GetFilter == null)) {
                    return this.__HomeGP;
                }
                else {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "HomeGP", __HomeGP)));
                }
            }
            set {
                object valuechecked;
                valuechecked = SetFilter(value, "HomeGP");
                if ((valuechecked != null)) {
                    this.__HomeGP = ((string)(valuechecked));
                }
            }
        }

        public string HomeGPCode {
            get {
                if ((_AltatecOpts.Filters.GetFilter == null)) {
                    return this.__HomeGPCode;
                }
                else {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "HomeGPCode", __HomeGPCode)));
                }
            }
            set {
                object valuechecked;
                valuechecked = SetFilter(value, "HomeGPCode");
                if ((valuechecked != null)) {
                    this.__HomeGPCode = ((string)(valuechecked));
                }
            }
        }

        public string CHINumber {
            get {
                if ((_AltatecOpts.Filters.GetFilter == null)) {
                    return this.__CHINumber;
                }
                else {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "CHINumber", __CHINumber)));
                }
            }
            set {
                object valuechecked;
                valuechecked = SetFilter(value, "CHINumber");
                if ((valuechecked != null)) {
                    this.__CHINumber = ((string)(valuechecked));
                }
            }
        }

        public string FootpathMiles {
            get {
                if ((_AltatecOpts.Filters.GetFilter == null)) {
                    return this.__FootpathMiles;
                }
                else {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "FootpathMiles", __FootpathMiles)));
                }
            }
            set {
                object valuechecked;
                valuechecked = SetFilter(value, "FootpathMiles");
                if ((valuechecked != null)) {
                    this.__FootpathMiles = ((string)(valuechecked));
                }
            }
        }

        public string WaterMiles {
            get {
                if ((_AltatecOpts.Filters.GetFilter == null)) {
                    return this.__WaterMiles;
                }
                else {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "WaterMiles", __WaterMiles)));
                }
            }
            set {
                object valuechecked;
                valuechecked = SetFilter(value, "WaterMiles");
                if ((valuechecked != null)) {
                    this.__WaterMiles = ((string)(valuechecked));
                }
            }
        }

        public string ServiceType {
            get {
                if ((_AltatecOpts.Filters.GetFilter == null)) {
                    return this.__ServiceType;
                }
                else {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "ServiceType", __ServiceType)));
                }
            }
            set {
                object valuechecked;
                valuechecked = SetFilter(value, "ServiceType");
                if ((valuechecked != null)) {
                    this.__ServiceType = ((string)(valuechecked));
                }
            }
        }

        public string ServiceNumber {
            get {
                if ((_AltatecOpts.Filters.GetFilter == null)) {
                    return this.__ServiceNumber;
                }
                else {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "ServiceNumber", __ServiceNumber)));
                }
            }
            set {
                object valuechecked;
                valuechecked = SetFilter(value, "ServiceNumber");
                if ((valuechecked != null)) {
                    this.__ServiceNumber = ((string)(valuechecked));
                }
            }
        }

        [System.Xml.Serialization.XmlArrayAttribute("CustomRegistrationFields")]
        [System.Xml.Serialization.XmlArrayItemAttribute("CustomRegistrationEntry", IsNullable=false)]
        public RegistrationTypeCustomRegistrationEntry[] _CustomRegistrationFields {
            get {
                return RegistrationTypeCustomRegistrationEntryCollection.ToArray(__CustomRegistrationFields);
            }
            set {
                __CustomRegistrationFields = RegistrationTypeCustomRegistrationEntryCollection.FromArray(value);
                if ((__CustomRegistrationFields != null)) {
                    __CustomRegistrationFields._DeserializeFixParents(this);
                }
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public RegistrationTypeCustomRegistrationEntryCollection CustomRegistrationFields {
            get {
                if ((__CustomRegistrationFields == null)) {
                    __CustomRegistrationFields = new RegistrationTypeCustomRegistrationEntryCollection(this);
                }
                return __CustomRegistrationFields;
            }
            set {
                __CustomRegistrationFields = value;
                if ((__CustomRegistrationFields != null)) {
                    __CustomRegistrationFields._DeserializeFixParents(this);
                }
            }
        }

        public string GRONumber {
            get {
                if ((_AltatecOpts.Filters.GetFilter == null)) {
                    return this.__GRONumber;
                }
                else {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "GRONumber", __GRONumber)));
                }
            }
            set {
                object valuechecked;
                valuechecked = SetFilter(value, "GRONumber");
                if ((valuechecked != null)) {
                    this.__GRONumber = ((string)(valuechecked));
                }
            }
        }

        public string UPCINumber {
            get {
                if ((_AltatecOpts.Filters.GetFilter == null)) {
                    return this.__UPCINumber;
                }
                else {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "UPCINumber", __UPCINumber)));
                }
            }
            set {
                object valuechecked;
                valuechecked = SetFilter(value, "UPCINumber");
                if ((valuechecked != null)) {
                    this.__UPCINumber = ((string)(valuechecked));
                }
            }
        }

        public string MaritalStatus {
            get {
                if ((_AltatecOpts.Filters.GetFilter == null)) {
                    return this.__MaritalStatus;
                }
                else {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "MaritalStatus", __MaritalStatus)));
                }
            }
            set {
                object valuechecked;
                valuechecked = SetFilter(value, "MaritalStatus");
                if ((valuechecked != null)) {
                    this.__MaritalStatus = ((string)(valuechecked));
                }
            }
        }

        public string MedicationReviewDate {
            get {
                if ((_AltatecOpts.Filters.GetFilter == null)) {
                    return this.__MedicationReviewDate;
                }
                else {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "MedicationReviewDate", __MedicationReviewDate)));
                }
            }
            set {
                object valuechecked;
                valuechecked = SetFilter(value, "MedicationReviewDate");
                if ((valuechecked != null)) {
                    this.__MedicationReviewDate = ((string)(valuechecked));
                }
            }
        }

        public string ExemptionExpiry {
            get {
                if ((_AltatecOpts.Filters.GetFilter == null)) {
                    return this.__ExemptionExpiry;
                }
                else {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "ExemptionExpiry", __ExemptionExpiry)));
                }
            }
            set {
                object valuechecked;
                valuechecked = SetFilter(value, "ExemptionExpiry");
                if ((valuechecked != null)) {
                    this.__ExemptionExpiry = ((string)(valuechecked));
                }
            }
        }

        public string ScreenMessage {
            get {
                if ((_AltatecOpts.Filters.GetFilter == null)) {
                    return this.__ScreenMessage;
                }
                else {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "ScreenMessage", __ScreenMessage)));
                }
            }
            set {
                object valuechecked;
                valuechecked = SetFilter(value, "ScreenMessage");
                if ((valuechecked != null)) {
                    this.__ScreenMessage = ((string)(valuechecked));
                }
            }
        }

        public string ReminderSent {
            get {
                if ((_AltatecOpts.Filters.GetFilter == null)) {
                    return this.__ReminderSent;
                }
                else {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "ReminderSent", __ReminderSent)));
                }
            }
            set {
                object valuechecked;
                valuechecked = SetFilter(value, "ReminderSent");
                if ((valuechecked != null)) {
                    this.__ReminderSent = ((string)(valuechecked));
                }
            }
        }

        public string EthnicCode {
            get {
                if ((_AltatecOpts.Filters.GetFilter == null)) {
                    return this.__EthnicCode;
                }
                else {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "EthnicCode", __EthnicCode)));
                }
            }
            set {
                object valuechecked;
                valuechecked = SetFilter(value, "EthnicCode");
                if ((valuechecked != null)) {
                    this.__EthnicCode = ((string)(valuechecked));
                }
            }
        }

        public string PrisonNumber {
            get {
                if ((_AltatecOpts.Filters.GetFilter == null)) {
                    return this.__PrisonNumber;
                }
                else {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "PrisonNumber", __PrisonNumber)));
                }
            }
            set {
                object valuechecked;
                valuechecked = SetFilter(value, "PrisonNumber");
                if ((valuechecked != null)) {
                    this.__PrisonNumber = ((string)(valuechecked));
                }
            }
        }

        public string PreviousPrisonNumbers {
            get {
                if ((_AltatecOpts.Filters.GetFilter == null)) {
                    return this.__PreviousPrisonNumbers;
                }
                else {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "PreviousPrisonNumbers", __PreviousPrisonNumbers)));
                }
            }
            set {
                object valuechecked;
                valuechecked = SetFilter(value, "PreviousPrisonNumbers");
                if ((valuechecked != null)) {
                    this.__PreviousPrisonNumbers = ((string)(valuechecked));
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public IdentType PrisonDoctorGP {
            get {
                if ((_AltatecOpts.DefaultCreate == true)) {
                    if ((__PrisonDoctorGP == null)) {
                        __PrisonDoctorGP = new IdentType(this);
                    }
                }
                return __PrisonDoctorGP;
            }
            set {
                __PrisonDoctorGP = value;
                if ((__PrisonDoctorGP != null)) {
                    __PrisonDoctorGP._DeserializeFixParents(this);
                }
            }
        }

        public string SocialSecurityNumber {
            get {
                if ((_AltatecOpts.Filters.GetFilter == null)) {
                    return this.__SocialSecurityNumber;
                }
                else {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "SocialSecurityNumber", __SocialSecurityNumber)));
                }
            }
            set {
                object valuechecked;
                valuechecked = SetFilter(value, "SocialSecurityNumber");
                if ((valuechecked != null)) {
                    this.__SocialSecurityNumber = ((string)(valuechecked));
                }
            }
        }

        public override string Xml {
            get {
                return EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }
        
        public static RegistrationType FromXml(string Xml) {
            RegistrationType __Obj;
            __Obj = ((RegistrationType)(EmfXMLSerializer.FromXml(Xml, typeof(RegistrationType))));
            __Obj._DeserializeFixParents(null);
            return __Obj;
        }

        public static RegistrationType FromXml(string Xml, EmfXmlOptions xmlOptions) {
            RegistrationType __Obj;
            __Obj = ((RegistrationType)(EmfXMLSerializer.FromXml(Xml, typeof(RegistrationType))));
            __Obj._AltatecOpts = xmlOptions;
            __Obj._DeserializeFixParents(null);
            return __Obj;
        }

        public static RegistrationType FromLegacyXml(string Xml, EmfXmlOptions xmlOptions) {
            RegistrationType __Obj;
            __Obj = new RegistrationType(xmlOptions);
            EmfXMLSerializer.FromLegacyXml(Xml, __Obj);
            return __Obj;
        }

        public static RegistrationType FromLegacyXml(string Xml) {
            RegistrationType __Obj;
            __Obj = new RegistrationType(true, false);
            EmfXMLSerializer.FromLegacyXml(Xml, __Obj);
            return __Obj;
        }

        public override void InitAttrs() {
            base.InitAttrs();
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string DeadStringRep {
            get { return EmfEnum.XMLString(Dead); }
            set { Dead = (RegistrationTypeDead)EmfEnum.Parse(typeof(RegistrationTypeDead), value); }
        }
        
        public override void ClearAttributes() {
            base.ClearAttributes();
            this.DeadSpecified = false;
        }
        
        public RegistrationType(IEmfXML parentObj) : 
                base(parentObj) {
            ClearAttributes();
            InitAttrs();
        }
        
        public RegistrationType(EmfXmlOptions opts)
            : 
                base(opts) {
            ClearAttributes();
            InitAttrs();
        }
        
        public RegistrationType() : 
                base(((IEmfXML)(null))) {
            ClearAttributes();
            InitAttrs();
        }

        public RegistrationType(bool DefaultCreate, bool DefaultAttributes) :
            base(((IEmfXML)(null)))
        {
            _AltatecOpts.DefaultCreate = DefaultCreate;
            _AltatecOpts.DefaultAttributes = DefaultAttributes;
            ClearAttributes();
            InitAttrs();
        }

        public override void _DeserializeFixParents(IEmfXML parentObj) {
            base._DeserializeFixParents(parentObj);
            if ((__TradingHaID != null)) { 
                __TradingHaID._DeserializeFixParents(this); 
            }
            if ((__RegisteredGpID != null)) { 
                __RegisteredGpID._DeserializeFixParents(this); 
            }
            if ((__Address != null)) { 
                __Address._DeserializeFixParents(this); 
            }
            if ((__UsualGpID != null)) { 
                __UsualGpID._DeserializeFixParents(this); 
            }
            if ((__PrisonDoctorGP != null)) { 
                __PrisonDoctorGP._DeserializeFixParents(this); 
            }
            if ((__CustomRegistrationFields != null)) { 
                __CustomRegistrationFields._DeserializeFixParents(this); 
            }
            if ((__HomeAddress != null)) { 
                __HomeAddress._DeserializeFixParents(this); 
            }
            if ((this._AltatecOpts.Filters.SetFilter != null)) {
                if (this.DeadSpecified) {
                    this.Dead = __Dead;
                }
                this.WorkTelephone = __WorkTelephone;
                this.DeductedDate = __DeductedDate;
                this.NhsNumber = __NhsNumber;
                this.HomeGP = __HomeGP;
                this.DateOfDeath = __DateOfDeath;
                this.Title = __Title;
                this.PrisonNumber = __PrisonNumber;
                this.BlockedSpecial = __BlockedSpecial;
                this.Dispensing = __Dispensing;
                this.DifficultQuarters = __DifficultQuarters;
                this.ServiceType = __ServiceType;
                this.DateAdded = __DateAdded;
                this.HomeTelephone = __HomeTelephone;
                this.ExemptionExpiry = __ExemptionExpiry;
                this.OldNhsNumber = __OldNhsNumber;
                this.DateOfBirth = __DateOfBirth;
                this.Sex = __Sex;
                this.CallingName = __CallingName;
                this.FamilyName = __FamilyName;
                this.ReminderSent = __ReminderSent;
                this.ScreenMessage = __ScreenMessage;
                this.MaritalStatus = __MaritalStatus;
                this.GRONumber = __GRONumber;
                this.Email = __Email;
                this.Mobile = __Mobile;
                this.PreviousPrisonNumbers = __PreviousPrisonNumbers;
                this.HospitalNumbers = __HospitalNumbers;
                this.WalkingQuarters = __WalkingQuarters;
                this.WaterMiles = __WaterMiles;
                this.EthnicCode = __EthnicCode;
                this.PreviousNames = __PreviousNames;
                this.FirstNames = __FirstNames;
                this.FootpathMiles = __FootpathMiles;
                this.RuralMileage = __RuralMileage;
                this.ResidentialInstitute = __ResidentialInstitute;
                this.MedicationReviewDate = __MedicationReviewDate;
                this.ServiceNumber = __ServiceNumber;
                this.UPCINumber = __UPCINumber;
                this.HomeGPCode = __HomeGPCode;
                this.RecordsAt = __RecordsAt;
                this.SocialSecurityNumber = __SocialSecurityNumber;
                this.CHINumber = __CHINumber;
            }
        }

        public bool Email_IsDefined {
            get { return __Email != null; }
        }

        public bool Title_IsDefined {
            get { return __Title != null; }
        }

        public bool ExemptionExpiry_IsDefined {
            get { return __ExemptionExpiry != null; }
        }

        public bool PrisonDoctorGP_IsDefined {
            get {
                if ((__PrisonDoctorGP == null)) return false;
                if ((__PrisonDoctorGP != null)) return __PrisonDoctorGP._IsDefined();
                return true;
            }
        }

        public bool MedicationReviewDate_IsDefined {
            get { return __MedicationReviewDate != null; }
        }

        public bool GRONumber_IsDefined {
            get { return __GRONumber != null; }
        }

        public bool RegisteredGpID_IsDefined {
            get {
                if ((__RegisteredGpID == null)) return false;
                if ((__RegisteredGpID != null)) return __RegisteredGpID._IsDefined();
                return true;
            }
        }

        public bool BlockedSpecial_IsDefined {
            get { return __BlockedSpecial != null; }
        }

        public bool Address_IsDefined {
            get {
                if ((__Address == null)) return false;
                if ((__Address != null)) return __Address._IsDefined();
                return true;
            }
        }

        public bool DateOfBirth_IsDefined {
            get { return __DateOfBirth != null; }
        }

        public bool WalkingQuarters_IsDefined {
            get { return __WalkingQuarters != null; }
        }

        public bool ResidentialInstitute_IsDefined {
            get { return __ResidentialInstitute != null; }
        }

        public bool PreviousNames_IsDefined {
            get { return __PreviousNames != null; }
        }

        public bool DateOfDeath_IsDefined {
            get { return __DateOfDeath != null; }
        }

        public bool CHINumber_IsDefined {
            get { return __CHINumber != null; }
        }

        public bool NhsNumber_IsDefined {
            get { return __NhsNumber != null; }
        }

        public bool Dispensing_IsDefined {
            get { return __Dispensing != null; }
        }

        public bool CustomRegistrationFields_IsDefined {
            get {
                if ((__CustomRegistrationFields == null)) return false;
                if ((__CustomRegistrationFields != null)) return __CustomRegistrationFields._IsDefined();
                return true;
            }
        }

        public bool WaterMiles_IsDefined {
            get { return __WaterMiles != null; }
        }

        public bool UPCINumber_IsDefined {
            get { return __UPCINumber != null; }
        }

        public bool WorkTelephone_IsDefined {
            get { return __WorkTelephone != null; }
        }

        public bool Mobile_IsDefined {
            get { return __Mobile != null; }
        }

        public bool OldNhsNumber_IsDefined {
            get { return __OldNhsNumber != null; }
        }

        public bool HomeGPCode_IsDefined {
            get { return __HomeGPCode != null; }
        }

        public bool FirstNames_IsDefined {
            get { return __FirstNames != null; }
        }

        public bool HomeAddress_IsDefined {
            get {
                if ((__HomeAddress == null)) return false;
                if ((__HomeAddress != null)) return __HomeAddress._IsDefined();
                return true;
            }
        }

        public bool RuralMileage_IsDefined {
            get { return __RuralMileage != null; }
        }

        public bool DeductedDate_IsDefined {
            get { return __DeductedDate != null; }
        }

        public bool SocialSecurityNumber_IsDefined {
            get { return __SocialSecurityNumber != null; }
        }

        public bool EthnicCode_IsDefined {
            get { return __EthnicCode != null; }
        }

        public bool ReminderSent_IsDefined {
            get { return __ReminderSent != null; }
        }

        public bool RecordsAt_IsDefined {
            get { return __RecordsAt != null; }
        }

        public bool MaritalStatus_IsDefined {
            get { return __MaritalStatus != null; }
        }

        public bool FootpathMiles_IsDefined {
            get { return __FootpathMiles != null; }
        }

        public bool ServiceType_IsDefined {
            get { return __ServiceType != null; }
        }

        public bool DateAdded_IsDefined {
            get { return __DateAdded != null; }
        }

        public bool HospitalNumbers_IsDefined {
            get { return __HospitalNumbers != null; }
        }

        public bool FamilyName_IsDefined {
            get { return __FamilyName != null; }
        }

        public bool Sex_IsDefined {
            get { return __Sex != null; }
        }

        public bool PrisonNumber_IsDefined {
            get { return __PrisonNumber != null; }
        }

        public bool UsualGpID_IsDefined {
            get {
                if ((__UsualGpID == null)) return false;
                if ((__UsualGpID != null)) return __UsualGpID._IsDefined();
                return true;
            }
        }

        public bool ScreenMessage_IsDefined {
            get { return __ScreenMessage != null; }
        }

        public bool HomeTelephone_IsDefined {
            get { return __HomeTelephone != null; }
        }

        public bool HomeGP_IsDefined {
            get { return __HomeGP != null; }
        }

        public bool ServiceNumber_IsDefined {
            get { return __ServiceNumber != null; }
        }

        public bool DifficultQuarters_IsDefined {
            get { return __DifficultQuarters != null; }
        }

        public bool PreviousPrisonNumbers_IsDefined {
            get { return __PreviousPrisonNumbers != null; }
        }

        public bool TradingHaID_IsDefined {
            get {
                if ((__TradingHaID == null)) return false;
                if ((__TradingHaID != null)) return __TradingHaID._IsDefined();
                return true;
            }
        }

        public bool CallingName_IsDefined {
            get { return __CallingName != null; }
        }

        public string _NameMangled(string elementName) { 
            switch (elementName) {
                case "CustomRegistrationEntry": return "CustomRegistrationFields";
            }
            return null; }
    }
}

#pragma warning restore 1591
