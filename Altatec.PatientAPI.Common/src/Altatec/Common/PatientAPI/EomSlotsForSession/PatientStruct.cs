namespace Altatec.Common.PatientAPI.EomSlotsForSession
{
    using System;
    
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class PatientStruct :  Altatec.MessageFramework.Xml.EmfXmlBaseType
    {
        
        private int __DBID;
        
        private int __RefID;
        
        private string __Title;
        
        private string __FirstNames;
        
        private string __Surname;
        
        private string __FullName;
        
        public int DBID {
            get {
                if (_AltatecOpts.Filters.GetFilter == null) {
                    return this.__DBID;
                }
                return ((int)(_AltatecOpts.Filters.GetFilter(this, "DBID", this.__DBID)));
            }
            set {
                object tmp = SetFilter(value, "DBID");
                if((tmp != null)) {
                    this.__DBID = ((int)(tmp));
                }
            }
        }
        
        public int RefID {
            get {
                if (_AltatecOpts.Filters.GetFilter == null) {
                    return this.__RefID;
                }
                return ((int)(_AltatecOpts.Filters.GetFilter(this, "RefID", this.__RefID)));
            }
            set {
                object tmp = SetFilter(value, "RefID");
                if((tmp != null)) {
                    this.__RefID = ((int)(tmp));
                }
            }
        }
        
        public string Title {
            get {
                if (_AltatecOpts.Filters.GetFilter == null) {
                    return this.__Title;
                }
                return ((string)(_AltatecOpts.Filters.GetFilter(this, "Title", this.__Title)));
            }
            set {
                object tmp = SetFilter(value, "Title");
                if((tmp != null)) {
                    this.__Title = ((string)(tmp));
                }
            }
        }
        
        public string FirstNames {
            get {
                if (_AltatecOpts.Filters.GetFilter == null) {
                    return this.__FirstNames;
                }
                return ((string)(_AltatecOpts.Filters.GetFilter(this, "FirstNames", this.__FirstNames)));
            }
            set {
                object tmp = SetFilter(value, "FirstNames");
                if((tmp != null)) {
                    this.__FirstNames = ((string)(tmp));
                }
            }
        }
        
        public string Surname {
            get {
                if (_AltatecOpts.Filters.GetFilter == null) {
                    return this.__Surname;
                }
                return ((string)(_AltatecOpts.Filters.GetFilter(this, "Surname", this.__Surname)));
            }
            set {
                object tmp = SetFilter(value, "Surname");
                if((tmp != null)) {
                    this.__Surname = ((string)(tmp));
                }
            }
        }
        
        public string FullName {
            get {
                if (_AltatecOpts.Filters.GetFilter == null) {
                    return this.__FullName;
                }
                return ((string)(_AltatecOpts.Filters.GetFilter(this, "FullName", this.__FullName)));
            }
            set {
                object tmp = SetFilter(value, "FullName");
                if((tmp != null)) {
                    this.__FullName = ((string)(tmp));
                }
            }
        }
        
        public virtual string Xml {
            get {
                return Altatec.MessageFramework.Xml.EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }
        
        public static new EomSlotsForSession.PatientStruct FromXml(string Xml) {
            EomSlotsForSession.PatientStruct _object = ((EomSlotsForSession.PatientStruct)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(EomSlotsForSession.PatientStruct))) );
            _object._DeserializeFixParents(null);
            return _object;
        }
        
        public static new EomSlotsForSession.PatientStruct FromXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            EomSlotsForSession.PatientStruct _object = ((EomSlotsForSession.PatientStruct)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(EomSlotsForSession.PatientStruct))) );
            _object._AltatecOpts = xmlOptions;
            _object._DeserializeFixParents(null);
            return _object;
        }
        
        public static new EomSlotsForSession.PatientStruct FromLegacyXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            EomSlotsForSession.PatientStruct _object = (new EomSlotsForSession.PatientStruct(xmlOptions)) ;
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, _object);
            return _object;
        }
        
        public static new EomSlotsForSession.PatientStruct FromLegacyXml(string Xml) {
            EomSlotsForSession.PatientStruct _object = (new EomSlotsForSession.PatientStruct(true, false)) ;
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, _object);
            return _object;
        }
        
        public override void InitAttrs() {
            base.InitAttrs();
        }
        
        public override void ClearAttributes() {
            base.ClearAttributes();
        }
        
        public PatientStruct(Altatec.MessageFramework.Xml.IEmfXML parentObj) : 
                base(parentObj) {
            ClearAttributes();
            InitAttrs();
        }
        
        public PatientStruct(Altatec.MessageFramework.Xml.EmfXmlOptions opts) : 
                base(opts) {
            ClearAttributes();
            InitAttrs();
        }
        
        public PatientStruct() : 
                base(null) {
            ClearAttributes();
            InitAttrs();
        }
        
        public PatientStruct(bool DefaultCreate, bool DefaultAttributes) : 
                base(null) {
            base._AltatecOpts.DefaultCreate = DefaultCreate;
            base._AltatecOpts.DefaultAttributes = DefaultAttributes;
            ClearAttributes();
            InitAttrs();
        }
        
        public override  void _DeserializeFixParents(Altatec.MessageFramework.Xml.IEmfXML parentObj) {
            base._DeserializeFixParents(parentObj);
            if (_AltatecOpts.Filters.SetFilter != null) {
                this.Title = this.__Title;
                this.FullName = this.__FullName;
                this.Surname = this.__Surname;
                this.FirstNames = this.__FirstNames;
                this.RefID = this.__RefID;
                this.DBID = this.__DBID;
            }
        }
        
        public bool Title_IsDefined {
            get {
                if ((__Title == null)) return false;
                return true;
            }
        }
        
        public bool FullName_IsDefined {
            get {
                if ((__FullName == null)) return false;
                return true;
            }
        }
        
        public bool Surname_IsDefined {
            get {
                if ((__Surname == null)) return false;
                return true;
            }
        }
        
        public bool FirstNames_IsDefined {
            get {
                if ((__FirstNames == null)) return false;
                return true;
            }
        }
    }
}
