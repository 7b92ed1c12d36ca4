using System;
using System.Diagnostics;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.ComponentModel;
using System.CodeDom.Compiler;
using System.Xml;
using Altatec.MessageFramework.Xml;
namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35
{
	[System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
	public class RegistrationTypeCustomRegistrationEntry: EmfXmlBaseType {
		
		private string __FieldName;
		
		private string __FieldValue;
		
		public string FieldName {
			get {
				if (_AltatecOpts.Filters.GetFilter == null) 
				{
					return __FieldName;
				}
				else
				{
					object o = (object)_AltatecOpts.Filters.GetFilter((EmfXmlBaseType)this, "FieldName", (object)__FieldName);
					return (string)o;
				}
			}
			set {
				object o = SetFilter(value, "FieldName");
				if (o!=null) {__FieldName = (string)o;}
			}
		}
		
		public string FieldValue {
			get {
				if (_AltatecOpts.Filters.GetFilter == null) 
				{
					return __FieldValue;
				}
				else
				{
					object o = (object)_AltatecOpts.Filters.GetFilter((EmfXmlBaseType)this, "FieldValue", (object)__FieldValue);
					return (string)o;
				}
			}
			set {
				object o = SetFilter(value, "FieldValue");
				if (o!=null) {__FieldValue = (string)o;}
			}
		}
		public virtual string Xml {
			get {
				return EmfXMLSerializer.ToXml(this, this.GetType());
			}
		}
		
		///<param name="Xml">Serialized object as XML</param>
		public static RegistrationTypeCustomRegistrationEntry FromXml(string Xml) {
			RegistrationTypeCustomRegistrationEntry obj = (RegistrationTypeCustomRegistrationEntry)EmfXMLSerializer.FromXml(Xml, typeof(RegistrationTypeCustomRegistrationEntry));
			obj._DeserializeFixParents(null);
			return obj;
		}
		///<param name="Xml">Serialized object as XML</param>
		///<param name="xmlOptions">Custom serialization options</param>
		public static RegistrationTypeCustomRegistrationEntry FromXml(string Xml, EmfXmlOptions xmlOptions) {
			RegistrationTypeCustomRegistrationEntry obj = (RegistrationTypeCustomRegistrationEntry)EmfXMLSerializer.FromXml(Xml, typeof(RegistrationTypeCustomRegistrationEntry));
			obj._AltatecOpts = xmlOptions;
			obj._DeserializeFixParents(null);
			return obj;
		}
		///<param name="Xml">Serialized legacy object as XML</param>
		///<param name="xmlOptions">Custom serialization options</param>
		public static RegistrationTypeCustomRegistrationEntry FromLegacyXml(string Xml, EmfXmlOptions xmlOptions) {
			RegistrationTypeCustomRegistrationEntry obj = new RegistrationTypeCustomRegistrationEntry(xmlOptions);
			EmfXMLSerializer.FromLegacyXml(Xml, obj);
			return obj;
		}
		///<param name="Xml">Serialized legacy object as XML</param>
		public static RegistrationTypeCustomRegistrationEntry FromLegacyXml(string Xml) {
			RegistrationTypeCustomRegistrationEntry obj = new RegistrationTypeCustomRegistrationEntry(true,false);
			EmfXMLSerializer.FromLegacyXml(Xml, obj);
			return obj;
		}
		/// <summary>
		/// Initialize any logically defined attribute values
		/// </summary>
		public override void InitAttrs() 
		{
			base.InitAttrs();
		}
		/// <summary>
		/// Delete all logically defined attributes
		/// </summary>
		public override void ClearAttributes() 
		{
			base.ClearAttributes();
		}
		/// <summary>
		/// XML object constructor
		/// </summary>
		///<param name="parentObj">XML object to inherit options from</param>
		public RegistrationTypeCustomRegistrationEntry(IEmfXML parentObj):base(parentObj) {
			this.ClearAttributes();
			this.InitAttrs();
		}
		/// <summary>
		/// XML object constructor
		/// </summary>
		public RegistrationTypeCustomRegistrationEntry(EmfXmlOptions opts):base(opts) {
			this.ClearAttributes();
			this.InitAttrs();
		}
		/// <summary>
		/// XML object constructor
		/// </summary>
		public RegistrationTypeCustomRegistrationEntry():base(null)  {
			this.ClearAttributes();
			this.InitAttrs();
		}
		/// <summary>
		/// XML object constructor
		/// </summary>
		///<param name="DefaultCreate">if set to <c>true</c> create child elements by default</param>
		///<param name="DefaultAttributes">if set to <c>true</c> create attributes by default</param>
		public RegistrationTypeCustomRegistrationEntry(bool DefaultCreate, bool DefaultAttributes):base(null){
			base._AltatecOpts.DefaultCreate = DefaultCreate;
			base._AltatecOpts.DefaultAttributes = DefaultAttributes;
			this.ClearAttributes();
			this.InitAttrs();
		}
		/// <summary>
		/// Fix any element parents and set initial filtered values. Do not call directly, used during deserialization
		/// </summary>
		/// <param name="parentObj">parent object</param>
		public override void _DeserializeFixParents(IEmfXML parentObj) {
			base._DeserializeFixParents(parentObj);
			// set if filter SET method is configured
			if (_AltatecOpts.Filters.SetFilter != null) {
FieldName = __FieldName;
FieldValue = __FieldValue;
			}
		}
		/// <summary>
		/// Returns true if FieldName has been defined
		/// </summary>
		public bool FieldName_IsDefined {
			get {
				return (__FieldName != null);
			}
		}
		/// <summary>
		/// Returns true if FieldValue has been defined
		/// </summary>
		public bool FieldValue_IsDefined {
			get {
				return (__FieldValue != null);
			}
		}
	}
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord"),
	System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord", IsNullable=true)]
	public class ConsultationListType: EmfXmlBaseType {
		
		private ConsultationTypeCollection __Consultation;
		// Return instance vector
		[System.Xml.Serialization.XmlElementAttribute("Consultation", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		public ConsultationType[] _Consultation {
			get {
				return ConsultationTypeCollection.ToArray(__Consultation);
			}
			set {
				__Consultation = ConsultationTypeCollection.FromArray(value);
				if (__Consultation != null) {__Consultation._DeserializeFixParents(this);}
			}
		}
		
		[System.Xml.Serialization.XmlIgnore()]
		public ConsultationTypeCollection Consultation {
			get {
				if (__Consultation == null) {__Consultation = new ConsultationTypeCollection(this);}
				return __Consultation;
			}
			set {
				__Consultation = value;
				if (__Consultation != null) {__Consultation._DeserializeFixParents(this);}
			}
		}
		public virtual string Xml {
			get {
				return EmfXMLSerializer.ToXml(this, this.GetType());
			}
		}
		
		///<param name="Xml">Serialized object as XML</param>
		public static ConsultationListType FromXml(string Xml) {
			ConsultationListType obj = (ConsultationListType)EmfXMLSerializer.FromXml(Xml, typeof(ConsultationListType));
			obj._DeserializeFixParents(null);
			return obj;
		}
		///<param name="Xml">Serialized object as XML</param>
		///<param name="xmlOptions">Custom serialization options</param>
		public static ConsultationListType FromXml(string Xml, EmfXmlOptions xmlOptions) {
			ConsultationListType obj = (ConsultationListType)EmfXMLSerializer.FromXml(Xml, typeof(ConsultationListType));
			obj._AltatecOpts = xmlOptions;
			obj._DeserializeFixParents(null);
			return obj;
		}
		///<param name="Xml">Serialized legacy object as XML</param>
		///<param name="xmlOptions">Custom serialization options</param>
		public static ConsultationListType FromLegacyXml(string Xml, EmfXmlOptions xmlOptions) {
			ConsultationListType obj = new ConsultationListType(xmlOptions);
			EmfXMLSerializer.FromLegacyXml(Xml, obj);
			return obj;
		}
		///<param name="Xml">Serialized legacy object as XML</param>
		public static ConsultationListType FromLegacyXml(string Xml) {
			ConsultationListType obj = new ConsultationListType(true,false);
			EmfXMLSerializer.FromLegacyXml(Xml, obj);
			return obj;
		}
		/// <summary>
		/// Initialize any logically defined attribute values
		/// </summary>
		public override void InitAttrs() 
		{
			base.InitAttrs();
		}
		/// <summary>
		/// Delete all logically defined attributes
		/// </summary>
		public override void ClearAttributes() 
		{
			base.ClearAttributes();
		}
		/// <summary>
		/// XML object constructor
		/// </summary>
		///<param name="parentObj">XML object to inherit options from</param>
		public ConsultationListType(IEmfXML parentObj):base(parentObj) {
			this.ClearAttributes();
			this.InitAttrs();
		}
		/// <summary>
		/// XML object constructor
		/// </summary>
		public ConsultationListType(EmfXmlOptions opts):base(opts) {
			this.ClearAttributes();
			this.InitAttrs();
		}
		/// <summary>
		/// XML object constructor
		/// </summary>
		public ConsultationListType():base(null)  {
			this.ClearAttributes();
			this.InitAttrs();
		}
		/// <summary>
		/// XML object constructor
		/// </summary>
		///<param name="DefaultCreate">if set to <c>true</c> create child elements by default</param>
		///<param name="DefaultAttributes">if set to <c>true</c> create attributes by default</param>
		public ConsultationListType(bool DefaultCreate, bool DefaultAttributes):base(null){
			base._AltatecOpts.DefaultCreate = DefaultCreate;
			base._AltatecOpts.DefaultAttributes = DefaultAttributes;
			this.ClearAttributes();
			this.InitAttrs();
		}
		/// <summary>
		/// Fix any element parents and set initial filtered values. Do not call directly, used during deserialization
		/// </summary>
		/// <param name="parentObj">parent object</param>
		public override void _DeserializeFixParents(IEmfXML parentObj) {
			base._DeserializeFixParents(parentObj);
if (__Consultation != null) {__Consultation._DeserializeFixParents(this);}
		}
		/// <summary>
		/// Returns true if Consultation has been defined
		/// </summary>
		public bool Consultation_IsDefined {
			get {
				if (__Consultation == null) {return false;}
				else if (__Consultation != null) {return __Consultation._IsDefined();}
				else {return true;}
			}
		}
	}
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord"),
	System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord", IsNullable=true)]
	public class ReferralListType: EmfXmlBaseType {
		
		private ReferralTypeCollection __Referral;
		// Return instance vector
		[System.Xml.Serialization.XmlElementAttribute("Referral", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		public ReferralType[] _Referral {
			get {
				return ReferralTypeCollection.ToArray(__Referral);
			}
			set {
				__Referral = ReferralTypeCollection.FromArray(value);
				if (__Referral != null) {__Referral._DeserializeFixParents(this);}
			}
		}
		
		[System.Xml.Serialization.XmlIgnore()]
		public ReferralTypeCollection Referral {
			get {
				if (__Referral == null) {__Referral = new ReferralTypeCollection(this);}
				return __Referral;
			}
			set {
				__Referral = value;
				if (__Referral != null) {__Referral._DeserializeFixParents(this);}
			}
		}
		public virtual string Xml {
			get {
				return EmfXMLSerializer.ToXml(this, this.GetType());
			}
		}
		
		///<param name="Xml">Serialized object as XML</param>
		public static ReferralListType FromXml(string Xml) {
			ReferralListType obj = (ReferralListType)EmfXMLSerializer.FromXml(Xml, typeof(ReferralListType));
			obj._DeserializeFixParents(null);
			return obj;
		}
		///<param name="Xml">Serialized object as XML</param>
		///<param name="xmlOptions">Custom serialization options</param>
		public static ReferralListType FromXml(string Xml, EmfXmlOptions xmlOptions) {
			ReferralListType obj = (ReferralListType)EmfXMLSerializer.FromXml(Xml, typeof(ReferralListType));
			obj._AltatecOpts = xmlOptions;
			obj._DeserializeFixParents(null);
			return obj;
		}
		///<param name="Xml">Serialized legacy object as XML</param>
		///<param name="xmlOptions">Custom serialization options</param>
		public static ReferralListType FromLegacyXml(string Xml, EmfXmlOptions xmlOptions) {
			ReferralListType obj = new ReferralListType(xmlOptions);
			EmfXMLSerializer.FromLegacyXml(Xml, obj);
			return obj;
		}
		///<param name="Xml">Serialized legacy object as XML</param>
		public static ReferralListType FromLegacyXml(string Xml) {
			ReferralListType obj = new ReferralListType(true,false);
			EmfXMLSerializer.FromLegacyXml(Xml, obj);
			return obj;
		}
		/// <summary>
		/// Initialize any logically defined attribute values
		/// </summary>
		public override void InitAttrs() 
		{
			base.InitAttrs();
		}
		/// <summary>
		/// Delete all logically defined attributes
		/// </summary>
		public override void ClearAttributes() 
		{
			base.ClearAttributes();
		}
		/// <summary>
		/// XML object constructor
		/// </summary>
		///<param name="parentObj">XML object to inherit options from</param>
		public ReferralListType(IEmfXML parentObj):base(parentObj) {
			this.ClearAttributes();
			this.InitAttrs();
		}
		/// <summary>
		/// XML object constructor
		/// </summary>
		public ReferralListType(EmfXmlOptions opts):base(opts) {
			this.ClearAttributes();
			this.InitAttrs();
		}
		/// <summary>
		/// XML object constructor
		/// </summary>
		public ReferralListType():base(null)  {
			this.ClearAttributes();
			this.InitAttrs();
		}
		/// <summary>
		/// XML object constructor
		/// </summary>
		///<param name="DefaultCreate">if set to <c>true</c> create child elements by default</param>
		///<param name="DefaultAttributes">if set to <c>true</c> create attributes by default</param>
		public ReferralListType(bool DefaultCreate, bool DefaultAttributes):base(null){
			base._AltatecOpts.DefaultCreate = DefaultCreate;
			base._AltatecOpts.DefaultAttributes = DefaultAttributes;
			this.ClearAttributes();
			this.InitAttrs();
		}
		/// <summary>
		/// Fix any element parents and set initial filtered values. Do not call directly, used during deserialization
		/// </summary>
		/// <param name="parentObj">parent object</param>
		public override void _DeserializeFixParents(IEmfXML parentObj) {
			base._DeserializeFixParents(parentObj);
if (__Referral != null) {__Referral._DeserializeFixParents(this);}
		}
		/// <summary>
		/// Returns true if Referral has been defined
		/// </summary>
		public bool Referral_IsDefined {
			get {
				if (__Referral == null) {return false;}
				else if (__Referral != null) {return __Referral._IsDefined();}
				else {return true;}
			}
		}
	}
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord"),
	System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord", IsNullable=true)]
	public class AllergyListType: EmfXmlBaseType {
		
		private AllergyTypeCollection __Allergy;
		// Return instance vector
		[System.Xml.Serialization.XmlElementAttribute("Allergy", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		public AllergyType[] _Allergy {
			get {
				return AllergyTypeCollection.ToArray(__Allergy);
			}
			set {
				__Allergy = AllergyTypeCollection.FromArray(value);
				if (__Allergy != null) {__Allergy._DeserializeFixParents(this);}
			}
		}
		
		[System.Xml.Serialization.XmlIgnore()]
		public AllergyTypeCollection Allergy {
			get {
				if (__Allergy == null) {__Allergy = new AllergyTypeCollection(this);}
				return __Allergy;
			}
			set {
				__Allergy = value;
				if (__Allergy != null) {__Allergy._DeserializeFixParents(this);}
			}
		}
		public virtual string Xml {
			get {
				return EmfXMLSerializer.ToXml(this, this.GetType());
			}
		}
		
		///<param name="Xml">Serialized object as XML</param>
		public static AllergyListType FromXml(string Xml) {
			AllergyListType obj = (AllergyListType)EmfXMLSerializer.FromXml(Xml, typeof(AllergyListType));
			obj._DeserializeFixParents(null);
			return obj;
		}
		///<param name="Xml">Serialized object as XML</param>
		///<param name="xmlOptions">Custom serialization options</param>
		public static AllergyListType FromXml(string Xml, EmfXmlOptions xmlOptions) {
			AllergyListType obj = (AllergyListType)EmfXMLSerializer.FromXml(Xml, typeof(AllergyListType));
			obj._AltatecOpts = xmlOptions;
			obj._DeserializeFixParents(null);
			return obj;
		}
		///<param name="Xml">Serialized legacy object as XML</param>
		///<param name="xmlOptions">Custom serialization options</param>
		public static AllergyListType FromLegacyXml(string Xml, EmfXmlOptions xmlOptions) {
			AllergyListType obj = new AllergyListType(xmlOptions);
			EmfXMLSerializer.FromLegacyXml(Xml, obj);
			return obj;
		}
		///<param name="Xml">Serialized legacy object as XML</param>
		public static AllergyListType FromLegacyXml(string Xml) {
			AllergyListType obj = new AllergyListType(true,false);
			EmfXMLSerializer.FromLegacyXml(Xml, obj);
			return obj;
		}
		/// <summary>
		/// Initialize any logically defined attribute values
		/// </summary>
		public override void InitAttrs() 
		{
			base.InitAttrs();
		}
		/// <summary>
		/// Delete all logically defined attributes
		/// </summary>
		public override void ClearAttributes() 
		{
			base.ClearAttributes();
		}
		/// <summary>
		/// XML object constructor
		/// </summary>
		///<param name="parentObj">XML object to inherit options from</param>
		public AllergyListType(IEmfXML parentObj):base(parentObj) {
			this.ClearAttributes();
			this.InitAttrs();
		}
		/// <summary>
		/// XML object constructor
		/// </summary>
		public AllergyListType(EmfXmlOptions opts):base(opts) {
			this.ClearAttributes();
			this.InitAttrs();
		}
		/// <summary>
		/// XML object constructor
		/// </summary>
		public AllergyListType():base(null)  {
			this.ClearAttributes();
			this.InitAttrs();
		}
		/// <summary>
		/// XML object constructor
		/// </summary>
		///<param name="DefaultCreate">if set to <c>true</c> create child elements by default</param>
		///<param name="DefaultAttributes">if set to <c>true</c> create attributes by default</param>
		public AllergyListType(bool DefaultCreate, bool DefaultAttributes):base(null){
			base._AltatecOpts.DefaultCreate = DefaultCreate;
			base._AltatecOpts.DefaultAttributes = DefaultAttributes;
			this.ClearAttributes();
			this.InitAttrs();
		}
		/// <summary>
		/// Fix any element parents and set initial filtered values. Do not call directly, used during deserialization
		/// </summary>
		/// <param name="parentObj">parent object</param>
		public override void _DeserializeFixParents(IEmfXML parentObj) {
			base._DeserializeFixParents(parentObj);
if (__Allergy != null) {__Allergy._DeserializeFixParents(this);}
		}
		/// <summary>
		/// Returns true if Allergy has been defined
		/// </summary>
		public bool Allergy_IsDefined {
			get {
				if (__Allergy == null) {return false;}
				else if (__Allergy != null) {return __Allergy._IsDefined();}
				else {return true;}
			}
		}
	}
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord"),
	System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord", IsNullable=true)]
	public class MedicationListType: EmfXmlBaseType {
		
		private MedicationTypeCollection __Medication;
		// Return instance vector
		[System.Xml.Serialization.XmlElementAttribute("Medication", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		public MedicationType[] _Medication {
			get {
				return MedicationTypeCollection.ToArray(__Medication);
			}
			set {
				__Medication = MedicationTypeCollection.FromArray(value);
				if (__Medication != null) {__Medication._DeserializeFixParents(this);}
			}
		}
		
		[System.Xml.Serialization.XmlIgnore()]
		public MedicationTypeCollection Medication {
			get {
				if (__Medication == null) {__Medication = new MedicationTypeCollection(this);}
				return __Medication;
			}
			set {
				__Medication = value;
				if (__Medication != null) {__Medication._DeserializeFixParents(this);}
			}
		}
		public virtual string Xml {
			get {
				return EmfXMLSerializer.ToXml(this, this.GetType());
			}
		}
		
		///<param name="Xml">Serialized object as XML</param>
		public static MedicationListType FromXml(string Xml) {
			MedicationListType obj = (MedicationListType)EmfXMLSerializer.FromXml(Xml, typeof(MedicationListType));
			obj._DeserializeFixParents(null);
			return obj;
		}
		///<param name="Xml">Serialized object as XML</param>
		///<param name="xmlOptions">Custom serialization options</param>
		public static MedicationListType FromXml(string Xml, EmfXmlOptions xmlOptions) {
			MedicationListType obj = (MedicationListType)EmfXMLSerializer.FromXml(Xml, typeof(MedicationListType));
			obj._AltatecOpts = xmlOptions;
			obj._DeserializeFixParents(null);
			return obj;
		}
		///<param name="Xml">Serialized legacy object as XML</param>
		///<param name="xmlOptions">Custom serialization options</param>
		public static MedicationListType FromLegacyXml(string Xml, EmfXmlOptions xmlOptions) {
			MedicationListType obj = new MedicationListType(xmlOptions);
			EmfXMLSerializer.FromLegacyXml(Xml, obj);
			return obj;
		}
		///<param name="Xml">Serialized legacy object as XML</param>
		public static MedicationListType FromLegacyXml(string Xml) {
			MedicationListType obj = new MedicationListType(true,false);
			EmfXMLSerializer.FromLegacyXml(Xml, obj);
			return obj;
		}
		/// <summary>
		/// Initialize any logically defined attribute values
		/// </summary>
		public override void InitAttrs() 
		{
			base.InitAttrs();
		}
		/// <summary>
		/// Delete all logically defined attributes
		/// </summary>
		public override void ClearAttributes() 
		{
			base.ClearAttributes();
		}
		/// <summary>
		/// XML object constructor
		/// </summary>
		///<param name="parentObj">XML object to inherit options from</param>
		public MedicationListType(IEmfXML parentObj):base(parentObj) {
			this.ClearAttributes();
			this.InitAttrs();
		}
		/// <summary>
		/// XML object constructor
		/// </summary>
		public MedicationListType(EmfXmlOptions opts):base(opts) {
			this.ClearAttributes();
			this.InitAttrs();
		}
		/// <summary>
		/// XML object constructor
		/// </summary>
		public MedicationListType():base(null)  {
			this.ClearAttributes();
			this.InitAttrs();
		}
		/// <summary>
		/// XML object constructor
		/// </summary>
		///<param name="DefaultCreate">if set to <c>true</c> create child elements by default</param>
		///<param name="DefaultAttributes">if set to <c>true</c> create attributes by default</param>
		public MedicationListType(bool DefaultCreate, bool DefaultAttributes):base(null){
			base._AltatecOpts.DefaultCreate = DefaultCreate;
			base._AltatecOpts.DefaultAttributes = DefaultAttributes;
			this.ClearAttributes();
			this.InitAttrs();
		}
		/// <summary>
		/// Fix any element parents and set initial filtered values. Do not call directly, used during deserialization
		/// </summary>
		/// <param name="parentObj">parent object</param>
		public override void _DeserializeFixParents(IEmfXML parentObj) {
			base._DeserializeFixParents(parentObj);
if (__Medication != null) {__Medication._DeserializeFixParents(this);}
		}
		/// <summary>
		/// Returns true if Medication has been defined
		/// </summary>
		public bool Medication_IsDefined {
			get {
				if (__Medication == null) {return false;}
				else if (__Medication != null) {return __Medication._IsDefined();}
				else {return true;}
			}
		}
	}
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord"),
	System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord", IsNullable=true)]
	public class IssueListType: EmfXmlBaseType {
		
		private IssueTypeCollection __Issue;
		// Return instance vector
		[System.Xml.Serialization.XmlElementAttribute("Issue", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		public IssueType[] _Issue {
			get {
				return IssueTypeCollection.ToArray(__Issue);
			}
			set {
				__Issue = IssueTypeCollection.FromArray(value);
				if (__Issue != null) {__Issue._DeserializeFixParents(this);}
			}
		}
		
		[System.Xml.Serialization.XmlIgnore()]
		public IssueTypeCollection Issue {
			get {
				if (__Issue == null) {__Issue = new IssueTypeCollection(this);}
				return __Issue;
			}
			set {
				__Issue = value;
				if (__Issue != null) {__Issue._DeserializeFixParents(this);}
			}
		}
		public virtual string Xml {
			get {
				return EmfXMLSerializer.ToXml(this, this.GetType());
			}
		}
		
		///<param name="Xml">Serialized object as XML</param>
		public static IssueListType FromXml(string Xml) {
			IssueListType obj = (IssueListType)EmfXMLSerializer.FromXml(Xml, typeof(IssueListType));
			obj._DeserializeFixParents(null);
			return obj;
		}
		///<param name="Xml">Serialized object as XML</param>
		///<param name="xmlOptions">Custom serialization options</param>
		public static IssueListType FromXml(string Xml, EmfXmlOptions xmlOptions) {
			IssueListType obj = (IssueListType)EmfXMLSerializer.FromXml(Xml, typeof(IssueListType));
			obj._AltatecOpts = xmlOptions;
			obj._DeserializeFixParents(null);
			return obj;
		}
		///<param name="Xml">Serialized legacy object as XML</param>
		///<param name="xmlOptions">Custom serialization options</param>
		public static IssueListType FromLegacyXml(string Xml, EmfXmlOptions xmlOptions) {
			IssueListType obj = new IssueListType(xmlOptions);
			EmfXMLSerializer.FromLegacyXml(Xml, obj);
			return obj;
		}
		///<param name="Xml">Serialized legacy object as XML</param>
		public static IssueListType FromLegacyXml(string Xml) {
			IssueListType obj = new IssueListType(true,false);
			EmfXMLSerializer.FromLegacyXml(Xml, obj);
			return obj;
		}
		/// <summary>
		/// Initialize any logically defined attribute values
		/// </summary>
		public override void InitAttrs() 
		{
			base.InitAttrs();
		}
		/// <summary>
		/// Delete all logically defined attributes
		/// </summary>
		public override void ClearAttributes() 
		{
			base.ClearAttributes();
		}
		/// <summary>
		/// XML object constructor
		/// </summary>
		///<param name="parentObj">XML object to inherit options from</param>
		public IssueListType(IEmfXML parentObj):base(parentObj) {
			this.ClearAttributes();
			this.InitAttrs();
		}
		/// <summary>
		/// XML object constructor
		/// </summary>
		public IssueListType(EmfXmlOptions opts):base(opts) {
			this.ClearAttributes();
			this.InitAttrs();
		}
		/// <summary>
		/// XML object constructor
		/// </summary>
		public IssueListType():base(null)  {
			this.ClearAttributes();
			this.InitAttrs();
		}
		/// <summary>
		/// XML object constructor
		/// </summary>
		///<param name="DefaultCreate">if set to <c>true</c> create child elements by default</param>
		///<param name="DefaultAttributes">if set to <c>true</c> create attributes by default</param>
		public IssueListType(bool DefaultCreate, bool DefaultAttributes):base(null){
			base._AltatecOpts.DefaultCreate = DefaultCreate;
			base._AltatecOpts.DefaultAttributes = DefaultAttributes;
			this.ClearAttributes();
			this.InitAttrs();
		}
		/// <summary>
		/// Fix any element parents and set initial filtered values. Do not call directly, used during deserialization
		/// </summary>
		/// <param name="parentObj">parent object</param>
		public override void _DeserializeFixParents(IEmfXML parentObj) {
			base._DeserializeFixParents(parentObj);
if (__Issue != null) {__Issue._DeserializeFixParents(this);}
		}
		/// <summary>
		/// Returns true if Issue has been defined
		/// </summary>
		public bool Issue_IsDefined {
			get {
				if (__Issue == null) {return false;}
				else if (__Issue != null) {return __Issue._IsDefined();}
				else {return true;}
			}
		}
	}
}
