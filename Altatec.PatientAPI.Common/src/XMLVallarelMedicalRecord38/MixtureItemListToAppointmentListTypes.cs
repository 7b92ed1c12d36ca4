using System;
using System.Diagnostics;
using System.Xml.Serialization;

namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38 {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord", IsNullable=true)]
    public class MixtureItemListType : Altatec.MessageFramework.Xml.EmfXmlBaseType {
        
        private MixtureItemTypeCollection __MixtureItem;
        
        [System.Xml.Serialization.XmlElementAttribute("MixtureItem", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public MixtureItemType[] _MixtureItem {
            get {
                return MixtureItemTypeCollection.ToArray(this.__MixtureItem);
            }
            set {
                this.__MixtureItem = MixtureItemTypeCollection.FromArray(value);
                if ((this.__MixtureItem != null)) {
                    this.__MixtureItem._DeserializeFixParents(this);
                }
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public MixtureItemTypeCollection MixtureItem {
            get {
                if ((this.__MixtureItem == null)) {
                    this.__MixtureItem = new MixtureItemTypeCollection(this);
                }
                return this.__MixtureItem;
            }
            set {
                this.__MixtureItem = value;
                if ((this.__MixtureItem != null)) {
                    this.__MixtureItem._DeserializeFixParents(this);
                }
            }
        }
        
        public virtual string Xml {
            get {
                return  Altatec.MessageFramework.Xml.EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }
        
        public static MixtureItemListType FromXml(string Xml) {
            MixtureItemListType ret = ((MixtureItemListType)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(MixtureItemListType))));
            ret._DeserializeFixParents(null);
            return ret;
        }
        
        public static MixtureItemListType FromXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            MixtureItemListType ret = ((MixtureItemListType)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(MixtureItemListType))));
            ret._AltatecOpts = xmlOptions;
            ret._DeserializeFixParents(null);
            return ret;
        }

        public static MixtureItemListType FromLegacyXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            MixtureItemListType obj = new MixtureItemListType(xmlOptions);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, obj);
            return obj;
        }
        public static MixtureItemListType FromLegacyXml(string Xml) {
            MixtureItemListType obj = new MixtureItemListType(true,false);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, obj);
            return obj;
        }
        
        public override void InitAttrs() {
            base.InitAttrs();
        }
        
        public override void ClearAttributes() {
            base.ClearAttributes();
        }
        
        public MixtureItemListType(Altatec.MessageFramework.Xml.IEmfXML parentObj) : 
                base(parentObj) {
            ClearAttributes();
            InitAttrs();
        }
        
        public MixtureItemListType(Altatec.MessageFramework.Xml.EmfXmlOptions opts) : 
                base(opts) {
            ClearAttributes();
            InitAttrs();
        }
        
        public MixtureItemListType() : 
                base(null) {
            ClearAttributes();
            InitAttrs();
        }
        public MixtureItemListType(bool DefaultCreate, bool DefaultAttributes) : 
                base(null) {
				this._AltatecOpts.DefaultCreate = DefaultCreate;
				this._AltatecOpts.DefaultAttributes = DefaultAttributes;
            ClearAttributes();
            InitAttrs();
        }
        
        public override void _DeserializeFixParents(Altatec.MessageFramework.Xml.IEmfXML parentObj) {
            base._DeserializeFixParents(parentObj);
            if ((this.__MixtureItem != null)) {
                this.__MixtureItem._DeserializeFixParents(this);
            }
        }
        public bool MixtureItem_IsDefined {
            get {
                if (this.__MixtureItem == null)
                    return false;
                else
                    if (this.__MixtureItem != null)
                        return this.__MixtureItem._IsDefined();
                    else return true;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
    public class RegistrationHistoryType : Altatec.MessageFramework.Xml.EmfXmlBaseType {
        
        private string __DateRegistered;
        
        private string __DateDeregistered;
        
        private IntegerCodeType __PatientType;

        public string DateRegistered {
            get {
				if (_AltatecOpts.Filters.GetFilter == null) {
					return this.__DateRegistered;
				}
				else {
					return (string)_AltatecOpts.Filters.GetFilter(this, "DateRegistered", __DateRegistered);
				}
            }
            set {
				object ret = SetFilter(value, "DateRegistered");
                if ((ret != null)) {
                    this.__DateRegistered = ((string)(ret));
                }
            }
        }
        
        public string DateDeregistered {
            get {
				if (_AltatecOpts.Filters.GetFilter == null) {
					return this.__DateDeregistered;
				}
				else {
					return (string)_AltatecOpts.Filters.GetFilter(this, "DateDeregistered", __DateDeregistered);
				}
            }
            set {
				object ret = SetFilter(value, "DateDeregistered");
                if ((ret != null)) {
                    this.__DateDeregistered = ((string)(ret));
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("PatientType", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public IntegerCodeType PatientType {
            get {
                if (_AltatecOpts.DefaultCreate) {
                    if (this.__PatientType == null) {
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
                return  Altatec.MessageFramework.Xml.EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }
        
        public static RegistrationHistoryType FromXml(string Xml) {
            RegistrationHistoryType ret = ((RegistrationHistoryType)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(RegistrationHistoryType))));
            ret._DeserializeFixParents(null);
            return ret;
        }
        
        public static RegistrationHistoryType FromXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            RegistrationHistoryType ret = ((RegistrationHistoryType)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(RegistrationHistoryType))));
            ret._AltatecOpts = xmlOptions;
            ret._DeserializeFixParents(null);
            return ret;
        }

        public static RegistrationHistoryType FromLegacyXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            RegistrationHistoryType obj = new RegistrationHistoryType(xmlOptions);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, obj);
            return obj;
        }
        public static RegistrationHistoryType FromLegacyXml(string Xml) {
            RegistrationHistoryType obj = new RegistrationHistoryType(true,false);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, obj);
            return obj;
        }
        
        public override void InitAttrs() {
            base.InitAttrs();
        }
        
        public override void ClearAttributes() {
            base.ClearAttributes();
        }
        
        public RegistrationHistoryType(Altatec.MessageFramework.Xml.IEmfXML parentObj) : 
                base(parentObj) {
            ClearAttributes();
            InitAttrs();
        }
        
        public RegistrationHistoryType(Altatec.MessageFramework.Xml.EmfXmlOptions opts) : 
                base(opts) {
            ClearAttributes();
            InitAttrs();
        }
        
        public RegistrationHistoryType() : 
                base(null) {
            ClearAttributes();
            InitAttrs();
        }
        public RegistrationHistoryType(bool DefaultCreate, bool DefaultAttributes) : 
                base(null) {
				this._AltatecOpts.DefaultCreate = DefaultCreate;
				this._AltatecOpts.DefaultAttributes = DefaultAttributes;
            ClearAttributes();
            InitAttrs();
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
                if (this.__PatientType == null)
                    return false;
                else
                    if (this.__PatientType != null)
                        return this.__PatientType._IsDefined();
                    else return true;
            }
        }
        public bool DateDeregistered_IsDefined {
            get {
                return (this.__DateDeregistered != null);
            }
        }
        public bool DateRegistered_IsDefined {
            get {
                return (this.__DateRegistered != null);
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord", IsNullable=true)]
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
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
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
                return  Altatec.MessageFramework.Xml.EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }
        
        public static AppointmentListType FromXml(string Xml) {
            AppointmentListType ret = ((AppointmentListType)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(AppointmentListType))));
            ret._DeserializeFixParents(null);
            return ret;
        }
        
        public static AppointmentListType FromXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            AppointmentListType ret = ((AppointmentListType)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(AppointmentListType))));
            ret._AltatecOpts = xmlOptions;
            ret._DeserializeFixParents(null);
            return ret;
        }

        public static AppointmentListType FromLegacyXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            AppointmentListType obj = new AppointmentListType(xmlOptions);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, obj);
            return obj;
        }
        public static AppointmentListType FromLegacyXml(string Xml) {
            AppointmentListType obj = new AppointmentListType(true,false);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, obj);
            return obj;
        }
        
        public override void InitAttrs() {
            base.InitAttrs();
        }
        
        public override void ClearAttributes() {
            base.ClearAttributes();
        }
        
        public AppointmentListType(Altatec.MessageFramework.Xml.IEmfXML parentObj) : 
                base(parentObj) {
            ClearAttributes();
            InitAttrs();
        }
        
        public AppointmentListType(Altatec.MessageFramework.Xml.EmfXmlOptions opts) : 
                base(opts) {
            ClearAttributes();
            InitAttrs();
        }
        
        public AppointmentListType() : 
                base(null) {
            ClearAttributes();
            InitAttrs();
        }
        public AppointmentListType(bool DefaultCreate, bool DefaultAttributes) : 
                base(null) {
				this._AltatecOpts.DefaultCreate = DefaultCreate;
				this._AltatecOpts.DefaultAttributes = DefaultAttributes;
            ClearAttributes();
            InitAttrs();
        }

        public override void _DeserializeFixParents(Altatec.MessageFramework.Xml.IEmfXML parentObj) {
            base._DeserializeFixParents(parentObj);
            if ((this.__Appointment != null)) {
                this.__Appointment._DeserializeFixParents(this);
            }
        }
        public bool Appointment_IsDefined {
            get {
                if (this.__Appointment == null)
                    return false;
                else
                    if (this.__Appointment != null)
                        return this.__Appointment._IsDefined();
                    else return true;
            }
        }
    }
}
