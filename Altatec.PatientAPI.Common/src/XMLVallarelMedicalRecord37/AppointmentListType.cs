namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37
{
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="http://www.records-vendor.example/open/MedicalRecord")]
    [XmlRootAttribute(Namespace="http://www.records-vendor.example/open/MedicalRecord", IsNullable=true)]
    public class AppointmentListType : Altatec.MessageFramework.Xml.EmfXmlBaseType {
        
        private AppointmentTypeCollection __Appointment;
        
        [System.Xml.Serialization.XmlElementAttribute("Appointment", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public AppointmentType[] _Appointment {
            get {
                return AppointmentTypeCollection.ToArray(this.__Appointment);
            }
            set {
                this.__Appointment = AppointmentTypeCollection.FromArray(value);
                if ((this.__Appointment != null)) {
                    this.__Appointment._DeserializeFixParents(this);
                }
            }
        }

		[System.Xml.Serialization.XmlIgnore()]
        public AppointmentTypeCollection Appointment {
            get {
                if ((this.__Appointment == null)) {
                    this.__Appointment = new AppointmentTypeCollection(this);
                }
                return this.__Appointment;
            }
            set {
                this.__Appointment = value;
                if ((this.__Appointment != null)) {
                    this.__Appointment._DeserializeFixParents(this);
                }
            }
        }
        public virtual string Xml {
            get {
                return Altatec.MessageFramework.Xml.EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }
        
        public static AppointmentListType FromXml(string Xml) {
            AppointmentListType v = ((AppointmentListType)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(AppointmentListType))));
			v._DeserializeFixParents(null);
			return v;
		}        
        
        public static AppointmentListType FromXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            AppointmentListType v = ((AppointmentListType)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(AppointmentListType))));
			v._AltatecOpts = xmlOptions;
            v._DeserializeFixParents(null);
            return v;
        }        

        public static AppointmentListType FromLegacyXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            AppointmentListType v = new AppointmentListType(xmlOptions);
			Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, v);
			return v;
        }

		public static AppointmentListType FromLegacyXml(string Xml) {
			AppointmentListType v = new AppointmentListType(true, false);
			Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, v);
			return v;
        }

        public override void InitAttrs() {
            base.InitAttrs();
        }
        
        public override void ClearAttributes() {
            base.ClearAttributes();
        }
        
        public AppointmentListType(Altatec.MessageFramework.Xml.IEmfXML parentObj) : 
                base(parentObj) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public AppointmentListType(Altatec.MessageFramework.Xml.EmfXmlOptions opts) : 
                base(opts) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public AppointmentListType() : 
                base(null) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public AppointmentListType(bool DefaultCreate, bool DefaultAttributes) : 
				base(null) {
			this._AltatecOpts.DefaultCreate = DefaultCreate;
			this._AltatecOpts.DefaultAttributes = DefaultAttributes;
	        this.ClearAttributes();
            this.InitAttrs();
        }
        
        public override void _DeserializeFixParents(Altatec.MessageFramework.Xml.IEmfXML parentObj) {
            base._DeserializeFixParents(parentObj);
            if ((this.__Appointment != null)) {
                this.__Appointment._DeserializeFixParents(this);
            }
        }

        public bool Appointment_IsDefined {
            get {
                if ((this.__Appointment == null)) return false;
				else if ((this.__Appointment != null)) return ((Altatec.MessageFramework.Xml.IEmfXML)this.__Appointment)._IsDefined();
				else return true;
            }
        }
    }
}
