using System;
using System.Diagnostics;
using System.Xml.Serialization;

namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38 {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
    public class ElementListTypeConsultationElement : IdentType, Altatec.MessageFramework.Xml.IEmfXMLChoiceCheck {
        
        private short __DisplayOrder;
        
        private bool __DisplayOrderSpecified;
        
        private sbyte __ProblemSection;
        
        private bool __ProblemSectionSpecified;
        
        private IntegerCodeType __Header;
        
        private IdentType __Item;
        
        public AllergyType Item_Create_Allergy() {
            AllergyType ret = new AllergyType(this);
            this.Item = ret;
            return ret;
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

        public AttachmentType Item_Create_Attachment() {
            AttachmentType ret = new AttachmentType(this);
            this.Item = ret;
            return ret;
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

        public DiaryType Item_Create_Diary() {
            DiaryType ret = new DiaryType(this);
            this.Item = ret;
            return ret;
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

        public EventType Item_Create_Event() {
            EventType ret = new EventType(this);
            this.Item = ret;
            return ret;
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

        public InvestigationType Item_Create_Investigation() {
            InvestigationType ret = new InvestigationType(this);
            this.Item = ret;
            return ret;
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

        public MedicationType Item_Create_Medication() {
            MedicationType ret = new MedicationType(this);
            this.Item = ret;
            return ret;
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

        public ReferralType Item_Create_Referral() {
            ReferralType ret = new ReferralType(this);
            this.Item = ret;
            return ret;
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

        public TestRequestHeaderType Item_Create_TestRequest() {
            TestRequestHeaderType ret = new TestRequestHeaderType(this);
            this.Item = ret;
            return ret;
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

        public short DisplayOrder {
            get {
				if (_AltatecOpts.Filters.GetFilter == null) {
					return this.__DisplayOrder;
				}
				else {
					return (short)_AltatecOpts.Filters.GetFilter(this, "DisplayOrder", __DisplayOrder);
				}
            }
            set {
				object ret = SetFilter(value, "DisplayOrder");
                if ((ret != null)) {
                    this.__DisplayOrder = ((short)(ret));
                }
                this.DisplayOrderSpecified = (ret != null);
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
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
				if (_AltatecOpts.Filters.GetFilter == null) {
					return this.__ProblemSection;
				}
				else {
					return (sbyte)_AltatecOpts.Filters.GetFilter(this, "ProblemSection", __ProblemSection);
				}
            }
            set {
				object ret = SetFilter(value, "ProblemSection");
                if ((ret != null)) {
                    this.__ProblemSection = ((sbyte)(ret));
                }
                this.ProblemSectionSpecified = (ret != null);
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ProblemSectionSpecified {
            get {
                return this.__ProblemSectionSpecified;
            }
            set {
                this.__ProblemSectionSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("Header", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public IntegerCodeType Header {
            get {
                if (_AltatecOpts.DefaultCreate) {
                    if (this.__Header == null) {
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
                if (_AltatecOpts.DefaultCreate) {
                    if (this.__Item == null) {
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
                return  Altatec.MessageFramework.Xml.EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }

        public static ElementListTypeConsultationElement FromXml(string Xml) {
            ElementListTypeConsultationElement ret = ((ElementListTypeConsultationElement)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(ElementListTypeConsultationElement))));
            ret._DeserializeFixParents(null);
            return ret;
        }

        public static ElementListTypeConsultationElement FromXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            ElementListTypeConsultationElement ret = ((ElementListTypeConsultationElement)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(ElementListTypeConsultationElement))));
            ret._AltatecOpts = xmlOptions;
            ret._DeserializeFixParents(null);
            return ret;
        }

        public static ElementListTypeConsultationElement FromLegacyXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            ElementListTypeConsultationElement obj = new ElementListTypeConsultationElement(xmlOptions);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, obj);
            return obj;
        }

        public static ElementListTypeConsultationElement FromLegacyXml(string Xml) {
            ElementListTypeConsultationElement obj = new ElementListTypeConsultationElement(true,false);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, obj);
            return obj;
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
            ClearAttributes();
            InitAttrs();
        }

        public ElementListTypeConsultationElement(Altatec.MessageFramework.Xml.EmfXmlOptions opts) : 
                base(opts) {
            ClearAttributes();
            InitAttrs();
        }
        
        public ElementListTypeConsultationElement() : 
                base((Altatec.MessageFramework.Xml.IEmfXML)null) {
            ClearAttributes();
            InitAttrs();
        }
        public ElementListTypeConsultationElement(bool DefaultCreate, bool DefaultAttributes) : 
                base((Altatec.MessageFramework.Xml.IEmfXML)null) {
				this._AltatecOpts.DefaultCreate = DefaultCreate;
				this._AltatecOpts.DefaultAttributes = DefaultAttributes;
            ClearAttributes();
            InitAttrs();
        }

        
        public override void _DeserializeFixParents(Altatec.MessageFramework.Xml.IEmfXML parentObj) {
            base._DeserializeFixParents(parentObj);
            if ((this.__Header != null)) {
                this.__Header._DeserializeFixParents(this);
            }
            if ((this.__Item != null)) {
                this.__Item._DeserializeFixParents(this);
            }
            if ((this._AltatecOpts.Filters.SetFilter != null)) {
                if (this.ProblemSectionSpecified) {
                    this.ProblemSection = this.__ProblemSection;
                }
                if (this.DisplayOrderSpecified) {
                    this.DisplayOrder = this.__DisplayOrder;
                }
            }
        }
        public bool Header_IsDefined {
            get {
                if (this.__Header == null)
                    return false;
                else
                    if (this.__Header != null)
                        return this.__Header._IsDefined();
                    else return true;
            }
        }
        public bool Item_IsDefined {
            get {
                if (this.__Item == null)
                    return false;
                else
                    if (this.__Item != null)
                        return this.__Item._IsDefined();
                    else return true;
            }
        }
		
    	public bool  _ChoiceDoesElementExists(string elementName) {
            if (elementName=="Diary") { return true; }
            else if (elementName=="Event") { return true; }
            else if (elementName=="Medication") { return true; }
            else if (elementName=="Referral") { return true; }
            else if (elementName=="Investigation") { return true; }
            else if (elementName=="Attachment") { return true; }
            else if (elementName=="TestRequest") { return true; }
            else if (elementName=="Allergy") { return true; }
            else return false;
        }
        
        public object _ComplexChild(string elementName) {
            if (elementName=="Diary") { return Item_Create_Diary(); }
            else if (elementName=="Event") { return Item_Create_Event(); }
            else if (elementName=="Medication") { return Item_Create_Medication(); }
            else if (elementName=="Referral") { return Item_Create_Referral(); }
            else if (elementName=="Investigation") { return Item_Create_Investigation(); }
            else if (elementName=="Attachment") { return Item_Create_Attachment(); }
            else if (elementName=="TestRequest") { return Item_Create_TestRequest(); }
            else if (elementName=="Allergy") { return Item_Create_Allergy(); }
            else return null;
        }
        
        public void _SetSimpleChild(string elementName, string elementValue) {
        }
    }
}
