#pragma warning disable 1591

namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35 {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.altatec.com/emisopen/MedicalRecord")]
    public class QualifierType : Altatec.MessageFramework.Xml.EmfXmlBaseType {
        private IntegerCodeType __QualifierItemID;

        private IntegerCodeType __Group;

        [System.Xml.Serialization.XmlElement("QualifierItemID", Form= System.Xml.Schema.XmlSchemaForm.Qualified)]
        public IntegerCodeType QualifierItemID {
            get {
                if ((_AltatecOpts.DefaultCreate == true)) {
                    if ((__QualifierItemID == null)) {
                        __QualifierItemID = new IntegerCodeType(this);
                    }
                }
                return __QualifierItemID;
            }
            set {
                __QualifierItemID = value;
                if ((__QualifierItemID != null)) {
                    __QualifierItemID._DeserializeFixParents(this);
                }
            }
        }

        [System.Xml.Serialization.XmlElement("Group", Form= System.Xml.Schema.XmlSchemaForm.Qualified)]
        public IntegerCodeType Group {
            get {
                if ((_AltatecOpts.DefaultCreate == true)) {
                    if ((__Group == null)) {
                        __Group = new IntegerCodeType(this);
                    }
                }
                return __Group;
            }
            set {
                __Group = value;
                if ((__Group != null)) {
                    __Group._DeserializeFixParents(this);
                }
            }
        }

        public virtual string Xml {
            get {
                return Altatec.MessageFramework.Xml.EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }

        public static QualifierType FromXml(string Xml) {
            QualifierType rtn;
            rtn = (QualifierType)Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(QualifierType));
            rtn._DeserializeFixParents(null);
            return rtn;
        }
        public static QualifierType FromXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            QualifierType rtn;
            rtn = (QualifierType)Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(QualifierType));
            rtn._AltatecOpts = xmlOptions;
            rtn._DeserializeFixParents(null);
            return rtn;
        }
        

        public static QualifierType FromLegacyXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            QualifierType rtn = new QualifierType(xmlOptions);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, rtn);
            return rtn;
        }
        public static QualifierType FromLegacyXml(string Xml) {
            QualifierType rtn = new QualifierType(true, false);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, rtn);
            return rtn;
        }

		public override void InitAttrs() {
			base.InitAttrs();
		}
		public override void ClearAttributes() {
            base.ClearAttributes();
        }

        
        public QualifierType(Altatec.MessageFramework.Xml.IEmfXML parentObj) : 
                base(parentObj) {
            ClearAttributes();
            InitAttrs();
        }
        
        public QualifierType(Altatec.MessageFramework.Xml.EmfXmlOptions opts) : 
                base(opts) {
            ClearAttributes();
            InitAttrs();
        }

        public QualifierType() : 
                base(null) {
            ClearAttributes();
            InitAttrs();
        }

		public QualifierType(bool DefaultCreate, bool DefaultAttributes) :
				base(null) {
			this._AltatecOpts.DefaultCreate = DefaultCreate;
			this._AltatecOpts.DefaultAttributes = DefaultAttributes;
			ClearAttributes();
			InitAttrs();
		}
		public bool Group_IsDefined {
            get {
                if ((__Group == null)) {
                    return false;
                }
                else {
                    if ((__Group != null) && ((Altatec.MessageFramework.Xml.IEmfXML)__Group)._IsDefined()) {
                        return true;
                    }
                    return false;
                }
            }
        }

        public bool QualifierItemID_IsDefined {
            get {
                if ((__QualifierItemID == null)) {
                    return false;
                }
                else {
                    if ((__QualifierItemID != null) && ((Altatec.MessageFramework.Xml.IEmfXML)__QualifierItemID)._IsDefined()) {
                        return true;
                    }
                    return false;
                }
            }
        }

		public override void _DeserializeFixParents(Altatec.MessageFramework.Xml.IEmfXML parentObj) {
			base._DeserializeFixParents(parentObj);
			if ((__Group != null)) {
				__Group._DeserializeFixParents(this);
			}
			if ((__QualifierItemID != null)) {
				__QualifierItemID._DeserializeFixParents(this);
			}
		}
	}
}
