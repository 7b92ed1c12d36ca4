namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35 {
    using System.Xml.Serialization;
    using System.Xml.Schema;
    using System.ComponentModel;
    using Altatec.MessageFramework.Xml;
    using EmfXMLSerialize = Altatec.MessageFramework.Xml;



    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.example/open/MedicalRecord")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://schemas.example/open/MedicalRecord", IsNullable=true)]
    public class ReferralType : CodedItemBaseType {
        
        private IdentType __Consultant;
        
        private IdentType __Provider;
        
        private StringCodeType __Speciality;
        
        private ReferralTypeRequestType __RequestType;
        
        private bool __RequestTypeSpecified;
        
        private IdentType __Team;
        
        private string __ReferralReason;
        
        private ReferralTypeCommunity __Community;
        
        private bool __CommunitySpecified;
        
        private ReferralTypeUrgency __Urgency;
        
        private bool __UrgencySpecified;
        
        private ReferralTypeNHS __NHS;
        
        private bool __NHSSpecified;
        
        private ReferralTypeTransport __Transport;
        
        private bool __TransportSpecified;
        
        private string __ReferralRef;
        
        private IdentType __SourceType;

        [System.Xml.Serialization.XmlElementAttribute("Consultant", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public IdentType Consultant {
            get {
                if (_AltatecOpts.DefaultCreate) {
                    if (__Consultant == null) {
                        __Consultant = new IdentType(this);
                    }
                }
                return __Consultant;
            }
            set {
                __Consultant = value;
                if (__Consultant != null) {
                    __Consultant._DeserializeFixParents(this);
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("Provider", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public IdentType Provider {
            get {
                if (_AltatecOpts.DefaultCreate) {
                    if (__Provider == null) {
                        __Provider = new IdentType(this);
                    }
                }
                return __Provider;
            }
            set {
                __Provider = value;
                if (__Provider != null) {
                    __Provider._DeserializeFixParents(this);
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("Speciality", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public StringCodeType Speciality {
            get {
                if (_AltatecOpts.DefaultCreate) {
                    if (__Speciality == null) {
                        __Speciality = new StringCodeType(this);
                    }
                }
                return __Speciality;
            }
            set {
                __Speciality = value;
                if (__Speciality != null) {
                    __Speciality._DeserializeFixParents(this);
                }
            } 
        }

        public ReferralTypeRequestType RequestType {
            get {
                if (_AltatecOpts.Filters.GetFilter == null) {
                    return __RequestType;
                }
                else {
                    return (ReferralTypeRequestType)(_AltatecOpts.Filters.GetFilter(this, "RequestType", __RequestType));
                }
            }
            set {
                object filterValue = SetFilter(value, "RequestType");
                if (filterValue != null) {
                    __RequestType = (ReferralTypeRequestType)(filterValue);
                }
                RequestTypeSpecified = (filterValue != null);
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RequestTypeSpecified {
            get {
                return __RequestTypeSpecified;
            }
            set {
                __RequestTypeSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("Team", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public IdentType Team {
            get {
                if (_AltatecOpts.DefaultCreate) {
                    if (__Team == null) {
                        __Team = new IdentType(this);
                    }
                }
                return __Team;
            }
            set {
                __Team = value;
                if (__Team != null) {
                    __Team._DeserializeFixParents(this);
                }
            }
        }

        public string ReferralReason {
            get {
                if (_AltatecOpts.Filters.GetFilter == null) {
                    return __ReferralReason;
                }
                else {
                    return (string)(_AltatecOpts.Filters.GetFilter(this, "ReferralReason", __ReferralReason));
                }
            }
            set {
                object filterValue = SetFilter(value, "ReferralReason");
                if (filterValue != null) {
                    __ReferralReason = (string)(filterValue);
                }
            }
        }

        public ReferralTypeCommunity Community {
            get {
                if (_AltatecOpts.Filters.GetFilter == null) {
                    return __Community;
                }
                else {
                    return (ReferralTypeCommunity)(_AltatecOpts.Filters.GetFilter(this, "Community", __Community));
                }
            }
            set {
                object filterValue = SetFilter(value, "Community");
                if (filterValue != null) {
                    __Community = (ReferralTypeCommunity)(filterValue);
                }
                CommunitySpecified = (filterValue != null);
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CommunitySpecified {
            get {
                return __CommunitySpecified;
            }
            set {
                __CommunitySpecified = value;
            }
        }

        public ReferralTypeUrgency Urgency {
            get {
                if (_AltatecOpts.Filters.GetFilter == null) {
                    return __Urgency;
                }
                else {
                    return (ReferralTypeUrgency)(_AltatecOpts.Filters.GetFilter(this, "Urgency", __Urgency));
                }
            }
            set {
                object filterValue = SetFilter(value, "Urgency");
                if (filterValue != null) {
                    __Urgency = (ReferralTypeUrgency)(filterValue);
                }
                UrgencySpecified = (filterValue != null);
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UrgencySpecified {
            get {
                return __UrgencySpecified;
            }
            set {
                __UrgencySpecified = value;
            }
        }

        public ReferralTypeNHS NHS {
            get {
                if (_AltatecOpts.Filters.GetFilter == null) {
                    return __NHS;
                }
                else {
                    return (ReferralTypeNHS)(_AltatecOpts.Filters.GetFilter(this, "NHS", __NHS));
                }
            }
            set {
                object filterValue = SetFilter(value, "NHS");
                if (filterValue != null) {
                    __NHS = (ReferralTypeNHS)(filterValue);
                }
                NHSSpecified = (filterValue != null);
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool NHSSpecified {
            get {
                return __NHSSpecified;
            }
            set {
                __NHSSpecified = value;
            }
        }

        public ReferralTypeTransport Transport {
            get {
                if (_AltatecOpts.Filters.GetFilter == null) {
                    return __Transport;
                }
                else {
                    return (ReferralTypeTransport)(_AltatecOpts.Filters.GetFilter(this, "Transport", __Transport));
                }
            }
            set {
                object filterValue = SetFilter(value, "Transport");
                if (filterValue != null) {
                    __Transport = (ReferralTypeTransport)(filterValue);
                }
                TransportSpecified = (filterValue != null);
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TransportSpecified {
            get {
                return __TransportSpecified;
            }
            set {
                __TransportSpecified = value;
            }
        }

        public string ReferralRef {
            get {
                if (_AltatecOpts.Filters.GetFilter == null) {
                    return __ReferralRef;
                }
                else {
                    return (string)(_AltatecOpts.Filters.GetFilter(this, "ReferralRef", __ReferralRef));
                }
            }
            set {
                object filterValue = SetFilter(value, "ReferralRef");
                if (filterValue != null) {
                    __ReferralRef = (string)(filterValue);
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("SourceType", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public IdentType SourceType {
            get {
                if (_AltatecOpts.DefaultCreate) {
                    if (__SourceType == null) {
                        __SourceType = new IdentType(this);
                    }
                }
                return __SourceType;
            }
            set {
                __SourceType = value;
                if (__SourceType != null) {
                    __SourceType._DeserializeFixParents(this);
                }
            }
        }
        
		public override string Xml {
            get {
                return EmfXMLSerializer.ToXml(this, this.GetType());
            }
		}
        
		public static ReferralType FromXml(string Xml) {
			ReferralType ret = ((ReferralType)(EmfXMLSerializer.FromXml(Xml, typeof(ReferralType))));
			ret._DeserializeFixParents(null);
			return ret;
		}
        
		public static ReferralType FromXml(string Xml, EmfXmlOptions xmlOptions) {
			ReferralType ret = ((ReferralType)(EmfXMLSerializer.FromXml(Xml, typeof(ReferralType))));
			ret._AltatecOpts = xmlOptions;
			ret._DeserializeFixParents(null);
			return ret;
		}

		public static ReferralType FromLegacyXml(string Xml, EmfXmlOptions xmlOptions) {
			ReferralType ret = new ReferralType(xmlOptions);
			EmfXMLSerializer.FromLegacyXml(Xml, ret);
			return ret;
		}
		public static ReferralType FromLegacyXml(string Xml) {
			ReferralType ret = new ReferralType(true, false);
			EmfXMLSerializer.FromLegacyXml(Xml, ret);
			return ret;
		}
		
		public override void InitAttrs() {
			base.InitAttrs();
		}
		
		public override void ClearAttributes() {
			base.ClearAttributes();
			this.RequestTypeSpecified = false;
			this.CommunitySpecified = false;
			this.UrgencySpecified = false;
			this.NHSSpecified = false;
			this.TransportSpecified = false;
		}
		
		public ReferralType(EmfXMLSerialize.IEmfXML parentObj): base(parentObj) { ClearAttributes(); InitAttrs(); }
		
		public ReferralType(EmfXMLSerialize.EmfXmlOptions opts) : base(opts) { ClearAttributes(); InitAttrs(); }
		
		public ReferralType() : base((EmfXMLSerialize.IEmfXML)null) { ClearAttributes(); InitAttrs(); }
		
		public ReferralType(bool DefaultCreate, bool DefaultAttributes) : base((EmfXMLSerialize.IEmfXML)null) {
			this._AltatecOpts.DefaultCreate = DefaultCreate;
			this._AltatecOpts.DefaultAttributes = DefaultAttributes;
			ClearAttributes();
			this.InitAttrs();
		}
		
		public override void _DeserializeFixParents(EmfXMLSerialize.IEmfXML parentObj) {
			base._DeserializeFixParents(parentObj);
			
			if (__Speciality != null) {
				__Speciality._DeserializeFixParents(this);
			}
			
			if (__Provider != null) {
				__Provider._DeserializeFixParents(this);
			}
			
			if (__Team != null) {
				__Team._DeserializeFixParents(this);
			}
			
			if (__SourceType != null) {
				__SourceType._DeserializeFixParents(this);
			}
			
			if (__Consultant != null) {
				__Consultant._DeserializeFixParents(this);
			}
			if (_AltatecOpts.Filters.SetFilter != null) {
				
				if (this.UrgencySpecified) {
					this.Urgency = this.__Urgency;
				}
				if (this.TransportSpecified) {
					this.Transport = this.__Transport;
				}
				if (this.NHSSpecified) {
					this.NHS = this.__NHS;
				}
				if (this.RequestTypeSpecified) {
					this.RequestType = this.__RequestType;
				}
				if (this.CommunitySpecified) {
					this.Community = this.__Community;
				}
				this.ReferralReason = this.__ReferralReason;
					
				this.ReferralRef = this.__ReferralRef;
			}
		}

		
		public bool ReferralReason_IsDefined {
			get {
				return (__ReferralReason != null);
			}
		}
		
		public bool Provider_IsDefined {
			get {
				if (__Provider == null)  return false;
				else if (__Provider != null) return ((IEmfXML)__Provider)._IsDefined();
				else return true;
			}
		}
		
		public bool ReferralRef_IsDefined {
			get {
				return (__ReferralRef != null);
			}
		}
		
		public bool SourceType_IsDefined {
			get {
				if (__SourceType == null)  return false;
				else if (__SourceType != null) return ((IEmfXML)__SourceType)._IsDefined();
				else return true;
			}
		}
		
		public bool Consultant_IsDefined {
			get {
				if (__Consultant == null)  return false;
				else if (__Consultant != null) return ((IEmfXML)__Consultant)._IsDefined();
				else return true;
			}
		}
		
		public bool Speciality_IsDefined {
			get {
				if (__Speciality == null)  return false;
				else if (__Speciality != null) return ((IEmfXML)__Speciality)._IsDefined();
				else return true;
			}
		}
		
		public bool Team_IsDefined {
			get {
				if (__Team == null)  return false;
				else if (__Team != null) return ((IEmfXML)__Team)._IsDefined();
				else return true;
			}
		}
	}

    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.example/open/MedicalRecord")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://schemas.example/open/MedicalRecord", IsNullable=true)]
    public class DiaryType : CodedItemBaseType {
        
        private string __TemplateID;
        
        private string __TemplateInstanceID;
        
        private string __TemplateComponentName;
        
        private string __DurationTerm;
        
        private string __Reminder;
        
        private string __ReminderType;
        
        private IdentType __LocationTypeID;

        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string TemplateID {
            get {
                if (_AltatecOpts.Filters.GetFilter == null) {
                    return __TemplateID;
                }
                else {
                    return (string)(_AltatecOpts.Filters.GetFilter(this, "TemplateID", __TemplateID));
                }
            }
            set {
                object filterValue = SetFilter(value, "TemplateID");
                if (filterValue != null) {
                    __TemplateID = (string)(filterValue);
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string TemplateInstanceID {
            get {
                if (_AltatecOpts.Filters.GetFilter == null) {
                    return __TemplateInstanceID;
                }
                else {
                    return (string)(_AltatecOpts.Filters.GetFilter(this, "TemplateInstanceID", __TemplateInstanceID));
                }
            }
            set {
                object filterValue = SetFilter(value, "TemplateInstanceID");
                if (filterValue != null) {
                    __TemplateInstanceID = (string)(filterValue);
                }
            }
        }

        public string TemplateComponentName {
            get {
                if (_AltatecOpts.Filters.GetFilter == null) {
                    return __TemplateComponentName;
                }
                else {
                    return (string)(_AltatecOpts.Filters.GetFilter(this, "TemplateComponentName", __TemplateComponentName));
                }
            }
            set {
                object filterValue = SetFilter(value, "TemplateComponentName");
                if (filterValue != null) {
                    __TemplateComponentName = (string)(filterValue);
                }
            }
        }

        public string DurationTerm {
            get {
                if (_AltatecOpts.Filters.GetFilter == null) {
                    return __DurationTerm;
                }
                else {
                    return (string)(_AltatecOpts.Filters.GetFilter(this, "DurationTerm", __DurationTerm));
                }
            }
            set {
                object filterValue = SetFilter(value, "DurationTerm");
                if (filterValue != null) {
                    __DurationTerm = (string)(filterValue);
                }
            }
        }

        public string Reminder {
            get {
                if (_AltatecOpts.Filters.GetFilter == null) {
                    return __Reminder;
                }
                else {
                    return (string)(_AltatecOpts.Filters.GetFilter(this, "Reminder", __Reminder));
                }
            }
            set {
                object filterValue = SetFilter(value, "Reminder");
                if (filterValue != null) {
                    __Reminder = (string)(filterValue);
                }
            }
        }

        public string ReminderType {
            get {
                if (_AltatecOpts.Filters.GetFilter == null) {
                    return __ReminderType;
                }
                else {
                    return (string)(_AltatecOpts.Filters.GetFilter(this, "ReminderType", __ReminderType));
                }
            }
            set {
                object filterValue = SetFilter(value, "ReminderType");
                if (filterValue != null) {
                    __ReminderType = (string)(filterValue);
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("LocationTypeID", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public IdentType LocationTypeID {
            get {
                if (_AltatecOpts.DefaultCreate) {
                    if (__LocationTypeID == null) {
                        __LocationTypeID = new IdentType(this);
                    }
                }
                return __LocationTypeID;
            }
            set {
                __LocationTypeID = value;
                if (__LocationTypeID != null) {
                    __LocationTypeID._DeserializeFixParents(this);
                }
            } 
        }
        
		public override string Xml {
            get {
                return EmfXMLSerializer.ToXml(this, this.GetType());
            }
		}
        
		public static DiaryType FromXml(string Xml) {
			DiaryType ret = ((DiaryType)(EmfXMLSerializer.FromXml(Xml, typeof(DiaryType))));
			ret._DeserializeFixParents(null);
			return ret;
		}
        
		public static DiaryType FromXml(string Xml, EmfXmlOptions xmlOptions) {
			DiaryType ret = ((DiaryType)(EmfXMLSerializer.FromXml(Xml, typeof(DiaryType))));
			ret._AltatecOpts = xmlOptions;
			ret._DeserializeFixParents(null);
			return ret;
		}

		public static DiaryType FromLegacyXml(string Xml, EmfXmlOptions xmlOptions) {
			DiaryType ret = new DiaryType(xmlOptions);
			EmfXMLSerializer.FromLegacyXml(Xml, ret);
			return ret;
		}
		public static DiaryType FromLegacyXml(string Xml) {
			DiaryType ret = new DiaryType(true, false);
			EmfXMLSerializer.FromLegacyXml(Xml, ret);
			return ret;
		}
		
		public override void InitAttrs() {
			base.InitAttrs();
		}
		
		public override void ClearAttributes() {
			base.ClearAttributes();
		}
		
		public DiaryType(EmfXMLSerialize.IEmfXML parentObj): base(parentObj) { ClearAttributes(); InitAttrs(); }
		
		public DiaryType(EmfXMLSerialize.EmfXmlOptions opts) : base(opts) { ClearAttributes(); InitAttrs(); }
		
		public DiaryType() : base((EmfXMLSerialize.IEmfXML)null) { ClearAttributes(); InitAttrs(); }
		
		public DiaryType(bool DefaultCreate, bool DefaultAttributes) : base((EmfXMLSerialize.IEmfXML)null) {
			this._AltatecOpts.DefaultCreate = DefaultCreate;
			this._AltatecOpts.DefaultAttributes = DefaultAttributes;
			ClearAttributes();
			this.InitAttrs();
		}
		
		public override void _DeserializeFixParents(EmfXMLSerialize.IEmfXML parentObj) {
			base._DeserializeFixParents(parentObj);
			
			if (__LocationTypeID != null) {
				__LocationTypeID._DeserializeFixParents(this);
			}
			if (_AltatecOpts.Filters.SetFilter != null) {
				
				this.TemplateInstanceID = this.__TemplateInstanceID;
					
				this.TemplateComponentName = this.__TemplateComponentName;
					
				this.ReminderType = this.__ReminderType;
					
				this.DurationTerm = this.__DurationTerm;
					
				this.TemplateID = this.__TemplateID;
					
				this.Reminder = this.__Reminder;
			}
		}

		
		public bool Reminder_IsDefined {
			get {
				return (__Reminder != null);
			}
		}
		
		public bool TemplateInstanceID_IsDefined {
			get {
				return (__TemplateInstanceID != null);
			}
		}
		
		public bool ReminderType_IsDefined {
			get {
				return (__ReminderType != null);
			}
		}
		
		public bool TemplateID_IsDefined {
			get {
				return (__TemplateID != null);
			}
		}
		
		public bool DurationTerm_IsDefined {
			get {
				return (__DurationTerm != null);
			}
		}
		
		public bool LocationTypeID_IsDefined {
			get {
				if (__LocationTypeID == null)  return false;
				else if (__LocationTypeID != null) return ((IEmfXML)__LocationTypeID)._IsDefined();
				else return true;
			}
		}
		
		public bool TemplateComponentName_IsDefined {
			get {
				return (__TemplateComponentName != null);
			}
		}
	}

    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.example/open/MedicalRecord")]
    public class LinkType : EmfXmlBaseType, Altatec.MessageFramework.Xml.IEmfXMLNameManglerHandler {
        
        private IdentType __Target;
        
        private LinkTypeLinkType __LinkType1;

        [System.Xml.Serialization.XmlElementAttribute("Target", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public IdentType Target {
            get {
                if (_AltatecOpts.DefaultCreate) {
                    if (__Target == null) {
                        __Target = new IdentType(this);
                    }
                }
                return __Target;
            }
            set {
                __Target = value;
                if (__Target != null) {
                    __Target._DeserializeFixParents(this);
                }
            } 
        }

        [System.Xml.Serialization.XmlElementAttribute("LinkType", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public LinkTypeLinkType LinkType1 {
            get {
                if (_AltatecOpts.Filters.GetFilter == null) {
                    return __LinkType1;
                }
                else {
                    return (LinkTypeLinkType)(_AltatecOpts.Filters.GetFilter(this, "LinkType", __LinkType1));
                }
            }
            set {
                object filterValue = SetFilter(value, "LinkType");
                if (filterValue != null) {
                    __LinkType1 = (LinkTypeLinkType)(filterValue);
                }
            } 
        }

        public virtual string Xml {
            get {
                return EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }
        
		public static LinkType FromXml(string Xml) {
			LinkType ret = ((LinkType)(EmfXMLSerializer.FromXml(Xml, typeof(LinkType))));
			ret._DeserializeFixParents(null);
			return ret;
		}
        
		public static LinkType FromXml(string Xml, EmfXmlOptions xmlOptions) {
			LinkType ret = ((LinkType)(EmfXMLSerializer.FromXml(Xml, typeof(LinkType))));
			ret._AltatecOpts = xmlOptions;
			ret._DeserializeFixParents(null);
			return ret;
		}

		public static LinkType FromLegacyXml(string Xml, EmfXmlOptions xmlOptions) {
			LinkType ret = new LinkType(xmlOptions);
			EmfXMLSerializer.FromLegacyXml(Xml, ret);
			return ret;
		}
		public static LinkType FromLegacyXml(string Xml) {
			LinkType ret = new LinkType(true, false);
			EmfXMLSerializer.FromLegacyXml(Xml, ret);
			return ret;
		}
		
		public override void InitAttrs() {
			base.InitAttrs();
		}
		
		public override void ClearAttributes() {
			base.ClearAttributes();
		}
		
		public LinkType(EmfXMLSerialize.IEmfXML parentObj): base(parentObj) { ClearAttributes(); InitAttrs(); }
		
		public LinkType(EmfXMLSerialize.EmfXmlOptions opts) : base(opts) { ClearAttributes(); InitAttrs(); }
		
		public LinkType() : base(null) { ClearAttributes(); InitAttrs(); }
		
		public LinkType(bool DefaultCreate, bool DefaultAttributes) : base(null) {
			this._AltatecOpts.DefaultCreate = DefaultCreate;
			this._AltatecOpts.DefaultAttributes = DefaultAttributes;
			ClearAttributes();
			this.InitAttrs();
		}
		
		public override void _DeserializeFixParents(EmfXMLSerialize.IEmfXML parentObj) {
			base._DeserializeFixParents(parentObj);
			
			if (__Target != null) {
				__Target._DeserializeFixParents(this);
			}
			if (_AltatecOpts.Filters.SetFilter != null) {
				
				this.LinkType1 = this.__LinkType1;
			}
		}

		
		public bool Target_IsDefined {
			get {
				if (__Target == null)  return false;
				else if (__Target != null) return ((IEmfXML)__Target)._IsDefined();
				else return true;
			}
		}
        
        public string _NameMangled(string elementName) {
        	if (elementName == "LinkType") {
            	return "LinkType1";
            }
            else return null;
        }
	}
}
