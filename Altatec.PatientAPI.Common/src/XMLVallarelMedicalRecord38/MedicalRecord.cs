namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38
{
 
	[System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.medrecord.example/open/MedicalRecord")]
	public class RegistrationStatusType : Altatec.MessageFramework.Xml.EmfXmlBaseType {
		
		[System.Xml.Serialization.XmlElementAttribute("CurrentStatus", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		public RegistrationStatusTypeCurrentStatus CurrentStatus {
			get  {
				if (_AltatecOpts.DefaultCreate)  {
					if (__CurrentStatus == null) {
						__CurrentStatus = new RegistrationStatusTypeCurrentStatus(this);
					}
				}
				return __CurrentStatus;
			}
			set {
				__CurrentStatus = value;
				if ( __CurrentStatus != null ) {
					__CurrentStatus._DeserializeFixParents(this);
				}
			}
		}
		private RegistrationStatusTypeCurrentStatus __CurrentStatus;
		
		[System.Xml.Serialization.XmlArrayItemAttribute("StatusHistory", IsNullable=false)]
		[System.Xml.Serialization.XmlArrayAttribute("StatusHistoryList")]
		public StatusType[] _StatusHistoryList {
			get {
				return StatusTypeCollection.ToArray( __StatusHistoryList );
			}
			set {
				__StatusHistoryList = StatusTypeCollection.FromArray(value);
				if ( __StatusHistoryList != null ) {
					__StatusHistoryList._DeserializeFixParents(this);
				}
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public StatusTypeCollection StatusHistoryList {
			get  {
				if (__StatusHistoryList == null) {
					__StatusHistoryList = new StatusTypeCollection(this);
				}
				return __StatusHistoryList;
			}
			set {
				__StatusHistoryList = value;
				if ( __StatusHistoryList != null ) {
					__StatusHistoryList._DeserializeFixParents(this);
				}
			}
		}
		private StatusTypeCollection __StatusHistoryList;
		
		[System.Xml.Serialization.XmlArrayAttribute("RegistrationHistoryList")]
		[System.Xml.Serialization.XmlArrayItemAttribute("RegistrationHistory", IsNullable=false)]
		public RegistrationHistoryType[] _RegistrationHistoryList {
			get {
				return RegistrationHistoryTypeCollection.ToArray( __RegistrationHistoryList );
			}
			set {
				__RegistrationHistoryList = RegistrationHistoryTypeCollection.FromArray(value);
				if ( __RegistrationHistoryList != null ) {
					__RegistrationHistoryList._DeserializeFixParents(this);
				}
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public RegistrationHistoryTypeCollection RegistrationHistoryList {
			get  {
				if (__RegistrationHistoryList == null) {
					__RegistrationHistoryList = new RegistrationHistoryTypeCollection(this);
				}
				return __RegistrationHistoryList;
			}
			set {
				__RegistrationHistoryList = value;
				if ( __RegistrationHistoryList != null ) {
					__RegistrationHistoryList._DeserializeFixParents(this);
				}
			}
		}
		private RegistrationHistoryTypeCollection __RegistrationHistoryList;
		
		public virtual string Xml {
			get {
				return Altatec.MessageFramework.Xml.EmfXMLSerializer.ToXml(this, this.GetType());
			}
		}
		
		public static RegistrationStatusType FromXml(string Xml) {
			RegistrationStatusType obj = ((RegistrationStatusType)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(RegistrationStatusType))));
			obj._DeserializeFixParents(null);
			return obj;
		}
		
		public static RegistrationStatusType FromXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
			RegistrationStatusType obj = ((RegistrationStatusType)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(RegistrationStatusType))));
			obj._AltatecOpts = xmlOptions;
			obj._DeserializeFixParents(null);
			return obj;
		}
		
		public static RegistrationStatusType FromLegacyXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
			RegistrationStatusType obj = new RegistrationStatusType(xmlOptions);
			Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, obj);
			return obj;
		}
		
		public static RegistrationStatusType FromLegacyXml(string Xml) {
			RegistrationStatusType obj = new RegistrationStatusType(true, false);
			Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, obj);
			return obj;
		}
		
		public override void InitAttrs() {
			base.InitAttrs();
		}
		
		public override void ClearAttributes() {
			base.ClearAttributes();
		}
		public RegistrationStatusType(Altatec.MessageFramework.Xml.IEmfXML parentObj)
		 : 
				base(parentObj)
		{
			this.ClearAttributes();
			this.InitAttrs();
		}
		
		public RegistrationStatusType(Altatec.MessageFramework.Xml.EmfXmlOptions opts)
		 : 
				base(opts)
		{
			this.ClearAttributes();
			this.InitAttrs();
		}
		
		public RegistrationStatusType() : 
				base(null)
		{
			this.ClearAttributes();
			this.InitAttrs();
		}
		
		public RegistrationStatusType(bool DefaultCreate, bool DefaultAttributes) : 
				base(null) {
			this._AltatecOpts.DefaultCreate = DefaultCreate;
			this._AltatecOpts.DefaultAttributes = DefaultAttributes;
			this.ClearAttributes();
			this.InitAttrs();
		}
		
		public override void _DeserializeFixParents(Altatec.MessageFramework.Xml.IEmfXML parentObj) {
			base._DeserializeFixParents(parentObj);
			if (__RegistrationHistoryList != null) {
				__RegistrationHistoryList._DeserializeFixParents(this);
			}
			if (__StatusHistoryList != null) {
				__StatusHistoryList._DeserializeFixParents(this);
			}
			if (__CurrentStatus != null) {
				__CurrentStatus._DeserializeFixParents(this);
			}
		}
		public bool RegistrationHistoryList_IsDefined {
			get  { if (__RegistrationHistoryList == null) return false;
 else  {
				if (__RegistrationHistoryList != null)  return ((Altatec.MessageFramework.Xml.IEmfXML)__RegistrationHistoryList)._IsDefined();
				return true;
}
 }
		}
		public bool StatusHistoryList_IsDefined {
			get  { if (__StatusHistoryList == null) return false;
 else  {
				if (__StatusHistoryList != null)  return ((Altatec.MessageFramework.Xml.IEmfXML)__StatusHistoryList)._IsDefined();
				return true;
}
 }
		}
		public bool CurrentStatus_IsDefined {
			get  { if (__CurrentStatus == null) return false;
 else  {
				if (__CurrentStatus != null)  return ((Altatec.MessageFramework.Xml.IEmfXML)__CurrentStatus)._IsDefined();
				return true;
}
 }
		}
	}
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.medrecord.example/open/MedicalRecord")]
	public class RegistrationStatusTypeCurrentStatus : StatusType {
		
		[System.Xml.Serialization.XmlElementAttribute(DataType="integer", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		public string PracticeRegistered {
			get  {
				if (_AltatecOpts.Filters.GetFilter == null)  {
					return __PracticeRegistered;
				}  else  {
					return ((string)(_AltatecOpts.Filters.GetFilter(this, "PracticeRegistered", __PracticeRegistered)));
				}
			}
			set {
				object tmpvar = this.SetFilter(value,"PracticeRegistered");
				if ( tmpvar != null ) {
					__PracticeRegistered = (string)tmpvar;
				}
			}
		}
		private string __PracticeRegistered;
		
		[System.Xml.Serialization.XmlElementAttribute(DataType="integer", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		public string HARegistered {
			get  {
				if (_AltatecOpts.Filters.GetFilter == null)  {
					return __HARegistered;
				}  else  {
					return ((string)(_AltatecOpts.Filters.GetFilter(this, "HARegistered", __HARegistered)));
				}
			}
			set {
				object tmpvar = this.SetFilter(value,"HARegistered");
				if ( tmpvar != null ) {
					__HARegistered = (string)tmpvar;
				}
			}
		}
		private string __HARegistered;
		
		public override string Xml {
			get {
				return Altatec.MessageFramework.Xml.EmfXMLSerializer.ToXml(this, this.GetType());
			}
		}
		
		public static RegistrationStatusTypeCurrentStatus FromXml(string Xml) {
			RegistrationStatusTypeCurrentStatus obj = ((RegistrationStatusTypeCurrentStatus)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(RegistrationStatusTypeCurrentStatus))));
			obj._DeserializeFixParents(null);
			return obj;
		}
		
		public static RegistrationStatusTypeCurrentStatus FromXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
			RegistrationStatusTypeCurrentStatus obj = ((RegistrationStatusTypeCurrentStatus)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(RegistrationStatusTypeCurrentStatus))));
			obj._AltatecOpts = xmlOptions;
			obj._DeserializeFixParents(null);
			return obj;
		}
		
		public static RegistrationStatusTypeCurrentStatus FromLegacyXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
			RegistrationStatusTypeCurrentStatus obj = new RegistrationStatusTypeCurrentStatus(xmlOptions);
			Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, obj);
			return obj;
		}
		
		public static RegistrationStatusTypeCurrentStatus FromLegacyXml(string Xml) {
			RegistrationStatusTypeCurrentStatus obj = new RegistrationStatusTypeCurrentStatus(true, false);
			Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, obj);
			return obj;
		}
		
		public override void InitAttrs() {
			base.InitAttrs();
		}
		
		public override void ClearAttributes() {
			base.ClearAttributes();
		}
		public RegistrationStatusTypeCurrentStatus(Altatec.MessageFramework.Xml.IEmfXML parentObj)
		 : 
				base(parentObj)
		{
			this.ClearAttributes();
			this.InitAttrs();
		}
		
		public RegistrationStatusTypeCurrentStatus(Altatec.MessageFramework.Xml.EmfXmlOptions opts)
		 : 
				base(opts)
		{
			this.ClearAttributes();
			this.InitAttrs();
		}
		
		public RegistrationStatusTypeCurrentStatus() : 
				base((Altatec.MessageFramework.Xml.IEmfXML)null)
		{
			this.ClearAttributes();
			this.InitAttrs();
		}
		
		public RegistrationStatusTypeCurrentStatus(bool DefaultCreate, bool DefaultAttributes) : 
				base((Altatec.MessageFramework.Xml.IEmfXML)null) {
			this._AltatecOpts.DefaultCreate = DefaultCreate;
			this._AltatecOpts.DefaultAttributes = DefaultAttributes;
			this.ClearAttributes();
			this.InitAttrs();
		}
		
		public override void _DeserializeFixParents(Altatec.MessageFramework.Xml.IEmfXML parentObj) {
			base._DeserializeFixParents(parentObj);
			if (_AltatecOpts.Filters.SetFilter != null) {
				HARegistered = this.__HARegistered;
				PracticeRegistered = this.__PracticeRegistered;
		}
		}
		public bool HARegistered_IsDefined {
			get  { return (__HARegistered != null);
 }
		}
		public bool PracticeRegistered_IsDefined {
			get  { return (__PracticeRegistered != null);
 }
		}
	}
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.medrecord.example/open/MedicalRecord")]
	[System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.medrecord.example/open/MedicalRecord", IsNullable=true)]
	public class ElementListType : Altatec.MessageFramework.Xml.EmfXmlBaseType {
		
		[System.Xml.Serialization.XmlElementAttribute("ConsultationElement", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		public ElementListTypeConsultationElement[] _ConsultationElement {
			get {
				return ElementListTypeConsultationElementCollection.ToArray( __ConsultationElement );
			}
			set {
				__ConsultationElement = ElementListTypeConsultationElementCollection.FromArray(value);
				if ( __ConsultationElement != null ) {
					__ConsultationElement._DeserializeFixParents(this);
				}
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public ElementListTypeConsultationElementCollection ConsultationElement {
			get  {
				if (__ConsultationElement == null) {
					__ConsultationElement = new ElementListTypeConsultationElementCollection(this);
				}
				return __ConsultationElement;
			}
			set {
				__ConsultationElement = value;
				if ( __ConsultationElement != null ) {
					__ConsultationElement._DeserializeFixParents(this);
				}
			}
		}
		private ElementListTypeConsultationElementCollection __ConsultationElement;
		
		public virtual string Xml {
			get {
				return Altatec.MessageFramework.Xml.EmfXMLSerializer.ToXml(this, this.GetType());
			}
		}
		
		public static ElementListType FromXml(string Xml) {
			ElementListType obj = ((ElementListType)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(ElementListType))));
			obj._DeserializeFixParents(null);
			return obj;
		}
		
		public static ElementListType FromXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
			ElementListType obj = ((ElementListType)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(ElementListType))));
			obj._AltatecOpts = xmlOptions;
			obj._DeserializeFixParents(null);
			return obj;
		}
		
		public static ElementListType FromLegacyXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
			ElementListType obj = new ElementListType(xmlOptions);
			Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, obj);
			return obj;
		}
		
		public static ElementListType FromLegacyXml(string Xml) {
			ElementListType obj = new ElementListType(true, false);
			Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, obj);
			return obj;
		}
		
		public override void InitAttrs() {
			base.InitAttrs();
		}
		
		public override void ClearAttributes() {
			base.ClearAttributes();
		}
		public ElementListType(Altatec.MessageFramework.Xml.IEmfXML parentObj)
		 : 
				base(parentObj)
		{
			this.ClearAttributes();
			this.InitAttrs();
		}
		
		public ElementListType(Altatec.MessageFramework.Xml.EmfXmlOptions opts)
		 : 
				base(opts)
		{
			this.ClearAttributes();
			this.InitAttrs();
		}
		
		public ElementListType() : 
				base(null)
		{
			this.ClearAttributes();
			this.InitAttrs();
		}
		
		public ElementListType(bool DefaultCreate, bool DefaultAttributes) : 
				base(null) {
			this._AltatecOpts.DefaultCreate = DefaultCreate;
			this._AltatecOpts.DefaultAttributes = DefaultAttributes;
			this.ClearAttributes();
			this.InitAttrs();
		}
		
		public override void _DeserializeFixParents(Altatec.MessageFramework.Xml.IEmfXML parentObj) {
			base._DeserializeFixParents(parentObj);
			if (__ConsultationElement != null) {
				__ConsultationElement._DeserializeFixParents(this);
			}
		}
		public bool ConsultationElement_IsDefined {
			get  { if (__ConsultationElement == null) return false;
 else  {
				if (__ConsultationElement != null)  return ((Altatec.MessageFramework.Xml.IEmfXML)__ConsultationElement)._IsDefined();
				return true;
}
 }
		}
	}
}
