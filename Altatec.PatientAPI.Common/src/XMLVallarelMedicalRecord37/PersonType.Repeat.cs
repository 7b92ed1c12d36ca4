using System;
using System.Xml;
using System.Xml.Serialization;
using System.ComponentModel;
using Altatec.MessageFramework.Xml;
using Altatec.Sienna;

namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37 {
	[System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0"), System.Diagnostics.DebuggerStepThroughAttribute(), System.ComponentModel.DesignerCategoryAttribute("code")]
	[XmlType(Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
	[Serializable()]
	public class PersonType : IdentType {

		#region Private Members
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
		#endregion

		/// <summary>
		///   <Para>Type of information stored by this element</Para>
		/// </summary>
		public string Mnemonic {
			get {
				if (_AltatecOpts.Filters.GetFilter == null) {
					return this.__Mnemonic;
				}
				else {
					return (string)_AltatecOpts.Filters.GetFilter(this,"Mnemonic",this.__Mnemonic);
				}
			}
			set {
				object X = SetFilter(value,"Mnemonic");
				if (X != null) {
					this.__Mnemonic = (string)(X);
				}
			}
		}

		/// <summary>
		///   <Para>Type of information stored by this element</Para>
		/// </summary>
		[System.Xml.Serialization.XmlElement(DataType="integer", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		public string PCSUser {
			get {
				if (_AltatecOpts.Filters.GetFilter == null) {
					return this.__PCSUser;
				}
				else {
					return (string)_AltatecOpts.Filters.GetFilter(this,"PCSUser",this.__PCSUser);
				}
			}
			set {
				object X = SetFilter(value,"PCSUser");
				if (X != null) {
					this.__PCSUser = (string)(X);
				}
			}
		}

		/// <summary>
		///   <Para>Type of information stored by this element</Para>
		/// </summary>
		public string ActiveALTATECUser {
			get {
				if (_AltatecOpts.Filters.GetFilter == null) {
					return this.__ActiveALTATECUser;
				}
				else {
					return (string)_AltatecOpts.Filters.GetFilter(this,"ActiveALTATECUser",this.__ActiveALTATECUser);
				}
			}
			set {
				object X = SetFilter(value,"ActiveALTATECUser");
				if (X != null) {
					this.__ActiveALTATECUser = (string)(X);
				}
			}
		}

		/// <summary>
		///   <Para>Type of information stored by this element</Para>
		/// </summary>
		public string Title {
			get {
				if (_AltatecOpts.Filters.GetFilter == null) {
					return this.__Title;
				}
				else {
					return (string)_AltatecOpts.Filters.GetFilter(this,"Title",this.__Title);
				}
			}
			set {
				object X = SetFilter(value,"Title");
				if (X != null) {
					this.__Title = (string)(X);
				}
			}
		}

		/// <summary>
		///   <Para>Type of information stored by this element</Para>
		/// </summary>
		public string FirstNames {
			get {
				if (_AltatecOpts.Filters.GetFilter == null) {
					return this.__FirstNames;
				}
				else {
					return (string)_AltatecOpts.Filters.GetFilter(this,"FirstNames",this.__FirstNames);
				}
			}
			set {
				object X = SetFilter(value,"FirstNames");
				if (X != null) {
					this.__FirstNames = (string)(X);
				}
			}
		}

		/// <summary>
		///   <Para>Type of information stored by this element</Para>
		/// </summary>
		public string LastName {
			get {
				if (_AltatecOpts.Filters.GetFilter == null) {
					return this.__LastName;
				}
				else {
					return (string)_AltatecOpts.Filters.GetFilter(this,"LastName",this.__LastName);
				}
			}
			set {
				object X = SetFilter(value,"LastName");
				if (X != null) {
					this.__LastName = (string)(X);
				}
			}
		}

		/// <summary>
		///   <Para>Type of information stored by this element</Para>
		/// </summary>
		[System.Xml.Serialization.XmlElement("Category", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		public PersonCategoryType Category {
			get {
				if (_AltatecOpts.DefaultCreate) {
					if (__Category == null) {
						__Category = new PersonCategoryType(this);
					}
				}
				return this.__Category;
			}
			set {
				this.__Category = value;
				if (this.__Category != null) {
					this.__Category._DeserializeFixParents(this);
				}
			}
		}

		/// <summary>
		///   <Para>Type of information stored by this element</Para>
		/// </summary>
		public string NationalCode {
			get {
				if (_AltatecOpts.Filters.GetFilter == null) {
					return this.__NationalCode;
				}
				else {
					return (string)_AltatecOpts.Filters.GetFilter(this,"NationalCode",this.__NationalCode);
				}
			}
			set {
				object X = SetFilter(value,"NationalCode");
				if (X != null) {
					this.__NationalCode = (string)(X);
				}
			}
		}

		/// <summary>
		///   <Para>Type of information stored by this element</Para>
		/// </summary>
		public string PrescriptionCode {
			get {
				if (_AltatecOpts.Filters.GetFilter == null) {
					return this.__PrescriptionCode;
				}
				else {
					return (string)_AltatecOpts.Filters.GetFilter(this,"PrescriptionCode",this.__PrescriptionCode);
				}
			}
			set {
				object X = SetFilter(value,"PrescriptionCode");
				if (X != null) {
					this.__PrescriptionCode = (string)(X);
				}
			}
		}

		/// <summary>
		///   <Para>Type of information stored by this element</Para>
		/// </summary>
		[System.Xml.Serialization.XmlElement(DataType="integer", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		public string GmcCode {
			get {
				if (_AltatecOpts.Filters.GetFilter == null) {
					return this.__GmcCode;
				}
				else {
					return (string)_AltatecOpts.Filters.GetFilter(this,"GmcCode",this.__GmcCode);
				}
			}
			set {
				object X = SetFilter(value,"GmcCode");
				if (X != null) {
					this.__GmcCode = (string)(X);
				}
			}
		}

		/// <summary>
		///   <Para>Type of information stored by this element</Para>
		/// </summary>
		public string UKCCCode {
			get {
				if (_AltatecOpts.Filters.GetFilter == null) {
					return this.__UKCCCode;
				}
				else {
					return (string)_AltatecOpts.Filters.GetFilter(this,"UKCCCode",this.__UKCCCode);
				}
			}
			set {
				object X = SetFilter(value,"UKCCCode");
				if (X != null) {
					this.__UKCCCode = (string)(X);
				}
			}
		}

		/// <summary>
		///   <Para>Type of information stored by this element</Para>
		/// </summary>
		public PersonTypeScripts Scripts {
			get {
				if (_AltatecOpts.Filters.GetFilter == null) {
					return this.__Scripts;
				}
				else {
					return (PersonTypeScripts)_AltatecOpts.Filters.GetFilter(this,"Scripts",this.__Scripts);
				}
			}
			set {
				object X = SetFilter(value,"Scripts");
				if (X != null) {
					this.__Scripts = (PersonTypeScripts)(X);
				}
				this.ScriptsSpecified = (X != null);
			}
		}

		/// <summary>
		///   <Para>Type of information stored by this element</Para>
		/// </summary>
		[XmlIgnoreAttribute()]
		public bool ScriptsSpecified {
			get {
				return __ScriptsSpecified;
			}
			set {
				__ScriptsSpecified = value;
			}
		}

		/// <summary>
		///   <Para>Type of information stored by this element</Para>
		/// </summary>
		public PersonTypeConsulter Consulter {
			get {
				if (_AltatecOpts.Filters.GetFilter == null) {
					return this.__Consulter;
				}
				else {
					return (PersonTypeConsulter)_AltatecOpts.Filters.GetFilter(this,"Consulter",this.__Consulter);
				}
			}
			set {
				object X = SetFilter(value,"Consulter");
				if (X != null) {
					this.__Consulter = (PersonTypeConsulter)(X);
				}
				this.ConsulterSpecified = (X != null);
			}
		}

		/// <summary>
		///   <Para>Type of information stored by this element</Para>
		/// </summary>
		[XmlIgnoreAttribute()]
		public bool ConsulterSpecified {
			get {
				return __ConsulterSpecified;
			}
			set {
				__ConsulterSpecified = value;
			}
		}

		/// <summary>
		///   <Para>Type of information stored by this element</Para>
		/// </summary>
		public string ContractStart {
			get {
				if (_AltatecOpts.Filters.GetFilter == null) {
					return this.__ContractStart;
				}
				else {
					return (string)_AltatecOpts.Filters.GetFilter(this,"ContractStart",this.__ContractStart);
				}
			}
			set {
				object X = SetFilter(value,"ContractStart");
				if (X != null) {
					this.__ContractStart = (string)(X);
				}
			}
		}

		/// <summary>
		///   <Para>Type of information stored by this element</Para>
		/// </summary>
		public string ContractEnd {
			get {
				if (_AltatecOpts.Filters.GetFilter == null) {
					return this.__ContractEnd;
				}
				else {
					return (string)_AltatecOpts.Filters.GetFilter(this,"ContractEnd",this.__ContractEnd);
				}
			}
			set {
				object X = SetFilter(value,"ContractEnd");
				if (X != null) {
					this.__ContractEnd = (string)(X);
				}
			}
		}

		/// <summary>
		///   <Para>Type of information stored by this element</Para>
		/// </summary>
		public PersonTypeDoctor Doctor {
			get {
				if (_AltatecOpts.Filters.GetFilter == null) {
					return this.__Doctor;
				}
				else {
					return (PersonTypeDoctor)_AltatecOpts.Filters.GetFilter(this,"Doctor",this.__Doctor);
				}
			}
			set {
				object X = SetFilter(value,"Doctor");
				if (X != null) {
					this.__Doctor = (PersonTypeDoctor)(X);
				}
				this.DoctorSpecified = (X != null);
			}
		}

		/// <summary>
		///   <Para>Type of information stored by this element</Para>
		/// </summary>
		[XmlIgnoreAttribute()]
		public bool DoctorSpecified {
			get {
				return __DoctorSpecified;
			}
			set {
				__DoctorSpecified = value;
			}
		}

		/// <summary>
		///   <Para>Type of information stored by this element</Para>
		/// </summary>
		public PersonTypeLocum Locum {
			get {
				if (_AltatecOpts.Filters.GetFilter == null) {
					return this.__Locum;
				}
				else {
					return (PersonTypeLocum)_AltatecOpts.Filters.GetFilter(this,"Locum",this.__Locum);
				}
			}
			set {
				object X = SetFilter(value,"Locum");
				if (X != null) {
					this.__Locum = (PersonTypeLocum)(X);
				}
				this.LocumSpecified = (X != null);
			}
		}

		/// <summary>
		///   <Para>Type of information stored by this element</Para>
		/// </summary>
		[XmlIgnoreAttribute()]
		public bool LocumSpecified {
			get {
				return __LocumSpecified;
			}
			set {
				__LocumSpecified = value;
			}
		}

		/// <summary>
		///   <Para>Type of information stored by this element</Para>
		/// </summary>
		public PersonTypeRegistrar Registrar {
			get {
				if (_AltatecOpts.Filters.GetFilter == null) {
					return this.__Registrar;
				}
				else {
					return (PersonTypeRegistrar)_AltatecOpts.Filters.GetFilter(this,"Registrar",this.__Registrar);
				}
			}
			set {
				object X = SetFilter(value,"Registrar");
				if (X != null) {
					this.__Registrar = (PersonTypeRegistrar)(X);
				}
				this.RegistrarSpecified = (X != null);
			}
		}

		/// <summary>
		///   <Para>Type of information stored by this element</Para>
		/// </summary>
		[XmlIgnoreAttribute()]
		public bool RegistrarSpecified {
			get {
				return __RegistrarSpecified;
			}
			set {
				__RegistrarSpecified = value;
			}
		}

		/// <summary>
		///   <Para>Type of information stored by this element</Para>
		/// </summary>
		public string Maternity {
			get {
				if (_AltatecOpts.Filters.GetFilter == null) {
					return this.__Maternity;
				}
				else {
					return (string)_AltatecOpts.Filters.GetFilter(this,"Maternity",this.__Maternity);
				}
			}
			set {
				object X = SetFilter(value,"Maternity");
				if (X != null) {
					this.__Maternity = (string)(X);
				}
			}
		}

		/// <summary>
		///   <Para>Type of information stored by this element</Para>
		/// </summary>
		public PersonTypeChildSurveillance ChildSurveillance {
			get {
				if (_AltatecOpts.Filters.GetFilter == null) {
					return this.__ChildSurveillance;
				}
				else {
					return (PersonTypeChildSurveillance)_AltatecOpts.Filters.GetFilter(this,"ChildSurveillance",this.__ChildSurveillance);
				}
			}
			set {
				object X = SetFilter(value,"ChildSurveillance");
				if (X != null) {
					this.__ChildSurveillance = (PersonTypeChildSurveillance)(X);
				}
				this.ChildSurveillanceSpecified = (X != null);
			}
		}

		/// <summary>
		///   <Para>Type of information stored by this element</Para>
		/// </summary>
		[XmlIgnoreAttribute()]
		public bool ChildSurveillanceSpecified {
			get {
				return __ChildSurveillanceSpecified;
			}
			set {
				__ChildSurveillanceSpecified = value;
			}
		}

		/// <summary>
		///   <Para>Type of information stored by this element</Para>
		/// </summary>
		public PersonTypeContraceptive Contraceptive {
			get {
				if (_AltatecOpts.Filters.GetFilter == null) {
					return this.__Contraceptive;
				}
				else {
					return (PersonTypeContraceptive)_AltatecOpts.Filters.GetFilter(this,"Contraceptive",this.__Contraceptive);
				}
			}
			set {
				object X = SetFilter(value,"Contraceptive");
				if (X != null) {
					this.__Contraceptive = (PersonTypeContraceptive)(X);
				}
				this.ContraceptiveSpecified = (X != null);
			}
		}

		/// <summary>
		///   <Para>Type of information stored by this element</Para>
		/// </summary>
		[XmlIgnoreAttribute()]
		public bool ContraceptiveSpecified {
			get {
				return __ContraceptiveSpecified;
			}
			set {
				__ContraceptiveSpecified = value;
			}
		}

		/// <summary>
		///   <Para>Type of information stored by this element</Para>
		/// </summary>
		public PersonTypeTwentyFourHour TwentyFourHour {
			get {
				if (_AltatecOpts.Filters.GetFilter == null) {
					return this.__TwentyFourHour;
				}
				else {
					return (PersonTypeTwentyFourHour)_AltatecOpts.Filters.GetFilter(this,"TwentyFourHour",this.__TwentyFourHour);
				}
			}
			set {
				object X = SetFilter(value,"TwentyFourHour");
				if (X != null) {
					this.__TwentyFourHour = (PersonTypeTwentyFourHour)(X);
				}
				this.TwentyFourHourSpecified = (X != null);
			}
		}

		/// <summary>
		///   <Para>Type of information stored by this element</Para>
		/// </summary>
		[XmlIgnoreAttribute()]
		public bool TwentyFourHourSpecified {
			get {
				return __TwentyFourHourSpecified;
			}
			set {
				__TwentyFourHourSpecified = value;
			}
		}

		/// <summary>
		///   <Para>Type of information stored by this element</Para>
		/// </summary>
		public PersonTypeMinorSurgery MinorSurgery {
			get {
				if (_AltatecOpts.Filters.GetFilter == null) {
					return this.__MinorSurgery;
				}
				else {
					return (PersonTypeMinorSurgery)_AltatecOpts.Filters.GetFilter(this,"MinorSurgery",this.__MinorSurgery);
				}
			}
			set {
				object X = SetFilter(value,"MinorSurgery");
				if (X != null) {
					this.__MinorSurgery = (PersonTypeMinorSurgery)(X);
				}
				this.MinorSurgerySpecified = (X != null);
			}
		}

		/// <summary>
		///   <Para>Type of information stored by this element</Para>
		/// </summary>
		[XmlIgnoreAttribute()]
		public bool MinorSurgerySpecified {
			get {
				return __MinorSurgerySpecified;
			}
			set {
				__MinorSurgerySpecified = value;
			}
		}

		/// <summary>
		///   <Para>Type of information stored by this element</Para>
		/// </summary>
		[System.Xml.Serialization.XmlElement("ResonsibleHA", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		public IdentType ResonsibleHA {
			get {
				if (_AltatecOpts.DefaultCreate) {
					if (__ResonsibleHA == null) {
						__ResonsibleHA = new IdentType(this);
					}
				}
				return this.__ResonsibleHA;
			}
			set {
				this.__ResonsibleHA = value;
				if (this.__ResonsibleHA != null) {
					this.__ResonsibleHA._DeserializeFixParents(this);
				}
			}
		}

		/// <summary>
		///   <Para>Type of information stored by this element</Para>
		/// </summary>
		[System.Xml.Serialization.XmlElement("Trainer", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		public IdentType Trainer {
			get {
				if (_AltatecOpts.DefaultCreate) {
					if (__Trainer == null) {
						__Trainer = new IdentType(this);
					}
				}
				return this.__Trainer;
			}
			set {
				this.__Trainer = value;
				if (this.__Trainer != null) {
					this.__Trainer._DeserializeFixParents(this);
				}
			}
		}

		/// <summary>
		///   <Para>Type of information stored by this element</Para>
		/// </summary>
		public PersonTypeContractualRelationship ContractualRelationship {
			get {
				if (_AltatecOpts.Filters.GetFilter == null) {
					return this.__ContractualRelationship;
				}
				else {
					return (PersonTypeContractualRelationship)_AltatecOpts.Filters.GetFilter(this,"ContractualRelationship",this.__ContractualRelationship);
				}
			}
			set {
				object X = SetFilter(value,"ContractualRelationship");
				if (X != null) {
					this.__ContractualRelationship = (PersonTypeContractualRelationship)(X);
				}
				this.ContractualRelationshipSpecified = (X != null);
			}
		}

		/// <summary>
		///   <Para>Type of information stored by this element</Para>
		/// </summary>
		[XmlIgnoreAttribute()]
		public bool ContractualRelationshipSpecified {
			get {
				return __ContractualRelationshipSpecified;
			}
			set {
				__ContractualRelationshipSpecified = value;
			}
		}

		/// <summary>
		///   <Para>Type of information stored by this element</Para>
		/// </summary>
		[System.Xml.Serialization.XmlElement("Address", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		public AddressType Address {
			get {
				if (_AltatecOpts.DefaultCreate) {
					if (__Address == null) {
						__Address = new AddressType(this);
					}
				}
				return this.__Address;
			}
			set {
				this.__Address = value;
				if (this.__Address != null) {
					this.__Address._DeserializeFixParents(this);
				}
			}
		}

		/// <summary>
		///   <Para>Type of information stored by this element</Para>
		/// </summary>
		public string Telephone1 {
			get {
				if (_AltatecOpts.Filters.GetFilter == null) {
					return this.__Telephone1;
				}
				else {
					return (string)_AltatecOpts.Filters.GetFilter(this,"Telephone1",this.__Telephone1);
				}
			}
			set {
				object X = SetFilter(value,"Telephone1");
				if (X != null) {
					this.__Telephone1 = (string)(X);
				}
			}
		}

		/// <summary>
		///   <Para>Type of information stored by this element</Para>
		/// </summary>
		public string Telephone2 {
			get {
				if (_AltatecOpts.Filters.GetFilter == null) {
					return this.__Telephone2;
				}
				else {
					return (string)_AltatecOpts.Filters.GetFilter(this,"Telephone2",this.__Telephone2);
				}
			}
			set {
				object X = SetFilter(value,"Telephone2");
				if (X != null) {
					this.__Telephone2 = (string)(X);
				}
			}
		}

		/// <summary>
		///   <Para>Type of information stored by this element</Para>
		/// </summary>
		public string Fax {
			get {
				if (_AltatecOpts.Filters.GetFilter == null) {
					return this.__Fax;
				}
				else {
					return (string)_AltatecOpts.Filters.GetFilter(this,"Fax",this.__Fax);
				}
			}
			set {
				object X = SetFilter(value,"Fax");
				if (X != null) {
					this.__Fax = (string)(X);
				}
			}
		}

		/// <summary>
		///   <Para>Type of information stored by this element</Para>
		/// </summary>
		public string Email {
			get {
				if (_AltatecOpts.Filters.GetFilter == null) {
					return this.__Email;
				}
				else {
					return (string)_AltatecOpts.Filters.GetFilter(this,"Email",this.__Email);
				}
			}
			set {
				object X = SetFilter(value,"Email");
				if (X != null) {
					this.__Email = (string)(X);
				}
			}
		}

		/// <summary>
		///   <Para>Type of information stored by this element</Para>
		/// </summary>
		[System.Xml.Serialization.XmlElement("Role", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		public RoleType Role {
			get {
				if (_AltatecOpts.DefaultCreate) {
					if (__Role == null) {
						__Role = new RoleType(this);
					}
				}
				return this.__Role;
			}
			set {
				this.__Role = value;
				if (this.__Role != null) {
					this.__Role._DeserializeFixParents(this);
				}
			}
		}

		/// <summary>
		///   <Para>Type of information stored by this element</Para>
		/// </summary>
		[System.Xml.Serialization.XmlAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string Security1 {
			get {
				if (_AltatecOpts.Filters.GetFilter == null) {
					return this.__Security1;
				}
				else {
					return (string)_AltatecOpts.Filters.GetFilter(this,"Security1",this.__Security1);
				}
			}
			set {
				object X = SetFilter(value,"Security1");
				if (X != null) {
					this.__Security1 = (string)(X);
				}
				this.Security1Specified = (X != null);
			}
		}

		/// <summary>
		///   <Para>Type of information stored by this element</Para>
		/// </summary>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool Security1Specified;

		/// <summary>
		///   <Para>Type of information stored by this element</Para>
		/// </summary>
		[System.Xml.Serialization.XmlAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string Security2 {
			get {
				if (_AltatecOpts.Filters.GetFilter == null) {
					return this.__Security2;
				}
				else {
					return (string)_AltatecOpts.Filters.GetFilter(this,"Security2",this.__Security2);
				}
			}
			set {
				object X = SetFilter(value,"Security2");
				if (X != null) {
					this.__Security2 = (string)(X);
				}
				this.Security2Specified = (X != null);
			}
		}

		/// <summary>
		///   <Para>Type of information stored by this element</Para>
		/// </summary>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool Security2Specified;
		public override string Xml {
			get {
				return EmfXMLSerializer.ToXml(this,this.GetType());
			}
		}
		public static PersonType FromXml(string Xml)
		{
			PersonType ts = (PersonType)EmfXMLSerializer.FromXml(Xml,typeof(PersonType));
			ts._DeserializeFixParents(null);
			return ts;
		}
		public static PersonType FromXml(string Xml, EmfXmlOptions xmlOptions)
		{
			PersonType ts = (PersonType)EmfXMLSerializer.FromXml(Xml,typeof(PersonType));
			ts._AltatecOpts = xmlOptions;
			ts._DeserializeFixParents(null);
			return ts;
		}
		public static PersonType FromLegacyXml(string Xml, EmfXmlOptions xmlOptions)
		{
			PersonType ts = new PersonType(xmlOptions);
			EmfXMLSerializer.FromLegacyXml(Xml,ts);
			return ts;
		}
		public static PersonType FromLegacyXml(string Xml)
		{
			PersonType ts = new PersonType(true,false);
			EmfXMLSerializer.FromLegacyXml(Xml,ts);
			return ts;
		}
		public override void InitAttrs()
		{
			base.InitAttrs();
		}

		[XmlIgnoreAttribute()]
		public string ScriptsStringRep {
			get {
				return EmfEnum.XMLString(Scripts);
			}
			set {
				Scripts =  (PersonTypeScripts)EmfEnum.Parse(typeof(PersonTypeScripts), value);
			}
		}

		[XmlIgnoreAttribute()]
		public string ConsulterStringRep {
			get {
				return EmfEnum.XMLString(Consulter);
			}
			set {
				Consulter =  (PersonTypeConsulter)EmfEnum.Parse(typeof(PersonTypeConsulter), value);
			}
		}

		[XmlIgnoreAttribute()]
		public string DoctorStringRep {
			get {
				return EmfEnum.XMLString(Doctor);
			}
			set {
				Doctor =  (PersonTypeDoctor)EmfEnum.Parse(typeof(PersonTypeDoctor), value);
			}
		}

		[XmlIgnoreAttribute()]
		public string LocumStringRep {
			get {
				return EmfEnum.XMLString(Locum);
			}
			set {
				Locum =  (PersonTypeLocum)EmfEnum.Parse(typeof(PersonTypeLocum), value);
			}
		}

		[XmlIgnoreAttribute()]
		public string RegistrarStringRep {
			get {
				return EmfEnum.XMLString(Registrar);
			}
			set {
				Registrar =  (PersonTypeRegistrar)EmfEnum.Parse(typeof(PersonTypeRegistrar), value);
			}
		}

		[XmlIgnoreAttribute()]
		public string ChildSurveillanceStringRep {
			get {
				return EmfEnum.XMLString(ChildSurveillance);
			}
			set {
				ChildSurveillance =  (PersonTypeChildSurveillance)EmfEnum.Parse(typeof(PersonTypeChildSurveillance), value);
			}
		}

		[XmlIgnoreAttribute()]
		public string ContraceptiveStringRep {
			get {
				return EmfEnum.XMLString(Contraceptive);
			}
			set {
				Contraceptive =  (PersonTypeContraceptive)EmfEnum.Parse(typeof(PersonTypeContraceptive), value);
			}
		}

		[XmlIgnoreAttribute()]
		public string TwentyFourHourStringRep {
			get {
				return EmfEnum.XMLString(TwentyFourHour);
			}
			set {
				TwentyFourHour =  (PersonTypeTwentyFourHour)EmfEnum.Parse(typeof(PersonTypeTwentyFourHour), value);
			}
		}

		[XmlIgnoreAttribute()]
		public string MinorSurgeryStringRep {
			get {
				return EmfEnum.XMLString(MinorSurgery);
			}
			set {
				MinorSurgery =  (PersonTypeMinorSurgery)EmfEnum.Parse(typeof(PersonTypeMinorSurgery), value);
			}
		}

		[XmlIgnoreAttribute()]
		public string ContractualRelationshipStringRep {
			get {
				return EmfEnum.XMLString(ContractualRelationship);
			}
			set {
				ContractualRelationship =  (PersonTypeContractualRelationship)EmfEnum.Parse(typeof(PersonTypeContractualRelationship), value);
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
		public PersonType(IEmfXML parentObj) : base(parentObj) {
			ClearAttributes();
			InitAttrs();
		}
		public PersonType(EmfXmlOptions opts) : base(opts) {
			ClearAttributes();
			InitAttrs();
		}
		public PersonType() : base((IEmfXML)null) {
			ClearAttributes();
			InitAttrs();
		}
		public PersonType(bool DefaultCreate, bool DefaultAttributes) : base((IEmfXML)null) {
			_AltatecOpts.DefaultCreate = DefaultCreate;
			_AltatecOpts.DefaultAttributes = DefaultAttributes;
			ClearAttributes();
			InitAttrs();
		}

		public override void _DeserializeFixParents(IEmfXML parentObj)
		{
			base._DeserializeFixParents(parentObj);
			if (this.__Trainer != null) {
				this.__Trainer._DeserializeFixParents(this);
			}
			if (this.__ResonsibleHA != null) {
				this.__ResonsibleHA._DeserializeFixParents(this);
			}
			if (this.__Address != null) {
				this.__Address._DeserializeFixParents(this);
			}
			if (this.__Role != null) {
				this.__Role._DeserializeFixParents(this);
			}
			if (this.__Category != null) {
				this.__Category._DeserializeFixParents(this);
			}
			if (this._AltatecOpts.Filters.SetFilter != null) {
				if (this.MinorSurgerySpecified) {
					this.MinorSurgery = __MinorSurgery;
				}
				if (this.RegistrarSpecified) {
					this.Registrar = __Registrar;
				}
				if (this.TwentyFourHourSpecified) {
					this.TwentyFourHour = __TwentyFourHour;
				}
				if (this.ScriptsSpecified) {
					this.Scripts = __Scripts;
				}
				if (this.DoctorSpecified) {
					this.Doctor = __Doctor;
				}
				if (this.LocumSpecified) {
					this.Locum = __Locum;
				}
				if (this.ChildSurveillanceSpecified) {
					this.ChildSurveillance = __ChildSurveillance;
				}
				if (this.ContractualRelationshipSpecified) {
					this.ContractualRelationship = __ContractualRelationship;
				}
				if (this.ContraceptiveSpecified) {
					this.Contraceptive = __Contraceptive;
				}
				if (this.ConsulterSpecified) {
					this.Consulter = __Consulter;
				}
				this.Mnemonic = __Mnemonic;
				this.LastName = __LastName;
				this.NationalCode = __NationalCode;
				this.Title = __Title;
				this.UKCCCode = __UKCCCode;
				this.ActiveALTATECUser = __ActiveALTATECUser;
				this.ContractEnd = __ContractEnd;
				this.GmcCode = __GmcCode;
				this.PrescriptionCode = __PrescriptionCode;
				this.Telephone1 = __Telephone1;
				if (this.Security1Specified) {
					this.Security1 = __Security1;
				}
				this.PCSUser = __PCSUser;
				this.Telephone2 = __Telephone2;
				this.Email = __Email;
				this.ContractStart = __ContractStart;
				if (this.Security2Specified) {
					this.Security2 = __Security2;
				}
				this.FirstNames = __FirstNames;
				this.Fax = __Fax;
				this.Maternity = __Maternity;
			}
		}


		public bool Maternity_IsDefined {
			get {
				return (null != this.__Maternity);
			}
		}
		public bool Category_IsDefined {
			get {
				if (this.__Category == null) return (false); else if ((this.__Category  != null)) return ((this.__Category )._IsDefined()); else return (true);
			}
		}
		public bool ResonsibleHA_IsDefined {
			get {
				if (this.__ResonsibleHA == null) return (false); else if ((this.__ResonsibleHA  != null)) return ((this.__ResonsibleHA )._IsDefined()); else return (true);
			}
		}
		public bool LastName_IsDefined {
			get {
				return (null != this.__LastName);
			}
		}
		public bool NationalCode_IsDefined {
			get {
				return (null != this.__NationalCode);
			}
		}
		public bool Title_IsDefined {
			get {
				return (null != this.__Title);
			}
		}
		public bool Address_IsDefined {
			get {
				if (this.__Address == null) return (false); else if ((this.__Address  != null)) return ((this.__Address )._IsDefined()); else return (true);
			}
		}
		public bool UKCCCode_IsDefined {
			get {
				return (null != this.__UKCCCode);
			}
		}
		public bool ActiveALTATECUser_IsDefined {
			get {
				return (null != this.__ActiveALTATECUser);
			}
		}
		public bool GmcCode_IsDefined {
			get {
				return (null != this.__GmcCode);
			}
		}
		public bool PrescriptionCode_IsDefined {
			get {
				return (null != this.__PrescriptionCode);
			}
		}
		public bool Telephone1_IsDefined {
			get {
				return (null != this.__Telephone1);
			}
		}
		public bool PCSUser_IsDefined {
			get {
				return (null != this.__PCSUser);
			}
		}
		public bool ContractEnd_IsDefined {
			get {
				return (null != this.__ContractEnd);
			}
		}
		public bool Telephone2_IsDefined {
			get {
				return (null != this.__Telephone2);
			}
		}
		public bool Trainer_IsDefined {
			get {
				if (this.__Trainer == null) return (false); else if ((this.__Trainer  != null)) return ((this.__Trainer )._IsDefined()); else return (true);
			}
		}
		public bool Fax_IsDefined {
			get {
				return (null != this.__Fax);
			}
		}
		public bool ContractStart_IsDefined {
			get {
				return (null != this.__ContractStart);
			}
		}
		public bool FirstNames_IsDefined {
			get {
				return (null != this.__FirstNames);
			}
		}
		public bool Role_IsDefined {
			get {
				if (this.__Role == null) return (false); else if ((this.__Role  != null)) return ((this.__Role )._IsDefined()); else return (true);
			}
		}
		public bool Email_IsDefined {
			get {
				return (null != this.__Email);
			}
		}
		public bool Mnemonic_IsDefined {
			get {
				return (null != this.__Mnemonic);
			}
		}
	}
}
