namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38
{
    using Altatec.MessageFramework.Xml;
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Xml.Serialization;
    
    
    [GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
    public class EDIComment : EmfXmlBaseType {
        
        private string __FTX;
        
        
        public string FTX {
            get {
                if ((_AltatecOpts.Filters.GetFilter == null)) {
                    return this.__FTX;
                }
                else {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "FTX", this.__FTX)));
                }
            }
            set {
                object ompSync1810238089645640 = this.SetFilter(value, "FTX");
                if ((!(ompSync1810238089645640 == null))) {
                    this.__FTX = ((string)(ompSync1810238089645640));
                }
            }
        }
        
        [XmlIgnoreAttribute()]
        public virtual string Xml {
            get {
                return EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }
        
        public static EDIComment FromXml(string Xml) {
            EDIComment ompSync8472010575862258 = ((EDIComment)(EmfXMLSerializer.FromXml(Xml, typeof(EDIComment))));
            ompSync8472010575862258._DeserializeFixParents(null);
            return ompSync8472010575862258;
        }
        
        public static EDIComment FromXml(string Xml, EmfXmlOptions xmlOptions) {
            EDIComment ompSync8472010575862259 = ((EDIComment)(EmfXMLSerializer.FromXml(Xml, typeof(EDIComment))));
            ompSync8472010575862259._AltatecOpts = xmlOptions;
            ompSync8472010575862259._DeserializeFixParents(null);
            return ompSync8472010575862259;
        }
        
        public static EDIComment FromLegacyXml(string Xml, EmfXmlOptions xmlOptions) {
            EDIComment ompSync8472010575862260 = new EDIComment(xmlOptions);
            EmfXMLSerializer.FromLegacyXml(Xml, ompSync8472010575862260);
            return ompSync8472010575862260;
        }
        
        public static EDIComment FromLegacyXml(string Xml) {
            EDIComment ompSync8472010575862261 = new EDIComment(true, false);
            EmfXMLSerializer.FromLegacyXml(Xml, ompSync8472010575862261);
            return ompSync8472010575862261;
        }
        
        public override void InitAttrs() {
            base.InitAttrs();
        }
        
        public override void ClearAttributes() {
            base.ClearAttributes();
        }
        
        public EDIComment(IEmfXML parentObj) : 
                base(parentObj) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public EDIComment(EmfXmlOptions opts) : 
                base(opts) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public EDIComment() : 
                base(null) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public EDIComment(bool DefaultCreate, bool DefaultAttributes) : 
                base(null) {
            this._AltatecOpts.DefaultCreate = DefaultCreate;
            this._AltatecOpts.DefaultAttributes = DefaultAttributes;
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public override void _DeserializeFixParents(IEmfXML parentObj) {
            base._DeserializeFixParents(parentObj);
            if ((this._AltatecOpts.Filters.SetFilter != null)) {
                this.FTX = this.__FTX;
            }
        }
        
        [XmlIgnoreAttribute()]
        public bool FTX_IsDefined {
            get {
                return !((this.__FTX == null));
            }
        }
    }
}
