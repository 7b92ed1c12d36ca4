namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38 {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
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
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__DateOfBirth;
                }
                else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "DateOfBirth", this.__DateOfBirth)));
                }
            }
            set {
                object _a4i_tmp_assign;
                _a4i_tmp_assign = this.SetFilter(value, "DateOfBirth");
                if ((_a4i_tmp_assign != null)) {
                    this.__DateOfBirth = ((string)(_a4i_tmp_assign));
                }
            }
        }

        public string Sex {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__Sex;
                }
                else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "Sex", this.__Sex)));
                }
            }
            set {
                object _a6e_tmp_assign;
                _a6e_tmp_assign = this.SetFilter(value, "Sex");
                if ((_a6e_tmp_assign != null)) {
                    this.__Sex = ((string)(_a6e_tmp_assign));
                }
            }
        }

        public string PreviousNames {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__PreviousNames;
                }
                else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "PreviousNames", this.__PreviousNames)));
                }
            }
            set {
                object _aa5_tmp_assign;
                _aa5_tmp_assign = this.SetFilter(value, "PreviousNames");
                if ((_aa5_tmp_assign != null)) {
                    this.__PreviousNames = ((string)(_aa5_tmp_assign));
                }
            }
        }

        public string FamilyName {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__FamilyName;
                }
                else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "FamilyName", this.__FamilyName)));
                }
            }
            set {
                object _ad5_tmp_assign;
                _ad5_tmp_assign = this.SetFilter(value, "FamilyName");
                if ((_ad5_tmp_assign != null)) {
                    this.__FamilyName = ((string)(_ad5_tmp_assign));
                }
            }
        }

        public string CallingName {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__CallingName;
                }
                else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "CallingName", this.__CallingName)));
                }
            }
            set {
                object _b05_tmp_assign;
                _b05_tmp_assign = this.SetFilter(value, "CallingName");
                if ((_b05_tmp_assign != null)) {
                    this.__CallingName = ((string)(_b05_tmp_assign));
                }
            }
        }

        public string FirstNames {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__FirstNames;
                }
                else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "FirstNames", this.__FirstNames)));
                }
            }
            set {
                object _b35_tmp_assign;
                _b35_tmp_assign = this.SetFilter(value, "FirstNames");
                if ((_b35_tmp_assign != null)) {
                    this.__FirstNames = ((string)(_b35_tmp_assign));
                }
            }
        }

        public string Title {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__Title;
                }
                else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "Title", this.__Title)));
                }
            }
            set {
                object _b65_tmp_assign;
                _b65_tmp_assign = this.SetFilter(value, "Title");
                if ((_b65_tmp_assign != null)) {
                    this.__Title = ((string)(_b65_tmp_assign));
                }
            }
        }

        public string NhsNumber {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__NhsNumber;
                }
                else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "NhsNumber", this.__NhsNumber)));
                }
            }
            set {
                object _b95_tmp_assign;
                _b95_tmp_assign = this.SetFilter(value, "NhsNumber");
                if ((_b95_tmp_assign != null)) {
                    this.__NhsNumber = ((string)(_b95_tmp_assign));
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("Address", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public AddressType Address {
            get {
                if (this._AltatecOpts.DefaultCreate) {
                    if ((this.__Address == null)) {
                        this.__Address = new AddressType(this);
                    }
                }			
                return this.__Address;
            }
            set {
                this.__Address = value;
                if ((this.__Address != null)) {
                    this.__Address._DeserializeFixParents(this);
                }
            }
        }

        public string HomeTelephone {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__HomeTelephone;
                }
                else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "HomeTelephone", this.__HomeTelephone)));
                }
            }
            set {
                object _ba2_tmp_assign;
                _ba2_tmp_assign = this.SetFilter(value, "HomeTelephone");
                if ((_ba2_tmp_assign != null)) {
                    this.__HomeTelephone = ((string)(_ba2_tmp_assign));
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("RegisteredGpID", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public IdentType RegisteredGpID {
            get {
                if (this._AltatecOpts.DefaultCreate) {
                    if ((this.__RegisteredGpID == null)) {
                        this.__RegisteredGpID = new IdentType(this);
                    }
                }			
                return this.__RegisteredGpID;
            }
            set {
                this.__RegisteredGpID = value;
                if ((this.__RegisteredGpID != null)) {
                    this.__RegisteredGpID._DeserializeFixParents(this);
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("UsualGpID", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public IdentType UsualGpID {
            get {
                if (this._AltatecOpts.DefaultCreate) {
                    if ((this.__UsualGpID == null)) {
                        this.__UsualGpID = new IdentType(this);
                    }
                }			
                return this.__UsualGpID;
            }
            set {
                this.__UsualGpID = value;
                if ((this.__UsualGpID != null)) {
                    this.__UsualGpID._DeserializeFixParents(this);
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("TradingHaID", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public IdentType TradingHaID {
            get {
                if (this._AltatecOpts.DefaultCreate) {
                    if ((this.__TradingHaID == null)) {
                        this.__TradingHaID = new IdentType(this);
                    }
                }			
                return this.__TradingHaID;
            }
            set {
                this.__TradingHaID = value;
                if ((this.__TradingHaID != null)) {
                    this.__TradingHaID._DeserializeFixParents(this);
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string WalkingQuarters {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__WalkingQuarters;
                }
                else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "WalkingQuarters", this.__WalkingQuarters)));
                }
            }
            set {
                object _bd2_tmp_assign;
                _bd2_tmp_assign = this.SetFilter(value, "WalkingQuarters");
                if ((_bd2_tmp_assign != null)) {
                    this.__WalkingQuarters = ((string)(_bd2_tmp_assign));
                }
            }
        }

        public string Dispensing {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__Dispensing;
                }
                else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "Dispensing", this.__Dispensing)));
                }
            }
            set {
                object _c02_tmp_assign;
                _c02_tmp_assign = this.SetFilter(value, "Dispensing");
                if ((_c02_tmp_assign != null)) {
                    this.__Dispensing = ((string)(_c02_tmp_assign));
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string RuralMileage {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__RuralMileage;
                }
                else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "RuralMileage", this.__RuralMileage)));
                }
            }
            set {
                object _c32_tmp_assign;
                _c32_tmp_assign = this.SetFilter(value, "RuralMileage");
                if ((_c32_tmp_assign != null)) {
                    this.__RuralMileage = ((string)(_c32_tmp_assign));
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string DifficultQuarters {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__DifficultQuarters;
                }
                else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "DifficultQuarters", this.__DifficultQuarters)));
                }
            }
            set {
                object _c62_tmp_assign;
                _c62_tmp_assign = this.SetFilter(value, "DifficultQuarters");
                if ((_c62_tmp_assign != null)) {
                    this.__DifficultQuarters = ((string)(_c62_tmp_assign));
                }
            }
        }

        public string ResidentialInstitute {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__ResidentialInstitute;
                }
                else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "ResidentialInstitute", this.__ResidentialInstitute)));
                }
            }
            set {
                object _c92_tmp_assign;
                _c92_tmp_assign = this.SetFilter(value, "ResidentialInstitute");
                if ((_c92_tmp_assign != null)) {
                    this.__ResidentialInstitute = ((string)(_c92_tmp_assign));
                }
            }
        }

        public string BlockedSpecial {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__BlockedSpecial;
                }
                else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "BlockedSpecial", this.__BlockedSpecial)));
                }
            }
            set {
                object _cb2_tmp_assign;
                _cb2_tmp_assign = this.SetFilter(value, "BlockedSpecial");
                if ((_cb2_tmp_assign != null)) {
                    this.__BlockedSpecial = ((string)(_cb2_tmp_assign));
                }
            }
        }

        public string RecordsAt {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__RecordsAt;
                }
                else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "RecordsAt", this.__RecordsAt)));
                }
            }
            set {
                object _ccb_tmp_assign;
                _ccb_tmp_assign = this.SetFilter(value, "RecordsAt");
                if ((_ccb_tmp_assign != null)) {
                    this.__RecordsAt = ((string)(_ccb_tmp_assign));
                }
            }
        }

        public string HospitalNumbers {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__HospitalNumbers;
                }
                else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "HospitalNumbers", this.__HospitalNumbers)));
                }
            }
            set {
                object _cf3_tmp_assign;
                _cf3_tmp_assign = this.SetFilter(value, "HospitalNumbers");
                if ((_cf3_tmp_assign != null)) {
                    this.__HospitalNumbers = ((string)(_cf3_tmp_assign));
                }
            }
        }

        public string DeductedDate {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__DeductedDate;
                }
                else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "DeductedDate", this.__DeductedDate)));
                }
            }
            set {
                object _d02_tmp_assign;
                _d02_tmp_assign = this.SetFilter(value, "DeductedDate");
                if ((_d02_tmp_assign != null)) {
                    this.__DeductedDate = ((string)(_d02_tmp_assign));
                }
            }
        }

        public string DateOfDeath {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__DateOfDeath;
                }
                else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "DateOfDeath", this.__DateOfDeath)));
                }
            }
            set {
                object _d32_tmp_assign;
                _d32_tmp_assign = this.SetFilter(value, "DateOfDeath");
                if ((_d32_tmp_assign != null)) {
                    this.__DateOfDeath = ((string)(_d32_tmp_assign));
                }
            }
        }

        public RegistrationTypeDead Dead {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__Dead;
                }
                else {
                    return ((RegistrationTypeDead)(this._AltatecOpts.Filters.GetFilter(this, "Dead", this.__Dead)));
                }
            }
            set {
                object _d65_tmp_assign;
                _d65_tmp_assign = this.SetFilter(value, "Dead");
                if ((_d65_tmp_assign != null)) {
                    this.__Dead = ((RegistrationTypeDead)(_d65_tmp_assign));
                }
                this.DeadSpecified = (_d65_tmp_assign != null);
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
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__DateAdded;
                }
                else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "DateAdded", this.__DateAdded)));
                }
            }
            set {
                object _d98_tmp_assign;
                _d98_tmp_assign = this.SetFilter(value, "DateAdded");
                if ((_d98_tmp_assign != null)) {
                    this.__DateAdded = ((string)(_d98_tmp_assign));
                }
            }
        }

        public string OldNhsNumber {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__OldNhsNumber;
                }
                else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "OldNhsNumber", this.__OldNhsNumber)));
                }
            }
            set {
                object _dcb_tmp_assign;
                _dcb_tmp_assign = this.SetFilter(value, "OldNhsNumber");
                if ((_dcb_tmp_assign != null)) {
                    this.__OldNhsNumber = ((string)(_dcb_tmp_assign));
                }
            }
        }

        public string WorkTelephone {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__WorkTelephone;
                }
                else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "WorkTelephone", this.__WorkTelephone)));
                }
            }
            set {
                object _e08_tmp_assign;
                _e08_tmp_assign = this.SetFilter(value, "WorkTelephone");
                if ((_e08_tmp_assign != null)) {
                    this.__WorkTelephone = ((string)(_e08_tmp_assign));
                }
            }
        }

        public string Mobile {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__Mobile;
                }
                else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "Mobile", this.__Mobile)));
                }
            }
            set {
                object _e38_tmp_assign;
                _e38_tmp_assign = this.SetFilter(value, "Mobile");
                if ((_e38_tmp_assign != null)) {
                    this.__Mobile = ((string)(_e38_tmp_assign));
                }
            }
        }

        public string Email {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__Email;
                }
                else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "Email", this.__Email)));
                }
            }
            set {
                object _e68_tmp_assign;
                _e68_tmp_assign = this.SetFilter(value, "Email");
                if ((_e68_tmp_assign != null)) {
                    this.__Email = ((string)(_e68_tmp_assign));
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("HomeAddress", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public AddressType HomeAddress {
            get {
                if (this._AltatecOpts.DefaultCreate) {
                    if ((this.__HomeAddress == null)) {
                        this.__HomeAddress = new AddressType(this);
                    }
                }			
                return this.__HomeAddress;
            }
            set {
                this.__HomeAddress = value;
                if ((this.__HomeAddress != null)) {
                    this.__HomeAddress._DeserializeFixParents(this);
                }
            }
        }

        public string HomeGP {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__HomeGP;
                }
                else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "HomeGP", this.__HomeGP)));
                }
            }
            set {
                object _e9a_tmp_assign;
                _e9a_tmp_assign = this.SetFilter(value, "HomeGP");
                if ((_e9a_tmp_assign != null)) {
                    this.__HomeGP = ((string)(_e9a_tmp_assign));
                }
            }
        }

        public string HomeGPCode {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__HomeGPCode;
                }
                else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "HomeGPCode", this.__HomeGPCode)));
                }
            }
            set {
                object _ecb_tmp_assign;
                _ecb_tmp_assign = this.SetFilter(value, "HomeGPCode");
                if ((_ecb_tmp_assign != null)) {
                    this.__HomeGPCode = ((string)(_ecb_tmp_assign));
                }
            }
        }

        public string CHINumber {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__CHINumber;
                }
                else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "CHINumber", this.__CHINumber)));
                }
            }
            set {
                object _eff_tmp_assign;
                _eff_tmp_assign = this.SetFilter(value, "CHINumber");
                if ((_eff_tmp_assign != null)) {
                    this.__CHINumber = ((string)(_eff_tmp_assign));
                }
            }
        }

        public string FootpathMiles {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__FootpathMiles;
                }
                else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "FootpathMiles", this.__FootpathMiles)));
                }
            }
            set {
                object _f2f_tmp_assign;
                _f2f_tmp_assign = this.SetFilter(value, "FootpathMiles");
                if ((_f2f_tmp_assign != null)) {
                    this.__FootpathMiles = ((string)(_f2f_tmp_assign));
                }
            }
        }

        public string WaterMiles {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__WaterMiles;
                }
                else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "WaterMiles", this.__WaterMiles)));
                }
            }
            set {
                object _f5f_tmp_assign;
                _f5f_tmp_assign = this.SetFilter(value, "WaterMiles");
                if ((_f5f_tmp_assign != null)) {
                    this.__WaterMiles = ((string)(_f5f_tmp_assign));
                }
            }
        }

        public string ServiceType {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__ServiceType;
                }
                else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "ServiceType", this.__ServiceType)));
                }
            }
            set {
                object _f8f_tmp_assign;
                _f8f_tmp_assign = this.SetFilter(value, "ServiceType");
                if ((_f8f_tmp_assign != null)) {
                    this.__ServiceType = ((string)(_f8f_tmp_assign));
                }
            }
        }

        public string ServiceNumber {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__ServiceNumber;
                }
                else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "ServiceNumber", this.__ServiceNumber)));
                }
            }
            set {
                object _fbf_tmp_assign;
                _fbf_tmp_assign = this.SetFilter(value, "ServiceNumber");
                if ((_fbf_tmp_assign != null)) {
                    this.__ServiceNumber = ((string)(_fbf_tmp_assign));
                }
            }
        }

        [System.Xml.Serialization.XmlArrayAttribute("CustomRegistrationFields")]
        [System.Xml.Serialization.XmlArrayItemAttribute("CustomRegistrationEntry", IsNullable=false)]
        public RegistrationTypeCustomRegistrationEntry[] _CustomRegistrationFields {
            get {
                return RegistrationTypeCustomRegistrationEntryCollection.ToArray(this.__CustomRegistrationFields);
            }
            set {
                this.__CustomRegistrationFields = RegistrationTypeCustomRegistrationEntryCollection.FromArray(value);
                if ((this.__CustomRegistrationFields != null)) {
                    this.__CustomRegistrationFields._DeserializeFixParents(this);
                }
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public RegistrationTypeCustomRegistrationEntryCollection CustomRegistrationFields {
            get {
                if ((this.__CustomRegistrationFields == null)) {
                    this.__CustomRegistrationFields = new RegistrationTypeCustomRegistrationEntryCollection(this);
                }
                return this.__CustomRegistrationFields;
            }
            set {
                this.__CustomRegistrationFields = value;
                if ((this.__CustomRegistrationFields != null)) {
                    this.__CustomRegistrationFields._DeserializeFixParents(this);
                }
            }
        }

        public string GRONumber {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__GRONumber;
                }
                else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "GRONumber", this.__GRONumber)));
                }
            }
            set {
                object _10b_tmp_assign;
                _10b_tmp_assign = this.SetFilter(value, "GRONumber");
                if ((_10b_tmp_assign != null)) {
                    this.__GRONumber = ((string)(_10b_tmp_assign));
                }
            }
        }

        public string UPCINumber {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__UPCINumber;
                }
                else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "UPCINumber", this.__UPCINumber)));
                }
            }
            set {
                object _10f_tmp_assign;
                _10f_tmp_assign = this.SetFilter(value, "UPCINumber");
                if ((_10f_tmp_assign != null)) {
                    this.__UPCINumber = ((string)(_10f_tmp_assign));
                }
            }
        }

        public string MaritalStatus {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__MaritalStatus;
                }
                else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "MaritalStatus", this.__MaritalStatus)));
                }
            }
            set {
                object _113_tmp_assign;
                _113_tmp_assign = this.SetFilter(value, "MaritalStatus");
                if ((_113_tmp_assign != null)) {
                    this.__MaritalStatus = ((string)(_113_tmp_assign));
                }
            }
        }

        public string MedicationReviewDate {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__MedicationReviewDate;
                }
                else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "MedicationReviewDate", this.__MedicationReviewDate)));
                }
            }
            set {
                object _117_tmp_assign;
                _117_tmp_assign = this.SetFilter(value, "MedicationReviewDate");
                if ((_117_tmp_assign != null)) {
                    this.__MedicationReviewDate = ((string)(_117_tmp_assign));
                }
            }
        }

        public string ExemptionExpiry {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__ExemptionExpiry;
                }
                else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "ExemptionExpiry", this.__ExemptionExpiry)));
                }
            }
            set {
                object _11b_tmp_assign;
                _11b_tmp_assign = this.SetFilter(value, "ExemptionExpiry");
                if ((_11b_tmp_assign != null)) {
                    this.__ExemptionExpiry = ((string)(_11b_tmp_assign));
                }
            }
        }

        public string ScreenMessage {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__ScreenMessage;
                }
                else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "ScreenMessage", this.__ScreenMessage)));
                }
            }
            set {
                object _11f_tmp_assign;
                _11f_tmp_assign = this.SetFilter(value, "ScreenMessage");
                if ((_11f_tmp_assign != null)) {
                    this.__ScreenMessage = ((string)(_11f_tmp_assign));
                }
            }
        }

        public string ReminderSent {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__ReminderSent;
                }
                else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "ReminderSent", this.__ReminderSent)));
                }
            }
            set {
                object _125_tmp_assign;
                _125_tmp_assign = this.SetFilter(value, "ReminderSent");
                if ((_125_tmp_assign != null)) {
                    this.__ReminderSent = ((string)(_125_tmp_assign));
                }
            }
        }

        public string EthnicCode {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__EthnicCode;
                }
                else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "EthnicCode", this.__EthnicCode)));
                }
            }
            set {
                object _129_tmp_assign;
                _129_tmp_assign = this.SetFilter(value, "EthnicCode");
                if ((_129_tmp_assign != null)) {
                    this.__EthnicCode = ((string)(_129_tmp_assign));
                }
            }
        }

        public string PrisonNumber {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__PrisonNumber;
                }
                else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "PrisonNumber", this.__PrisonNumber)));
                }
            }
            set {
                object _12d_tmp_assign;
                _12d_tmp_assign = this.SetFilter(value, "PrisonNumber");
                if ((_12d_tmp_assign != null)) {
                    this.__PrisonNumber = ((string)(_12d_tmp_assign));
                }
            }
        }

        public string PreviousPrisonNumbers {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__PreviousPrisonNumbers;
                }
                else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "PreviousPrisonNumbers", this.__PreviousPrisonNumbers)));
                }
            }
            set {
                object _131_tmp_assign;
                _131_tmp_assign = this.SetFilter(value, "PreviousPrisonNumbers");
                if ((_131_tmp_assign != null)) {
                    this.__PreviousPrisonNumbers = ((string)(_131_tmp_assign));
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("PrisonDoctorGP", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public IdentType PrisonDoctorGP {
            get {
                if (this._AltatecOpts.DefaultCreate) {
                    if ((this.__PrisonDoctorGP == null)) {
                        this.__PrisonDoctorGP = new IdentType(this);
                    }
                }			
                return this.__PrisonDoctorGP;
            }
            set {
                this.__PrisonDoctorGP = value;
                if ((this.__PrisonDoctorGP != null)) {
                    this.__PrisonDoctorGP._DeserializeFixParents(this);
                }
            }
        }

        public string SocialSecurityNumber {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__SocialSecurityNumber;
                }
                else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "SocialSecurityNumber", this.__SocialSecurityNumber)));
                }
            }
            set {
                object _135_tmp_assign;
                _135_tmp_assign = this.SetFilter(value, "SocialSecurityNumber");
                if ((_135_tmp_assign != null)) {
                    this.__SocialSecurityNumber = ((string)(_135_tmp_assign));
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string PolicyId {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__PolicyId;
                }
                else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "PolicyId", this.__PolicyId)));
                }
            }
            set {
                object _139_tmp_assign;
                _139_tmp_assign = this.SetFilter(value, "PolicyId");
                if ((_139_tmp_assign != null)) {
                    this.__PolicyId = ((string)(_139_tmp_assign));
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string Archived {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__Archived;
                }
                else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "Archived", this.__Archived)));
                }
            }
            set {
                object _149_tmp_assign;
                _149_tmp_assign = this.SetFilter(value, "Archived");
                if ((_149_tmp_assign != null)) {
                    this.__Archived = ((string)(_149_tmp_assign));
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string SCN {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__SCN;
                }
                else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "SCN", this.__SCN)));
                }
            }
            set {
                object _14f_tmp_assign;
                _14f_tmp_assign = this.SetFilter(value, "SCN");
                if ((_14f_tmp_assign != null)) {
                    this.__SCN = ((string)(_14f_tmp_assign));
                }
            }
        }

        public override string Xml {
            get {
                return Altatec.MessageFramework.Xml.EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }

        public static RegistrationType FromXml(string Xml) {
            RegistrationType _14b_foo = ((RegistrationType)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(RegistrationType))));
            _14b_foo._DeserializeFixParents(null);
            return _14b_foo;
        }

        public static RegistrationType FromXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            RegistrationType _14b_foo = ((RegistrationType)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(RegistrationType))));
            _14b_foo._AltatecOpts = xmlOptions;
            _14b_foo._DeserializeFixParents(null);
            return _14b_foo;
        }

        public static RegistrationType FromLegacyXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            RegistrationType _150_foo = new RegistrationType(xmlOptions);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, _150_foo);
            return _150_foo;
        }

        public static RegistrationType FromLegacyXml(string Xml) {
            RegistrationType _151_foo = new RegistrationType(true, false);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, _151_foo);
            return _151_foo;
        }

        public override void InitAttrs() {
            base.InitAttrs();
        }

        public override void ClearAttributes() {
            base.ClearAttributes();
            this.DeadSpecified = false;
        }

        public RegistrationType(Altatec.MessageFramework.Xml.IEmfXML parentObj) : 
                base(parentObj) {
            this.ClearAttributes();
            this.InitAttrs();
        }

        public RegistrationType(Altatec.MessageFramework.Xml.EmfXmlOptions opts) : 
                base(opts) {
            this.ClearAttributes();
            this.InitAttrs();
        }

        public RegistrationType() : 
                base(((Altatec.MessageFramework.Xml.IEmfXML)(null))) {
            this.ClearAttributes();
            this.InitAttrs();
        }

        public RegistrationType(bool DefaultCreate, bool DefaultAttributes) : 
                base(((Altatec.MessageFramework.Xml.IEmfXML)(null))) {
            this._AltatecOpts.DefaultCreate = DefaultCreate;
            this._AltatecOpts.DefaultAttributes = DefaultAttributes;
            this.ClearAttributes();
            this.InitAttrs();
        }

        public override void _DeserializeFixParents(Altatec.MessageFramework.Xml.IEmfXML parentObj) {
            base._DeserializeFixParents(parentObj);
            if ((this.__PrisonDoctorGP != null)) {
                this.__PrisonDoctorGP._DeserializeFixParents(this);
            }
            if ((this.__UsualGpID != null)) {
                this.__UsualGpID._DeserializeFixParents(this);
            }
            if ((this.__RegisteredGpID != null)) {
                this.__RegisteredGpID._DeserializeFixParents(this);
            }
            if ((this.__Address != null)) {
                this.__Address._DeserializeFixParents(this);
            }
            if ((this.__CustomRegistrationFields != null)) {
                this.__CustomRegistrationFields._DeserializeFixParents(this);
            }
            if ((this.__TradingHaID != null)) {
                this.__TradingHaID._DeserializeFixParents(this);
            }
            if ((this.__HomeAddress != null)) {
                this.__HomeAddress._DeserializeFixParents(this);
            }
            if ((this._AltatecOpts.Filters.SetFilter != null)) {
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
                return (this.__UPCINumber != null);
            }
        }

        public bool DateOfDeath_IsDefined {
            get {
                return (this.__DateOfDeath != null);
            }
        }

        public bool RecordsAt_IsDefined {
            get {
                return (this.__RecordsAt != null);
            }
        }

        public bool DateAdded_IsDefined {
            get {
                return (this.__DateAdded != null);
            }
        }

        public bool PrisonDoctorGP_IsDefined {
            get {
                if ((this.__PrisonDoctorGP == null)) {
                    return false;
                }
                if ((this.__PrisonDoctorGP != null)) {
                    return ((Altatec.MessageFramework.Xml.IEmfXML)(this.__PrisonDoctorGP))._IsDefined();
                }
                return true;
            }
        }

        public bool NhsNumber_IsDefined {
            get {
                return (this.__NhsNumber != null);
            }
        }

        public bool MedicationReviewDate_IsDefined {
            get {
                return (this.__MedicationReviewDate != null);
            }
        }

        public bool HomeAddress_IsDefined {
            get {
                if ((this.__HomeAddress == null)) {
                    return false;
                }
                if ((this.__HomeAddress != null)) {
                    return ((Altatec.MessageFramework.Xml.IEmfXML)(this.__HomeAddress))._IsDefined();
                }
                return true;
            }
        }

        public bool FamilyName_IsDefined {
            get {
                return (this.__FamilyName != null);
            }
        }

        public bool RegisteredGpID_IsDefined {
            get {
                if ((this.__RegisteredGpID == null)) {
                    return false;
                }
                if ((this.__RegisteredGpID != null)) {
                    return ((Altatec.MessageFramework.Xml.IEmfXML)(this.__RegisteredGpID))._IsDefined();
                }
                return true;
            }
        }

        public bool GRONumber_IsDefined {
            get {
                return (this.__GRONumber != null);
            }
        }

        public bool FootpathMiles_IsDefined {
            get {
                return (this.__FootpathMiles != null);
            }
        }

        public bool Sex_IsDefined {
            get {
                return (this.__Sex != null);
            }
        }

        public bool Archived_IsDefined {
            get {
                return (this.__Archived != null);
            }
        }

        public bool Address_IsDefined {
            get {
                if ((this.__Address == null)) {
                    return false;
                }
                if ((this.__Address != null)) {
                    return ((Altatec.MessageFramework.Xml.IEmfXML)(this.__Address))._IsDefined();
                }
                return true;
            }
        }

        public bool WalkingQuarters_IsDefined {
            get {
                return (this.__WalkingQuarters != null);
            }
        }

        public bool CHINumber_IsDefined {
            get {
                return (this.__CHINumber != null);
            }
        }

        public bool MaritalStatus_IsDefined {
            get {
                return (this.__MaritalStatus != null);
            }
        }

        public bool DifficultQuarters_IsDefined {
            get {
                return (this.__DifficultQuarters != null);
            }
        }

        public bool ResidentialInstitute_IsDefined {
            get {
                return (this.__ResidentialInstitute != null);
            }
        }

        public bool TradingHaID_IsDefined {
            get {
                if ((this.__TradingHaID == null)) {
                    return false;
                }
                if ((this.__TradingHaID != null)) {
                    return ((Altatec.MessageFramework.Xml.IEmfXML)(this.__TradingHaID))._IsDefined();
                }
                return true;
            }
        }

        public bool HospitalNumbers_IsDefined {
            get {
                return (this.__HospitalNumbers != null);
            }
        }

        public bool PreviousNames_IsDefined {
            get {
                return (this.__PreviousNames != null);
            }
        }

        public bool PolicyId_IsDefined {
            get {
                return (this.__PolicyId != null);
            }
        }

        public bool BlockedSpecial_IsDefined {
            get {
                return (this.__BlockedSpecial != null);
            }
        }

        public bool PreviousPrisonNumbers_IsDefined {
            get {
                return (this.__PreviousPrisonNumbers != null);
            }
        }

        public bool ReminderSent_IsDefined {
            get {
                return (this.__ReminderSent != null);
            }
        }

        public bool FirstNames_IsDefined {
            get {
                return (this.__FirstNames != null);
            }
        }

        public bool ServiceType_IsDefined {
            get {
                return (this.__ServiceType != null);
            }
        }

        public bool ServiceNumber_IsDefined {
            get {
                return (this.__ServiceNumber != null);
            }
        }

        public bool SCN_IsDefined {
            get {
                return (this.__SCN != null);
            }
        }

        public bool RuralMileage_IsDefined {
            get {
                return (this.__RuralMileage != null);
            }
        }

        public bool SocialSecurityNumber_IsDefined {
            get {
                return (this.__SocialSecurityNumber != null);
            }
        }

        public bool ExemptionExpiry_IsDefined {
            get {
                return (this.__ExemptionExpiry != null);
            }
        }

        public bool Dispensing_IsDefined {
            get {
                return (this.__Dispensing != null);
            }
        }

        public bool Email_IsDefined {
            get {
                return (this.__Email != null);
            }
        }

        public bool HomeGP_IsDefined {
            get {
                return (this.__HomeGP != null);
            }
        }

        public bool Mobile_IsDefined {
            get {
                return (this.__Mobile != null);
            }
        }

        public bool Title_IsDefined {
            get {
                return (this.__Title != null);
            }
        }

        public bool EthnicCode_IsDefined {
            get {
                return (this.__EthnicCode != null);
            }
        }

        public bool DateOfBirth_IsDefined {
            get {
                return (this.__DateOfBirth != null);
            }
        }

        public bool WorkTelephone_IsDefined {
            get {
                return (this.__WorkTelephone != null);
            }
        }

        public bool PrisonNumber_IsDefined {
            get {
                return (this.__PrisonNumber != null);
            }
        }

        public bool UsualGpID_IsDefined {
            get {
                if ((this.__UsualGpID == null)) {
                    return false;
                }
                if ((this.__UsualGpID != null)) {
                    return ((Altatec.MessageFramework.Xml.IEmfXML)(this.__UsualGpID))._IsDefined();
                }
                return true;
            }
        }

        public bool HomeTelephone_IsDefined {
            get {
                return (this.__HomeTelephone != null);
            }
        }

        public bool DeductedDate_IsDefined {
            get {
                return (this.__DeductedDate != null);
            }
        }

        public bool ScreenMessage_IsDefined {
            get {
                return (this.__ScreenMessage != null);
            }
        }

        public bool CustomRegistrationFields_IsDefined {
            get {
                if ((this.__CustomRegistrationFields == null)) {
                    return false;
                }
                if ((this.__CustomRegistrationFields != null)) {
                    return ((Altatec.MessageFramework.Xml.IEmfXML)(this.__CustomRegistrationFields))._IsDefined();
                }
                return true;
            }
        }

        public bool WaterMiles_IsDefined {
            get {
                return (this.__WaterMiles != null);
            }
        }

        public bool HomeGPCode_IsDefined {
            get {
                return (this.__HomeGPCode != null);
            }
        }

        public bool OldNhsNumber_IsDefined {
            get {
                return (this.__OldNhsNumber != null);
            }
        }

        public bool CallingName_IsDefined {
            get {
                return (this.__CallingName != null);
            }
        }
    }
}
