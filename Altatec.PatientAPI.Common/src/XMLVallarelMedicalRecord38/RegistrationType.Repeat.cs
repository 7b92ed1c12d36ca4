namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38
{
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.Xml.Schema;
    using Altatec.MessageFramework.Xml;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.records.example/open/MedicalRecord")]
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
        
        private string __PrisonNumber;
        
        private string __PreviousPrisonNumbers;
        
        private IdentType __PrisonDoctorGP;
        
        private string __SocialSecurityNumber;
        
        private string __PolicyId;
        
        private string __Archived;
        
        private string __SCN;
        
        public string DateOfBirth {
            get {
                if ((_AltatecOpts.Filters.GetFilter == null)) {
                    return __DateOfBirth;
                }
                else {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "DateOfBirth", __DateOfBirth)));
                }
            }
            set {
                object temp = this.SetFilter(value, "DateOfBirth");
                if ((temp != null)) {
                    __DateOfBirth = ((string)(temp));
                }
            }
        }
        
        public string Sex {
            get {
                if ((_AltatecOpts.Filters.GetFilter == null)) {
                    return __Sex;
                }
                else {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "Sex", __Sex)));
                }
            }
            set {
                object temp = this.SetFilter(value, "Sex");
                if ((temp != null)) {
                    __Sex = ((string)(temp));
                }
            }
        }
        
        public string PreviousNames {
            get {
                if ((_AltatecOpts.Filters.GetFilter == null)) {
                    return __PreviousNames;
                }
                else {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "PreviousNames", __PreviousNames)));
                }
            }
            set {
                object temp = this.SetFilter(value, "PreviousNames");
                if ((temp != null)) {
                    __PreviousNames = ((string)(temp));
                }
            }
        }
        
        public string FamilyName {
            get {
                if ((_AltatecOpts.Filters.GetFilter == null)) {
                    return __FamilyName;
                }
                else {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "FamilyName", __FamilyName)));
                }
            }
            set {
                object temp = this.SetFilter(value, "FamilyName");
                if ((temp != null)) {
                    __FamilyName = ((string)(temp));
                }
            }
        }
        
        public string CallingName {
            get {
                if ((_AltatecOpts.Filters.GetFilter == null)) {
                    return __CallingName;
                }
                else {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "CallingName", __CallingName)));
                }
            }
            set {
                object temp = this.SetFilter(value, "CallingName");
                if ((temp != null)) {
                    __CallingName = ((string)(temp));
                }
            }
        }
        
        public string FirstNames {
            get {
                if ((_AltatecOpts.Filters.GetFilter == null)) {
                    return __FirstNames;
                }
                else {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "FirstNames", __FirstNames)));
                }
            }
            set {
                object temp = this.SetFilter(value, "FirstNames");
                if ((temp != null)) {
                    __FirstNames = ((string)(temp));
                }
            }
        }
        
        public string Title {
            get {
                if ((_AltatecOpts.Filters.GetFilter == null)) {
                    return __Title;
                }
                else {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "Title", __Title)));
                }
            }
            set {
                object temp = this.SetFilter(value, "Title");
                if ((temp != null)) {
                    __Title = ((string)(temp));
                }
            }
        }
        
        public string NhsNumber {
            get {
                if ((_AltatecOpts.Filters.GetFilter == null)) {
                    return __NhsNumber;
                }
                else {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "NhsNumber", __NhsNumber)));
                }
            }
            set {
                object temp = this.SetFilter(value, "NhsNumber");
                if ((temp != null)) {
                    __NhsNumber = ((string)(temp));
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Address", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public AddressType Address {
            get {
                if (((_AltatecOpts.DefaultCreate)
                            && (__Address == null))) {
                    __Address = new AddressType(this);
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
                    return __HomeTelephone;
                }
                else {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "HomeTelephone", __HomeTelephone)));
                }
            }
            set {
                object temp = this.SetFilter(value, "HomeTelephone");
                if ((temp != null)) {
                    __HomeTelephone = ((string)(temp));
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("RegisteredGpID", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public IdentType RegisteredGpID {
            get {
                if (((_AltatecOpts.DefaultCreate)
                            && (__RegisteredGpID == null))) {
                    __RegisteredGpID = new IdentType(this);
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
        
        [System.Xml.Serialization.XmlElementAttribute("UsualGpID", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public IdentType UsualGpID {
            get {
                if (((_AltatecOpts.DefaultCreate)
                            && (__UsualGpID == null))) {
                    __UsualGpID = new IdentType(this);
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
        
        [System.Xml.Serialization.XmlElementAttribute("TradingHaID", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public IdentType TradingHaID {
            get {
                if (((_AltatecOpts.DefaultCreate)
                            && (__TradingHaID == null))) {
                    __TradingHaID = new IdentType(this);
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
                    return __WalkingQuarters;
                }
                else {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "WalkingQuarters", __WalkingQuarters)));
                }
            }
            set {
                object temp = this.SetFilter(value, "WalkingQuarters");
                if ((temp != null)) {
                    __WalkingQuarters = ((string)(temp));
                }
            }
        }
        
        public string Dispensing {
            get {
                if ((_AltatecOpts.Filters.GetFilter == null)) {
                    return __Dispensing;
                }
                else {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "Dispensing", __Dispensing)));
                }
            }
            set {
                object temp = this.SetFilter(value, "Dispensing");
                if ((temp != null)) {
                    __Dispensing = ((string)(temp));
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string RuralMileage {
            get {
                if ((_AltatecOpts.Filters.GetFilter == null)) {
                    return __RuralMileage;
                }
                else {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "RuralMileage", __RuralMileage)));
                }
            }
            set {
                object temp = this.SetFilter(value, "RuralMileage");
                if ((temp != null)) {
                    __RuralMileage = ((string)(temp));
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string DifficultQuarters {
            get {
                if ((_AltatecOpts.Filters.GetFilter == null)) {
                    return __DifficultQuarters;
                }
                else {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "DifficultQuarters", __DifficultQuarters)));
                }
            }
            set {
                object temp = this.SetFilter(value, "DifficultQuarters");
                if ((temp != null)) {
                    __DifficultQuarters = ((string)(temp));
                }
            }
        }
        
        public string ResidentialInstitute {
            get {
                if ((_AltatecOpts.Filters.GetFilter == null)) {
                    return __ResidentialInstitute;
                }
                else {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "ResidentialInstitute", __ResidentialInstitute)));
                }
            }
            set {
                object temp = this.SetFilter(value, "ResidentialInstitute");
                if ((temp != null)) {
                    __ResidentialInstitute = ((string)(temp));
                }
            }
        }
        
        public string BlockedSpecial {
            get {
                if ((_AltatecOpts.Filters.GetFilter == null)) {
                    return __BlockedSpecial;
                }
                else {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "BlockedSpecial", __BlockedSpecial)));
                }
            }
            set {
                object temp = this.SetFilter(value, "BlockedSpecial");
                if ((temp != null)) {
                    __BlockedSpecial = ((string)(temp));
                }
            }
        }
        
        public string RecordsAt {
            get {
                if ((_AltatecOpts.Filters.GetFilter == null)) {
                    return __RecordsAt;
                }
                else {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "RecordsAt", __RecordsAt)));
                }
            }
            set {
                object temp = this.SetFilter(value, "RecordsAt");
                if ((temp != null)) {
                    __RecordsAt = ((string)(temp));
                }
            }
        }
        
        public string HospitalNumbers {
            get {
                if ((_AltatecOpts.Filters.GetFilter == null)) {
                    return __HospitalNumbers;
                }
                else {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "HospitalNumbers", __HospitalNumbers)));
                }
            }
            set {
                object temp = this.SetFilter(value, "HospitalNumbers");
                if ((temp != null)) {
                    __HospitalNumbers = ((string)(temp));
                }
            }
        }
        
        public string DeductedDate {
            get {
                if ((_AltatecOpts.Filters.GetFilter == null)) {
                    return __DeductedDate;
                }
                else {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "DeductedDate", __DeductedDate)));
                }
            }
            set {
                object temp = this.SetFilter(value, "DeductedDate");
                if ((temp != null)) {
                    __DeductedDate = ((string)(temp));
                }
            }
        }
        
        public string DateOfDeath {
            get {
                if ((_AltatecOpts.Filters.GetFilter == null)) {
                    return __DateOfDeath;
                }
                else {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "DateOfDeath", __DateOfDeath)));
                }
            }
            set {
                object temp = this.SetFilter(value, "DateOfDeath");
                if ((temp != null)) {
                    __DateOfDeath = ((string)(temp));
                }
            }
        }
        
        public RegistrationTypeDead Dead {
            get {
                if ((_AltatecOpts.Filters.GetFilter == null)) {
                    return __Dead;
                }
                else {
                    return ((RegistrationTypeDead)(_AltatecOpts.Filters.GetFilter(this, "Dead", __Dead)));
                }
            }
            set {
                object temp = this.SetFilter(value, "Dead");
                if ((temp != null)) {
                    __Dead = ((RegistrationTypeDead)(temp));
                }
                this.DeadSpecified = ((temp != null));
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
                    return __DateAdded;
                }
                else {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "DateAdded", __DateAdded)));
                }
            }
            set {
                object temp = this.SetFilter(value, "DateAdded");
                if ((temp != null)) {
                    __DateAdded = ((string)(temp));
                }
            }
        }
        
        public string OldNhsNumber {
            get {
                if ((_AltatecOpts.Filters.GetFilter == null)) {
                    return __OldNhsNumber;
                }
                else {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "OldNhsNumber", __OldNhsNumber)));
                }
            }
            set {
                object temp = this.SetFilter(value, "OldNhsNumber");
                if ((temp != null)) {
                    __OldNhsNumber = ((string)(temp));
                }
            }
        }
        
        public string WorkTelephone {
            get {
                if ((_AltatecOpts.Filters.GetFilter == null)) {
                    return __WorkTelephone;
                }
                else {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "WorkTelephone", __WorkTelephone)));
                }
            }
            set {
                object temp = this.SetFilter(value, "WorkTelephone");
                if ((temp != null)) {
                    __WorkTelephone = ((string)(temp));
                }
            }
        }
        
        public string Mobile {
            get {
                if ((_AltatecOpts.Filters.GetFilter == null)) {
                    return __Mobile;
                }
                else {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "Mobile", __Mobile)));
                }
            }
            set {
                object temp = this.SetFilter(value, "Mobile");
                if ((temp != null)) {
                    __Mobile = ((string)(temp));
                }
            }
        }
        
        public string Email {
            get {
                if ((_AltatecOpts.Filters.GetFilter == null)) {
                    return __Email;
                }
                else {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "Email", __Email)));
                }
            }
            set {
                object temp = this.SetFilter(value, "Email");
                if ((temp != null)) {
                    __Email = ((string)(temp));
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("HomeAddress", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public AddressType HomeAddress {
            get {
                if (((_AltatecOpts.DefaultCreate)
                            && (__HomeAddress == null))) {
                    __HomeAddress = new AddressType(this);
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
                    return __HomeGP;
                }
                else {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "HomeGP", __HomeGP)));
                }
            }
            set {
                object temp = this.SetFilter(value, "HomeGP");
                if ((temp != null)) {
                    __HomeGP = ((string)(temp));
                }
            }
        }
        
        public string HomeGPCode {
            get {
                if ((_AltatecOpts.Filters.GetFilter == null)) {
                    return __HomeGPCode;
                }
                else {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "HomeGPCode", __HomeGPCode)));
                }
            }
            set {
                object temp = this.SetFilter(value, "HomeGPCode");
                if ((temp != null)) {
                    __HomeGPCode = ((string)(temp));
                }
            }
        }
        
        public string CHINumber {
            get {
                if ((_AltatecOpts.Filters.GetFilter == null)) {
                    return __CHINumber;
                }
                else {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "CHINumber", __CHINumber)));
                }
            }
            set {
                object temp = this.SetFilter(value, "CHINumber");
                if ((temp != null)) {
                    __CHINumber = ((string)(temp));
                }
            }
        }
        
        public string FootpathMiles {
            get {
                if ((_AltatecOpts.Filters.GetFilter == null)) {
                    return __FootpathMiles;
                }
                else {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "FootpathMiles", __FootpathMiles)));
                }
            }
            set {
                object temp = this.SetFilter(value, "FootpathMiles");
                if ((temp != null)) {
                    __FootpathMiles = ((string)(temp));
                }
            }
        }
        
        public string WaterMiles {
            get {
                if ((_AltatecOpts.Filters.GetFilter == null)) {
                    return __WaterMiles;
                }
                else {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "WaterMiles", __WaterMiles)));
                }
            }
            set {
                object temp = this.SetFilter(value, "WaterMiles");
                if ((temp != null)) {
                    __WaterMiles = ((string)(temp));
                }
            }
        }
        
        public string ServiceType {
            get {
                if ((_AltatecOpts.Filters.GetFilter == null)) {
                    return __ServiceType;
                }
                else {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "ServiceType", __ServiceType)));
                }
            }
            set {
                object temp = this.SetFilter(value, "ServiceType");
                if ((temp != null)) {
                    __ServiceType = ((string)(temp));
                }
            }
        }
        
        public string ServiceNumber {
            get {
                if ((_AltatecOpts.Filters.GetFilter == null)) {
                    return __ServiceNumber;
                }
                else {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "ServiceNumber", __ServiceNumber)));
                }
            }
            set {
                object temp = this.SetFilter(value, "ServiceNumber");
                if ((temp != null)) {
                    __ServiceNumber = ((string)(temp));
                }
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("CustomRegistrationEntry", IsNullable=false)]
        [System.Xml.Serialization.XmlArrayAttribute("CustomRegistrationFields")]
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
                    return __GRONumber;
                }
                else {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "GRONumber", __GRONumber)));
                }
            }
            set {
                object temp = this.SetFilter(value, "GRONumber");
                if ((temp != null)) {
                    __GRONumber = ((string)(temp));
                }
            }
        }
        
        public string UPCINumber {
            get {
                if ((_AltatecOpts.Filters.GetFilter == null)) {
                    return __UPCINumber;
                }
                else {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "UPCINumber", __UPCINumber)));
                }
            }
            set {
                object temp = this.SetFilter(value, "UPCINumber");
                if ((temp != null)) {
                    __UPCINumber = ((string)(temp));
                }
            }
        }
        
        public string MaritalStatus {
            get {
                if ((_AltatecOpts.Filters.GetFilter == null)) {
                    return __MaritalStatus;
                }
                else {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "MaritalStatus", __MaritalStatus)));
                }
            }
            set {
                object temp = this.SetFilter(value, "MaritalStatus");
                if ((temp != null)) {
                    __MaritalStatus = ((string)(temp));
                }
            }
        }
        
        public string MedicationReviewDate {
            get {
                if ((_AltatecOpts.Filters.GetFilter == null)) {
                    return __MedicationReviewDate;
                }
                else {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "MedicationReviewDate", __MedicationReviewDate)));
                }
            }
            set {
                object temp = this.SetFilter(value, "MedicationReviewDate");
                if ((temp != null)) {
                    __MedicationReviewDate = ((string)(temp));
                }
            }
        }
        
        public string ExemptionExpiry {
            get {
                if ((_AltatecOpts.Filters.GetFilter == null)) {
                    return __ExemptionExpiry;
                }
                else {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "ExemptionExpiry", __ExemptionExpiry)));
                }
            }
            set {
                object temp = this.SetFilter(value, "ExemptionExpiry");
                if ((temp != null)) {
                    __ExemptionExpiry = ((string)(temp));
                }
            }
        }
        
        public string ScreenMessage {
            get {
                if ((_AltatecOpts.Filters.GetFilter == null)) {
                    return __ScreenMessage;
                }
                else {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "ScreenMessage", __ScreenMessage)));
                }
            }
            set {
                object temp = this.SetFilter(value, "ScreenMessage");
                if ((temp != null)) {
                    __ScreenMessage = ((string)(temp));
                }
            }
        }
        
        public string ReminderSent {
            get {
                if ((_AltatecOpts.Filters.GetFilter == null)) {
                    return __ReminderSent;
                }
                else {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "ReminderSent", __ReminderSent)));
                }
            }
            set {
                object temp = this.SetFilter(value, "ReminderSent");
                if ((temp != null)) {
                    __ReminderSent = ((string)(temp));
                }
            }
        }
        
        public string EthnicCode {
            get {
                if ((_AltatecOpts.Filters.GetFilter == null)) {
                    return __EthnicCode;
                }
                else {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "EthnicCode", __EthnicCode)));
                }
            }
            set {
                object temp = this.SetFilter(value, "EthnicCode");
                if ((temp != null)) {
                    __EthnicCode = ((string)(temp));
                }
            }
        }
        
        public string PrisonNumber {
            get {
                if ((_AltatecOpts.Filters.GetFilter == null)) {
                    return __PrisonNumber;
                }
                else {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "PrisonNumber", __PrisonNumber)));
                }
            }
            set {
                object temp = this.SetFilter(value, "PrisonNumber");
                if ((temp != null)) {
                    __PrisonNumber = ((string)(temp));
                }
            }
        }
        
        public string PreviousPrisonNumbers {
            get {
                if ((_AltatecOpts.Filters.GetFilter == null)) {
                    return __PreviousPrisonNumbers;
                }
                else {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "PreviousPrisonNumbers", __PreviousPrisonNumbers)));
                }
            }
            set {
                object temp = this.SetFilter(value, "PreviousPrisonNumbers");
                if ((temp != null)) {
                    __PreviousPrisonNumbers = ((string)(temp));
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("PrisonDoctorGP", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public IdentType PrisonDoctorGP {
            get {
                if (((_AltatecOpts.DefaultCreate)
                            && (__PrisonDoctorGP == null))) {
                    __PrisonDoctorGP = new IdentType(this);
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
                    return __SocialSecurityNumber;
                }
                else {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "SocialSecurityNumber", __SocialSecurityNumber)));
                }
            }
            set {
                object temp = this.SetFilter(value, "SocialSecurityNumber");
                if ((temp != null)) {
                    __SocialSecurityNumber = ((string)(temp));
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string PolicyId {
            get {
                if ((_AltatecOpts.Filters.GetFilter == null)) {
                    return __PolicyId;
                }
                else {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "PolicyId", __PolicyId)));
                }
            }
            set {
                object temp = this.SetFilter(value, "PolicyId");
                if ((temp != null)) {
                    __PolicyId = ((string)(temp));
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string Archived {
            get {
                if ((_AltatecOpts.Filters.GetFilter == null)) {
                    return __Archived;
                }
                else {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "Archived", __Archived)));
                }
            }
            set {
                object temp = this.SetFilter(value, "Archived");
                if ((temp != null)) {
                    __Archived = ((string)(temp));
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string SCN {
            get {
                if ((_AltatecOpts.Filters.GetFilter == null)) {
                    return __SCN;
                }
                else {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "SCN", __SCN)));
                }
            }
            set {
                object temp = this.SetFilter(value, "SCN");
                if ((temp != null)) {
                    __SCN = ((string)(temp));
                }
            }
        }

        public override string Xml {
            get {
                return EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }
        
        new public static RegistrationType FromXml(String Xml) {
            RegistrationType TempObj = ((RegistrationType)(EmfXMLSerializer.FromXml(Xml, typeof(RegistrationType))));
            TempObj._DeserializeFixParents(null);
            return TempObj;
        }

        new public static RegistrationType FromXml(String Xml, EmfXmlOptions xmlOptions) {
            RegistrationType TempObj = ((RegistrationType)(EmfXMLSerializer.FromXml(Xml, typeof(RegistrationType))));
            TempObj._AltatecOpts = xmlOptions;
            TempObj._DeserializeFixParents(null);
            return TempObj;
        }

        new public static RegistrationType FromLegacyXml(String Xml, EmfXmlOptions xmlOptions) {
            RegistrationType TempObj = new RegistrationType(xmlOptions);
            EmfXMLSerializer.FromLegacyXml(Xml, TempObj);
            return TempObj;
        }

        new public static RegistrationType FromLegacyXml(String Xml) {
            RegistrationType TempObj = new RegistrationType(true, false);
            EmfXMLSerializer.FromLegacyXml(Xml, TempObj);
            return TempObj;
        }
        
        public override void InitAttrs() {
            base.InitAttrs();
        }

        public override void ClearAttributes() {
            base.ClearAttributes();
            this.DeadSpecified = false;
        }
        
        public RegistrationType(IEmfXML parentObj) : 
                base(parentObj) {
            this.ClearAttributes();
            this.InitAttrs();
        }

        public RegistrationType(EmfXmlOptions opts) : 
                base(opts) {
            this.ClearAttributes();
            this.InitAttrs();
        }

        public RegistrationType() : 
                base((IEmfXML)null) {
            this.ClearAttributes();
            this.InitAttrs();
        }

        public RegistrationType(bool DefaultCreate, bool DefaultAttributes) : 
                base((IEmfXML)null) {
            _AltatecOpts.DefaultCreate = DefaultCreate;
            _AltatecOpts.DefaultAttributes = DefaultAttributes;
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public override void _DeserializeFixParents(IEmfXML parentObj) {
            base._DeserializeFixParents(parentObj);
            if ((__PrisonDoctorGP != null)) {
                __PrisonDoctorGP._DeserializeFixParents(this);
            }
            if ((__UsualGpID != null)) {
                __UsualGpID._DeserializeFixParents(this);
            }
            if ((__RegisteredGpID != null)) {
                __RegisteredGpID._DeserializeFixParents(this);
            }
            if ((__Address != null)) {
                __Address._DeserializeFixParents(this);
            }
            if ((__CustomRegistrationFields != null)) {
                __CustomRegistrationFields._DeserializeFixParents(this);
            }
            if ((__TradingHaID != null)) {
                __TradingHaID._DeserializeFixParents(this);
            }
            if ((__HomeAddress != null)) {
                __HomeAddress._DeserializeFixParents(this);
            }
            if ((_AltatecOpts.Filters.SetFilter != null)) {
                if (this.DeadSpecified) {
                    this.Dead = this.__Dead;
                }
                this.Title = this.__Title;
                this.FamilyName = this.__FamilyName;
                this.ExemptionExpiry = this.__ExemptionExpiry;
                this.ResidentialInstitute = this.__ResidentialInstitute;
                this.PolicyId = this.__PolicyId;
                this.WalkingQuarters = this.__WalkingQuarters;
                this.MaritalStatus = this.__MaritalStatus;
                this.DeductedDate = this.__DeductedDate;
                this.DateOfBirth = this.__DateOfBirth;
                this.RuralMileage = this.__RuralMileage;
                this.Archived = this.__Archived;
                this.Dispensing = this.__Dispensing;
                this.DateAdded = this.__DateAdded;
                this.HomeTelephone = this.__HomeTelephone;
                this.CHINumber = this.__CHINumber;
                this.BlockedSpecial = this.__BlockedSpecial;
                this.PreviousPrisonNumbers = this.__PreviousPrisonNumbers;
                this.Email = this.__Email;
                this.HomeGP = this.__HomeGP;
                this.SocialSecurityNumber = this.__SocialSecurityNumber;
                this.FootpathMiles = this.__FootpathMiles;
                this.DateOfDeath = this.__DateOfDeath;
                this.Sex = this.__Sex;
                this.FirstNames = this.__FirstNames;
                this.ReminderSent = this.__ReminderSent;
                this.RecordsAt = this.__RecordsAt;
                this.UPCINumber = this.__UPCINumber;
                this.GRONumber = this.__GRONumber;
                this.WaterMiles = this.__WaterMiles;
                this.OldNhsNumber = this.__OldNhsNumber;
                this.WorkTelephone = this.__WorkTelephone;
                this.Mobile = this.__Mobile;
                this.SCN = this.__SCN;
                this.HospitalNumbers = this.__HospitalNumbers;
                this.ServiceType = this.__ServiceType;
                this.HomeGPCode = this.__HomeGPCode;
                this.PreviousNames = this.__PreviousNames;
                this.ServiceNumber = this.__ServiceNumber;
                this.PrisonNumber = this.__PrisonNumber;
                this.EthnicCode = this.__EthnicCode;
                this.DifficultQuarters = this.__DifficultQuarters;
                this.ScreenMessage = this.__ScreenMessage;
                this.MedicationReviewDate = this.__MedicationReviewDate;
                this.CallingName = this.__CallingName;
                this.NhsNumber = this.__NhsNumber;
            }
        }
        
        public bool UPCINumber_IsDefined {
            get {
                return (__UPCINumber != null);
            }
        }
        
        public bool DateOfDeath_IsDefined {
            get {
                return (__DateOfDeath != null);
            }
        }
        
        public bool RecordsAt_IsDefined {
            get {
                return (__RecordsAt != null);
            }
        }
        
        public bool DateAdded_IsDefined {
            get {
                return (__DateAdded != null);
            }
        }
        
        public bool PrisonDoctorGP_IsDefined {
            get {
                if ((__PrisonDoctorGP == null)) {
                    return false;
                }
                if ((__PrisonDoctorGP != null)) {
                    return __PrisonDoctorGP._IsDefined();
                }
                return true;
            }
        }
        
        public bool NhsNumber_IsDefined {
            get {
                return (__NhsNumber != null);
            }
        }
        
        public bool MedicationReviewDate_IsDefined {
            get {
                return (__MedicationReviewDate != null);
            }
        }
        
        public bool HomeAddress_IsDefined {
            get {
                if ((__HomeAddress == null)) {
                    return false;
                }
                if ((__HomeAddress != null)) {
                    return __HomeAddress._IsDefined();
                }
                return true;
            }
        }
        
        public bool FamilyName_IsDefined {
            get {
                return (__FamilyName != null);
            }
        }
        
        public bool RegisteredGpID_IsDefined {
            get {
                if ((__RegisteredGpID == null)) {
                    return false;
                }
                if ((__RegisteredGpID != null)) {
                    return __RegisteredGpID._IsDefined();
                }
                return true;
            }
        }
        
        public bool GRONumber_IsDefined {
            get {
                return (__GRONumber != null);
            }
        }
        
        public bool FootpathMiles_IsDefined {
            get {
                return (__FootpathMiles != null);
            }
        }
        
        public bool Sex_IsDefined {
            get {
                return (__Sex != null);
            }
        }
        
        public bool Archived_IsDefined {
            get {
                return (__Archived != null);
            }
        }
        
        public bool Address_IsDefined {
            get {
                if ((__Address == null)) {
                    return false;
                }
                if ((__Address != null)) {
                    return __Address._IsDefined();
                }
                return true;
            }
        }
        
        public bool WalkingQuarters_IsDefined {
            get {
                return (__WalkingQuarters != null);
            }
        }
        
        public bool CHINumber_IsDefined {
            get {
                return (__CHINumber != null);
            }
        }
        
        public bool MaritalStatus_IsDefined {
            get {
                return (__MaritalStatus != null);
            }
        }
        
        public bool DifficultQuarters_IsDefined {
            get {
                return (__DifficultQuarters != null);
            }
        }
        
        public bool ResidentialInstitute_IsDefined {
            get {
                return (__ResidentialInstitute != null);
            }
        }
        
        public bool TradingHaID_IsDefined {
            get {
                if ((__TradingHaID == null)) {
                    return false;
                }
                if ((__TradingHaID != null)) {
                    return __TradingHaID._IsDefined();
                }
                return true;
            }
        }
        
        public bool HospitalNumbers_IsDefined {
            get {
                return (__HospitalNumbers != null);
            }
        }
        
        public bool PreviousNames_IsDefined {
            get {
                return (__PreviousNames != null);
            }
        }
        
        public bool PolicyId_IsDefined {
            get {
                return (__PolicyId != null);
            }
        }
        
        public bool BlockedSpecial_IsDefined {
            get {
                return (__BlockedSpecial != null);
            }
        }
        
        public bool PreviousPrisonNumbers_IsDefined {
            get {
                return (__PreviousPrisonNumbers != null);
            }
        }
        
        public bool ReminderSent_IsDefined {
            get {
                return (__ReminderSent != null);
            }
        }
        
        public bool FirstNames_IsDefined {
            get {
                return (__FirstNames != null);
            }
        }
        
        public bool ServiceType_IsDefined {
            get {
                return (__ServiceType != null);
            }
        }
        
        public bool ServiceNumber_IsDefined {
            get {
                return (__ServiceNumber != null);
            }
        }
        
        public bool SCN_IsDefined {
            get {
                return (__SCN != null);
            }
        }
        
        public bool RuralMileage_IsDefined {
            get {
                return (__RuralMileage != null);
            }
        }
        
        public bool SocialSecurityNumber_IsDefined {
            get {
                return (__SocialSecurityNumber != null);
            }
        }
        
        public bool ExemptionExpiry_IsDefined {
            get {
                return (__ExemptionExpiry != null);
            }
        }
        
        public bool Dispensing_IsDefined {
            get {
                return (__Dispensing != null);
            }
        }
        
        public bool Email_IsDefined {
            get {
                return (__Email != null);
            }
        }
        
        public bool HomeGP_IsDefined {
            get {
                return (__HomeGP != null);
            }
        }
        
        public bool Mobile_IsDefined {
            get {
                return (__Mobile != null);
            }
        }
        
        public bool Title_IsDefined {
            get {
                return (__Title != null);
            }
        }
        
        public bool EthnicCode_IsDefined {
            get {
                return (__EthnicCode != null);
            }
        }
        
        public bool DateOfBirth_IsDefined {
            get {
                return (__DateOfBirth != null);
            }
        }
        
        public bool WorkTelephone_IsDefined {
            get {
                return (__WorkTelephone != null);
            }
        }
        
        public bool PrisonNumber_IsDefined {
            get {
                return (__PrisonNumber != null);
            }
        }
        
        public bool UsualGpID_IsDefined {
            get {
                if ((__UsualGpID == null)) {
                    return false;
                }
                if ((__UsualGpID != null)) {
                    return __UsualGpID._IsDefined();
                }
                return true;
            }
        }
        
        public bool HomeTelephone_IsDefined {
            get {
                return (__HomeTelephone != null);
            }
        }
        
        public bool DeductedDate_IsDefined {
            get {
                return (__DeductedDate != null);
            }
        }
        
        public bool ScreenMessage_IsDefined {
            get {
                return (__ScreenMessage != null);
            }
        }
        
        public bool CustomRegistrationFields_IsDefined {
            get {
                if ((__CustomRegistrationFields == null)) {
                    return false;
                }
                if ((__CustomRegistrationFields != null)) {
                    return __CustomRegistrationFields._IsDefined();
                }
                return true;
            }
        }
        
        public bool WaterMiles_IsDefined {
            get {
                return (__WaterMiles != null);
            }
        }
        
        public bool HomeGPCode_IsDefined {
            get {
                return (__HomeGPCode != null);
            }
        }
        
        public bool OldNhsNumber_IsDefined {
            get {
                return (__OldNhsNumber != null);
            }
        }
        
        public bool CallingName_IsDefined {
            get {
                return (__CallingName != null);
            }
        }
    }
}
