namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37
{

    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37.IssueType))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://medicalrecord.example/open/MedicalRecord")]
    public class MedicationType : IdentType, Altatec.MessageFramework.Xml.IEmfXMLNameManglerHandler
    {

        private IdentType __AuthorisedUserID;

        private AuthorType __OriginalAuthor;

        private System.String __AssignedDate;

        private System.String __DateLastIssue;

		private MedicationTypeIssueMethod __IssueMethod;

		private bool __IssueMethodSpecified;

        private System.String __DateRxExpire;

        private System.String __DoseAbbreviation;

        private System.String __Dosage;

		private System.Single __Quantity;

		private bool __QuantitySpecified;

        private System.String __QuantityUnits;

        private System.String __QuantityRepresentation;

        private System.String __Duration;

        private System.String __MixtureIndicator;

        private MedicationTypeDrug __Drug;

		private MedicationTypePrescriptionType __PrescriptionType;

		private bool __PrescriptionTypeSpecified;

        private System.String __DrugSource;

        private System.String __RxReviewDate;

        private System.String __PharmacyText;

        private System.String __RxText;

        private System.String __AuthorisedIssue;

        private System.String __IssueCount;

		private MedicationTypeStatus __Status;

		private bool __StatusSpecified;

        private System.String __Advice;

        private System.String __Template;

        private System.String __TemplateComponent;

        private System.String __TemplateInstance;

        private DrugDeliveryType __DrugDelivery;

        private ControlledDrugInfoType __ControlledDrug;

        private LinkTypeCollection __ProblemLinkList;

        [System.Xml.Serialization.XmlElementAttribute("AuthorisedUserID", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public IdentType AuthorisedUserID {
            get
            {
				if ( this._AltatecOpts.DefaultCreate )
                {
					if (__AuthorisedUserID == null) { __AuthorisedUserID = new IdentType(this); }
				}

                return __AuthorisedUserID;
            }
            set
			{
				__AuthorisedUserID = value;

				/**
				 * If local item is non-null, fix parent-child relationship
				 */

				if ( __AuthorisedUserID != null ) { __AuthorisedUserID._DeserializeFixParents( this ); }
			}
        }

        [System.Xml.Serialization.XmlElementAttribute("OriginalAuthor", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public AuthorType OriginalAuthor {
            get
            {
				if ( this._AltatecOpts.DefaultCreate )
                {
					if (__OriginalAuthor == null) { __OriginalAuthor = new AuthorType(this); }
				}

                return __OriginalAuthor;
            }
            set
			{
				__OriginalAuthor = value;

				/**
				 * If local item is non-null, fix parent-child relationship
				 */

				if ( __OriginalAuthor != null ) { __OriginalAuthor._DeserializeFixParents( this ); }
			}
        }

		public System.String AssignedDate
		{
            get 
			{
				if ( this._AltatecOpts.Filters.GetFilter == null )
				{
                	return __AssignedDate;
				}
				
				return (System.String)(this._AltatecOpts.Filters.GetFilter( this, "AssignedDate", __AssignedDate ));
            }
            set
			{
				object __x = this.SetFilter(value as System.String, "AssignedDate" );

				if (__x != null)
				{
                	__AssignedDate = (System.String)__x;
				}
			}
        }

		public System.String DateLastIssue
		{
            get 
			{
				if ( this._AltatecOpts.Filters.GetFilter == null )
				{
                	return __DateLastIssue;
				}
				
				return (System.String)(this._AltatecOpts.Filters.GetFilter( this, "DateLastIssue", __DateLastIssue ));
            }
            set
			{
				object __x = this.SetFilter(value as System.String, "DateLastIssue" );

				if (__x != null)
				{
                	__DateLastIssue = (System.String)__x;
				}
			}
        }

		public MedicationTypeIssueMethod IssueMethod
		{
            get 
			{
				if ( this._AltatecOpts.Filters.GetFilter == null )
				{
                	return __IssueMethod;
				}
				
				return (MedicationTypeIssueMethod)(this._AltatecOpts.Filters.GetFilter( this, "IssueMethod", __IssueMethod ));
            }
            set
			{
				object __x = this.SetFilter(value as MedicationTypeIssueMethod?, "IssueMethod" );

				if (__x != null)
				{
                	__IssueMethod = (MedicationTypeIssueMethod)__x;
				}
    			IssueMethodSpecified = (__x != null);
			}
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IssueMethodSpecified { 
            get
			{
				return __IssueMethodSpecified;
            }
            set 
			{
				__IssueMethodSpecified = value;
			}
        }

		public System.String DateRxExpire
		{
            get 
			{
				if ( this._AltatecOpts.Filters.GetFilter == null )
				{
                	return __DateRxExpire;
				}
				
				return (System.String)(this._AltatecOpts.Filters.GetFilter( this, "DateRxExpire", __DateRxExpire ));
            }
            set
			{
				object __x = this.SetFilter(value as System.String, "DateRxExpire" );

				if (__x != null)
				{
                	__DateRxExpire = (System.String)__x;
				}
			}
        }

		public System.String DoseAbbreviation
		{
            get 
			{
				if ( this._AltatecOpts.Filters.GetFilter == null )
				{
                	return __DoseAbbreviation;
				}
				
				return (System.String)(this._AltatecOpts.Filters.GetFilter( this, "DoseAbbreviation", __DoseAbbreviation ));
            }
            set
			{
				object __x = this.SetFilter(value as System.String, "DoseAbbreviation" );

				if (__x != null)
				{
                	__DoseAbbreviation = (System.String)__x;
				}
			}
        }

		public System.String Dosage
		{
            get 
			{
				if ( this._AltatecOpts.Filters.GetFilter == null )
				{
                	return __Dosage;
				}
				
				return (System.String)(this._AltatecOpts.Filters.GetFilter( this, "Dosage", __Dosage ));
            }
            set
			{
				object __x = this.SetFilter(value as System.String, "Dosage" );

				if (__x != null)
				{
                	__Dosage = (System.String)__x;
				}
			}
        }

		public System.Single Quantity
		{
            get 
			{
				if ( this._AltatecOpts.Filters.GetFilter == null )
				{
                	return __Quantity;
				}
				
				return (System.Single)(this._AltatecOpts.Filters.GetFilter( this, "Quantity", __Quantity ));
            }
            set
			{
				object __x = this.SetFilter(value as System.Single?, "Quantity" );

				if (__x != null)
				{
                	__Quantity = (System.Single)__x;
				}
    			QuantitySpecified = (__x != null);
			}
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool QuantitySpecified { 
            get
			{
				return __QuantitySpecified;
            }
            set 
			{
				__QuantitySpecified = value;
			}
        }

		public System.String QuantityUnits
		{
            get 
			{
				if ( this._AltatecOpts.Filters.GetFilter == null )
				{
                	return __QuantityUnits;
				}
				
				return (System.String)(this._AltatecOpts.Filters.GetFilter( this, "QuantityUnits", __QuantityUnits ));
            }
            set
			{
				object __x = this.SetFilter(value as System.String, "QuantityUnits" );

				if (__x != null)
				{
                	__QuantityUnits = (System.String)__x;
				}
			}
        }

		public System.String QuantityRepresentation
		{
            get 
			{
				if ( this._AltatecOpts.Filters.GetFilter == null )
				{
                	return __QuantityRepresentation;
				}
				
				return (System.String)(this._AltatecOpts.Filters.GetFilter( this, "QuantityRepresentation", __QuantityRepresentation ));
            }
            set
			{
				object __x = this.SetFilter(value as System.String, "QuantityRepresentation" );

				if (__x != null)
				{
                	__QuantityRepresentation = (System.String)__x;
				}
			}
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		public System.String Duration
		{
            get 
			{
				if ( this._AltatecOpts.Filters.GetFilter == null )
				{
                	return __Duration;
				}
				
				return (System.String)(this._AltatecOpts.Filters.GetFilter( this, "Duration", __Duration ));
            }
            set
			{
				object __x = this.SetFilter(value as System.String, "Duration" );

				if (__x != null)
				{
                	__Duration = (System.String)__x;
				}
			}
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		public System.String MixtureIndicator
		{
            get 
			{
				if ( this._AltatecOpts.Filters.GetFilter == null )
				{
                	return __MixtureIndicator;
				}
				
				return (System.String)(this._AltatecOpts.Filters.GetFilter( this, "MixtureIndicator", __MixtureIndicator ));
            }
            set
			{
				object __x = this.SetFilter(value as System.String, "MixtureIndicator" );

				if (__x != null)
				{
                	__MixtureIndicator = (System.String)__x;
				}
			}
        }

        [System.Xml.Serialization.XmlElementAttribute("Drug", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public MedicationTypeDrug Drug {
            get
            {
				if ( this._AltatecOpts.DefaultCreate )
                {
					if (__Drug == null) { __Drug = new MedicationTypeDrug(this); }
				}

                return __Drug;
            }
            set
			{
				__Drug = value;

				/**
				 * If local item is non-null, fix parent-child relationship
				 */

				if ( __Drug != null ) { __Drug._DeserializeFixParents( this ); }
			}
        }

		public MedicationTypePrescriptionType PrescriptionType
		{
            get 
			{
				if ( this._AltatecOpts.Filters.GetFilter == null )
				{
                	return __PrescriptionType;
				}
				
				return (MedicationTypePrescriptionType)(this._AltatecOpts.Filters.GetFilter( this, "PrescriptionType", __PrescriptionType ));
            }
            set
			{
				object __x = this.SetFilter(value as MedicationTypePrescriptionType?, "PrescriptionType" );

				if (__x != null)
				{
                	__PrescriptionType = (MedicationTypePrescriptionType)__x;
				}
    			PrescriptionTypeSpecified = (__x != null);
			}
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PrescriptionTypeSpecified { 
            get
			{
				return __PrescriptionTypeSpecified;
            }
            set 
			{
				__PrescriptionTypeSpecified = value;
			}
        }

		public System.String DrugSource
		{
            get 
			{
				if ( this._AltatecOpts.Filters.GetFilter == null )
				{
                	return __DrugSource;
				}
				
				return (System.String)(this._AltatecOpts.Filters.GetFilter( this, "DrugSource", __DrugSource ));
            }
            set
			{
				object __x = this.SetFilter(value as System.String, "DrugSource" );

				if (__x != null)
				{
                	__DrugSource = (System.String)__x;
				}
			}
        }

		public System.String RxReviewDate
		{
            get 
			{
				if ( this._AltatecOpts.Filters.GetFilter == null )
				{
                	return __RxReviewDate;
				}
				
				return (System.String)(this._AltatecOpts.Filters.GetFilter( this, "RxReviewDate", __RxReviewDate ));
            }
            set
			{
				object __x = this.SetFilter(value as System.String, "RxReviewDate" );

				if (__x != null)
				{
                	__RxReviewDate = (System.String)__x;
				}
			}
        }

		public System.String PharmacyText
		{
            get 
			{
				if ( this._AltatecOpts.Filters.GetFilter == null )
				{
                	return __PharmacyText;
				}
				
				return (System.String)(this._AltatecOpts.Filters.GetFilter( this, "PharmacyText", __PharmacyText ));
            }
            set
			{
				object __x = this.SetFilter(value as System.String, "PharmacyText" );

				if (__x != null)
				{
                	__PharmacyText = (System.String)__x;
				}
			}
        }

		public System.String RxText
		{
            get 
			{
				if ( this._AltatecOpts.Filters.GetFilter == null )
				{
                	return __RxText;
				}
				
				return (System.String)(this._AltatecOpts.Filters.GetFilter( this, "RxText", __RxText ));
            }
            set
			{
				object __x = this.SetFilter(value as System.String, "RxText" );

				if (__x != null)
				{
                	__RxText = (System.String)__x;
				}
			}
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		public System.String AuthorisedIssue
		{
            get 
			{
				if ( this._AltatecOpts.Filters.GetFilter == null )
				{
                	return __AuthorisedIssue;
				}
				
				return (System.String)(this._AltatecOpts.Filters.GetFilter( this, "AuthorisedIssue", __AuthorisedIssue ));
            }
            set
			{
				object __x = this.SetFilter(value as System.String, "AuthorisedIssue" );

				if (__x != null)
				{
                	__AuthorisedIssue = (System.String)__x;
				}
			}
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		public System.String IssueCount
		{
            get 
			{
				if ( this._AltatecOpts.Filters.GetFilter == null )
				{
                	return __IssueCount;
				}
				
				return (System.String)(this._AltatecOpts.Filters.GetFilter( this, "IssueCount", __IssueCount ));
            }
            set
			{
				object __x = this.SetFilter(value as System.String, "IssueCount" );

				if (__x != null)
				{
                	__IssueCount = (System.String)__x;
				}
			}
        }

		public MedicationTypeStatus Status
		{
            get 
			{
				if ( this._AltatecOpts.Filters.GetFilter == null )
				{
                	return __Status;
				}
				
				return (MedicationTypeStatus)(this._AltatecOpts.Filters.GetFilter( this, "Status", __Status ));
            }
            set
			{
				object __x = this.SetFilter(value as MedicationTypeStatus?, "Status" );

				if (__x != null)
				{
                	__Status = (MedicationTypeStatus)__x;
				}
    			StatusSpecified = (__x != null);
			}
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool StatusSpecified { 
            get
			{
				return __StatusSpecified;
            }
            set 
			{
				__StatusSpecified = value;
			}
        }

		public System.String Advice
		{
            get 
			{
				if ( this._AltatecOpts.Filters.GetFilter == null )
				{
                	return __Advice;
				}
				
				return (System.String)(this._AltatecOpts.Filters.GetFilter( this, "Advice", __Advice ));
            }
            set
			{
				object __x = this.SetFilter(value as System.String, "Advice" );

				if (__x != null)
				{
                	__Advice = (System.String)__x;
				}
			}
        }

		public System.String Template
		{
            get 
			{
				if ( this._AltatecOpts.Filters.GetFilter == null )
				{
                	return __Template;
				}
				
				return (System.String)(this._AltatecOpts.Filters.GetFilter( this, "Template", __Template ));
            }
            set
			{
				object __x = this.SetFilter(value as System.String, "Template" );

				if (__x != null)
				{
                	__Template = (System.String)__x;
				}
			}
        }

		public System.String TemplateComponent
		{
            get 
			{
				if ( this._AltatecOpts.Filters.GetFilter == null )
				{
                	return __TemplateComponent;
				}
				
				return (System.String)(this._AltatecOpts.Filters.GetFilter( this, "TemplateComponent", __TemplateComponent ));
            }
            set
			{
				object __x = this.SetFilter(value as System.String, "TemplateComponent" );

				if (__x != null)
				{
                	__TemplateComponent = (System.String)__x;
				}
			}
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		public System.String TemplateInstance
		{
            get 
			{
				if ( this._AltatecOpts.Filters.GetFilter == null )
				{
                	return __TemplateInstance;
				}
				
				return (System.String)(this._AltatecOpts.Filters.GetFilter( this, "TemplateInstance", __TemplateInstance ));
            }
            set
			{
				object __x = this.SetFilter(value as System.String, "TemplateInstance" );

				if (__x != null)
				{
                	__TemplateInstance = (System.String)__x;
				}
			}
        }

        [System.Xml.Serialization.XmlElementAttribute("DrugDelivery", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public DrugDeliveryType DrugDelivery {
            get
            {
				if ( this._AltatecOpts.DefaultCreate )
                {
					if (__DrugDelivery == null) { __DrugDelivery = new DrugDeliveryType(this); }
				}

                return __DrugDelivery;
            }
            set
			{
				__DrugDelivery = value;

				/**
				 * If local item is non-null, fix parent-child relationship
				 */

				if ( __DrugDelivery != null ) { __DrugDelivery._DeserializeFixParents( this ); }
			}
        }

        [System.Xml.Serialization.XmlElementAttribute("ControlledDrug", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public ControlledDrugInfoType ControlledDrug {
            get
            {
				if ( this._AltatecOpts.DefaultCreate )
                {
					if (__ControlledDrug == null) { __ControlledDrug = new ControlledDrugInfoType(this); }
				}

                return __ControlledDrug;
            }
            set
			{
				__ControlledDrug = value;

				/**
				 * If local item is non-null, fix parent-child relationship
				 */

				if ( __ControlledDrug != null ) { __ControlledDrug._DeserializeFixParents( this ); }
			}
        }

        [System.Xml.Serialization.XmlArrayAttribute("ProblemLinkList")]
        [System.Xml.Serialization.XmlArrayItemAttribute("Link", IsNullable=false)]
        public Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37.LinkType[] _ProblemLinkList {
            get
            {
                return LinkTypeCollection.ToArray( __ProblemLinkList );
            }
            set
			{
				__ProblemLinkList = LinkTypeCollection.FromArray( value );

				/**
				 * If local item is non-null, fix parent-child relationship
				 */

				if ( __ProblemLinkList != null ) { __ProblemLinkList._DeserializeFixParents( this ); }
			}
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public LinkTypeCollection ProblemLinkList
		{
            get
            {
				if (__ProblemLinkList == null) { __ProblemLinkList = new LinkTypeCollection(this); }

                return __ProblemLinkList;
            }
            set
			{
				__ProblemLinkList = value;

				/**
				 * If local item is non-null, fix parent-child relationship
				 */

				if ( __ProblemLinkList != null ) { __ProblemLinkList._DeserializeFixParents( this ); }
			}
        }


        public override string Xml
		{
			get
			{
				return(Altatec.MessageFramework.Xml.EmfXMLSerializer.ToXml(this,this.GetType()));
			}
		}

        public static MedicationType FromXml(string Xml)
		{
			MedicationType tmp = (MedicationType)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(MedicationType)));
			tmp._DeserializeFixParents(null);
			return tmp;
		}

		public static MedicationType FromXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions)
		{
			MedicationType tmp = (MedicationType)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(MedicationType)));
			tmp._AltatecOpts = xmlOptions;
			tmp._DeserializeFixParents(null);
			return tmp;
		}

		public static MedicationType FromLegacyXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions)
		{
			var tmp = new MedicationType(xmlOptions);
			Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, tmp);
			return tmp;
		}

		public static MedicationType FromLegacyXml(string Xml)
		{
			var tmp = new MedicationType(true, false);
			Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, tmp);
			return tmp;
		}

		//Instantiate default value objects for the attributes - do this if class is created

		public override void InitAttrs()
		{
			base.InitAttrs();
		}


		//Instantiate objects for string representations of the enums
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string IssueMethodStringRep
		{
			get
			{
				return Altatec.MessageFramework.Xml.EmfEnum.XMLString(IssueMethod);
			}
			set
			{
				IssueMethod = (MedicationTypeIssueMethod)Altatec.MessageFramework.Xml.EmfEnum.Parse(typeof(MedicationTypeIssueMethod),value);
			}
		}


        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string PrescriptionTypeStringRep
		{
			get
			{
				return Altatec.MessageFramework.Xml.EmfEnum.XMLString(PrescriptionType);
			}
			set
			{
				PrescriptionType = (MedicationTypePrescriptionType)Altatec.MessageFramework.Xml.EmfEnum.Parse(typeof(MedicationTypePrescriptionType),value);
			}
		}


        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string StatusStringRep
		{
			get
			{
				return Altatec.MessageFramework.Xml.EmfEnum.XMLString(Status);
			}
			set
			{
				Status = (MedicationTypeStatus)Altatec.MessageFramework.Xml.EmfEnum.Parse(typeof(MedicationTypeStatus),value);
			}
		}

		//Clear all defined flags

		public override void ClearAttributes()
		{
			base.ClearAttributes();

			IssueMethodSpecified = false;
			QuantitySpecified = false;
			PrescriptionTypeSpecified = false;
			StatusSpecified = false;
		}


        public MedicationType(Altatec.MessageFramework.Xml.IEmfXML parentObj) : base(parentObj)
		{
			//Clear all flags if not already
			this.ClearAttributes();

			//If defaults are wanted, then instantiate non-attribute default objects
			this.InitAttrs();

		}
        public MedicationType(Altatec.MessageFramework.Xml.EmfXmlOptions opts) : base(opts)
		{
			//Clear all flags if not already
			this.ClearAttributes();

			//If defaults are wanted, then instantiate non-attribute default objects
			this.InitAttrs();

		}
        public MedicationType() : base((Altatec.MessageFramework.Xml.IEmfXML)null)
		{
			//Clear all flags if not already
			this.ClearAttributes();

			//If defaults are wanted, then instantiate non-attribute default objects
			this.InitAttrs();

		}
        public MedicationType(bool DefaultCreate, bool DefaultAttributes) : base((Altatec.MessageFramework.Xml.IEmfXML)null)
		{
			this._AltatecOpts.DefaultCreate = DefaultCreate;
			this._AltatecOpts.DefaultAttributes = DefaultAttributes;

			//Clear all flags if not already
			this.ClearAttributes();

			//If defaults are wanted, then instantiate non-attribute default objects
			this.InitAttrs();

		}


		// Fix the parent-child relationship between this object and it's chidlren - necessary after deserialization because all __ variables will be null

		public override void _DeserializeFixParents( Altatec.MessageFramework.Xml.IEmfXML parentObj )
		{
			base._DeserializeFixParents(parentObj);

			if (__Drug != null) { __Drug._DeserializeFixParents(this); }
			if (__ControlledDrug != null) { __ControlledDrug._DeserializeFixParents(this); }
			if (__OriginalAuthor != null) { __OriginalAuthor._DeserializeFixParents(this); }
			if (__ProblemLinkList != null) { __ProblemLinkList._DeserializeFixParents(this); }
			if (__AuthorisedUserID != null) { __AuthorisedUserID._DeserializeFixParents(this); }
			if (__DrugDelivery != null) { __DrugDelivery._DeserializeFixParents(this); }

			if ( this._AltatecOpts.Filters.SetFilter != null )
			{
				if ( this.StatusSpecified ) { this.Status = __Status; } 
				if ( this.IssueMethodSpecified ) { this.IssueMethod = __IssueMethod; } 
				if ( this.QuantitySpecified ) { this.Quantity = __Quantity; } 
				if ( this.PrescriptionTypeSpecified ) { this.PrescriptionType = __PrescriptionType; } 
				this.Template = __Template; 
				this.Dosage = __Dosage; 
				this.TemplateInstance = __TemplateInstance; 
				this.PharmacyText = __PharmacyText; 
				this.DateRxExpire = __DateRxExpire; 
				this.AssignedDate = __AssignedDate; 
				this.AuthorisedIssue = __AuthorisedIssue; 
				this.MixtureIndicator = __MixtureIndicator; 
				this.DrugSource = __DrugSource; 
				this.Duration = __Duration; 
				this.RxText = __RxText; 
				this.RxReviewDate = __RxReviewDate; 
				this.DateLastIssue = __DateLastIssue; 
				this.Advice = __Advice; 
				this.QuantityRepresentation = __QuantityRepresentation; 
				this.QuantityUnits = __QuantityUnits; 
				this.TemplateComponent = __TemplateComponent; 
				this.IssueCount = __IssueCount; 
				this.DoseAbbreviation = __DoseAbbreviation; 
			}
		}

		//Item is defined
			public bool RxText_IsDefined
		{
			get
			{
				return __RxText != null;
			}
		}

		//Item is defined
			public bool OriginalAuthor_IsDefined
		{
			get
			{
				if (__OriginalAuthor == null) return false;
				else if (__OriginalAuthor != null)        return ((Altatec.MessageFramework.Xml.IEmfXML)__OriginalAuthor)._IsDefined(); 
				else return true;
			}
		}

		//Item is defined
			public bool QuantityRepresentation_IsDefined
		{
			get
			{
				return __QuantityRepresentation != null;
			}
		}

		//Item is defined
			public bool ProblemLinkList_IsDefined
		{
			get
			{
				if (__ProblemLinkList == null) return false;
				else if (__ProblemLinkList != null)        return ((Altatec.MessageFramework.Xml.IEmfXML)__ProblemLinkList)._IsDefined(); 
				else return true;
			}
		}

		//Item is defined
			public bool Duration_IsDefined
		{
			get
			{
				return __Duration != null;
			}
		}

		//Item is defined
			public bool AuthorisedIssue_IsDefined
		{
			get
			{
				return __AuthorisedIssue != null;
			}
		}

		//Item is defined
			public bool TemplateInstance_IsDefined
		{
			get
			{
				return __TemplateInstance != null;
			}
		}

		//Item is defined
			public bool DateLastIssue_IsDefined
		{
			get
			{
				return __DateLastIssue != null;
			}
		}

		//Item is defined
			public bool TemplateComponent_IsDefined
		{
			get
			{
				return __TemplateComponent != null;
			}
		}

		//Item is defined
			public bool Template_IsDefined
		{
			get
			{
				return __Template != null;
			}
		}

		//Item is defined
			public bool AssignedDate_IsDefined
		{
			get
			{
				return __AssignedDate != null;
			}
		}

		//Item is defined
			public bool AuthorisedUserID_IsDefined
		{
			get
			{
				if (__AuthorisedUserID == null) return false;
				else if (__AuthorisedUserID != null)        return ((Altatec.MessageFramework.Xml.IEmfXML)__AuthorisedUserID)._IsDefined(); 
				else return true;
			}
		}

		//Item is defined
			public bool ControlledDrug_IsDefined
		{
			get
			{
				if (__ControlledDrug == null) return false;
				else if (__ControlledDrug != null)        return ((Altatec.MessageFramework.Xml.IEmfXML)__ControlledDrug)._IsDefined(); 
				else return true;
			}
		}

		//Item is defined
			public bool Dosage_IsDefined
		{
			get
			{
				return __Dosage != null;
			}
		}

		//Item is defined
			public bool DrugSource_IsDefined
		{
			get
			{
				return __DrugSource != null;
			}
		}

		//Item is defined
			public bool Advice_IsDefined
		{
			get
			{
				return __Advice != null;
			}
		}

		//Item is defined
			public bool DoseAbbreviation_IsDefined
		{
			get
			{
				return __DoseAbbreviation != null;
			}
		}

		//Item is defined
			public bool PharmacyText_IsDefined
		{
			get
			{
				return __PharmacyText != null;
			}
		}

		//Item is defined
			public bool DrugDelivery_IsDefined
		{
			get
			{
				if (__DrugDelivery == null) return false;
				else if (__DrugDelivery != null)        return ((Altatec.MessageFramework.Xml.IEmfXML)__DrugDelivery)._IsDefined(); 
				else return true;
			}
		}

		//Item is defined
			public bool Drug_IsDefined
		{
			get
			{
				if (__Drug == null) return false;
				else if (__Drug != null)        return ((Altatec.MessageFramework.Xml.IEmfXML)__Drug)._IsDefined(); 
				else return true;
			}
		}

		//Item is defined
			public bool QuantityUnits_IsDefined
		{
			get
			{
				return __QuantityUnits != null;
			}
		}

		//Item is defined
			public bool RxReviewDate_IsDefined
		{
			get
			{
				return __RxReviewDate != null;
			}
		}

		//Item is defined
			public bool DateRxExpire_IsDefined
		{
			get
			{
				return __DateRxExpire != null;
			}
		}

		//Item is defined
			public bool MixtureIndicator_IsDefined
		{
			get
			{
				return __MixtureIndicator != null;
			}
		}

		//Item is defined
			public bool IssueCount_IsDefined
		{
			get
			{
				return __IssueCount != null;
			}
		}


public string _NameMangled(string elementName)
{
	if (elementName == "Link")
	{
		return ("ProblemLinkList");
	}		
	
	return (null);
}

    }
}
