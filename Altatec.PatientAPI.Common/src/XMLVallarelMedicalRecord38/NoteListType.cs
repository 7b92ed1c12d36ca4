namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38 {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.records.example/open/MedicalRecord")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.records.example/open/MedicalRecord", IsNullable=true)]
    public class NoteListType : Altatec.MessageFramework.Xml.EmfXmlBaseType {
        
        private NoteTypeCollection __Note;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Note", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public NoteType[] _Note {
            get {
                return NoteTypeCollection.ToArray(this.__Note);
            }
            set {
                this.__Note = NoteTypeCollection.FromArray(value);
                if ((this.__Note != null)) {
                    this.__Note._DeserializeFixParents(this);
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public NoteTypeCollection Note {
            get {
                if ((this.__Note == null)) {
                    this.__Note = new NoteTypeCollection(this);
                }
                return this.__Note;
            }
            set {
                this.__Note = value;
                if ((this.__Note != null)) {
                    this.__Note._DeserializeFixParents(this);
                }
            }
        }
        
        /// <remarks/>
        public virtual string Xml {
            get {
                return Altatec.MessageFramework.Xml.EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }
        
        /// <remarks/>
        public static NoteListType FromXml(string Xml) {
            NoteListType result = ((NoteListType)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(NoteListType))));
            result._DeserializeFixParents(null);
            return result;
        }
        
        /// <remarks/>
        public static NoteListType FromXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            NoteListType result = ((NoteListType)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(NoteListType))));
            result._AltatecOpts = xmlOptions;
            result._DeserializeFixParents(null);
            return result;
        }
        
        /// <remarks/>
        public static NoteListType FromLegacyXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            NoteListType result = new NoteListType(xmlOptions);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, result);
            return result;
        }
        
        /// <remarks/>
        public static NoteListType FromLegacyXml(string Xml) {
            NoteListType result = new NoteListType(true, false);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, result);
            return result;
        }
        
        /// <remarks/>
        public override void InitAttrs() {
            base.InitAttrs();
        }
        
        /// <remarks/>
        public override void ClearAttributes() {
            base.ClearAttributes();
        }
        
        /// <remarks/>
        public NoteListType(Altatec.MessageFramework.Xml.IEmfXML parentObj) : 
                base(parentObj) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        /// <remarks/>
        public NoteListType(Altatec.MessageFramework.Xml.EmfXmlOptions opts) : 
                base(opts) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        /// <remarks/>
        public NoteListType() : 
                base(null) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        /// <remarks/>
        public NoteListType(bool DefaultCreate, bool DefaultAttributes) : 
                base(null) {
            base._AltatecOpts.DefaultCreate = DefaultCreate;
            base._AltatecOpts.DefaultAttributes = DefaultAttributes;
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        /// <remarks/>
        public override void _DeserializeFixParents(Altatec.MessageFramework.Xml.IEmfXML parentObj) {
            base._DeserializeFixParents(parentObj);
            if ((this.__Note != null)) {
                this.__Note._DeserializeFixParents(this);
            }
        }
        
        /// <remarks/>
        public bool Note_IsDefined {
            get {
                if ((this.__Note == null)) return false;
                else if ((this.__Note != null)) return ((Altatec.MessageFramework.Xml.IEmfXML)this.__Note)._IsDefined();
                else return true;
            }
        }
    }
}
