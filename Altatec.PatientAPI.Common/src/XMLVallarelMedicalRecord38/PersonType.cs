namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38 {
    [System.Xml.Serialization.XmlType(Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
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
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Security1Specified;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Security2Specified;
        
        public string Mnemonic {
            get {
                if ((_AltatecOpts.Filters.GetFilter == null))  {
                    return this.__Mnemonic;
		        }
                else   {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "Mnemonic", this.__Mnemonic)));
		        }
            }
            set {
                object setValue = SetFilter(value, "Mnemonic");
                if ((setValue != null))  {
                    this.__Mnemonic = ((string)(setValue));
		        }
	        }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="integer")]
        public string PCSUser {
            get {
                if ((_AltatecOpts.Filters.GetFilter == null))  {
                    return this.__PCSUser;
		        }
                else   {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "PCSUser", this.__PCSUser)));
		        }
            }
            set {
                object setValue = SetFilter(value, "PCSUser");
                if ((setValue != null))  {
                    this.__PCSUser = ((string)(setValue));
		        }
	        }
        }
        
        public string ActiveALTATECUser {
            get {
                if ((_AltatecOpts.Filters.GetFilter == null))  {
                    return this.__ActiveALTATECUser;
		        }
                else   {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "ActiveALTATECUser", this.__ActiveALTATECUser)));
		        }
            }
            set {
                object setValue = SetFilter(value, "ActiveALTATECUser");
                if ((setValue != null))  {
                    this.__ActiveALTATECUser = ((string)(setValue));
		        }
	        }
        }
        
        public string Title {
            get {
                if ((_AltatecOpts.Filters.GetFilter == null))  {
                    return this.__Title;
		        }
                else   {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "Title", this.__Title)));
		        }
            }
            set {
                object setValue = SetFilter(value, "Title");
                if ((setValue != null))  {
                    this.__Title = ((string)(setValue));
		        }
	        }
        }
        
        public string FirstNames {
            get {
                if ((_AltatecOpts.Filters.GetFilter == null))  {
                    return this.__FirstNames;
		        }
                else   {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "FirstNames", this.__FirstNames)));
		        }
            }
            set {
                object setValue = SetFilter(value, "FirstNames");
                if ((setValue != null))  {
                    this.__FirstNames = ((string)(setValue));
		        }
	        }
        }
        
        public string LastName {
            get {
                if ((_AltatecOpts.Filters.GetFilter == null))  {
                    return this.__LastName;
		        }
                else   {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "LastName", this.__LastName)));
		        }
            }
            set {
                object setValue = SetFilter(value, "LastName");
                if ((setValue != null))  {
                    this.__LastName = ((string)(setValue));
		        }
	        }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Category", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public PersonCategoryType Category {
            get {
                if ((_AltatecOpts.DefaultCreate))  {
                    if ((this.__Category == null))  {
                        this.__Category = new PersonCategoryType(this);
		            }
		        }
                return this.__Category;
	        }
            set {
                this.__Category = value;
                if ((this.__Category != null))  {
                    this.__Category._DeserializeFixParents(this);
		        }
	        }
        }
        
        public string NationalCode {
            get {
                if ((_AltatecOpts.Filters.GetFilter == null))  {
                    return this.__NationalCode;
		        }
                else   {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "NationalCode", this.__NationalCode)));
		        }
            }
            set {
                object setValue = SetFilter(value, "NationalCode");
                if ((setValue != null))  {
                    this.__NationalCode = ((string)(setValue));
		        }
	        }
        }
        
        public string PrescriptionCode {
            get {
                if ((_AltatecOpts.Filters.GetFilter == null))  {
                    return this.__PrescriptionCode;
		        }
                else   {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "PrescriptionCode", this.__PrescriptionCode)));
		        }
            }
            set {
                object setValue = SetFilter(value, "PrescriptionCode");
                if ((setValue != null))  {
                    this.__PrescriptionCode = ((string)(setValue));
		        }
	        }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="integer")]
        public string GmcCode {
            get {
                if ((_AltatecOpts.Filters.GetFilter == null))  {
                    return this.__GmcCode;
		        }
                else   {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "GmcCode", this.__GmcCode)));
		        }
            }
            set {
                object setValue = SetFilter(value, "GmcCode");
                if ((setValue != null))  {
                    this.__GmcCode = ((string)(setValue));
		        }
	        }
        }
        
        public string UKCCCode {
            get {
                if ((_AltatecOpts.Filters.GetFilter == null))  {
                    return this.__UKCCCode;
		        }
                else   {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "UKCCCode", this.__UKCCCode)));
		        }
            }
            set {
                object setValue = SetFilter(value, "UKCCCode");
                if ((setValue != null))  {
                    this.__UKCCCode = ((string)(setValue));
		        }
	        }
        }
        
        public PersonTypeScripts Scripts {
            get {
                if ((_AltatecOpts.Filters.GetFilter == null))  {
                    return this.__Scripts;
		        }
                else   {
                    return ((PersonTypeScripts)(_AltatecOpts.Filters.GetFilter(this, "Scripts", this.__Scripts)));
		        }
            }
            set {
                object setValue = SetFilter(value, "Scripts");
                if ((setValue != null))  {
                    this.__Scripts = ((PersonTypeScripts)(setValue));
		        }
                this.ScriptsSpecified = (setValue != null);
	        }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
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
                if ((_AltatecOpts.Filters.GetFilter == null))  {
                    return this.__Consulter;
		        }
                else   {
                    return ((PersonTypeConsulter)(_AltatecOpts.Filters.GetFilter(this, "Consulter", this.__Consulter)));
		        }
            }
            set {
                object setValue = SetFilter(value, "Consulter");
                if ((setValue != null))  {
                    this.__Consulter = ((PersonTypeConsulter)(setValue));
		        }
                this.ConsulterSpecified = (setValue != null);
	        }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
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
                if ((_AltatecOpts.Filters.GetFilter == null))  {
                    return this.__ContractStart;
		        }
                else   {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "ContractStart", this.__ContractStart)));
		        }
            }
            set {
                object setValue = SetFilter(value, "ContractStart");
                if ((setValue != null))  {
                    this.__ContractStart = ((string)(setValue));
		        }
	        }
        }
        
        public string ContractEnd {
            get {
                if ((_AltatecOpts.Filters.GetFilter == null))  {
                    return this.__ContractEnd;
		        }
                else   {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "ContractEnd", this.__ContractEnd)));
		        }
            }
            set {
                object setValue = SetFilter(value, "ContractEnd");
                if ((setValue != null))  {
                    this.__ContractEnd = ((string)(setValue));
		        }
	        }
        }
        
        public PersonTypeDoctor Doctor {
            get {
                if ((_AltatecOpts.Filters.GetFilter == null))  {
                    return this.__Doctor;
		        }
                else   {
                    return ((PersonTypeDoctor)(_AltatecOpts.Filters.GetFilter(this, "Doctor", this.__Doctor)));
		        }
            }
            set {
                object setValue = SetFilter(value, "Doctor");
                if ((setValue != null))  {
                    this.__Doctor = ((PersonTypeDoctor)(setValue));
		        }
                this.DoctorSpecified = (setValue != null);
	        }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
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
                if ((_AltatecOpts.Filters.GetFilter == null))  {
                    return this.__Locum;
		        }
                else   {
                    return ((PersonTypeLocum)(_AltatecOpts.Filters.GetFilter(this, "Locum", this.__Locum)));
		        }
            }
            set {
                object setValue = SetFilter(value, "Locum");
                if ((setValue != null))  {
                    this.__Locum = ((PersonTypeLocum)(setValue));
		        }
                this.LocumSpecified = (setValue != null);
	        }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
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
                if ((_AltatecOpts.Filters.GetFilter == null))  {
                    return this.__Registrar;
		        }
                else   {
                    return ((PersonTypeRegistrar)(_AltatecOpts.Filters.GetFilter(this, "Registrar", this.__Registrar)));
		        }
            }
            set {
                object setValue = SetFilter(value, "Registrar");
                if ((setValue != null))  {
                    this.__Registrar = ((PersonTypeRegistrar)(setValue));
		        }
                this.RegistrarSpecified = (setValue != null);
	        }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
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
                if ((_AltatecOpts.Filters.GetFilter == null))  {
                    return this.__Maternity;
		        }
                else   {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "Maternity", this.__Maternity)));
		        }
            }
            set {
                object setValue = SetFilter(value, "Maternity");
                if ((setValue != null))  {
                    this.__Maternity = ((string)(setValue));
		        }
	        }
        }
        
        public PersonTypeChildSurveillance ChildSurveillance {
            get {
                if ((_AltatecOpts.Filters.GetFilter == null))  {
                    return this.__ChildSurveillance;
		        }
                else   {
                    return ((PersonTypeChildSurveillance)(_AltatecOpts.Filters.GetFilter(this, "ChildSurveillance", this.__ChildSurveillance)));
		        }
            }
            set {
                object setValue = SetFilter(value, "ChildSurveillance");
                if ((setValue != null))  {
                    this.__ChildSurveillance = ((PersonTypeChildSurveillance)(setValue));
		        }
                this.ChildSurveillanceSpecified = (setValue != null);
	        }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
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
                if ((_AltatecOpts.Filters.GetFilter == null))  {
                    return this.__Contraceptive;
		        }
                else   {
                    return ((PersonTypeContraceptive)(_AltatecOpts.Filters.GetFilter(this, "Contraceptive", this.__Contraceptive)));
		        }
            }
            set {
                object setValue = SetFilter(value, "Contraceptive");
                if ((setValue != null))  {
                    this.__Contraceptive = ((PersonTypeContraceptive)(setValue));
		        }
                this.ContraceptiveSpecified = (setValue != null);
	        }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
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
                if ((_AltatecOpts.Filters.GetFilter == null))  {
                    return this.__TwentyFourHour;
		        }
                else   {
                    return ((PersonTypeTwentyFourHour)(_AltatecOpts.Filters.GetFilter(this, "TwentyFourHour", this.__TwentyFourHour)));
		        }
            }
            set {
                object setValue = SetFilter(value, "TwentyFourHour");
                if ((setValue != null))  {
                    this.__TwentyFourHour = ((PersonTypeTwentyFourHour)(setValue));
		        }
                this.TwentyFourHourSpecified = (setValue != null);
	        }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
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
                if ((_AltatecOpts.Filters.GetFilter == null))  {
                    return this.__MinorSurgery;
		        }
                else   {
                    return ((PersonTypeMinorSurgery)(_AltatecOpts.Filters.GetFilter(this, "MinorSurgery", this.__MinorSurgery)));
		        }
            }
            set {
                object setValue = SetFilter(value, "MinorSurgery");
                if ((setValue != null))  {
                    this.__MinorSurgery = ((PersonTypeMinorSurgery)(setValue));
		        }
                this.MinorSurgerySpecified = (setValue != null);
	        }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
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
                if ((_AltatecOpts.DefaultCreate))  {
                    if ((this.__ResonsibleHA == null))  {
                        this.__ResonsibleHA = new IdentType(this);
		            }
		        }
                return this.__ResonsibleHA;
	        }
            set {
                this.__ResonsibleHA = value;
                if ((this.__ResonsibleHA != null))  {
                    this.__ResonsibleHA._DeserializeFixParents(this);
		        }
	        }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Trainer", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public IdentType Trainer {
            get {
                if ((_AltatecOpts.DefaultCreate))  {
                    if ((this.__Trainer == null))  {
                        this.__Trainer = new IdentType(this);
		            }
		        }
                return this.__Trainer;
	        }
            set {
                this.__Trainer = value;
                if ((this.__Trainer != null))  {
                    this.__Trainer._DeserializeFixParents(this);
		        }
	        }
        }
        
        public PersonTypeContractualRelationship ContractualRelationship {
            get {
                if ((_AltatecOpts.Filters.GetFilter == null))  {
                    return this.__ContractualRelationship;
		        }
                else   {
                    return ((PersonTypeContractualRelationship)(_AltatecOpts.Filters.GetFilter(this, "ContractualRelationship", this.__ContractualRelationship)));
		        }
            }
            set {
                object setValue = SetFilter(value, "ContractualRelationship");
                if ((setValue != null))  {
                    this.__ContractualRelationship = ((PersonTypeContractualRelationship)(setValue));
		        }
                this.ContractualRelationshipSpecified = (setValue != null);
	        }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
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
                if ((_AltatecOpts.DefaultCreate))  {
                    if ((this.__Address == null))  {
                        this.__Address = new AddressType(this);
		            }
		        }
                return this.__Address;
	        }
            set {
                this.__Address = value;
                if ((this.__Address != null))  {
                    this.__Address._DeserializeFixParents(this);
		        }
	        }
        }
        
        public string Telephone1 {
            get {
                if ((_AltatecOpts.Filters.GetFilter == null))  {
                    return this.__Telephone1;
		        }
                else   {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "Telephone1", this.__Telephone1)));
		        }
            }
            set {
                object setValue = SetFilter(value, "Telephone1");
                if ((setValue != null))  {
                    this.__Telephone1 = ((string)(setValue));
		        }
	        }
        }
        
        public string Telephone2 {
            get {
                if ((_AltatecOpts.Filters.GetFilter == null))  {
                    return this.__Telephone2;
		        }
                else   {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "Telephone2", this.__Telephone2)));
		        }
            }
            set {
                object setValue = SetFilter(value, "Telephone2");
                if ((setValue != null))  {
                    this.__Telephone2 = ((string)(setValue));
		        }
	        }
        }
        
        public string Fax {
            get {
                if ((_AltatecOpts.Filters.GetFilter == null))  {
                    return this.__Fax;
		        }
                else   {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "Fax", this.__Fax)));
		        }
            }
            set {
                object setValue = SetFilter(value, "Fax");
                if ((setValue != null))  {
                    this.__Fax = ((string)(setValue));
		        }
	        }
        }
        
        public string Email {
            get {
                if ((_AltatecOpts.Filters.GetFilter == null))  {
                    return this.__Email;
		        }
                else   {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "Email", this.__Email)));
		        }
            }
            set {
                object setValue = SetFilter(value, "Email");
                if ((setValue != null))  {
                    this.__Email = ((string)(setValue));
		        }
	        }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Role", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public RoleType Role {
            get {
                if ((_AltatecOpts.DefaultCreate))  {
                    if ((this.__Role == null))  {
                        this.__Role = new RoleType(this);
		            }
		        }
                return this.__Role;
	        }
            set {
                this.__Role = value;
                if ((this.__Role != null))  {
                    this.__Role._DeserializeFixParents(this);
		        }
	        }
        }

        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
        public string Security1 {
            get {
                if ((_AltatecOpts.Filters.GetFilter == null))  {
                    return this.__Security1;
		        }
                else   {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "Security1", this.__Security1)));
		        }
            }
            set {
                object setValue = SetFilter(value, "Security1");
                if ((setValue != null))  {
                    this.__Security1 = ((string)(setValue));
		        }
                this.Security1Specified = (setValue != null);
	        }
        }

        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
        public string Security2 {
            get {
                if ((_AltatecOpts.Filters.GetFilter == null))  {
                    return this.__Security2;
		        }
                else   {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "Security2", this.__Security2)));
		        }
            }
            set {
                object setValue = SetFilter(value, "Security2");
                if ((setValue != null))  {
                    this.__Security2 = ((string)(setValue));
		        }
                this.Security2Specified = (setValue != null);
	        }
        }
        
        /// <summary>
        /// Getting this property will serialize this object to XML and return the XML text
        /// </summary>
        public override string Xml {
            get {
                return (Altatec.MessageFramework.Xml.EmfXMLSerializer.ToXml(this, this.GetType()));
	        }
        }

        /// <summary>
        /// Load new instance of this object with the specified XML and return that new instance
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1025:ReplaceRepetitiveArgumentsWithParamsArray")]
        public static PersonType FromXml(string Xml) {
            PersonType o = (PersonType)Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(PersonType));
            o._DeserializeFixParents(null);
            return o;
        }

        /// <summary>
        /// Load new instance of this object with the specified XML and return that new instance
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1025:ReplaceRepetitiveArgumentsWithParamsArray")]
        public static PersonType FromXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            PersonType o = (PersonType)Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(PersonType));
            o._AltatecOpts = xmlOptions;
            o._DeserializeFixParents(null);
            return o;
        }

        /// <summary>
        /// Load new instance of this object from XML text from a V1.x serialization and return that new instance
        /// </summary>
        public static PersonType FromLegacyXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            PersonType o = new PersonType(xmlOptions);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, o);
            return o;
        }

        /// <summary>
        /// Load new instance of this object from XML text from a V1.x serialization and return that new instance
        /// </summary>
        public static PersonType FromLegacyXml(string Xml) {
            PersonType o = new PersonType(true, false);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, o);
            return o;
        }

        /// <summary>
        /// Init the attribute using DefaultAttributes setting
        /// </summary>
        public override void InitAttrs() {
            base.InitAttrs();
        }
        
        /// <summary>
        /// Set all specified markers for items whose class name ends with "Specified" to false
        /// </summary>
        public override void ClearAttributes() {
            base.ClearAttributes();
            this.ScriptsSpecified = false;
            this.ConsulterSpecified = false;
            this.DoctorSpecified = false;
            this.LocumSpecified = false;
            this.RegistrarSpecified = false;
            this.ChildSurveillanceSpecified = false;
            this.ContraceptiveSpecified = false;
            this.TwentyFourHourSpecified = false;
            this.MinorSurgerySpecified = false;
            this.ContractualRelationshipSpecified = false;
            this.Security1Specified = false;
            this.Security2Specified = false;
        }
        
        /// <summary>
        /// Create new instance, specifying parent
        /// </summary>
        public PersonType(Altatec.MessageFramework.Xml.IEmfXML parentObj) : 
                base(parentObj) {
            ClearAttributes();
            InitAttrs();
        }
        
        /// <summary>
        /// Create new instance, specifying Defaults
        /// </summary>
        public PersonType(Altatec.MessageFramework.Xml.EmfXmlOptions opts) : 
                base(opts) {
            ClearAttributes();
            InitAttrs();
        }
        
        /// <summary>
        /// Create new instance, using default Defaults
        /// </summary>
        public PersonType() : 
                base(((Altatec.MessageFramework.Xml.IEmfXML)(null))) {
            ClearAttributes();
            InitAttrs();
        }
        
        /// <summary>
        /// Create new instance, specifying Defaults
        /// </summary>
        public PersonType(bool DefaultCreate, bool DefaultAttributes) : 
                base(((Altatec.MessageFramework.Xml.IEmfXML)(null))) {
            _AltatecOpts.DefaultCreate = DefaultCreate;
            _AltatecOpts.DefaultAttributes = DefaultAttributes;
            ClearAttributes();
            InitAttrs();
        }

        /// <summary>
        /// Recursively fix children parents
        /// </summary>
        public override void _DeserializeFixParents(Altatec.MessageFramework.Xml.IEmfXML parentObj) {
            base._DeserializeFixParents(parentObj);
            if ((this.__ResonsibleHA != null))  {
                this.__ResonsibleHA._DeserializeFixParents(this);
	        }
            if ((this.__Category != null))  {
                this.__Category._DeserializeFixParents(this);
	        }
            if ((this.__Address != null))  {
                this.__Address._DeserializeFixParents(this);
	        }
            if ((this.__Role != null))  {
                this.__Role._DeserializeFixParents(this);
	        }
            if ((this.__Trainer != null))  {
                this.__Trainer._DeserializeFixParents(this);
	        }
            if ((_AltatecOpts.Filters.SetFilter != null))  {
                if ((this.ScriptsSpecified))  {
                    this.Scripts = this.__Scripts;
		        }
                if ((this.MinorSurgerySpecified))  {
                    this.MinorSurgery = this.__MinorSurgery;
		        }
                if ((this.ChildSurveillanceSpecified))  {
                    this.ChildSurveillance = this.__ChildSurveillance;
		        }
                if ((this.TwentyFourHourSpecified))  {
                    this.TwentyFourHour = this.__TwentyFourHour;
		        }
                if ((this.ConsulterSpecified))  {
                    this.Consulter = this.__Consulter;
		        }
                if ((this.ContractualRelationshipSpecified))  {
                    this.ContractualRelationship = this.__ContractualRelationship;
		        }
                if ((this.ContraceptiveSpecified))  {
                    this.Contraceptive = this.__Contraceptive;
		        }
                if ((this.RegistrarSpecified))  {
                    this.Registrar = this.__Registrar;
		        }
                if ((this.LocumSpecified))  {
                    this.Locum = this.__Locum;
		        }
                if ((this.DoctorSpecified))  {
                    this.Doctor = this.__Doctor;
		        }
                this.Telephone1 = this.__Telephone1;
                this.Mnemonic = this.__Mnemonic;
                this.Security1 = this.__Security1;
                this.PrescriptionCode = this.__PrescriptionCode;
                this.UKCCCode = this.__UKCCCode;
                this.PCSUser = this.__PCSUser;
                this.Email = this.__Email;
                this.NationalCode = this.__NationalCode;
                this.ActiveALTATECUser = this.__ActiveALTATECUser;
                this.Maternity = this.__Maternity;
                this.Security2 = this.__Security2;
                this.FirstNames = this.__FirstNames;
                this.ContractEnd = this.__ContractEnd;
                this.Telephone2 = this.__Telephone2;
                this.GmcCode = this.__GmcCode;
                this.ContractStart = this.__ContractStart;
                this.LastName = this.__LastName;
                this.Title = this.__Title;
                this.Fax = this.__Fax;
            }
        }

        /// <summary>
        /// True if any child element or item is defined. False if this object is empty.
        /// </summary>
        public bool Title_IsDefined {
            get {
                if ((this.__Title == null)) return false;
	            else
                    return true;
            }
        }
        
        /// <summary>
        /// True if any child element or item is defined. False if this object is empty.
        /// </summary>
        public bool ResonsibleHA_IsDefined {
            get {
                if ((this.__ResonsibleHA == null)) return false;
	            else if ((this.__ResonsibleHA != null)) return ((Altatec.MessageFramework.Xml.IEmfXML)(this.__ResonsibleHA))._IsDefined();
	            else return true;
            }
        }
        
        /// <summary>
        /// True if any child element or item is defined. False if this object is empty.
        /// </summary>
        public bool Telephone1_IsDefined {
            get {
                if ((this.__Telephone1 == null)) return false;
	            else
                    return true;
            }
        }
        
        /// <summary>
        /// True if any child element or item is defined. False if this object is empty.
        /// </summary>
        public bool Mnemonic_IsDefined {
            get {
                if ((this.__Mnemonic == null)) return false;
	            else
                    return true;
            }
        }
        
        /// <summary>
        /// True if any child element or item is defined. False if this object is empty.
        /// </summary>
        public bool Address_IsDefined {
            get {
                if ((this.__Address == null)) return false;
	            else if ((this.__Address != null)) return ((Altatec.MessageFramework.Xml.IEmfXML)(this.__Address))._IsDefined();
	            else return true;
            }
        }
        
        /// <summary>
        /// True if any child element or item is defined. False if this object is empty.
        /// </summary>
        public bool PrescriptionCode_IsDefined {
            get {
                if ((this.__PrescriptionCode == null)) return false;
	            else
                    return true;
            }
        }
        
        /// <summary>
        /// True if any child element or item is defined. False if this object is empty.
        /// </summary>
        public bool UKCCCode_IsDefined {
            get {
                if ((this.__UKCCCode == null)) return false;
	            else
                    return true;
            }
        }
        
        /// <summary>
        /// True if any child element or item is defined. False if this object is empty.
        /// </summary>
        public bool PCSUser_IsDefined {
            get {
                if ((this.__PCSUser == null)) return false;
	            else
                    return true;
            }
        }
        
        /// <summary>
        /// True if any child element or item is defined. False if this object is empty.
        /// </summary>
        public bool Email_IsDefined {
            get {
                if ((this.__Email == null)) return false;
	            else
                    return true;
            }
        }
        
        /// <summary>
        /// True if any child element or item is defined. False if this object is empty.
        /// </summary>
        public bool NationalCode_IsDefined {
            get {
                if ((this.__NationalCode == null)) return false;
	            else
                    return true;
            }
        }
        
        /// <summary>
        /// True if any child element or item is defined. False if this object is empty.
        /// </summary>
        public bool ActiveALTATECUser_IsDefined {
            get {
                if ((this.__ActiveALTATECUser == null)) return false;
	            else
                    return true;
            }
        }
        
        /// <summary>
        /// True if any child element or item is defined. False if this object is empty.
        /// </summary>
        public bool Maternity_IsDefined {
            get {
                if ((this.__Maternity == null)) return false;
	            else
                    return true;
            }
        }
        
        /// <summary>
        /// True if any child element or item is defined. False if this object is empty.
        /// </summary>
        public bool FirstNames_IsDefined {
            get {
                if ((this.__FirstNames == null)) return false;
	            else
                    return true;
            }
        }
        
        /// <summary>
        /// True if any child element or item is defined. False if this object is empty.
        /// </summary>
        public bool Trainer_IsDefined {
            get {
                if ((this.__Trainer == null)) return false;
	            else if ((this.__Trainer != null)) return ((Altatec.MessageFramework.Xml.IEmfXML)(this.__Trainer))._IsDefined();
	            else return true;
            }
        }
        
        /// <summary>
        /// True if any child element or item is defined. False if this object is empty.
        /// </summary>
        public bool ContractEnd_IsDefined {
            get {
                if ((this.__ContractEnd == null)) return false;
	            else
                    return true;
            }
        }
        
        /// <summary>
        /// True if any child element or item is defined. False if this object is empty.
        /// </summary>
        public bool Fax_IsDefined {
            get {
                if ((this.__Fax == null)) return false;
	            else
                    return true;
            }
        }
        
        /// <summary>
        /// True if any child element or item is defined. False if this object is empty.
        /// </summary>
        public bool Telephone2_IsDefined {
            get {
                if ((this.__Telephone2 == null)) return false;
	            else
                    return true;
            }
        }
        
        /// <summary>
        /// True if any child element or item is defined. False if this object is empty.
        /// </summary>
        public bool GmcCode_IsDefined {
            get {
                if ((this.__GmcCode == null)) return false;
	            else
                    return true;
            }
        }
        
        /// <summary>
        /// True if any child element or item is defined. False if this object is empty.
        /// </summary>
        public bool Category_IsDefined {
            get {
                if ((this.__Category == null)) return false;
	            else if ((this.__Category != null)) return ((Altatec.MessageFramework.Xml.IEmfXML)(this.__Category))._IsDefined();
	            else return true;
            }
        }
        
        /// <summary>
        /// True if any child element or item is defined. False if this object is empty.
        /// </summary>
        public bool ContractStart_IsDefined {
            get {
                if ((this.__ContractStart == null)) return false;
	            else
                    return true;
            }
        }
        
        /// <summary>
        /// True if any child element or item is defined. False if this object is empty.
        /// </summary>
        public bool LastName_IsDefined {
            get {
                if ((this.__LastName == null)) return false;
	            else
                    return true;
            }
        }
        
        /// <summary>
        /// True if any child element or item is defined. False if this object is empty.
        /// </summary>
        public bool Role_IsDefined {
            get {
                if ((this.__Role == null)) return false;
	            else if ((this.__Role != null)) return ((Altatec.MessageFramework.Xml.IEmfXML)(this.__Role))._IsDefined();
	            else return true;
            }
        }
    }
}
