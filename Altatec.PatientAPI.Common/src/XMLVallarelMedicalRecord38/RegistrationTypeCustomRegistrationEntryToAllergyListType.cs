namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38 {
    using System.Xml.Serialization;
    using Altatec.MessageFramework.Xml;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
    public partial class RegistrationTypeCustomRegistrationEntry : EmfXmlBaseType {
        
        private string __FieldName;
        
        private string __FieldValue;
        
        /// <remarks/>
        public string FieldName {
            get {
                if ((_AltatecOpts.Filters.GetFilter == null)) {
                    return this.__FieldName;
                }
                else {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "FieldName", this.__FieldName)));
                }
            }
            set {
                object filterResult = SetFilter(value, "FieldName");
                if ((filterResult != null)) {
                    this.__FieldName = ((string)(filterResult));
                }
            }
        }
        
        /// <remarks/>
        public string FieldValue {
            get {
                if ((_AltatecOpts.Filters.GetFilter == null)) {
                    return this.__FieldValue;
                }
                else {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "FieldValue", this.__FieldValue)));
                }
            }
            set {
                object filterResult = SetFilter(value, "FieldValue");
                if ((filterResult != null)) {
                    this.__FieldValue = ((string)(filterResult));
                }
            }
        }
        
        /// <summary>
        ///Returns XML
        ///</summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public virtual string Xml {
            get {
                return EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }
        
        /// <summary>
        ///Uses the specified XML to create an instance of this class
        ///</summary>
        public static RegistrationTypeCustomRegistrationEntry FromXml(string Xml) {
            RegistrationTypeCustomRegistrationEntry o = ((RegistrationTypeCustomRegistrationEntry)(EmfXMLSerializer.FromXml(Xml, typeof(RegistrationTypeCustomRegistrationEntry))));
            o._DeserializeFixParents(null);
            return o;
        }
        
        /// <summary>
        ///Uses the specified XML and the specified options to create an instance of this class
        ///</summary>
        public static RegistrationTypeCustomRegistrationEntry FromXml(string Xml, EmfXmlOptions xmlOptions) {
            RegistrationTypeCustomRegistrationEntry o = ((RegistrationTypeCustomRegistrationEntry)(EmfXMLSerializer.FromXml(Xml, typeof(RegistrationTypeCustomRegistrationEntry))));
            o._AltatecOpts = xmlOptions;
            o._DeserializeFixParents(null);
            return o;
        }
        
        /// <summary>
        ///Uses the legacy XML to create an instance of this class
        ///</summary>
        public static RegistrationTypeCustomRegistrationEntry FromLegacyXml(string Xml, EmfXmlOptions xmlOptions) {
            RegistrationTypeCustomRegistrationEntry o = new RegistrationTypeCustomRegistrationEntry(xmlOptions);
            EmfXMLSerializer.FromLegacyXml(Xml, o);
            return o;
        }
        
        /// <summary>
        ///Uses the legacy XML to create an instance of this class
        ///</summary>
        public static RegistrationTypeCustomRegistrationEntry FromLegacyXml(string Xml) {
            RegistrationTypeCustomRegistrationEntry o = new RegistrationTypeCustomRegistrationEntry(true, false);
            EmfXMLSerializer.FromLegacyXml(Xml, o);
            return o;
        }
        
        public override void InitAttrs() {
            base.InitAttrs();
        }
        
        public override void ClearAttributes() {
            base.ClearAttributes();
        }
        
        public RegistrationTypeCustomRegistrationEntry(IEmfXML parentObj) : 
                base(parentObj) {
            ClearAttributes();
            InitAttrs();
        }
        
        public RegistrationTypeCustomRegistrationEntry(EmfXmlOptions opts) : 
                base(opts) {
            ClearAttributes();
            InitAttrs();
        }
        
        public RegistrationTypeCustomRegistrationEntry() : 
                base(null) {
            ClearAttributes();
            InitAttrs();
        }
        
        public RegistrationTypeCustomRegistrationEntry(bool DefaultCreate, bool DefaultAttributes) : 
                base(null) {
            _AltatecOpts.DefaultCreate = DefaultCreate;
            _AltatecOpts.DefaultAttributes = DefaultAttributes;
            ClearAttributes();
            InitAttrs();
        }
        
        public override void _DeserializeFixParents(IEmfXML parentObj) {
            base._DeserializeFixParents(parentObj);
            if ((_AltatecOpts.Filters.SetFilter != null)) {
                FieldName = this.__FieldName;
                FieldValue = this.__FieldValue;
            }
        }
        
        /// <summary>
        ///Returns true if the value of the FieldName property is defined
        ///</summary>
        public bool FieldName_IsDefined {
            get {
                return !((this.__FieldName == null));
            }
        }
        
        /// <summary>
        ///Returns true if the value of the FieldValue property is defined
        ///</summary>
        public bool FieldValue_IsDefined {
            get {
                return !((this.__FieldValue == null));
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
    public partial class ConsultationListType : EmfXmlBaseType {
        
        private ConsultationTypeCollection __Consultation;
        
        /// <summary>
        ///For internal use: used for serialization
        ///</summary>
        [System.Xml.Serialization.XmlElementAttribute("Consultation", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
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
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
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
        
        /// <summary>
        ///Returns XML
        ///</summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public virtual string Xml {
            get {
                return EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }
        
        /// <summary>
        ///Uses the specified XML to create an instance of this class
        ///</summary>
        public static ConsultationListType FromXml(string Xml) {
            ConsultationListType o = ((ConsultationListType)(EmfXMLSerializer.FromXml(Xml, typeof(ConsultationListType))));
            o._DeserializeFixParents(null);
            return o;
        }
        
        /// <summary>
        ///Uses the specified XML and the specified options to create an instance of this class
        ///</summary>
        public static ConsultationListType FromXml(string Xml, EmfXmlOptions xmlOptions) {
            ConsultationListType o = ((ConsultationListType)(EmfXMLSerializer.FromXml(Xml, typeof(ConsultationListType))));
            o._AltatecOpts = xmlOptions;
            o._DeserializeFixParents(null);
            return o;
        }
        
        /// <summary>
        ///Uses the legacy XML to create an instance of this class
        ///</summary>
        public static ConsultationListType FromLegacyXml(string Xml, EmfXmlOptions xmlOptions) {
            ConsultationListType o = new ConsultationListType(xmlOptions);
            EmfXMLSerializer.FromLegacyXml(Xml, o);
            return o;
        }
        
        /// <summary>
        ///Uses the legacy XML to create an instance of this class
        ///</summary>
        public static ConsultationListType FromLegacyXml(string Xml) {
            ConsultationListType o = new ConsultationListType(true, false);
            EmfXMLSerializer.FromLegacyXml(Xml, o);
            return o;
        }
        
        public override void InitAttrs() {
            base.InitAttrs();
        }
        
        public override void ClearAttributes() {
            base.ClearAttributes();
        }
        
        public ConsultationListType(IEmfXML parentObj) : 
                base(parentObj) {
            ClearAttributes();
            InitAttrs();
        }
        
        public ConsultationListType(EmfXmlOptions opts) : 
                base(opts) {
            ClearAttributes();
            InitAttrs();
        }
        
        public ConsultationListType() : 
                base(null) {
            ClearAttributes();
            InitAttrs();
        }
        
        public ConsultationListType(bool DefaultCreate, bool DefaultAttributes) : 
                base(null) {
            _AltatecOpts.DefaultCreate = DefaultCreate;
            _AltatecOpts.DefaultAttributes = DefaultAttributes;
            ClearAttributes();
            InitAttrs();
        }
        
        public override void _DeserializeFixParents(IEmfXML parentObj) {
            base._DeserializeFixParents(parentObj);
            if ((this.__Consultation != null)) {
                this.__Consultation._DeserializeFixParents(this);
            }
        }
        
        /// <summary>
        ///Returns true if any child of the Consultation property is defined
        ///</summary>
        public bool Consultation_IsDefined {
            get {
                if ((this.__Consultation == null)) {
                    return false;
                }
                if ((this.__Consultation != null)) {
                    return ((IEmfXML)(this.__Consultation))._IsDefined();
                }
                return true;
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
    public partial class ReferralListType : EmfXmlBaseType {
        
        private ReferralTypeCollection __Referral;
        
        /// <summary>
        ///For internal use: used for serialization
        ///</summary>
        [System.Xml.Serialization.XmlElementAttribute("Referral", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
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
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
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
        
        /// <summary>
        ///Returns XML
        ///</summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public virtual string Xml {
            get {
                return EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }
        
        /// <summary>
        ///Uses the specified XML to create an instance of this class
        ///</summary>
        public static ReferralListType FromXml(string Xml) {
            ReferralListType o = ((ReferralListType)(EmfXMLSerializer.FromXml(Xml, typeof(ReferralListType))));
            o._DeserializeFixParents(null);
            return o;
        }
        
        /// <summary>
        ///Uses the specified XML and the specified options to create an instance of this class
        ///</summary>
        public static ReferralListType FromXml(string Xml, EmfXmlOptions xmlOptions) {
            ReferralListType o = ((ReferralListType)(EmfXMLSerializer.FromXml(Xml, typeof(ReferralListType))));
            o._AltatecOpts = xmlOptions;
            o._DeserializeFixParents(null);
            return o;
        }
        
        /// <summary>
        ///Uses the legacy XML to create an instance of this class
        ///</summary>
        public static ReferralListType FromLegacyXml(string Xml, EmfXmlOptions xmlOptions) {
            ReferralListType o = new ReferralListType(xmlOptions);
            EmfXMLSerializer.FromLegacyXml(Xml, o);
            return o;
        }
        
        /// <summary>
        ///Uses the legacy XML to create an instance of this class
        ///</summary>
        public static ReferralListType FromLegacyXml(string Xml) {
            ReferralListType o = new ReferralListType(true, false);
            EmfXMLSerializer.FromLegacyXml(Xml, o);
            return o;
        }
        
        public override void InitAttrs() {
            base.InitAttrs();
        }
        
        public override void ClearAttributes() {
            base.ClearAttributes();
        }
        
        public ReferralListType(IEmfXML parentObj) : 
                base(parentObj) {
            ClearAttributes();
            InitAttrs();
        }
        
        public ReferralListType(EmfXmlOptions opts) : 
                base(opts) {
            ClearAttributes();
            InitAttrs();
        }
        
        public ReferralListType() : 
                base(null) {
            ClearAttributes();
            InitAttrs();
        }
        
        public ReferralListType(bool DefaultCreate, bool DefaultAttributes) : 
                base(null) {
            _AltatecOpts.DefaultCreate = DefaultCreate;
            _AltatecOpts.DefaultAttributes = DefaultAttributes;
            ClearAttributes();
            InitAttrs();
        }
        
        public override void _DeserializeFixParents(IEmfXML parentObj) {
            base._DeserializeFixParents(parentObj);
            if ((this.__Referral != null)) {
                this.__Referral._DeserializeFixParents(this);
            }
        }
        
        /// <summary>
        ///Returns true if any child of the Referral property is defined
        ///</summary>
        public bool Referral_IsDefined {
            get {
                if ((this.__Referral == null)) {
                    return false;
                }
                if ((this.__Referral != null)) {
                    return ((IEmfXML)(this.__Referral))._IsDefined();
                }
                return true;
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
    public partial class CarePlanListType : EmfXmlBaseType {
        
        private CarePlanTypeCollection __CarePlan;
        
        /// <summary>
        ///For internal use: used for serialization
        ///</summary>
        [System.Xml.Serialization.XmlElementAttribute("CarePlan", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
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
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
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
        
        /// <summary>
        ///Returns XML
        ///</summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public virtual string Xml {
            get {
                return EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }
        
        /// <summary>
        ///Uses the specified XML to create an instance of this class
        ///</summary>
        public static CarePlanListType FromXml(string Xml) {
            CarePlanListType o = ((CarePlanListType)(EmfXMLSerializer.FromXml(Xml, typeof(CarePlanListType))));
            o._DeserializeFixParents(null);
            return o;
        }
        
        /// <summary>
        ///Uses the specified XML and the specified options to create an instance of this class
        ///</summary>
        public static CarePlanListType FromXml(string Xml, EmfXmlOptions xmlOptions) {
            CarePlanListType o = ((CarePlanListType)(EmfXMLSerializer.FromXml(Xml, typeof(CarePlanListType))));
            o._AltatecOpts = xmlOptions;
            o._DeserializeFixParents(null);
            return o;
        }
        
        /// <summary>
        ///Uses the legacy XML to create an instance of this class
        ///</summary>
        public static CarePlanListType FromLegacyXml(string Xml, EmfXmlOptions xmlOptions) {
            CarePlanListType o = new CarePlanListType(xmlOptions);
            EmfXMLSerializer.FromLegacyXml(Xml, o);
            return o;
        }
        
        /// <summary>
        ///Uses the legacy XML to create an instance of this class
        ///</summary>
        public static CarePlanListType FromLegacyXml(string Xml) {
            CarePlanListType o = new CarePlanListType(true, false);
            EmfXMLSerializer.FromLegacyXml(Xml, o);
            return o;
        }
        
        public override void InitAttrs() {
            base.InitAttrs();
        }
        
        public override void ClearAttributes() {
            base.ClearAttributes();
        }
        
        public CarePlanListType(IEmfXML parentObj) : 
                base(parentObj) {
            ClearAttributes();
            InitAttrs();
        }
        
        public CarePlanListType(EmfXmlOptions opts) : 
                base(opts) {
            ClearAttributes();
            InitAttrs();
        }
        
        public CarePlanListType() : 
                base(null) {
            ClearAttributes();
            InitAttrs();
        }
        
        public CarePlanListType(bool DefaultCreate, bool DefaultAttributes) : 
                base(null) {
            _AltatecOpts.DefaultCreate = DefaultCreate;
            _AltatecOpts.DefaultAttributes = DefaultAttributes;
            ClearAttributes();
            InitAttrs();
        }
        
        public override void _DeserializeFixParents(IEmfXML parentObj) {
            base._DeserializeFixParents(parentObj);
            if ((this.__CarePlan != null)) {
                this.__CarePlan._DeserializeFixParents(this);
            }
        }
        
        /// <summary>
        ///Returns true if any child of the CarePlan property is defined
        ///</summary>
        public bool CarePlan_IsDefined {
            get {
                if ((this.__CarePlan == null)) {
                    return false;
                }
                if ((this.__CarePlan != null)) {
                    return ((IEmfXML)(this.__CarePlan))._IsDefined();
                }
                return true;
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
    public partial class CareAimListType : EmfXmlBaseType {
        
        private CareAimTypeCollection __CareAim;
        
        /// <summary>
        ///For internal use: used for serialization
        ///</summary>
        [System.Xml.Serialization.XmlElementAttribute("CareAim", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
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
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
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
        
        /// <summary>
        ///Returns XML
        ///</summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public virtual string Xml {
            get {
                return EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }
        
        /// <summary>
        ///Uses the specified XML to create an instance of this class
        ///</summary>
        public static CareAimListType FromXml(string Xml) {
            CareAimListType o = ((CareAimListType)(EmfXMLSerializer.FromXml(Xml, typeof(CareAimListType))));
            o._DeserializeFixParents(null);
            return o;
        }
        
        /// <summary>
        ///Uses the specified XML and the specified options to create an instance of this class
        ///</summary>
        public static CareAimListType FromXml(string Xml, EmfXmlOptions xmlOptions) {
            CareAimListType o = ((CareAimListType)(EmfXMLSerializer.FromXml(Xml, typeof(CareAimListType))));
            o._AltatecOpts = xmlOptions;
            o._DeserializeFixParents(null);
            return o;
        }
        
        /// <summary>
        ///Uses the legacy XML to create an instance of this class
        ///</summary>
        public static CareAimListType FromLegacyXml(string Xml, EmfXmlOptions xmlOptions) {
            CareAimListType o = new CareAimListType(xmlOptions);
            EmfXMLSerializer.FromLegacyXml(Xml, o);
            return o;
        }
        
        /// <summary>
        ///Uses the legacy XML to create an instance of this class
        ///</summary>
        public static CareAimListType FromLegacyXml(string Xml) {
            CareAimListType o = new CareAimListType(true, false);
            EmfXMLSerializer.FromLegacyXml(Xml, o);
            return o;
        }
        
        public override void InitAttrs() {
            base.InitAttrs();
        }
        
        public override void ClearAttributes() {
            base.ClearAttributes();
        }
        
        public CareAimListType(IEmfXML parentObj) : 
                base(parentObj) {
            ClearAttributes();
            InitAttrs();
        }
        
        public CareAimListType(EmfXmlOptions opts) : 
                base(opts) {
            ClearAttributes();
            InitAttrs();
        }
        
        public CareAimListType() : 
                base(null) {
            ClearAttributes();
            InitAttrs();
        }
        
        public CareAimListType(bool DefaultCreate, bool DefaultAttributes) : 
                base(null) {
            _AltatecOpts.DefaultCreate = DefaultCreate;
            _AltatecOpts.DefaultAttributes = DefaultAttributes;
            ClearAttributes();
            InitAttrs();
        }
        
        public override void _DeserializeFixParents(IEmfXML parentObj) {
            base._DeserializeFixParents(parentObj);
            if ((this.__CareAim != null)) {
                this.__CareAim._DeserializeFixParents(this);
            }
        }
        
        /// <summary>
        ///Returns true if any child of the CareAim property is defined
        ///</summary>
        public bool CareAim_IsDefined {
            get {
                if ((this.__CareAim == null)) {
                    return false;
                }
                if ((this.__CareAim != null)) {
                    return ((IEmfXML)(this.__CareAim))._IsDefined();
                }
                return true;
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
    public partial class AllergyListType : EmfXmlBaseType {
        
        private AllergyTypeCollection __Allergy;
        
        /// <summary>
        ///For internal use: used for serialization
        ///</summary>
        [System.Xml.Serialization.XmlElementAttribute("Allergy", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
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
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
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
        
        /// <summary>
        ///Returns XML
        ///</summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public virtual string Xml {
            get {
                return EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }
        
        /// <summary>
        ///Uses the specified XML to create an instance of this class
        ///</summary>
        public static AllergyListType FromXml(string Xml) {
            AllergyListType o = ((AllergyListType)(EmfXMLSerializer.FromXml(Xml, typeof(AllergyListType))));
            o._DeserializeFixParents(null);
            return o;
        }
        
        /// <summary>
        ///Uses the specified XML and the specified options to create an instance of this class
        ///</summary>
        public static AllergyListType FromXml(string Xml, EmfXmlOptions xmlOptions) {
            AllergyListType o = ((AllergyListType)(EmfXMLSerializer.FromXml(Xml, typeof(AllergyListType))));
            o._AltatecOpts = xmlOptions;
            o._DeserializeFixParents(null);
            return o;
        }
        
        /// <summary>
        ///Uses the legacy XML to create an instance of this class
        ///</summary>
        public static AllergyListType FromLegacyXml(string Xml, EmfXmlOptions xmlOptions) {
            AllergyListType o = new AllergyListType(xmlOptions);
            EmfXMLSerializer.FromLegacyXml(Xml, o);
            return o;
        }
        
        /// <summary>
        ///Uses the legacy XML to create an instance of this class
        ///</summary>
        public static AllergyListType FromLegacyXml(string Xml) {
            AllergyListType o = new AllergyListType(true, false);
            EmfXMLSerializer.FromLegacyXml(Xml, o);
            return o;
        }
        
        public override void InitAttrs() {
            base.InitAttrs();
        }
        
        public override void ClearAttributes() {
            base.ClearAttributes();
        }
        
        public AllergyListType(IEmfXML parentObj) : 
                base(parentObj) {
            ClearAttributes();
            InitAttrs();
        }
        
        public AllergyListType(EmfXmlOptions opts) : 
                base(opts) {
            ClearAttributes();
            InitAttrs();
        }
        
        public AllergyListType() : 
                base(null) {
            ClearAttributes();
            InitAttrs();
        }
        
        public AllergyListType(bool DefaultCreate, bool DefaultAttributes) : 
                base(null) {
            _AltatecOpts.DefaultCreate = DefaultCreate;
            _AltatecOpts.DefaultAttributes = DefaultAttributes;
            ClearAttributes();
            InitAttrs();
        }
        
        public override void _DeserializeFixParents(IEmfXML parentObj) {
            base._DeserializeFixParents(parentObj);
            if ((this.__Allergy != null)) {
                this.__Allergy._DeserializeFixParents(this);
            }
        }
        
        /// <summary>
        ///Returns true if any child of the Allergy property is defined
        ///</summary>
        public bool Allergy_IsDefined {
            get {
                if ((this.__Allergy == null)) {
                    return false;
                }
                if ((this.__Allergy != null)) {
                    return ((IEmfXML)(this.__Allergy))._IsDefined();
                }
                return true;
            }
        }
    }
}
