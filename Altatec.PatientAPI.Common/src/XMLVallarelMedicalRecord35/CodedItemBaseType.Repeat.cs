namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35 {

    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TestRequestType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DiaryType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ReferralType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AttachmentType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AlertType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AllergyType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(EventType))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.medrecord.example/open/MedicalRecord")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.medrecord.example/open/MedicalRecord", IsNullable=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class CodedItemBaseType : ItemBaseType {
        private StringCodeType __Code;

        private StringCodeType __TermID;

        private QualifierTypeCollection __QualifierList;

        private ProblemType __Problem;

        private LinkTypeCollection __ProblemLinkList;

        private LinkTypeCollection __ReferralLinkList;

        [System.Xml.Serialization.XmlElementAttribute("Code", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public StringCodeType Code {
            get {
                if ((this._AltatecOpts.DefaultCreate == true)) {
                    if ((this.__Code == null)) {
                        this.__Code = new StringCodeType(this);
                    }
                }

                return this.__Code;
            }
            set {
                this.__Code = value;
                if ((this.__Code != null)) {
                    this.__Code._DeserializeFixParents(this);
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("TermID", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public StringCodeType TermID {
            get {
                if ((this._AltatecOpts.DefaultCreate == true)) {
                    if ((this.__TermID == null)) {
                        this.__TermID = new StringCodeType(this);
                    }
                }

                return this.__TermID;
            }
            set {
                this.__TermID = value;
                if ((this.__TermID != null)) {
                    this.__TermID._DeserializeFixParents(this);
                }
            }
        }

        [System.Xml.Serialization.XmlArrayAttribute("QualifierList")]
        [System.Xml.Serialization.XmlArrayItemAttribute("Qualifier", IsNullable=false)]
        public QualifierType[] _QualifierList {
            get {
                return QualifierTypeCollection.ToArray(this.__QualifierList);
            }
            set {
                this.__QualifierList = QualifierTypeCollection.FromArray(value);
                if ((this.__QualifierList != null)) {
                    this.__QualifierList._DeserializeFixParents(this);
                }
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public QualifierTypeCollection QualifierList {
            get {
                if ((this.__QualifierList == null)) {
                    this.__QualifierList = new QualifierTypeCollection(this);
                }
                return this.__QualifierList;
            }
            set {
                this.__QualifierList = value;
                if ((this.__QualifierList != null)) {
                    this.__QualifierList._DeserializeFixParents(this);
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("Problem", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public ProblemType Problem {
            get {
                if ((this._AltatecOpts.DefaultCreate == true)) {
                    if ((this.__Problem == null)) {
                        this.__Problem = new ProblemType(this);
                    }
                }

                return this.__Problem;
            }
            set {
                this.__Problem = value;
                if ((this.__Problem != null)) {
                    this.__Problem._DeserializeFixParents(this);
                }
            }
        }

        [System.Xml.Serialization.XmlArrayAttribute("ProblemLinkList")]
        [System.Xml.Serialization.XmlArrayItemAttribute("Link", IsNullable=false)]
        public LinkType[] _ProblemLinkList {
            get {
                return LinkTypeCollection.ToArray(this.__ProblemLinkList);
            }
            set {
                this.__ProblemLinkList = LinkTypeCollection.FromArray(value);
                if ((this.__ProblemLinkList != null)) {
                    this.__ProblemLinkList._DeserializeFixParents(this);
                }
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public LinkTypeCollection ProblemLinkList {
            get {
                if ((this.__ProblemLinkList == null)) {
                    this.__ProblemLinkList = new LinkTypeCollection(this);
                }
                return this.__ProblemLinkList;
            }
            set {
                this.__ProblemLinkList = value;
                if ((this.__ProblemLinkList != null)) {
                    this.__ProblemLinkList._DeserializeFixParents(this);
                }
            }
        }

        [System.Xml.Serialization.XmlArrayAttribute("ReferralLinkList")]
        [System.Xml.Serialization.XmlArrayItemAttribute("Link", IsNullable=false)]
        public LinkType[] _ReferralLinkList {
            get {
                return LinkTypeCollection.ToArray(this.__ReferralLinkList);
            }
            set {
                this.__ReferralLinkList = LinkTypeCollection.FromArray(value);
                if ((this.__ReferralLinkList != null)) {
                    this.__ReferralLinkList._DeserializeFixParents(this);
                }
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public LinkTypeCollection ReferralLinkList {
            get {
                if ((this.__ReferralLinkList == null)) {
                    this.__ReferralLinkList = new LinkTypeCollection(this);
                }
                return this.__ReferralLinkList;
            }
            set {
                this.__ReferralLinkList = value;
                if ((this.__ReferralLinkList != null)) {
                    this.__ReferralLinkList._DeserializeFixParents(this);
                }
            }
        }

        public override string Xml {
            get {
                return Altatec.MessageFramework.Xml.EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }

        public static CodedItemBaseType FromXml(string Xml) {
            object @as = Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(CodedItemBaseType));
            ((CodedItemBaseType)(@as))._DeserializeFixParents(null);
            return ((CodedItemBaseType)(@as));
        }
        public static CodedItemBaseType FromXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            object @as = Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(CodedItemBaseType));
            ((CodedItemBaseType)(@as))._AltatecOpts = xmlOptions;
            ((CodedItemBaseType)(@as))._DeserializeFixParents(null);
            return ((CodedItemBaseType)(@as));
        }
        public static CodedItemBaseType FromLegacyXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            CodedItemBaseType @as = new CodedItemBaseType(xmlOptions);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, @as);
            return @as;
        }
        public static CodedItemBaseType FromLegacyXml(string Xml) {
            CodedItemBaseType @as = new CodedItemBaseType(true, false);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, @as);
            return @as;
        }
        
        public override void InitAttrs() {
            base.InitAttrs();
        }
        public override void ClearAttributes() {
            base.ClearAttributes();
        }

        public CodedItemBaseType(Altatec.MessageFramework.Xml.IEmfXML parentObj) : 
                base(parentObj) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        public CodedItemBaseType(Altatec.MessageFramework.Xml.EmfXmlOptions opts) : 
                base(opts) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        public CodedItemBaseType() : 
                base(((Altatec.MessageFramework.Xml.IEmfXML)(null))) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        public CodedItemBaseType(bool DefaultCreate, bool DefaultAttributes) : 
                base(((Altatec.MessageFramework.Xml.IEmfXML)(null))) {
            this._AltatecOpts.DefaultCreate = DefaultCreate;
            this._AltatecOpts.DefaultAttributes = DefaultAttributes;
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public override void _DeserializeFixParents(Altatec.MessageFramework.Xml.IEmfXML parentObj) {
            base._DeserializeFixParents(parentObj);
            if ((this.__Code != null)) {
                this.__Code._DeserializeFixParents(this);
            }
            if ((this.__ReferralLinkList != null)) {
                this.__ReferralLinkList._DeserializeFixParents(this);
            }
            if ((this.__ProblemLinkList != null)) {
                this.__ProblemLinkList._DeserializeFixParents(this);
            }
            if ((this.__QualifierList != null)) {
                this.__QualifierList._DeserializeFixParents(this);
            }
            if ((this.__Problem != null)) {
                this.__Problem._DeserializeFixParents(this);
            }
            if ((this.__TermID != null)) {
                this.__TermID._DeserializeFixParents(this);
            }
        }
        public bool QualifierList_IsDefined {
            get {
                if ((this.__QualifierList == null)) return false;
                else if ((this.__QualifierList != null)) return this.__QualifierList._IsDefined();
                else return true;
            }
        }

        public bool ReferralLinkList_IsDefined {
            get {
                if ((this.__ReferralLinkList == null)) return false;
                else if ((this.__ReferralLinkList != null)) return this.__ReferralLinkList._IsDefined();
                else return true;
            }
        }

        public bool TermID_IsDefined {
            get {
                if ((this.__TermID == null)) return false;
                else if ((this.__TermID != null)) return this.__TermID._IsDefined();
                else return true;
            }
        }

        public bool ProblemLinkList_IsDefined {
            get {
                if ((this.__ProblemLinkList == null)) return false;
                else if ((this.__ProblemLinkList != null)) return this.__ProblemLinkList._IsDefined();
                else return true;
            }
        }

        public bool Problem_IsDefined {
            get {
                if ((this.__Problem == null)) return false;
                else if ((this.__Problem != null)) return this.__Problem._IsDefined();
                else return true;
            }
        }

        public bool Code_IsDefined {
            get {
                if ((this.__Code == null)) return false;
                else if ((this.__Code != null)) return this.__Code._IsDefined();
                else return true;
            }
        }
    }
}
