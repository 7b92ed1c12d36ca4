namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37
{
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType=true, Namespace="http://www.records-vendor.example/open/MedicalRecord")]
    public class ElementListTypeConsultationElement : IdentType, Altatec.MessageFramework.Xml.IEmfXMLChoiceCheck {
        
        private sbyte __DisplayOrder;
        
        private bool __DisplayOrderSpecified;
        
        private sbyte __ProblemSection;
        
        private bool __ProblemSectionSpecified;

        private IntegerCodeType __Header;

        private IdentType __Item;


        public AllergyType Item_Create_Allergy() {
            AllergyType v = new AllergyType(this);
            this.Item = v;
            return v;
        }
        public void Item_Set_Allergy(AllergyType value) {
            this.Item = value;
            value._DeserializeFixParents(this);
        }
        [System.Xml.Serialization.XmlIgnore()]
        public AllergyType Item_GetAs_Allergy {
            get {
                return ((AllergyType)(this.Item));
            }
        }
        [System.Xml.Serialization.XmlIgnore()]
        public bool Item_Is_Allergy {
            get {
                if (this.Item_IsDefined) {
                    if ((this.Item is AllergyType)) {
                        return true;
                    }
                }
                return false;
            }
        }

        public AttachmentType Item_Create_Attachment() {
            AttachmentType v = new AttachmentType(this);
            this.Item = v;
            return v;
        }
        public void Item_Set_Attachment(AttachmentType value) {
            this.Item = value;
            value._DeserializeFixParents(this);
        }
        [System.Xml.Serialization.XmlIgnore()]
        public AttachmentType Item_GetAs_Attachment {
            get {
                return ((AttachmentType)(this.Item));
            }
        }
        [System.Xml.Serialization.XmlIgnore()]
        public bool Item_Is_Attachment {
            get {
                if (this.Item_IsDefined) {
                    if ((this.Item is AttachmentType)) {
                        return true;
                    }
                }
                return false;
            }
        }

        public DiaryType Item_Create_Diary() {
            DiaryType v = new DiaryType(this);
            this.Item = v;
            return v;
        }
        public void Item_Set_Diary(DiaryType value) {
            this.Item = value;
            value._DeserializeFixParents(this);
        }
        [System.Xml.Serialization.XmlIgnore()]
        public DiaryType Item_GetAs_Diary {
            get {
                return ((DiaryType)(this.Item));
            }
        }
        [System.Xml.Serialization.XmlIgnore()]
        public bool Item_Is_Diary {
            get {
                if (this.Item_IsDefined) {
                    if ((this.Item is DiaryType)) {
                        return true;
                    }
                }
                return false;
            }
        }

        public EventType Item_Create_Event() {
            EventType v = new EventType(this);
            this.Item = v;
            return v;
        }
        public void Item_Set_Event(EventType value) {
            this.Item = value;
            value._DeserializeFixParents(this);
        }
        [System.Xml.Serialization.XmlIgnore()]
        public EventType Item_GetAs_Event {
            get {
                return ((EventType)(this.Item));
            }
        }
        [System.Xml.Serialization.XmlIgnore()]
        public bool Item_Is_Event {
            get {
                if (this.Item_IsDefined) {
                    if ((this.Item is EventType)) {
                        return true;
                    }
                }
                return false;
            }
        }

        public InvestigationType Item_Create_Investigation() {
            InvestigationType v = new InvestigationType(this);
            this.Item = v;
            return v;
        }
        public void Item_Set_Investigation(InvestigationType value) {
            this.Item = value;
            value._DeserializeFixParents(this);
        }
        [System.Xml.Serialization.XmlIgnore()]
        public InvestigationType Item_GetAs_Investigation {
            get {
                return ((InvestigationType)(this.Item));
            }
        }
        [System.Xml.Serialization.XmlIgnore()]
        public bool Item_Is_Investigation {
            get {
                if (this.Item_IsDefined) {
                    if ((this.Item is InvestigationType)) {
                        return true;
                    }
                }
                return false;
            }
        }

        public MedicationType Item_Create_Medication() {
            MedicationType v = new MedicationType(this);
            this.Item = v;
            return v;
        }
        public void Item_Set_Medication(MedicationType value) {
            this.Item = value;
            value._DeserializeFixParents(this);
        }
        [System.Xml.Serialization.XmlIgnore()]
        public MedicationType Item_GetAs_Medication {
            get {
                return ((MedicationType)(this.Item));
            }
        }
        [System.Xml.Serialization.XmlIgnore()]
        public bool Item_Is_Medication {
            get {
                if (this.Item_IsDefined) {
                    if ((this.Item is MedicationType)) {
                        return true;
                    }
                }
                return false;
            }
        }

        public ReferralType Item_Create_Referral() {
            ReferralType v = new ReferralType(this);
            this.Item = v;
            return v;
        }
        public void Item_Set_Referral(ReferralType value) {
            this.Item = value;
            value._DeserializeFixParents(this);
        }
        [System.Xml.Serialization.XmlIgnore()]
        public ReferralType Item_GetAs_Referral {
            get {
                return ((ReferralType)(this.Item));
            }
        }
        [System.Xml.Serialization.XmlIgnore()]
        public bool Item_Is_Referral {
            get {
                if (this.Item_IsDefined) {
                    if ((this.Item is ReferralType)) {
                        return true;
                    }
                }
                return false;
            }
        }

        public TestRequestHeaderType Item_Create_TestRequest() {
            TestRequestHeaderType v = new TestRequestHeaderType(this);
            this.Item = v;
            return v;
        }
        public void Item_Set_TestRequest(TestRequestHeaderType value) {
            this.Item = value;
            value._DeserializeFixParents(this);
        }
        [System.Xml.Serialization.XmlIgnore()]
        public TestRequestHeaderType Item_GetAs_TestRequest {
            get {
                return ((TestRequestHeaderType)(this.Item));
            }
        }
        [System.Xml.Serialization.XmlIgnore()]
        public bool Item_Is_TestRequest {
            get {
                if (this.Item_IsDefined) {
                    if ((this.Item is TestRequestHeaderType)) {
                        return true;
                    }
                }
                return false;
            }
        }


        public sbyte DisplayOrder {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__DisplayOrder;
                }
                else {
                    return ((sbyte)(this._AltatecOpts.Filters.GetFilter(this, "DisplayOrder", this.__DisplayOrder)));
                }
            }
            set {
                object newValue = this.SetFilter(value, "DisplayOrder");
                if ((newValue != null)) {
                    this.__DisplayOrder = ((sbyte)(newValue));
                }
                this.DisplayOrderSpecified = (newValue != null);
            }
        }
        
        [XmlIgnore()]
        public bool DisplayOrderSpecified {
            get {
                return this.__DisplayOrderSpecified;
            }
            set {
                this.__DisplayOrderSpecified = value;
            }
        }

        public sbyte ProblemSection {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__ProblemSection;
                }
                else {
                    return ((sbyte)(this._AltatecOpts.Filters.GetFilter(this, "ProblemSection", this.__ProblemSection)));
                }
            }
            set {
                object newValue = this.SetFilter(value, "ProblemSection");
                if ((newValue != null)) {
                    this.__ProblemSection = ((sbyte)(newValue));
                }
                this.ProblemSectionSpecified = (newValue != null);
            }
        }
        
        [XmlIgnore()]
        public bool ProblemSectionSpecified {
            get {
                return this.__ProblemSectionSpecified;
            }
            set {
                this.__ProblemSectionSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("Header", Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public IntegerCodeType Header {
            get {
                if (this._AltatecOpts.DefaultCreate) {
                    if ((this.__Header == null)) {
                        this.__Header = new IntegerCodeType(this);
                    }
                }
                return this.__Header;
            }
            set {
                this.__Header = value;
                if ((this.__Header != null)) {
                    this.__Header._DeserializeFixParents(this);
                }
            }
        }

        
        [System.Xml.Serialization.XmlElementAttribute("Allergy", typeof(AllergyType), Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.Xml.Serialization.XmlElementAttribute("Attachment", typeof(AttachmentType), Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.Xml.Serialization.XmlElementAttribute("Diary", typeof(DiaryType), Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.Xml.Serialization.XmlElementAttribute("Event", typeof(EventType), Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.Xml.Serialization.XmlElementAttribute("Investigation", typeof(InvestigationType), Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.Xml.Serialization.XmlElementAttribute("Medication", typeof(MedicationType), Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.Xml.Serialization.XmlElementAttribute("Referral", typeof(ReferralType), Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.Xml.Serialization.XmlElementAttribute("TestRequest", typeof(TestRequestHeaderType), Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public IdentType Item {
            get {
                if (this._AltatecOpts.DefaultCreate) {
                    if ((this.__Item == null)) {
                        this.__Item = new IdentType(this);
                    }
                }
                return this.__Item;
            }
            set {
                this.__Item = value;
                if ((this.__Item != null)) {
                    this.__Item._DeserializeFixParents(this);
                }
            }
        }

        public override string Xml {
            get {
                return Altatec.MessageFramework.Xml.EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }
        
        public static ElementListTypeConsultationElement FromXml(string Xml) {
            ElementListTypeConsultationElement v = ((ElementListTypeConsultationElement)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(ElementListTypeConsultationElement))));
            v._DeserializeFixParents(null);
            return v;
        }
        
        public static ElementListTypeConsultationElement FromXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            ElementListTypeConsultationElement v = ((ElementListTypeConsultationElement)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(ElementListTypeConsultationElement))));
            v._AltatecOpts = xmlOptions;
            v._DeserializeFixParents(null);
            return v;
        }
        
        public static ElementListTypeConsultationElement FromLegacyXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            ElementListTypeConsultationElement v = new ElementListTypeConsultationElement(xmlOptions);
			Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, v);
			return v;
        }
        
        public static ElementListTypeConsultationElement FromLegacyXml(string Xml) {
			ElementListTypeConsultationElement v = new ElementListTypeConsultationElement(true, false);
			Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, v);
			return v;
        }
        
        public override void InitAttrs() {
            base.InitAttrs();
        }
        
        public override void ClearAttributes() {
            base.ClearAttributes();
            this.DisplayOrderSpecified = false;
            this.ProblemSectionSpecified = false;
        }
        
        public ElementListTypeConsultationElement(Altatec.MessageFramework.Xml.IEmfXML parentObj) : 
                base(parentObj) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public ElementListTypeConsultationElement(Altatec.MessageFramework.Xml.EmfXmlOptions opts) : 
                base(opts) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public ElementListTypeConsultationElement() : 
                base((Altatec.MessageFramework.Xml.IEmfXML)null) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public ElementListTypeConsultationElement(bool DefaultCreate, bool DefaultAttributes) : 
				base((Altatec.MessageFramework.Xml.IEmfXML)null) {
			this._AltatecOpts.DefaultCreate = DefaultCreate;
			this._AltatecOpts.DefaultAttributes = DefaultAttributes;
	        this.ClearAttributes();
            this.InitAttrs();
        }
        
        public override void _DeserializeFixParents(Altatec.MessageFramework.Xml.IEmfXML parentObj) {
            base._DeserializeFixParents(parentObj);
            if ((this.__Item != null)) {
                this.__Item._DeserializeFixParents(this);
            }
            if ((this.__Header != null)) {
                this.__Header._DeserializeFixParents(this);
            }
            if ((this._AltatecOpts.Filters.SetFilter != null)) {
                if (this.DisplayOrderSpecified) {
                    this.DisplayOrder = this.__DisplayOrder;
                }
                if (this.ProblemSectionSpecified) {
                    this.ProblemSection = this.__ProblemSection;
                }
            }
        }
        public bool Item_IsDefined {
            get {
                if ((this.__Item == null)) return false;
				else if ((this.__Item != null)) return ((Altatec.MessageFramework.Xml.IEmfXML)this.__Item)._IsDefined();
				else return true;
            }
        }

        public bool Header_IsDefined {
            get {
                if ((this.__Header == null)) return false;
				else if ((this.__Header != null)) return ((Altatec.MessageFramework.Xml.IEmfXML)this.__Header)._IsDefined();
				else return true;
            }
        }

        public bool _ChoiceDoesElementExists(string elementName) {
            if((elementName == "Medication")) {
                return true;
            }
            else if((elementName == "Event")) {
                return true;
            }
            else if((elementName == "Attachment")) {
                return true;
            }
            else if((elementName == "TestRequest")) {
                return true;
            }
            else if((elementName == "Allergy")) {
                return true;
            }
            else if((elementName == "Referral")) {
                return true;
            }
            else if((elementName == "Investigation")) {
                return true;
            }
            else if((elementName == "Diary")) {
                return true;
            }
            return false;
        }
        public object _ComplexChild(string elementName) {
            if((elementName == "Medication")) {
                return this.Item_Create_Medication();
            }
            else if((elementName == "Event")) {
                return this.Item_Create_Event();
            }
            else if((elementName == "Attachment")) {
                return this.Item_Create_Attachment();
            }
            else if((elementName == "TestRequest")) {
                return this.Item_Create_TestRequest();
            }
            else if((elementName == "Allergy")) {
                return this.Item_Create_Allergy();
            }
            else if((elementName == "Referral")) {
                return this.Item_Create_Referral();
            }
            else if((elementName == "Investigation")) {
                return this.Item_Create_Investigation();
            }
            else if((elementName == "Diary")) {
                return this.Item_Create_Diary();
            }
            return null;
        }
        public void _SetSimpleChild(string elementName, string elementValue) {
        }
    }
}
