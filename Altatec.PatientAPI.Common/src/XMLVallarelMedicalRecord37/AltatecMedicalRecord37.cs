namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37 {
    using System.Xml.Serialization;
    using System;
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.ComponentModel;
    using Altatec.MessageFramework.Xml;
    using System.Xml.Schema;


    [Serializable()]
    [GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [DebuggerStepThrough()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType=true, Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
    public class RegistrationTypeCustomRegistrationEntry : EmfXmlBaseType {
        
        private string __FieldName;
        
        public string FieldName {
            get {
                if ((_AltatecOpts.Filters.GetFilter == null)) {
                    return __FieldName;
                }
                else {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "FieldName", __FieldName)));
                }
            }
            set {
                object a = SetFilter(value, "FieldName");
                if ((a != null)) {
                    this.__FieldName = ((string)(a));
                }
            }
        }
        
        private string __FieldValue;
        
        public string FieldValue {
            get {
                if ((_AltatecOpts.Filters.GetFilter == null)) {
                    return __FieldValue;
                }
                else {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "FieldValue", __FieldValue)));
                }
            }
            set {
                object a = SetFilter(value, "FieldValue");
                if ((a != null)) {
                    this.__FieldValue = ((string)(a));
                }
            }
        }
        
        public virtual string Xml {
            get {
                return EmfXMLSerializer.ToXml(this, GetType());
            }
        }
        
        public static RegistrationTypeCustomRegistrationEntry FromXml(string Xml) {
            RegistrationTypeCustomRegistrationEntry obj = ((RegistrationTypeCustomRegistrationEntry)(EmfXMLSerializer.FromXml(Xml, typeof(RegistrationTypeCustomRegistrationEntry))));
            obj._DeserializeFixParents(null);
            return obj;
        }
        
        public static RegistrationTypeCustomRegistrationEntry FromXml(string Xml, EmfXmlOptions xmlOptions) {
            RegistrationTypeCustomRegistrationEntry obj = ((RegistrationTypeCustomRegistrationEntry)(EmfXMLSerializer.FromXml(Xml, typeof(RegistrationTypeCustomRegistrationEntry))));
            obj._AltatecOpts = xmlOptions;
            obj._DeserializeFixParents(null);
            return obj;
        }
        
        public static RegistrationTypeCustomRegistrationEntry FromLegacyXml(string Xml, EmfXmlOptions xmlOptions) {
            RegistrationTypeCustomRegistrationEntry obj = new RegistrationTypeCustomRegistrationEntry(xmlOptions);
            EmfXMLSerializer.FromLegacyXml(Xml, obj);
            return obj;
        }
        
        public static RegistrationTypeCustomRegistrationEntry FromLegacyXml(string Xml) {
            RegistrationTypeCustomRegistrationEntry obj = new RegistrationTypeCustomRegistrationEntry(true, false);
            EmfXMLSerializer.FromLegacyXml(Xml, obj);
            return obj;
        }
        
        public override void InitAttrs() {
            base.InitAttrs();
        }
        
        public override void ClearAttributes() {
            base.ClearAttributes();
        }
        
        public RegistrationTypeCustomRegistrationEntry(IEmfXML parentObj) : 
                base(parentObj) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public RegistrationTypeCustomRegistrationEntry(EmfXmlOptions opts) : 
                base(opts) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public RegistrationTypeCustomRegistrationEntry() : 
                base(null) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public RegistrationTypeCustomRegistrationEntry(bool DefaultCreate, bool DefaultAttributes) : 
                base(null) {
            _AltatecOpts.DefaultCreate = DefaultCreate;
            _AltatecOpts.DefaultAttributes = DefaultAttributes;
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public override void _DeserializeFixParents(IEmfXML parentObj) {
            base._DeserializeFixParents(parentObj);
            if ((this._AltatecOpts.Filters.SetFilter != null)) {
                FieldName = this.__FieldName;
                FieldValue = this.__FieldValue;
            }
        }
        
        public bool FieldName_IsDefined {
            get {
                return !((this.__FieldName == null));
            }
        }
        
        public bool FieldValue_IsDefined {
            get {
                return !((this.__FieldValue == null));
            }
        }
    }
    
    [Serializable()]
    [GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [DebuggerStepThrough()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
    [XmlRootAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord", IsNullable=true)]
    public class ConsultationListType : EmfXmlBaseType {
        
        private ConsultationTypeCollection __Consultation;
        
        [XmlElementAttribute("Consultation", Form=XmlSchemaForm.Qualified)]
        public ConsultationType[] _Consultation {
            get {
                return ConsultationTypeCollection.ToArray(this.__Consultation);
            }
            set {
                this.__Consultation = ConsultationTypeCollection.FromArray(value);
                if ((this.__Consultation != null)) {
                    this.__Consultation._DeserializeFixParents(this);
                }
            }
        }
        
        [XmlIgnore()]
        public ConsultationTypeCollection Consultation {
            get {
                if ((this.__Consultation == null)) {
                    this.__Consultation = new ConsultationTypeCollection(this);
                }
                return this.__Consultation;
            }
            set {
                this.__Consultation = value;
                if ((this.__Consultation != null)) {
                    this.__Consultation._DeserializeFixParents(this);
                }
            }
        }
        
        public virtual string Xml {
            get {
                return EmfXMLSerializer.ToXml(this, GetType());
            }
        }
        
        public static ConsultationListType FromXml(string Xml) {
            ConsultationListType obj = ((ConsultationListType)(EmfXMLSerializer.FromXml(Xml, typeof(ConsultationListType))));
            obj._DeserializeFixParents(null);
            return obj;
        }
        
        public static ConsultationListType FromXml(string Xml, EmfXmlOptions xmlOptions) {
            ConsultationListType obj = ((ConsultationListType)(EmfXMLSerializer.FromXml(Xml, typeof(ConsultationListType))));
            obj._AltatecOpts = xmlOptions;
            obj._DeserializeFixParents(null);
            return obj;
        }
        
        public static ConsultationListType FromLegacyXml(string Xml, EmfXmlOptions xmlOptions) {
            ConsultationListType obj = new ConsultationListType(xmlOptions);
            EmfXMLSerializer.FromLegacyXml(Xml, obj);
            return obj;
        }
        
        public static ConsultationListType FromLegacyXml(string Xml) {
            ConsultationListType obj = new ConsultationListType(true, false);
            EmfXMLSerializer.FromLegacyXml(Xml, obj);
            return obj;
        }
        
        public override void InitAttrs() {
            base.InitAttrs();
        }
        
        public override void ClearAttributes() {
            base.ClearAttributes();
        }
        
        public ConsultationListType(IEmfXML parentObj) : 
                base(parentObj) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public ConsultationListType(EmfXmlOptions opts) : 
                base(opts) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public ConsultationListType() : 
                base(null) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public ConsultationListType(bool DefaultCreate, bool DefaultAttributes) : 
                base(null) {
            _AltatecOpts.DefaultCreate = DefaultCreate;
            _AltatecOpts.DefaultAttributes = DefaultAttributes;
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public override void _DeserializeFixParents(IEmfXML parentObj) {
            base._DeserializeFixParents(parentObj);
            if ((this.__Consultation != null)) {
                this.__Consultation._DeserializeFixParents(this);
            }
        }
        
        public bool Consultation_IsDefined {
            get {
                if ((this.__Consultation == null)) return false;
                if ((this.__Consultation != null)) return this.__Consultation._IsDefined();
                return true;
            }
        }
    }
    
    [Serializable()]
    [GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [DebuggerStepThrough()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
    [XmlRootAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord", IsNullable=true)]
    public class ReferralListType : EmfXmlBaseType {
        
        private ReferralTypeCollection __Referral;
        
        [XmlElementAttribute("Referral", Form=XmlSchemaForm.Qualified)]
        public ReferralType[] _Referral {
            get {
                return ReferralTypeCollection.ToArray(this.__Referral);
            }
            set {
                this.__Referral = ReferralTypeCollection.FromArray(value);
                if ((this.__Referral != null)) {
                    this.__Referral._DeserializeFixParents(this);
                }
            }
        }
        
        [XmlIgnore()]
        public ReferralTypeCollection Referral {
            get {
                if ((this.__Referral == null)) {
                    this.__Referral = new ReferralTypeCollection(this);
                }
                return this.__Referral;
            }
            set {
                this.__Referral = value;
                if ((this.__Referral != null)) {
                    this.__Referral._DeserializeFixParents(this);
                }
            }
        }
        
        public virtual string Xml {
            get {
                return EmfXMLSerializer.ToXml(this, GetType());
            }
        }
        
        public static ReferralListType FromXml(string Xml) {
            ReferralListType obj = ((ReferralListType)(EmfXMLSerializer.FromXml(Xml, typeof(ReferralListType))));
            obj._DeserializeFixParents(null);
            return obj;
        }
        
        public static ReferralListType FromXml(string Xml, EmfXmlOptions xmlOptions) {
            ReferralListType obj = ((ReferralListType)(EmfXMLSerializer.FromXml(Xml, typeof(ReferralListType))));
            obj._AltatecOpts = xmlOptions;
            obj._DeserializeFixParents(null);
            return obj;
        }
        
        public static ReferralListType FromLegacyXml(string Xml, EmfXmlOptions xmlOptions) {
            ReferralListType obj = new ReferralListType(xmlOptions);
            EmfXMLSerializer.FromLegacyXml(Xml, obj);
            return obj;
        }
        
        public static ReferralListType FromLegacyXml(string Xml) {
            ReferralListType obj = new ReferralListType(true, false);
            EmfXMLSerializer.FromLegacyXml(Xml, obj);
            return obj;
        }
        
        public override void InitAttrs() {
            base.InitAttrs();
        }
        
        public override void ClearAttributes() {
            base.ClearAttributes();
        }
        
        public ReferralListType(IEmfXML parentObj) : 
                base(parentObj) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public ReferralListType(EmfXmlOptions opts) : 
                base(opts) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public ReferralListType() : 
                base(null) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public ReferralListType(bool DefaultCreate, bool DefaultAttributes) : 
                base(null) {
            _AltatecOpts.DefaultCreate = DefaultCreate;
            _AltatecOpts.DefaultAttributes = DefaultAttributes;
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public override void _DeserializeFixParents(IEmfXML parentObj) {
            base._DeserializeFixParents(parentObj);
            if ((this.__Referral != null)) {
                this.__Referral._DeserializeFixParents(this);
            }
        }
        
        public bool Referral_IsDefined {
            get {
                if ((this.__Referral == null)) return false;
                if ((this.__Referral != null)) return this.__Referral._IsDefined();
                return true;
            }
        }
    }
    
    [Serializable()]
    [GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [DebuggerStepThrough()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
    [XmlRootAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord", IsNullable=true)]
    public class CarePlanListType : EmfXmlBaseType {
        
        private CarePlanTypeCollection __CarePlan;
        
        [XmlElementAttribute("CarePlan", Form=XmlSchemaForm.Qualified)]
        public CarePlanType[] _CarePlan {
            get {
                return CarePlanTypeCollection.ToArray(this.__CarePlan);
            }
            set {
                this.__CarePlan = CarePlanTypeCollection.FromArray(value);
                if ((this.__CarePlan != null)) {
                    this.__CarePlan._DeserializeFixParents(this);
                }
            }
        }
        
        [XmlIgnore()]
        public CarePlanTypeCollection CarePlan {
            get {
                if ((this.__CarePlan == null)) {
                    this.__CarePlan = new CarePlanTypeCollection(this);
                }
                return this.__CarePlan;
            }
            set {
                this.__CarePlan = value;
                if ((this.__CarePlan != null)) {
                    this.__CarePlan._DeserializeFixParents(this);
                }
            }
        }
        
        public virtual string Xml {
            get {
                return EmfXMLSerializer.ToXml(this, GetType());
            }
        }
        
        public static CarePlanListType FromXml(string Xml) {
            CarePlanListType obj = ((CarePlanListType)(EmfXMLSerializer.FromXml(Xml, typeof(CarePlanListType))));
            obj._DeserializeFixParents(null);
            return obj;
        }
        
        public static CarePlanListType FromXml(string Xml, EmfXmlOptions xmlOptions) {
            CarePlanListType obj = ((CarePlanListType)(EmfXMLSerializer.FromXml(Xml, typeof(CarePlanListType))));
            obj._AltatecOpts = xmlOptions;
            obj._DeserializeFixParents(null);
            return obj;
        }
        
        public static CarePlanListType FromLegacyXml(string Xml, EmfXmlOptions xmlOptions) {
            CarePlanListType obj = new CarePlanListType(xmlOptions);
            EmfXMLSerializer.FromLegacyXml(Xml, obj);
            return obj;
        }
        
        public static CarePlanListType FromLegacyXml(string Xml) {
            CarePlanListType obj = new CarePlanListType(true, false);
            EmfXMLSerializer.FromLegacyXml(Xml, obj);
            return obj;
        }
        
        public override void InitAttrs() {
            base.InitAttrs();
        }
        
        public override void ClearAttributes() {
            base.ClearAttributes();
        }
        
        public CarePlanListType(IEmfXML parentObj) : 
                base(parentObj) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public CarePlanListType(EmfXmlOptions opts) : 
                base(opts) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public CarePlanListType() : 
                base(null) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public CarePlanListType(bool DefaultCreate, bool DefaultAttributes) : 
                base(null) {
            _AltatecOpts.DefaultCreate = DefaultCreate;
            _AltatecOpts.DefaultAttributes = DefaultAttributes;
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public override void _DeserializeFixParents(IEmfXML parentObj) {
            base._DeserializeFixParents(parentObj);
            if ((this.__CarePlan != null)) {
                this.__CarePlan._DeserializeFixParents(this);
            }
        }
        
        public bool CarePlan_IsDefined {
            get {
                if ((this.__CarePlan == null)) return false;
                if ((this.__CarePlan != null)) return this.__CarePlan._IsDefined();
                return true;
            }
        }
    }
    
    [Serializable()]
    [GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [DebuggerStepThrough()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
    [XmlRootAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord", IsNullable=true)]
    public class CareAimListType : EmfXmlBaseType {
        
        private CareAimTypeCollection __CareAim;
        
        [XmlElementAttribute("CareAim", Form=XmlSchemaForm.Qualified)]
        public CareAimType[] _CareAim {
            get {
                return CareAimTypeCollection.ToArray(this.__CareAim);
            }
            set {
                this.__CareAim = CareAimTypeCollection.FromArray(value);
                if ((this.__CareAim != null)) {
                    this.__CareAim._DeserializeFixParents(this);
                }
            }
        }
        
        [XmlIgnore()]
        public CareAimTypeCollection CareAim {
            get {
                if ((this.__CareAim == null)) {
                    this.__CareAim = new CareAimTypeCollection(this);
                }
                return this.__CareAim;
            }
            set {
                this.__CareAim = value;
                if ((this.__CareAim != null)) {
                    this.__CareAim._DeserializeFixParents(this);
                }
            }
        }
        
        public virtual string Xml {
            get {
                return EmfXMLSerializer.ToXml(this, GetType());
            }
        }
        
        public static CareAimListType FromXml(string Xml) {
            CareAimListType obj = ((CareAimListType)(EmfXMLSerializer.FromXml(Xml, typeof(CareAimListType))));
            obj._DeserializeFixParents(null);
            return obj;
        }
        
        public static CareAimListType FromXml(string Xml, EmfXmlOptions xmlOptions) {
            CareAimListType obj = ((CareAimListType)(EmfXMLSerializer.FromXml(Xml, typeof(CareAimListType))));
            obj._AltatecOpts = xmlOptions;
            obj._DeserializeFixParents(null);
            return obj;
        }
        
        public static CareAimListType FromLegacyXml(string Xml, EmfXmlOptions xmlOptions) {
            CareAimListType obj = new CareAimListType(xmlOptions);
            EmfXMLSerializer.FromLegacyXml(Xml, obj);
            return obj;
        }
        
        public static CareAimListType FromLegacyXml(string Xml) {
            CareAimListType obj = new CareAimListType(true, false);
            EmfXMLSerializer.FromLegacyXml(Xml, obj);
            return obj;
        }
        
        public override void InitAttrs() {
            base.InitAttrs();
        }
        
        public override void ClearAttributes() {
            base.ClearAttributes();
        }
        
        public CareAimListType(IEmfXML parentObj) : 
                base(parentObj) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public CareAimListType(EmfXmlOptions opts) : 
                base(opts) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public CareAimListType() : 
                base(null) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public CareAimListType(bool DefaultCreate, bool DefaultAttributes) : 
                base(null) {
            _AltatecOpts.DefaultCreate = DefaultCreate;
            _AltatecOpts.DefaultAttributes = DefaultAttributes;
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public override void _DeserializeFixParents(IEmfXML parentObj) {
            base._DeserializeFixParents(parentObj);
            if ((this.__CareAim != null)) {
                this.__CareAim._DeserializeFixParents(this);
            }
        }
        
        public bool CareAim_IsDefined {
            get {
                if ((this.__CareAim == null)) return false;
                if ((this.__CareAim != null)) return this.__CareAim._IsDefined();
                return true;
            }
        }
    }
    
    [Serializable()]
    [GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [DebuggerStepThrough()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
    [XmlRootAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord", IsNullable=true)]
    public class AllergyListType : EmfXmlBaseType {
        
        private AllergyTypeCollection __Allergy;
        
        [XmlElementAttribute("Allergy", Form=XmlSchemaForm.Qualified)]
        public AllergyType[] _Allergy {
            get {
                return AllergyTypeCollection.ToArray(this.__Allergy);
            }
            set {
                this.__Allergy = AllergyTypeCollection.FromArray(value);
                if ((this.__Allergy != null)) {
                    this.__Allergy._DeserializeFixParents(this);
                }
            }
        }
        
        [XmlIgnore()]
        public AllergyTypeCollection Allergy {
            get {
                if ((this.__Allergy == null)) {
                    this.__Allergy = new AllergyTypeCollection(this);
                }
                return this.__Allergy;
            }
            set {
                this.__Allergy = value;
                if ((this.__Allergy != null)) {
                    this.__Allergy._DeserializeFixParents(this);
                }
            }
        }
        
        public virtual string Xml {
            get {
                return EmfXMLSerializer.ToXml(this, GetType());
            }
        }
        
        public static AllergyListType FromXml(string Xml) {
            AllergyListType obj = ((AllergyListType)(EmfXMLSerializer.FromXml(Xml, typeof(AllergyListType))));
            obj._DeserializeFixParents(null);
            return obj;
        }
        
        public static AllergyListType FromXml(string Xml, EmfXmlOptions xmlOptions) {
            AllergyListType obj = ((AllergyListType)(EmfXMLSerializer.FromXml(Xml, typeof(AllergyListType))));
            obj._AltatecOpts = xmlOptions;
            obj._DeserializeFixParents(null);
            return obj;
        }
        
        public static AllergyListType FromLegacyXml(string Xml, EmfXmlOptions xmlOptions) {
            AllergyListType obj = new AllergyListType(xmlOptions);
            EmfXMLSerializer.FromLegacyXml(Xml, obj);
            return obj;
        }
        
        public static AllergyListType FromLegacyXml(string Xml) {
            AllergyListType obj = new AllergyListType(true, false);
            EmfXMLSerializer.FromLegacyXml(Xml, obj);
            return obj;
        }
        
        public override void InitAttrs() {
            base.InitAttrs();
        }
        
        public override void ClearAttributes() {
            base.ClearAttributes();
        }
        
        public AllergyListType(IEmfXML parentObj) : 
                base(parentObj) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public AllergyListType(EmfXmlOptions opts) : 
                base(opts) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public AllergyListType() : 
                base(null) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public AllergyListType(bool DefaultCreate, bool DefaultAttributes) : 
                base(null) {
            _AltatecOpts.DefaultCreate = DefaultCreate;
            _AltatecOpts.DefaultAttributes = DefaultAttributes;
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public override void _DeserializeFixParents(IEmfXML parentObj) {
            base._DeserializeFixParents(parentObj);
            if ((this.__Allergy != null)) {
                this.__Allergy._DeserializeFixParents(this);
            }
        }
        
        public bool Allergy_IsDefined {
            get {
                if ((this.__Allergy == null)) return false;
                if ((this.__Allergy != null)) return this.__Allergy._IsDefined();
                return true;
            }
        }
    }
}
