using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;
using System.Xml;
using System.Linq;
using Altatec.MessageFramework.Xml;

namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38{
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.altatec.com/emisopen/MedicalRecord")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://www.altatec.com/emisopen/MedicalRecord", IsNullable = true)]
    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    public class AppointmentListType : EmfXmlBaseType {
        private AppointmentTypeCollection __Appointment;
        [System.Xml.Serialization.XmlElementAttribute("Appointment", Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.AppointmentType[] _Appointment { get { return AppointmentTypeCollection.ToArray(__Appointment); } set { __Appointment = AppointmentTypeCollection.FromArray(value); if (__Appointment != null) { __Appointment._DeserializeFixParents(this); } } }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.AppointmentTypeCollection Appointment { get { if (__Appointment==null) { __Appointment = new AppointmentTypeCollection(this); } return __Appointment; } set { __Appointment = value; if (__Appointment != null) { __Appointment._DeserializeFixParents(this); } } }

        public virtual string Xml{ get {return EmfXMLSerializer.ToXml(this,GetType());} }

        new public static Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.AppointmentListType FromXml(string Xml)
        { Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.AppointmentListType x = (Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.AppointmentListType)EmfXMLSerializer.FromXml(Xml, typeof(Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.AppointmentListType)); x._DeserializeFixParents(null); return x; }

        new public static Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.AppointmentListType FromXml(string Xml, EmfXmlOptions xmlOptions)
        { Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.AppointmentListType x =
         (Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.AppointmentListType)EmfXMLSerializer.FromXml(Xml, typeof(Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.AppointmentListType));
         x._AltatecOpts = xmlOptions;
         x._DeserializeFixParents(null); return x; }

        new public static Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.AppointmentListType FromLegacyXml(string Xml, EmfXmlOptions xmlOptions)
        { Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.AppointmentListType x = new AppointmentListType(xmlOptions);
            EmfXMLSerializer.FromLegacyXml(Xml, x); return x; }

        new public static Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.AppointmentListType FromLegacyXml(string Xml)
        { Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.AppointmentListType x = new AppointmentListType(true, false);
            EmfXMLSerializer.FromLegacyXml(Xml, x); return x; }

        public override void InitAttrs() {
            base.InitAttrs();
        }
        public override void ClearAttributes() {
            base.ClearAttributes();
        }

        public AppointmentListType(IEmfXML parentObj) : base(parentObj) { ClearAttributes(); InitAttrs(); }
        public AppointmentListType(EmfXmlOptions opts) : base(opts) { ClearAttributes(); InitAttrs(); }
        public AppointmentListType() : base(null) { ClearAttributes(); InitAttrs(); }
        public AppointmentListType(Boolean DefaultCreate, Boolean DefaultAttributes) : base(null) { this._AltatecOpts.DefaultCreate = DefaultCreate; this._AltatecOpts.DefaultAttributes = DefaultAttributes; ClearAttributes(); InitAttrs(); }

        public override void _DeserializeFixParents(IEmfXML parentObj)
        {
           base._DeserializeFixParents(parentObj);
         if (__Appointment != null) { __Appointment._DeserializeFixParents(this); }
        }
        public Boolean Appointment_IsDefined { get { if (__Appointment==null) return false; if (__Appointment!=null) return __Appointment._IsDefined(); return true; } }
    } 
}
