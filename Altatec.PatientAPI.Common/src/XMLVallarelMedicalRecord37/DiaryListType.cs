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
    public class DiaryListType : EmfXmlBaseType {
        private DiaryTypeCollection __Diary;
        [System.Xml.Serialization.XmlElementAttribute("Diary", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public DiaryType[] _Diary {
            get {
                return DiaryTypeCollection.ToArray(this.__Diary);
            }
            set {
                this.__Diary = DiaryTypeCollection.FromArray(value);
                if ((this.__Diary != null)) {
                    this.__Diary._DeserializeFixParents(this);
                }
            }
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public DiaryTypeCollection Diary {
            get {
                if ((this.__Diary == null)) {
                    this.__Diary = new DiaryTypeCollection(this);
                }
                return this.__Diary;
            }
            set {
                this.__Diary = value;
                if ((this.__Diary != null)) {
                    this.__Diary._DeserializeFixParents(this);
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
        /// Parse the Xml to create a DiaryListType instance
        /// </summary>
        public static DiaryListType FromXml(string Xml) {
            DiaryListType obj = ((DiaryListType)(EmfXMLSerializer.FromXml(Xml, typeof(DiaryListType))));
            obj._DeserializeFixParents(null);
            return obj;
        }
        /// <summary>
        /// Parse the Xml to create a DiaryListType instance with specified xml options
        /// </summary>
        public static DiaryListType FromXml(string Xml, EmfXmlOptions xmlOptions) {
            DiaryListType obj = ((DiaryListType)(EmfXMLSerializer.FromXml(Xml, typeof(DiaryListType))));
            obj._AltatecOpts = xmlOptions;
            obj._DeserializeFixParents(null);
            return obj;
        }
        /// <summary>
        /// Create DiaryListType instance from a LegacyXml string
        /// </summary>
        public static DiaryListType FromLegacyXml(string Xml, EmfXmlOptions xmlOptions) {
            DiaryListType obj = new DiaryListType(xmlOptions);
            EmfXMLSerializer.FromLegacyXml(Xml, obj);
            return obj;
        }
        /// <summary>
        /// Create DiaryListType instance from a LegacyXml string with default options
        /// </summary>
        public static DiaryListType FromLegacyXml(string Xml) {
            DiaryListType obj = new DiaryListType(true, false);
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
        /// Constructor for the DiaryListType class.
        /// </summary>
        public DiaryListType(IEmfXML parentObj) : 
                base(((object)(parentObj))) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        /// <summary>
        /// Constructor for the DiaryListType class.
        /// </summary>
        public DiaryListType(EmfXmlOptions opts) : 
                base(((object)(opts))) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        /// <summary>
        /// Default constructor for the DiaryListType class.
        /// </summary>
        public DiaryListType() : 
                base(null) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        /// <summary>
        /// Constructor for the DiaryListType class.
        /// </summary>
        public DiaryListType(bool DefaultCreate, bool DefaultAttributes) : 
                base(null) {
            this._AltatecOpts.DefaultCreate = DefaultCreate;
            this._AltatecOpts.DefaultAttributes = DefaultAttributes;
            this.ClearAttributes();
            this.InitAttrs();
        }
        public override void _DeserializeFixParents(IEmfXML parentObj) {
            base._DeserializeFixParents(parentObj);
            if ((this.__Diary != null)) {
                this.__Diary._DeserializeFixParents(this);
            }
        }
        public bool Diary_IsDefined {
            get {
                if ((this.__Diary == null)) {
                    return false;
                }
                else {
                    if ((this.__Diary != null)) {
                        return ((IEmfXML)(this.__Diary))._IsDefined();
                    }
                    else {
                        return true;
                    }
                }
            }
        }
    }
}
