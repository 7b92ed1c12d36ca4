namespace Altatec.Common.PatientAPI.EomSlotsForSession
{
    using System;
    
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class TypeStruct :  Altatec.MessageFramework.Xml.EmfXmlBaseType
    {
        
        private string __TypeID;
        
        private string __Description;
        
        public string TypeID {
            get {
                if (_AltatecOpts.Filters.GetFilter == null) {
                    return this.__TypeID;
                }
                return ((string)(_AltatecOpts.Filters.GetFilter(this, "TypeID", this.__TypeID)));
            }
            set {
                object tmp = SetFilter(value, "TypeID");
                if((tmp != null)) {
                    this.__TypeID = ((string)(tmp));
                }
            }
        }
        
        public string Description {
            get {
                if (_AltatecOpts.Filters.GetFilter == null) {
                    return this.__Description;
                }
                return ((string)(_AltatecOpts.Filters.GetFilter(this, "Description", this.__Description)));
            }
            set {
                object tmp = SetFilter(value, "Description");
                if((tmp != null)) {
                    this.__Description = ((string)(tmp));
                }
            }
        }
        
        public virtual string Xml {
            get {
                return Altatec.MessageFramework.Xml.EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }
        
        public static new EomSlotsForSession.TypeStruct FromXml(string Xml) {
            EomSlotsForSession.TypeStruct _object = ((EomSlotsForSession.TypeStruct)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(EomSlotsForSession.TypeStruct))) );
            _object._DeserializeFixParents(null);
            return _object;
        }
        
        public static new EomSlotsForSession.TypeStruct FromXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            EomSlotsForSession.TypeStruct _object = ((EomSlotsForSession.TypeStruct)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(EomSlotsForSession.TypeStruct))) );
            _object._AltatecOpts = xmlOptions;
            _object._DeserializeFixParents(null);
            return _object;
        }
        
        public static new EomSlotsForSession.TypeStruct FromLegacyXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            EomSlotsForSession.TypeStruct _object = (new EomSlotsForSession.TypeStruct(xmlOptions)) ;
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, _object);
            return _object;
        }
        
        public static new EomSlotsForSession.TypeStruct FromLegacyXml(string Xml) {
            EomSlotsForSession.TypeStruct _object = (new EomSlotsForSession.TypeStruct(true, false)) ;
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, _object);
            return _object;
        }
        
        public override void InitAttrs() {
            base.InitAttrs();
        }
        
        public override void ClearAttributes() {
            base.ClearAttributes();
        }
        
        public TypeStruct(Altatec.MessageFramework.Xml.IEmfXML parentObj) : 
                base(parentObj) {
            ClearAttributes();
            InitAttrs();
        }
        
        public TypeStruct(Altatec.MessageFramework.Xml.EmfXmlOptions opts) : 
                base(opts) {
            ClearAttributes();
            InitAttrs();
        }
        
        public TypeStruct() : 
                base(null) {
            ClearAttributes();
            InitAttrs();
        }
        
        public TypeStruct(bool DefaultCreate, bool DefaultAttributes) : 
                base(null) {
            base._AltatecOpts.DefaultCreate = DefaultCreate;
            base._AltatecOpts.DefaultAttributes = DefaultAttributes;
            ClearAttributes();
            InitAttrs();
        }
        
        public override  void _DeserializeFixParents(Altatec.MessageFramework.Xml.IEmfXML parentObj) {
            base._DeserializeFixParents(parentObj);
            if (_AltatecOpts.Filters.SetFilter != null) {
                this.TypeID = this.__TypeID;
                this.Description = this.__Description;
            }
        }
        
        public bool TypeID_IsDefined {
            get {
                if ((__TypeID == null)) return false;
                return true;
            }
        }
        
        public bool Description_IsDefined {
            get {
                if ((__Description == null)) return false;
                return true;
            }
        }
    }
}
