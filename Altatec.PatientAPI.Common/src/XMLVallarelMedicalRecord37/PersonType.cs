using System;
using System.Diagnostics;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.ComponentModel;
using System.Xml;
using Altatec.MessageFramework.Xml;
namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37 {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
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
        
        private bool __ScriptsSpecified;
        
        private PersonTypeConsulter __Consulter;
        
        private bool __ConsulterSpecified;
        
        private string __ContractStart;
        
        private string __ContractEnd;
        
        private PersonTypeDoctor __Doctor;
        
        private bool __DoctorSpecified;
        
        private PersonTypeLocum __Locum;
        
        private bool __LocumSpecified;
        
        private PersonTypeRegistrar __Registrar;
        
        private bool __RegistrarSpecified;
        
        private string __Maternity;
        
        private PersonTypeChildSurveillance __ChildSurveillance;
        
        private bool __ChildSurveillanceSpecified;
        
        private PersonTypeContraceptive __Contraceptive;
        
        private bool __ContraceptiveSpecified;
        
        private PersonTypeTwentyFourHour __TwentyFourHour;
        
        private bool __TwentyFourHourSpecified;
        
        private PersonTypeMinorSurgery __MinorSurgery;
        
        private bool __MinorSurgerySpecified;
        
        private IdentType __ResonsibleHA;
        
        private IdentType __Trainer;
        
        private PersonTypeContractualRelationship __ContractualRelationship;
        
        private bool __ContractualRelationshipSpecified;
        
        private AddressType __Address;
        
        private string __Telephone1;
        
        private string __Telephone2;
        
        private string __Fax;
        
        private string __Email;
        
        private RoleType __Role;
        
        private string __Security1;
        
        private string __Security2;
        
        [System.Xml.Serialization.XmlIgnore()]
        public bool Security1Specified;
        
        [System.Xml.Serialization.XmlIgnore()]
        public bool Security2Specified;
		
		    public string Mnemonic {
            get {
                if (_AltatecOpts.Filters.GetFilter != null) {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "Mnemonic", __Mnemonic)));
                }
                else {
                    return this.__Mnemonic;
                }
            }
            set {
                object filtered_value = this.SetFilter(value, "Mnemonic");
                if ((filtered_value != null)) {
                    this.__Mnemonic = ((string)(filtered_value));
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string PCSUser {
            get {
                if (_AltatecOpts.Filters.GetFilter != null) {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "PCSUser", __PCSUser)));
                }
                else {
                    return this.__PCSUser;
                }
            }
            set {
                object filtered_value = this.SetFilter(value, "PCSUser");
                if ((filtered_value != null)) {
                    this.__PCSUser = ((string)(filtered_value));
                }
            }
        }
        
        public string ActiveALTATECUser {
            get {
                if (_AltatecOpts.Filters.GetFilter != null) {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "ActiveALTATECUser", __ActiveALTATECUser)));
                }
                else {
                    return this.__ActiveALTATECUser;
                }
            }
            set {
                object filtered_value = this.SetFilter(value, "ActiveALTATECUser");
                if ((filtered_value != null)) {
                    this.__ActiveALTATECUser = ((string)(filtered_value));
                }
            }
        }
        
        public string Title {
            get {
                if (_AltatecOpts.Filters.GetFilter != null) {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "Title", __Title)));
                }
                else {
                    return this.__Title;
                }
            }
            set {
                object filtered_value = this.SetFilter(value, "Title");
                if ((filtered_value != null)) {
                    this.__Title = ((string)(filtered_value));
                }
            }
        }
        
        public string FirstNames {
            get {
                if (_AltatecOpts.Filters.GetFilter != null) {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "FirstNames", __FirstNames)));
                }
                else {
                    return this.__FirstNames;
                }
            }
            set {
                object filtered_value = this.SetFilter(value, "FirstNames");
                if ((filtered_value != null)) {
                    this.__FirstNames = ((string)(filtered_value));
                }
            }
        }
        
        public string LastName {
            get {
                if (_AltatecOpts.Filters.GetFilter != null) {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "LastName", __LastName)));
                }
                else {
                    return this.__LastName;
                }
            }
            set {
                object filtered_value = this.SetFilter(value, "LastName");
                if ((filtered_value != null)) {
                    this.__LastName = ((string)(filtered_value));
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Category", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public PersonCategoryType Category {
            get {
                if ((_AltatecOpts.DefaultCreate && (__Category == null))) {
                    this.__Category = new PersonCategoryType(this);
                }
                return this.__Category;
            }
            set {
                this.__Category = value;
                if ((this.__Category != null)) {
                    this.__Category._DeserializeFixParents(this);
                }
            }
        }
        
        public string NationalCode {
            get {
                if (_AltatecOpts.Filters.GetFilter != null) {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "NationalCode", __NationalCode)));
                }
                else {
                    return this.__NationalCode;
                }
            }
            set {
                object filtered_value = this.SetFilter(value, "NationalCode");
                if ((filtered_value != null)) {
                    this.__NationalCode = ((string)(filtered_value));
                }
            }
        }
        
        public string PrescriptionCode {
            get {
                if (_AltatecOpts.Filters.GetFilter != null) {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "PrescriptionCode", __PrescriptionCode)));
                }
                else {
                    return this.__PrescriptionCode;
                }
            }
            set {
                object filtered_value = this.SetFilter(value, "PrescriptionCode");
                if ((filtered_value != null)) {
                    this.__PrescriptionCode = ((string)(filtered_value));
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string GmcCode {
            get {
                if (_AltatecOpts.Filters.GetFilter != null) {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "GmcCode", __GmcCode)));
                }
                else {
                    return this.__GmcCode;
                }
            }
            set {
                object filtered_value = this.SetFilter(value, "GmcCode");
                if ((filtered_value != null)) {
                    this.__GmcCode = ((string)(filtered_value));
                }
            }
        }
        
        public string UKCCCode {
            get {
                if (_AltatecOpts.Filters.GetFilter != null) {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "UKCCCode", __UKCCCode)));
                }
                else {
                    return this.__UKCCCode;
                }
            }
            set {
                object filtered_value = this.SetFilter(value, "UKCCCode");
                if ((filtered_value != null)) {
                    this.__UKCCCode = ((string)(filtered_value));
                }
            }
        }
        
        public PersonTypeScripts Scripts {
            get {
                if (_AltatecOpts.Filters.GetFilter != null) {
                    return ((PersonTypeScripts)(_AltatecOpts.Filters.GetFilter(this, "Scripts", __Scripts)));
                }
                else {
                    return this.__Scripts;
                }
            }
            set {
                object filtered_value = this.SetFilter(value, "Scripts");
                if ((filtered_value != null)) {
                    this.__Scripts = ((PersonTypeScripts)(filtered_value));
                }
                this.ScriptsSpecified = (filtered_value != null);
            }
        }
        
        [System.Xml.Serialization.XmlIgnore()]
        public bool ScriptsSpecified {
            get {
                return this.__ScriptsSpecified;
            }
            set {
                this.__ScriptsSpecified = value;
            }
        }
        
        public PersonTypeConsulter Consulter {
            get {
                if (_AltatecOpts.Filters.GetFilter != null) {
                    return ((PersonTypeConsulter)(_AltatecOpts.Filters.GetFilter(this, "Consulter", __Consulter)));
                }
                else {
                    return this.__Consulter;
                }
            }
            set {
                object filtered_value = this.SetFilter(value, "Consulter");
                if ((filtered_value != null)) {
                    this.__Consulter = ((PersonTypeConsulter)(filtered_value));
                }
                this.ConsulterSpecified = (filtered_value != null);
            }
        }
        
        [System.Xml.Serialization.XmlIgnore()]
        public bool ConsulterSpecified {
            get {
                return this.__ConsulterSpecified;
            }
            set {
                this.__ConsulterSpecified = value;
            }
        }
        
        public string ContractStart {
            get {
                if (_AltatecOpts.Filters.GetFilter != null) {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "ContractStart", __ContractStart)));
                }
                else {
                    return this.__ContractStart;
                }
            }
            set {
                object filtered_value = this.SetFilter(value, "ContractStart");
                if ((filtered_value != null)) {
                    this.__ContractStart = ((string)(filtered_value));
                }
            }
        }
        
        public string ContractEnd {
            get {
                if (_AltatecOpts.Filters.GetFilter != null) {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "ContractEnd", __ContractEnd)));
                }
                else {
                    return this.__ContractEnd;
                }
            }
            set {
                object filtered_value = this.SetFilter(value, "ContractEnd");
                if ((filtered_value != null)) {
                    this.__ContractEnd = ((string)(filtered_value));
                }
            }
        }
        
        public PersonTypeDoctor Doctor {
            get {
                if (_AltatecOpts.Filters.GetFilter != null) {
                    return ((PersonTypeDoctor)(_AltatecOpts.Filters.GetFilter(this, "Doctor", __Doctor)));
                }
                else {
                    return this.__Doctor;
                }
            }
            set {
                object filtered_value = this.SetFilter(value, "Doctor");
                if ((filtered_value != null)) {
                    this.__Doctor = ((PersonTypeDoctor)(filtered_value));
                }
                this.DoctorSpecified = (filtered_value != null);
            }
        }
        
        [System.Xml.Serialization.XmlIgnore()]
        public bool DoctorSpecified {
            get {
                return this.__DoctorSpecified;
            }
            set {
                this.__DoctorSpecified = value;
            }
        }
        
        public PersonTypeLocum Locum {
            get {
                if (_AltatecOpts.Filters.GetFilter != null) {
                    return ((PersonTypeLocum)(_AltatecOpts.Filters.GetFilter(this, "Locum", __Locum)));
                }
                else {
                    return this.__Locum;
                }
            }
            set {
                object filtered_value = this.SetFilter(value, "Locum");
                if ((filtered_value != null)) {
                    this.__Locum = ((PersonTypeLocum)(filtered_value));
                }
                this.LocumSpecified = (filtered_value != null);
            }
        }
        
        [System.Xml.Serialization.XmlIgnore()]
        public bool LocumSpecified {
            get {
                return this.__LocumSpecified;
            }
            set {
                this.__LocumSpecified = value;
            }
        }
        
        public PersonTypeRegistrar Registrar {
            get {
                if (_AltatecOpts.Filters.GetFilter != null) {
                    return ((PersonTypeRegistrar)(_AltatecOpts.Filters.GetFilter(this, "Registrar", __Registrar)));
                }
                else {
                    return this.__Registrar;
                }
            }
            set {
                object filtered_value = this.SetFilter(value, "Registrar");
                if ((filtered_value != null)) {
                    this.__Registrar = ((PersonTypeRegistrar)(filtered_value));
                }
                this.RegistrarSpecified = (filtered_value != null);
            }
        }
        
        [System.Xml.Serialization.XmlIgnore()]
        public bool RegistrarSpecified {
            get {
                return this.__RegistrarSpecified;
            }
            set {
                this.__RegistrarSpecified = value;
            }
        }
        
        public string Maternity {
            get {
                if (_AltatecOpts.Filters.GetFilter != null) {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "Maternity", __Maternity)));
                }
                else {
                    return this.__Maternity;
                }
            }
            set {
                object filtered_value = this.SetFilter(value, "Maternity");
                if ((filtered_value != null)) {
                    this.__Maternity = ((string)(filtered_value));
                }
            }
        }
        
        public PersonTypeChildSurveillance ChildSurveillance {
            get {
                if (_AltatecOpts.Filters.GetFilter != null) {
                    return ((PersonTypeChildSurveillance)(_AltatecOpts.Filters.GetFilter(this, "ChildSurveillance", __ChildSurveillance)));
                }
                else {
                    return this.__ChildSurveillance;
                }
            }
            set {
                object filtered_value = this.SetFilter(value, "ChildSurveillance");
                if ((filtered_value != null)) {
                    this.__ChildSurveillance = ((PersonTypeChildSurveillance)(filtered_value));
                }
                this.ChildSurveillanceSpecified = (filtered_value != null);
            }
        }
        
        [System.Xml.Serialization.XmlIgnore()]
        public bool ChildSurveillanceSpecified {
            get {
                return this.__ChildSurveillanceSpecified;
            }
            set {
                this.__ChildSurveillanceSpecified = value;
            }
        }
        
        public PersonTypeContraceptive Contraceptive {
            get {
                if (_AltatecOpts.Filters.GetFilter != null) {
                    return ((PersonTypeContraceptive)(_AltatecOpts.Filters.GetFilter(this, "Contraceptive", __Contraceptive)));
                }
                else {
                    return this.__Contraceptive;
                }
            }
            set {
                object filtered_value = this.SetFilter(value, "Contraceptive");
                if ((filtered_value != null)) {
                    this.__Contraceptive = ((PersonTypeContraceptive)(filtered_value));
                }
                this.ContraceptiveSpecified = (filtered_value != null);
            }
        }
        
        [System.Xml.Serialization.XmlIgnore()]
        public bool ContraceptiveSpecified {
            get {
                return this.__ContraceptiveSpecified;
            }
            set {
                this.__ContraceptiveSpecified = value;
            }
        }
        
        public PersonTypeTwentyFourHour TwentyFourHour {
            get {
                if (_AltatecOpts.Filters.GetFilter != null) {
                    return ((PersonTypeTwentyFourHour)(_AltatecOpts.Filters.GetFilter(this, "TwentyFourHour", __TwentyFourHour)));
                }
                else {
                    return this.__TwentyFourHour;
                }
            }
            set {
                object filtered_value = this.SetFilter(value, "TwentyFourHour");
                if ((filtered_value != null)) {
                    this.__TwentyFourHour = ((PersonTypeTwentyFourHour)(filtered_value));
                }
                this.TwentyFourHourSpecified = (filtered_value != null);
            }
        }
        
        [System.Xml.Serialization.XmlIgnore()]
        public bool TwentyFourHourSpecified {
            get {
                return this.__TwentyFourHourSpecified;
            }
            set {
                this.__TwentyFourHourSpecified = value;
            }
        }
        
        public PersonTypeMinorSurgery MinorSurgery {
            get {
                if (_AltatecOpts.Filters.GetFilter != null) {
                    return ((PersonTypeMinorSurgery)(_AltatecOpts.Filters.GetFilter(this, "MinorSurgery", __MinorSurgery)));
                }
                else {
                    return this.__MinorSurgery;
                }
            }
            set {
                object filtered_value = this.SetFilter(value, "MinorSurgery");
                if ((filtered_value != null)) {
                    this.__MinorSurgery = ((PersonTypeMinorSurgery)(filtered_value));
                }
                this.MinorSurgerySpecified = (filtered_value != null);
            }
        }
        
        [System.Xml.Serialization.XmlIgnore()]
        public bool MinorSurgerySpecified {
            get {
                return this.__MinorSurgerySpecified;
            }
            set {
                this.__MinorSurgerySpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ResonsibleHA", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public IdentType ResonsibleHA {
            get {
                if ((_AltatecOpts.DefaultCreate && (__ResonsibleHA == null))) {
                    this.__ResonsibleHA = new IdentType(this);
                }
                return this.__ResonsibleHA;
            }
            set {
                this.__ResonsibleHA = value;
                if ((this.__ResonsibleHA != null)) {
                    this.__ResonsibleHA._DeserializeFixParents(this);
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Trainer", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public IdentType Trainer {
            get {
                if ((_AltatecOpts.DefaultCreate && (__Trainer == null))) {
                    this.__Trainer = new IdentType(this);
                }
                return this.__Trainer;
            }
            set {
                this.__Trainer = value;
                if ((this.__Trainer != null)) {
                    this.__Trainer._DeserializeFixParents(this);
                }
            }
        }
        
        public PersonTypeContractualRelationship ContractualRelationship {
            get {
                if (_AltatecOpts.Filters.GetFilter != null) {
                    return ((PersonTypeContractualRelationship)(_AltatecOpts.Filters.GetFilter(this, "ContractualRelationship", __ContractualRelationship)));
                }
                else {
                    return this.__ContractualRelationship;
                }
            }
            set {
                object filtered_value = this.SetFilter(value, "ContractualRelationship");
                if ((filtered_value != null)) {
                    this.__ContractualRelationship = ((PersonTypeContractualRelationship)(filtered_value));
                }
                this.ContractualRelationshipSpecified = (filtered_value != null);
            }
        }
        
        [System.Xml.Serialization.XmlIgnore()]
        public bool ContractualRelationshipSpecified {
            get {
                return this.__ContractualRelationshipSpecified;
            }
            set {
                this.__ContractualRelationshipSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Address", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public AddressType Address {
            get {
                if ((_AltatecOpts.DefaultCreate && (__Address == null))) {
                    this.__Address = new AddressType(this);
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
        
        public string Telephone1 {
            get {
                if (_AltatecOpts.Filters.GetFilter != null) {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "Telephone1", __Telephone1)));
                }
                else {
                    return this.__Telephone1;
                }
            }
            set {
                object filtered_value = this.SetFilter(value, "Telephone1");
                if ((filtered_value != null)) {
                    this.__Telephone1 = ((string)(filtered_value));
                }
            }
        }
        
        public string Telephone2 {
            get {
                if (_AltatecOpts.Filters.GetFilter != null) {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "Telephone2", __Telephone2)));
                }
                else {
                    return this.__Telephone2;
                }
            }
            set {
                object filtered_value = this.SetFilter(value, "Telephone2");
                if ((filtered_value != null)) {
                    this.__Telephone2 = ((string)(filtered_value));
                }
            }
        }
        
        public string Fax {
            get {
                if (_AltatecOpts.Filters.GetFilter != null) {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "Fax", __Fax)));
                }
                else {
                    return this.__Fax;
                }
            }
            set {
                object filtered_value = this.SetFilter(value, "Fax");
                if ((filtered_value != null)) {
                    this.__Fax = ((string)(filtered_value));
                }
            }
        }
        
        public string Email {
            get {
                if (_AltatecOpts.Filters.GetFilter != null) {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "Email", __Email)));
                }
                else {
                    return this.__Email;
                }
            }
            set {
                object filtered_value = this.SetFilter(value, "Email");
                if ((filtered_value != null)) {
                    this.__Email = ((string)(filtered_value));
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Role", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public RoleType Role {
            get {
                if ((_AltatecOpts.DefaultCreate && (__Role == null))) {
                    this.__Role = new RoleType(this);
                }
                return this.__Role;
            }
            set {
                this.__Role = value;
                if ((this.__Role != null)) {
                    this.__Role._DeserializeFixParents(this);
                }
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Security1 {
            get {
                if (_AltatecOpts.Filters.GetFilter != null) {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "Security1", __Security1)));
                }
                else {
                    return this.__Security1;
                }
            }
            set {
                object filtered_value = this.SetFilter(value, "Security1");
                if ((filtered_value != null)) {
                    this.__Security1 = ((string)(filtered_value));
                }
                this.Security1Specified = (filtered_value != null);
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Security2 {
            get {
                if (_AltatecOpts.Filters.GetFilter != null) {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "Security2", __Security2)));
                }
                else {
                    return this.__Security2;
                }
            }
            set {
                object filtered_value = this.SetFilter(value, "Security2");
                if ((filtered_value != null)) {
                    this.__Security2 = ((string)(filtered_value));
                }
                this.Security2Specified = (filtered_value != null);
            }
        }

        public override string Xml
        {
            get
            {
                return EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }

        public static new PersonType FromXml(string Xml)
        {
            PersonType t = (PersonType)EmfXMLSerializer.FromXml(Xml, typeof(PersonType));
            t._DeserializeFixParents(null);
            return t;
        }

        public static new PersonType FromXml(string Xml, EmfXmlOptions xmlOptions)
        {
            PersonType t = (PersonType)EmfXMLSerializer.FromXml(Xml, typeof(PersonType));
            t._AltatecOpts = xmlOptions;
            t._DeserializeFixParents(null);
            return t;
        }

        public static PersonType FromLegacyXml(string Xml, EmfXmlOptions xmlOptions)
        {
            PersonType o = new PersonType(xmlOptions);
            EmfXMLSerializer.FromLegacyXml(Xml, o);
            return o;
        }

        public new static PersonType FromLegacyXml(string Xml)
        {
            PersonType o = new PersonType(true, false);
            EmfXMLSerializer.FromLegacyXml(Xml, o);
            return o;
        }

        public override void InitAttrs()
        {
            base.InitAttrs();

        }

				    [System.Xml.Serialization.XmlIgnore()]
				    public string ScriptsStringRep {
				        get {
				            return EmfEnum.XMLString(Scripts);
				        }
				        set {
				            Scripts = ((PersonTypeScripts)(EmfEnum.Parse(typeof(PersonTypeScripts), value)));
				        }
				    }


				    [System.Xml.Serialization.XmlIgnore()]
				    public string ConsulterStringRep {
				        get {
				            return EmfEnum.XMLString(Consulter);
				        }
				        set {
				            Consulter = ((PersonTypeConsulter)(EmfEnum.Parse(typeof(PersonTypeConsulter), value)));
				        }
				    }


				    [System.Xml.Serialization.XmlIgnore()]
				    public string DoctorStringRep {
				        get {
				            return EmfEnum.XMLString(Doctor);
				        }
				        set {
				            Doctor = ((PersonTypeDoctor)(EmfEnum.Parse(typeof(PersonTypeDoctor), value)));
				        }
				    }


				    [System.Xml.Serialization.XmlIgnore()]
				    public string LocumStringRep {
				        get {
				            return EmfEnum.XMLString(Locum);
				        }
				        set {
				            Locum = ((PersonTypeLocum)(EmfEnum.Parse(typeof(PersonTypeLocum), value)));
				        }
				    }


				    [System.Xml.Serialization.XmlIgnore()]
				    public string RegistrarStringRep {
				        get {
				            return EmfEnum.XMLString(Registrar);
				        }
				        set {
				            Registrar = ((PersonTypeRegistrar)(EmfEnum.Parse(typeof(PersonTypeRegistrar), value)));
				        }
				    }


				    [System.Xml.Serialization.XmlIgnore()]
				    public string ChildSurveillanceStringRep {
				        get {
				            return EmfEnum.XMLString(ChildSurveillance);
				        }
				        set {
				            ChildSurveillance = ((PersonTypeChildSurveillance)(EmfEnum.Parse(typeof(PersonTypeChildSurveillance), value)));
				        }
				    }


				    [System.Xml.Serialization.XmlIgnore()]
				    public string ContraceptiveStringRep {
				        get {
				            return EmfEnum.XMLString(Contraceptive);
				        }
				        set {
				            Contraceptive = ((PersonTypeContraceptive)(EmfEnum.Parse(typeof(PersonTypeContraceptive), value)));
				        }
				    }


				    [System.Xml.Serialization.XmlIgnore()]
				    public string TwentyFourHourStringRep {
				        get {
				            return EmfEnum.XMLString(TwentyFourHour);
				        }
				        set {
				            TwentyFourHour = ((PersonTypeTwentyFourHour)(EmfEnum.Parse(typeof(PersonTypeTwentyFourHour), value)));
				        }
				    }


				    [System.Xml.Serialization.XmlIgnore()]
				    public string MinorSurgeryStringRep {
				        get {
				            return EmfEnum.XMLString(MinorSurgery);
				        }
				        set {
				            MinorSurgery = ((PersonTypeMinorSurgery)(EmfEnum.Parse(typeof(PersonTypeMinorSurgery), value)));
				        }
				    }




				    [System.Xml.Serialization.XmlIgnore()]
				    public string ContractualRelationshipStringRep {
				        get {
				            return EmfEnum.XMLString(ContractualRelationship);
				        }
				        set {
				            ContractualRelationship = ((PersonTypeContractualRelationship)(EmfEnum.Parse(typeof(PersonTypeContractualRelationship), value)));
				        }
				    }





			public override void ClearAttributes()
			{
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
			public PersonType(IEmfXML parentObj): base(parentObj)
			{
				this.ClearAttributes();
				this.InitAttrs();
			}

			public PersonType(EmfXmlOptions opts): base(opts)
			{
				this.ClearAttributes();
				this.InitAttrs();
			}

			public PersonType(): base ((IEmfXML)null)
			{
				this.ClearAttributes();
				this.InitAttrs();
			}

			public PersonType(bool DefaultCreate, bool DefaultAttributes): base ((IEmfXML)null)
			{
				this._AltatecOpts.DefaultCreate = DefaultCreate;
				this._AltatecOpts.DefaultAttributes = DefaultAttributes;
				this.ClearAttributes();
				this.InitAttrs();
			}

			public override void _DeserializeFixParents(IEmfXML parentObj)
			{
				base._DeserializeFixParents(parentObj);

				if ((!(this.__Trainer == null)))
				{
					this.__Trainer._DeserializeFixParents(this);
				}
				if ((!(this.__ResonsibleHA == null)))
				{
					this.__ResonsibleHA._DeserializeFixParents(this);
				}
				if ((!(this.__Address == null)))
				{
					this.__Address._DeserializeFixParents(this);
				}
				if ((!(this.__Role == null)))
				{
					this.__Role._DeserializeFixParents(this);
				}
				if ((!(this.__Category == null)))
				{
					this.__Category._DeserializeFixParents(this);
				}

				if ((!(this._AltatecOpts.Filters.SetFilter==null)))
				{
				if (this.MinorSurgerySpecified)
				{
					this.MinorSurgery = this.__MinorSurgery;
				}
				if (this.RegistrarSpecified)
				{
					this.Registrar = this.__Registrar;
				}
				if (this.TwentyFourHourSpecified)
				{
					this.TwentyFourHour = this.__TwentyFourHour;
				}
				if (this.ScriptsSpecified)
				{
					this.Scripts = this.__Scripts;
				}
				if (this.DoctorSpecified)
				{
					this.Doctor = this.__Doctor;
				}
				if (this.LocumSpecified)
				{
					this.Locum = this.__Locum;
				}
				if (this.ChildSurveillanceSpecified)
				{
					this.ChildSurveillance = this.__ChildSurveillance;
				}
				if (this.ContractualRelationshipSpecified)
				{
					this.ContractualRelationship = this.__ContractualRelationship;
				}
				if (this.ContraceptiveSpecified)
				{
					this.Contraceptive = this.__Contraceptive;
				}
				if (this.ConsulterSpecified)
				{
					this.Consulter = this.__Consulter;
				}
				this.Mnemonic = this.__Mnemonic;
				this.LastName = this.__LastName;
				this.NationalCode = this.__NationalCode;
				this.Title = this.__Title;
				this.UKCCCode = this.__UKCCCode;
				this.ActiveALTATECUser = this.__ActiveALTATECUser;
				this.ContractEnd = this.__ContractEnd;
				this.GmcCode = this.__GmcCode;
				this.PrescriptionCode = this.__PrescriptionCode;
				this.Telephone1 = this.__Telephone1;
				if (this.Security1Specified)
				{
					this.Security1 = this.__Security1;
				}
				this.PCSUser = this.__PCSUser;
				this.Telephone2 = this.__Telephone2;
				this.Email = this.__Email;
				this.ContractStart = this.__ContractStart;
				if (this.Security2Specified)
				{
					this.Security2 = this.__Security2;
				}
				this.FirstNames = this.__FirstNames;
				this.Fax = this.__Fax;
				this.Maternity = this.__Maternity;
				}
			}

			public bool Maternity_IsDefined
			{
				get
				{
					return (!(this.__Maternity == null));
				}
			}
			public bool Category_IsDefined
			{
				get
				{
					if ((this.__Category == null))
						return (false);
					else if ((this.__Category == null))
						return (true);
					else
						return (this.__Category._IsDefined());
				}
			}
			public bool ResonsibleHA_IsDefined
			{
				get
				{
					if ((this.__ResonsibleHA == null))
						return (false);
					else if ((this.__ResonsibleHA == null))
						return (true);
					else
						return (this.__ResonsibleHA._IsDefined());
				}
			}
			public bool LastName_IsDefined
			{
				get
				{
					return (!(this.__LastName == null));
				}
			}
			public bool NationalCode_IsDefined
			{
				get
				{
					return (!(this.__NationalCode == null));
				}
			}
			public bool Title_IsDefined
			{
				get
				{
					return (!(this.__Title == null));
				}
			}
			public bool Address_IsDefined
			{
				get
				{
					if ((this.__Address == null))
						return (false);
					else if ((this.__Address == null))
						return (true);
					else
						return (this.__Address._IsDefined());
				}
			}
			public bool UKCCCode_IsDefined
			{
				get
				{
					return (!(this.__UKCCCode == null));
				}
			}
			public bool ActiveALTATECUser_IsDefined
			{
				get
				{
					return (!(this.__ActiveALTATECUser == null));
				}
			}
			public bool GmcCode_IsDefined
			{
				get
				{
					return (!(this.__GmcCode == null));
				}
			}
			public bool PrescriptionCode_IsDefined
			{
				get
				{
					return (!(this.__PrescriptionCode == null));
				}
			}
			public bool Telephone1_IsDefined
			{
				get
				{
					return (!(this.__Telephone1 == null));
				}
			}
			public bool PCSUser_IsDefined
			{
				get
				{
					return (!(this.__PCSUser == null));
				}
			}
			public bool ContractEnd_IsDefined
			{
				get
				{
					return (!(this.__ContractEnd == null));
				}
			}
			public bool Telephone2_IsDefined
			{
				get
				{
					return (!(this.__Telephone2 == null));
				}
			}
			public bool Trainer_IsDefined
			{
				get
				{
					if ((this.__Trainer == null))
						return (false);
					else if ((this.__Trainer == null))
						return (true);
					else
						return (this.__Trainer._IsDefined());
				}
			}
			public bool Fax_IsDefined
			{
				get
				{
					return (!(this.__Fax == null));
				}
			}
			public bool ContractStart_IsDefined
			{
				get
				{
					return (!(this.__ContractStart == null));
				}
			}
			public bool FirstNames_IsDefined
			{
				get
				{
					return (!(this.__FirstNames == null));
				}
			}
			public bool Role_IsDefined
			{
				get
				{
					if ((this.__Role == null))
						return (false);
					else if ((this.__Role == null))
						return (true);
					else
						return (this.__Role._IsDefined());
				}
			}
			public bool Email_IsDefined
			{
				get
				{
					return (!(this.__Email == null));
				}
			}
			public bool Mnemonic_IsDefined
			{
				get
				{
					return (!(this.__Mnemonic == null));
				}
			}
		}
}
