namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35 {
    using System.Xml.Serialization;
    using Altatec.MessageFramework.Xml;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord", IsNullable=true)]
    public class EDICommentListType : EmfXmlBaseType {
        
        private EDICommentCollection __EDIComment;
        
        [System.Xml.Serialization.XmlElementAttribute("EDIComment", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public EDIComment[] _EDIComment {
            get {
                return EDICommentCollection.ToArray(this.__EDIComment);
            }
            set {
                this.__EDIComment = EDICommentCollection.FromArray(value);
                if ((this.__EDIComment != null)) {
                    this.__EDIComment._DeserializeFixParents(this);
                }
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public EDICommentCollection EDIComment {
            get {
                if ((this.__EDIComment == null)) {
                    this.__EDIComment = new EDICommentCollection(this);
                }
                return this.__EDIComment;
            }
            set {
                this.__EDIComment = value;
                if ((this.__EDIComment != null)) {
                    this.__EDIComment._DeserializeFixParents(this);
                }
            }
        }
        
        public virtual string Xml {
            get {
                return EmfXMLSerializer.ToXml(this, GetType());
            }
        }
        
        public static EDICommentListType FromXml(string Xml) {
            EDICommentListType X = ((EDICommentListType)(EmfXMLSerializer.FromXml(Xml, typeof(EDICommentListType))));
            X._DeserializeFixParents(null);
            return X;
        }
        
        public static EDICommentListType FromXml(string Xml, EmfXmlOptions xmlOptions) {
            EDICommentListType X = ((EDICommentListType)(EmfXMLSerializer.FromXml(Xml, typeof(EDICommentListType))));
            X._AltatecOpts = xmlOptions;
            X._DeserializeFixParents(null);
            return X;
        }
        
        public static EDICommentListType FromLegacyXml(string Xml, EmfXmlOptions xmlOptions) {
            EDICommentListType X = new EDICommentListType(xmlOptions);
            EmfXMLSerializer.FromLegacyXml(Xml, X);
            return X;
        }
        
        public static EDICommentListType FromLegacyXml(string Xml) {
            EDICommentListType X = new EDICommentListType(true, false);
            EmfXMLSerializer.FromLegacyXml(Xml, X);
            return X;
        }
        
        public override void InitAttrs() {
            base.InitAttrs();
        }
        
        public override void ClearAttributes() {
            base.ClearAttributes();
        }
        
        public EDICommentListType(IEmfXML parentObj) : 
                base(parentObj) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public EDICommentListType(EmfXmlOptions opts) : 
                base(opts) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public EDICommentListType() : 
                base(null) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public EDICommentListType(bool DefaultCreate, bool DefaultAttributes) : 
                base(null) {
            this._AltatecOpts.DefaultCreate = DefaultCreate;
            this._AltatecOpts.DefaultAttributes = DefaultAttributes;
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public override void _DeserializeFixParents(IEmfXML parentObj) {
            base._DeserializeFixParents(parentObj);
            if ((this.__EDIComment != null)) {
                this.__EDIComment._DeserializeFixParents(this);
            }
        }
        
        public bool EDIComment_IsDefined {
            get {
                if ((this.__EDIComment == null)) return false;
                else if ((this.__EDIComment != null))
                    return ((IEmfXML)(this.__EDIComment))._IsDefined();
                else
                    return true;
            }
        }
    }
}
