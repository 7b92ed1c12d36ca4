namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35 {
    using System.Xml.Serialization;
    using Altatec.MessageFramework.Xml;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
    public class PathologyTestTypeRangeInformation : EmfXmlBaseType {
        
        private string __MinRange;
        
        private string __MaxRange;
        
        private EDICommentCollection __RangeFTXList;
        
        private string __RangeQualifier;
        
        public string MinRange {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__MinRange;
                }
                else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "MinRange", this.__MinRange)));
                }
            }
            set {
                object f = this.SetFilter(value, "MinRange");
                if ((f != null)) {
                    this.__MinRange = ((string)(f));
                }
            }
        }
        
        public string MaxRange {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__MaxRange;
                }
                else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "MaxRange", this.__MaxRange)));
                }
            }
            set {
                object f = this.SetFilter(value, "MaxRange");
                if ((f != null)) {
                    this.__MaxRange = ((string)(f));
                }
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute("RangeFTXList")]
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public EDIComment[] _RangeFTXList {
            get {
                return EDICommentCollection.ToArray(this.__RangeFTXList);
            }
            set {
                this.__RangeFTXList = EDICommentCollection.FromArray(value);
                if ((this.__RangeFTXList != null)) {
                    this.__RangeFTXList._DeserializeFixParents(this);
                }
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public EDICommentCollection RangeFTXList {
            get {
                if ((this.__RangeFTXList == null)) {
                    this.__RangeFTXList = new EDICommentCollection(this);
                }
                return this.__RangeFTXList;
            }
            set {
                this.__RangeFTXList = value;
                if ((this.__RangeFTXList != null)) {
                    this.__RangeFTXList._DeserializeFixParents(this);
                }
            }
        }
        
        public string RangeQualifier {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__RangeQualifier;
                }
                else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "RangeQualifier", this.__RangeQualifier)));
                }
            }
            set {
                object f = this.SetFilter(value, "RangeQualifier");
                if ((f != null)) {
                    this.__RangeQualifier = ((string)(f));
                }
            }
        }
        
        public virtual string Xml {
            get {
                return EmfXMLSerializer.ToXml(this, GetType());
            }
        }
        
        public static PathologyTestTypeRangeInformation FromXml(string Xml) {
            PathologyTestTypeRangeInformation X = ((PathologyTestTypeRangeInformation)(EmfXMLSerializer.FromXml(Xml, typeof(PathologyTestTypeRangeInformation))));
            X._DeserializeFixParents(null);
            return X;
        }
        
        public static PathologyTestTypeRangeInformation FromXml(string Xml, EmfXmlOptions xmlOptions) {
            PathologyTestTypeRangeInformation X = ((PathologyTestTypeRangeInformation)(EmfXMLSerializer.FromXml(Xml, typeof(PathologyTestTypeRangeInformation))));
            X._AltatecOpts = xmlOptions;
            X._DeserializeFixParents(null);
            return X;
        }
        
        public static PathologyTestTypeRangeInformation FromLegacyXml(string Xml, EmfXmlOptions xmlOptions) {
            PathologyTestTypeRangeInformation X = new PathologyTestTypeRangeInformation(xmlOptions);
            EmfXMLSerializer.FromLegacyXml(Xml, X);
            return X;
        }
        
        public static PathologyTestTypeRangeInformation FromLegacyXml(string Xml) {
            PathologyTestTypeRangeInformation X = new PathologyTestTypeRangeInformation(true, false);
            EmfXMLSerializer.FromLegacyXml(Xml, X);
            return X;
        }
        
        public override void InitAttrs() {
            base.InitAttrs();
        }
        
        public override void ClearAttributes() {
            base.ClearAttributes();
        }
        
        public PathologyTestTypeRangeInformation(IEmfXML parentObj) : 
                base(parentObj) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public PathologyTestTypeRangeInformation(EmfXmlOptions opts) : 
                base(opts) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public PathologyTestTypeRangeInformation() : 
                base(null) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public PathologyTestTypeRangeInformation(bool DefaultCreate, bool DefaultAttributes) : 
                base(null) {
            this._AltatecOpts.DefaultCreate = DefaultCreate;
            this._AltatecOpts.DefaultAttributes = DefaultAttributes;
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public override void _DeserializeFixParents(IEmfXML parentObj) {
            base._DeserializeFixParents(parentObj);
            if ((this.__RangeFTXList != null)) {
                this.__RangeFTXList._DeserializeFixParents(this);
            }
            if ((this._AltatecOpts.Filters.SetFilter != null)) {
                this.RangeQualifier = this.__RangeQualifier;
                this.MinRange = this.__MinRange;
                this.MaxRange = this.__MaxRange;
            }
        }
        
        public bool MaxRange_IsDefined {
            get {
                return (this.__MaxRange != null);
            }
        }
        
        public bool RangeQualifier_IsDefined {
            get {
                return (this.__RangeQualifier != null);
            }
        }
        
        public bool RangeFTXList_IsDefined {
            get {
                if ((this.__RangeFTXList == null)) return false;
                else if ((this.__RangeFTXList != null))
                    return ((IEmfXML)(this.__RangeFTXList))._IsDefined();
                else
                    return true;
            }
        }
        
        public bool MinRange_IsDefined {
            get {
                return (this.__MinRange != null);
            }
        }
    }
}
