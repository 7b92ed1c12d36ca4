namespace Altatec.PatientAPI.Common
{
    namespace XMLVallarelMedicalRecord37
    {
        [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.altatec.com/emisopen/MedicalRecord")]
        public class RegistrationType : IdentType, Altatec.MessageFramework.Xml.IEmfXMLNameManglerHandler
        {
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
            public string DateOfBirth
            {
                get
                {
                    if ((object)(this._AltatecOpts.Filters.GetFilter) == null) {
                        return this.__DateOfBirth;
                    }
                    else {
                        return ((string)(this._AltatecOpts.Filters.GetFilter(this, "DateOfBirth", this.__DateOfBirth)));
                    }
                }
                set
                {
                    object __result = this.SetFilter(value, "DateOfBirth");
                    if (__result != null) {
                        this.__DateOfBirth = ((string)(__result));
                    }
                }
            }

            public string Sex
            {
                get
                {
                    if ((object)(this._AltatecOpts.Filters.GetFilter) == null) {
                        return this.__Sex;
                    }
                    else {
                        return ((string)(this._AltatecOpts.Filters.GetFilter(this, "Sex", this.__Sex)));
                    }
                }
                set
                {
                    object __result = this.SetFilter(value, "Sex");
                    if (__result != null) {
                        this.__Sex = ((string)(__result));
                    }
                }
            }

            public string PreviousNames
            {
                get
                {
                    if ((object)(this._AltatecOpts.Filters.GetFilter) == null) {
                        return this.__PreviousNames;
                    }
                    else {
                        return ((string)(this._AltatecOpts.Filters.GetFilter(this, "PreviousNames", this.__PreviousNames)));
                    }
                }
                set
                {
                    object __result = this.SetFilter(value, "PreviousNames");
                    if (__result != null) {
                        this.__PreviousNames = ((string)(__result));
                    }
                }
            }

            public string FamilyName
            {
                get
                {
                    if ((object)(this._AltatecOpts.Filters.GetFilter) == null) {
                        return this.__FamilyName;
                    }
                    else {
                        return ((string)(this._AltatecOpts.Filters.GetFilter(this, "FamilyName", this.__FamilyName)));
                    }
                }
                set
                {
                    object __result = this.SetFilter(value, "FamilyName");
                    if (__result != null) {
                        this.__FamilyName = ((string)(__result));
                    }
                }
            }

            public string CallingName
            {
                get
                {
                    if ((object)(this._AltatecOpts.Filters.GetFilter) == null) {
                        return this.__CallingName;
                    }
                    else {
                        return ((string)(this._AltatecOpts.Filters.GetFilter(this, "CallingName", this.__CallingName)));
                    }
                }
                set
                {
                    object __result = this.SetFilter(value, "CallingName");
                    if (__result != null) {
                        this.__CallingName = ((string)(__result));
                    }
                }
            }

            public string FirstNames
            {
                get
                {
                    if ((object)(this._AltatecOpts.Filters.GetFilter) == null) {
                        return this.__FirstNames;
                    }
                    else {
                        return ((string)(this._AltatecOpts.Filters.GetFilter(this, "FirstNames", this.__FirstNames)));
                    }
                }
                set
                {
                    object __result = this.SetFilter(value, "FirstNames");
                    if (__result != null) {
                        this.__FirstNames = ((string)(__result));
                    }
                }
            }

            public string Title
            {
                get
                {
                    if ((object)(this._AltatecOpts.Filters.GetFilter) == null) {
                        return this.__Title;
                    }
                    else {
                        return ((string)(this._AltatecOpts.Filters.GetFilter(this, "Title", this.__Title)));
                    }
                }
                set
                {
                    object __result = this.SetFilter(value, "Title");
                    if (__result != null) {
                        this.__Title = ((string)(__result));
                    }
                }
            }

            public string NhsNumber
            {
                get
                {
                    if ((object)(this._AltatecOpts.Filters.GetFilter) == null) {
                        return this.__NhsNumber;
                    }
                    else {
                        return ((string)(this._AltatecOpts.Filters.GetFilter(this, "NhsNumber", this.__NhsNumber)));
                    }
                }
                set
                {
                    object __result = this.SetFilter(value, "NhsNumber");
                    if (__result != null) {
                        this.__NhsNumber = ((string)(__result));
                    }
                }
            }

            [System.Xml.Serialization.XmlElementAttribute("Address", Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
            public AddressType Address
            {
                get
                {
                    // set default
                    if (this._AltatecOpts.DefaultCreate) {
                        if ((object)(this.__Address) == null) {
                            this.__Address = new AddressType(this);
                        }
                    }
                    return this.__Address;
                }
                set
                {
                    this.__Address = value;
                    if ((object)(this.__Address) != null) {
                        this.__Address._DeserializeFixParents(this);
                    }
                }
            }

            public string HomeTelephone
            {
                get
                {
                    if ((object)(this._AltatecOpts.Filters.GetFilter) == null) {
                        return this.__HomeTelephone;
                    }
                    else {
                        return ((string)(this._AltatecOpts.Filters.GetFilter(this, "HomeTelephone", this.__HomeTelephone)));
                    }
                }
                set
                {
                    object __result = this.SetFilter(value, "HomeTelephone");
                    if (__result != null) {
                        this.__HomeTelephone = ((string)(__result));
                    }
                }
            }

            [System.Xml.Serialization.XmlElementAttribute("RegisteredGpID", Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
            public IdentType RegisteredGpID
            {
                get
                {
                    // set default
                    if (this._AltatecOpts.DefaultCreate) {
                        if ((object)(this.__RegisteredGpID) == null) {
                            this.__RegisteredGpID = new IdentType(this);
                        }
                    }
                    return this.__RegisteredGpID;
                }
                set
                {
                    this.__RegisteredGpID = value;
                    if ((object)(this.__RegisteredGpID) != null) {
                        this.__RegisteredGpID._DeserializeFixParents(this);
                    }
                }
            }

            [System.Xml.Serialization.XmlElementAttribute("UsualGpID", Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
            public IdentType UsualGpID
            {
                get
                {
                    // set default
                    if (this._AltatecOpts.DefaultCreate) {
                        if ((object)(this.__UsualGpID) == null) {
                            this.__UsualGpID = new IdentType(this);
                        }
                    }
                    return this.__UsualGpID;
                }
                set
                {
                    this.__UsualGpID = value;
                    if ((object)(this.__UsualGpID) != null) {
                        this.__UsualGpID._DeserializeFixParents(this);
                    }
                }
            }

            [System.Xml.Serialization.XmlElementAttribute("TradingHaID", Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
            public IdentType TradingHaID
            {
                get
                {
                    // set default
                    if (this._AltatecOpts.DefaultCreate) {
                        if ((object)(this.__TradingHaID) == null) {
                            this.__TradingHaID = new IdentType(this);
                        }
                    }
                    return this.__TradingHaID;
                }
                set
                {
                    this.__TradingHaID = value;
                    if ((object)(this.__TradingHaID) != null) {
                        this.__TradingHaID._DeserializeFixParents(this);
                    }
                }
            }

            [System.Xml.Serialization.XmlElementAttribute(DataType = "integer", Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
            public string WalkingQuarters
            {
                get
                {
                    if ((object)(this._AltatecOpts.Filters.GetFilter) == null) {
                        return this.__WalkingQuarters;
                    }
                    else {
                        return ((string)(this._AltatecOpts.Filters.GetFilter(this, "WalkingQuarters", this.__WalkingQuarters)));
                    }
                }
                set
                {
                    object __result = this.SetFilter(value, "WalkingQuarters");
                    if (__result != null) {
                        this.__WalkingQuarters = ((string)(__result));
                    }
                }
            }

            public string Dispensing
            {
                get
                {
                    if ((object)(this._AltatecOpts.Filters.GetFilter) == null) {
                        return this.__Dispensing;
                    }
                    else {
                        return ((string)(this._AltatecOpts.Filters.GetFilter(this, "Dispensing", this.__Dispensing)));
                    }
                }
                set
                {
                    object __result = this.SetFilter(value, "Dispensing");
                    if (__result != null) {
                        this.__Dispensing = ((string)(__result));
                    }
                }
            }

            [System.Xml.Serialization.XmlElementAttribute(DataType = "integer", Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
            public string RuralMileage
            {
                get
                {
                    if ((object)(this._AltatecOpts.Filters.GetFilter) == null) {
                        return this.__RuralMileage;
                    }
                    else {
                        return ((string)(this._AltatecOpts.Filters.GetFilter(this, "RuralMileage", this.__RuralMileage)));
                    }
                }
                set
                {
                    object __result = this.SetFilter(value, "RuralMileage");
                    if (__result != null) {
                        this.__RuralMileage = ((string)(__result));
                    }
                }
            }

            [System.Xml.Serialization.XmlElementAttribute(DataType = "integer", Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
            public string DifficultQuarters
            {
                get
                {
                    if ((object)(this._AltatecOpts.Filters.GetFilter) == null) {
                        return this.__DifficultQuarters;
                    }
                    else {
                        return ((string)(this._AltatecOpts.Filters.GetFilter(this, "DifficultQuarters", this.__DifficultQuarters)));
                    }
                }
                set
                {
                    object __result = this.SetFilter(value, "DifficultQuarters");
                    if (__result != null) {
                        this.__DifficultQuarters = ((string)(__result));
                    }
                }
            }

            public string ResidentialInstitute
            {
                get
                {
                    if ((object)(this._AltatecOpts.Filters.GetFilter) == null) {
                        return this.__ResidentialInstitute;
                    }
                    else {
                        return ((string)(this._AltatecOpts.Filters.GetFilter(this, "ResidentialInstitute", this.__ResidentialInstitute)));
                    }
                }
                set
                {
                    object __result = this.SetFilter(value, "ResidentialInstitute");
                    if (__result != null) {
                        this.__ResidentialInstitute = ((string)(__result));
                    }
                }
            }

            public string BlockedSpecial
            {
                get
                {
                    if ((object)(this._AltatecOpts.Filters.GetFilter) == null) {
                        return this.__BlockedSpecial;
                    }
                    else {
                        return ((string)(this._AltatecOpts.Filters.GetFilter(this, "BlockedSpecial", this.__BlockedSpecial)));
                    }
                }
                set
                {
                    object __result = this.SetFilter(value, "BlockedSpecial");
                    if (__result != null) {
                        this.__BlockedSpecial = ((string)(__result));
                    }
                }
            }

            public string RecordsAt
            {
                get
                {
                    if ((object)(this._AltatecOpts.Filters.GetFilter) == null) {
                        return this.__RecordsAt;
                    }
                    else {
                        return ((string)(this._AltatecOpts.Filters.GetFilter(this, "RecordsAt", this.__RecordsAt)));
                    }
                }
                set
                {
                    object __result = this.SetFilter(value, "RecordsAt");
                    if (__result != null) {
                        this.__RecordsAt = ((string)(__result));
                    }
                }
            }

            public string HospitalNumbers
            {
                get
                {
                    if ((object)(this._AltatecOpts.Filters.GetFilter) == null) {
                        return this.__HospitalNumbers;
                    }
                    else {
                        return ((string)(this._AltatecOpts.Filters.GetFilter(this, "HospitalNumbers", this.__HospitalNumbers)));
                    }
                }
                set
                {
                    object __result = this.SetFilter(value, "HospitalNumbers");
                    if (__result != null) {
                        this.__HospitalNumbers = ((string)(__result));
                    }
                }
            }

            public string DeductedDate
            {
                get
                {
                    if ((object)(this._AltatecOpts.Filters.GetFilter) == null) {
                        return this.__DeductedDate;
                    }
                    else {
                        return ((string)(this._AltatecOpts.Filters.GetFilter(this, "DeductedDate", this.__DeductedDate)));
                    }
                }
                set
                {
                    object __result = this.SetFilter(value, "DeductedDate");
                    if (__result != null) {
                        this.__DeductedDate = ((string)(__result));
                    }
                }
            }

            public string DateOfDeath
            {
                get
                {
                    if ((object)(this._AltatecOpts.Filters.GetFilter) == null) {
                        return this.__DateOfDeath;
                    }
                    else {
                        return ((string)(this._AltatecOpts.Filters.GetFilter(this, "DateOfDeath", this.__DateOfDeath)));
                    }
                }
                set
                {
                    object __result = this.SetFilter(value, "DateOfDeath");
                    if (__result != null) {
                        this.__DateOfDeath = ((string)(__result));
                    }
                }
            }

            public RegistrationTypeDead Dead
            {
                get
                {
                    if ((object)(this._AltatecOpts.Filters.GetFilter) == null) {
                        return this.__Dead;
                    }
                    else {
                        return ((RegistrationTypeDead)(this._AltatecOpts.Filters.GetFilter(this, "Dead", this.__Dead)));
                    }
                }
                set
                {
                    object __result = this.SetFilter(value, "Dead");
                    if (__result != null) {
                        this.__Dead = ((RegistrationTypeDead)(__result));
                    }
                    this.DeadSpecified = ((__result) != null);
                }
            }

            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool DeadSpecified
            {
                get
                {
                    return ((bool)(this.__DeadSpecified));
                }
                set
                {
                    this.__DeadSpecified = value;
                }
            }

            public string DateAdded
            {
                get
                {
                    if ((object)(this._AltatecOpts.Filters.GetFilter) == null) {
                        return this.__DateAdded;
                    }
                    else {
                        return ((string)(this._AltatecOpts.Filters.GetFilter(this, "DateAdded", this.__DateAdded)));
                    }
                }
                set
                {
                    object __result = this.SetFilter(value, "DateAdded");
                    if (__result != null) {
                        this.__DateAdded = ((string)(__result));
                    }
                }
            }

            public string OldNhsNumber
            {
                get
                {
                    if ((object)(this._AltatecOpts.Filters.GetFilter) == null) {
                        return this.__OldNhsNumber;
                    }
                    else {
                        return ((string)(this._AltatecOpts.Filters.GetFilter(this, "OldNhsNumber", this.__OldNhsNumber)));
                    }
                }
                set
                {
                    object __result = this.SetFilter(value, "OldNhsNumber");
                    if (__result != null) {
                        this.__OldNhsNumber = ((string)(__result));
                    }
                }
            }

            public string WorkTelephone
            {
                get
                {
                    if ((object)(this._AltatecOpts.Filters.GetFilter) == null) {
                        return this.__WorkTelephone;
                    }
                    else {
                        return ((string)(this._AltatecOpts.Filters.GetFilter(this, "WorkTelephone", this.__WorkTelephone)));
                    }
                }
                set
                {
                    object __result = this.SetFilter(value, "WorkTelephone");
                    if (__result != null) {
                        this.__WorkTelephone = ((string)(__result));
                    }
                }
            }

            public string Mobile
            {
                get
                {
                    if ((object)(this._AltatecOpts.Filters.GetFilter) == null) {
                        return this.__Mobile;
                    }
                    else {
                        return ((string)(this._AltatecOpts.Filters.GetFilter(this, "Mobile", this.__Mobile)));
                    }
                }
                set
                {
                    object __result = this.SetFilter(value, "Mobile");
                    if (__result != null) {
                        this.__Mobile = ((string)(__result));
                    }
                }
            }

            public string Email
            {
                get
                {
                    if ((object)(this._AltatecOpts.Filters.GetFilter) == null) {
                        return this.__Email;
                    }
                    else {
                        return ((string)(this._AltatecOpts.Filters.GetFilter(this, "Email", this.__Email)));
                    }
                }
                set
                {
                    object __result = this.SetFilter(value, "Email");
                    if (__result != null) {
                        this.__Email = ((string)(__result));
                    }
                }
            }

            [System.Xml.Serialization.XmlElementAttribute("HomeAddress", Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
            public AddressType HomeAddress
            {
                get
                {
                    // set default
                    if (this._AltatecOpts.DefaultCreate) {
                        if ((object)(this.__HomeAddress) == null) {
                            this.__HomeAddress = new AddressType(this);
                        }
                    }
                    return this.__HomeAddress;
                }
                set
                {
                    this.__HomeAddress = value;
                    if ((object)(this.__HomeAddress) != null) {
                        this.__HomeAddress._DeserializeFixParents(this);
                    }
                }
            }

            public string HomeGP
            {
                get
                {
                    if ((object)(this._AltatecOpts.Filters.GetFilter) == null) {
                        return this.__HomeGP;
                    }
                    else {
                        return ((string)(this._AltatecOpts.Filters.GetFilter(this, "HomeGP", this.__HomeGP)));
                    }
                }
                set
                {
                    object __result = this.SetFilter(value, "HomeGP");
                    if (__result != null) {
                        this.__HomeGP = ((string)(__result));
                    }
                }
            }

            public string HomeGPCode
            {
                get
                {
                    if ((object)(this._AltatecOpts.Filters.GetFilter) == null) {
                        return this.__HomeGPCode;
                    }
                    else {
                        return ((string)(this._AltatecOpts.Filters.GetFilter(this, "HomeGPCode", this.__HomeGPCode)));
                    }
                }
                set
                {
                    object __result = this.SetFilter(value, "HomeGPCode");
                    if (__result != null) {
                        this.__HomeGPCode = ((string)(__result));
                    }
                }
            }

            public string CHINumber
            {
                get
                {
                    if ((object)(this._AltatecOpts.Filters.GetFilter) == null) {
                        return this.__CHINumber;
                    }
                    else {
                        return ((string)(this._AltatecOpts.Filters.GetFilter(this, "CHINumber", this.__CHINumber)));
                    }
                }
                set
                {
                    object __result = this.SetFilter(value, "CHINumber");
                    if (__result != null) {
                        this.__CHINumber = ((string)(__result));
                    }
                }
            }

            public string FootpathMiles
            {
                get
                {
                    if ((object)(this._AltatecOpts.Filters.GetFilter) == null) {
                        return this.__FootpathMiles;
                    }
                    else {
                        return ((string)(this._AltatecOpts.Filters.GetFilter(this, "FootpathMiles", this.__FootpathMiles)));
                    }
                }
                set
                {
                    object __result = this.SetFilter(value, "FootpathMiles");
                    if (__result != null) {
                        this.__FootpathMiles = ((string)(__result));
                    }
                }
            }

            public string WaterMiles
            {
                get
                {
                    if ((object)(this._AltatecOpts.Filters.GetFilter) == null) {
                        return this.__WaterMiles;
                    }
                    else {
                        return ((string)(this._AltatecOpts.Filters.GetFilter(this, "WaterMiles", this.__WaterMiles)));
                    }
                }
                set
                {
                    object __result = this.SetFilter(value, "WaterMiles");
                    if (__result != null) {
                        this.__WaterMiles = ((string)(__result));
                    }
                }
            }

            public string ServiceType
            {
                get
                {
                    if ((object)(this._AltatecOpts.Filters.GetFilter) == null) {
                        return this.__ServiceType;
                    }
                    else {
                        return ((string)(this._AltatecOpts.Filters.GetFilter(this, "ServiceType", this.__ServiceType)));
                    }
                }
                set
                {
                    object __result = this.SetFilter(value, "ServiceType");
                    if (__result != null) {
                        this.__ServiceType = ((string)(__result));
                    }
                }
            }

            public string ServiceNumber
            {
                get
                {
                    if ((object)(this._AltatecOpts.Filters.GetFilter) == null) {
                        return this.__ServiceNumber;
                    }
                    else {
                        return ((string)(this._AltatecOpts.Filters.GetFilter(this, "ServiceNumber", this.__ServiceNumber)));
                    }
                }
                set
                {
                    object __result = this.SetFilter(value, "ServiceNumber");
                    if (__result != null) {
                        this.__ServiceNumber = ((string)(__result));
                    }
                }
            }

            [System.Xml.Serialization.XmlArrayAttribute("CustomRegistrationFields")]
            [System.Xml.Serialization.XmlArrayItemAttribute("CustomRegistrationEntry", IsNullable = false)]
            public RegistrationTypeCustomRegistrationEntry[] _CustomRegistrationFields
            {
                get
                {
                    return (RegistrationTypeCustomRegistrationEntryCollection.ToArray(this.__CustomRegistrationFields));
                }
                set
                {
                    this.__CustomRegistrationFields = RegistrationTypeCustomRegistrationEntryCollection.FromArray(value);
                    if ((object)(this.__CustomRegistrationFields) != null) {
                        this.__CustomRegistrationFields._DeserializeFixParents(this);
                    }
                }
            }

            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public RegistrationTypeCustomRegistrationEntryCollection CustomRegistrationFields
            {
                get
                {
                    // set default
                    if ((object)(this.__CustomRegistrationFields) == null) {
                        this.__CustomRegistrationFields = new RegistrationTypeCustomRegistrationEntryCollection(this);
                    }

                    return this.__CustomRegistrationFields;
                }
                set
                {
                    this.__CustomRegistrationFields = value;
                    if ((object)(this.__CustomRegistrationFields) != null) {
                        this.__CustomRegistrationFields._DeserializeFixParents(this);
                    }
                }
            }

            public string GRONumber
            {
                get
                {
                    if ((object)(this._AltatecOpts.Filters.GetFilter) == null) {
                        return this.__GRONumber;
                    }
                    else {
                        return ((string)(this._AltatecOpts.Filters.GetFilter(this, "GRONumber", this.__GRONumber)));
                    }
                }
                set
                {
                    object __result = this.SetFilter(value, "GRONumber");
                    if (__result != null) {
                        this.__GRONumber = ((string)(__result));
                    }
                }
            }

            public string UPCINumber
            {
                get
                {
                    if ((object)(this._AltatecOpts.Filters.GetFilter) == null) {
                        return this.__UPCINumber;
                    }
                    else {
                        return ((string)(this._AltatecOpts.Filters.GetFilter(this, "UPCINumber", this.__UPCINumber)));
                    }
                }
                set
                {
                    object __result = this.SetFilter(value, "UPCINumber");
                    if (__result != null) {
                        this.__UPCINumber = ((string)(__result));
                    }
                }
            }

            public string MaritalStatus
            {
                get
                {
                    if ((object)(this._AltatecOpts.Filters.GetFilter) == null) {
                        return this.__MaritalStatus;
                    }
                    else {
                        return ((string)(this._AltatecOpts.Filters.GetFilter(this, "MaritalStatus", this.__MaritalStatus)));
                    }
                }
                set
                {
                    object __result = this.SetFilter(value, "MaritalStatus");
                    if (__result != null) {
                        this.__MaritalStatus = ((string)(__result));
                    }
                }
            }

            public string MedicationReviewDate
            {
                get
                {
                    if ((object)(this._AltatecOpts.Filters.GetFilter) == null) {
                        return this.__MedicationReviewDate;
                    }
                    else {
                        return ((string)(this._AltatecOpts.Filters.GetFilter(this, "MedicationReviewDate", this.__MedicationReviewDate)));
                    }
                }
                set
                {
                    object __result = this.SetFilter(value, "MedicationReviewDate");
                    if (__result != null) {
                        this.__MedicationReviewDate = ((string)(__result));
                    }
                }
            }

            public string ExemptionExpiry
            {
                get
                {
                    if ((object)(this._AltatecOpts.Filters.GetFilter) == null) {
                        return this.__ExemptionExpiry;
                    }
                    else {
                        return ((string)(this._AltatecOpts.Filters.GetFilter(this, "ExemptionExpiry", this.__ExemptionExpiry)));
                    }
                }
                set
                {
                    object __result = this.SetFilter(value, "ExemptionExpiry");
                    if (__result != null) {
                        this.__ExemptionExpiry = ((string)(__result));
                    }
                }
            }

            public string ScreenMessage
            {
                get
                {
                    if ((object)(this._AltatecOpts.Filters.GetFilter) == null) {
                        return this.__ScreenMessage;
                    }
                    else {
                        return ((string)(this._AltatecOpts.Filters.GetFilter(this, "ScreenMessage", this.__ScreenMessage)));
                    }
                }
                set
                {
                    object __result = this.SetFilter(value, "ScreenMessage");
                    if (__result != null) {
                        this.__ScreenMessage = ((string)(__result));
                    }
                }
            }

            public string ReminderSent
            {
                get
                {
                    if ((object)(this._AltatecOpts.Filters.GetFilter) == null) {
                        return this.__ReminderSent;
                    }
                    else {
                        return ((string)(this._AltatecOpts.Filters.GetFilter(this, "ReminderSent", this.__ReminderSent)));
                    }
                }
                set
                {
                    object __result = this.SetFilter(value, "ReminderSent");
                    if (__result != null) {
                        this.__ReminderSent = ((string)(__result));
                    }
                }
            }

            public string EthnicCode
            {
                get
                {
                    if ((object)(this._AltatecOpts.Filters.GetFilter) == null) {
                        return this.__EthnicCode;
                    }
                    else {
                        return ((string)(this._AltatecOpts.Filters.GetFilter(this, "EthnicCode", this.__EthnicCode)));
                    }
                }
                set
                {
                    object __result = this.SetFilter(value, "EthnicCode");
                    if (__result != null) {
                        this.__EthnicCode = ((string)(__result));
                    }
                }
            }

            public string PrisonNumber
            {
                get
                {
                    if ((object)(this._AltatecOpts.Filters.GetFilter) == null) {
                        return this.__PrisonNumber;
                    }
                    else {
                        return ((string)(this._AltatecOpts.Filters.GetFilter(this, "PrisonNumber", this.__PrisonNumber)));
                    }
                }
                set
                {
                    object __result = this.SetFilter(value, "PrisonNumber");
                    if (__result != null) {
                        this.__PrisonNumber = ((string)(__result));
                    }
                }
            }

            public string PreviousPrisonNumbers
            {
                get
                {
                    if ((object)(this._AltatecOpts.Filters.GetFilter) == null) {
                        return this.__PreviousPrisonNumbers;
                    }
                    else {
                        return ((string)(this._AltatecOpts.Filters.GetFilter(this, "PreviousPrisonNumbers", this.__PreviousPrisonNumbers)));
                    }
                }
                set
                {
                    object __result = this.SetFilter(value, "PreviousPrisonNumbers");
                    if (__result != null) {
                        this.__PreviousPrisonNumbers = ((string)(__result));
                    }
                }
            }

            [System.Xml.Serialization.XmlElementAttribute("PrisonDoctorGP", Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
            public IdentType PrisonDoctorGP
            {
                get
                {
                    // set default
                    if (this._AltatecOpts.DefaultCreate) {
                        if ((object)(this.__PrisonDoctorGP) == null) {
                            this.__PrisonDoctorGP = new IdentType(this);
                        }
                    }
                    return this.__PrisonDoctorGP;
                }
                set
                {
                    this.__PrisonDoctorGP = value;
                    if ((object)(this.__PrisonDoctorGP) != null) {
                        this.__PrisonDoctorGP._DeserializeFixParents(this);
                    }
                }
            }

            public string SocialSecurityNumber
            {
                get
                {
                    if ((object)(this._AltatecOpts.Filters.GetFilter) == null) {
                        return this.__SocialSecurityNumber;
                    }
                    else {
                        return ((string)(this._AltatecOpts.Filters.GetFilter(this, "SocialSecurityNumber", this.__SocialSecurityNumber)));
                    }
                }
                set
                {
                    object __result = this.SetFilter(value, "SocialSecurityNumber");
                    if (__result != null) {
                        this.__SocialSecurityNumber = ((string)(__result));
                    }
                }
            }

            /// <summary>
            /// Gets the XML representation of the object.
            /// </summary>
            public override string Xml
            {
                get
                {
                    return Altatec.MessageFramework.Xml.EmfXMLSerializer.ToXml(this, this.GetType());
                }
            }

            /// <summary>
            /// Deserializes the XML.
            /// </summary>
            /// <param name="Xml">XML to deserialize</param>
            /// <returns>internal representation</returns>
            public static RegistrationType FromXml(string Xml)
            {
                RegistrationType __o = ((RegistrationType)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(RegistrationType))));
                __o._DeserializeFixParents(null);
                return __o;
            }

            /// <summary>
            /// Deserializes the XML.  Allows set of options to be enumerated
            /// </summary>
            /// <param name="Xml">XML to deserialize</param>
            /// <param name="xmlOptions">option for object initialization and QrySel</param>
            /// <returns>internal representation</returns>
            public static RegistrationType FromXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions)
            {
                RegistrationType __o = ((RegistrationType)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(RegistrationType))));
                __o._AltatecOpts = xmlOptions;
                __o._DeserializeFixParents(null);
                return __o;
            }

            /// <summary>
            /// Deserializes the XML.  Allows set of options to be enumerated
            /// </summary>
            /// <param name="Xml">old style CXML to deserialize</param>
            /// <param name="xmlOptions">option for object initialization and QrySel</param>
            /// <returns>internal representation</returns>
            public static RegistrationType FromLegacyXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions)
            {
                RegistrationType __o = new RegistrationType(xmlOptions);
                Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, __o);
                return __o;
            }

            /// <summary>
            /// Deserializes the XML.
            /// </summary>
            /// <param name="Xml">old style CXML to deserialize</param>
            /// <returns>internal representation</returns>
            public static RegistrationType FromLegacyXml(string Xml)
            {
                RegistrationType __o = new RegistrationType(true, false);
                Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, __o);
                return __o;
            }

            public override void InitAttrs()
            {
                base.InitAttrs();
            }

            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public string DeadStringRep
            {
                get
                {
                    string __stringRepVarName;
                    __stringRepVarName = Altatec.MessageFramework.Xml.EmfEnum.XMLString(this.Dead);
                    return __stringRepVarName;
                }
                set
                {
                    string __stringRepVarName;
                    __stringRepVarName = value; this.Dead = ((RegistrationTypeDead)(Altatec.MessageFramework.Xml.EmfEnum.Parse(typeof(RegistrationTypeDead), __stringRepVarName)));
                }
            }

            public override void ClearAttributes()
            {
                base.ClearAttributes();
                this.DeadSpecified = false;
            }

            /// <summary>
            /// class constructor
            /// </summary>
            public RegistrationType(Altatec.MessageFramework.Xml.IEmfXML parentObj) :
                    base(parentObj)
            {
                this.ClearAttributes();
                this.InitAttrs();
            }

            /// <summary>
            /// class constructor
            /// </summary>
            public RegistrationType(Altatec.MessageFramework.Xml.EmfXmlOptions opts) :
                    base(opts)
            {
                this.ClearAttributes();
                this.InitAttrs();
            }

            /// <summary>
            /// class constructor
            /// </summary>
            public RegistrationType() :
                    base((Altatec.MessageFramework.Xml.IEmfXML)null)
            {
                this.ClearAttributes();
                this.InitAttrs();
            }

            public RegistrationType(bool DefaultCreate, bool DefaultAttributes) :
                    base((Altatec.MessageFramework.Xml.IEmfXML)null)
            {
                this._AltatecOpts.DefaultCreate = DefaultCreate;
                this._AltatecOpts.DefaultAttributes = DefaultAttributes;

                this.ClearAttributes();
                this.InitAttrs();
            }

            /// <summary>
            /// populates parent information
            /// <param name="parentObj">parent object</param>
            /// </summary>
            public override void _DeserializeFixParents(Altatec.MessageFramework.Xml.IEmfXML parentObj)
            {
                base._DeserializeFixParents(parentObj);
                if ((object)(this.__TradingHaID) != null) {
                    this.__TradingHaID._DeserializeFixParents(this);
                }
                if ((object)(this.__RegisteredGpID) != null) {
                    this.__RegisteredGpID._DeserializeFixParents(this);
                }
                if ((object)(this.__Address) != null) {
                    this.__Address._DeserializeFixParents(this);
                }
                if ((object)(this.__UsualGpID) != null) {
                    this.__UsualGpID._DeserializeFixParents(this);
                }
                if ((object)(this.__PrisonDoctorGP) != null) {
                    this.__PrisonDoctorGP._DeserializeFixParents(this);
                }
                if ((object)(this.__CustomRegistrationFields) != null) {
                    this.__CustomRegistrationFields._DeserializeFixParents(this);
                }
                if ((object)(this.__HomeAddress) != null) {
                    this.__HomeAddress._DeserializeFixParents(this);
                }
                if ((object)(this._AltatecOpts.Filters.SetFilter) != null) {
                    if (this.DeadSpecified) {
                        this.Dead = this.__Dead;
                    }
                    this.WorkTelephone = this.__WorkTelephone;
                    this.DeductedDate = this.__DeductedDate;
                    this.NhsNumber = this.__NhsNumber;
                    this.HomeGP = this.__HomeGP;
                    this.DateOfDeath = this.__DateOfDeath;
                    this.Title = this.__Title;
                    this.PrisonNumber = this.__PrisonNumber;
                    this.BlockedSpecial = this.__BlockedSpecial;
                    this.Dispensing = this.__Dispensing;
                    this.DifficultQuarters = this.__DifficultQuarters;
                    this.ServiceType = this.__ServiceType;
                    this.DateAdded = this.__DateAdded;
                    this.HomeTelephone = this.__HomeTelephone;
                    this.ExemptionExpiry = this.__ExemptionExpiry;
                    this.OldNhsNumber = this.__OldNhsNumber;
                    this.DateOfBirth = this.__DateOfBirth;
                    this.Sex = this.__Sex;
                    this.CallingName = this.__CallingName;
                    this.FamilyName = this.__FamilyName;
                    this.ReminderSent = this.__ReminderSent;
                    this.ScreenMessage = this.__ScreenMessage;
                    this.MaritalStatus = this.__MaritalStatus;
                    this.GRONumber = this.__GRONumber;
                    this.Email = this.__Email;
                    this.Mobile = this.__Mobile;
                    this.PreviousPrisonNumbers = this.__PreviousPrisonNumbers;
                    this.HospitalNumbers = this.__HospitalNumbers;
                    this.WalkingQuarters = this.__WalkingQuarters;
                    this.WaterMiles = this.__WaterMiles;
                    this.EthnicCode = this.__EthnicCode;
                    this.PreviousNames = this.__PreviousNames;
                    this.FirstNames = this.__FirstNames;
                    this.FootpathMiles = this.__FootpathMiles;
                    this.RuralMileage = this.__RuralMileage;
                    this.ResidentialInstitute = this.__ResidentialInstitute;
                    this.MedicationReviewDate = this.__MedicationReviewDate;
                    this.ServiceNumber = this.__ServiceNumber;
                    this.UPCINumber = this.__UPCINumber;
                    this.HomeGPCode = this.__HomeGPCode;
                    this.RecordsAt = this.__RecordsAt;
                    this.SocialSecurityNumber = this.__SocialSecurityNumber;
                    this.CHINumber = this.__CHINumber;
                }
            }

            public bool Email_IsDefined
            {
                get
                {
                    return ((this.__Email != null));
                }
            }

            public bool Title_IsDefined
            {
                get
                {
                    return ((this.__Title != null));
                }
            }

            public bool ExemptionExpiry_IsDefined
            {
                get
                {
                    return ((this.__ExemptionExpiry != null));
                }
            }

            public bool PrisonDoctorGP_IsDefined
            {
                get
                {
                    if (this.__PrisonDoctorGP == null) {
                        return false;
                    }
                    return ((this.__PrisonDoctorGP == null)
                                || this.__PrisonDoctorGP._IsDefined());
                }
            }

            public bool MedicationReviewDate_IsDefined
            {
                get
                {
                    return ((this.__MedicationReviewDate != null));
                }
            }

            public bool GRONumber_IsDefined
            {
                get
                {
                    return ((this.__GRONumber != null));
                }
            }

            public bool RegisteredGpID_IsDefined
            {
                get
                {
                    if (this.__RegisteredGpID == null) {
                        return false;
                    }
                    return ((this.__RegisteredGpID == null)
                                || this.__RegisteredGpID._IsDefined());
                }
            }

            public bool BlockedSpecial_IsDefined
            {
                get
                {
                    return ((this.__BlockedSpecial != null));
                }
            }

            public bool Address_IsDefined
            {
                get
                {
                    if (this.__Address == null) {
                        return false;
                    }
                    return ((this.__Address == null)
                                || this.__Address._IsDefined());
                }
            }

            public bool DateOfBirth_IsDefined
            {
                get
                {
                    return ((this.__DateOfBirth != null));
                }
            }

            public bool WalkingQuarters_IsDefined
            {
                get
                {
                    return ((this.__WalkingQuarters != null));
                }
            }

            public bool ResidentialInstitute_IsDefined
            {
                get
                {
                    return ((this.__ResidentialInstitute != null));
                }
            }

            public bool PreviousNames_IsDefined
            {
                get
                {
                    return ((this.__PreviousNames != null));
                }
            }

            public bool DateOfDeath_IsDefined
            {
                get
                {
                    return ((this.__DateOfDeath != null));
                }
            }

            public bool CHINumber_IsDefined
            {
                get
                {
                    return ((this.__CHINumber != null));
                }
            }

            public bool NhsNumber_IsDefined
            {
                get
                {
                    return ((this.__NhsNumber != null));
                }
            }

            public bool Dispensing_IsDefined
            {
                get
                {
                    return ((this.__Dispensing != null));
                }
            }

            public bool CustomRegistrationFields_IsDefined
            {
                get
                {
                    if (this.__CustomRegistrationFields == null) {
                        return false;
                    }
                    return ((this.__CustomRegistrationFields == null)
                                || this.__CustomRegistrationFields._IsDefined());
                }
            }

            public bool WaterMiles_IsDefined
            {
                get
                {
                    return ((this.__WaterMiles != null));
                }
            }

            public bool UPCINumber_IsDefined
            {
                get
                {
                    return ((this.__UPCINumber != null));
                }
            }

            public bool WorkTelephone_IsDefined
            {
                get
                {
                    return ((this.__WorkTelephone != null));
                }
            }

            public bool Mobile_IsDefined
            {
                get
                {
                    return ((this.__Mobile != null));
                }
            }

            public bool OldNhsNumber_IsDefined
            {
                get
                {
                    return ((this.__OldNhsNumber != null));
                }
            }

            public bool HomeGPCode_IsDefined
            {
                get
                {
                    return ((this.__HomeGPCode != null));
                }
            }

            public bool FirstNames_IsDefined
            {
                get
                {
                    return ((this.__FirstNames != null));
                }
            }

            public bool HomeAddress_IsDefined
            {
                get
                {
                    if (this.__HomeAddress == null) {
                        return false;
                    }
                    return ((this.__HomeAddress == null)
                                || this.__HomeAddress._IsDefined());
                }
            }

            public bool RuralMileage_IsDefined
            {
                get
                {
                    return ((this.__RuralMileage != null));
                }
            }

            public bool DeductedDate_IsDefined
            {
                get
                {
                    return ((this.__DeductedDate != null));
                }
            }

            public bool SocialSecurityNumber_IsDefined
            {
                get
                {
                    return ((this.__SocialSecurityNumber != null));
                }
            }

            public bool EthnicCode_IsDefined
            {
                get
                {
                    return ((this.__EthnicCode != null));
                }
            }

            public bool ReminderSent_IsDefined
            {
                get
                {
                    return ((this.__ReminderSent != null));
                }
            }

            public bool RecordsAt_IsDefined
            {
                get
                {
                    return ((this.__RecordsAt != null));
                }
            }

            public bool MaritalStatus_IsDefined
            {
                get
                {
                    return ((this.__MaritalStatus != null));
                }
            }

            public bool FootpathMiles_IsDefined
            {
                get
                {
                    return ((this.__FootpathMiles != null));
                }
            }

            public bool ServiceType_IsDefined
            {
                get
                {
                    return ((this.__ServiceType != null));
                }
            }

            public bool DateAdded_IsDefined
            {
                get
                {
                    return ((this.__DateAdded != null));
                }
            }

            public bool HospitalNumbers_IsDefined
            {
                get
                {
                    return ((this.__HospitalNumbers != null));
                }
            }

            public bool FamilyName_IsDefined
            {
                get
                {
                    return ((this.__FamilyName != null));
                }
            }

            public bool Sex_IsDefined
            {
                get
                {
                    return ((this.__Sex != null));
                }
            }

            public bool PrisonNumber_IsDefined
            {
                get
                {
                    return ((this.__PrisonNumber != null));
                }
            }

            public bool UsualGpID_IsDefined
            {
                get
                {
                    if (this.__UsualGpID == null) {
                        return false;
                    }
                    return ((this.__UsualGpID == null)
                                || this.__UsualGpID._IsDefined());
                }
            }

            public bool ScreenMessage_IsDefined
            {
                get
                {
                    return ((this.__ScreenMessage != null));
                }
            }

            public bool HomeTelephone_IsDefined
            {
                get
                {
                    return ((this.__HomeTelephone != null));
                }
            }

            public bool HomeGP_IsDefined
            {
                get
                {
                    return ((this.__HomeGP != null));
                }
            }

            public bool ServiceNumber_IsDefined
            {
                get
                {
                    return ((this.__ServiceNumber != null));
                }
            }

            public bool DifficultQuarters_IsDefined
            {
                get
                {
                    return ((this.__DifficultQuarters != null));
                }
            }

            public bool PreviousPrisonNumbers_IsDefined
            {
                get
                {
                    return ((this.__PreviousPrisonNumbers != null));
                }
            }

            public bool TradingHaID_IsDefined
            {
                get
                {
                    if (this.__TradingHaID == null) {
                        return false;
                    }
                    return ((this.__TradingHaID == null)
                                || this.__TradingHaID._IsDefined());
                }
            }

            public bool CallingName_IsDefined
            {
                get
                {
                    return ((this.__CallingName != null));
                }
            }

            public string _NameMangled(string elementName)
            {
                if ((elementName == "CustomRegistrationEntry")) {
                    return "CustomRegistrationFields";
                }
                return null;
            }
        }
    }
}
