using System;
using System.Data.SqlTypes;
using System.ComponentModel;
using System.CodeDom.Compiler;
using Altatec.MessageFramework.Xml;
using XmlManager;
using eis = XmlManager;
using aggreg = Altatec.MessageFramework.Xml;
using Altatec.MessageFramework.Utility;
namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37 {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord", IsNullable=true)]
    public class AttachmentListType : EmfXmlBaseType {
        private AttachmentTypeCollection __Attachment;
        [System.Xml.Serialization.XmlElementAttribute("Attachment", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public AttachmentType[] _Attachment {
            get {
                return AttachmentTypeCollection.ToArray(this.__Attachment);
            }
            set {
                this.__Attachment = AttachmentTypeCollection.FromArray(value);
                if ((this.__Attachment != null)) {
                    this.__Attachment._DeserializeFixParents(this);
                }
            }
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public AttachmentTypeCollection Attachment {
            get {
                if ((this.__Attachment == null)) {
                    this.__Attachment = new AttachmentTypeCollection(this);
                }
                return this.__Attachment;
            }
            set {
                this.__Attachment = value;
                if ((this.__Attachment != null)) {
                    this.__Attachment._DeserializeFixParents(this);
                }
            }
        }
        /// <summary>
        /// Return the value of the whole of this element as a parseable Xml string.
        /// </summary>
        public virtual string Xml {
            get {
                return EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }
        /// <summary>
        /// Parse the Xml to create a AttachmentListType instance
        /// </summary>
        public static AttachmentListType FromXml(string Xml) {
            AttachmentListType obj = ((AttachmentListType)(EmfXMLSerializer.FromXml(Xml, typeof(AttachmentListType))));
            obj._DeserializeFixParents(null);
            return obj;
        }
        /// <summary>
        /// Parse the Xml to create a AttachmentListType instance with specified xml options
        /// </summary>
        public static AttachmentListType FromXml(string Xml, EmfXmlOptions xmlOptions) {
            AttachmentListType obj = ((AttachmentListType)(EmfXMLSerializer.FromXml(Xml, typeof(AttachmentListType))));
            obj._AltatecOpts = xmlOptions;
            obj._DeserializeFixParents(null);
            return obj;
        }
        /// <summary>
        /// Create AttachmentListType instance from a LegacyXml string
        /// </summary>
        public static AttachmentListType FromLegacyXml(string Xml, EmfXmlOptions xmlOptions) {
            AttachmentListType obj = new AttachmentListType(xmlOptions);
            EmfXMLSerializer.FromLegacyXml(Xml, obj);
            return obj;
        }
        /// <summary>
        /// Create AttachmentListType instance from a LegacyXml string with default options
        /// </summary>
        public static AttachmentListType FromLegacyXml(string Xml) {
            AttachmentListType obj = new AttachmentListType(true, false);
            EmfXMLSerializer.FromLegacyXml(Xml, obj);
            return obj;
        }
        public override void InitAttrs() {
            base.InitAttrs();
        }
        public override void ClearAttributes() {
            base.ClearAttributes();
        }
        /// <summary>
        /// Constructor for the AttachmentListType class.
        /// </summary>
        public AttachmentListType(IEmfXML parentObj) : 
                base(((object)(parentObj))) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        /// <summary>
        /// Constructor for the AttachmentListType class.
        /// </summary>
        public AttachmentListType(EmfXmlOptions opts) : 
                base(((object)(opts))) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        /// <summary>
        /// Default constructor for the AttachmentListType class.
        /// </summary>
        public AttachmentListType() : 
                base(null) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        /// <summary>
        /// Constructor for the AttachmentListType class.
        /// </summary>
        public AttachmentListType(bool DefaultCreate, bool DefaultAttributes) : 
                base(null) {
            this._AltatecOpts.DefaultCreate = DefaultCreate;
            this._AltatecOpts.DefaultAttributes = DefaultAttributes;
            this.ClearAttributes();
            this.InitAttrs();
        }
        public override void _DeserializeFixParents(IEmfXML parentObj) {
            base._DeserializeFixParents(parentObj);
            if ((this.__Attachment != null)) {
                this.__Attachment._DeserializeFixParents(this);
            }
        }
        public bool Attachment_IsDefined {
            get {
                if ((this.__Attachment == null)) {
                    return false;
                }
                else {
                    if ((this.__Attachment != null)) {
                        return ((IEmfXML)(this.__Attachment))._IsDefined();
                    }
                    else {
                        return true;
                    }
                }
            }
        }
    }
}
