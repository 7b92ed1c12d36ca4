namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37 {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord", IsNullable=true)]
    public class MedicationListType : Altatec.MessageFramework.Xml.EmfXmlBaseType {
        
        private MedicationTypeCollection __Medication;
        
        [System.Xml.Serialization.XmlElementAttribute("Medication", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public MedicationType[] _Medication {
            get {
                return MedicationTypeCollection.ToArray(__Medication);
            }
            set {
                __Medication = MedicationTypeCollection.FromArray(value);
                if(__Medication != null) __Medication._DeserializeFixParents(this);
            }
        }
        
        [System.Xml.Serialization.XmlIgnore()]
		public MedicationTypeCollection Medication {
			get {
				if (__Medication == null) __Medication = new MedicationTypeCollection(this);
				return __Medication;
			}
			set {
				__Medication = value;
				if(__Medication != null) __Medication._DeserializeFixParents(this);
			}
        }

        public virtual string Xml { get { return Altatec.MessageFramework.Xml.EmfXMLSerializer.ToXml(this, GetType()); } }
		
		public static MedicationListType FromXml(string Xml) {
			MedicationListType result = (MedicationListType)Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(MedicationListType));
			result._DeserializeFixParents(null);
			return result;
		}

		public static MedicationListType FromXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
			MedicationListType result = (MedicationListType)Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(MedicationListType));
            result._AltatecOpts = xmlOptions;
			result._DeserializeFixParents(null);
			return result;
		}

		public static MedicationListType FromLegacyXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions)
		{
			MedicationListType obj = new MedicationListType(xmlOptions);
			Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, obj);
			return obj;
		}

		public static MedicationListType FromLegacyXml(string Xml)
		{
			MedicationListType obj = new MedicationListType(true, false);
			Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, obj);
			return obj;
		}

		public override void InitAttrs() {
            base.InitAttrs();
		}

		public override void ClearAttributes() {
            base.ClearAttributes();
		}

		public MedicationListType(Altatec.MessageFramework.Xml.IEmfXML parentObj): base(parentObj){
			ClearAttributes();
            InitAttrs();
		}
		
		public MedicationListType(Altatec.MessageFramework.Xml.EmfXmlOptions opts): base(opts){
			ClearAttributes();
            InitAttrs();
		}
		
		public MedicationListType(): base(null){
			ClearAttributes();
            InitAttrs();
		}

		public MedicationListType(bool DefaultCreate, bool DefaultAttributes): base(null){
			_AltatecOpts.DefaultCreate=DefaultCreate;
			_AltatecOpts.DefaultAttributes=DefaultAttributes;
			ClearAttributes();
            InitAttrs();
		}

		public override void _DeserializeFixParents(Altatec.MessageFramework.Xml.IEmfXML parentObj) {
			base._DeserializeFixParents(parentObj);	
			if (__Medication != null) __Medication._DeserializeFixParents(this);
		}

		public bool Medication_IsDefined {get{
			bool ret;
			ret = (__Medication == null);
			if (ret) return false;
			ret = (__Medication == null);
			if (!ret) return __Medication._IsDefined();
			return true;
		}}

	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
	[System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord", IsNullable=true)]
	public class IssueListType : Altatec.MessageFramework.Xml.EmfXmlBaseType {
		
		private IssueTypeCollection __Issue;
		
		[System.Xml.Serialization.XmlElementAttribute("Issue", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		public IssueType[] _Issue {
			get {
				return IssueTypeCollection.ToArray(__Issue);
			}
			set {
				__Issue = IssueTypeCollection.FromArray(value);
				if(__Issue != null) __Issue._DeserializeFixParents(this);
			}
		}
		
		[System.Xml.Serialization.XmlIgnore()]
		public IssueTypeCollection Issue {
			get {
				if (__Issue == null) __Issue = new IssueTypeCollection(this);
				return __Issue;
			}
			set {
				__Issue = value;
				if(__Issue != null) __Issue._DeserializeFixParents(this);
			}
		}

		public virtual string Xml { get { return Altatec.MessageFramework.Xml.EmfXMLSerializer.ToXml(this, GetType()); } }
		
		public static IssueListType FromXml(string Xml) {
			IssueListType result = (IssueListType)Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(IssueListType));
			result._DeserializeFixParents(null);
			return result;
		}

		public static IssueListType FromXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
			IssueListType result = (IssueListType)Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(IssueListType));
            result._AltatecOpts = xmlOptions;
			result._DeserializeFixParents(null);
			return result;
		}

		public static IssueListType FromLegacyXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions)
		{
			IssueListType obj = new IssueListType(xmlOptions);
			Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, obj);
			return obj;
		}

		public static IssueListType FromLegacyXml(string Xml)
		{
			IssueListType obj = new IssueListType(true, false);
			Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, obj);
			return obj;
		}

		public override void InitAttrs() {
            base.InitAttrs();
		}

		public override void ClearAttributes() {
            base.ClearAttributes();
		}

		public IssueListType(Altatec.MessageFramework.Xml.IEmfXML parentObj): base(parentObj){
			ClearAttributes();
            InitAttrs();
		}
		
		public IssueListType(Altatec.MessageFramework.Xml.EmfXmlOptions opts): base(opts){
			ClearAttributes();
            InitAttrs();
		}
		
		public IssueListType(): base(null){
			ClearAttributes();
            InitAttrs();
		}

		public IssueListType(bool DefaultCreate, bool DefaultAttributes): base(null){
			_AltatecOpts.DefaultCreate=DefaultCreate;
			_AltatecOpts.DefaultAttributes=DefaultAttributes;
			ClearAttributes();
            InitAttrs();
		}

		public override void _DeserializeFixParents(Altatec.MessageFramework.Xml.IEmfXML parentObj) {
			base._DeserializeFixParents(parentObj);	
			if (__Issue != null) __Issue._DeserializeFixParents(this);
		}

		public bool Issue_IsDefined {get{
			bool ret;
			ret = (__Issue == null);
			if (ret) return false;
			ret = (__Issue == null);
			if (!ret) return __Issue._IsDefined();
			return true;
		}}
    }

	[System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
	[System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord", IsNullable=true)]
	public class AttachmentListType : Altatec.MessageFramework.Xml.EmfXmlBaseType {
		
		private AttachmentTypeCollection __Attachment;
		
		[System.Xml.Serialization.XmlElementAttribute("Attachment", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		public AttachmentType[] _Attachment {
			get {
				return AttachmentTypeCollection.ToArray(__Attachment);
			}
			set {
				__Attachment = AttachmentTypeCollection.FromArray(value);
				if(__Attachment != null) __Attachment._DeserializeFixParents(this);
			}
		}
		
		[System.Xml.Serialization.XmlIgnore()]
		public AttachmentTypeCollection Attachment {
			get {
				if (__Attachment == null) __Attachment = new AttachmentTypeCollection(this);
				return __Attachment;
			}
			set {
				__Attachment = value;
				if(__Attachment != null) __Attachment._DeserializeFixParents(this);
			}
		}

		public virtual string Xml { get { return Altatec.MessageFramework.Xml.EmfXMLSerializer.ToXml(this, GetType()); } }
		
		public static AttachmentListType FromXml(string Xml) {
			AttachmentListType result = (AttachmentListType)Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(AttachmentListType));
			result._DeserializeFixParents(null);
			return result;
		}

		public static AttachmentListType FromXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
			AttachmentListType result = (AttachmentListType)Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(AttachmentListType));
            result._AltatecOpts = xmlOptions;
			result._DeserializeFixParents(null);
			return result;
		}

		public static AttachmentListType FromLegacyXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions)
		{
			AttachmentListType obj = new AttachmentListType(xmlOptions);
			Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, obj);
			return obj;
		}

		public static AttachmentListType FromLegacyXml(string Xml)
		{
			AttachmentListType obj = new AttachmentListType(true, false);
			Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, obj);
			return obj;
		}

		public override void InitAttrs() {
            base.InitAttrs();
		}

		public override void ClearAttributes() {
            base.ClearAttributes();
		}

		public AttachmentListType(Altatec.MessageFramework.Xml.IEmfXML parentObj): base(parentObj){
			ClearAttributes();
            InitAttrs();
		}
		
		public AttachmentListType(Altatec.MessageFramework.Xml.EmfXmlOptions opts): base(opts){
			ClearAttributes();
            InitAttrs();
		}
		
		public AttachmentListType(): base(null){
			ClearAttributes();
            InitAttrs();
		}

		public AttachmentListType(bool DefaultCreate, bool DefaultAttributes): base(null){
			_AltatecOpts.DefaultCreate=DefaultCreate;
			_AltatecOpts.DefaultAttributes=DefaultAttributes;
			ClearAttributes();
            InitAttrs();
		}

		public override void _DeserializeFixParents(Altatec.MessageFramework.Xml.IEmfXML parentObj) {
			base._DeserializeFixParents(parentObj);	
			if (__Attachment != null) __Attachment._DeserializeFixParents(this);
		}

		public bool Attachment_IsDefined {get{
			bool ret;
			ret = (__Attachment == null);
			if (ret) return false;
			ret = (__Attachment == null);
			if (!ret) return __Attachment._IsDefined();
			return true;
		}}
	}
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
	[System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord", IsNullable=true)]
	public class DiaryListType : Altatec.MessageFramework.Xml.EmfXmlBaseType {
		
		private DiaryTypeCollection __Diary;
		
		[System.Xml.Serialization.XmlElementAttribute("Diary", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		public DiaryType[] _Diary {
			get {
				return DiaryTypeCollection.ToArray(__Diary);
			}
			set {
				__Diary = DiaryTypeCollection.FromArray(value);
				if(__Diary != null) __Diary._DeserializeFixParents(this);
			}
		}
		
		[System.Xml.Serialization.XmlIgnore()]
		public DiaryTypeCollection Diary {
			get {
				if (__Diary == null) __Diary = new DiaryTypeCollection(this);
				return __Diary;
			}
			set {
				__Diary = value;
				if(__Diary != null) __Diary._DeserializeFixParents(this);
			}
		}

		public virtual string Xml { get { return Altatec.MessageFramework.Xml.EmfXMLSerializer.ToXml(this, GetType()); } }
		
		public static DiaryListType FromXml(string Xml) {
			DiaryListType result = (DiaryListType)Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(DiaryListType));
			result._DeserializeFixParents(null);
			return result;
		}

		public static DiaryListType FromXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
			DiaryListType result = (DiaryListType)Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(DiaryListType));
            result._AltatecOpts = xmlOptions;
			result._DeserializeFixParents(null);
			return result;
		}

		public static DiaryListType FromLegacyXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions)
		{
			DiaryListType obj = new DiaryListType(xmlOptions);
			Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, obj);
			return obj;
		}

		public static DiaryListType FromLegacyXml(string Xml)
		{
			DiaryListType obj = new DiaryListType(true, false);
			Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, obj);
			return obj;
		}

		public override void InitAttrs() {
            base.InitAttrs();
		}

		public override void ClearAttributes() {
            base.ClearAttributes();
		}

		public DiaryListType(Altatec.MessageFramework.Xml.IEmfXML parentObj): base(parentObj){
			ClearAttributes();
            InitAttrs();
		}
		
		public DiaryListType(Altatec.MessageFramework.Xml.EmfXmlOptions opts): base(opts){
			ClearAttributes();
            InitAttrs();
		}
		
		public DiaryListType(): base(null){
			ClearAttributes();
            InitAttrs();
		}

		public DiaryListType(bool DefaultCreate, bool DefaultAttributes): base(null){
			_AltatecOpts.DefaultCreate=DefaultCreate;
			_AltatecOpts.DefaultAttributes=DefaultAttributes;
			ClearAttributes();
            InitAttrs();
		}

		public override void _DeserializeFixParents(Altatec.MessageFramework.Xml.IEmfXML parentObj) {
			base._DeserializeFixParents(parentObj);	
			if (__Diary != null) __Diary._DeserializeFixParents(this);
		}

		public bool Diary_IsDefined {get{
			bool ret;
			ret = (__Diary == null);
			if (ret) return false;
			ret = (__Diary == null);
			if (!ret) return __Diary._IsDefined();
			return true;
		}}
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
	[System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord", IsNullable=true)]
	public class AlertListType : Altatec.MessageFramework.Xml.EmfXmlBaseType {
		
		private AlertTypeCollection __Alert;
		
		[System.Xml.Serialization.XmlElementAttribute("Alert", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		public AlertType[] _Alert {
			get {
				return AlertTypeCollection.ToArray(__Alert);
			}
			set {
				__Alert = AlertTypeCollection.FromArray(value);
				if(__Alert != null) __Alert._DeserializeFixParents(this);
			}
		}
		
		[System.Xml.Serialization.XmlIgnore()]
		public AlertTypeCollection Alert {
			get {
				if (__Alert == null) __Alert = new AlertTypeCollection(this);
				return __Alert;
			}
			set {
				__Alert = value;
				if(__Alert != null) __Alert._DeserializeFixParents(this);
			}
		}

		public virtual string Xml { get { return Altatec.MessageFramework.Xml.EmfXMLSerializer.ToXml(this, GetType()); } }
		
		public static AlertListType FromXml(string Xml) {
			AlertListType result = (AlertListType)Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(AlertListType));
			result._DeserializeFixParents(null);
			return result;
		}

		public static AlertListType FromXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
			AlertListType result = (AlertListType)Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(AlertListType));
            result._AltatecOpts = xmlOptions;
			result._DeserializeFixParents(null);
			return result;
		}

		public static AlertListType FromLegacyXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions)
		{
			AlertListType obj = new AlertListType(xmlOptions);
			Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, obj);
			return obj;
		}

		public static AlertListType FromLegacyXml(string Xml)
		{
			AlertListType obj = new AlertListType(true, false);
			Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, obj);
			return obj;
		}

		public override void InitAttrs() {
            base.InitAttrs();
		}

		public override void ClearAttributes() {
            base.ClearAttributes();
		}

		public AlertListType(Altatec.MessageFramework.Xml.IEmfXML parentObj): base(parentObj){
			ClearAttributes();
            InitAttrs();
		}
		
		public AlertListType(Altatec.MessageFramework.Xml.EmfXmlOptions opts): base(opts){
			ClearAttributes();
            InitAttrs();
		}
		
		public AlertListType(): base(null){
			ClearAttributes();
            InitAttrs();
		}

		public AlertListType(bool DefaultCreate, bool DefaultAttributes): base(null){
			_AltatecOpts.DefaultCreate=DefaultCreate;
			_AltatecOpts.DefaultAttributes=DefaultAttributes;
			ClearAttributes();
            InitAttrs();
		}

		public override void _DeserializeFixParents(Altatec.MessageFramework.Xml.IEmfXML parentObj) {
			base._DeserializeFixParents(parentObj);	
			if (__Alert != null) __Alert._DeserializeFixParents(this);
		}

		public bool Alert_IsDefined {get{
			bool ret;
			ret = (__Alert == null);
			if (ret) return false;
			ret = (__Alert == null);
			if (!ret) return __Alert._IsDefined();
			return true;
		}}
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
	[System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord", IsNullable=true)]
	public class TestRequestListType : Altatec.MessageFramework.Xml.EmfXmlBaseType {
		private TestRequestTypeCollection __TestRequestDetail;
		
		[System.Xml.Serialization.XmlElementAttribute("TestRequestDetail", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		public TestRequestType[] _TestRequestDetail {
			get {
				return TestRequestTypeCollection.ToArray(__TestRequestDetail);
			}
			set {
				__TestRequestDetail = TestRequestTypeCollection.FromArray(value);
				if(__TestRequestDetail != null) __TestRequestDetail._DeserializeFixParents(this);
			}
		}
		
		[System.Xml.Serialization.XmlIgnore()]
		public TestRequestTypeCollection TestRequestDetail {
			get {
				if (__TestRequestDetail == null) __TestRequestDetail = new TestRequestTypeCollection(this);
				return __TestRequestDetail;
			}
			set {
				__TestRequestDetail = value;
				if(__TestRequestDetail != null) __TestRequestDetail._DeserializeFixParents(this);
			}
		}

		public virtual string Xml { get { return Altatec.MessageFramework.Xml.EmfXMLSerializer.ToXml(this, GetType()); } }
		
		public static TestRequestListType FromXml(string Xml) {
			TestRequestListType result = (TestRequestListType)Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(TestRequestListType));
			result._DeserializeFixParents(null);
			return result;
		}

		public static TestRequestListType FromXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
			TestRequestListType result = (TestRequestListType)Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(TestRequestListType));
            result._AltatecOpts = xmlOptions;
			result._DeserializeFixParents(null);
			return result;
		}

		public static TestRequestListType FromLegacyXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions)
		{
			TestRequestListType obj = new TestRequestListType(xmlOptions);
			Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, obj);
			return obj;
		}

		public static TestRequestListType FromLegacyXml(string Xml)
		{
			TestRequestListType obj = new TestRequestListType(true, false);
			Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, obj);
			return obj;
		}

		public override void InitAttrs() {
            base.InitAttrs();
		}

		public override void ClearAttributes() {
            base.ClearAttributes();
		}

		public TestRequestListType(Altatec.MessageFramework.Xml.IEmfXML parentObj): base(parentObj){
			ClearAttributes();
            InitAttrs();
		}
		
		public TestRequestListType(Altatec.MessageFramework.Xml.EmfXmlOptions opts): base(opts){
			ClearAttributes();
            InitAttrs();
		}
		
		public TestRequestListType(): base(null){
			ClearAttributes();
            InitAttrs();
		}

		public TestRequestListType(bool DefaultCreate, bool DefaultAttributes): base(null){
			_AltatecOpts.DefaultCreate=DefaultCreate;
			_AltatecOpts.DefaultAttributes=DefaultAttributes;
			ClearAttributes();
            InitAttrs();
		}

		public override void _DeserializeFixParents(Altatec.MessageFramework.Xml.IEmfXML parentObj) {
			base._DeserializeFixParents(parentObj);	
			if (__TestRequestDetail != null) __TestRequestDetail._DeserializeFixParents(this);
		}

		public bool TestRequestDetail_IsDefined {get{
			bool ret;
			ret = (__TestRequestDetail == null);
			if (ret) return false;
			ret = (__TestRequestDetail == null);
			if (!ret) return __TestRequestDetail._IsDefined();
			return true;
		}}
    }
}
