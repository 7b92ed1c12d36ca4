using System;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Diagnostics;
using System.CodeDom.Compiler;
using Altatec.MessageFramework.Xml;

namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37 {
	[Serializable()]
	[DebuggerStepThrough()]
	[DesignerCategory("code")]
	[GeneratedCode("cxsc", "0.57.0.0")]
	[XmlType(AnonymousType = true, Namespace = "http://www.altatec.com/emisopen/MedicalRecord")]
	public class MedicationTypeDrug : Altatec.MessageFramework.Xml.EmfXmlBaseType, Altatec.MessageFramework.Xml.IEmfXMLChoiceCheck {
		private object __Item;
		public MixtureType Item_Create_Mixture() {
			 MixtureType _x = new  MixtureType((Altatec.MessageFramework.Xml.IEmfXML)this);
			this.Item = _x;
			return _x;
		}
		public void Item_Set_Mixture( MixtureType value) {
			this.Item = value;
			value._DeserializeFixParents((Altatec.MessageFramework.Xml.IEmfXML)this);
		}
		[XmlIgnore()]
		public  MixtureType Item_GetAs_Mixture {
			get {
				return ((MixtureType)(Item));
			}
		}
		[XmlIgnore()]
		public bool Item_Is_Mixture {
			get {
				if (Item_IsDefined) {
					if ((Item is  MixtureType)) {
						return true;
					}
				}
				return false;
			}
		}
		public IntegerCodeType Item_Create_PreparationID() {
			IntegerCodeType _x = new IntegerCodeType((Altatec.MessageFramework.Xml.IEmfXML)this);
			this.Item = _x;
			return _x;
		}
		public void Item_Set_PreparationID(IntegerCodeType value) {
			this.Item = value;
			value._DeserializeFixParents((Altatec.MessageFramework.Xml.IEmfXML)this);
		}
		[XmlIgnore()]
		public IntegerCodeType Item_GetAs_PreparationID {
			get {
				return ((IntegerCodeType)(Item));
			}
		}
		[XmlIgnore()]
		public bool Item_Is_PreparationID {
			get {
				if (Item_IsDefined) {
					if ((Item is IntegerCodeType)) {
						return true;
					}
				}
				return false;
			}
		}
		[XmlElement("Mixture", typeof( MixtureType), Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[XmlElement("PreparationID", typeof(IntegerCodeType), Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		public object Item {
			get {
				if ((base._AltatecOpts.Filters.GetFilter == null)) {
					return this.__Item;
				}
				else {
					return base._AltatecOpts.Filters.GetFilter(this, "Item", this.__Item);
				}
			}
			set {
				object value1 = base.SetFilter(value, "Item");
				if ((value1 != null)) {
					this.__Item = value1;
				}
			}
		}
		public virtual string Xml {
			get {
				return Altatec.MessageFramework.Xml.EmfXMLSerializer.ToXml(this, this.GetType());
			}
		}
		public static  MedicationTypeDrug FromXml(string Xml) {
			MedicationTypeDrug _Object = (MedicationTypeDrug)Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(MedicationTypeDrug));			
			_Object._DeserializeFixParents(null);
			return _Object;
		}
		public static  MedicationTypeDrug FromXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
			MedicationTypeDrug _Object = (MedicationTypeDrug)Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(MedicationTypeDrug));			
			_Object._AltatecOpts = xmlOptions;
			_Object._DeserializeFixParents(null);
			return _Object;
		}
		
		public static  MedicationTypeDrug FromLegacyXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
			MedicationTypeDrug _Object = new  MedicationTypeDrug(xmlOptions);
			EmfXMLSerializer.FromLegacyXml(Xml, _Object);
			return _Object;
		}
		
		public static  MedicationTypeDrug FromLegacyXml(string Xml) {
			MedicationTypeDrug _Object = new  MedicationTypeDrug(true, false);
			EmfXMLSerializer.FromLegacyXml(Xml, _Object);
			return _Object;
		}
		
		public override void InitAttrs() {
			base.InitAttrs();
		}
		
		public override void ClearAttributes() {
			base.ClearAttributes();
		}
		
		public  MedicationTypeDrug(Altatec.MessageFramework.Xml.IEmfXML parentObj) :
				base(parentObj) {
			this.ClearAttributes();
			this.InitAttrs();
		}
		
		public  MedicationTypeDrug(Altatec.MessageFramework.Xml.EmfXmlOptions opts) :
				base(opts) {
			this.ClearAttributes();
			this.InitAttrs();
		}
		
		public  MedicationTypeDrug() :
				base(null) {
			this.ClearAttributes();
			this.InitAttrs();
		}
		
		public  MedicationTypeDrug(bool DefaultCreate, bool DefaultAttributes) :
				base(null) {
			this._AltatecOpts.DefaultCreate = DefaultCreate;
			this._AltatecOpts.DefaultAttributes = DefaultAttributes;
			this.ClearAttributes();
			this.InitAttrs();
		}
		
		public override void _DeserializeFixParents(Altatec.MessageFramework.Xml.IEmfXML parentObj) {
			base._DeserializeFixParents(parentObj);
			if (this.__Item!=null) {
				if ((this.__Item is Altatec.MessageFramework.Xml.IEmfXML)) {
					((Altatec.MessageFramework.Xml.IEmfXML)this.__Item)._DeserializeFixParents(this);
				}
			}
		}
		
		public bool Item_IsDefined {
			get {
				return (__Item!=null);
			}
		}
		public bool _ChoiceDoesElementExists(string elementName) {
			if ((elementName == "Mixture")) {
				return true;
			}
			else if ((elementName == "PreparationID")) {
				return true;
			}
			return false;
		}
		
		public object _ComplexChild(string elementName) {
			if ((elementName == "Mixture")) {
				return this.Item_Create_Mixture();
			}
			else if ((elementName == "PreparationID")) {
				return this.Item_Create_PreparationID();
			}
			return null;
		}
		
		public void _SetSimpleChild(string elementName, string elementValue) {
		}
		
	}
	
	[Serializable()]
	[DebuggerStepThrough()]
	[DesignerCategory("code")]
	[XmlInclude(typeof(CodedItemBaseType))]
	[GeneratedCode("cxsc", "0.57.0.0")]
	[XmlInclude(typeof(AlertType))]
	[XmlInclude(typeof(TestRequestType))]
	[XmlInclude(typeof(AttachmentType))]
	[XmlInclude(typeof(AllergyType))]
	[XmlInclude(typeof(ReferralType))]
	[XmlInclude(typeof(DiaryType))]
	[XmlInclude(typeof(EventType))]
	[XmlType(Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
	public class ItemBaseType : IdentType {
		private string __AssignedDate;
		private string __DisplayTerm;
		private string  __AssignedTime;
		private string __Sequence;
		private string  __ExternalConsultant;
		private string __DescriptiveText;
		private IdentType __AuthorID;
		private short __DatePart;
		private bool __DatePartSpecified;
		private string __DataSource;
		private AuthorType __OriginalAuthor;
		private string __PolicyID;
		public string AssignedDate {
			get {
				if ((base._AltatecOpts.Filters.GetFilter == null)) {
					return this.__AssignedDate;
				}
				else {
					return ((string)(base._AltatecOpts.Filters.GetFilter(this, "AssignedDate", this.__AssignedDate)));
				}
			}
			set {
				object value1 = base.SetFilter(value, "AssignedDate");
				if ((value1 != null)) {
					this.__AssignedDate = ((string)(value1));
				}
			}
		}
		public short DatePart {
			get {
				if ((base._AltatecOpts.Filters.GetFilter == null)) {
					return this.__DatePart;
				}
				else {
					return ((short)(base._AltatecOpts.Filters.GetFilter(this, "DatePart", this.__DatePart)));
				}
			}
			set {
				object value1 = base.SetFilter(value, "DatePart");
				if ((value1 != null)) {
					this.__DatePart = ((short)(value1));
				}
				this.DatePartSpecified = (value1 != null);
			}
		}
		[XmlIgnore()]
		public bool DatePartSpecified {
			get {
				return this.__DatePartSpecified;
			}
			set {
				this.__DatePartSpecified = value;
			}
		}
		public string AssignedTime {
			get {
				if ((base._AltatecOpts.Filters.GetFilter == null)) {
					return this.__AssignedTime;
				}
				else {
					return ((string)(base._AltatecOpts.Filters.GetFilter(this, "AssignedTime", this.__AssignedTime)));
				}
			}
			set {
				object value1 = base.SetFilter(value, "AssignedTime");
				if ((value1 != null)) {
					this.__AssignedTime = ((string)(value1));
				}
			}
		}
		[XmlElement(DataType="integer", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		public string Sequence {
			get {
				if ((base._AltatecOpts.Filters.GetFilter == null)) {
					return this.__Sequence;
				}
				else {
					return ((string)(base._AltatecOpts.Filters.GetFilter(this, "Sequence", this.__Sequence)));
				}
			}
			set {
				object value1 = base.SetFilter(value, "Sequence");
				if ((value1 != null)) {
					this.__Sequence = ((string)(value1));
				}
			}
		}
		[XmlElement("AuthorID", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		public IdentType AuthorID {
			get {
				if ((base._AltatecOpts.DefaultCreate)) {
					if ((this.__AuthorID==null)) {
						this.__AuthorID = new IdentType((Altatec.MessageFramework.Xml.IEmfXML)this);
					}
				}
				return this.__AuthorID;
			}
			set {
				this.__AuthorID = value;
				if ((this.__AuthorID!=null)) {
					this.__AuthorID._DeserializeFixParents(this);
				}
			}
		}
		[XmlElement("OriginalAuthor", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		public AuthorType OriginalAuthor {
			get {
				if ((base._AltatecOpts.DefaultCreate)) {
					if ((this.__OriginalAuthor==null)) {
						this.__OriginalAuthor = new AuthorType((Altatec.MessageFramework.Xml.IEmfXML)this);
					}
				}
				return this.__OriginalAuthor;
			}
			set {
				this.__OriginalAuthor = value;
				if ((this.__OriginalAuthor!=null)) {
					this.__OriginalAuthor._DeserializeFixParents(this);
				}
			}
		}
		public string ExternalConsultant {
			get {
				if ((base._AltatecOpts.Filters.GetFilter == null)) {
					return this.__ExternalConsultant;
				}
				else {
					return ((string)(base._AltatecOpts.Filters.GetFilter(this, "ExternalConsultant", this.__ExternalConsultant)));
				}
			}
			set {
				object value1 = base.SetFilter(value, "ExternalConsultant");
				if ((value1 != null)) {
					this.__ExternalConsultant = ((string)(value1));
				}
			}
		}
		public string DisplayTerm {
			get {
				if ((base._AltatecOpts.Filters.GetFilter == null)) {
					return this.__DisplayTerm;
				}
				else {
					return ((string)(base._AltatecOpts.Filters.GetFilter(this, "DisplayTerm", this.__DisplayTerm)));
				}
			}
			set {
				object value1 = base.SetFilter(value, "DisplayTerm");
				if ((value1 != null)) {
					this.__DisplayTerm = ((string)(value1));
				}
			}
		}
		public string DescriptiveText {
			get {
				if ((base._AltatecOpts.Filters.GetFilter == null)) {
					return this.__DescriptiveText;
				}
				else {
					return ((string)(base._AltatecOpts.Filters.GetFilter(this, "DescriptiveText", this.__DescriptiveText)));
				}
			}
			set {
				object value1 = base.SetFilter(value, "DescriptiveText");
				if ((value1 != null)) {
					this.__DescriptiveText = ((string)(value1));
				}
			}
		}
		[XmlElement(DataType="integer", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		public string DataSource {
			get {
				if ((base._AltatecOpts.Filters.GetFilter == null)) {
					return this.__DataSource;
				}
				else {
					return ((string)(base._AltatecOpts.Filters.GetFilter(this, "DataSource", this.__DataSource)));
				}
			}
			set {
				object value1 = base.SetFilter(value, "DataSource");
				if ((value1 != null)) {
					this.__DataSource = ((string)(value1));
				}
			}
		}
		[XmlElement(DataType="integer", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		public string PolicyID {
			get {
				if ((base._AltatecOpts.Filters.GetFilter == null)) {
					return this.__PolicyID;
				}
				else {
					return ((string)(base._AltatecOpts.Filters.GetFilter(this, "PolicyID", this.__PolicyID)));
				}
			}
			set {
				object value1 = base.SetFilter(value, "PolicyID");
				if ((value1 != null)) {
					this.__PolicyID = ((string)(value1));
				}
			}
		}
		public override string Xml {
			get {
				return Altatec.MessageFramework.Xml.EmfXMLSerializer.ToXml(this, this.GetType());
			}
		}
		public static new  ItemBaseType FromXml(string Xml) {
			ItemBaseType _Object = (ItemBaseType)Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(ItemBaseType));			
			_Object._DeserializeFixParents(null);
			return _Object;
		}
		public static new  ItemBaseType FromXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
			ItemBaseType _Object = (ItemBaseType)Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(ItemBaseType));			
			_Object._AltatecOpts = xmlOptions;
			_Object._DeserializeFixParents(null);
			return _Object;
		}
		
		public static  ItemBaseType FromLegacyXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
			ItemBaseType _Object = new  ItemBaseType(xmlOptions);
			EmfXMLSerializer.FromLegacyXml(Xml, _Object);
			return _Object;
		}
		
		public static new  ItemBaseType FromLegacyXml(string Xml) {
			ItemBaseType _Object = new  ItemBaseType(true, false);
			EmfXMLSerializer.FromLegacyXml(Xml, _Object);
			return _Object;
		}
		
		public override void InitAttrs() {
			base.InitAttrs();
		}
		
		public override void ClearAttributes() {
			base.ClearAttributes();
			this.DatePartSpecified = false;
		}
		
		public  ItemBaseType(Altatec.MessageFramework.Xml.IEmfXML parentObj) :
				base(parentObj) {
			this.ClearAttributes();
			this.InitAttrs();
		}
		
		public  ItemBaseType(Altatec.MessageFramework.Xml.EmfXmlOptions opts) :
				base(opts) {
			this.ClearAttributes();
			this.InitAttrs();
		}
		
		public  ItemBaseType() :
				base((Altatec.MessageFramework.Xml.IEmfXML)null) {
			this.ClearAttributes();
			this.InitAttrs();
		}
		
		public  ItemBaseType(bool DefaultCreate, bool DefaultAttributes) :
				base((Altatec.MessageFramework.Xml.IEmfXML)null) {
			this._AltatecOpts.DefaultCreate = DefaultCreate;
			this._AltatecOpts.DefaultAttributes = DefaultAttributes;
			this.ClearAttributes();
			this.InitAttrs();
		}
		
		public override void _DeserializeFixParents(Altatec.MessageFramework.Xml.IEmfXML parentObj) {
			base._DeserializeFixParents(parentObj);
			if ((this.__AuthorID!=null)) {
				this.__AuthorID._DeserializeFixParents(this);
			}
			if ((this.__OriginalAuthor!=null)) {
				this.__OriginalAuthor._DeserializeFixParents(this);
			}
			if ((this._AltatecOpts.Filters.SetFilter != null)) {
				if (DatePartSpecified) {
                    this.DatePart = this.__DatePart;
				}
                this.DisplayTerm = this.__DisplayTerm;
                this.Sequence = this.__Sequence;
                this.ExternalConsultant = this.__ExternalConsultant;
                this.AssignedTime = this.__AssignedTime;
                this.DataSource = this.__DataSource;
                this.AssignedDate = this.__AssignedDate;
                this.PolicyID = this.__PolicyID;
                this.DescriptiveText = this.__DescriptiveText;
			}
		}
		
		public bool AssignedTime_IsDefined {
			get {
				return (__AssignedTime!=null);
			}
		}
		public bool PolicyID_IsDefined {
			get {
				return (__PolicyID!=null);
			}
		}
		public bool DescriptiveText_IsDefined {
			get {
				return (__DescriptiveText!=null);
			}
		}
		public bool DataSource_IsDefined {
			get {
				return (__DataSource!=null);
			}
		}
		public bool AssignedDate_IsDefined {
			get {
				return (__AssignedDate!=null);
			}
		}
		public bool Sequence_IsDefined {
			get {
				return (__Sequence!=null);
			}
		}
		public bool OriginalAuthor_IsDefined {
			get {
				if ((__OriginalAuthor==null)) { return false; }
				else if ((__OriginalAuthor!=null)) { return this.__OriginalAuthor._IsDefined(); }
				return true;
			}
		}
		public bool AuthorID_IsDefined {
			get {
				if ((__AuthorID==null)) { return false; }
				else if ((__AuthorID!=null)) { return this.__AuthorID._IsDefined(); }
				return true;
			}
		}
		public bool DisplayTerm_IsDefined {
			get {
				return (__DisplayTerm!=null);
			}
		}
		public bool ExternalConsultant_IsDefined {
			get {
				return (__ExternalConsultant!=null);
			}
		}
		
	}
	
	[Serializable()]
	[DebuggerStepThrough()]
	[DesignerCategory("code")]
	[XmlInclude(typeof(AlertType))]
	[GeneratedCode("cxsc", "0.57.0.0")]
	[XmlInclude(typeof(TestRequestType))]
	[XmlInclude(typeof(AttachmentType))]
	[XmlInclude(typeof(AllergyType))]
	[XmlInclude(typeof(ReferralType))]
	[XmlInclude(typeof(DiaryType))]
	[XmlInclude(typeof(EventType))]
	[XmlType(Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
	public class CodedItemBaseType : ItemBaseType,  Altatec.MessageFramework.Xml.IEmfXMLNameManglerHandler {
		private StringCodeType __TermID;
		private QualifierTypeCollection __QualifierList;
		private LinkTypeCollection __ReferralLinkList;
		private StringCodeType __Code;
		private ProblemType __Problem;
		private LinkTypeCollection __ProblemLinkList;
		[XmlElement("Code", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		public StringCodeType Code {
			get {
				if ((base._AltatecOpts.DefaultCreate)) {
					if ((this.__Code==null)) {
						this.__Code = new StringCodeType((Altatec.MessageFramework.Xml.IEmfXML)this);
					}
				}
				return this.__Code;
			}
			set {
				this.__Code = value;
				if ((this.__Code!=null)) {
					this.__Code._DeserializeFixParents(this);
				}
			}
		}
		[XmlElement("TermID", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		public StringCodeType TermID {
			get {
				if ((base._AltatecOpts.DefaultCreate)) {
					if ((this.__TermID==null)) {
						this.__TermID = new StringCodeType((Altatec.MessageFramework.Xml.IEmfXML)this);
					}
				}
				return this.__TermID;
			}
			set {
				this.__TermID = value;
				if ((this.__TermID!=null)) {
					this.__TermID._DeserializeFixParents(this);
				}
			}
		}
		[XmlArray("QualifierList")]
		[XmlArrayItem("Qualifier", IsNullable=false)]
		public  QualifierType[] _QualifierList {
			get {
				return  QualifierTypeCollection.ToArray(this.__QualifierList);
			}
			set {
				this.__QualifierList =  QualifierTypeCollection.FromArray(value);
				if ((this.__QualifierList!=null)) { 
					this.__QualifierList._DeserializeFixParents(this);
				}
			}
		}
		[XmlIgnore()]
		public  QualifierTypeCollection QualifierList {
			get {
				if ((this.__QualifierList==null)) {
					this.__QualifierList = new  QualifierTypeCollection((Altatec.MessageFramework.Xml.IEmfXML)this);
				}
				return this.__QualifierList;
			}
			set {
				this.__QualifierList = value;
				if ((this.__QualifierList!=null)) {
					this.__QualifierList._DeserializeFixParents(this);
				}
			}
		}
		[XmlElement("Problem", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		public ProblemType Problem {
			get {
				if ((base._AltatecOpts.DefaultCreate)) {
					if ((this.__Problem==null)) {
						this.__Problem = new ProblemType((Altatec.MessageFramework.Xml.IEmfXML)this);
					}
				}
				return this.__Problem;
			}
			set {
				this.__Problem = value;
				if ((this.__Problem!=null)) {
					this.__Problem._DeserializeFixParents(this);
				}
			}
		}
		[XmlArray("ProblemLinkList")]
		[XmlArrayItem("Link", IsNullable=false)]
		public  LinkType[] _ProblemLinkList {
			get {
				return  LinkTypeCollection.ToArray(this.__ProblemLinkList);
			}
			set {
				this.__ProblemLinkList =  LinkTypeCollection.FromArray(value);
				if ((this.__ProblemLinkList!=null)) { 
					this.__ProblemLinkList._DeserializeFixParents(this);
				}
			}
		}
		[XmlIgnore()]
		public  LinkTypeCollection ProblemLinkList {
			get {
				if ((this.__ProblemLinkList==null)) {
					this.__ProblemLinkList = new  LinkTypeCollection((Altatec.MessageFramework.Xml.IEmfXML)this);
				}
				return this.__ProblemLinkList;
			}
			set {
				this.__ProblemLinkList = value;
				if ((this.__ProblemLinkList!=null)) {
					this.__ProblemLinkList._DeserializeFixParents(this);
				}
			}
		}
		[XmlArray("ReferralLinkList")]
		[XmlArrayItem("Link", IsNullable=false)]
		public  LinkType[] _ReferralLinkList {
			get {
				return  LinkTypeCollection.ToArray(this.__ReferralLinkList);
			}
			set {
				this.__ReferralLinkList =  LinkTypeCollection.FromArray(value);
				if ((this.__ReferralLinkList!=null)) { 
					this.__ReferralLinkList._DeserializeFixParents(this);
				}
			}
		}
		[XmlIgnore()]
		public  LinkTypeCollection ReferralLinkList {
			get {
				if ((this.__ReferralLinkList==null)) {
					this.__ReferralLinkList = new  LinkTypeCollection((Altatec.MessageFramework.Xml.IEmfXML)this);
				}
				return this.__ReferralLinkList;
			}
			set {
				this.__ReferralLinkList = value;
				if ((this.__ReferralLinkList!=null)) {
					this.__ReferralLinkList._DeserializeFixParents(this);
				}
			}
		}
		public override string Xml {
			get {
				return Altatec.MessageFramework.Xml.EmfXMLSerializer.ToXml(this, this.GetType());
			}
		}
		public static new  CodedItemBaseType FromXml(string Xml) {
			CodedItemBaseType _Object = (CodedItemBaseType)Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(CodedItemBaseType));			
			_Object._DeserializeFixParents(null);
			return _Object;
		}
		public static new  CodedItemBaseType FromXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
			CodedItemBaseType _Object = (CodedItemBaseType)Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(CodedItemBaseType));			
			_Object._AltatecOpts = xmlOptions;
			_Object._DeserializeFixParents(null);
			return _Object;
		}
		
		public static  CodedItemBaseType FromLegacyXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
			CodedItemBaseType _Object = new  CodedItemBaseType(xmlOptions);
			EmfXMLSerializer.FromLegacyXml(Xml, _Object);
			return _Object;
		}
		
		public static new  CodedItemBaseType FromLegacyXml(string Xml) {
			CodedItemBaseType _Object = new  CodedItemBaseType(true, false);
			EmfXMLSerializer.FromLegacyXml(Xml, _Object);
			return _Object;
		}
		
		public override void InitAttrs() {
			base.InitAttrs();
		}
		
		public override void ClearAttributes() {
			base.ClearAttributes();
		}
		
		public  CodedItemBaseType(Altatec.MessageFramework.Xml.IEmfXML parentObj) :
				base(parentObj) {
			this.ClearAttributes();
			this.InitAttrs();
		}
		
		public  CodedItemBaseType(Altatec.MessageFramework.Xml.EmfXmlOptions opts) :
				base(opts) {
			this.ClearAttributes();
			this.InitAttrs();
		}
		
		public  CodedItemBaseType() :
				base((Altatec.MessageFramework.Xml.IEmfXML)null) {
			this.ClearAttributes();
			this.InitAttrs();
		}
		
		public  CodedItemBaseType(bool DefaultCreate, bool DefaultAttributes) :
				base((Altatec.MessageFramework.Xml.IEmfXML)null) {
			this._AltatecOpts.DefaultCreate = DefaultCreate;
			this._AltatecOpts.DefaultAttributes = DefaultAttributes;
			this.ClearAttributes();
			this.InitAttrs();
		}
		
		public override void _DeserializeFixParents(Altatec.MessageFramework.Xml.IEmfXML parentObj) {
			base._DeserializeFixParents(parentObj);
			if ((this.__ReferralLinkList!=null)) { 
				this.__ReferralLinkList._DeserializeFixParents(this);
			}
			if ((this.__Code!=null)) {
				this.__Code._DeserializeFixParents(this);
			}
			if ((this.__Problem!=null)) {
				this.__Problem._DeserializeFixParents(this);
			}
			if ((this.__TermID!=null)) {
				this.__TermID._DeserializeFixParents(this);
			}
			if ((this.__QualifierList!=null)) { 
				this.__QualifierList._DeserializeFixParents(this);
			}
			if ((this.__ProblemLinkList!=null)) { 
				this.__ProblemLinkList._DeserializeFixParents(this);
			}
		}
		
		public bool ReferralLinkList_IsDefined {
			get {
				if ((__ReferralLinkList==null)) { return false; }
				else if ((__ReferralLinkList!=null)) { return this.__ReferralLinkList._IsDefined(); }
				return true;
			}
		}
		public bool Code_IsDefined {
			get {
				if ((__Code==null)) { return false; }
				else if ((__Code!=null)) { return this.__Code._IsDefined(); }
				return true;
			}
		}
		public bool ProblemLinkList_IsDefined {
			get {
				if ((__ProblemLinkList==null)) { return false; }
				else if ((__ProblemLinkList!=null)) { return this.__ProblemLinkList._IsDefined(); }
				return true;
			}
		}
		public bool QualifierList_IsDefined {
			get {
				if ((__QualifierList==null)) { return false; }
				else if ((__QualifierList!=null)) { return this.__QualifierList._IsDefined(); }
				return true;
			}
		}
		public bool TermID_IsDefined {
			get {
				if ((__TermID==null)) { return false; }
				else if ((__TermID!=null)) { return this.__TermID._IsDefined(); }
				return true;
			}
		}
		public bool Problem_IsDefined {
			get {
				if ((__Problem==null)) { return false; }
				else if ((__Problem!=null)) { return this.__Problem._IsDefined(); }
				return true;
			}
		}
		
		public string _NameMangled(string elementName) {
			if ((elementName == "Link")) {
				return "ReferralLinkList";
			}
			else if ((elementName == "Qualifier")) {
				return "QualifierList";
			}
			return null;
		}
		
	}
}
