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
    public class IssueListType : EmfXmlBaseType {
        private IssueTypeCollection __Issue;
        [System.Xml.Serialization.XmlElementAttribute("Issue", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public IssueType[] _Issue {
            get {
                return IssueTypeCollection.ToArray(this.__Issue);
            }
            set {
                this.__Issue = IssueTypeCollection.FromArray(value);
                if ((this.__Issue != null)) {
                    this.__Issue._DeserializeFixParents(this);
                }
            }
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public IssueTypeCollection Issue {
            get {
                if ((this.__Issue == null)) {
                    this.__Issue = new IssueTypeCollection(this);
                }
                return this.__Issue;
            }
            set {
                this.__Issue = value;
                if ((this.__Issue != null)) {
                    this.__Issue._DeserializeFixParents(this);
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
        /// Parse the Xml to create a IssueListType instance
        /// </summary>
        public static IssueListType FromXml(string Xml) {
            IssueListType obj = ((IssueListType)(EmfXMLSerializer.FromXml(Xml, typeof(IssueListType))));
            obj._DeserializeFixParents(null);
            return obj;
        }
        /// <summary>
        /// Parse the Xml to create a IssueListType instance with specified xml options
        /// </summary>
        public static IssueListType FromXml(string Xml, EmfXmlOptions xmlOptions) {
            IssueListType obj = ((IssueListType)(EmfXMLSerializer.FromXml(Xml, typeof(IssueListType))));
            obj._AltatecOpts = xmlOptions;
            obj._DeserializeFixParents(null);
            return obj;
        }
        /// <summary>
        /// Create IssueListType instance from a LegacyXml string
        /// </summary>
        public static IssueListType FromLegacyXml(string Xml, EmfXmlOptions xmlOptions) {
            IssueListType obj = new IssueListType(xmlOptions);
            EmfXMLSerializer.FromLegacyXml(Xml, obj);
            return obj;
        }
        /// <summary>
        /// Create IssueListType instance from a LegacyXml string with default options
        /// </summary>
        public static IssueListType FromLegacyXml(string Xml) {
            IssueListType obj = new IssueListType(true, false);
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
        /// Constructor for the IssueListType class.
        /// </summary>
        public IssueListType(IEmfXML parentObj) : 
                base(((object)(parentObj))) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        /// <summary>
        /// Constructor for the IssueListType class.
        /// </summary>
        public IssueListType(EmfXmlOptions opts) : 
                base(((object)(opts))) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        /// <summary>
        /// Default constructor for the IssueListType class.
        /// </summary>
        public IssueListType() : 
                base(null) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        /// <summary>
        /// Constructor for the IssueListType class.
        /// </summary>
        public IssueListType(bool DefaultCreate, bool DefaultAttributes) : 
                base(null) {
            this._AltatecOpts.DefaultCreate = DefaultCreate;
            this._AltatecOpts.DefaultAttributes = DefaultAttributes;
            this.ClearAttributes();
            this.InitAttrs();
        }
        public override void _DeserializeFixParents(IEmfXML parentObj) {
            base._DeserializeFixParents(parentObj);
            if ((this.__Issue != null)) {
                this.__Issue._DeserializeFixParents(this);
            }
        }
        public bool Issue_IsDefined {
            get {
                if ((this.__Issue == null)) {
                    return false;
                }
                else {
                    if ((this.__Issue != null)) {
                        return ((IEmfXML)(this.__Issue))._IsDefined();
                    }
                    else {
                        return true;
                    }
                }
            }
        }
    }
}
