namespace Altatec.Common.PatientAPI.EomSlotsForSession
{
    using System;
    
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class PatientListStruct :  Altatec.MessageFramework.Xml.EmfXmlBaseType
    {
        
        private PatientStruct __Patient;
        
        [System.Xml.Serialization.XmlElementAttribute("Patient")]
        public PatientStruct Patient {
            get {
                if (_AltatecOpts.DefaultCreate) {
                    if (__Patient == null) {
                        __Patient = new PatientStruct(this);
                    }
                }
                return this.__Patient;
            }
            set {
                this.__Patient = value;
                if ((__Patient != null) )
                {
                    __Patient._DeserializeFixParents(this);
                }
            }
        }
        
        public virtual string Xml {
            get {
                return Altatec.MessageFramework.Xml.EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }
        
        public static new EomSlotsForSession.PatientListStruct FromXml(string Xml) {
            EomSlotsForSession.PatientListStruct _object = ((EomSlotsForSession.PatientListStruct)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(EomSlotsForSession.PatientListStruct))) );
            _object._DeserializeFixParents(null);
            return _object;
        }
        
        public static new EomSlotsForSession.PatientListStruct FromXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            EomSlotsForSession.PatientListStruct _object = ((EomSlotsForSession.PatientListStruct)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(EomSlotsForSession.PatientListStruct))) );
            _object._AltatecOpts = xmlOptions;
            _object._DeserializeFixParents(null);
            return _object;
        }
        
        public static new EomSlotsForSession.PatientListStruct FromLegacyXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            EomSlotsForSession.PatientListStruct _object = (new EomSlotsForSession.PatientListStruct(xmlOptions)) ;
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, _object);
            return _object;
        }
        
        public static new EomSlotsForSession.PatientListStruct FromLegacyXml(string Xml) {
            EomSlotsForSession.PatientListStruct _object = (new EomSlotsForSession.PatientListStruct(true, false)) ;
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, _object);
            return _object;
        }
        
        public override void InitAttrs() {
            base.InitAttrs();
        }
        
        public override void ClearAttributes() {
            base.ClearAttributes();
        }
        
        public PatientListStruct(Altatec.MessageFramework.Xml.IEmfXML parentObj) : 
                base(parentObj) {
            ClearAttributes();
            InitAttrs();
        }
        
        public PatientListStruct(Altatec.MessageFramework.Xml.EmfXmlOptions opts) : 
                base(opts) {
            ClearAttributes();
            InitAttrs();
        }
        
        public PatientListStruct() : 
                base(null) {
            ClearAttributes();
            InitAttrs();
        }
        
        public PatientListStruct(bool DefaultCreate, bool DefaultAttributes) : 
                base(null) {
            base._AltatecOpts.DefaultCreate = DefaultCreate;
            base._AltatecOpts.DefaultAttributes = DefaultAttributes;
            ClearAttributes();
            InitAttrs();
        }
        
        public override  void _DeserializeFixParents(Altatec.MessageFramework.Xml.IEmfXML parentObj) {
            base._DeserializeFixParents(parentObj);
            if ((__Patient != null) )
            {
                __Patient._DeserializeFixParents(this);
            }
        }
        
        public bool Patient_IsDefined {
            get {
                if ((__Patient == null)) return false;
                if ((__Patient != null)) return ((Altatec.MessageFramework.Xml.IEmfXML)__Patient)._IsDefined();
                return true;
            }
        }
    }
}
