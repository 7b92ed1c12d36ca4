#pragma warning disable 1591
namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35 {
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AttachmentType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TestRequestType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DiaryType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AllergyType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(EventType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AlertType))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.altatec.com/emisopen/MedicalRecord")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://www.altatec.com/emisopen/MedicalRecord", IsNullable = true)]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ReferralType))]
    public class CodedItemBaseType : ItemBaseType {
        private StringCodeType __Code;

        private StringCodeType __TermID;

        private QualifierTypeCollection __QualifierList;

        private ProblemType __Problem;

        private LinkTypeCollection __ProblemLinkList;

        private LinkTypeCollection __ReferralLinkList;

        [System.Xml.Serialization.XmlElement("Code", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public StringCodeType Code {
            get {
                if ((_AltatecOpts.DefaultCreate == true)) {
                    if ((__Code == null)) {
                        __Code = new StringCodeType(this);
                    }
                }
                return __Code;
            }
            set {
                __Code = value;
                if ((__Code != null)) {
                    __Code._DeserializeFixParents(this);
                }
            }
        }

        [System.Xml.Serialization.XmlElement("TermID", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public StringCodeType TermID {
            get {
                if ((_AltatecOpts.DefaultCreate == true)) {
                    if ((__TermID == null)) {
                        __TermID = new StringCodeType(this);
                    }
                }
                return __TermID;
            }
            set {
                __TermID = value;
                if ((__TermID != null)) {
                    __TermID._DeserializeFixParents(this);
                }
            }
        }

        [System.Xml.Serialization.XmlArrayItemAttribute("Qualifier", IsNullable=false)]
        [System.Xml.Serialization.XmlArrayAttribute("QualifierList")]
        public QualifierType[] _QualifierList {
            get {
                return QualifierTypeCollection.ToArray(__QualifierList);
            }
            set {
                __QualifierList = QualifierTypeCollection.FromArray(value);
                if ((__QualifierList != null)) {
                    __QualifierList._DeserializeFixParents(this);
                }
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public QualifierTypeCollection QualifierList {
            get {
                if ((__QualifierList == null)) {
                    __QualifierList = new QualifierTypeCollection(this);
                }
                return __QualifierList;
            }
            set {
                __QualifierList = value;
                if ((__QualifierList != null)) {
                    __QualifierList._DeserializeFixParents(this);
                }
            }
        }

        [System.Xml.Serialization.XmlElement("Problem", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public ProblemType Problem {
            get {
                if ((_AltatecOpts.DefaultCreate == true)) {
                    if ((__Problem == null)) {
                        __Problem = new ProblemType(this);
                    }
                }
                return __Problem;
            }
            set {
                __Problem = value;
                if ((__Problem != null)) {
                    __Problem._DeserializeFixParents(this);
                }
            }
        }

        [System.Xml.Serialization.XmlArrayItemAttribute("Link", IsNullable=false)]
        [System.Xml.Serialization.XmlArrayAttribute("ProblemLinkList")]
        public LinkType[] _ProblemLinkList {
            get {
                return LinkTypeCollection.ToArray(__ProblemLinkList);
            }
            set {
                __ProblemLinkList = LinkTypeCollection.FromArray(value);
                if ((__ProblemLinkList != null)) {
                    __ProblemLinkList._DeserializeFixParents(this);
                }
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public LinkTypeCollection ProblemLinkList {
            get {
                if ((__ProblemLinkList == null)) {
                    __ProblemLinkList = new LinkTypeCollection(this);
                }
                return __ProblemLinkList;
            }
            set {
                __ProblemLinkList = value;
                if ((__ProblemLinkList != null)) {
                    __ProblemLinkList._DeserializeFixParents(this);
                }
            }
        }

        [System.Xml.Serialization.XmlArrayItemAttribute("Link", IsNullable=false)]
        [System.Xml.Serialization.XmlArrayAttribute("ReferralLinkList")]
        public LinkType[] _ReferralLinkList {
            get {
                return LinkTypeCollection.ToArray(__ReferralLinkList);
            }
            set {
                __ReferralLinkList = LinkTypeCollection.FromArray(value);
                if ((__ReferralLinkList != null)) {
                    __ReferralLinkList._DeserializeFixParents(this);
                }
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public LinkTypeCollection ReferralLinkList {
            get {
                if ((__ReferralLinkList == null)) {
                    __ReferralLinkList = new LinkTypeCollection(this);
                }
                return __ReferralLinkList;
            }
            set {
                __ReferralLinkList = value;
                if ((__ReferralLinkList != null)) {
                    __ReferralLinkList._DeserializeFixParents(this);
                }
            }
        }

        public override string Xml {
            get {
                return Altatec.MessageFramework.Xml.EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }

        public static CodedItemBaseType FromXml(string Xml) {
            CodedItemBaseType rtn;
            rtn = (CodedItemBaseType)Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(CodedItemBaseType));
            rtn._DeserializeFixParents(null);
            return rtn;
        }
        public static CodedItemBaseType FromXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            CodedItemBaseType rtn;
            rtn = (CodedItemBaseType)Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(CodedItemBaseType));
            rtn._AltatecOpts = xmlOptions;
            rtn._DeserializeFixParents(null);
            return rtn;
        }
       
       public static CodedItemBaseType FromLegacyXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            CodedItemBaseType rtn = new CodedItemBaseType(xmlOptions);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, rtn);
            return rtn;
        }
        public static CodedItemBaseType FromLegacyXml(string Xml) {
            CodedItemBaseType rtn = new CodedItemBaseType(true, false);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, rtn);
            return rtn;
        }
		public override void InitAttrs() {
			base.InitAttrs();
		}
		public override void ClearAttributes() {
            base.ClearAttributes();
        }

        
        public CodedItemBaseType(Altatec.MessageFramework.Xml.IEmfXML parentObj) : 
                base(parentObj) {
            ClearAttributes();
            InitAttrs();
        }
        
        public CodedItemBaseType(Altatec.MessageFramework.Xml.EmfXmlOptions opts) : 
                base(opts) {
            ClearAttributes();
            InitAttrs();
        }

        public CodedItemBaseType() : 
                base((Altatec.MessageFramework.Xml.IEmfXML)null) {
            ClearAttributes();
            InitAttrs();
        }

		public CodedItemBaseType(bool DefaultCreate, bool DefaultAttributes) :
				base((Altatec.MessageFramework.Xml.IEmfXML)null) {
			this._AltatecOpts.DefaultCreate = DefaultCreate;
			this._AltatecOpts.DefaultAttributes = DefaultAttributes;
			ClearAttributes();
			InitAttrs();
		}
		public bool QualifierList_IsDefined {
            get {
                if ((__QualifierList == null)) {
                    return false;
                }
                else {
                    if ((__QualifierList != null) && ((Altatec.MessageFramework.Xml.IEmfXML)__QualifierList)._IsDefined()) {
                        return true;
                    }
                    return true;
                }
            }
        }

        public bool ReferralLinkList_IsDefined {
            get {
                if ((__ReferralLinkList == null)) {
                    return false;
                }
                else {
                    if ((__ReferralLinkList != null) && ((Altatec.MessageFramework.Xml.IEmfXML)__ReferralLinkList)._IsDefined())
                    {
                        return true;
                    }
                    return true;
                }
            }
        }

        public bool TermID_IsDefined {
            get {
                if ((__TermID == null)) {
                    return false;
                }
                else {
                    if ((__TermID != null) && ((Altatec.MessageFramework.Xml.IEmfXML)__TermID)._IsDefined()) {
                        return true;
                    }
                    return false;
                }
            }
        }

        public bool ProblemLinkList_IsDefined {
            get {
                if ((__ProblemLinkList == null)) {
                    return false;
                }
                else {
                    if ((__ProblemLinkList != null) && ((Altatec.MessageFramework.Xml.IEmfXML)__ProblemLinkList)._IsDefined()) {
                        return true;
                    }
                    return true;
                }
            }
        }

        public bool Problem_IsDefined {
            get {
                if ((__Problem == null)) {
                    return false;
                }
                else {
                    if ((__Problem != null) && ((Altatec.MessageFramework.Xml.IEmfXML)__Problem)._IsDefined()) {
                        return true;
                    }
                    return false;
                }
            }
        }

        public bool Code_IsDefined {
            get {
                if ((__Code == null)) {
                    return false;
                }
                else {
                    if ((__Code != null) && ((Altatec.MessageFramework.Xml.IEmfXML)__Code)._IsDefined()) {
                        return true;
                    }
                    return ((Altatec.MessageFramework.Xml.IEmfXML)__Code)._IsDefined();
                }
            }
        }

		public override void _DeserializeFixParents(Altatec.MessageFramework.Xml.IEmfXML parentObj) {
			base._DeserializeFixParents(parentObj);
			if ((__Code != null)) {
				__Code._DeserializeFixParents(this);
			}
			if ((__ReferralLinkList != null)) {
				__ReferralLinkList._DeserializeFixParents(this);
			}
			if ((__ProblemLinkList != null)) {
				__ProblemLinkList._DeserializeFixParents(this);
			}
			if ((__QualifierList != null)) {
				__QualifierList._DeserializeFixParents(this);
			}
			if ((__Problem != null)) {
				__Problem._DeserializeFixParents(this);
			}
			if ((__TermID != null)) {
				__TermID._DeserializeFixParents(this);
			}
		}
	}
}
