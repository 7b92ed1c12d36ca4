namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37
{
		using System.Xml.Serialization;
		using Altatec.MessageFramework.Xml;
		using System;


	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
	public class RegistrationStatusType : global::Altatec.MessageFramework.Xml.EmfXmlBaseType, IEmfXMLNameManglerHandler {
		
		private RegistrationStatusTypeCurrentStatus __CurrentStatus;

		private StatusTypeCollection __StatusHistoryList;

		private RegistrationHistoryTypeCollection __RegistrationHistoryList;

		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute("CurrentStatus", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		public RegistrationStatusTypeCurrentStatus CurrentStatus {
			get {
				if ((this._AltatecOpts.DefaultCreate)) {
					if ((this.__CurrentStatus == null)) {
						this.__CurrentStatus = new RegistrationStatusTypeCurrentStatus(this);
					}
				}
				return this.__CurrentStatus;
			}
			set {
				this.__CurrentStatus = value;
				if ((this.__CurrentStatus != null)) {
					this.__CurrentStatus._DeserializeFixParents(this);
				}
			}
		}

		/// <remarks/>
		[System.Xml.Serialization.XmlArrayAttribute("StatusHistoryList")]
		[System.Xml.Serialization.XmlArrayItemAttribute("StatusHistory", IsNullable=false)]
		public StatusType[] _StatusHistoryList {
			get {
				return (StatusTypeCollection.ToArray(this.__StatusHistoryList));
			}
			set {
				this.__StatusHistoryList = StatusTypeCollection.FromArray(value);
				if ((this.__StatusHistoryList != null)) {
					this.__StatusHistoryList._DeserializeFixParents(this);
				}
			}
		}

		[System.Xml.Serialization.XmlIgnore()]
		public StatusTypeCollection StatusHistoryList {
			get {
				if ((this.__StatusHistoryList == null)) {
					this.__StatusHistoryList = new StatusTypeCollection(this);
				}
				return this.__StatusHistoryList;
			}
			set {
				this.__StatusHistoryList = value;
				if ((this.__StatusHistoryList != null)) {
					this.__StatusHistoryList._DeserializeFixParents(this);
				}
			}
		}

		/// <remarks/>
		[System.Xml.Serialization.XmlArrayAttribute("RegistrationHistoryList")]
		[System.Xml.Serialization.XmlArrayItemAttribute("RegistrationHistory", IsNullable=false)]
		public RegistrationHistoryType[] _RegistrationHistoryList {
			get {
				return (RegistrationHistoryTypeCollection.ToArray(this.__RegistrationHistoryList));
			}
			set {
				this.__RegistrationHistoryList = RegistrationHistoryTypeCollection.FromArray(value);
				if ((this.__RegistrationHistoryList != null)) {
					this.__RegistrationHistoryList._DeserializeFixParents(this);
				}
			}
		}

		[System.Xml.Serialization.XmlIgnore()]
		public RegistrationHistoryTypeCollection RegistrationHistoryList {
			get {
				if ((this.__RegistrationHistoryList == null)) {
					this.__RegistrationHistoryList = new RegistrationHistoryTypeCollection(this);
				}
				return this.__RegistrationHistoryList;
			}
			set {
				this.__RegistrationHistoryList = value;
				if ((this.__RegistrationHistoryList != null)) {
					this.__RegistrationHistoryList._DeserializeFixParents(this);
				}
			}
		}

		public virtual string Xml {
			get {
				return EmfXMLSerializer.ToXml(this, this.GetType());
			}
		}
		
		public static RegistrationStatusType FromXml(string Xml)
		{
			RegistrationStatusType obj = ((RegistrationStatusType)(EmfXMLSerializer.FromXml(Xml, typeof(RegistrationStatusType))));
			obj._DeserializeFixParents(null);
			return obj;
		}

		public static RegistrationStatusType FromXml(string Xml, EmfXmlOptions xmlOptions)
		{
			RegistrationStatusType obj = ((RegistrationStatusType)(EmfXMLSerializer.FromXml(Xml, typeof(RegistrationStatusType))));
			obj._AltatecOpts = xmlOptions;
			obj._DeserializeFixParents(null);
			return obj;
		}

		public static RegistrationStatusType FromLegacyXml(string Xml, EmfXmlOptions xmlOptions)
		{
			RegistrationStatusType obj = new RegistrationStatusType(xmlOptions);
			EmfXMLSerializer.FromLegacyXml(Xml, obj);
			return obj;
		}

		public static RegistrationStatusType FromLegacyXml(string Xml)
		{
			RegistrationStatusType obj = new RegistrationStatusType(true, false);
			EmfXMLSerializer.FromLegacyXml(Xml, obj);
			return obj;
		}

		public override void InitAttrs() {
			base.InitAttrs();
			
		}

		public override void ClearAttributes()
		{
			base.ClearAttributes();
		}

		public RegistrationStatusType(IEmfXML parentObj): base(parentObj) {
			this.ClearAttributes();
			this.InitAttrs();
		}

		public RegistrationStatusType(EmfXmlOptions opts): base(opts) {
			this.ClearAttributes();
			this.InitAttrs();
		}

		public RegistrationStatusType(): base(null) {
			this.ClearAttributes();
			this.InitAttrs();
		}

		public RegistrationStatusType(bool DefaultCreate, bool DefaultAttributes): base(null) {
			this._AltatecOpts.DefaultCreate = DefaultCreate;
			this._AltatecOpts.DefaultAttributes = DefaultAttributes;
			this.ClearAttributes();
			this.InitAttrs();
		}

		public override void _DeserializeFixParents(IEmfXML parentObj) {
			base._DeserializeFixParents(parentObj);
			if ((this.__StatusHistoryList != null)) {
				this.__StatusHistoryList._DeserializeFixParents(this);
			}
			if ((this.__CurrentStatus != null)) {
				this.__CurrentStatus._DeserializeFixParents(this);
			}
			if ((this.__RegistrationHistoryList != null)) {
				this.__RegistrationHistoryList._DeserializeFixParents(this);
			}
		}

		public bool StatusHistoryList_IsDefined {
			get {
				if ((this.__StatusHistoryList == null))
					return false;
				else if ((this.__StatusHistoryList != null))
					return this.__StatusHistoryList._IsDefined();
				else
					return true;
			}
		}

		public bool CurrentStatus_IsDefined {
			get {
				if ((this.__CurrentStatus == null))
					return false;
				else if ((this.__CurrentStatus != null))
					return this.__CurrentStatus._IsDefined();
				else
					return true;
			}
		}

		public bool RegistrationHistoryList_IsDefined {
			get {
				if ((this.__RegistrationHistoryList == null))
					return false;
				else if ((this.__RegistrationHistoryList != null))
					return this.__RegistrationHistoryList._IsDefined();
				else
					return true;
			}
		}
        public string _NameMangled(string elementName)
        {
            if (elementName == "RegistrationHistory") {
			    return "RegistrationHistoryList";
			}
			else if (elementName == "StatusHistory") {
			    return "StatusHistoryList";
			}
			else
			    return null;
        }
	}

	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
	public class RegistrationStatusTypeCurrentStatus : StatusType
	{
		
		private string __PracticeRegistered;
		
		private string __HARegistered;

		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(DataType="integer", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		public string PracticeRegistered {
			get {
				if (_AltatecOpts.Filters.GetFilter== null) {
					return __PracticeRegistered;
				} else {
					return (string) _AltatecOpts.Filters.GetFilter(this, "PracticeRegistered", __PracticeRegistered);
				}
			}
			set {
				object tVal = this.SetFilter(value, "PracticeRegistered");
				if (tVal!=null) {
					__PracticeRegistered = (string) tVal;
				}
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(DataType="integer", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		public string HARegistered {
			get {
				if (_AltatecOpts.Filters.GetFilter== null) {
					return __HARegistered;
				} else {
					return (string) _AltatecOpts.Filters.GetFilter(this, "HARegistered", __HARegistered);
				}
			}
			set {
				object tVal = this.SetFilter(value, "HARegistered");
				if (tVal!=null) {
					__HARegistered = (string) tVal;
				}
			}
		}
		
		public override string Xml {
			get {
				return EmfXMLSerializer.ToXml(this, this.GetType());
			}
		}
		
		public static RegistrationStatusTypeCurrentStatus FromXml(string Xml)
		{
			RegistrationStatusTypeCurrentStatus obj = ((RegistrationStatusTypeCurrentStatus)(EmfXMLSerializer.FromXml(Xml, typeof(RegistrationStatusTypeCurrentStatus))));
			obj._DeserializeFixParents(null);
			return obj;
		}

		public static RegistrationStatusTypeCurrentStatus FromXml(string Xml, EmfXmlOptions xmlOptions)
		{
			RegistrationStatusTypeCurrentStatus obj = ((RegistrationStatusTypeCurrentStatus)(EmfXMLSerializer.FromXml(Xml, typeof(RegistrationStatusTypeCurrentStatus))));
			obj._AltatecOpts = xmlOptions;
			obj._DeserializeFixParents(null);
			return obj;
		}

		public static RegistrationStatusTypeCurrentStatus FromLegacyXml(string Xml, EmfXmlOptions xmlOptions)
		{
			RegistrationStatusTypeCurrentStatus obj = new RegistrationStatusTypeCurrentStatus(xmlOptions);
			EmfXMLSerializer.FromLegacyXml(Xml, obj);
			return obj;
		}

		public static RegistrationStatusTypeCurrentStatus FromLegacyXml(string Xml)
		{
			RegistrationStatusTypeCurrentStatus obj = new RegistrationStatusTypeCurrentStatus(true, false);
			EmfXMLSerializer.FromLegacyXml(Xml, obj);
			return obj;
		}

		public override void InitAttrs() {
			base.InitAttrs();
			
		}

		public override void ClearAttributes()
		{
			base.ClearAttributes();
		}

		public RegistrationStatusTypeCurrentStatus(IEmfXML parentObj): base(parentObj) {
			this.ClearAttributes();
			this.InitAttrs();
		}

		public RegistrationStatusTypeCurrentStatus(EmfXmlOptions opts): base(opts) {
			this.ClearAttributes();
			this.InitAttrs();
		}

		public RegistrationStatusTypeCurrentStatus(): base((IEmfXML)null) {
			this.ClearAttributes();
			this.InitAttrs();
		}

		public RegistrationStatusTypeCurrentStatus(bool DefaultCreate, bool DefaultAttributes): base((IEmfXML)null) {
			this._AltatecOpts.DefaultCreate = DefaultCreate;
			this._AltatecOpts.DefaultAttributes = DefaultAttributes;
			this.ClearAttributes();
			this.InitAttrs();
		}

		public override void _DeserializeFixParents(IEmfXML parentObj) {
			base._DeserializeFixParents(parentObj);
			if ((this._AltatecOpts.Filters.SetFilter != null)) {
				this.HARegistered = this.__HARegistered;
				this.PracticeRegistered = this.__PracticeRegistered;
			}
		}

		public bool HARegistered_IsDefined {
			get {
				return (this.__HARegistered != null);
			}
		}

		public bool PracticeRegistered_IsDefined {
			get {
				return (this.__PracticeRegistered != null);
			}
		}
	}

	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
	[System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord", IsNullable=true)]
	public class ElementListType : global::Altatec.MessageFramework.Xml.EmfXmlBaseType {
		
		private ElementListTypeConsultationElementCollection __ConsultationElement;

		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute("ConsultationElement", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		public ElementListTypeConsultationElement[] _ConsultationElement {
			get {
				return (ElementListTypeConsultationElementCollection.ToArray(this.__ConsultationElement));
			}
			set {
				this.__ConsultationElement = ElementListTypeConsultationElementCollection.FromArray(value);
				if ((this.__ConsultationElement != null)) {
					this.__ConsultationElement._DeserializeFixParents(this);
				}
			}
		}

		[System.Xml.Serialization.XmlIgnore()]
		public ElementListTypeConsultationElementCollection ConsultationElement {
			get {
				if ((this.__ConsultationElement == null)) {
					this.__ConsultationElement = new ElementListTypeConsultationElementCollection(this);
				}
				return this.__ConsultationElement;
			}
			set {
				this.__ConsultationElement = value;
				if ((this.__ConsultationElement != null)) {
					this.__ConsultationElement._DeserializeFixParents(this);
				}
			}
		}

		public virtual string Xml {
			get {
				return EmfXMLSerializer.ToXml(this, this.GetType());
			}
		}
		
		public static ElementListType FromXml(string Xml)
		{
			ElementListType obj = ((ElementListType)(EmfXMLSerializer.FromXml(Xml, typeof(ElementListType))));
			obj._DeserializeFixParents(null);
			return obj;
		}

		public static ElementListType FromXml(string Xml, EmfXmlOptions xmlOptions)
		{
			ElementListType obj = ((ElementListType)(EmfXMLSerializer.FromXml(Xml, typeof(ElementListType))));
			obj._AltatecOpts = xmlOptions;
			obj._DeserializeFixParents(null);
			return obj;
		}

		public static ElementListType FromLegacyXml(string Xml, EmfXmlOptions xmlOptions)
		{
			ElementListType obj = new ElementListType(xmlOptions);
			EmfXMLSerializer.FromLegacyXml(Xml, obj);
			return obj;
		}

		public static ElementListType FromLegacyXml(string Xml)
		{
			ElementListType obj = new ElementListType(true, false);
			EmfXMLSerializer.FromLegacyXml(Xml, obj);
			return obj;
		}

		public override void InitAttrs() {
			base.InitAttrs();
			
		}

		public override void ClearAttributes()
		{
			base.ClearAttributes();
		}

		public ElementListType(IEmfXML parentObj): base(parentObj) {
			this.ClearAttributes();
			this.InitAttrs();
		}

		public ElementListType(EmfXmlOptions opts): base(opts) {
			this.ClearAttributes();
			this.InitAttrs();
		}

		public ElementListType(): base(null) {
			this.ClearAttributes();
			this.InitAttrs();
		}

		public ElementListType(bool DefaultCreate, bool DefaultAttributes): base(null) {
			this._AltatecOpts.DefaultCreate = DefaultCreate;
			this._AltatecOpts.DefaultAttributes = DefaultAttributes;
			this.ClearAttributes();
			this.InitAttrs();
		}

		public override void _DeserializeFixParents(IEmfXML parentObj) {
			base._DeserializeFixParents(parentObj);
			if ((this.__ConsultationElement != null)) {
				this.__ConsultationElement._DeserializeFixParents(this);
			}
		}

		public bool ConsultationElement_IsDefined {
			get {
				if ((this.__ConsultationElement == null))
					return false;
				else if ((this.__ConsultationElement != null))
					return this.__ConsultationElement._IsDefined();
				else
					return true;
			}
		}
	}
}
