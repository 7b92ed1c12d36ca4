using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.CodeDom.Compiler;
using System.Security.Permissions;
using Altatec.MessageFramework.Xml;

namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38 {
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord", IsNullable=true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class PolicyListType : EmfXmlBaseType {
        
        private PolicyListTypePolicyTypeCollection __PolicyType;
        
        [System.Xml.Serialization.XmlElementAttribute("PolicyType", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public PolicyListTypePolicyType[] _PolicyType {
            get {
                return PolicyListTypePolicyTypeCollection.ToArray(__PolicyType);
            }
            set {
                __PolicyType = PolicyListTypePolicyTypeCollection.FromArray(value);

                if(__PolicyType != null) {
                    __PolicyType._DeserializeFixParents(this);
                }

            }
        }
        
        [System.Xml.Serialization.XmlIgnore]
          public PolicyListTypePolicyTypeCollection PolicyType {
            get {
              if(__PolicyType == null) {
                 __PolicyType = new PolicyListTypePolicyTypeCollection(this);
              }
              return __PolicyType;
            }
            set {
                __PolicyType = value;
                if(__PolicyType != null) {
                    __PolicyType._DeserializeFixParents(this);
                }
            }
        }

      public virtual string Xml {
        get {
          return EmfXMLSerializer.ToXml(this, this.GetType());
        }
      }

      public static PolicyListType FromXml(string Xml) {
        PolicyListType myObj = (PolicyListType) EmfXMLSerializer.FromXml(Xml, typeof(PolicyListType));
        myObj._DeserializeFixParents(null);
        return myObj;
      }

      public static PolicyListType FromXml(string Xml, EmfXmlOptions xmlOptions) {
        PolicyListType myObj = (PolicyListType) EmfXMLSerializer.FromXml(Xml, typeof(PolicyListType));
        myObj._AltatecOpts = xmlOptions;
        myObj._DeserializeFixParents(null);
        return myObj;
      }

      public static PolicyListType FromLegacyXml(string Xml, EmfXmlOptions xmlOptions) {
        PolicyListType myObj = new PolicyListType(xmlOptions);
        EmfXMLSerializer.FromLegacyXml(Xml, myObj);
        return myObj;
      }
      public static PolicyListType FromLegacyXml(string Xml) {
        PolicyListType myObj = new PolicyListType(true, false);
        EmfXMLSerializer.FromLegacyXml(Xml, myObj);
        return myObj;
      }


      public override void InitAttrs() {
		  base.InitAttrs();
      }

      public override void ClearAttributes() {
        base.ClearAttributes();
      }

        public PolicyListType(IEmfXML parentObj) : base(parentObj) {
           ClearAttributes();
           InitAttrs();
		}

        public PolicyListType(EmfXmlOptions opts) : base(opts) {
           ClearAttributes();
           InitAttrs();
		}

        public PolicyListType() : base(null) {
           ClearAttributes();
           InitAttrs();
        }

        public PolicyListType(bool DefaultCreate, bool DefaultAttributes)
          : base(null) {
           _AltatecOpts.DefaultCreate = DefaultCreate;
           _AltatecOpts.DefaultAttributes = DefaultAttributes;
           ClearAttributes();
           InitAttrs();
        }

      public override void _DeserializeFixParents(IEmfXML parentObj) {
          base._DeserializeFixParents(parentObj);
          if(__PolicyType != null) {
             __PolicyType._DeserializeFixParents(this);
          }
      }

              public bool PolicyType_IsDefined {

                      get {
                         if(__PolicyType == null) return false;
                         else if(__PolicyType != null) return __PolicyType._IsDefined();
                         else return true;
                      }

              }
    }
}
