namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38 {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.clinical-systems.example/xmlopen/MedicalRecord")]
    public class RegistrationTypeCustomRegistrationEntry : Altatec.MessageFramework.Xml.EmfXmlBaseType {

        private string __FieldName;

        public string FieldName {
            get {
                if( (Altatec.MessageFramework.Xml.Filter)this._AltatecOpts.Filters.GetFilter == null ) {
                  return this.__FieldName;
                } else {
                  return (string)(string)((Altatec.MessageFramework.Xml.Filter)this._AltatecOpts.Filters.GetFilter)((Altatec.MessageFramework.Xml.EmfXmlBaseType)this, "FieldName", (object)this.__FieldName);
                }                
            }
            set {
              object __Hvalue = SetFilter( (object)value, "FieldName" );
              if( __Hvalue != null ) {
                this.__FieldName = (string)__Hvalue;
                
              }
            }
        }

        private string __FieldValue;

        public string FieldValue {
            get {
                if( (Altatec.MessageFramework.Xml.Filter)this._AltatecOpts.Filters.GetFilter == null ) {
                  return this.__FieldValue;
                } else {
                  return (string)(string)((Altatec.MessageFramework.Xml.Filter)this._AltatecOpts.Filters.GetFilter)((Altatec.MessageFramework.Xml.EmfXmlBaseType)this, "FieldValue", (object)this.__FieldValue);
                }                
            }
            set {
              object __Hvalue = SetFilter( (object)value, "FieldValue" );
              if( __Hvalue != null ) {
                this.__FieldValue = (string)__Hvalue;
                
              }
            }
        }
        
        /// <summary>
        /// Serializes current Emf object into an XML document
        /// </summary>
        /// <returns>string XML value</returns>
        public virtual string Xml {
            get {
                return Altatec.MessageFramework.Xml.EmfXMLSerializer.ToXml(this, GetType());
            }
        }

        /// <summary>
        /// Deserializes XML markup into an Emf object
        /// </summary>
        /// <param name="Xml">string XML markup to deserialize</param>
        /// <returns>Deserialized Emf object</returns>
        public static RegistrationTypeCustomRegistrationEntry FromXml(string Xml) {
            RegistrationTypeCustomRegistrationEntry objRegistrationTypeCustomRegistrationEntry = (RegistrationTypeCustomRegistrationEntry)Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(RegistrationTypeCustomRegistrationEntry));
            objRegistrationTypeCustomRegistrationEntry._DeserializeFixParents(null);
            return objRegistrationTypeCustomRegistrationEntry;
        }

        public static RegistrationTypeCustomRegistrationEntry FromXml( string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            RegistrationTypeCustomRegistrationEntry objRegistrationTypeCustomRegistrationEntry = (RegistrationTypeCustomRegistrationEntry)Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(RegistrationTypeCustomRegistrationEntry));
            objRegistrationTypeCustomRegistrationEntry._AltatecOpts = xmlOptions;
            objRegistrationTypeCustomRegistrationEntry._DeserializeFixParents(null);
            return objRegistrationTypeCustomRegistrationEntry;
        }

        public static RegistrationTypeCustomRegistrationEntry FromLegacyXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            RegistrationTypeCustomRegistrationEntry objRegistrationTypeCustomRegistrationEntry = new RegistrationTypeCustomRegistrationEntry(xmlOptions);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, objRegistrationTypeCustomRegistrationEntry);
            return objRegistrationTypeCustomRegistrationEntry;
        }

        public static RegistrationTypeCustomRegistrationEntry FromLegacyXml(string Xml) {
            RegistrationTypeCustomRegistrationEntry objRegistrationTypeCustomRegistrationEntry = new RegistrationTypeCustomRegistrationEntry(true,false);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, objRegistrationTypeCustomRegistrationEntry);
            return objRegistrationTypeCustomRegistrationEntry;
        }

        /// <summary>
        /// Initialises any subObjects that have been declared dynamic
        /// </summary>
        public override void InitAttrs() {
            base.InitAttrs();
        }
        
        /// <summary>
        /// Clears all attribute information from the current object
        /// </summary>
        public override void ClearAttributes() {
            base.ClearAttributes();
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="RegistrationTypeCustomRegistrationEntry"/> class.
        /// </summary>
        public RegistrationTypeCustomRegistrationEntry(Altatec.MessageFramework.Xml.IEmfXML parentObj) : 
                base((object)parentObj) {
            this.ClearAttributes();
            this.InitAttrs();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="RegistrationTypeCustomRegistrationEntry"/> class.
        /// </summary>
        public RegistrationTypeCustomRegistrationEntry(Altatec.MessageFramework.Xml.EmfXmlOptions opts) : 
                base((object)opts) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="RegistrationTypeCustomRegistrationEntry"/> class.
        /// </summary>
        public RegistrationTypeCustomRegistrationEntry() : 
                base((object)null) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="RegistrationTypeCustomRegistrationEntry"/> class.
        /// </summary>
        public RegistrationTypeCustomRegistrationEntry(
                    bool DefaultCreate, 
                    bool DefaultAttributes) : 
                base((object)null) {
            this._AltatecOpts.DefaultCreate = DefaultCreate;
            this._AltatecOpts.DefaultAttributes = DefaultAttributes;
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        /// <summary>
        /// Deserialization handler to assign parent objects to any children
        /// </summary>
        public override void _DeserializeFixParents(Altatec.MessageFramework.Xml.IEmfXML parentObj) {
            // fix up the current object's parent
            base._DeserializeFixParents(parentObj);
          if( (Altatec.MessageFramework.Xml.Filter)this._AltatecOpts.Filters.SetFilter != null ) {
            this.FieldName = (string)this.__FieldName;
            this.FieldValue = (string)this.__FieldValue;
          }
        }
        
        /// <summary>
        /// Indicates FieldName value has been set
        /// </summary>
        public bool FieldName_IsDefined {
            get {
                return this.__FieldName != null;
            }
        }
        
        /// <summary>
        /// Indicates FieldValue value has been set
        /// </summary>
        public bool FieldValue_IsDefined {
            get {
                return this.__FieldValue != null;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.clinical-systems.example/xmlopen/MedicalRecord")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.clinical-systems.example/xmlopen/MedicalRecord", IsNullable=true)]
    public class ConsultationListType : Altatec.MessageFramework.Xml.EmfXmlBaseType {

        private ConsultationTypeCollection __Consultation;

        [System.Xml.Serialization.XmlElementAttribute("Consultation", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public ConsultationType[] _Consultation {
              get {
                    return ConsultationTypeCollection.ToArray(this.__Consultation);
              }
              set {

                    this.__Consultation = ConsultationTypeCollection.FromArray(value);
                  if( this.__Consultation != null ) {
                      this.__Consultation._DeserializeFixParents(this);
                  }
              }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ConsultationTypeCollection Consultation {
            get {
                if( this.__Consultation == null ) {
                  this.__Consultation = new ConsultationTypeCollection(this);
                }
                return this.__Consultation;
            }
            set {
                this.__Consultation = value;
                if( this.__Consultation != null ) {
                  this.__Consultation._DeserializeFixParents(this);
                }
            }
        }
        
        /// <summary>
        /// Serializes current Emf object into an XML document
        /// </summary>
        /// <returns>string XML value</returns>
        public virtual string Xml {
            get {
                return Altatec.MessageFramework.Xml.EmfXMLSerializer.ToXml(this, GetType());
            }
        }

        /// <summary>
        /// Deserializes XML markup into an Emf object
        /// </summary>
        /// <param name="Xml">string XML markup to deserialize</param>
        /// <returns>Deserialized Emf object</returns>
        public static ConsultationListType FromXml(string Xml) {
            ConsultationListType objConsultationListType = (ConsultationListType)Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(ConsultationListType));
            objConsultationListType._DeserializeFixParents(null);
            return objConsultationListType;
        }

        public static ConsultationListType FromXml( string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            ConsultationListType objConsultationListType = (ConsultationListType)Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(ConsultationListType));
            objConsultationListType._AltatecOpts = xmlOptions;
            objConsultationListType._DeserializeFixParents(null);
            return objConsultationListType;
        }

        public static ConsultationListType FromLegacyXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            ConsultationListType objConsultationListType = new ConsultationListType(xmlOptions);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, objConsultationListType);
            return objConsultationListType;
        }

        public static ConsultationListType FromLegacyXml(string Xml) {
            ConsultationListType objConsultationListType = new ConsultationListType(true,false);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, objConsultationListType);
            return objConsultationListType;
        }

        /// <summary>
        /// Initialises any subObjects that have been declared dynamic
        /// </summary>
        public override void InitAttrs() {
            base.InitAttrs();
        }
        
        /// <summary>
        /// Clears all attribute information from the current object
        /// </summary>
        public override void ClearAttributes() {
            base.ClearAttributes();
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="ConsultationListType"/> class.
        /// </summary>
        public ConsultationListType(Altatec.MessageFramework.Xml.IEmfXML parentObj) : 
                base((object)parentObj) {
            this.ClearAttributes();
            this.InitAttrs();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ConsultationListType"/> class.
        /// </summary>
        public ConsultationListType(Altatec.MessageFramework.Xml.EmfXmlOptions opts) : 
                base((object)opts) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="ConsultationListType"/> class.
        /// </summary>
        public ConsultationListType() : 
                base((object)null) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="ConsultationListType"/> class.
        /// </summary>
        public ConsultationListType(
                    bool DefaultCreate, 
                    bool DefaultAttributes) : 
                base((object)null) {
            this._AltatecOpts.DefaultCreate = DefaultCreate;
            this._AltatecOpts.DefaultAttributes = DefaultAttributes;
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        /// <summary>
        /// Deserialization handler to assign parent objects to any children
        /// </summary>
        public override void _DeserializeFixParents(Altatec.MessageFramework.Xml.IEmfXML parentObj) {
            // fix up the current object's parent
            base._DeserializeFixParents(parentObj);
          if( this.__Consultation != null ) {
              this.__Consultation._DeserializeFixParents(this);
          }
        }
        
        /// <summary>
        /// Indicates CollectionConsultation value has been set
        /// </summary>
        public bool Consultation_IsDefined {
            get {
                if(this.__Consultation == null)
                    return false;
                else if(this.__Consultation != null)
                    return ((Altatec.MessageFramework.Xml.IEmfXML)this.__Consultation)._IsDefined();
                else
                    return true;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.clinical-systems.example/xmlopen/MedicalRecord")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.clinical-systems.example/xmlopen/MedicalRecord", IsNullable=true)]
    public class ReferralListType : Altatec.MessageFramework.Xml.EmfXmlBaseType {

        private ReferralTypeCollection __Referral;

        [System.Xml.Serialization.XmlElementAttribute("Referral", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public ReferralType[] _Referral {
              get {
                    return ReferralTypeCollection.ToArray(this.__Referral);
              }
              set {

                    this.__Referral = ReferralTypeCollection.FromArray(value);
                  if( this.__Referral != null ) {
                      this.__Referral._DeserializeFixParents(this);
                  }
              }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ReferralTypeCollection Referral {
            get {
                if( this.__Referral == null ) {
                  this.__Referral = new ReferralTypeCollection(this);
                }
                return this.__Referral;
            }
            set {
                this.__Referral = value;
                if( this.__Referral != null ) {
                  this.__Referral._DeserializeFixParents(this);
                }
            }
        }
        
        /// <summary>
        /// Serializes current Emf object into an XML document
        /// </summary>
        /// <returns>string XML value</returns>
        public virtual string Xml {
            get {
                return Altatec.MessageFramework.Xml.EmfXMLSerializer.ToXml(this, GetType());
            }
        }

        /// <summary>
        /// Deserializes XML markup into an Emf object
        /// </summary>
        /// <param name="Xml">string XML markup to deserialize</param>
        /// <returns>Deserialized Emf object</returns>
        public static ReferralListType FromXml(string Xml) {
            ReferralListType objReferralListType = (ReferralListType)Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(ReferralListType));
            objReferralListType._DeserializeFixParents(null);
            return objReferralListType;
        }

        public static ReferralListType FromXml( string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            ReferralListType objReferralListType = (ReferralListType)Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(ReferralListType));
            objReferralListType._AltatecOpts = xmlOptions;
            objReferralListType._DeserializeFixParents(null);
            return objReferralListType;
        }

        public static ReferralListType FromLegacyXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            ReferralListType objReferralListType = new ReferralListType(xmlOptions);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, objReferralListType);
            return objReferralListType;
        }

        public static ReferralListType FromLegacyXml(string Xml) {
            ReferralListType objReferralListType = new ReferralListType(true,false);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, objReferralListType);
            return objReferralListType;
        }

        /// <summary>
        /// Initialises any subObjects that have been declared dynamic
        /// </summary>
        public override void InitAttrs() {
            base.InitAttrs();
        }
        
        /// <summary>
        /// Clears all attribute information from the current object
        /// </summary>
        public override void ClearAttributes() {
            base.ClearAttributes();
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="ReferralListType"/> class.
        /// </summary>
        public ReferralListType(Altatec.MessageFramework.Xml.IEmfXML parentObj) : 
                base((object)parentObj) {
            this.ClearAttributes();
            this.InitAttrs();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ReferralListType"/> class.
        /// </summary>
        public ReferralListType(Altatec.MessageFramework.Xml.EmfXmlOptions opts) : 
                base((object)opts) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="ReferralListType"/> class.
        /// </summary>
        public ReferralListType() : 
                base((object)null) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="ReferralListType"/> class.
        /// </summary>
        public ReferralListType(
                    bool DefaultCreate, 
                    bool DefaultAttributes) : 
                base((object)null) {
            this._AltatecOpts.DefaultCreate = DefaultCreate;
            this._AltatecOpts.DefaultAttributes = DefaultAttributes;
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        /// <summary>
        /// Deserialization handler to assign parent objects to any children
        /// </summary>
        public override void _DeserializeFixParents(Altatec.MessageFramework.Xml.IEmfXML parentObj) {
            // fix up the current object's parent
            base._DeserializeFixParents(parentObj);
          if( this.__Referral != null ) {
              this.__Referral._DeserializeFixParents(this);
          }
        }
        
        /// <summary>
        /// Indicates CollectionReferral value has been set
        /// </summary>
        public bool Referral_IsDefined {
            get {
                if(this.__Referral == null)
                    return false;
                else if(this.__Referral != null)
                    return ((Altatec.MessageFramework.Xml.IEmfXML)this.__Referral)._IsDefined();
                else
                    return true;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.clinical-systems.example/xmlopen/MedicalRecord")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.clinical-systems.example/xmlopen/MedicalRecord", IsNullable=true)]
    public class CarePlanListType : Altatec.MessageFramework.Xml.EmfXmlBaseType {

        private CarePlanTypeCollection __CarePlan;

        [System.Xml.Serialization.XmlElementAttribute("CarePlan", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public CarePlanType[] _CarePlan {
              get {
                    return CarePlanTypeCollection.ToArray(this.__CarePlan);
              }
              set {

                    this.__CarePlan = CarePlanTypeCollection.FromArray(value);
                  if( this.__CarePlan != null ) {
                      this.__CarePlan._DeserializeFixParents(this);
                  }
              }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public CarePlanTypeCollection CarePlan {
            get {
                if( this.__CarePlan == null ) {
                  this.__CarePlan = new CarePlanTypeCollection(this);
                }
                return this.__CarePlan;
            }
            set {
                this.__CarePlan = value;
                if( this.__CarePlan != null ) {
                  this.__CarePlan._DeserializeFixParents(this);
                }
            }
        }
        
        /// <summary>
        /// Serializes current Emf object into an XML document
        /// </summary>
        /// <returns>string XML value</returns>
        public virtual string Xml {
            get {
                return Altatec.MessageFramework.Xml.EmfXMLSerializer.ToXml(this, GetType());
            }
        }

        /// <summary>
        /// Deserializes XML markup into an Emf object
        /// </summary>
        /// <param name="Xml">string XML markup to deserialize</param>
        /// <returns>Deserialized Emf object</returns>
        public static CarePlanListType FromXml(string Xml) {
            CarePlanListType objCarePlanListType = (CarePlanListType)Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(CarePlanListType));
            objCarePlanListType._DeserializeFixParents(null);
            return objCarePlanListType;
        }

        public static CarePlanListType FromXml( string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            CarePlanListType objCarePlanListType = (CarePlanListType)Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(CarePlanListType));
            objCarePlanListType._AltatecOpts = xmlOptions;
            objCarePlanListType._DeserializeFixParents(null);
            return objCarePlanListType;
        }

        public static CarePlanListType FromLegacyXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            CarePlanListType objCarePlanListType = new CarePlanListType(xmlOptions);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, objCarePlanListType);
            return objCarePlanListType;
        }

        public static CarePlanListType FromLegacyXml(string Xml) {
            CarePlanListType objCarePlanListType = new CarePlanListType(true,false);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, objCarePlanListType);
            return objCarePlanListType;
        }

        /// <summary>
        /// Initialises any subObjects that have been declared dynamic
        /// </summary>
        public override void InitAttrs() {
            base.InitAttrs();
        }
        
        /// <summary>
        /// Clears all attribute information from the current object
        /// </summary>
        public override void ClearAttributes() {
            base.ClearAttributes();
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="CarePlanListType"/> class.
        /// </summary>
        public CarePlanListType(Altatec.MessageFramework.Xml.IEmfXML parentObj) : 
                base((object)parentObj) {
            this.ClearAttributes();
            this.InitAttrs();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CarePlanListType"/> class.
        /// </summary>
        public CarePlanListType(Altatec.MessageFramework.Xml.EmfXmlOptions opts) : 
                base((object)opts) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="CarePlanListType"/> class.
        /// </summary>
        public CarePlanListType() : 
                base((object)null) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="CarePlanListType"/> class.
        /// </summary>
        public CarePlanListType(
                    bool DefaultCreate, 
                    bool DefaultAttributes) : 
                base((object)null) {
            this._AltatecOpts.DefaultCreate = DefaultCreate;
            this._AltatecOpts.DefaultAttributes = DefaultAttributes;
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        /// <summary>
        /// Deserialization handler to assign parent objects to any children
        /// </summary>
        public override void _DeserializeFixParents(Altatec.MessageFramework.Xml.IEmfXML parentObj) {
            // fix up the current object's parent
            base._DeserializeFixParents(parentObj);
          if( this.__CarePlan != null ) {
              this.__CarePlan._DeserializeFixParents(this);
          }
        }
        
        /// <summary>
        /// Indicates CollectionCarePlan value has been set
        /// </summary>
        public bool CarePlan_IsDefined {
            get {
                if(this.__CarePlan == null)
                    return false;
                else if(this.__CarePlan != null)
                    return ((Altatec.MessageFramework.Xml.IEmfXML)this.__CarePlan)._IsDefined();
                else
                    return true;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.clinical-systems.example/xmlopen/MedicalRecord")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.clinical-systems.example/xmlopen/MedicalRecord", IsNullable=true)]
    public class CareAimListType : Altatec.MessageFramework.Xml.EmfXmlBaseType {

        private CareAimTypeCollection __CareAim;

        [System.Xml.Serialization.XmlElementAttribute("CareAim", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public CareAimType[] _CareAim {
              get {
                    return CareAimTypeCollection.ToArray(this.__CareAim);
              }
              set {

                    this.__CareAim = CareAimTypeCollection.FromArray(value);
                  if( this.__CareAim != null ) {
                      this.__CareAim._DeserializeFixParents(this);
                  }
              }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public CareAimTypeCollection CareAim {
            get {
                if( this.__CareAim == null ) {
                  this.__CareAim = new CareAimTypeCollection(this);
                }
                return this.__CareAim;
            }
            set {
                this.__CareAim = value;
                if( this.__CareAim != null ) {
                  this.__CareAim._DeserializeFixParents(this);
                }
            }
        }
        
        /// <summary>
        /// Serializes current Emf object into an XML document
        /// </summary>
        /// <returns>string XML value</returns>
        public virtual string Xml {
            get {
                return Altatec.MessageFramework.Xml.EmfXMLSerializer.ToXml(this, GetType());
            }
        }

        /// <summary>
        /// Deserializes XML markup into an Emf object
        /// </summary>
        /// <param name="Xml">string XML markup to deserialize</param>
        /// <returns>Deserialized Emf object</returns>
        public static CareAimListType FromXml(string Xml) {
            CareAimListType objCareAimListType = (CareAimListType)Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(CareAimListType));
            objCareAimListType._DeserializeFixParents(null);
            return objCareAimListType;
        }

        public static CareAimListType FromXml( string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            CareAimListType objCareAimListType = (CareAimListType)Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(CareAimListType));
            objCareAimListType._AltatecOpts = xmlOptions;
            objCareAimListType._DeserializeFixParents(null);
            return objCareAimListType;
        }

        public static CareAimListType FromLegacyXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            CareAimListType objCareAimListType = new CareAimListType(xmlOptions);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, objCareAimListType);
            return objCareAimListType;
        }

        public static CareAimListType FromLegacyXml(string Xml) {
            CareAimListType objCareAimListType = new CareAimListType(true,false);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, objCareAimListType);
            return objCareAimListType;
        }

        /// <summary>
        /// Initialises any subObjects that have been declared dynamic
        /// </summary>
        public override void InitAttrs() {
            base.InitAttrs();
        }
        
        /// <summary>
        /// Clears all attribute information from the current object
        /// </summary>
        public override void ClearAttributes() {
            base.ClearAttributes();
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="CareAimListType"/> class.
        /// </summary>
        public CareAimListType(Altatec.MessageFramework.Xml.IEmfXML parentObj) : 
                base((object)parentObj) {
            this.ClearAttributes();
            this.InitAttrs();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CareAimListType"/> class.
        /// </summary>
        public CareAimListType(Altatec.MessageFramework.Xml.EmfXmlOptions opts) : 
                base((object)opts) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="CareAimListType"/> class.
        /// </summary>
        public CareAimListType() : 
                base((object)null) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="CareAimListType"/> class.
        /// </summary>
        public CareAimListType(
                    bool DefaultCreate, 
                    bool DefaultAttributes) : 
                base((object)null) {
            this._AltatecOpts.DefaultCreate = DefaultCreate;
            this._AltatecOpts.DefaultAttributes = DefaultAttributes;
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        /// <summary>
        /// Deserialization handler to assign parent objects to any children
        /// </summary>
        public override void _DeserializeFixParents(Altatec.MessageFramework.Xml.IEmfXML parentObj) {
            // fix up the current object's parent
            base._DeserializeFixParents(parentObj);
          if( this.__CareAim != null ) {
              this.__CareAim._DeserializeFixParents(this);
          }
        }
        
        /// <summary>
        /// Indicates CollectionCareAim value has been set
        /// </summary>
        public bool CareAim_IsDefined {
            get {
                if(this.__CareAim == null)
                    return false;
                else if(this.__CareAim != null)
                    return ((Altatec.MessageFramework.Xml.IEmfXML)this.__CareAim)._IsDefined();
                else
                    return true;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.clinical-systems.example/xmlopen/MedicalRecord")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.clinical-systems.example/xmlopen/MedicalRecord", IsNullable=true)]
    public class AllergyListType : Altatec.MessageFramework.Xml.EmfXmlBaseType {

        private AllergyTypeCollection __Allergy;

        [System.Xml.Serialization.XmlElementAttribute("Allergy", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public AllergyType[] _Allergy {
              get {
                    return AllergyTypeCollection.ToArray(this.__Allergy);
              }
              set {

                    this.__Allergy = AllergyTypeCollection.FromArray(value);
                  if( this.__Allergy != null ) {
                      this.__Allergy._DeserializeFixParents(this);
                  }
              }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public AllergyTypeCollection Allergy {
            get {
                if( this.__Allergy == null ) {
                  this.__Allergy = new AllergyTypeCollection(this);
                }
                return this.__Allergy;
            }
            set {
                this.__Allergy = value;
                if( this.__Allergy != null ) {
                  this.__Allergy._DeserializeFixParents(this);
                }
            }
        }
        
        /// <summary>
        /// Serializes current Emf object into an XML document
        /// </summary>
        /// <returns>string XML value</returns>
        public virtual string Xml {
            get {
                return Altatec.MessageFramework.Xml.EmfXMLSerializer.ToXml(this, GetType());
            }
        }

        /// <summary>
        /// Deserializes XML markup into an Emf object
        /// </summary>
        /// <param name="Xml">string XML markup to deserialize</param>
        /// <returns>Deserialized Emf object</returns>
        public static AllergyListType FromXml(string Xml) {
            AllergyListType objAllergyListType = (AllergyListType)Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(AllergyListType));
            objAllergyListType._DeserializeFixParents(null);
            return objAllergyListType;
        }

        public static AllergyListType FromXml( string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            AllergyListType objAllergyListType = (AllergyListType)Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(AllergyListType));
            objAllergyListType._AltatecOpts = xmlOptions;
            objAllergyListType._DeserializeFixParents(null);
            return objAllergyListType;
        }

        public static AllergyListType FromLegacyXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            AllergyListType objAllergyListType = new AllergyListType(xmlOptions);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, objAllergyListType);
            return objAllergyListType;
        }

        public static AllergyListType FromLegacyXml(string Xml) {
            AllergyListType objAllergyListType = new AllergyListType(true,false);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, objAllergyListType);
            return objAllergyListType;
        }

        /// <summary>
        /// Initialises any subObjects that have been declared dynamic
        /// </summary>
        public override void InitAttrs() {
            base.InitAttrs();
        }
        
        /// <summary>
        /// Clears all attribute information from the current object
        /// </summary>
        public override void ClearAttributes() {
            base.ClearAttributes();
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="AllergyListType"/> class.
        /// </summary>
        public AllergyListType(Altatec.MessageFramework.Xml.IEmfXML parentObj) : 
                base((object)parentObj) {
            this.ClearAttributes();
            this.InitAttrs();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="AllergyListType"/> class.
        /// </summary>
        public AllergyListType(Altatec.MessageFramework.Xml.EmfXmlOptions opts) : 
                base((object)opts) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="AllergyListType"/> class.
        /// </summary>
        public AllergyListType() : 
                base((object)null) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="AllergyListType"/> class.
        /// </summary>
        public AllergyListType(
                    bool DefaultCreate, 
                    bool DefaultAttributes) : 
                base((object)null) {
            this._AltatecOpts.DefaultCreate = DefaultCreate;
            this._AltatecOpts.DefaultAttributes = DefaultAttributes;
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        /// <summary>
        /// Deserialization handler to assign parent objects to any children
        /// </summary>
        public override void _DeserializeFixParents(Altatec.MessageFramework.Xml.IEmfXML parentObj) {
            // fix up the current object's parent
            base._DeserializeFixParents(parentObj);
          if( this.__Allergy != null ) {
              this.__Allergy._DeserializeFixParents(this);
          }
        }
        
        /// <summary>
        /// Indicates CollectionAllergy value has been set
        /// </summary>
        public bool Allergy_IsDefined {
            get {
                if(this.__Allergy == null)
                    return false;
                else if(this.__Allergy != null)
                    return ((Altatec.MessageFramework.Xml.IEmfXML)this.__Allergy)._IsDefined();
                else
                    return true;
            }
        }
    }
}
