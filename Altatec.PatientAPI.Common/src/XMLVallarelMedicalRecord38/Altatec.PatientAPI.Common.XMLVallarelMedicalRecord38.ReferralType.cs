namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38
{
    using System.Xml.Serialization;




    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
	public class ReferralType: CodedItemBaseType {
		
		private IdentType __Consultant;
		private IdentType __Provider;
		private StringCodeType __Speciality;
		private Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.ReferralTypeRequestType __RequestType;
		private bool __RequestTypeSpecified;
		private IdentType __Team;
		private string __ReferralReason;
		private Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.ReferralTypeCommunity __Community;
		private bool __CommunitySpecified;
		private Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.ReferralTypeUrgency __Urgency;
		private bool __UrgencySpecified;
		private Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.ReferralTypeNHS __NHS;
		private bool __NHSSpecified;
		private Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.ReferralTypeTransport __Transport;
		private bool __TransportSpecified;
		private string __ReferralRef;
		private IdentType __SourceType;
		private string __Direction;
		private IdentType __SourceLocation;
		private System.DateTime __DatedReferral;
		private bool __DatedReferralSpecified;
		private sbyte __Rejected;
		private bool __RejectedSpecified;
		private string __RejectionReason;
		private sbyte __Accepted;
		private bool __AcceptedSpecified;
		private sbyte __Assessed;
		private bool __AssessedSpecified;
		private StringCodeType __ReasonTerm;
		private string __SourceDescription;
		private IdentType __SourceSpeciality;
		private string __ReferralMode;
        [System.Xml.Serialization.XmlElementAttribute("Consultant", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public IdentType Consultant
        {
            get
            {
				bool filt = (this._AltatecOpts.DefaultCreate == false);
				if (!filt) 
				{
					filt = !(this.__Consultant == null);
					if (!filt) {
						this.__Consultant = ((IdentType)(new IdentType(this)));
					}
				}
                return this.__Consultant;
            }
            set
            {
                this.__Consultant = value;
                if ((this.__Consultant != null)) {
					this.__Consultant._DeserializeFixParents(this);
				}
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Provider", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public IdentType Provider
        {
            get
            {
				bool filt = (this._AltatecOpts.DefaultCreate == false);
				if (!filt) 
				{
					filt = !(this.__Provider == null);
					if (!filt) {
						this.__Provider = ((IdentType)(new IdentType(this)));
					}
				}
                return this.__Provider;
            }
            set
            {
                this.__Provider = value;
                if ((this.__Provider != null)) {
					this.__Provider._DeserializeFixParents(this);
				}
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Speciality", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public StringCodeType Speciality
        {
            get
            {
				bool filt = (this._AltatecOpts.DefaultCreate == false);
				if (!filt) 
				{
					filt = !(this.__Speciality == null);
					if (!filt) {
						this.__Speciality = ((StringCodeType)(new StringCodeType(this)));
					}
				}
                return this.__Speciality;
            }
            set
            {
                this.__Speciality = value;
                if ((this.__Speciality != null)) {
					this.__Speciality._DeserializeFixParents(this);
				}
            }
        }
        
        public Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.ReferralTypeRequestType RequestType
        {
            get
            {
				if ((this._AltatecOpts.Filters.GetFilter== null)) {
					return this.__RequestType;
				} else {
					return ((Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.ReferralTypeRequestType)(this._AltatecOpts.Filters.GetFilter(this, "RequestType", this.__RequestType)));
				}
            }
            set
            {
				object tempp = this.SetFilter(value, "RequestType");
				if ((tempp != null)) {
					this.__RequestType = ((Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.ReferralTypeRequestType)(tempp));
				}
				this.RequestTypeSpecified = (tempp != null);
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RequestTypeSpecified
        {
            get
            {
                return this.__RequestTypeSpecified;
            }
            set
            {
                this.__RequestTypeSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Team", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public IdentType Team
        {
            get
            {
				bool filt = (this._AltatecOpts.DefaultCreate == false);
				if (!filt) 
				{
					filt = !(this.__Team == null);
					if (!filt) {
						this.__Team = ((IdentType)(new IdentType(this)));
					}
				}
                return this.__Team;
            }
            set
            {
                this.__Team = value;
                if ((this.__Team != null)) {
					this.__Team._DeserializeFixParents(this);
				}
            }
        }
        
        public string ReferralReason
        {
            get
            {
				if ((this._AltatecOpts.Filters.GetFilter== null)) {
					return this.__ReferralReason;
				} else {
					return ((string)(this._AltatecOpts.Filters.GetFilter(this, "ReferralReason", this.__ReferralReason)));
				}
            }
            set
            {
				object tempp = this.SetFilter(value, "ReferralReason");
				if ((tempp != null)) {
					this.__ReferralReason = ((string)(tempp));
				}
            }
        }
        
        public Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.ReferralTypeCommunity Community
        {
            get
            {
				if ((this._AltatecOpts.Filters.GetFilter== null)) {
					return this.__Community;
				} else {
					return ((Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.ReferralTypeCommunity)(this._AltatecOpts.Filters.GetFilter(this, "Community", this.__Community)));
				}
            }
            set
            {
				object tempp = this.SetFilter(value, "Community");
				if ((tempp != null)) {
					this.__Community = ((Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.ReferralTypeCommunity)(tempp));
				}
				this.CommunitySpecified = (tempp != null);
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CommunitySpecified
        {
            get
            {
                return this.__CommunitySpecified;
            }
            set
            {
                this.__CommunitySpecified = value;
            }
        }
        
        public Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.ReferralTypeUrgency Urgency
        {
            get
            {
				if ((this._AltatecOpts.Filters.GetFilter== null)) {
					return this.__Urgency;
				} else {
					return ((Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.ReferralTypeUrgency)(this._AltatecOpts.Filters.GetFilter(this, "Urgency", this.__Urgency)));
				}
            }
            set
            {
				object tempp = this.SetFilter(value, "Urgency");
				if ((tempp != null)) {
					this.__Urgency = ((Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.ReferralTypeUrgency)(tempp));
				}
				this.UrgencySpecified = (tempp != null);
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UrgencySpecified
        {
            get
            {
                return this.__UrgencySpecified;
            }
            set
            {
                this.__UrgencySpecified = value;
            }
        }
        
        public Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.ReferralTypeNHS NHS
        {
            get
            {
				if ((this._AltatecOpts.Filters.GetFilter== null)) {
					return this.__NHS;
				} else {
					return ((Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.ReferralTypeNHS)(this._AltatecOpts.Filters.GetFilter(this, "NHS", this.__NHS)));
				}
            }
            set
            {
				object tempp = this.SetFilter(value, "NHS");
				if ((tempp != null)) {
					this.__NHS = ((Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.ReferralTypeNHS)(tempp));
				}
				this.NHSSpecified = (tempp != null);
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool NHSSpecified
        {
            get
            {
                return this.__NHSSpecified;
            }
            set
            {
                this.__NHSSpecified = value;
            }
        }
        
        public Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.ReferralTypeTransport Transport
        {
            get
            {
				if ((this._AltatecOpts.Filters.GetFilter== null)) {
					return this.__Transport;
				} else {
					return ((Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.ReferralTypeTransport)(this._AltatecOpts.Filters.GetFilter(this, "Transport", this.__Transport)));
				}
            }
            set
            {
				object tempp = this.SetFilter(value, "Transport");
				if ((tempp != null)) {
					this.__Transport = ((Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.ReferralTypeTransport)(tempp));
				}
				this.TransportSpecified = (tempp != null);
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TransportSpecified
        {
            get
            {
                return this.__TransportSpecified;
            }
            set
            {
                this.__TransportSpecified = value;
            }
        }
        
        public string ReferralRef
        {
            get
            {
				if ((this._AltatecOpts.Filters.GetFilter== null)) {
					return this.__ReferralRef;
				} else {
					return ((string)(this._AltatecOpts.Filters.GetFilter(this, "ReferralRef", this.__ReferralRef)));
				}
            }
            set
            {
				object tempp = this.SetFilter(value, "ReferralRef");
				if ((tempp != null)) {
					this.__ReferralRef = ((string)(tempp));
				}
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("SourceType", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public IdentType SourceType
        {
            get
            {
				bool filt = (this._AltatecOpts.DefaultCreate == false);
				if (!filt) 
				{
					filt = !(this.__SourceType == null);
					if (!filt) {
						this.__SourceType = ((IdentType)(new IdentType(this)));
					}
				}
                return this.__SourceType;
            }
            set
            {
                this.__SourceType = value;
                if ((this.__SourceType != null)) {
					this.__SourceType._DeserializeFixParents(this);
				}
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string Direction
        {
            get
            {
				if ((this._AltatecOpts.Filters.GetFilter== null)) {
					return this.__Direction;
				} else {
					return ((string)(this._AltatecOpts.Filters.GetFilter(this, "Direction", this.__Direction)));
				}
            }
            set
            {
				object tempp = this.SetFilter(value, "Direction");
				if ((tempp != null)) {
					this.__Direction = ((string)(tempp));
				}
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("SourceLocation", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public IdentType SourceLocation
        {
            get
            {
				bool filt = (this._AltatecOpts.DefaultCreate == false);
				if (!filt) 
				{
					filt = !(this.__SourceLocation == null);
					if (!filt) {
						this.__SourceLocation = ((IdentType)(new IdentType(this)));
					}
				}
                return this.__SourceLocation;
            }
            set
            {
                this.__SourceLocation = value;
                if ((this.__SourceLocation != null)) {
					this.__SourceLocation._DeserializeFixParents(this);
				}
            }
        }
        
        public System.DateTime DatedReferral
        {
            get
            {
				if ((this._AltatecOpts.Filters.GetFilter== null)) {
					return this.__DatedReferral;
				} else {
					return ((System.DateTime)(this._AltatecOpts.Filters.GetFilter(this, "DatedReferral", this.__DatedReferral)));
				}
            }
            set
            {
				object tempp = this.SetFilter(value, "DatedReferral");
				if ((tempp != null)) {
					this.__DatedReferral = ((System.DateTime)(tempp));
				}
				this.DatedReferralSpecified = (tempp != null);
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DatedReferralSpecified
        {
            get
            {
                return this.__DatedReferralSpecified;
            }
            set
            {
                this.__DatedReferralSpecified = value;
            }
        }
        
        public sbyte Rejected
        {
            get
            {
				if ((this._AltatecOpts.Filters.GetFilter== null)) {
					return this.__Rejected;
				} else {
					return ((sbyte)(this._AltatecOpts.Filters.GetFilter(this, "Rejected", this.__Rejected)));
				}
            }
            set
            {
				object tempp = this.SetFilter(value, "Rejected");
				if ((tempp != null)) {
					this.__Rejected = ((sbyte)(tempp));
				}
				this.RejectedSpecified = (tempp != null);
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RejectedSpecified
        {
            get
            {
                return this.__RejectedSpecified;
            }
            set
            {
                this.__RejectedSpecified = value;
            }
        }
        
        public string RejectionReason
        {
            get
            {
				if ((this._AltatecOpts.Filters.GetFilter== null)) {
					return this.__RejectionReason;
				} else {
					return ((string)(this._AltatecOpts.Filters.GetFilter(this, "RejectionReason", this.__RejectionReason)));
				}
            }
            set
            {
				object tempp = this.SetFilter(value, "RejectionReason");
				if ((tempp != null)) {
					this.__RejectionReason = ((string)(tempp));
				}
            }
        }
        
        public sbyte Accepted
        {
            get
            {
				if ((this._AltatecOpts.Filters.GetFilter== null)) {
					return this.__Accepted;
				} else {
					return ((sbyte)(this._AltatecOpts.Filters.GetFilter(this, "Accepted", this.__Accepted)));
				}
            }
            set
            {
				object tempp = this.SetFilter(value, "Accepted");
				if ((tempp != null)) {
					this.__Accepted = ((sbyte)(tempp));
				}
				this.AcceptedSpecified = (tempp != null);
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AcceptedSpecified
        {
            get
            {
                return this.__AcceptedSpecified;
            }
            set
            {
                this.__AcceptedSpecified = value;
            }
        }
        
        public sbyte Assessed
        {
            get
            {
				if ((this._AltatecOpts.Filters.GetFilter== null)) {
					return this.__Assessed;
				} else {
					return ((sbyte)(this._AltatecOpts.Filters.GetFilter(this, "Assessed", this.__Assessed)));
				}
            }
            set
            {
				object tempp = this.SetFilter(value, "Assessed");
				if ((tempp != null)) {
					this.__Assessed = ((sbyte)(tempp));
				}
				this.AssessedSpecified = (tempp != null);
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AssessedSpecified
        {
            get
            {
                return this.__AssessedSpecified;
            }
            set
            {
                this.__AssessedSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ReasonTerm", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public StringCodeType ReasonTerm
        {
            get
            {
				bool filt = (this._AltatecOpts.DefaultCreate == false);
				if (!filt) 
				{
					filt = !(this.__ReasonTerm == null);
					if (!filt) {
						this.__ReasonTerm = ((StringCodeType)(new StringCodeType(this)));
					}
				}
                return this.__ReasonTerm;
            }
            set
            {
                this.__ReasonTerm = value;
                if ((this.__ReasonTerm != null)) {
					this.__ReasonTerm._DeserializeFixParents(this);
				}
            }
        }
        
        public string SourceDescription
        {
            get
            {
				if ((this._AltatecOpts.Filters.GetFilter== null)) {
					return this.__SourceDescription;
				} else {
					return ((string)(this._AltatecOpts.Filters.GetFilter(this, "SourceDescription", this.__SourceDescription)));
				}
            }
            set
            {
				object tempp = this.SetFilter(value, "SourceDescription");
				if ((tempp != null)) {
					this.__SourceDescription = ((string)(tempp));
				}
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("SourceSpeciality", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public IdentType SourceSpeciality
        {
            get
            {
				bool filt = (this._AltatecOpts.DefaultCreate == false);
				if (!filt) 
				{
					filt = !(this.__SourceSpeciality == null);
					if (!filt) {
						this.__SourceSpeciality = ((IdentType)(new IdentType(this)));
					}
				}
                return this.__SourceSpeciality;
            }
            set
            {
                this.__SourceSpeciality = value;
                if ((this.__SourceSpeciality != null)) {
					this.__SourceSpeciality._DeserializeFixParents(this);
				}
            }
        }
        
        public string ReferralMode
        {
            get
            {
				if ((this._AltatecOpts.Filters.GetFilter== null)) {
					return this.__ReferralMode;
				} else {
					return ((string)(this._AltatecOpts.Filters.GetFilter(this, "ReferralMode", this.__ReferralMode)));
				}
            }
            set
            {
				object tempp = this.SetFilter(value, "ReferralMode");
				if ((tempp != null)) {
					this.__ReferralMode = ((string)(tempp));
				}
            }
        }
        
		public override string Xml {
			get {
				return Altatec.MessageFramework.Xml.EmfXMLSerializer.ToXml(this, this.GetType());
			}
		}
		
		
		public static new ReferralType FromXml(string Xml) {
			ReferralType result = ((ReferralType)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(ReferralType))));
			result._DeserializeFixParents(null);
			return result;
		}
		
		public static new ReferralType FromXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
			ReferralType result = ((ReferralType)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(ReferralType))));
			result._AltatecOpts = xmlOptions;
			result._DeserializeFixParents(null);
			return result;
		}
		
		public static new ReferralType FromLegacyXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
			ReferralType result = new ReferralType(xmlOptions);
			Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, result);
			return result;
		}
		
		public static new ReferralType FromLegacyXml(string Xml) {
			ReferralType result = new ReferralType(true, false);
			Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, result);
			return result;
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
			this.DatedReferralSpecified = false;
			this.RejectedSpecified = false;
			this.AcceptedSpecified = false;
			this.AssessedSpecified = false;
		}
		
		public ReferralType(Altatec.MessageFramework.Xml.IEmfXML parentObj) : 
				base(parentObj) {
			this.ClearAttributes();
			this.InitAttrs();
		}
		
		public ReferralType(Altatec.MessageFramework.Xml.EmfXmlOptions opts) : 
				base(opts) {
			this.ClearAttributes();
			this.InitAttrs();
		}
		
		public ReferralType() : 
				base(null) {
			this.ClearAttributes();
			this.InitAttrs();
		}
		
		public ReferralType(bool DefaultCreate, bool DefaultAttributes) : 
				base(null) {
			this._AltatecOpts.DefaultCreate = DefaultCreate;
			this._AltatecOpts.DefaultAttributes = DefaultAttributes;
			this.ClearAttributes();
			this.InitAttrs();
		}
		
		public override void _DeserializeFixParents(Altatec.MessageFramework.Xml.IEmfXML parentObj) {
			base._DeserializeFixParents(parentObj);
			bool filt = (this.__SourceLocation == null);
			if (!filt) {
				this.__SourceLocation._DeserializeFixParents(this);
			}
			filt = (this.__Provider == null);
			if (!filt) {
				this.__Provider._DeserializeFixParents(this);
			}
			filt = (this.__SourceType == null);
			if (!filt) {
				this.__SourceType._DeserializeFixParents(this);
			}
			filt = (this.__SourceSpeciality == null);
			if (!filt) {
				this.__SourceSpeciality._DeserializeFixParents(this);
			}
			filt = (this.__Consultant == null);
			if (!filt) {
				this.__Consultant._DeserializeFixParents(this);
			}
			filt = (this.__Speciality == null);
			if (!filt) {
				this.__Speciality._DeserializeFixParents(this);
			}
			filt = (this.__ReasonTerm == null);
			if (!filt) {
				this.__ReasonTerm._DeserializeFixParents(this);
			}
			filt = (this.__Team == null);
			if (!filt) {
				this.__Team._DeserializeFixParents(this);
			}
			filt = (this._AltatecOpts.Filters.SetFilter == null);
			if (!filt) {
				filt = !this.DatedReferralSpecified;
				if (!filt) {
					this.DatedReferral = this.__DatedReferral;
				}
				filt = !this.CommunitySpecified;
				if (!filt) {
					this.Community = this.__Community;
				}
				filt = !this.RequestTypeSpecified;
				if (!filt) {
					this.RequestType = this.__RequestType;
				}
				filt = !this.NHSSpecified;
				if (!filt) {
					this.NHS = this.__NHS;
				}
				filt = !this.TransportSpecified;
				if (!filt) {
					this.Transport = this.__Transport;
				}
				filt = !this.RejectedSpecified;
				if (!filt) {
					this.Rejected = this.__Rejected;
				}
				filt = !this.AcceptedSpecified;
				if (!filt) {
					this.Accepted = this.__Accepted;
				}
				filt = !this.UrgencySpecified;
				if (!filt) {
					this.Urgency = this.__Urgency;
				}
				filt = !this.AssessedSpecified;
				if (!filt) {
					this.Assessed = this.__Assessed;
				}
				this.RejectionReason = this.__RejectionReason;
				this.ReferralRef = this.__ReferralRef;
				this.Direction = this.__Direction;
				this.ReferralMode = this.__ReferralMode;
				this.ReferralReason = this.__ReferralReason;
				this.SourceDescription = this.__SourceDescription;
			}
		}

		
		
		public bool Team_IsDefined {
			get {
				bool defined = !(this.__Team == null);
				if (defined == false) {
					return false;
				}
				defined = !(this.__Team == null);
				if (defined == false) return  true;
				return this.__Team._IsDefined();
			}
		}
		
		public bool Consultant_IsDefined {
			get {
				bool defined = !(this.__Consultant == null);
				if (defined == false) {
					return false;
				}
				defined = !(this.__Consultant == null);
				if (defined == false) return  true;
				return this.__Consultant._IsDefined();
			}
		}
		
		public bool SourceSpeciality_IsDefined {
			get {
				bool defined = !(this.__SourceSpeciality == null);
				if (defined == false) {
					return false;
				}
				defined = !(this.__SourceSpeciality == null);
				if (defined == false) return  true;
				return this.__SourceSpeciality._IsDefined();
			}
		}
		
		public bool Speciality_IsDefined {
			get {
				bool defined = !(this.__Speciality == null);
				if (defined == false) {
					return false;
				}
				defined = !(this.__Speciality == null);
				if (defined == false) return  true;
				return this.__Speciality._IsDefined();
			}
		}
		
		public bool Direction_IsDefined {
			get {
				return !(this.__Direction == null);
			}
		}
		
		public bool SourceLocation_IsDefined {
			get {
				bool defined = !(this.__SourceLocation == null);
				if (defined == false) {
					return false;
				}
				defined = !(this.__SourceLocation == null);
				if (defined == false) return  true;
				return this.__SourceLocation._IsDefined();
			}
		}
		
		public bool ReferralRef_IsDefined {
			get {
				return !(this.__ReferralRef == null);
			}
		}
		
		public bool SourceType_IsDefined {
			get {
				bool defined = !(this.__SourceType == null);
				if (defined == false) {
					return false;
				}
				defined = !(this.__SourceType == null);
				if (defined == false) return  true;
				return this.__SourceType._IsDefined();
			}
		}
		
		public bool ReasonTerm_IsDefined {
			get {
				bool defined = !(this.__ReasonTerm == null);
				if (defined == false) {
					return false;
				}
				defined = !(this.__ReasonTerm == null);
				if (defined == false) return  true;
				return this.__ReasonTerm._IsDefined();
			}
		}
		
		public bool Provider_IsDefined {
			get {
				bool defined = !(this.__Provider == null);
				if (defined == false) {
					return false;
				}
				defined = !(this.__Provider == null);
				if (defined == false) return  true;
				return this.__Provider._IsDefined();
			}
		}
		
		public bool ReferralMode_IsDefined {
			get {
				return !(this.__ReferralMode == null);
			}
		}
		
		public bool RejectionReason_IsDefined {
			get {
				return !(this.__RejectionReason == null);
			}
		}
		
		public bool ReferralReason_IsDefined {
			get {
				return !(this.__ReferralReason == null);
			}
		}
		
		public bool SourceDescription_IsDefined {
			get {
				return !(this.__SourceDescription == null);
			}
		}
	}
}
