using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;
using System.Xml;
using Altatec.MessageFramework.Xml;

namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38{
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.altatec.com/emisopen/MedicalRecord")]
    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    public class RegistrationHistoryType : EmfXmlBaseType {
        private System.String __DateRegistered;
        private System.String __DateDeregistered;
        private IntegerCodeType __PatientType;
        public System.String DateRegistered { get {
            if (_AltatecOpts.Filters.GetFilter == null) {
                return this.__DateRegistered;
            } else {
                return (System.String) _AltatecOpts.Filters.GetFilter(this, "DateRegistered", this.__DateRegistered);
            }
        } set {
            object _f = SetFilter(value, "DateRegistered");
            if (_f != null)
            {
                this.__DateRegistered = ((System.String)_f);
            }
} }

        public System.String DateDeregistered { get {
            if (_AltatecOpts.Filters.GetFilter == null) {
                return this.__DateDeregistered;
            } else {
                return (System.String) _AltatecOpts.Filters.GetFilter(this, "DateDeregistered", this.__DateDeregistered);
            }
        } set {
            object _f = SetFilter(value, "DateDeregistered");
            if (_f != null)
            {
                this.__DateDeregistered = ((System.String)_f);
            }
} }

        [System.Xml.Serialization.XmlElementAttribute("PatientType", Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.IntegerCodeType PatientType { get { if (_AltatecOpts.DefaultCreate) { if (__PatientType==null) { __PatientType = new IntegerCodeType(this); } } return __PatientType; } set { __PatientType = value; if (__PatientType != null) {  __PatientType._DeserializeFixParents(this); } } }

        public virtual string Xml{ get {return EmfXMLSerializer.ToXml(this,GetType());} }

        new public static Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.RegistrationHistoryType FromXml(string Xml)
        { Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.RegistrationHistoryType x = (Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.RegistrationHistoryType)EmfXMLSerializer.FromXml(Xml, typeof(Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.RegistrationHistoryType)); x._DeserializeFixParents(null); return x; }

        new public static Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.RegistrationHistoryType FromXml(string Xml, EmfXmlOptions xmlOptions)
        { Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.RegistrationHistoryType x =
         (Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.RegistrationHistoryType)EmfXMLSerializer.FromXml(Xml, typeof(Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.RegistrationHistoryType));
         x._AltatecOpts = xmlOptions;
         x._DeserializeFixParents(null); return x; }

        new public static Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.RegistrationHistoryType FromLegacyXml(string Xml, EmfXmlOptions xmlOptions)
        { Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.RegistrationHistoryType x = new RegistrationHistoryType(xmlOptions);
            EmfXMLSerializer.FromLegacyXml(Xml, x); return x; }

        new public static Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.RegistrationHistoryType FromLegacyXml(string Xml)
        { Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.RegistrationHistoryType x = new RegistrationHistoryType(true, false);
            EmfXMLSerializer.FromLegacyXml(Xml, x); return x; }

        public override void InitAttrs() {
            base.InitAttrs();
        }
        public override void ClearAttributes() {
            base.ClearAttributes();
        }

        public RegistrationHistoryType(IEmfXML parentObj) : base(parentObj) { ClearAttributes(); InitAttrs(); }
        public RegistrationHistoryType(EmfXmlOptions opts) : base(opts) { ClearAttributes(); InitAttrs(); }
        public RegistrationHistoryType() : base(null) { ClearAttributes(); InitAttrs(); }
        public RegistrationHistoryType(Boolean DefaultCreate, Boolean DefaultAttributes) : base(null) { this._AltatecOpts.DefaultCreate = DefaultCreate; this._AltatecOpts.DefaultAttributes = DefaultAttributes; ClearAttributes(); InitAttrs(); }

        public override void _DeserializeFixParents(IEmfXML parentObj)
        {
           base._DeserializeFixParents(parentObj);
         if (__PatientType != null) { __PatientType._DeserializeFixParents(this); }
            if (_AltatecOpts.Filters.SetFilter != null) {
                DateRegistered = __DateRegistered;
                DateDeregistered = __DateDeregistered;
            }
        }
        public Boolean PatientType_IsDefined { get { if (__PatientType==null) return false; if (__PatientType!=null) return __PatientType._IsDefined(); return true; } }
        public Boolean DateDeregistered_IsDefined { get { return __DateDeregistered!=null; } }
        public Boolean DateRegistered_IsDefined { get { return __DateRegistered!=null; } }
    } 
}
