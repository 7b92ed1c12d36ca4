namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37 {
    using Altatec.MessageFramework.Xml;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
    public class ElementListTypeConsultationElement : IdentType, IEmfXMLChoiceCheck {
        
        private sbyte __DisplayOrder;
        
        private bool __DisplayOrderSpecified;
        
        private sbyte __ProblemSection;
        
        private bool __ProblemSectionSpecified;
        
        private IntegerCodeType __Header;
        
        private IdentType __Item;
        
        public AllergyType Item_Create_Allergy () {
            AllergyType result = new AllergyType(this);
            this.Item = result;
            return result;
        }
        
        public void Item_Set_Allergy (AllergyType value) {
            this.Item = value;
            value._DeserializeFixParents(this);
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public AllergyType Item_GetAs_Allergy {
            get {
                return ((AllergyType)(this.Item));
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Item_Is_Allergy {
            get {
                bool _result = !(this.Item_IsDefined);
                if ((_result == false)) {
                    _result = !(this.Item is AllergyType);
                    if ((_result == false)) {
                        return true;
                    } else {
                        return false;
                    }
                } else {
                    return false;
                }
            }
        }
        
        public AttachmentType Item_Create_Attachment () {
            AttachmentType result = new AttachmentType(this);
            this.Item = result;
            return result;
        }
        
        public void Item_Set_Attachment (AttachmentType value) {
            this.Item = value;
            value._DeserializeFixParents(this);
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public AttachmentType Item_GetAs_Attachment {
            get {
                return ((AttachmentType)(this.Item));
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Item_Is_Attachment {
            get {
                bool _result = !(this.Item_IsDefined);
                if ((_result == false)) {
                    _result = !(this.Item is AttachmentType);
                    if ((_result == false)) {
                        return true;
                    } else {
                        return false;
                    }
                } else {
                    return false;
                }
            }
        }
        
        public DiaryType Item_Create_Diary () {
            DiaryType result = new DiaryType(this);
            this.Item = result;
            return result;
        }
        
        public void Item_Set_Diary (DiaryType value) {
            this.Item = value;
            value._DeserializeFixParents(this);
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public DiaryType Item_GetAs_Diary {
            get {
                return ((DiaryType)(this.Item));
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Item_Is_Diary {
            get {
                bool _result = !(this.Item_IsDefined);
                if ((_result == false)) {
                    _result = !(this.Item is DiaryType);
                    if ((_result == false)) {
                        return true;
                    } else {
                        return false;
                    }
                } else {
                    return false;
                }
            }
        }
        
        public EventType Item_Create_Event () {
            EventType result = new EventType(this);
            this.Item = result;
            return result;
        }
        
        public void Item_Set_Event (EventType value) {
            this.Item = value;
            value._DeserializeFixParents(this);
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public EventType Item_GetAs_Event {
            get {
                return ((EventType)(this.Item));
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Item_Is_Event {
            get {
                bool _result = !(this.Item_IsDefined);
                if ((_result == false)) {
                    _result = !(this.Item is EventType);
                    if ((_result == false)) {
                        return true;
                    } else {
                        return false;
                    }
                } else {
                    return false;
                }
            }
        }
        
        public InvestigationType Item_Create_Investigation () {
            InvestigationType result = new InvestigationType(this);
            this.Item = result;
            return result;
        }
        
        public void Item_Set_Investigation (InvestigationType value) {
            this.Item = value;
            value._DeserializeFixParents(this);
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public InvestigationType Item_GetAs_Investigation {
            get {
                return ((InvestigationType)(this.Item));
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Item_Is_Investigation {
            get {
                bool _result = !(this.Item_IsDefined);
                if ((_result == false)) {
                    _result = !(this.Item is InvestigationType);
                    if ((_result == false)) {
                        return true;
                    } else {
                        return false;
                    }
                } else {
                    return false;
                }
            }
        }
        
        public MedicationType Item_Create_Medication () {
            MedicationType result = new MedicationType(this);
            this.Item = result;
            return result;
        }
        
        public void Item_Set_Medication (MedicationType value) {
            this.Item = value;
            value._DeserializeFixParents(this);
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public MedicationType Item_GetAs_Medication {
            get {
                return ((MedicationType)(this.Item));
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Item_Is_Medication {
            get {
                bool _result = !(this.Item_IsDefined);
                if ((_result == false)) {
                    _result = !(this.Item is MedicationType);
                    if ((_result == false)) {
                        return true;
                    } else {
                        return false;
                    }
                } else {
                    return false;
                }
            }
        }
        
        public ReferralType Item_Create_Referral () {
            ReferralType result = new ReferralType(this);
            this.Item = result;
            return result;
        }
        
        public void Item_Set_Referral (ReferralType value) {
            this.Item = value;
            value._DeserializeFixParents(this);
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ReferralType Item_GetAs_Referral {
            get {
                return ((ReferralType)(this.Item));
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Item_Is_Referral {
            get {
                bool _result = !(this.Item_IsDefined);
                if ((_result == false)) {
                    _result = !(this.Item is ReferralType);
                    if ((_result == false)) {
                        return true;
                    } else {
                        return false;
                    }
                } else {
                    return false;
                }
            }
        }
        
        public TestRequestHeaderType Item_Create_TestRequest () {
            TestRequestHeaderType result = new TestRequestHeaderType(this);
            this.Item = result;
            return result;
        }
        
        public void Item_Set_TestRequest (TestRequestHeaderType value) {
            this.Item = value;
            value._DeserializeFixParents(this);
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public TestRequestHeaderType Item_GetAs_TestRequest {
            get {
                return ((TestRequestHeaderType)(this.Item));
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Item_Is_TestRequest {
            get {
                bool _result = !(this.Item_IsDefined);
                if ((_result == false)) {
                    _result = !(this.Item is TestRequestHeaderType);
                    if ((_result == false)) {
                        return true;
                    } else {
                        return false;
                    }
                } else {
                    return false;
                }
            }
        }
        
        public sbyte DisplayOrder {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__DisplayOrder;
                } else {
                    return ((sbyte)(((sbyte)(this._AltatecOpts.Filters.GetFilter(this, "DisplayOrder", this.__DisplayOrder))) ));
                }
            }
            set {
                object result_filtered = this.SetFilter(value, "DisplayOrder");
                if ((result_filtered != null)) {
                    this.__DisplayOrder = ((sbyte)(((sbyte)(result_filtered)) ));
                }
                this.DisplayOrderSpecified = (result_filtered != null);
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
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__ProblemSection;
                } else {
                    return ((sbyte)(((sbyte)(this._AltatecOpts.Filters.GetFilter(this, "ProblemSection", this.__ProblemSection))) ));
                }
            }
            set {
                object result_filtered = this.SetFilter(value, "ProblemSection");
                if ((result_filtered != null)) {
                    this.__ProblemSection = ((sbyte)(((sbyte)(result_filtered)) ));
                }
                this.ProblemSectionSpecified = (result_filtered != null);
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
                bool _t_result = !(this._AltatecOpts.DefaultCreate);
                if ((_t_result == false)) {
                    _t_result = !((this.__Header == null));
                    if ((_t_result == false)) {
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
        
        [System.Xml.Serialization.XmlElementAttribute("Referral", typeof(ReferralType), Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.Xml.Serialization.XmlElementAttribute("Event", typeof(EventType), Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.Xml.Serialization.XmlElementAttribute("Investigation", typeof(InvestigationType), Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.Xml.Serialization.XmlElementAttribute("TestRequest", typeof(TestRequestHeaderType), Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.Xml.Serialization.XmlElementAttribute("Attachment", typeof(AttachmentType), Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.Xml.Serialization.XmlElementAttribute("Diary", typeof(DiaryType), Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.Xml.Serialization.XmlElementAttribute("Medication", typeof(MedicationType), Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.Xml.Serialization.XmlElementAttribute("Allergy", typeof(AllergyType), Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public IdentType Item {
            get {
                bool _t_result = !(this._AltatecOpts.DefaultCreate);
                if ((_t_result == false)) {
                    _t_result = !((this.__Item == null));
                    if ((_t_result == false)) {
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
                return EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }
        
        public static ElementListTypeConsultationElement FromXml(string Xml) {
            ElementListTypeConsultationElement result = ((ElementListTypeConsultationElement)(EmfXMLSerializer.FromXml(Xml, typeof(ElementListTypeConsultationElement))));
            result._DeserializeFixParents(null);
            return result;
        }
        
        public static ElementListTypeConsultationElement FromXml(string Xml, EmfXmlOptions xmlOptions) {
            ElementListTypeConsultationElement result = ((ElementListTypeConsultationElement)(EmfXMLSerializer.FromXml(Xml, typeof(ElementListTypeConsultationElement))));
            result._AltatecOpts = xmlOptions;
            result._DeserializeFixParents(null);
            return result;
        }
        
        public static ElementListTypeConsultationElement FromLegacyXml(string Xml, EmfXmlOptions xmlOptions) {
            ElementListTypeConsultationElement result = new ElementListTypeConsultationElement(xmlOptions);
            EmfXMLSerializer.FromLegacyXml(Xml, result);
            return result;
        }
        
        public static ElementListTypeConsultationElement FromLegacyXml(string Xml) {
            ElementListTypeConsultationElement result = new ElementListTypeConsultationElement(true, false);
            EmfXMLSerializer.FromLegacyXml(Xml, result);
            return result;
        }
        
        public override void InitAttrs() {
            base.InitAttrs();
        }
        
        public override void ClearAttributes() {
            base.ClearAttributes();
            this.DisplayOrderSpecified = false;
            this.ProblemSectionSpecified = false;
        }
        
        public ElementListTypeConsultationElement(IEmfXML parentObj) : 
                base(parentObj) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public ElementListTypeConsultationElement(EmfXmlOptions opts) : 
                base(opts) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public ElementListTypeConsultationElement() : 
                base(((IEmfXML)(null))) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public ElementListTypeConsultationElement(bool DefaultCreate, bool DefaultAttributes) : 
                base(((IEmfXML)(null))) {
            this._AltatecOpts.DefaultCreate = DefaultCreate;
            this._AltatecOpts.DefaultAttributes = DefaultAttributes;
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public override void _DeserializeFixParents(IEmfXML parentObj) {
            base._DeserializeFixParents(parentObj);
            bool _result = (this.__Item == null);
            if ((_result == false)) {
                this.__Item._DeserializeFixParents(this);
            }
            _result = (this.__Header == null);
            if ((_result == false)) {
                this.__Header._DeserializeFixParents(this);
            }
            _result = (this._AltatecOpts.Filters.SetFilter == null);
            if ((_result == false)) {
                _result = !(this.DisplayOrderSpecified);
                if ((_result == false)) {
                    this.DisplayOrder = this.__DisplayOrder;
                }
                _result = !(this.ProblemSectionSpecified);
                if ((_result == false)) {
                    this.ProblemSection = this.__ProblemSection;
                }
            }
        }
        
        public bool Item_IsDefined {
            get {
                bool _result = !((this.__Item == null));
                if ((_result == false)) {
                    return false;
                } else {
                    _result = (this.__Item == null);
                    if ((_result == false)) {
                        return this.__Item._IsDefined();
                    } else {
                        return true;
                    }
                }
            }
        }
        
        public bool Header_IsDefined {
            get {
                bool _result = !((this.__Header == null));
                if ((_result == false)) {
                    return false;
                } else {
                    _result = (this.__Header == null);
                    if ((_result == false)) {
                        return this.__Header._IsDefined();
                    } else {
                        return true;
                    }
                }
            }
        }
        
        public bool _ChoiceDoesElementExists (string elementName) {
            bool _result = !((elementName == "Medication"));
            if ((_result == false)) {
                return true;
            } else {
                _result = !((elementName == "Event"));
                if ((_result == false)) {
                    return true;
                } else {
                    _result = !((elementName == "Attachment"));
                    if ((_result == false)) {
                        return true;
                    } else {
                        _result = !((elementName == "TestRequest"));
                        if ((_result == false)) {
                            return true;
                        } else {
                            _result = !((elementName == "Allergy"));
                            if ((_result == false)) {
                                return true;
                            } else {
                                _result = !((elementName == "Referral"));
                                if ((_result == false)) {
                                    return true;
                                } else {
                                    _result = !((elementName == "Investigation"));
                                    if ((_result == false)) {
                                        return true;
                                    } else {
                                        _result = !((elementName == "Diary"));
                                        if ((_result == false)) {
                                            return true;
                                        } else {
                                            return false;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
        
        public object _ComplexChild (string elementName) {
            bool _result = !((elementName == "Medication"));
            if ((_result == false)) {
                return this.Item_Create_Medication();
            } else {
                _result = !((elementName == "Event"));
                if ((_result == false)) {
                    return this.Item_Create_Event();
                } else {
                    _result = !((elementName == "Attachment"));
                    if ((_result == false)) {
                        return this.Item_Create_Attachment();
                    } else {
                        _result = !((elementName == "TestRequest"));
                        if ((_result == false)) {
                            return this.Item_Create_TestRequest();
                        } else {
                            _result = !((elementName == "Allergy"));
                            if ((_result == false)) {
                                return this.Item_Create_Allergy();
                            } else {
                                _result = !((elementName == "Referral"));
                                if ((_result == false)) {
                                    return this.Item_Create_Referral();
                                } else {
                                    _result = !((elementName == "Investigation"));
                                    if ((_result == false)) {
                                        return this.Item_Create_Investigation();
                                    } else {
                                        _result = !((elementName == "Diary"));
                                        if ((_result == false)) {
                                            return this.Item_Create_Diary();
                                        } else {
                                            return null;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
        
        public void _SetSimpleChild (string elementName, string elementValue) {
        }
    }
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord", IsNullable=true)]
    public class MixtureItemListType : EmfXmlBaseType {
        
        private MixtureItemTypeCollection __MixtureItem;
        
        [System.Xml.Serialization.XmlElementAttribute("MixtureItem", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public MixtureItemType[] _MixtureItem {
            get {
                return MixtureItemTypeCollection.ToArray(this.__MixtureItem);
            }
            set {
                this.__MixtureItem = MixtureItemTypeCollection.FromArray(value);
                if ((this.__MixtureItem != null)) {
                    this.__MixtureItem._DeserializeFixParents(this);
                }
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public MixtureItemTypeCollection MixtureItem {
            get {
                if ((this.__MixtureItem == null)) {
                    this.__MixtureItem = new MixtureItemTypeCollection(this);
                }
                return this.__MixtureItem;
            }
            set {
                this.__MixtureItem = value;
                if ((this.__MixtureItem != null)) {
                    this.__MixtureItem._DeserializeFixParents(this);
                }
            }
        }
        
        public virtual string Xml {
            get {
                return EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }
        
        public static MixtureItemListType FromXml(string Xml) {
            MixtureItemListType result = ((MixtureItemListType)(EmfXMLSerializer.FromXml(Xml, typeof(MixtureItemListType))));
            result._DeserializeFixParents(null);
            return result;
        }
        
        public static MixtureItemListType FromXml(string Xml, EmfXmlOptions xmlOptions) {
            MixtureItemListType result = ((MixtureItemListType)(EmfXMLSerializer.FromXml(Xml, typeof(MixtureItemListType))));
            result._AltatecOpts = xmlOptions;
            result._DeserializeFixParents(null);
            return result;
        }
        
        public static MixtureItemListType FromLegacyXml(string Xml, EmfXmlOptions xmlOptions) {
            MixtureItemListType result = new MixtureItemListType(xmlOptions);
            EmfXMLSerializer.FromLegacyXml(Xml, result);
            return result;
        }
        
        public static MixtureItemListType FromLegacyXml(string Xml) {
            MixtureItemListType result = new MixtureItemListType(true, false);
            EmfXMLSerializer.FromLegacyXml(Xml, result);
            return result;
        }
        
        public override void InitAttrs() {
            base.InitAttrs();
        }
        
        public override void ClearAttributes() {
            base.ClearAttributes();
        }
        
        public MixtureItemListType(IEmfXML parentObj) : 
                base(parentObj) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public MixtureItemListType(EmfXmlOptions opts) : 
                base(opts) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public MixtureItemListType() : 
                base(null) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public MixtureItemListType(bool DefaultCreate, bool DefaultAttributes) : 
                base(null) {
            this._AltatecOpts.DefaultCreate = DefaultCreate;
            this._AltatecOpts.DefaultAttributes = DefaultAttributes;
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public override void _DeserializeFixParents(IEmfXML parentObj) {
            base._DeserializeFixParents(parentObj);
            bool _result = (this.__MixtureItem == null);
            if ((_result == false)) {
                this.__MixtureItem._DeserializeFixParents(this);
            }
        }
        
        public bool MixtureItem_IsDefined {
            get {
                bool _result = !((this.__MixtureItem == null));
                if ((_result == false)) {
                    return false;
                } else {
                    _result = (this.__MixtureItem == null);
                    if ((_result == false)) {
                        return this.__MixtureItem._IsDefined();
                    } else {
                        return true;
                    }
                }
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
    public class RegistrationHistoryType : EmfXmlBaseType {
        
        private string __DateRegistered;
        
        private string __DateDeregistered;
        
        private IntegerCodeType __PatientType;
        
        public string DateRegistered {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__DateRegistered;
                } else {
                    return ((string)(((string)(this._AltatecOpts.Filters.GetFilter(this, "DateRegistered", this.__DateRegistered))) ));
                }
            }
            set {
                object result_filtered = this.SetFilter(value, "DateRegistered");
                if ((result_filtered != null)) {
                    this.__DateRegistered = ((string)(((string)(result_filtered)) ));
                }
            }
        }
        
        public string DateDeregistered {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__DateDeregistered;
                } else {
                    return ((string)(((string)(this._AltatecOpts.Filters.GetFilter(this, "DateDeregistered", this.__DateDeregistered))) ));
                }
            }
            set {
                object result_filtered = this.SetFilter(value, "DateDeregistered");
                if ((result_filtered != null)) {
                    this.__DateDeregistered = ((string)(((string)(result_filtered)) ));
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("PatientType", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public IntegerCodeType PatientType {
            get {
                bool _t_result = !(this._AltatecOpts.DefaultCreate);
                if ((_t_result == false)) {
                    _t_result = !((this.__PatientType == null));
                    if ((_t_result == false)) {
                        this.__PatientType = new IntegerCodeType(this);
                    }
                }
                return this.__PatientType;
            }
            set {
                this.__PatientType = value;
                if ((this.__PatientType != null)) {
                    this.__PatientType._DeserializeFixParents(this);
                }
            }
        }
        
        public virtual string Xml {
            get {
                return EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }
        
        public static RegistrationHistoryType FromXml(string Xml) {
            RegistrationHistoryType result = ((RegistrationHistoryType)(EmfXMLSerializer.FromXml(Xml, typeof(RegistrationHistoryType))));
            result._DeserializeFixParents(null);
            return result;
        }
        
        public static RegistrationHistoryType FromXml(string Xml, EmfXmlOptions xmlOptions) {
            RegistrationHistoryType result = ((RegistrationHistoryType)(EmfXMLSerializer.FromXml(Xml, typeof(RegistrationHistoryType))));
            result._AltatecOpts = xmlOptions;
            result._DeserializeFixParents(null);
            return result;
        }
        
        public static RegistrationHistoryType FromLegacyXml(string Xml, EmfXmlOptions xmlOptions) {
            RegistrationHistoryType result = new RegistrationHistoryType(xmlOptions);
            EmfXMLSerializer.FromLegacyXml(Xml, result);
            return result;
        }
        
        public static RegistrationHistoryType FromLegacyXml(string Xml) {
            RegistrationHistoryType result = new RegistrationHistoryType(true, false);
            EmfXMLSerializer.FromLegacyXml(Xml, result);
            return result;
        }
        
        public override void InitAttrs() {
            base.InitAttrs();
        }
        
        public override void ClearAttributes() {
            base.ClearAttributes();
        }
        
        public RegistrationHistoryType(IEmfXML parentObj) : 
                base(parentObj) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public RegistrationHistoryType(EmfXmlOptions opts) : 
                base(opts) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public RegistrationHistoryType() : 
                base(null) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public RegistrationHistoryType(bool DefaultCreate, bool DefaultAttributes) : 
                base(null) {
            this._AltatecOpts.DefaultCreate = DefaultCreate;
            this._AltatecOpts.DefaultAttributes = DefaultAttributes;
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public override void _DeserializeFixParents(IEmfXML parentObj) {
            base._DeserializeFixParents(parentObj);
            bool _result = (this.__PatientType == null);
            if ((_result == false)) {
                this.__PatientType._DeserializeFixParents(this);
            }
            _result = (this._AltatecOpts.Filters.SetFilter == null);
            if ((_result == false)) {
                this.DateRegistered = this.__DateRegistered;
                this.DateDeregistered = this.__DateDeregistered;
            }
        }
        
        public bool PatientType_IsDefined {
            get {
                bool _result = !((this.__PatientType == null));
                if ((_result == false)) {
                    return false;
                } else {
                    _result = (this.__PatientType == null);
                    if ((_result == false)) {
                        return this.__PatientType._IsDefined();
                    } else {
                        return true;
                    }
                }
            }
        }
        
        public bool DateRegistered_IsDefined {
            get {
                bool _result = !((this.__DateRegistered == null));
                if ((_result == false)) {
                    return false;
                } else {
                    return true;
                }
            }
        }
        
        public bool DateDeregistered_IsDefined {
            get {
                bool _result = !((this.__DateDeregistered == null));
                if ((_result == false)) {
                    return false;
                } else {
                    return true;
                }
            }
        }
    }
}
