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
    public class TestRequestListType : EmfXmlBaseType {
        private TestRequestTypeCollection __TestRequestDetail;
        [System.Xml.Serialization.XmlElementAttribute("TestRequestDetail", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public TestRequestType[] _TestRequestDetail {
            get {
                return TestRequestTypeCollection.ToArray(this.__TestRequestDetail);
            }
            set {
                this.__TestRequestDetail = TestRequestTypeCollection.FromArray(value);
                if ((this.__TestRequestDetail != null)) {
                    this.__TestRequestDetail._DeserializeFixParents(this);
                }
            }
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public TestRequestTypeCollection TestRequestDetail {
            get {
                if ((this.__TestRequestDetail == null)) {
                    this.__TestRequestDetail = new TestRequestTypeCollection(this);
                }
                return this.__TestRequestDetail;
            }
            set {
                this.__TestRequestDetail = value;
                if ((this.__TestRequestDetail != null)) {
                    this.__TestRequestDetail._DeserializeFixParents(this);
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
        /// Parse the Xml to create a TestRequestListType instance
        /// </summary>
        public static TestRequestListType FromXml(string Xml) {
            TestRequestListType obj = ((TestRequestListType)(EmfXMLSerializer.FromXml(Xml, typeof(TestRequestListType))));
            obj._DeserializeFixParents(null);
            return obj;
        }
        /// <summary>
        /// Parse the Xml to create a TestRequestListType instance with specified xml options
        /// </summary>
        public static TestRequestListType FromXml(string Xml, EmfXmlOptions xmlOptions) {
            TestRequestListType obj = ((TestRequestListType)(EmfXMLSerializer.FromXml(Xml, typeof(TestRequestListType))));
            obj._AltatecOpts = xmlOptions;
            obj._DeserializeFixParents(null);
            return obj;
        }
        /// <summary>
        /// Create TestRequestListType instance from a LegacyXml string
        /// </summary>
        public static TestRequestListType FromLegacyXml(string Xml, EmfXmlOptions xmlOptions) {
            TestRequestListType obj = new TestRequestListType(xmlOptions);
            EmfXMLSerializer.FromLegacyXml(Xml, obj);
            return obj;
        }
        /// <summary>
        /// Create TestRequestListType instance from a LegacyXml string with default options
        /// </summary>
        public static TestRequestListType FromLegacyXml(string Xml) {
            TestRequestListType obj = new TestRequestListType(true, false);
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
        /// Constructor for the TestRequestListType class.
        /// </summary>
        public TestRequestListType(IEmfXML parentObj) : 
                base(((object)(parentObj))) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        /// <summary>
        /// Constructor for the TestRequestListType class.
        /// </summary>
        public TestRequestListType(EmfXmlOptions opts) : 
                base(((object)(opts))) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        /// <summary>
        /// Default constructor for the TestRequestListType class.
        /// </summary>
        public TestRequestListType() : 
                base(null) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        /// <summary>
        /// Constructor for the TestRequestListType class.
        /// </summary>
        public TestRequestListType(bool DefaultCreate, bool DefaultAttributes) : 
                base(null) {
            this._AltatecOpts.DefaultCreate = DefaultCreate;
            this._AltatecOpts.DefaultAttributes = DefaultAttributes;
            this.ClearAttributes();
            this.InitAttrs();
        }
        public override void _DeserializeFixParents(IEmfXML parentObj) {
            base._DeserializeFixParents(parentObj);
            if ((this.__TestRequestDetail != null)) {
                this.__TestRequestDetail._DeserializeFixParents(this);
            }
        }
        public bool TestRequestDetail_IsDefined {
            get {
                if ((this.__TestRequestDetail == null)) {
                    return false;
                }
                else {
                    if ((this.__TestRequestDetail != null)) {
                        return ((IEmfXML)(this.__TestRequestDetail))._IsDefined();
                    }
                    else {
                        return true;
                    }
                }
            }
        }
    }
}
