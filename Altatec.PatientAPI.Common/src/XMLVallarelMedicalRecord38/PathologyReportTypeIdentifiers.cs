namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38
{

using System.Xml;
using System.Xml.Serialization;
using System.Xml.Schema;
using Altatec.MessageFramework.Xml;

    /// <summary/>
    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlType(AnonymousType=true, Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
    public class PathologyReportTypeIdentifiers : EmfXmlBaseType {

        private PathologyReportTypeIdentifiersOriginalDetails __OriginalDetails;

        private PathologyReportTypeIdentifiersMatchedDetails __MatchedDetails;

        [System.Xml.Serialization.XmlElement("OriginalDetails", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public PathologyReportTypeIdentifiersOriginalDetails OriginalDetails {
            get {
                if ((_AltatecOpts.DefaultCreate)) {
                    if ((__OriginalDetails == null)) {
                        __OriginalDetails = new PathologyReportTypeIdentifiersOriginalDetails(this);
                    }
                }
                return __OriginalDetails;
            }
            set {
                __OriginalDetails = value;
                if ((__OriginalDetails != null)) {
                    __OriginalDetails._DeserializeFixParents(this);
                }
            }
        }

        [System.Xml.Serialization.XmlElement("MatchedDetails", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public PathologyReportTypeIdentifiersMatchedDetails MatchedDetails {
            get {
                if ((_AltatecOpts.DefaultCreate)) {
                    if ((__MatchedDetails == null)) {
                        __MatchedDetails = new PathologyReportTypeIdentifiersMatchedDetails(this);
                    }
                }
                return __MatchedDetails;
            }
            set {
                __MatchedDetails = value;
                if ((__MatchedDetails != null)) {
                    __MatchedDetails._DeserializeFixParents(this);
                }
            }
        }

        public virtual string Xml {
            get {
                return EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }

        public static new PathologyReportTypeIdentifiers FromXml(string Xml) {
            PathologyReportTypeIdentifiers _FExObj_ = ((PathologyReportTypeIdentifiers)(EmfXMLSerializer.FromXml(Xml, typeof(PathologyReportTypeIdentifiers))));
            _FExObj_._DeserializeFixParents(null);
            return _FExObj_;
        }

        public new static PathologyReportTypeIdentifiers FromXml(string Xml, EmfXmlOptions xmlOptions) {
            PathologyReportTypeIdentifiers _FExObj_ = ((PathologyReportTypeIdentifiers)(EmfXMLSerializer.FromXml(Xml, typeof(PathologyReportTypeIdentifiers))));
            _FExObj_._AltatecOpts = xmlOptions;
            _FExObj_._DeserializeFixParents(null);
            return _FExObj_;
        }

        public new static PathologyReportTypeIdentifiers FromLegacyXml(string Xml, EmfXmlOptions xmlOptions) {
            PathologyReportTypeIdentifiers _FExObj_ = new PathologyReportTypeIdentifiers(xmlOptions);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, _FExObj_);
            return _FExObj_;
        }

        public new static PathologyReportTypeIdentifiers FromLegacyXml(string Xml) {
            PathologyReportTypeIdentifiers _FExObj_ = new PathologyReportTypeIdentifiers(true, false);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, _FExObj_);
            return _FExObj_;
        }

        /// <summary>
        /// Init the object attributes to default values.
        /// </summary>
        public override void InitAttrs() {
            base.InitAttrs();
        }

        /// <summary>
        /// Clear all the attributes set flags in this object, but not child objects
        /// </summary>
        public override void ClearAttributes() {
            base.ClearAttributes();
        }

        public PathologyReportTypeIdentifiers(IEmfXML parentObj) : 
                base(parentObj) {
            this.ClearAttributes();
            InitAttrs();
        }

        public PathologyReportTypeIdentifiers(EmfXmlOptions opts) : 
                base(opts) {
            this.ClearAttributes();
            InitAttrs();
        }

        public PathologyReportTypeIdentifiers() : 
                base(null) {
            this.ClearAttributes();
            InitAttrs();
        }

        public PathologyReportTypeIdentifiers(bool DefaultCreate, bool DefaultAttributes) : 
                base(null) {
            _AltatecOpts.DefaultCreate = DefaultCreate;
            _AltatecOpts.DefaultAttributes = DefaultAttributes;
            this.ClearAttributes();
            InitAttrs();
        }

        /// <summary>
        /// Sorts out list parents and filtering, called by the XML deserializer after deserializing a
        /// tree. Should not be called in normal apps. Note, this doesn't serialize, it deserializes
        /// the tree.
        /// </summary>
        public override void _DeserializeFixParents(IEmfXML parentObj) {
            base._DeserializeFixParents(parentObj);
            if ((__MatchedDetails != null)) {
                __MatchedDetails._DeserializeFixParents(this);
            }
            if ((__OriginalDetails != null)) {
                __OriginalDetails._DeserializeFixParents(this);
            }
        }

        public bool MatchedDetails_IsDefined {
            get {
                if ((__MatchedDetails == null)) return false;
                else if (__MatchedDetails != null) return __MatchedDetails._IsDefined();
                else return true;
            }
        }

        public bool OriginalDetails_IsDefined {
            get {
                if ((__OriginalDetails == null)) return false;
                else if (__OriginalDetails != null) return __OriginalDetails._IsDefined();
                else return true;
            }
        }
    }
}
