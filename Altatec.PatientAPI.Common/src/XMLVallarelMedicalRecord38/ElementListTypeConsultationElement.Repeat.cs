using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;
using System.Xml;
using Altatec.MessageFramework.Xml;

namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38{
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.altatec.com/emisopen/MedicalRecord")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    public class ElementListTypeConsultationElement : IdentType , IEmfXMLChoiceCheck {
        private System.Int16 __DisplayOrder;
        private Boolean __DisplayOrderSpecified;
        private System.SByte __ProblemSection;
        private Boolean __ProblemSectionSpecified;
        private IntegerCodeType __Header;
        private IdentType __Item;

		public Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.AllergyType Item_Create_Allergy() { AllergyType value = new AllergyType(this); Item = value; return value; }
		public void Item_Set_Allergy(Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.AllergyType value) { Item = value; value._DeserializeFixParents(this); }
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.AllergyType Item_GetAs_Allergy { get { return (Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.AllergyType)Item; } }

		public Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.AttachmentType Item_Create_Attachment() { AttachmentType value = new AttachmentType(this); Item = value; return value; }
		public void Item_Set_Attachment(Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.AttachmentType value) { Item = value; value._DeserializeFixParents(this); }
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.AttachmentType Item_GetAs_Attachment { get { return (Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.AttachmentType)Item; } }

		public Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.DiaryType Item_Create_Diary() { DiaryType value = new DiaryType(this); Item = value; return value; }
		public void Item_Set_Diary(Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.DiaryType value) { Item = value; value._DeserializeFixParents(this); }
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.DiaryType Item_GetAs_Diary { get { return (Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.DiaryType)Item; } }

		public Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.EventType Item_Create_Event() { EventType value = new EventType(this); Item = value; return value; }
		public void Item_Set_Event(Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.EventType value) { Item = value; value._DeserializeFixParents(this); }
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.EventType Item_GetAs_Event { get { return (Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.EventType)Item; } }

		public Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.InvestigationType Item_Create_Investigation() { InvestigationType value = new InvestigationType(this); Item = value; return value; }
		public void Item_Set_Investigation(Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.InvestigationType value) { Item = value; value._DeserializeFixParents(this); }
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.InvestigationType Item_GetAs_Investigation { get { return (Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.InvestigationType)Item; } }

		public Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.MedicationType Item_Create_Medication() { MedicationType value = new MedicationType(this); Item = value; return value; }
		public void Item_Set_Medication(Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.MedicationType value) { Item = value; value._DeserializeFixParents(this); }
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.MedicationType Item_GetAs_Medication { get { return (Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.MedicationType)Item; } }

		public Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.ReferralType Item_Create_Referral() { ReferralType value = new ReferralType(this); Item = value; return value; }
		public void Item_Set_Referral(Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.ReferralType value) { Item = value; value._DeserializeFixParents(this); }
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.ReferralType Item_GetAs_Referral { get { return (Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.ReferralType)Item; } }

		public Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.TestRequestHeaderType Item_Create_TestRequest() { TestRequestHeaderType value = new TestRequestHeaderType(this); Item = value; return value; }
		public void Item_Set_TestRequest(Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.TestRequestHeaderType value) { Item = value; value._DeserializeFixParents(this); }
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.TestRequestHeaderType Item_GetAs_TestRequest { get { return (Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.TestRequestHeaderType)Item; } }

        public System.Int16 DisplayOrder { get {
            if (_AltatecOpts.Filters.GetFilter == null) {
                return this.__DisplayOrder;
            } else {
                return (System.Int16) _AltatecOpts.Filters.GetFilter(this, "DisplayOrder", this.__DisplayOrder);
            }
        } set {
            object _f = SetFilter(value, "DisplayOrder");
            if (_f != null)
            {
                this.__DisplayOrder = ((System.Int16)_f);
            }
               this.DisplayOrderSpecified = (_f != null);
} }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public Boolean DisplayOrderSpecified { get { return __DisplayOrderSpecified; } set { __DisplayOrderSpecified = value; } }
        public System.SByte ProblemSection { get {
            if (_AltatecOpts.Filters.GetFilter == null) {
                return this.__ProblemSection;
            } else {
                return (System.SByte) _AltatecOpts.Filters.GetFilter(this, "ProblemSection", this.__ProblemSection);
            }
        } set {
            object _f = SetFilter(value, "ProblemSection");
            if (_f != null)
            {
                this.__ProblemSection = ((System.SByte)_f);
            }
               this.ProblemSectionSpecified = (_f != null);
} }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public Boolean ProblemSectionSpecified { get { return __ProblemSectionSpecified; } set { __ProblemSectionSpecified = value; } }
        [System.Xml.Serialization.XmlElementAttribute("Header", Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.IntegerCodeType Header { get { if (_AltatecOpts.DefaultCreate) { if (__Header==null) { __Header = new IntegerCodeType(this); } } return __Header; } set { __Header = value; if (__Header != null) {  __Header._DeserializeFixParents(this); } } }
        [System.Xml.Serialization.XmlElementAttribute("Allergy", typeof(Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.AllergyType), Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.Xml.Serialization.XmlElementAttribute("Attachment", typeof(Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.AttachmentType), Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.Xml.Serialization.XmlElementAttribute("Diary", typeof(Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.DiaryType), Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.Xml.Serialization.XmlElementAttribute("Event", typeof(Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.EventType), Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.Xml.Serialization.XmlElementAttribute("Investigation", typeof(Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.InvestigationType), Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.Xml.Serialization.XmlElementAttribute("Medication", typeof(Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.MedicationType), Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.Xml.Serialization.XmlElementAttribute("Referral", typeof(Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.ReferralType), Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.Xml.Serialization.XmlElementAttribute("TestRequest", typeof(Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.TestRequestHeaderType), Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.IdentType Item { get { if (_AltatecOpts.DefaultCreate) { if (__Item==null) { __Item = new IdentType(this); } } return __Item; } set { __Item = value; if (__Item != null) {  __Item._DeserializeFixParents(this); } } }

        public override string Xml{ get {return EmfXMLSerializer.ToXml(this,GetType());} }

        new public static Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.ElementListTypeConsultationElement FromXml(string Xml)
        { Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.ElementListTypeConsultationElement x = (Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.ElementListTypeConsultationElement)EmfXMLSerializer.FromXml(Xml, typeof(Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.ElementListTypeConsultationElement)); x._DeserializeFixParents(null); return x; }

        new public static Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.ElementListTypeConsultationElement FromXml(string Xml, EmfXmlOptions xmlOptions)
        { Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.ElementListTypeConsultationElement x =
         (Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.ElementListTypeConsultationElement)EmfXMLSerializer.FromXml(Xml, typeof(Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.ElementListTypeConsultationElement));
         x._AltatecOpts = xmlOptions;
         x._DeserializeFixParents(null); return x; }

        new public static Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.ElementListTypeConsultationElement FromLegacyXml(string Xml, EmfXmlOptions xmlOptions)
        { Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.ElementListTypeConsultationElement x = new ElementListTypeConsultationElement(xmlOptions);
            EmfXMLSerializer.FromLegacyXml(Xml, x); return x; }

        new public static Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.ElementListTypeConsultationElement FromLegacyXml(string Xml)
        { Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.ElementListTypeConsultationElement x = new ElementListTypeConsultationElement(true, false);
            EmfXMLSerializer.FromLegacyXml(Xml, x); return x; }

        public override void InitAttrs() {
            base.InitAttrs();
        }
        public override void ClearAttributes() {
            base.ClearAttributes();
            this.__DisplayOrderSpecified = false;
            this.__ProblemSectionSpecified = false;
        }

        public ElementListTypeConsultationElement(IEmfXML parentObj) : base(parentObj) { ClearAttributes(); InitAttrs(); }
        public ElementListTypeConsultationElement(EmfXmlOptions opts) : base(opts) { ClearAttributes(); InitAttrs(); }
        public ElementListTypeConsultationElement() : base(null) { ClearAttributes(); InitAttrs(); }
        public ElementListTypeConsultationElement(Boolean DefaultCreate, Boolean DefaultAttributes) : base(null) { this._AltatecOpts.DefaultCreate = DefaultCreate; this._AltatecOpts.DefaultAttributes = DefaultAttributes; ClearAttributes(); InitAttrs(); }

        public override void _DeserializeFixParents(IEmfXML parentObj)
        {
           base._DeserializeFixParents(parentObj);
         if (__Header != null) { __Header._DeserializeFixParents(this); }
         if (__Item != null) { __Item._DeserializeFixParents(this); }
            if (_AltatecOpts.Filters.SetFilter != null) {
                if (ProblemSectionSpecified) { ProblemSection = __ProblemSection; }
                if (DisplayOrderSpecified) { DisplayOrder = __DisplayOrder; }
            }
        }
        public Boolean Header_IsDefined { get { if (__Header==null) return false; if (__Header!=null) return __Header._IsDefined(); return true; } }
        public Boolean Item_IsDefined { get { if (__Item==null) return false; if (__Item!=null) return __Item._IsDefined(); return true; } }
        public Boolean _ChoiceDoesElementExists(String elementName) {
            if (elementName=="Diary") { return true; } 
            if (elementName=="Event") { return true; } 
            if (elementName=="Medication") { return true; } 
            if (elementName=="Referral") { return true; } 
            if (elementName=="Investigation") { return true; } 
            if (elementName=="Attachment") { return true; } 
            if (elementName=="TestRequest") { return true; } 
            if (elementName=="Allergy") { return true; } 
            return false;
        } 
        public Object _ComplexChild(String elementName){
            if (elementName=="Diary") { return Item_Create_Diary(); } 
            if (elementName=="Event") { return Item_Create_Event(); } 
            if (elementName=="Medication") { return Item_Create_Medication(); } 
            if (elementName=="Referral") { return Item_Create_Referral(); } 
            if (elementName=="Investigation") { return Item_Create_Investigation(); } 
            if (elementName=="Attachment") { return Item_Create_Attachment(); } 
            if (elementName=="TestRequest") { return Item_Create_TestRequest(); } 
            if (elementName=="Allergy") { return Item_Create_Allergy(); } 
            return null;
        }
        public void _SetSimpleChild(String elementName, String elementValue){
        }
    } 
}
