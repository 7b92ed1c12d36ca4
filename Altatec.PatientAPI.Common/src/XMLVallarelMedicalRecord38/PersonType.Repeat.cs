// static rendering: FilteredImport C#
namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38 {
  // ===========================================================================
  [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
  [System.SerializableAttribute()]
  [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.medicalrecord.example/open/MedicalRecord")]
  [System.ComponentModel.DesignerCategoryAttribute("code")]
  [System.Diagnostics.DebuggerStepThroughAttribute()]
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
    public string Mnemonic { get { return (_AltatecOpts.Filters.GetFilter!=null) ? (string) _AltatecOpts.Filters.GetFilter(this,"Mnemonic",__Mnemonic) :__Mnemonic;} 
      set { object ___filt = SetFilter(value, "Mnemonic"); if (___filt!=null) {__Mnemonic=(string)___filt;} } }
    [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
    public string PCSUser { get { return (_AltatecOpts.Filters.GetFilter!=null) ? (string) _AltatecOpts.Filters.GetFilter(this,"PCSUser",__PCSUser) :__PCSUser;} 
      set { object ___filt = SetFilter(value, "PCSUser"); if (___filt!=null) {__PCSUser=(string)___filt;} } }
    public string ActiveALTATECUser { get { return (_AltatecOpts.Filters.GetFilter!=null) ? (string) _AltatecOpts.Filters.GetFilter(this,"ActiveALTATECUser",__ActiveALTATECUser) :__ActiveALTATECUser;} 
      set { object ___filt = SetFilter(value, "ActiveALTATECUser"); if (___filt!=null) {__ActiveALTATECUser=(string)___filt;} } }
    public string Title { get { return (_AltatecOpts.Filters.GetFilter!=null) ? (string) _AltatecOpts.Filters.GetFilter(this,"Title",__Title) :__Title;} 
      set { object ___filt = SetFilter(value, "Title"); if (___filt!=null) {__Title=(string)___filt;} } }
    public string FirstNames { get { return (_AltatecOpts.Filters.GetFilter!=null) ? (string) _AltatecOpts.Filters.GetFilter(this,"FirstNames",__FirstNames) :__FirstNames;} 
      set { object ___filt = SetFilter(value, "FirstNames"); if (___filt!=null) {__FirstNames=(string)___filt;} } }
    public string LastName { get { return (_AltatecOpts.Filters.GetFilter!=null) ? (string) _AltatecOpts.Filters.GetFilter(this,"LastName",__LastName) :__LastName;} 
      set { object ___filt = SetFilter(value, "LastName"); if (___filt!=null) {__LastName=(string)___filt;} } }
    [System.Xml.Serialization.XmlElementAttribute("Category", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
    public PersonCategoryType Category { get {if (_AltatecOpts.DefaultCreate && __Category==null) __Category=new PersonCategoryType(this); return __Category;} 
      set { __Category=value; if (__Category!=null) {__Category._DeserializeFixParents(this);}} }
    public string NationalCode { get { return (_AltatecOpts.Filters.GetFilter!=null) ? (string) _AltatecOpts.Filters.GetFilter(this,"NationalCode",__NationalCode) :__NationalCode;} 
      set { object ___filt = SetFilter(value, "NationalCode"); if (___filt!=null) {__NationalCode=(string)___filt;} } }
    public string PrescriptionCode { get { return (_AltatecOpts.Filters.GetFilter!=null) ? (string) _AltatecOpts.Filters.GetFilter(this,"PrescriptionCode",__PrescriptionCode) :__PrescriptionCode;} 
      set { object ___filt = SetFilter(value, "PrescriptionCode"); if (___filt!=null) {__PrescriptionCode=(string)___filt;} } }
    [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
    public string GmcCode { get { return (_AltatecOpts.Filters.GetFilter!=null) ? (string) _AltatecOpts.Filters.GetFilter(this,"GmcCode",__GmcCode) :__GmcCode;} 
      set { object ___filt = SetFilter(value, "GmcCode"); if (___filt!=null) {__GmcCode=(string)___filt;} } }
    public string UKCCCode { get { return (_AltatecOpts.Filters.GetFilter!=null) ? (string) _AltatecOpts.Filters.GetFilter(this,"UKCCCode",__UKCCCode) :__UKCCCode;} 
      set { object ___filt = SetFilter(value, "UKCCCode"); if (___filt!=null) {__UKCCCode=(string)___filt;} } }
    public PersonTypeScripts Scripts { get { return (_AltatecOpts.Filters.GetFilter!=null) ? (PersonTypeScripts) _AltatecOpts.Filters.GetFilter(this,"Scripts",__Scripts) :__Scripts;} 
      set { object ___filt = SetFilter(value, "Scripts"); if (___filt!=null) {__Scripts=(PersonTypeScripts)___filt;}  ScriptsSpecified=___filt!=null;} }
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool ScriptsSpecified { get { return __ScriptsSpecified; } set { __ScriptsSpecified=value;} }
    public PersonTypeConsulter Consulter { get { return (_AltatecOpts.Filters.GetFilter!=null) ? (PersonTypeConsulter) _AltatecOpts.Filters.GetFilter(this,"Consulter",__Consulter) :__Consulter;} 
      set { object ___filt = SetFilter(value, "Consulter"); if (___filt!=null) {__Consulter=(PersonTypeConsulter)___filt;}  ConsulterSpecified=___filt!=null;} }
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool ConsulterSpecified { get { return __ConsulterSpecified; } set { __ConsulterSpecified=value;} }
    public string ContractStart { get { return (_AltatecOpts.Filters.GetFilter!=null) ? (string) _AltatecOpts.Filters.GetFilter(this,"ContractStart",__ContractStart) :__ContractStart;} 
      set { object ___filt = SetFilter(value, "ContractStart"); if (___filt!=null) {__ContractStart=(string)___filt;} } }
    public string ContractEnd { get { return (_AltatecOpts.Filters.GetFilter!=null) ? (string) _AltatecOpts.Filters.GetFilter(this,"ContractEnd",__ContractEnd) :__ContractEnd;} 
      set { object ___filt = SetFilter(value, "ContractEnd"); if (___filt!=null) {__ContractEnd=(string)___filt;} } }
    public PersonTypeDoctor Doctor { get { return (_AltatecOpts.Filters.GetFilter!=null) ? (PersonTypeDoctor) _AltatecOpts.Filters.GetFilter(this,"Doctor",__Doctor) :__Doctor;} 
      set { object ___filt = SetFilter(value, "Doctor"); if (___filt!=null) {__Doctor=(PersonTypeDoctor)___filt;}  DoctorSpecified=___filt!=null;} }
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool DoctorSpecified { get { return __DoctorSpecified; } set { __DoctorSpecified=value;} }
    public PersonTypeLocum Locum { get { return (_AltatecOpts.Filters.GetFilter!=null) ? (PersonTypeLocum) _AltatecOpts.Filters.GetFilter(this,"Locum",__Locum) :__Locum;} 
      set { object ___filt = SetFilter(value, "Locum"); if (___filt!=null) {__Locum=(PersonTypeLocum)___filt;}  LocumSpecified=___filt!=null;} }
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool LocumSpecified { get { return __LocumSpecified; } set { __LocumSpecified=value;} }
    public PersonTypeRegistrar Registrar { get { return (_AltatecOpts.Filters.GetFilter!=null) ? (PersonTypeRegistrar) _AltatecOpts.Filters.GetFilter(this,"Registrar",__Registrar) :__Registrar;} 
      set { object ___filt = SetFilter(value, "Registrar"); if (___filt!=null) {__Registrar=(PersonTypeRegistrar)___filt;}  RegistrarSpecified=___filt!=null;} }
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool RegistrarSpecified { get { return __RegistrarSpecified; } set { __RegistrarSpecified=value;} }
    public string Maternity { get { return (_AltatecOpts.Filters.GetFilter!=null) ? (string) _AltatecOpts.Filters.GetFilter(this,"Maternity",__Maternity) :__Maternity;} 
      set { object ___filt = SetFilter(value, "Maternity"); if (___filt!=null) {__Maternity=(string)___filt;} } }
    public PersonTypeChildSurveillance ChildSurveillance { get { return (_AltatecOpts.Filters.GetFilter!=null) ? (PersonTypeChildSurveillance) _AltatecOpts.Filters.GetFilter(this,"ChildSurveillance",__ChildSurveillance) :__ChildSurveillance;} 
      set { object ___filt = SetFilter(value, "ChildSurveillance"); if (___filt!=null) {__ChildSurveillance=(PersonTypeChildSurveillance)___filt;}  ChildSurveillanceSpecified=___filt!=null;} }
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool ChildSurveillanceSpecified { get { return __ChildSurveillanceSpecified; } set { __ChildSurveillanceSpecified=value;} }
    public PersonTypeContraceptive Contraceptive { get { return (_AltatecOpts.Filters.GetFilter!=null) ? (PersonTypeContraceptive) _AltatecOpts.Filters.GetFilter(this,"Contraceptive",__Contraceptive) :__Contraceptive;} 
      set { object ___filt = SetFilter(value, "Contraceptive"); if (___filt!=null) {__Contraceptive=(PersonTypeContraceptive)___filt;}  ContraceptiveSpecified=___filt!=null;} }
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool ContraceptiveSpecified { get { return __ContraceptiveSpecified; } set { __ContraceptiveSpecified=value;} }
    public PersonTypeTwentyFourHour TwentyFourHour { get { return (_AltatecOpts.Filters.GetFilter!=null) ? (PersonTypeTwentyFourHour) _AltatecOpts.Filters.GetFilter(this,"TwentyFourHour",__TwentyFourHour) :__TwentyFourHour;} 
      set { object ___filt = SetFilter(value, "TwentyFourHour"); if (___filt!=null) {__TwentyFourHour=(PersonTypeTwentyFourHour)___filt;}  TwentyFourHourSpecified=___filt!=null;} }
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool TwentyFourHourSpecified { get { return __TwentyFourHourSpecified; } set { __TwentyFourHourSpecified=value;} }
    public PersonTypeMinorSurgery MinorSurgery { get { return (_AltatecOpts.Filters.GetFilter!=null) ? (PersonTypeMinorSurgery) _AltatecOpts.Filters.GetFilter(this,"MinorSurgery",__MinorSurgery) :__MinorSurgery;} 
      set { object ___filt = SetFilter(value, "MinorSurgery"); if (___filt!=null) {__MinorSurgery=(PersonTypeMinorSurgery)___filt;}  MinorSurgerySpecified=___filt!=null;} }
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool MinorSurgerySpecified { get { return __MinorSurgerySpecified; } set { __MinorSurgerySpecified=value;} }
    [System.Xml.Serialization.XmlElementAttribute("ResonsibleHA", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
    public IdentType ResonsibleHA { get {if (_AltatecOpts.DefaultCreate && __ResonsibleHA==null) __ResonsibleHA=new IdentType(this); return __ResonsibleHA;} 
      set { __ResonsibleHA=value; if (__ResonsibleHA!=null) {__ResonsibleHA._DeserializeFixParents(this);}} }
    [System.Xml.Serialization.XmlElementAttribute("Trainer", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
    public IdentType Trainer { get {if (_AltatecOpts.DefaultCreate && __Trainer==null) __Trainer=new IdentType(this); return __Trainer;} 
      set { __Trainer=value; if (__Trainer!=null) {__Trainer._DeserializeFixParents(this);}} }
    public PersonTypeContractualRelationship ContractualRelationship { get { return (_AltatecOpts.Filters.GetFilter!=null) ? (PersonTypeContractualRelationship) _AltatecOpts.Filters.GetFilter(this,"ContractualRelationship",__ContractualRelationship) :__ContractualRelationship;} 
      set { object ___filt = SetFilter(value, "ContractualRelationship"); if (___filt!=null) {__ContractualRelationship=(PersonTypeContractualRelationship)___filt;}  ContractualRelationshipSpecified=___filt!=null;} }
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool ContractualRelationshipSpecified { get { return __ContractualRelationshipSpecified; } set { __ContractualRelationshipSpecified=value;} }
    [System.Xml.Serialization.XmlElementAttribute("Address", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
    public AddressType Address { get {if (_AltatecOpts.DefaultCreate && __Address==null) __Address=new AddressType(this); return __Address;} 
      set { __Address=value; if (__Address!=null) {__Address._DeserializeFixParents(this);}} }
    public string Telephone1 { get { return (_AltatecOpts.Filters.GetFilter!=null) ? (string) _AltatecOpts.Filters.GetFilter(this,"Telephone1",__Telephone1) :__Telephone1;} 
      set { object ___filt = SetFilter(value, "Telephone1"); if (___filt!=null) {__Telephone1=(string)___filt;} } }
    public string Telephone2 { get { return (_AltatecOpts.Filters.GetFilter!=null) ? (string) _AltatecOpts.Filters.GetFilter(this,"Telephone2",__Telephone2) :__Telephone2;} 
      set { object ___filt = SetFilter(value, "Telephone2"); if (___filt!=null) {__Telephone2=(string)___filt;} } }
    public string Fax { get { return (_AltatecOpts.Filters.GetFilter!=null) ? (string) _AltatecOpts.Filters.GetFilter(this,"Fax",__Fax) :__Fax;} 
      set { object ___filt = SetFilter(value, "Fax"); if (___filt!=null) {__Fax=(string)___filt;} } }
    public string Email { get { return (_AltatecOpts.Filters.GetFilter!=null) ? (string) _AltatecOpts.Filters.GetFilter(this,"Email",__Email) :__Email;} 
      set { object ___filt = SetFilter(value, "Email"); if (___filt!=null) {__Email=(string)___filt;} } }
    [System.Xml.Serialization.XmlElementAttribute("Role", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
    public RoleType Role { get {if (_AltatecOpts.DefaultCreate && __Role==null) __Role=new RoleType(this); return __Role;} 
      set { __Role=value; if (__Role!=null) {__Role._DeserializeFixParents(this);}} }
    [System.Xml.Serialization.XmlAttributeAttribute(Namespace="http://www.medicalrecord.example/open/MedicalRecord", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string Security1 { get { return (_AltatecOpts.Filters.GetFilter!=null) ? (string) _AltatecOpts.Filters.GetFilter(this,"Security1",__Security1) :__Security1;} 
      set { object ___filt = SetFilter(value, "Security1"); if (___filt!=null) {__Security1=(string)___filt;}  Security1Specified=___filt!=null;} }
    [System.Xml.Serialization.XmlAttributeAttribute(Namespace="http://www.medicalrecord.example/open/MedicalRecord", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string Security2 { get { return (_AltatecOpts.Filters.GetFilter!=null) ? (string) _AltatecOpts.Filters.GetFilter(this,"Security2",__Security2) :__Security2;} 
      set { object ___filt = SetFilter(value, "Security2"); if (___filt!=null) {__Security2=(string)___filt;}  Security2Specified=___filt!=null;} }
    // WRITERS
    public override string Xml { get {return Altatec.MessageFramework.Xml.EmfXMLSerializer.ToXml(this,GetType());} }
    
    public static PersonType FromXml(string Xml) {
      PersonType retVal = (PersonType) Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml,typeof(PersonType));
      retVal._DeserializeFixParents(null);
      return retVal;
    }
    
    public static PersonType FromXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
      PersonType retVal = (PersonType) Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml,typeof(PersonType));
      retVal._AltatecOpts=xmlOptions;
      retVal._DeserializeFixParents(null);
      return retVal;
    }
    public static PersonType FromLegacyXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
      var ret=new PersonType(xmlOptions);
      Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml,ret);
      return ret;
    }
    
    public static PersonType FromLegacyXml(string Xml) {
      var ret=new PersonType(true, false);
      Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml,ret);
      return ret;
    }
    
    public override void InitAttrs() {
      base.InitAttrs();
    }
    
    public override void ClearAttributes() {
      base.ClearAttributes();
      ScriptsSpecified=false;
      ConsulterSpecified=false;
      DoctorSpecified=false;
      LocumSpecified=false;
      RegistrarSpecified=false;
      ChildSurveillanceSpecified=false;
      ContraceptiveSpecified=false;
      TwentyFourHourSpecified=false;
      MinorSurgerySpecified=false;
      ContractualRelationshipSpecified=false;
      Security1Specified=false;
      Security2Specified=false;
    }
    
    public PersonType(Altatec.MessageFramework.Xml.IEmfXML parentObj) : base(parentObj) {ClearAttributes();InitAttrs();}
    
    public PersonType(Altatec.MessageFramework.Xml.EmfXmlOptions opts) : base(opts) {ClearAttributes();InitAttrs();}
  
	  public PersonType() : base((Altatec.MessageFramework.Xml.IEmfXML)null) {ClearAttributes();InitAttrs();}
	  public PersonType(bool DefaultCreate, bool DefaultAttributes) : base((Altatec.MessageFramework.Xml.IEmfXML)null) { _AltatecOpts.DefaultCreate=DefaultCreate; _AltatecOpts.DefaultAttributes=DefaultAttributes; ClearAttributes(); InitAttrs();}
    
    public override void _DeserializeFixParents(Altatec.MessageFramework.Xml.IEmfXML parentObj) {
      base._DeserializeFixParents(parentObj);
      // Fix _parent for element objects, dealing with inconsistent object graphs after deserialization ===
      if(__ResonsibleHA!=null) {__ResonsibleHA._DeserializeFixParents(this);}
      if(__Category!=null) {__Category._DeserializeFixParents(this);}
      if(__Address!=null) {__Address._DeserializeFixParents(this);}
      if(__Role!=null) {__Role._DeserializeFixParents(this);}
      if(__Trainer!=null) {__Trainer._DeserializeFixParents(this);}
      if(_AltatecOpts.Filters.SetFilter!=null) {
        // Fix _parent for global-attributed ELEMENT (Not primitive). This is to get things to work with filters ===
        if(ScriptsSpecified) {Scripts=__Scripts;}
        if(MinorSurgerySpecified) {MinorSurgery=__MinorSurgery;}
        if(ChildSurveillanceSpecified) {ChildSurveillance=__ChildSurveillance;}
        if(TwentyFourHourSpecified) {TwentyFourHour=__TwentyFourHour;}
        if(ConsulterSpecified) {Consulter=__Consulter;}
        if(ContractualRelationshipSpecified) {ContractualRelationship=__ContractualRelationship;}
        if(ContraceptiveSpecified) {Contraceptive=__Contraceptive;}
        if(RegistrarSpecified) {Registrar=__Registrar;}
        if(LocumSpecified) {Locum=__Locum;}
        if(DoctorSpecified) {Doctor=__Doctor;}
        // Assign primitive attributes and any local-use-only elements to have their filters applied on Deserialization ===
        Telephone1=__Telephone1;
        Mnemonic=__Mnemonic;
        Security1=__Security1;
        PrescriptionCode=__PrescriptionCode;
        UKCCCode=__UKCCCode;
        PCSUser=__PCSUser;
        Email=__Email;
        NationalCode=__NationalCode;
        ActiveALTATECUser=__ActiveALTATECUser;
        Maternity=__Maternity;
        Security2=__Security2;
        FirstNames=__FirstNames;
        ContractEnd=__ContractEnd;
        Telephone2=__Telephone2;
        GmcCode=__GmcCode;
        ContractStart=__ContractStart;
        LastName=__LastName;
        Title=__Title;
        Fax=__Fax;
      }
    }
    
    // "Defined" checkers ===
    public bool Title_IsDefined {get {return __Title!=null;}}
    public bool ResonsibleHA_IsDefined {get {return __ResonsibleHA!=null && ((Altatec.MessageFramework.Xml.IEmfXML)__ResonsibleHA)._IsDefined();}}
    public bool Telephone1_IsDefined {get {return __Telephone1!=null;}}
    public bool Mnemonic_IsDefined {get {return __Mnemonic!=null;}}
    public bool Address_IsDefined {get {return __Address!=null && ((Altatec.MessageFramework.Xml.IEmfXML)__Address)._IsDefined();}}
    public bool PrescriptionCode_IsDefined {get {return __PrescriptionCode!=null;}}
    public bool UKCCCode_IsDefined {get {return __UKCCCode!=null;}}
    public bool PCSUser_IsDefined {get {return __PCSUser!=null;}}
    public bool Email_IsDefined {get {return __Email!=null;}}
    public bool NationalCode_IsDefined {get {return __NationalCode!=null;}}
    public bool ActiveALTATECUser_IsDefined {get {return __ActiveALTATECUser!=null;}}
    public bool Maternity_IsDefined {get {return __Maternity!=null;}}
    public bool FirstNames_IsDefined {get {return __FirstNames!=null;}}
    public bool Trainer_IsDefined {get {return __Trainer!=null && ((Altatec.MessageFramework.Xml.IEmfXML)__Trainer)._IsDefined();}}
    public bool ContractEnd_IsDefined {get {return __ContractEnd!=null;}}
    public bool Fax_IsDefined {get {return __Fax!=null;}}
    public bool Telephone2_IsDefined {get {return __Telephone2!=null;}}
    public bool GmcCode_IsDefined {get {return __GmcCode!=null;}}
    public bool Category_IsDefined {get {return __Category!=null && ((Altatec.MessageFramework.Xml.IEmfXML)__Category)._IsDefined();}}
    public bool ContractStart_IsDefined {get {return __ContractStart!=null;}}
    public bool LastName_IsDefined {get {return __LastName!=null;}}
    public bool Role_IsDefined {get {return __Role!=null && ((Altatec.MessageFramework.Xml.IEmfXML)__Role)._IsDefined();}}
  }
}
