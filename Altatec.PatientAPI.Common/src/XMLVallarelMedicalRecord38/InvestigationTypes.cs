namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38 {
    using System.Xml.Serialization;
    using Altatec.MessageFramework.Xml;
    
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PathologyInvestigationType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(InvestigationType))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
    public class InvestigationTypeBase : IdentType {
        
		private string __DisplayTerm;
		private string __DataSource;

		// Elements
        private StringCodeType __Code;
        private StringCodeType __TermID;
		private string __Abnormal;
		private object __DataType;
		private string __ReportID;
		private string __SpecimenID;
		private string __SpecimenType;
		private string __NumberOfTests;
		private string __RepInvNumber;
		private string __UserComment;

        public string DisplayTerm { 
			get { 
				if (_AltatecOpts.Filters.GetFilter != null) { 
					return (string)_AltatecOpts.Filters.GetFilter(this, "DisplayTerm", __DisplayTerm);
                } else {
                    return __DisplayTerm;
                }
            }
            set {
				object val = this.SetFilter(value, "DisplayTerm");
				if ( val != null ) __DisplayTerm = (string)val;
			}
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string DataSource {
            get {
				if (_AltatecOpts.Filters.GetFilter != null) { 
					return (string)_AltatecOpts.Filters.GetFilter(this, "DataSource", __DataSource);
                } else {
                    return __DataSource;
                }
            }
            set {
				object val = this.SetFilter(value, "DataSource");
				if ( val != null ) __DataSource = (string)val;
			}
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Code", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public StringCodeType Code {
            get {
				if(_AltatecOpts.DefaultCreate) { if(this.__Code == null) { this.__Code = new StringCodeType(this);}}
                return this.__Code;
            }
            set {
                this.__Code = value;
				if(this.__Code != null) { this.__Code._DeserializeFixParents(this); }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("TermID", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public StringCodeType TermID {
            get {
				if(_AltatecOpts.DefaultCreate) { if(this.__TermID == null) { this.__TermID = new StringCodeType(this);}}
                return this.__TermID;
            }
            set {
                this.__TermID = value;
				if(this.__TermID != null) { this.__TermID._DeserializeFixParents(this); }
            }
        }
        
        public string Abnormal { 
			get { 
				if (_AltatecOpts.Filters.GetFilter != null) { 
					return (string)_AltatecOpts.Filters.GetFilter(this, "Abnormal", __Abnormal);
                } else {
                    return __Abnormal;
                }
            }
            set {
				object val = this.SetFilter(value, "Abnormal");
				if ( val != null ) __Abnormal = (string)val;
			}
        }
        
        public object DataType {
            get {
				if (_AltatecOpts.Filters.GetFilter != null) { 
					return _AltatecOpts.Filters.GetFilter(this, "DataType", __DataType);
                } else {
                    return __DataType;
                }
            }
            set {
				object val = this.SetFilter(value, "DataType");
				if ( val != null ) __DataType = val;
			}
        }
        
        public string ReportID { 
			get { 
				if (_AltatecOpts.Filters.GetFilter != null) { 
					return (string)_AltatecOpts.Filters.GetFilter(this, "ReportID", __ReportID);
                } else {
                    return __ReportID;
                }
            }
            set {
				object val = this.SetFilter(value, "ReportID");
				if ( val != null ) __ReportID = (string)val;
			}
        }
        
        public string SpecimenID { 
			get { 
				if (_AltatecOpts.Filters.GetFilter != null) { 
					return (string)_AltatecOpts.Filters.GetFilter(this, "SpecimenID", __SpecimenID);
                } else {
                    return __SpecimenID;
                }
            }
            set {
				object val = this.SetFilter(value, "SpecimenID");
				if ( val != null ) __SpecimenID = (string)val;
			}
        }
        
        public string SpecimenType { 
			get { 
				if (_AltatecOpts.Filters.GetFilter != null) { 
					return (string)_AltatecOpts.Filters.GetFilter(this, "SpecimenType", __SpecimenType);
                } else {
                    return __SpecimenType;
                }
            }
            set {
				object val = this.SetFilter(value, "SpecimenType");
				if ( val != null ) __SpecimenType = (string)val;
			}
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string NumberOfTests {
            get {
				if (_AltatecOpts.Filters.GetFilter != null) { 
					return (string)_AltatecOpts.Filters.GetFilter(this, "NumberOfTests", __NumberOfTests);
                } else {
                    return __NumberOfTests;
                }
            }
            set {
				object val = this.SetFilter(value, "NumberOfTests");
				if ( val != null ) __NumberOfTests = (string)val;
			}
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string RepInvNumber {
            get {
				if (_AltatecOpts.Filters.GetFilter != null) { 
					return (string)_AltatecOpts.Filters.GetFilter(this, "RepInvNumber", __RepInvNumber);
                } else {
                    return __RepInvNumber;
                }
            }
            set {
				object val = this.SetFilter(value, "RepInvNumber");
				if ( val != null ) __RepInvNumber = (string)val;
			}
        }
        
		public string UserComment { 
			get { 
				if (_AltatecOpts.Filters.GetFilter != null) { 
					return (string)_AltatecOpts.Filters.GetFilter(this, "UserComment", __UserComment);
                } else {
                    return __UserComment;
                }
            }
            set {
				object val = this.SetFilter(value, "UserComment");
				if ( val != null ) __UserComment = (string)val;
			}
        }

		public override string Xml {
			get {
				return EmfXMLSerializer.ToXml (this, this.GetType ());
			}
		} // Xml()

		public static InvestigationTypeBase FromXml (string Xml) {
			InvestigationTypeBase AltatecRes;
			AltatecRes = (InvestigationTypeBase) EmfXMLSerializer.FromXml (Xml, typeof (InvestigationTypeBase));
			AltatecRes._DeserializeFixParents (null);
			return AltatecRes;
		} // FromXml()
		public static InvestigationTypeBase FromXml (string Xml, EmfXmlOptions xmlOptions) {
			InvestigationTypeBase AltatecRes;
			AltatecRes = (InvestigationTypeBase) EmfXMLSerializer.FromXml (Xml, typeof (InvestigationTypeBase));
			AltatecRes._AltatecOpts = xmlOptions;
			AltatecRes._DeserializeFixParents (null);
			return AltatecRes;
		} // FromXml()
		public static InvestigationTypeBase FromLegacyXml (string Xml, EmfXmlOptions xmlOptions) {
			InvestigationTypeBase AltatecRes= new InvestigationTypeBase (xmlOptions);
			EmfXMLSerializer.FromLegacyXml (Xml, AltatecRes);
			return AltatecRes;
		} // FromLegacyXml()
		public static InvestigationTypeBase FromLegacyXml (string Xml) {
			InvestigationTypeBase AltatecRes= new InvestigationTypeBase (true, false);
			EmfXMLSerializer.FromLegacyXml (Xml, AltatecRes);
			return AltatecRes;
		} // FromLegacyXml()

		//----- Methods -----

		public override void InitAttrs () // Initializes attributes in a test message with valid values
		{
			base.InitAttrs();
		} // InitAttrs()

		public override void ClearAttributes () // Clears the values of all the attributes in the class
		{
			base.ClearAttributes();
		}

		//----- Constructors -----

		public InvestigationTypeBase(IEmfXML parentObj) : base(parentObj) { this.ClearAttributes(); this.InitAttrs(); }

		public InvestigationTypeBase(EmfXmlOptions opts) : base(opts) { this.ClearAttributes(); this.InitAttrs(); }

        public InvestigationTypeBase() : base((IEmfXML)null) { this.ClearAttributes(); this.InitAttrs(); }
        public InvestigationTypeBase(bool DefaultCreate, bool DefaultAttributes) : base((IEmfXML)null) {
            _AltatecOpts.DefaultCreate = DefaultCreate;
            _AltatecOpts.DefaultAttributes = DefaultAttributes;
            this.ClearAttributes();
            this.InitAttrs();
        }

		//----- XML Parsing Hook -----

		public override void _DeserializeFixParents (IEmfXML parentObj) {
			base._DeserializeFixParents (parentObj);
			if(this.__Code != null) { this.__Code._DeserializeFixParents(this); } 
			if(this.__TermID != null) { this.__TermID._DeserializeFixParents(this); } 
			if(this._AltatecOpts.Filters.SetFilter != null) {
				this.DisplayTerm = this.__DisplayTerm;
				this.Abnormal = this.__Abnormal;
				this.SpecimenType = this.__SpecimenType;
				this.ReportID = this.__ReportID;
				this.UserComment = this.__UserComment;
				this.DataType = this.__DataType;
				this.DataSource = this.__DataSource;
				this.SpecimenID = this.__SpecimenID;
				this.NumberOfTests = this.__NumberOfTests;
				this.RepInvNumber = this.__RepInvNumber;
			}
		}
	
		//----- IsDefined Run-Time Type Check -----

		
			public bool TermID_IsDefined {
				get {
				    if(this.__TermID == null) return false;
					else if((IEmfXML)this.__TermID != null) return ((IEmfXML)this.__TermID)._IsDefined();
					else return true;
				}
			}
			public bool RepInvNumber_IsDefined {
				get {
					return __RepInvNumber != null;
				}
			}
			public bool UserComment_IsDefined {
				get {
					return __UserComment != null;
				}
			}
			public bool NumberOfTests_IsDefined {
				get {
					return __NumberOfTests != null;
				}
			}
			public bool DataType_IsDefined {
				get {
					return __DataType != null;
				}
			}
			public bool Abnormal_IsDefined {
				get {
					return __Abnormal != null;
				}
			}
			public bool SpecimenID_IsDefined {
				get {
					return __SpecimenID != null;
				}
			}
			public bool Code_IsDefined {
				get {
				    if(this.__Code == null) return false;
					else if((IEmfXML)this.__Code != null) return ((IEmfXML)this.__Code)._IsDefined();
					else return true;
				}
			}
			public bool ReportID_IsDefined {
				get {
					return __ReportID != null;
				}
			}
			public bool SpecimenType_IsDefined {
				get {
					return __SpecimenType != null;
				}
			}
			public bool DisplayTerm_IsDefined {
				get {
					return __DisplayTerm != null;
				}
			}
			public bool DataSource_IsDefined {
				get {
					return __DataSource != null;
				}
			}

	} // InvestigationTypeBase





    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord", IsNullable=true)]
    public class InvestigationListType : EmfXmlBaseType {
        
        private InvestigationTypeCollection __Investigation;
        [System.Xml.Serialization.XmlElementAttribute("Investigation", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public InvestigationType[] _Investigation {
			get { 
				return InvestigationTypeCollection.ToArray(__Investigation);
			}
			set {
				this.__Investigation = InvestigationTypeCollection.FromArray(value);
				if(this.__Investigation != null) { this.__Investigation._DeserializeFixParents(this); }
			}
		}
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public InvestigationTypeCollection Investigation {
            get {
				if(this.__Investigation == null) { this.__Investigation = new InvestigationTypeCollection (this);}
                return this.__Investigation;
            }
            set {
                this.__Investigation = value;
				if(this.__Investigation != null) { this.__Investigation._DeserializeFixParents(this); }
            }
        }

		public virtual string Xml {
			get {
				return EmfXMLSerializer.ToXml (this, this.GetType ());
			} // get Xml()
		} // Xml()

		public static InvestigationListType FromXml (string Xml) {
			InvestigationListType AltatecRes;
			AltatecRes = (InvestigationListType) EmfXMLSerializer.FromXml (Xml, typeof (InvestigationListType));
			AltatecRes._DeserializeFixParents (null);
			return AltatecRes;
		} // FromXml()
		public static InvestigationListType FromXml (string Xml, EmfXmlOptions xmlOptions) {
			InvestigationListType AltatecRes;
			AltatecRes = (InvestigationListType) EmfXMLSerializer.FromXml (Xml, typeof (InvestigationListType));
			AltatecRes._AltatecOpts = xmlOptions;
			AltatecRes._DeserializeFixParents (null);
			return AltatecRes;
		} // FromXml()
		public static InvestigationListType FromLegacyXml (string Xml, EmfXmlOptions xmlOptions) {
			InvestigationListType AltatecRes= new InvestigationListType (xmlOptions);
			EmfXMLSerializer.FromLegacyXml (Xml, AltatecRes);
			return AltatecRes;
		} // FromLegacyXml()
		public static InvestigationListType FromLegacyXml (string Xml) {
			InvestigationListType AltatecRes= new InvestigationListType (true, false);
			EmfXMLSerializer.FromLegacyXml (Xml, AltatecRes);
			return AltatecRes;
		} // FromLegacyXml()

		//----- Methods -----

		public override void InitAttrs () // Initializes attributes in a test message with valid values
		{
			base.InitAttrs();
		} // InitAttrs()

		public override void ClearAttributes () // Clears the values of all the attributes in the class
		{
			base.ClearAttributes();
		}

		//----- Constructors -----

		public InvestigationListType(IEmfXML parentObj) : base(parentObj) { this.ClearAttributes(); this.InitAttrs(); }

		public InvestigationListType(EmfXmlOptions opts) : base(opts) { this.ClearAttributes(); this.InitAttrs(); }

        public InvestigationListType() : base(null) { this.ClearAttributes(); this.InitAttrs(); }
        public InvestigationListType(bool DefaultCreate, bool DefaultAttributes) : base(null) {
            _AltatecOpts.DefaultCreate = DefaultCreate;
            _AltatecOpts.DefaultAttributes = DefaultAttributes;
            this.ClearAttributes();
            this.InitAttrs();
        }

		//----- XML Parsing Hook -----

		public override void _DeserializeFixParents (IEmfXML parentObj) {
			base._DeserializeFixParents (parentObj);
			if(this.__Investigation != null) { this.__Investigation._DeserializeFixParents(this); } 
		}
	
		//----- IsDefined Run-Time Type Check -----

		
			public bool Investigation_IsDefined {
				get {
				    if(this.__Investigation == null) return false;
					else if((IEmfXML)this.__Investigation != null) return ((IEmfXML)this.__Investigation)._IsDefined();
					else return true;
				}
			}

	} // InvestigationListType
    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
    public class InvestigationType : InvestigationTypeBase {
        
		private string __AssignedDate;
		private short __DatePart;
		private bool __DatePartSpecified;
		private string __AssignedTime;
		private string __DescriptiveText;

		// Elements
		private AuthorType __OriginalAuthor;
        private IdentType __AuthorID;
		private string __PolicyID;
        private EventTypeCollection __EventList;
		
		public string AssignedDate {
			get {
				if (_AltatecOpts.Filters.GetFilter != null) {
					return (string)_AltatecOpts.Filters.GetFilter(this, "AssignedDate", __AssignedDate);
				} else {
					return __AssignedDate;
				}
			}
			set {
				object val = this.SetFilter(value, "AssignedDate");
				if ( val != null ) __AssignedDate = (string)val;
			}
		} // AssignedDate

		public short DatePart {
			get {
				if (_AltatecOpts.Filters.GetFilter != null) {
					return (short)_AltatecOpts.Filters.GetFilter(this, "DatePart", __DatePart);
				} else {
					return __DatePart;
				}
			}
			set {
				object val = this.SetFilter(value, "DatePart");
				if ( val != null ) __DatePart = (short)val;
				this.DatePartSpecified = (val != null);
			}
		} // DatePart
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool DatePartSpecified {
			get {return __DatePartSpecified;}
			set {__DatePartSpecified = value;}
		} // DatePartSpecified
		public string AssignedTime {
			get {
				if (_AltatecOpts.Filters.GetFilter != null) {
					return (string)_AltatecOpts.Filters.GetFilter(this, "AssignedTime", __AssignedTime);
				} else {
					return __AssignedTime;
				}
			}
			set {
				object val = this.SetFilter(value, "AssignedTime");
				if ( val != null ) __AssignedTime = (string)val;
			}
		} // AssignedTime

		public string DescriptiveText {
			get {
				if (_AltatecOpts.Filters.GetFilter != null) {
					return (string)_AltatecOpts.Filters.GetFilter(this, "DescriptiveText", __DescriptiveText);
				} else {
					return __DescriptiveText;
				}
			}
			set {
				object val = this.SetFilter(value, "DescriptiveText");
				if ( val != null ) __DescriptiveText = (string)val;
			}
		} // DescriptiveText

        [System.Xml.Serialization.XmlElementAttribute("OriginalAuthor", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public AuthorType OriginalAuthor {
            get {
				if(_AltatecOpts.DefaultCreate) { if(this.__OriginalAuthor == null) { this.__OriginalAuthor = new AuthorType(this);}}
                return this.__OriginalAuthor;
            }
            set {
                this.__OriginalAuthor = value;
				if(this.__OriginalAuthor != null) { this.__OriginalAuthor._DeserializeFixParents(this); }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("AuthorID", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public IdentType AuthorID {
            get {
				if(_AltatecOpts.DefaultCreate) { if(this.__AuthorID == null) { this.__AuthorID = new IdentType(this);}}
                return this.__AuthorID;
            }
            set {
                this.__AuthorID = value;
				if(this.__AuthorID != null) { this.__AuthorID._DeserializeFixParents(this); }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string PolicyID {
            get {
				if (_AltatecOpts.Filters.GetFilter != null) { 
					return (string)_AltatecOpts.Filters.GetFilter(this, "PolicyID", __PolicyID);
                } else {
                    return __PolicyID;
                }
            }
            set {
				object val = this.SetFilter(value, "PolicyID");
				if ( val != null ) __PolicyID = (string)val;
			}
        }
        
        [System.Xml.Serialization.XmlArrayAttribute("EventList")]
        [System.Xml.Serialization.XmlArrayItemAttribute("Event", IsNullable=false)]
        public EventType[] _EventList {
			get { 
				return EventTypeCollection.ToArray(__EventList);
			}
			set {
				this.__EventList = EventTypeCollection.FromArray(value);
				if(this.__EventList != null) { this.__EventList._DeserializeFixParents(this); }
			}
		}
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public EventTypeCollection EventList {
            get {
				if(this.__EventList == null) { this.__EventList = new EventTypeCollection (this);}
                return this.__EventList;
            }
            set {
                this.__EventList = value;
				if(this.__EventList != null) { this.__EventList._DeserializeFixParents(this); }
            }
        }

		public override string Xml {
			get {
				return EmfXMLSerializer.ToXml (this, this.GetType ());
			} // get Xml()
		} // Xml()

		public static InvestigationType FromXml (string Xml) {
			InvestigationType AltatecRes;
			AltatecRes = (InvestigationType) EmfXMLSerializer.FromXml (Xml, typeof (InvestigationType));
			AltatecRes._DeserializeFixParents (null);
			return AltatecRes;
		} // FromXml()
		public static InvestigationType FromXml (string Xml, EmfXmlOptions xmlOptions) {
			InvestigationType AltatecRes;
			AltatecRes = (InvestigationType) EmfXMLSerializer.FromXml (Xml, typeof (InvestigationType));
			AltatecRes._AltatecOpts = xmlOptions;
			AltatecRes._DeserializeFixParents (null);
			return AltatecRes;
		} // FromXml()
		public static InvestigationType FromLegacyXml (string Xml, EmfXmlOptions xmlOptions) {
			InvestigationType AltatecRes= new InvestigationType (xmlOptions);
			EmfXMLSerializer.FromLegacyXml (Xml, AltatecRes);
			return AltatecRes;
		} // FromLegacyXml()
		public static InvestigationType FromLegacyXml (string Xml) {
			InvestigationType AltatecRes= new InvestigationType (true, false);
			EmfXMLSerializer.FromLegacyXml (Xml, AltatecRes);
			return AltatecRes;
		} // FromLegacyXml()

		//----- Methods -----

		public override void InitAttrs () // Initializes attributes in a test message with valid values
		{
			base.InitAttrs();
		} // InitAttrs()

		public override void ClearAttributes () // Clears the values of all the attributes in the class
		{
			base.ClearAttributes();
			this.DatePartSpecified = false;
		}

		//----- Constructors -----

		public InvestigationType(IEmfXML parentObj) : base(parentObj) { this.ClearAttributes(); this.InitAttrs(); }

		public InvestigationType(EmfXmlOptions opts) : base(opts) { this.ClearAttributes(); this.InitAttrs(); }

        public InvestigationType() : base((IEmfXML)null) { this.ClearAttributes(); this.InitAttrs(); }
        public InvestigationType(bool DefaultCreate, bool DefaultAttributes) : base((IEmfXML)null) {
            _AltatecOpts.DefaultCreate = DefaultCreate;
            _AltatecOpts.DefaultAttributes = DefaultAttributes;
            this.ClearAttributes();
            this.InitAttrs();
        }

		//----- XML Parsing Hook -----

		public override void _DeserializeFixParents (IEmfXML parentObj) {
			base._DeserializeFixParents (parentObj);
			if(this.__AuthorID != null) { this.__AuthorID._DeserializeFixParents(this); } 
			if(this.__OriginalAuthor != null) { this.__OriginalAuthor._DeserializeFixParents(this); } 
			if(this.__EventList != null) { this.__EventList._DeserializeFixParents(this); } 
			if(this._AltatecOpts.Filters.SetFilter != null) {
				if(this.DatePartSpecified) {this.DatePart = this.__DatePart;}
				this.AssignedDate = this.__AssignedDate;
				this.PolicyID = this.__PolicyID;
				this.AssignedTime = this.__AssignedTime;
				this.DescriptiveText = this.__DescriptiveText;
			}
		}
	
		//----- IsDefined Run-Time Type Check -----

		

			public bool PolicyID_IsDefined {
				get {
					return __PolicyID != null;
				}
			}
			public bool DescriptiveText_IsDefined {
				get {
					return __DescriptiveText != null;
				}
			}
			public bool OriginalAuthor_IsDefined {
				get {
				    if(this.__OriginalAuthor == null) return false;
					else if((IEmfXML)this.__OriginalAuthor != null) return ((IEmfXML)this.__OriginalAuthor)._IsDefined();
					else return true;
				}
			}
			public bool AuthorID_IsDefined {
				get {
				    if(this.__AuthorID == null) return false;
					else if((IEmfXML)this.__AuthorID != null) return ((IEmfXML)this.__AuthorID)._IsDefined();
					else return true;
				}
			}
			public bool AssignedTime_IsDefined {
				get {
					return __AssignedTime != null;
				}
			}
			public bool EventList_IsDefined {
				get {
				    if(this.__EventList == null) return false;
					else if((IEmfXML)this.__EventList != null) return ((IEmfXML)this.__EventList)._IsDefined();
					else return true;
				}
			}
			public bool AssignedDate_IsDefined {
				get {
					return __AssignedDate != null;
				}
			}
	} // InvestigationType
}
