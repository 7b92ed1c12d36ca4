namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38
{
    using System.Xml.Serialization;




    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
	public partial class RecordStatusType: Altatec.MessageFramework.Xml.EmfXmlBaseType {
		
		private IdentType __PatientStatus;
		private IdentType __Pharmacy;
		private IdentType __Outreach;
		private IdentType __HealthAuthority;
        [System.Xml.Serialization.XmlElementAttribute("PatientStatus", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public IdentType PatientStatus
        {
            get
            {
				bool filt = (this._AltatecOpts.DefaultCreate == false);
				if (!filt) 
				{
					filt = !(this.__PatientStatus == null);
					if (!filt) {
						this.__PatientStatus = ((IdentType)(new IdentType(this)));
					}
				}
                return this.__PatientStatus;
            }
            set
            {
                this.__PatientStatus = value;
                if ((this.__PatientStatus != null)) {
					this.__PatientStatus._DeserializeFixParents(this);
				}
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Pharmacy", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public IdentType Pharmacy
        {
            get
            {
				bool filt = (this._AltatecOpts.DefaultCreate == false);
				if (!filt) 
				{
					filt = !(this.__Pharmacy == null);
					if (!filt) {
						this.__Pharmacy = ((IdentType)(new IdentType(this)));
					}
				}
                return this.__Pharmacy;
            }
            set
            {
                this.__Pharmacy = value;
                if ((this.__Pharmacy != null)) {
					this.__Pharmacy._DeserializeFixParents(this);
				}
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Outreach", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public IdentType Outreach
        {
            get
            {
				bool filt = (this._AltatecOpts.DefaultCreate == false);
				if (!filt) 
				{
					filt = !(this.__Outreach == null);
					if (!filt) {
						this.__Outreach = ((IdentType)(new IdentType(this)));
					}
				}
                return this.__Outreach;
            }
            set
            {
                this.__Outreach = value;
                if ((this.__Outreach != null)) {
					this.__Outreach._DeserializeFixParents(this);
				}
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("HealthAuthority", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public IdentType HealthAuthority
        {
            get
            {
				bool filt = (this._AltatecOpts.DefaultCreate == false);
				if (!filt) 
				{
					filt = !(this.__HealthAuthority == null);
					if (!filt) {
						this.__HealthAuthority = ((IdentType)(new IdentType(this)));
					}
				}
                return this.__HealthAuthority;
            }
            set
            {
                this.__HealthAuthority = value;
                if ((this.__HealthAuthority != null)) {
					this.__HealthAuthority._DeserializeFixParents(this);
				}
            }
        }
        
		public virtual string Xml {
			get {
				return Altatec.MessageFramework.Xml.EmfXMLSerializer.ToXml(this, this.GetType());
			}
		}
		
		
		public static new RecordStatusType FromXml(string Xml) {
			RecordStatusType result = ((RecordStatusType)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(RecordStatusType))));
			result._DeserializeFixParents(null);
			return result;
		}
		
		public static new RecordStatusType FromXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
			RecordStatusType result = ((RecordStatusType)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(RecordStatusType))));
			result._AltatecOpts = xmlOptions;
			result._DeserializeFixParents(null);
			return result;
		}
		
		public static new RecordStatusType FromLegacyXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
			RecordStatusType result = new RecordStatusType(xmlOptions);
			Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, result);
			return result;
		}
		
		public static new RecordStatusType FromLegacyXml(string Xml) {
			RecordStatusType result = new RecordStatusType(true, false);
			Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, result);
			return result;
		}
		
		public override void InitAttrs() {
			base.InitAttrs();
		}
		
		public override void ClearAttributes() {
			base.ClearAttributes();
		}
		
		public RecordStatusType(Altatec.MessageFramework.Xml.IEmfXML parentObj) : 
				base(parentObj) {
			this.ClearAttributes();
			this.InitAttrs();
		}
		
		public RecordStatusType(Altatec.MessageFramework.Xml.EmfXmlOptions opts) : 
				base(opts) {
			this.ClearAttributes();
			this.InitAttrs();
		}
		
		public RecordStatusType() : 
				base(null) {
			this.ClearAttributes();
			this.InitAttrs();
		}
		
		public RecordStatusType(bool DefaultCreate, bool DefaultAttributes) : 
				base(null) {
			this._AltatecOpts.DefaultCreate = DefaultCreate;
			this._AltatecOpts.DefaultAttributes = DefaultAttributes;
			this.ClearAttributes();
			this.InitAttrs();
		}
		
		public override void _DeserializeFixParents(Altatec.MessageFramework.Xml.IEmfXML parentObj) {
			base._DeserializeFixParents(parentObj);
			bool filt = (this.__Pharmacy == null);
			if (!filt) {
				this.__Pharmacy._DeserializeFixParents(this);
			}
			filt = (this.__HealthAuthority == null);
			if (!filt) {
				this.__HealthAuthority._DeserializeFixParents(this);
			}
			filt = (this.__Outreach == null);
			if (!filt) {
				this.__Outreach._DeserializeFixParents(this);
			}
			filt = (this.__PatientStatus == null);
			if (!filt) {
				this.__PatientStatus._DeserializeFixParents(this);
			}
		}

		
		
		public bool HealthAuthority_IsDefined {
			get {
				bool defined = !(this.__HealthAuthority == null);
				if (defined == false) {
					return false;
				}
				defined = !(this.__HealthAuthority == null);
				if (defined == false) return  true;
				return this.__HealthAuthority._IsDefined();
			}
		}
		
		public bool PatientStatus_IsDefined {
			get {
				bool defined = !(this.__PatientStatus == null);
				if (defined == false) {
					return false;
				}
				defined = !(this.__PatientStatus == null);
				if (defined == false) return  true;
				return this.__PatientStatus._IsDefined();
			}
		}
		
		public bool Outreach_IsDefined {
			get {
				bool defined = !(this.__Outreach == null);
				if (defined == false) {
					return false;
				}
				defined = !(this.__Outreach == null);
				if (defined == false) return  true;
				return this.__Outreach._IsDefined();
			}
		}
		
		public bool Pharmacy_IsDefined {
			get {
				bool defined = !(this.__Pharmacy == null);
				if (defined == false) {
					return false;
				}
				defined = !(this.__Pharmacy == null);
				if (defined == false) return  true;
				return this.__Pharmacy._IsDefined();
			}
		}
	}
}
