#pragma warning disable 1591

namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37 {
    using Altatec.MessageFramework.Xml;
    using System.Xml.Serialization;
    
    
    [System.Serializable]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class PathologyReportTypeOriginalMessageDetails : Altatec.MessageFramework.Xml.EmfXmlBaseType {
        
        private string __SenderEDICode;
        
        private string __ReceiverEDICode;
        
        private string __InterChange;
        
        private string __MessageID;
        
        private PathologyReportTypeOriginalMessageDetailsMessageType __MessageType;
        
        private bool __MessageTypeSpecified;
        
        public string SenderEDICode {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__SenderEDICode;
                }
                else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "SenderEDICode", this.__SenderEDICode)));
                }
            }
            set {
                object setValue = this.SetFilter(value, "SenderEDICode");
                if ((setValue != null)) {
                    this.__SenderEDICode = ((string)(setValue));
                }
            }
        }
        
        public string ReceiverEDICode {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__ReceiverEDICode;
                }
                else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "ReceiverEDICode", this.__ReceiverEDICode)));
                }
            }
            set {
                object setValue = this.SetFilter(value, "ReceiverEDICode");
                if ((setValue != null)) {
                    this.__ReceiverEDICode = ((string)(setValue));
                }
            }
        }
        
        public string InterChange {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__InterChange;
                }
                else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "InterChange", this.__InterChange)));
                }
            }
            set {
                object setValue = this.SetFilter(value, "InterChange");
                if ((setValue != null)) {
                    this.__InterChange = ((string)(setValue));
                }
            }
        }
        
        public string MessageID {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__MessageID;
                }
                else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "MessageID", this.__MessageID)));
                }
            }
            set {
                object setValue = this.SetFilter(value, "MessageID");
                if ((setValue != null)) {
                    this.__MessageID = ((string)(setValue));
                }
            }
        }
        
        public PathologyReportTypeOriginalMessageDetailsMessageType MessageType {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__MessageType;
                }
                else {
                    return ((PathologyReportTypeOriginalMessageDetailsMessageType)(this._AltatecOpts.Filters.GetFilter(this, "MessageType", this.__MessageType)));
                }
            }
            set {
                object setValue = this.SetFilter(value, "MessageType");
                if ((setValue != null)) {
                    this.__MessageType = ((PathologyReportTypeOriginalMessageDetailsMessageType)(setValue));
                }
                this.MessageTypeSpecified = !(setValue == null);
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MessageTypeSpecified {
            get {
                return this.__MessageTypeSpecified;
            }
            set {
                this.__MessageTypeSpecified = value;
            }
        }
        
        public virtual string Xml {
            get {
                return Altatec.MessageFramework.Xml.EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }
        
        public static PathologyReportTypeOriginalMessageDetails FromXml(string Xml) {
            PathologyReportTypeOriginalMessageDetails obj = ((PathologyReportTypeOriginalMessageDetails)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(PathologyReportTypeOriginalMessageDetails))));
            obj._DeserializeFixParents(null);
            return obj;
        }
        
        public static PathologyReportTypeOriginalMessageDetails FromXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            PathologyReportTypeOriginalMessageDetails obj = ((PathologyReportTypeOriginalMessageDetails)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(PathologyReportTypeOriginalMessageDetails))));
            obj._AltatecOpts = xmlOptions;
            obj._DeserializeFixParents(null);
            return obj;
        }
        
        public static PathologyReportTypeOriginalMessageDetails FromLegacyXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            PathologyReportTypeOriginalMessageDetails obj = new PathologyReportTypeOriginalMessageDetails(xmlOptions);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, obj);
            return obj;
        }
        
        public static PathologyReportTypeOriginalMessageDetails FromLegacyXml(string Xml) {
            PathologyReportTypeOriginalMessageDetails obj = new PathologyReportTypeOriginalMessageDetails(true, false);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, obj);
            return obj;
        }
        
        public override void InitAttrs() {
            base.InitAttrs();
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string MessageTypeStringRep {
            get {
                return Altatec.MessageFramework.Xml.EmfEnum.XMLString(this.MessageType);
            }
            set {
                this.MessageType = ((PathologyReportTypeOriginalMessageDetailsMessageType)(Altatec.MessageFramework.Xml.EmfEnum.Parse(typeof(PathologyReportTypeOriginalMessageDetailsMessageType), value)));
            }
        }
        
        public override void ClearAttributes() {
            base.ClearAttributes();
            this.MessageTypeSpecified = false;
        }
        
        public PathologyReportTypeOriginalMessageDetails(Altatec.MessageFramework.Xml.IEmfXML parentObj) : 
                base(parentObj) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public PathologyReportTypeOriginalMessageDetails(Altatec.MessageFramework.Xml.EmfXmlOptions opts) : 
                base(opts) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public PathologyReportTypeOriginalMessageDetails() : 
                base(null) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public PathologyReportTypeOriginalMessageDetails(bool DefaultCreate, bool DefaultAttributes) : 
                base(null) {
            this._AltatecOpts.DefaultCreate = DefaultCreate;
            this._AltatecOpts.DefaultAttributes = DefaultAttributes;
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public override void _DeserializeFixParents(Altatec.MessageFramework.Xml.IEmfXML parentObj) {
            base._DeserializeFixParents(parentObj);
            if ((this._AltatecOpts.Filters.SetFilter != null)) {
                if (this.MessageTypeSpecified) {
                    this.MessageType = this.__MessageType;
                }
                this.ReceiverEDICode = this.__ReceiverEDICode;
                this.InterChange = this.__InterChange;
                this.MessageID = this.__MessageID;
                this.SenderEDICode = this.__SenderEDICode;
            }
        }
        
        public bool InterChange_IsDefined {
            get {
                return !(this.__InterChange == null);
            }
        }
        
        public bool ReceiverEDICode_IsDefined {
            get {
                return !(this.__ReceiverEDICode == null);
            }
        }
        
        public bool MessageID_IsDefined {
            get {
                return !(this.__MessageID == null);
            }
        }
        
        public bool SenderEDICode_IsDefined {
            get {
                return !(this.__SenderEDICode == null);
            }
        }
    }
}

#pragma warning restore 1591
