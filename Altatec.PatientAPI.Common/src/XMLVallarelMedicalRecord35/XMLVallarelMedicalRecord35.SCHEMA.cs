namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35 {
    using System.Xml;
    using System.Xml.Serialization;
    using System;
    using System.CodeDom.Compiler;
    using Altatec.MessageFramework.Xml;
    

    [System.Xml.Serialization.XmlType(Namespace="http://records.example/open/MedicalRecord")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://records.example/open/MedicalRecord", IsNullable=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.SerializableAttribute()]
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
        
                    private string __ActiveUser;
        
                    private string __Security1;
        
                    private string __Security2;
                
                    [System.Xml.Serialization.XmlIgnore]
                    public bool Security1Specified;
                
                    [System.Xml.Serialization.XmlIgnore]
                    public bool Security2Specified;
                public string Mnemonic
		{
		            get {
		                if (_AltatecOpts.Filters.GetFilter == null) return __Mnemonic;
		                else return (string) _AltatecOpts.Filters.GetFilter(this, "Mnemonic", __Mnemonic);
		            }
		            set {
		                object __tmpVal = SetFilter(value, "Mnemonic");
		                    if (__tmpVal != null) {
		                        __Mnemonic = (string) __tmpVal;
                        }
                    }
		}
        
                        [System.Xml.Serialization.XmlElement(DataType="integer", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
                public string PCSUser
		{
		            get {
		                if (_AltatecOpts.Filters.GetFilter == null) return __PCSUser;
		                else return (string) _AltatecOpts.Filters.GetFilter(this, "PCSUser", __PCSUser);
		            }
		            set {
		                object __tmpVal = SetFilter(value, "PCSUser");
		                    if (__tmpVal != null) {
		                        __PCSUser = (string) __tmpVal;
                        }
                    }
		}
                public string ActiveALTATECUser
		{
		            get {
		                if (_AltatecOpts.Filters.GetFilter == null) return __ActiveALTATECUser;
		                else return (string) _AltatecOpts.Filters.GetFilter(this, "ActiveALTATECUser", __ActiveALTATECUser);
		            }
		            set {
		                object __tmpVal = SetFilter(value, "ActiveALTATECUser");
		                    if (__tmpVal != null) {
		                        __ActiveALTATECUser = (string) __tmpVal;
                        }
                    }
		}
                public string Title
		{
		            get {
		                if (_AltatecOpts.Filters.GetFilter == null) return __Title;
		                else return (string) _AltatecOpts.Filters.GetFilter(this, "Title", __Title);
		            }
		            set {
		                object __tmpVal = SetFilter(value, "Title");
		                    if (__tmpVal != null) {
		                        __Title = (string) __tmpVal;
                        }
                    }
		}
                public string FirstNames
		{
		            get {
		                if (_AltatecOpts.Filters.GetFilter == null) return __FirstNames;
		                else return (string) _AltatecOpts.Filters.GetFilter(this, "FirstNames", __FirstNames);
		            }
		            set {
		                object __tmpVal = SetFilter(value, "FirstNames");
		                    if (__tmpVal != null) {
		                        __FirstNames = (string) __tmpVal;
                        }
                    }
		}
                public string LastName
		{
		            get {
		                if (_AltatecOpts.Filters.GetFilter == null) return __LastName;
		                else return (string) _AltatecOpts.Filters.GetFilter(this, "LastName", __LastName);
		            }
		            set {
		                object __tmpVal = SetFilter(value, "LastName");
		                    if (__tmpVal != null) {
		                        __LastName = (string) __tmpVal;
                        }
                    }
		}
        
                        [System.Xml.Serialization.XmlElement("Category", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
                public PersonCategoryType Category
		{
		            get {
		                if ((_AltatecOpts.DefaultCreate == true))
		                    if (__Category == null) 
		                    {
		                    __Category =  new PersonCategoryType(this);
		                }
		                return __Category;
		            }
		            set {                
		                    __Category = value;
		                    if (__Category != null) __Category._DeserializeFixParents(this);
		                }
		}
                public string NationalCode
		{
		            get {
		                if (_AltatecOpts.Filters.GetFilter == null) return __NationalCode;
		                else return (string) _AltatecOpts.Filters.GetFilter(this, "NationalCode", __NationalCode);
		            }
		            set {
		                object __tmpVal = SetFilter(value, "NationalCode");
		                    if (__tmpVal != null) {
		                        __NationalCode = (string) __tmpVal;
                        }
                    }
		}
                public string PrescriptionCode
		{
		            get {
		                if (_AltatecOpts.Filters.GetFilter == null) return __PrescriptionCode;
		                else return (string) _AltatecOpts.Filters.GetFilter(this, "PrescriptionCode", __PrescriptionCode);
		            }
		            set {
		                object __tmpVal = SetFilter(value, "PrescriptionCode");
		                    if (__tmpVal != null) {
		                        __PrescriptionCode = (string) __tmpVal;
                        }
                    }
		}
        
                        [System.Xml.Serialization.XmlElement(DataType="integer", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
                public string GmcCode
		{
		            get {
		                if (_AltatecOpts.Filters.GetFilter == null) return __GmcCode;
		                else return (string) _AltatecOpts.Filters.GetFilter(this, "GmcCode", __GmcCode);
		            }
		            set {
		                object __tmpVal = SetFilter(value, "GmcCode");
		                    if (__tmpVal != null) {
		                        __GmcCode = (string) __tmpVal;
                        }
                    }
		}
                public string UKCCCode
		{
		            get {
		                if (_AltatecOpts.Filters.GetFilter == null) return __UKCCCode;
		                else return (string) _AltatecOpts.Filters.GetFilter(this, "UKCCCode", __UKCCCode);
		            }
		            set {
		                object __tmpVal = SetFilter(value, "UKCCCode");
		                    if (__tmpVal != null) {
		                        __UKCCCode = (string) __tmpVal;
                        }
                    }
		}
                public PersonTypeScripts Scripts
		{
		            get {
		                if (_AltatecOpts.Filters.GetFilter == null) return __Scripts;
		                else return (PersonTypeScripts) _AltatecOpts.Filters.GetFilter(this, "Scripts", __Scripts);
		            }
		            set {                
		                    object __tmpVal = SetFilter(value, "Scripts");
		                    if (__tmpVal != null) {
		                        __Scripts = (PersonTypeScripts) __tmpVal;
                        }
					ScriptsSpecified = !(__tmpVal == null);
		                }
		}
                    
                [System.Xml.Serialization.XmlIgnore]
                public bool ScriptsSpecified
                {
                    get { return __ScriptsSpecified;}
                    set { __ScriptsSpecified = value;}
                }
                public PersonTypeConsulter Consulter
		{
		            get {
		                if (_AltatecOpts.Filters.GetFilter == null) return __Consulter;
		                else return (PersonTypeConsulter) _AltatecOpts.Filters.GetFilter(this, "Consulter", __Consulter);
		            }
		            set {                
		                    object __tmpVal = SetFilter(value, "Consulter");
		                    if (__tmpVal != null) {
		                        __Consulter = (PersonTypeConsulter) __tmpVal;
                        }
					ConsulterSpecified = !(__tmpVal == null);
		                }
		}
                    
                [System.Xml.Serialization.XmlIgnore]
                public bool ConsulterSpecified
                {
                    get { return __ConsulterSpecified;}
                    set { __ConsulterSpecified = value;}
                }
                public string ContractStart
		{
		            get {
		                if (_AltatecOpts.Filters.GetFilter == null) return __ContractStart;
		                else return (string) _AltatecOpts.Filters.GetFilter(this, "ContractStart", __ContractStart);
		            }
		            set {
		            		object __tmpVal = SetFilter(value, "ContractStart");
		                    if (__tmpVal != null) {
		                        __ContractStart = (string) __tmpVal;
                        }
                    }
		}
                public string ContractEnd
		{
		            get {
		                if (_AltatecOpts.Filters.GetFilter == null) return __ContractEnd;
		                else return (string) _AltatecOpts.Filters.GetFilter(this, "ContractEnd", __ContractEnd);
		            }
		            set {
		                object __tmpVal = SetFilter(value, "ContractEnd");
		                    if (__tmpVal != null) {
		                        __ContractEnd = (string) __tmpVal;
                        }
                    }
		}
                public PersonTypeDoctor Doctor
		{
		            get {
		                if (_AltatecOpts.Filters.GetFilter == null) return __Doctor;
		                else return (PersonTypeDoctor) _AltatecOpts.Filters.GetFilter(this, "Doctor", __Doctor);
		            }
		            set {                
		                    object __tmpVal = SetFilter(value, "Doctor");
		                    if (__tmpVal != null) {
		                        __Doctor = (PersonTypeDoctor) __tmpVal;
                        }
					DoctorSpecified = !(__tmpVal == null);
		                }
		}
                    
                [System.Xml.Serialization.XmlIgnore]
                public bool DoctorSpecified
                {
                    get { return __DoctorSpecified;}
                    set { __DoctorSpecified = value;}
                }
                public PersonTypeLocum Locum
		{
		            get {
		                if (_AltatecOpts.Filters.GetFilter == null) return __Locum;
		                else return (PersonTypeLocum) _AltatecOpts.Filters.GetFilter(this, "Locum", __Locum);
		            }
		            set {                
		                    object __tmpVal = SetFilter(value, "Locum");
		                    if (__tmpVal != null) {
		                        __Locum = (PersonTypeLocum) __tmpVal;
                        }
					LocumSpecified = !(__tmpVal == null);
		                }
		}
                    
                [System.Xml.Serialization.XmlIgnore]
                public bool LocumSpecified
                {
                    get { return __LocumSpecified;}
                    set { __LocumSpecified = value;}
                }
                public PersonTypeRegistrar Registrar
		{
		            get {
		                if (_AltatecOpts.Filters.GetFilter == null) return __Registrar;
		                else return (PersonTypeRegistrar) _AltatecOpts.Filters.GetFilter(this, "Registrar", __Registrar);
		            }
		            set {                
		                    object __tmpVal = SetFilter(value, "Registrar");
		                    if (__tmpVal != null) {
		                        __Registrar = (PersonTypeRegistrar) __tmpVal;
                        }
					RegistrarSpecified = !(__tmpVal == null);
		                }
		}
                    
                [System.Xml.Serialization.XmlIgnore]
                public bool RegistrarSpecified
                {
                    get { return __RegistrarSpecified;}
                    set { __RegistrarSpecified = value;}
                }
                public string Maternity
		{
		            get {
		                if (_AltatecOpts.Filters.GetFilter == null) return __Maternity;
		                else return (string) _AltatecOpts.Filters.GetFilter(this, "Maternity", __Maternity);
		            }
		            set {
		                object __tmpVal = SetFilter(value, "Maternity");
		                    if (__tmpVal != null) {
		                        __Maternity = (string) __tmpVal;
                        }
                    }
		}
                public PersonTypeChildSurveillance ChildSurveillance
		{
		            get {
		                if (_AltatecOpts.Filters.GetFilter == null) return __ChildSurveillance;
		                else return (PersonTypeChildSurveillance) _AltatecOpts.Filters.GetFilter(this, "ChildSurveillance", __ChildSurveillance);
		            }
		            set {                
		                    object __tmpVal = SetFilter(value, "ChildSurveillance");
		                    if (__tmpVal != null) {
		                        __ChildSurveillance = (PersonTypeChildSurveillance) __tmpVal;
                        }
					ChildSurveillanceSpecified = !(__tmpVal == null);
		                }
		}
                    
                [System.Xml.Serialization.XmlIgnore]
                public bool ChildSurveillanceSpecified
                {
                    get { return __ChildSurveillanceSpecified;}
                    set { __ChildSurveillanceSpecified = value;}
                }
                public PersonTypeContraceptive Contraceptive
		{
		            get {
		                if (_AltatecOpts.Filters.GetFilter == null) return __Contraceptive;
		                else return (PersonTypeContraceptive) _AltatecOpts.Filters.GetFilter(this, "Contraceptive", __Contraceptive);
		            }
		            set {                
		                    object __tmpVal = SetFilter(value, "Contraceptive");
		                    if (__tmpVal != null) {
		                        __Contraceptive = (PersonTypeContraceptive) __tmpVal;
                        }
					ContraceptiveSpecified = !(__tmpVal == null);
		                }
		}
                    
                [System.Xml.Serialization.XmlIgnore]
                public bool ContraceptiveSpecified
                {
                    get { return __ContraceptiveSpecified;}
                    set { __ContraceptiveSpecified = value;}
                }
                public PersonTypeTwentyFourHour TwentyFourHour
		{
		            get {
		                if (_AltatecOpts.Filters.GetFilter == null) return __TwentyFourHour;
		                else return (PersonTypeTwentyFourHour) _AltatecOpts.Filters.GetFilter(this, "TwentyFourHour", __TwentyFourHour);
		            }
		            set {                
		                    object __tmpVal = SetFilter(value, "TwentyFourHour");
		                    if (__tmpVal != null) {
		                        __TwentyFourHour = (PersonTypeTwentyFourHour) __tmpVal;
                        }
					TwentyFourHourSpecified = !(__tmpVal == null);
		                }
		}
                    
                [System.Xml.Serialization.XmlIgnore]
                public bool TwentyFourHourSpecified
                {
                    get { return __TwentyFourHourSpecified;}
                    set { __TwentyFourHourSpecified = value;}
                }
                public PersonTypeMinorSurgery MinorSurgery
		{
		            get {
		                if (_AltatecOpts.Filters.GetFilter == null) return __MinorSurgery;
		                else return (PersonTypeMinorSurgery) _AltatecOpts.Filters.GetFilter(this, "MinorSurgery", __MinorSurgery);
		            }
		            set {                
		                    object __tmpVal = SetFilter(value, "MinorSurgery");
		                    if (__tmpVal != null) {
		                        __MinorSurgery = (PersonTypeMinorSurgery) __tmpVal;
                        }
					MinorSurgerySpecified = !(__tmpVal == null);
		                }
		}
                    
                [System.Xml.Serialization.XmlIgnore]
                public bool MinorSurgerySpecified
                {
                    get { return __MinorSurgerySpecified;}
                    set { __MinorSurgerySpecified = value;}
                }
        
                        [System.Xml.Serialization.XmlElement("ResonsibleHA", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
                public IdentType ResonsibleHA
		{
		            get {
		                if ((_AltatecOpts.DefaultCreate == true))
		                    if (__ResonsibleHA == null) 
		                    {
		                    __ResonsibleHA =  new IdentType(this);
		                }
		                return __ResonsibleHA;
		            }
		            set {                
		                    __ResonsibleHA = value;
		                    if (__ResonsibleHA != null) __ResonsibleHA._DeserializeFixParents(this);
		                }
		}
        
                        [System.Xml.Serialization.XmlElement("Trainer", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
                public IdentType Trainer
		{
		            get {
		                if ((_AltatecOpts.DefaultCreate == true))
		                    if (__Trainer == null) 
		                    {
		                    __Trainer =  new IdentType(this);
		                }
		                return __Trainer;
		            }
		            set {                
		                    __Trainer = value;
		                    if (__Trainer != null) __Trainer._DeserializeFixParents(this);
		                }
		}
                public PersonTypeContractualRelationship ContractualRelationship
		{
		            get {
		                if (_AltatecOpts.Filters.GetFilter == null) return __ContractualRelationship;
		                else return (PersonTypeContractualRelationship) _AltatecOpts.Filters.GetFilter(this, "ContractualRelationship", __ContractualRelationship);
		            }
		            set {                
		                    object __tmpVal = SetFilter(value, "ContractualRelationship");
		                    if (__tmpVal != null) {
		                        __ContractualRelationship = (PersonTypeContractualRelationship) __tmpVal;
                        }
					ContractualRelationshipSpecified = !(__tmpVal == null);
		                }
		}
                    
                [System.Xml.Serialization.XmlIgnore]
                public bool ContractualRelationshipSpecified
                {
                    get { return __ContractualRelationshipSpecified;}
                    set { __ContractualRelationshipSpecified = value;}
                }
        
                        [System.Xml.Serialization.XmlElement("Address", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
                public AddressType Address
		{
		            get {
		                if ((_AltatecOpts.DefaultCreate == true))
		                    if (__Address == null) 
		                    {
		                    __Address =  new AddressType(this);
		                }
		                return __Address;
		            }
		            set {                
		                    __Address = value;
		                    if (__Address != null) __Address._DeserializeFixParents(this);
		                }
		}
                public string Telephone1
		{
		            get {
		                if (_AltatecOpts.Filters.GetFilter == null) return __Telephone1;
		                else return (string) _AltatecOpts.Filters.GetFilter(this, "Telephone1", __Telephone1);
		            }
		            set {
		                object __tmpVal = SetFilter(value, "Telephone1");
		                    if (__tmpVal != null) {
		                        __Telephone1 = (string) __tmpVal;
                        }
                    }
		}
                public string Telephone2
		{
		            get {
		                if (_AltatecOpts.Filters.GetFilter == null) return __Telephone2;
		                else return (string) _AltatecOpts.Filters.GetFilter(this, "Telephone2", __Telephone2);
		            }
		            set {
		                object __tmpVal = SetFilter(value, "Telephone2");
		                    if (__tmpVal != null) {
		                        __Telephone2 = (string) __tmpVal;
                        }
                    }
		}
                public string Fax
		{
		            get {
		                if (_AltatecOpts.Filters.GetFilter == null) return __Fax;
		                else return (string) _AltatecOpts.Filters.GetFilter(this, "Fax", __Fax);
		            }
		            set {
		                object __tmpVal = SetFilter(value, "Fax");
		                    if (__tmpVal != null) {
		                        __Fax = (string) __tmpVal;
                        }
                    }
		}
                public string Email
		{
		            get {
		                if (_AltatecOpts.Filters.GetFilter == null) return __Email;
		                else return (string) _AltatecOpts.Filters.GetFilter(this, "Email", __Email);
		            }
		            set {
		                object __tmpVal = SetFilter(value, "Email");
		                    if (__tmpVal != null) {
		                        __Email = (string) __tmpVal;
                        }
                    }
		}
        
                        [System.Xml.Serialization.XmlElement("Role", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
                public RoleType Role
		{
		            get {
		                if ((_AltatecOpts.DefaultCreate == true))
		                    if (__Role == null) 
		                    {
		                    __Role =  new RoleType(this);
		                }
		                return __Role;
		            }
		            set {                
		                    __Role = value;
		                    if (__Role != null) __Role._DeserializeFixParents(this);
		                }
		}
                public string ActiveUser
		{
		            get {
		                if (_AltatecOpts.Filters.GetFilter == null) return __ActiveUser;
		                else return (string) _AltatecOpts.Filters.GetFilter(this, "ActiveUser", __ActiveUser);
		            }
		            set {
		                object __tmpVal = SetFilter(value, "ActiveUser");
		                    if (__tmpVal != null) {
		                        __ActiveUser = (string) __tmpVal;
                        }
                    }
		}
        
                        [System.Xml.Serialization.XmlAttribute(Namespace="http://records.example/open/MedicalRecord", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
                public string Security1
		{
		            get {
		                if (_AltatecOpts.Filters.GetFilter == null) return __Security1;
		                else return (string) _AltatecOpts.Filters.GetFilter(this, "Security1", __Security1);
		            }
		            set {                
		                    object __tmpVal = SetFilter(value, "Security1");
		                    if (__tmpVal != null) {
		                        __Security1 = (string) __tmpVal;
                        }
					Security1Specified = !(__tmpVal == null);
		                }
		}
        
                        [System.Xml.Serialization.XmlAttribute(Namespace="http://records.example/open/MedicalRecord", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
                public string Security2
		{
		            get {
		                if (_AltatecOpts.Filters.GetFilter == null) return __Security2;
		                else return (string) _AltatecOpts.Filters.GetFilter(this, "Security2", __Security2);
		            }
		            set {                
		                    object __tmpVal = SetFilter(value, "Security2");
		                    if (__tmpVal != null) {
		                        __Security2 = (string) __tmpVal;
                        }
					Security2Specified = !(__tmpVal == null);
		                }
		}
            public override  string Xml {
                get {
                    return EmfXMLSerializer.ToXml(this, this.GetType());
                }
            }

            public static new PersonType FromXml(string Xml) 
            {
                PersonType __Object = (PersonType) EmfXMLSerializer.FromXml(Xml, typeof(PersonType));
                __Object._DeserializeFixParents(null);
                return __Object;
            }
            
            public static new PersonType FromXml(string Xml, EmfXmlOptions xmlOptions)
            {
                PersonType __Object = (PersonType) EmfXMLSerializer.FromXml(Xml, typeof(PersonType));
                __Object._AltatecOpts = xmlOptions;
                __Object._DeserializeFixParents(null);
                return __Object;
            }
            public static PersonType FromLegacyXml(string Xml, EmfXmlOptions xmlOptions)
            {
                PersonType __Object = new PersonType(xmlOptions);
                EmfXMLSerializer.FromLegacyXml(Xml, __Object);
                return __Object;
            }
            public static PersonType FromLegacyXml(string Xml)
            {
                PersonType __Object = new PersonType(true, false);
                EmfXMLSerializer.FromLegacyXml(Xml, __Object);
                return __Object;
            }

                        public override void InitAttrs() 
            {
                base.InitAttrs();
            }
            
        	public override void ClearAttributes()
        	{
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
            
            public PersonType(IEmfXML parentObj) : base(parentObj) 
            {
                
                ClearAttributes();
                InitAttrs();
            }

            public PersonType(EmfXmlOptions opts) : base(opts) 
            {
                
                ClearAttributes();
                InitAttrs();
            }

    
            public PersonType() : base(null)
            {
                ClearAttributes();
                InitAttrs();
            }
            
            public PersonType(bool DefaultCreate, bool DefaultAttributes) : base(null)
            {
                this._AltatecOpts.DefaultCreate = DefaultCreate;
                this._AltatecOpts.DefaultAttributes = DefaultAttributes;
                ClearAttributes();
                InitAttrs();
            }
                                    public override void _DeserializeFixParents(IEmfXML parentObj)
            {
                base._DeserializeFixParents(parentObj);
                
                if (__ResonsibleHA != null) __ResonsibleHA._DeserializeFixParents(this);
                if (__Category != null) __Category._DeserializeFixParents(this);
                if (__Address != null) __Address._DeserializeFixParents(this);
                if (__Role != null) __Role._DeserializeFixParents(this);
                if (__Trainer != null) __Trainer._DeserializeFixParents(this);
					
				if (this._AltatecOpts.Filters.SetFilter != null) {
		                                            if (ScriptsSpecified) {
		                            	Scripts = __Scripts;													}
					                                            if (MinorSurgerySpecified) {
		                            	MinorSurgery = __MinorSurgery;													}
					                                            if (ChildSurveillanceSpecified) {
		                            	ChildSurveillance = __ChildSurveillance;													}
					                                            if (TwentyFourHourSpecified) {
		                            	TwentyFourHour = __TwentyFourHour;													}
					                                            if (ConsulterSpecified) {
		                            	Consulter = __Consulter;													}
					                                            if (ContractualRelationshipSpecified) {
		                            	ContractualRelationship = __ContractualRelationship;													}
					                                            if (ContraceptiveSpecified) {
		                            	Contraceptive = __Contraceptive;													}
					                                            if (RegistrarSpecified) {
		                            	Registrar = __Registrar;													}
					                                            if (LocumSpecified) {
		                            	Locum = __Locum;													}
					                                            if (DoctorSpecified) {
		                            	Doctor = __Doctor;													}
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
				}	}
             public bool Title_IsDefined {
                get {
                    return (__Title != null);
                }
            }
            public bool ResonsibleHA_IsDefined {
                get {
                    if (__ResonsibleHA == null) return false;
                    else if (__ResonsibleHA != null)
                        return (__ResonsibleHA)._IsDefined();
                    else
                        return true;
                }
            }
            public bool Telephone1_IsDefined {
                get {
                    return (__Telephone1 != null);
                }
            }
            public bool Mnemonic_IsDefined {
                get {
                    return (__Mnemonic != null);
                }
            }
            public bool Address_IsDefined {
                get {
                    if (__Address == null) return false;
                    else if (__Address != null)
                        return (__Address)._IsDefined();
                    else
                        return true;
                }
            }
            public bool PrescriptionCode_IsDefined {
                get {
                    return (__PrescriptionCode != null);
                }
            }
            public bool UKCCCode_IsDefined {
                get {
                    return (__UKCCCode != null);
                }
            }
            public bool PCSUser_IsDefined {
                get {
                    return (__PCSUser != null);
                }
            }
            public bool Email_IsDefined {
                get {
                    return (__Email != null);
                }
            }
            public bool NationalCode_IsDefined {
                get {
                    return (__NationalCode != null);
                }
            }
            public bool ActiveALTATECUser_IsDefined {
                get {
                    return (__ActiveALTATECUser != null);
                }
            }
            public bool Maternity_IsDefined {
                get {
                    return (__Maternity != null);
                }
            }
            public bool FirstNames_IsDefined {
                get {
                    return (__FirstNames != null);
                }
            }
            public bool Trainer_IsDefined {
                get {
                    if (__Trainer == null) return false;
                    else if (__Trainer != null)
                        return (__Trainer)._IsDefined();
                    else
                        return true;
                }
            }
            public bool ContractEnd_IsDefined {
                get {
                    return (__ContractEnd != null);
                }
            }
            public bool Fax_IsDefined {
                get {
                    return (__Fax != null);
                }
            }
            public bool Telephone2_IsDefined {
                get {
                    return (__Telephone2 != null);
                }
            }
            public bool GmcCode_IsDefined {
                get {
                    return (__GmcCode != null);
                }
            }
            public bool Category_IsDefined {
                get {
                    if (__Category == null) return false;
                    else if (__Category != null)
                        return (__Category)._IsDefined();
                    else
                        return true;
                }
            }
            public bool ActiveUser_IsDefined {
                get {
                    return (__ActiveUser != null);
                }
            }
            public bool ContractStart_IsDefined {
                get {
                    return (__ContractStart != null);
                }
            }
            public bool LastName_IsDefined {
                get {
                    return (__LastName != null);
                }
            }
            public bool Role_IsDefined {
                get {
                    if (__Role == null) return false;
                    else if (__Role != null)
                        return (__Role)._IsDefined();
                    else
                        return true;
                }
            }
            }
}
