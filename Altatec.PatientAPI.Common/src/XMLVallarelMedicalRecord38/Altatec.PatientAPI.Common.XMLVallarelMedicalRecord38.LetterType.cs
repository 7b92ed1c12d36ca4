namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38
{
    using System.Xml.Serialization;




    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
	public partial class LetterType: CodedItemBaseType {
		
		private IdentType __Requester;
		private StringCodeType __ReasonTerm;
		private IdentType __Provider;
		private IdentType __Author;
		private string __RequestRef;
		private System.DateTime __DatedEffective;
		private bool __DatedEffectiveSpecified;
		private Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.TesttypeType __Testtype;
		private bool __TesttypeSpecified;
		private string __AssociatedText;
		private IdentType __InformationSource;
		private IdentType __Status;
        [System.Xml.Serialization.XmlElementAttribute("Requester", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public IdentType Requester
        {
            get
            {
				bool filt = (this._AltatecOpts.DefaultCreate == false);
				if (!filt) 
				{
					filt = !(this.__Requester == null);
					if (!filt) {
						this.__Requester = ((IdentType)(new IdentType(this)));
					}
				}
                return this.__Requester;
            }
            set
            {
                this.__Requester = value;
                if ((this.__Requester != null)) {
					this.__Requester._DeserializeFixParents(this);
				}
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
        
        [System.Xml.Serialization.XmlElementAttribute("Author", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public IdentType Author
        {
            get
            {
				bool filt = (this._AltatecOpts.DefaultCreate == false);
				if (!filt) 
				{
					filt = !(this.__Author == null);
					if (!filt) {
						this.__Author = ((IdentType)(new IdentType(this)));
					}
				}
                return this.__Author;
            }
            set
            {
                this.__Author = value;
                if ((this.__Author != null)) {
					this.__Author._DeserializeFixParents(this);
				}
            }
        }
        
        public string RequestRef
        {
            get
            {
				if ((this._AltatecOpts.Filters.GetFilter== null)) {
					return this.__RequestRef;
				} else {
					return ((string)(this._AltatecOpts.Filters.GetFilter(this, "RequestRef", this.__RequestRef)));
				}
            }
            set
            {
				object tempp = this.SetFilter(value, "RequestRef");
				if ((tempp != null)) {
					this.__RequestRef = ((string)(tempp));
				}
            }
        }
        
        public System.DateTime DatedEffective
        {
            get
            {
				if ((this._AltatecOpts.Filters.GetFilter== null)) {
					return this.__DatedEffective;
				} else {
					return ((System.DateTime)(this._AltatecOpts.Filters.GetFilter(this, "DatedEffective", this.__DatedEffective)));
				}
            }
            set
            {
				object tempp = this.SetFilter(value, "DatedEffective");
				if ((tempp != null)) {
					this.__DatedEffective = ((System.DateTime)(tempp));
				}
				this.DatedEffectiveSpecified = (tempp != null);
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DatedEffectiveSpecified
        {
            get
            {
                return this.__DatedEffectiveSpecified;
            }
            set
            {
                this.__DatedEffectiveSpecified = value;
            }
        }
        
        public Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.TesttypeType Testtype
        {
            get
            {
				if ((this._AltatecOpts.Filters.GetFilter== null)) {
					return this.__Testtype;
				} else {
					return ((Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.TesttypeType)(this._AltatecOpts.Filters.GetFilter(this, "Testtype", this.__Testtype)));
				}
            }
            set
            {
				object tempp = this.SetFilter(value, "Testtype");
				if ((tempp != null)) {
					this.__Testtype = ((Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.TesttypeType)(tempp));
				}
				this.TesttypeSpecified = (tempp != null);
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TesttypeSpecified
        {
            get
            {
                return this.__TesttypeSpecified;
            }
            set
            {
                this.__TesttypeSpecified = value;
            }
        }
        
        public string AssociatedText
        {
            get
            {
				if ((this._AltatecOpts.Filters.GetFilter== null)) {
					return this.__AssociatedText;
				} else {
					return ((string)(this._AltatecOpts.Filters.GetFilter(this, "AssociatedText", this.__AssociatedText)));
				}
            }
            set
            {
				object tempp = this.SetFilter(value, "AssociatedText");
				if ((tempp != null)) {
					this.__AssociatedText = ((string)(tempp));
				}
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("InformationSource", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public IdentType InformationSource
        {
            get
            {
				bool filt = (this._AltatecOpts.DefaultCreate == false);
				if (!filt) 
				{
					filt = !(this.__InformationSource == null);
					if (!filt) {
						this.__InformationSource = ((IdentType)(new IdentType(this)));
					}
				}
                return this.__InformationSource;
            }
            set
            {
                this.__InformationSource = value;
                if ((this.__InformationSource != null)) {
					this.__InformationSource._DeserializeFixParents(this);
				}
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Status", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public IdentType Status
        {
            get
            {
				bool filt = (this._AltatecOpts.DefaultCreate == false);
				if (!filt) 
				{
					filt = !(this.__Status == null);
					if (!filt) {
						this.__Status = ((IdentType)(new IdentType(this)));
					}
				}
                return this.__Status;
            }
            set
            {
                this.__Status = value;
                if ((this.__Status != null)) {
					this.__Status._DeserializeFixParents(this);
				}
            }
        }
        
		public override string Xml {
			get {
				return Altatec.MessageFramework.Xml.EmfXMLSerializer.ToXml(this, this.GetType());
			}
		}
		
		
		public static new LetterType FromXml(string Xml) {
			LetterType result = ((LetterType)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(LetterType))));
			result._DeserializeFixParents(null);
			return result;
		}
		
		public static new LetterType FromXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
			LetterType result = ((LetterType)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(LetterType))));
			result._AltatecOpts = xmlOptions;
			result._DeserializeFixParents(null);
			return result;
		}
		
		public static new LetterType FromLegacyXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
			LetterType result = new LetterType(xmlOptions);
			Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, result);
			return result;
		}
		
		public static new LetterType FromLegacyXml(string Xml) {
			LetterType result = new LetterType(true, false);
			Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, result);
			return result;
		}
		
		public override void InitAttrs() {
			base.InitAttrs();
		}
		
		public override void ClearAttributes() {
			base.ClearAttributes();
			this.DatedEffectiveSpecified = false;
			this.TesttypeSpecified = false;
		}
		
		public LetterType(Altatec.MessageFramework.Xml.IEmfXML parentObj) : 
				base(parentObj) {
			this.ClearAttributes();
			this.InitAttrs();
		}
		
		public LetterType(Altatec.MessageFramework.Xml.EmfXmlOptions opts) : 
				base(opts) {
			this.ClearAttributes();
			this.InitAttrs();
		}
		
		public LetterType() : 
				base((Altatec.MessageFramework.Xml.IEmfXML)null) {
			this.ClearAttributes();
			this.InitAttrs();
		}
		
		public LetterType(bool DefaultCreate, bool DefaultAttributes) : 
				base((Altatec.MessageFramework.Xml.IEmfXML)null) {
			this._AltatecOpts.DefaultCreate = DefaultCreate;
			this._AltatecOpts.DefaultAttributes = DefaultAttributes;
			this.ClearAttributes();
			this.InitAttrs();
		}
		
		public override void _DeserializeFixParents(Altatec.MessageFramework.Xml.IEmfXML parentObj) {
			base._DeserializeFixParents(parentObj);
			bool filt = (this.__Provider == null);
			if (!filt) {
				this.__Provider._DeserializeFixParents(this);
			}
			filt = (this.__Author == null);
			if (!filt) {
				this.__Author._DeserializeFixParents(this);
			}
			filt = (this.__Requester == null);
			if (!filt) {
				this.__Requester._DeserializeFixParents(this);
			}
			filt = (this.__Status == null);
			if (!filt) {
				this.__Status._DeserializeFixParents(this);
			}
			filt = (this.__ReasonTerm == null);
			if (!filt) {
				this.__ReasonTerm._DeserializeFixParents(this);
			}
			filt = (this.__InformationSource == null);
			if (!filt) {
				this.__InformationSource._DeserializeFixParents(this);
			}
			filt = (this._AltatecOpts.Filters.SetFilter == null);
			if (!filt) {
				filt = !this.DatedEffectiveSpecified;
				if (!filt) {
					this.DatedEffective = this.__DatedEffective;
				}
				filt = !this.TesttypeSpecified;
				if (!filt) {
					this.Testtype = this.__Testtype;
				}
				this.AssociatedText = this.__AssociatedText;
				this.RequestRef = this.__RequestRef;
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
		
		public bool Status_IsDefined {
			get {
				bool defined = !(this.__Status == null);
				if (defined == false) {
					return false;
				}
				defined = !(this.__Status == null);
				if (defined == false) return  true;
				return this.__Status._IsDefined();
			}
		}
		
		public bool Requester_IsDefined {
			get {
				bool defined = !(this.__Requester == null);
				if (defined == false) {
					return false;
				}
				defined = !(this.__Requester == null);
				if (defined == false) return  true;
				return this.__Requester._IsDefined();
			}
		}
		
		public bool AssociatedText_IsDefined {
			get {
				return !(this.__AssociatedText == null);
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
		
		public bool InformationSource_IsDefined {
			get {
				bool defined = !(this.__InformationSource == null);
				if (defined == false) {
					return false;
				}
				defined = !(this.__InformationSource == null);
				if (defined == false) return  true;
				return this.__InformationSource._IsDefined();
			}
		}
		
		public bool Author_IsDefined {
			get {
				bool defined = !(this.__Author == null);
				if (defined == false) {
					return false;
				}
				defined = !(this.__Author == null);
				if (defined == false) return  true;
				return this.__Author._IsDefined();
			}
		}
		
		public bool RequestRef_IsDefined {
			get {
				return !(this.__RequestRef == null);
			}
		}
	}
}
