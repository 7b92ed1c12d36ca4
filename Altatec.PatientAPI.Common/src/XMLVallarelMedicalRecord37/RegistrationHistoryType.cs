namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37
{
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="http://www.records-vendor.example/open/MedicalRecord")]
    public class RegistrationHistoryType : Altatec.MessageFramework.Xml.EmfXmlBaseType {
        
        private string __DateRegistered;

        private string __DateDeregistered;

        private IntegerCodeType __PatientType;

        public string DateRegistered {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__DateRegistered;
                }
                else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "DateRegistered", this.__DateRegistered)));
                }
            }
            set {
                object newValue = this.SetFilter(value, "DateRegistered");
                if ((newValue != null)) {
                    this.__DateRegistered = ((string)(newValue));
                }
            }
        }

        public string DateDeregistered {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__DateDeregistered;
                }
                else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "DateDeregistered", this.__DateDeregistered)));
                }
            }
            set {
                object newValue = this.SetFilter(value, "DateDeregistered");
                if ((newValue != null)) {
                    this.__DateDeregistered = ((string)(newValue));
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("PatientType", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public IntegerCodeType PatientType {
            get {
                if (this._AltatecOpts.DefaultCreate) {
                    if ((this.__PatientType == null)) {
                        this.__PatientType = new IntegerCodeType(this);
                    }
                }
                return this.__PatientType;
            }
            set {
                this.__PatientType = value;
                if ((this.__PatientType != null)) {
                    this.__PatientType._DeserializeFixParents(this);
                }
            }
        }
        public virtual string Xml {
            get {
                return Altatec.MessageFramework.Xml.EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }
        
        public static RegistrationHistoryType FromXml(string Xml) {
            RegistrationHistoryType v = ((RegistrationHistoryType)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(RegistrationHistoryType))));
			v._DeserializeFixParents(null);
			return v;
		}        
        
        public static RegistrationHistoryType FromXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            RegistrationHistoryType v = ((RegistrationHistoryType)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(RegistrationHistoryType))));
			v._AltatecOpts = xmlOptions;
            v._DeserializeFixParents(null);
            return v;
        }        

        public static RegistrationHistoryType FromLegacyXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            RegistrationHistoryType v = new RegistrationHistoryType(xmlOptions);
			Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, v);
			return v;
        }

		public static RegistrationHistoryType FromLegacyXml(string Xml) {
			RegistrationHistoryType v = new RegistrationHistoryType(true, false);
			Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, v);
			return v;
        }

        public override void InitAttrs() {
            base.InitAttrs();
        }
        
        public override void ClearAttributes() {
            base.ClearAttributes();
        }
        
        public RegistrationHistoryType(Altatec.MessageFramework.Xml.IEmfXML parentObj) : 
                base(parentObj) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public RegistrationHistoryType(Altatec.MessageFramework.Xml.EmfXmlOptions opts) : 
                base(opts) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public RegistrationHistoryType() : 
                base(null) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public RegistrationHistoryType(bool DefaultCreate, bool DefaultAttributes) : 
				base(null) {
			this._AltatecOpts.DefaultCreate = DefaultCreate;
			this._AltatecOpts.DefaultAttributes = DefaultAttributes;
	        this.ClearAttributes();
            this.InitAttrs();
        }
        
        public override void _DeserializeFixParents(Altatec.MessageFramework.Xml.IEmfXML parentObj) {
            base._DeserializeFixParents(parentObj);
            if ((this.__PatientType != null)) {
                this.__PatientType._DeserializeFixParents(this);
            }
            if ((this._AltatecOpts.Filters.SetFilter != null)) {
                this.DateRegistered = this.__DateRegistered;
                this.DateDeregistered = this.__DateDeregistered;
            }
        }
        public bool PatientType_IsDefined {
            get {
                if ((this.__PatientType == null)) return false;
				else if ((this.__PatientType != null)) return ((Altatec.MessageFramework.Xml.IEmfXML)this.__PatientType)._IsDefined();
				else return true;
            }
        }

        public bool DateRegistered_IsDefined {
            get {
                return (this.__DateRegistered != null);
            }
        }

        public bool DateDeregistered_IsDefined {
            get {
                return (this.__DateDeregistered != null);
            }
        }
    }
}
