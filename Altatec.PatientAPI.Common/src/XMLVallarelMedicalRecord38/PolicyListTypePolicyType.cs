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
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class PolicyListTypePolicyType : EmfXmlBaseType {
        
        private string __DBID;
        
        private string __RefId;
        
        private string __GUID;
        
        private string __Term;
        
        private string __FileStatus;
        
        private PersonTypeCollection __UserList;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string DBID {
            get {
                if(_AltatecOpts.Filters.GetFilter == null) {
                  return __DBID;
                } else {
                  return (string)_AltatecOpts.Filters.GetFilter(this, "DBID", __DBID);
                }
            }
            set {
                object filterSetValue = base.SetFilter(value, "DBID");
                if (filterSetValue != null) {
                  __DBID = (string)filterSetValue;
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string RefId {
            get {
                if(_AltatecOpts.Filters.GetFilter == null) {
                  return __RefId;
                } else {
                  return (string)_AltatecOpts.Filters.GetFilter(this, "RefId", __RefId);
                }
            }
            set {
                object filterSetValue = base.SetFilter(value, "RefId");
                if (filterSetValue != null) {
                  __RefId = (string)filterSetValue;
                }
            }
        }
        
        public string GUID {
            get {
                if(_AltatecOpts.Filters.GetFilter == null) {
                  return __GUID;
                } else {
                  return (string)_AltatecOpts.Filters.GetFilter(this, "GUID", __GUID);
                }
            }
            set {
                object filterSetValue = base.SetFilter(value, "GUID");
                if (filterSetValue != null) {
                  __GUID = (string)filterSetValue;
                }
            }
        }
        
        public string Term {
            get {
                if(_AltatecOpts.Filters.GetFilter == null) {
                  return __Term;
                } else {
                  return (string)_AltatecOpts.Filters.GetFilter(this, "Term", __Term);
                }
            }
            set {
                object filterSetValue = base.SetFilter(value, "Term");
                if (filterSetValue != null) {
                  __Term = (string)filterSetValue;
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string FileStatus {
            get {
                if(_AltatecOpts.Filters.GetFilter == null) {
                  return __FileStatus;
                } else {
                  return (string)_AltatecOpts.Filters.GetFilter(this, "FileStatus", __FileStatus);
                }
            }
            set {
                object filterSetValue = base.SetFilter(value, "FileStatus");
                if (filterSetValue != null) {
                  __FileStatus = (string)filterSetValue;
                }
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute("UserList")]
        [System.Xml.Serialization.XmlArrayItemAttribute("PolicyUser", IsNullable=false)]
        public PersonType[] _UserList {
            get {
                return PersonTypeCollection.ToArray(__UserList);
            }
            set {
                __UserList = PersonTypeCollection.FromArray(value);

                if(__UserList != null) {
                    __UserList._DeserializeFixParents(this);
                }

            }
        }
        
        [System.Xml.Serialization.XmlIgnore]
          public PersonTypeCollection UserList {
            get {
              if(__UserList == null) {
                 __UserList = new PersonTypeCollection(this);
              }
              return __UserList;
            }
            set {
                __UserList = value;
                if(__UserList != null) {
                    __UserList._DeserializeFixParents(this);
                }
            }
        }

      public virtual string Xml {
        get {
          return EmfXMLSerializer.ToXml(this, this.GetType());
        }
      }

      public static PolicyListTypePolicyType FromXml(string Xml) {
        PolicyListTypePolicyType myObj = (PolicyListTypePolicyType) EmfXMLSerializer.FromXml(Xml, typeof(PolicyListTypePolicyType));
        myObj._DeserializeFixParents(null);
        return myObj;
      }

      public static PolicyListTypePolicyType FromXml(string Xml, EmfXmlOptions xmlOptions) {
        PolicyListTypePolicyType myObj = (PolicyListTypePolicyType) EmfXMLSerializer.FromXml(Xml, typeof(PolicyListTypePolicyType));
        myObj._AltatecOpts = xmlOptions;
        myObj._DeserializeFixParents(null);
        return myObj;
      }

      public static PolicyListTypePolicyType FromLegacyXml(string Xml, EmfXmlOptions xmlOptions) {
        PolicyListTypePolicyType myObj = new PolicyListTypePolicyType(xmlOptions);
        EmfXMLSerializer.FromLegacyXml(Xml, myObj);
        return myObj;
      }
      public static PolicyListTypePolicyType FromLegacyXml(string Xml) {
        PolicyListTypePolicyType myObj = new PolicyListTypePolicyType(true, false);
        EmfXMLSerializer.FromLegacyXml(Xml, myObj);
        return myObj;
      }


      public override void InitAttrs() {
		  base.InitAttrs();
      }

      public override void ClearAttributes() {
        base.ClearAttributes();
      }

        public PolicyListTypePolicyType(IEmfXML parentObj) : base(parentObj) {
           ClearAttributes();
           InitAttrs();
		}

        public PolicyListTypePolicyType(EmfXmlOptions opts) : base(opts) {
           ClearAttributes();
           InitAttrs();
		}

        public PolicyListTypePolicyType() : base(null) {
           ClearAttributes();
           InitAttrs();
        }

        public PolicyListTypePolicyType(bool DefaultCreate, bool DefaultAttributes)
          : base(null) {
           _AltatecOpts.DefaultCreate = DefaultCreate;
           _AltatecOpts.DefaultAttributes = DefaultAttributes;
           ClearAttributes();
           InitAttrs();
        }

      public override void _DeserializeFixParents(IEmfXML parentObj) {
          base._DeserializeFixParents(parentObj);
          if(__UserList != null) {
             __UserList._DeserializeFixParents(this);
          }
          if(_AltatecOpts.Filters.SetFilter != null) {
             this.Term = __Term;
             this.FileStatus = __FileStatus;
             this.RefId = __RefId;
             this.GUID = __GUID;
             this.DBID = __DBID;
          }
      }

              public bool FileStatus_IsDefined {
                      get {
                         return __FileStatus != null;
                      }
              }

              public bool Term_IsDefined {
                      get {
                         return __Term != null;
                      }
              }

              public bool DBID_IsDefined {
                      get {
                         return __DBID != null;
                      }
              }

              public bool UserList_IsDefined {

                      get {
                         if(__UserList == null) return false;
                         else if(__UserList != null) return __UserList._IsDefined();
                         else return true;
                      }

              }

              public bool RefId_IsDefined {
                      get {
                         return __RefId != null;
                      }
              }

              public bool GUID_IsDefined {
                      get {
                         return __GUID != null;
                      }
              }
    }
}
