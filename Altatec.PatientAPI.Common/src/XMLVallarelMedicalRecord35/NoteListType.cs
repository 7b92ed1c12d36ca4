using Altatec.MessageFramework.Xml;

namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35 {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.records.example/open/MedicalRecord")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.records.example/open/MedicalRecord", IsNullable=true)]
    public class NoteListType : Altatec.MessageFramework.Xml.EmfXmlBaseType {
        
        private NoteTypeCollection __Note;
        
        [System.Xml.Serialization.XmlElementAttribute("Note", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public NoteType[] _Note {
            get {
                return NoteTypeCollection.ToArray(__Note);
            }
            set {
                __Note = NoteTypeCollection.FromArray(value);
                if ((__Note != null)) {
                    __Note._DeserializeFixParents(this);
                }
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public NoteTypeCollection Note {
            get {
                if ((__Note == null)) {
                    __Note = new NoteTypeCollection(this);
                }
                return __Note;
            }
            set {
                __Note = value;
                if ((__Note != null)) {
                    __Note._DeserializeFixParents(this);
                }
            }
        }
        
        public virtual string Xml {
            get {
                return EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }
        
        public static NoteListType FromXml(string Xml) {
            NoteListType __obj = ((NoteListType)(EmfXMLSerializer.FromXml(Xml, typeof(NoteListType))));
            __obj._DeserializeFixParents(null);
            return __obj;
        }
        
        public static NoteListType FromXml(string Xml, EmfXmlOptions xmlOptions) {
            NoteListType __obj = ((NoteListType)(EmfXMLSerializer.FromXml(Xml, typeof(NoteListType))));
            __obj._AltatecOpts = xmlOptions;
            __obj._DeserializeFixParents(null);
            return __obj;
        }
        
        public static NoteListType FromLegacyXml(string Xml, EmfXmlOptions xmlOptions) {
            NoteListType result = new NoteListType(xmlOptions);
            EmfXMLSerializer.FromLegacyXml(Xml, result);
            return result;
        }
        
        public static NoteListType FromLegacyXml(string Xml) {
            NoteListType result = new NoteListType(true, false);
            EmfXMLSerializer.FromLegacyXml(Xml, result);
            return result;
        }
        
        public override void InitAttrs() {
            base.InitAttrs();
        }
        
        public override void ClearAttributes() {
            base.ClearAttributes();
        }
        
        public NoteListType(IEmfXML parentObj) : 
                base(parentObj) {
            ClearAttributes();
            InitAttrs();
        }
        
        public NoteListType(EmfXmlOptions opts) : 
                base(opts) {
            ClearAttributes();
            InitAttrs();
        }
        
        public NoteListType() : 
                base(null) {
            ClearAttributes();
            InitAttrs();
        }
        
        public NoteListType(bool DefaultCreate, bool DefaultAttributes) : 
                base(null) {
            _AltatecOpts.DefaultCreate = DefaultCreate;
            _AltatecOpts.DefaultAttributes = DefaultAttributes;
            ClearAttributes();
            InitAttrs();
        }
        
        public override void _DeserializeFixParents(IEmfXML parentObj) {
            base._DeserializeFixParents(parentObj);
            
            {
                bool __status = !((__Note == null));
                if ((__status == true)) {
                    __Note._DeserializeFixParents(this);
                }
            }
        }
        
        public bool Note_IsDefined {
            get {
                bool __status = !((__Note == null));
                if ((__status == false)) {
                    return false;
                }
                else {
                    __status = !((__Note == null));
                    if ((__status == true)) {
                        return __Note._IsDefined();
                    }
                    else {
                        return true;
                    }
                }
            }
        }
    }
}
