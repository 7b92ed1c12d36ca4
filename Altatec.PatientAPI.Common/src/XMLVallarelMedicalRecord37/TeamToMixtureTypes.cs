namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37 {
    using System.Xml.Serialization;
    using Altatec.MessageFramework.Xml;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
    public class TeamType : IdentType {
        
        private string __Name;

        private StringCodeType __Speciality;

        public string Name {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__Name;
                }
                else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "Name", this.__Name)));
                }
            }
            set {
                object __EmfTempValue = this.SetFilter(value, "Name");
                if ((__EmfTempValue != null)) {
                    this.__Name = ((string)(__EmfTempValue));
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("Speciality", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public StringCodeType Speciality {
            get {
                if (this._AltatecOpts.DefaultCreate) {
                    if ((this.__Speciality == null)) {
                        this.__Speciality = new StringCodeType(this);
                    }
                }
                return this.__Speciality;
            }
            set {
                this.__Speciality = value;
                if ((this.__Speciality != null)) {
                    this.__Speciality._DeserializeFixParents(this);
                }
            }
        }

        public override string Xml {
            get {
                return EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }

        public static TeamType FromXml(string Xml) {
            TeamType __EmfTempReturn = ((TeamType)(EmfXMLSerializer.FromXml(Xml, typeof(TeamType))));
            __EmfTempReturn._DeserializeFixParents(null);
            return __EmfTempReturn;
        }

        public static TeamType FromXml(string Xml, EmfXmlOptions xmlOptions) {
            TeamType __EmfTempReturn = ((TeamType)(EmfXMLSerializer.FromXml(Xml, typeof(TeamType))));
            __EmfTempReturn._AltatecOpts = xmlOptions;
            __EmfTempReturn._DeserializeFixParents(null);
            return __EmfTempReturn;
        }

        public static TeamType FromLegacyXml(string Xml, EmfXmlOptions xmlOptions) {
            TeamType __EmfTempReturn = new TeamType(xmlOptions);
            EmfXMLSerializer.FromLegacyXml(Xml, __EmfTempReturn);
            return __EmfTempReturn;
        }

        public static TeamType FromLegacyXml(string Xml) {
            TeamType __EmfTempReturn = new TeamType(true, false);
            EmfXMLSerializer.FromLegacyXml(Xml, __EmfTempReturn);
            return __EmfTempReturn;
        }

        public override void InitAttrs() {
            base.InitAttrs();
        }

        public override void ClearAttributes() {
            base.ClearAttributes();
        }

        public TeamType(IEmfXML parentObj) : 
                base(parentObj) {
            this.ClearAttributes();
            this.InitAttrs();
        }

        public TeamType(EmfXmlOptions opts) : 
                base(opts) {
            this.ClearAttributes();
            this.InitAttrs();
        }

        public TeamType() : 
                base((IEmfXML)null) {
            this.ClearAttributes();
            this.InitAttrs();
        }

        public TeamType(bool DefaultCreate, bool DefaultAttributes) : 
                base((IEmfXML)null) {
            this._AltatecOpts.DefaultCreate = DefaultCreate;
            this._AltatecOpts.DefaultAttributes = DefaultAttributes;
            this.ClearAttributes();
            this.InitAttrs();
        }

        public override void _DeserializeFixParents(IEmfXML parentObj) {
            base._DeserializeFixParents(parentObj);
            if ((this.__Speciality != null)) {
                this.__Speciality._DeserializeFixParents(this);
            }
            if ((null != this._AltatecOpts.Filters.SetFilter)) {
                this.Name = this.__Name;
            }
        }

        public bool Name_IsDefined {
            get {
                return (null != this.__Name);
            }
        }

        public bool Speciality_IsDefined {
            get {
                if ((null == this.__Speciality)) {
                    return false;
                }
                if ((this.__Speciality != null)) {
                    return this.__Speciality._IsDefined();
                }
                return true;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
    public class IntegerCodeType : EmfXmlBaseType {
        
        private string __Value;

        private string __Scheme;

        private string __Term;

        private string __OldCode;

        private string __MapCode;

        private string __MapScheme;

        private StringCodeType __InterventionTarget;

        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string Value {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__Value;
                }
                else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "Value", this.__Value)));
                }
            }
            set {
                object __EmfTempValue = this.SetFilter(value, "Value");
                if ((__EmfTempValue != null)) {
                    this.__Value = ((string)(__EmfTempValue));
                }
            }
        }

        public string Scheme {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__Scheme;
                }
                else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "Scheme", this.__Scheme)));
                }
            }
            set {
                object __EmfTempValue = this.SetFilter(value, "Scheme");
                if ((__EmfTempValue != null)) {
                    this.__Scheme = ((string)(__EmfTempValue));
                }
            }
        }

        public string Term {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__Term;
                }
                else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "Term", this.__Term)));
                }
            }
            set {
                object __EmfTempValue = this.SetFilter(value, "Term");
                if ((__EmfTempValue != null)) {
                    this.__Term = ((string)(__EmfTempValue));
                }
            }
        }

        public string OldCode {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__OldCode;
                }
                else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "OldCode", this.__OldCode)));
                }
            }
            set {
                object __EmfTempValue = this.SetFilter(value, "OldCode");
                if ((__EmfTempValue != null)) {
                    this.__OldCode = ((string)(__EmfTempValue));
                }
            }
        }

        public string MapCode {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__MapCode;
                }
                else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "MapCode", this.__MapCode)));
                }
            }
            set {
                object __EmfTempValue = this.SetFilter(value, "MapCode");
                if ((__EmfTempValue != null)) {
                    this.__MapCode = ((string)(__EmfTempValue));
                }
            }
        }

        public string MapScheme {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__MapScheme;
                }
                else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "MapScheme", this.__MapScheme)));
                }
            }
            set {
                object __EmfTempValue = this.SetFilter(value, "MapScheme");
                if ((__EmfTempValue != null)) {
                    this.__MapScheme = ((string)(__EmfTempValue));
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("InterventionTarget", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public StringCodeType InterventionTarget {
            get {
                if (this._AltatecOpts.DefaultCreate) {
                    if ((this.__InterventionTarget == null)) {
                        this.__InterventionTarget = new StringCodeType(this);
                    }
                }
                return this.__InterventionTarget;
            }
            set {
                this.__InterventionTarget = value;
                if ((this.__InterventionTarget != null)) {
                    this.__InterventionTarget._DeserializeFixParents(this);
                }
            }
        }

        public virtual string Xml {
            get {
                return EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }

        public static IntegerCodeType FromXml(string Xml) {
            IntegerCodeType __EmfTempReturn = ((IntegerCodeType)(EmfXMLSerializer.FromXml(Xml, typeof(IntegerCodeType))));
            __EmfTempReturn._DeserializeFixParents(null);
            return __EmfTempReturn;
        }

        public static IntegerCodeType FromXml(string Xml, EmfXmlOptions xmlOptions) {
            IntegerCodeType __EmfTempReturn = ((IntegerCodeType)(EmfXMLSerializer.FromXml(Xml, typeof(IntegerCodeType))));
            __EmfTempReturn._AltatecOpts = xmlOptions;
            __EmfTempReturn._DeserializeFixParents(null);
            return __EmfTempReturn;
        }

        public static IntegerCodeType FromLegacyXml(string Xml, EmfXmlOptions xmlOptions) {
            IntegerCodeType __EmfTempReturn = new IntegerCodeType(xmlOptions);
            EmfXMLSerializer.FromLegacyXml(Xml, __EmfTempReturn);
            return __EmfTempReturn;
        }

        public static IntegerCodeType FromLegacyXml(string Xml) {
            IntegerCodeType __EmfTempReturn = new IntegerCodeType(true, false);
            EmfXMLSerializer.FromLegacyXml(Xml, __EmfTempReturn);
            return __EmfTempReturn;
        }

        public override void InitAttrs() {
            base.InitAttrs();
        }

        public override void ClearAttributes() {
            base.ClearAttributes();
        }

        public IntegerCodeType(IEmfXML parentObj) : 
                base(parentObj) {
            this.ClearAttributes();
            this.InitAttrs();
        }

        public IntegerCodeType(EmfXmlOptions opts) : 
                base(opts) {
            this.ClearAttributes();
            this.InitAttrs();
        }

        public IntegerCodeType() : 
                base(null) {
            this.ClearAttributes();
            this.InitAttrs();
        }

        public IntegerCodeType(bool DefaultCreate, bool DefaultAttributes) : 
                base(null) {
            this._AltatecOpts.DefaultCreate = DefaultCreate;
            this._AltatecOpts.DefaultAttributes = DefaultAttributes;
            this.ClearAttributes();
            this.InitAttrs();
        }

        public override void _DeserializeFixParents(IEmfXML parentObj) {
            base._DeserializeFixParents(parentObj);
            if ((this.__InterventionTarget != null)) {
                this.__InterventionTarget._DeserializeFixParents(this);
            }
            if ((null != this._AltatecOpts.Filters.SetFilter)) {
                this.Term = this.__Term;
                this.Value = this.__Value;
                this.Scheme = this.__Scheme;
                this.OldCode = this.__OldCode;
                this.MapScheme = this.__MapScheme;
                this.MapCode = this.__MapCode;
            }
        }

        public bool Value_IsDefined {
            get {
                return (null != this.__Value);
            }
        }

        public bool Term_IsDefined {
            get {
                return (null != this.__Term);
            }
        }

        public bool OldCode_IsDefined {
            get {
                return (null != this.__OldCode);
            }
        }

        public bool Scheme_IsDefined {
            get {
                return (null != this.__Scheme);
            }
        }

        public bool InterventionTarget_IsDefined {
            get {
                if ((null == this.__InterventionTarget)) {
                    return false;
                }
                if ((this.__InterventionTarget != null)) {
                    return this.__InterventionTarget._IsDefined();
                }
                return true;
            }
        }

        public bool MapCode_IsDefined {
            get {
                return (null != this.__MapCode);
            }
        }

        public bool MapScheme_IsDefined {
            get {
                return (null != this.__MapScheme);
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
    public class StringCodeType : EmfXmlBaseType {
        
        private string __Value;

        private StringCodeTypeScheme __Scheme;

        private bool __SchemeSpecified;

        private string __Term;

        private string __OldCode;

        private string __MapCode;

        private string __MapScheme;

        public string Value {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__Value;
                }
                else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "Value", this.__Value)));
                }
            }
            set {
                object __EmfTempValue = this.SetFilter(value, "Value");
                if ((__EmfTempValue != null)) {
                    this.__Value = ((string)(__EmfTempValue));
                }
            }
        }

        public StringCodeTypeScheme Scheme {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__Scheme;
                }
                else {
                    return ((StringCodeTypeScheme)(this._AltatecOpts.Filters.GetFilter(this, "Scheme", this.__Scheme)));
                }
            }
            set {
                object __EmfTempValue = this.SetFilter(value, "Scheme");
                if ((__EmfTempValue != null)) {
                    this.__Scheme = ((StringCodeTypeScheme)(__EmfTempValue));
                }
                this.SchemeSpecified = (__EmfTempValue != null);
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SchemeSpecified {
            get {
                return this.__SchemeSpecified;
            }
            set {
                this.__SchemeSpecified = value;
            }
        }

        public string Term {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__Term;
                }
                else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "Term", this.__Term)));
                }
            }
            set {
                object __EmfTempValue = this.SetFilter(value, "Term");
                if ((__EmfTempValue != null)) {
                    this.__Term = ((string)(__EmfTempValue));
                }
            }
        }

        public string OldCode {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__OldCode;
                }
                else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "OldCode", this.__OldCode)));
                }
            }
            set {
                object __EmfTempValue = this.SetFilter(value, "OldCode");
                if ((__EmfTempValue != null)) {
                    this.__OldCode = ((string)(__EmfTempValue));
                }
            }
        }

        public string MapCode {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__MapCode;
                }
                else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "MapCode", this.__MapCode)));
                }
            }
            set {
                object __EmfTempValue = this.SetFilter(value, "MapCode");
                if ((__EmfTempValue != null)) {
                    this.__MapCode = ((string)(__EmfTempValue));
                }
            }
        }

        public string MapScheme {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__MapScheme;
                }
                else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "MapScheme", this.__MapScheme)));
                }
            }
            set {
                object __EmfTempValue = this.SetFilter(value, "MapScheme");
                if ((__EmfTempValue != null)) {
                    this.__MapScheme = ((string)(__EmfTempValue));
                }
            }
        }

        public virtual string Xml {
            get {
                return EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }

        public static StringCodeType FromXml(string Xml) {
            StringCodeType __EmfTempReturn = ((StringCodeType)(EmfXMLSerializer.FromXml(Xml, typeof(StringCodeType))));
            __EmfTempReturn._DeserializeFixParents(null);
            return __EmfTempReturn;
        }

        public static StringCodeType FromXml(string Xml, EmfXmlOptions xmlOptions) {
            StringCodeType __EmfTempReturn = ((StringCodeType)(EmfXMLSerializer.FromXml(Xml, typeof(StringCodeType))));
            __EmfTempReturn._AltatecOpts = xmlOptions;
            __EmfTempReturn._DeserializeFixParents(null);
            return __EmfTempReturn;
        }

        public static StringCodeType FromLegacyXml(string Xml, EmfXmlOptions xmlOptions) {
            StringCodeType __EmfTempReturn = new StringCodeType(xmlOptions);
            EmfXMLSerializer.FromLegacyXml(Xml, __EmfTempReturn);
            return __EmfTempReturn;
        }

        public static StringCodeType FromLegacyXml(string Xml) {
            StringCodeType __EmfTempReturn = new StringCodeType(true, false);
            EmfXMLSerializer.FromLegacyXml(Xml, __EmfTempReturn);
            return __EmfTempReturn;
        }

        public override void InitAttrs() {
            base.InitAttrs();
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string SchemeStringRep {
            get {
                return EmfEnum.XMLString(this.Scheme);
            }
            set {
                this.Scheme = ((StringCodeTypeScheme)(EmfEnum.Parse(typeof(StringCodeTypeScheme), value)));
            }
        }

        public override void ClearAttributes() {
            base.ClearAttributes();
            this.SchemeSpecified = false;
        }

        public StringCodeType(IEmfXML parentObj) : 
                base(parentObj) {
            this.ClearAttributes();
            this.InitAttrs();
        }

        public StringCodeType(EmfXmlOptions opts) : 
                base(opts) {
            this.ClearAttributes();
            this.InitAttrs();
        }

        public StringCodeType() : 
                base(null) {
            this.ClearAttributes();
            this.InitAttrs();
        }

        public StringCodeType(bool DefaultCreate, bool DefaultAttributes) : 
                base(null) {
            this._AltatecOpts.DefaultCreate = DefaultCreate;
            this._AltatecOpts.DefaultAttributes = DefaultAttributes;
            this.ClearAttributes();
            this.InitAttrs();
        }

        public override void _DeserializeFixParents(IEmfXML parentObj) {
            base._DeserializeFixParents(parentObj);
            if ((null != this._AltatecOpts.Filters.SetFilter)) {
                if ((true == this.SchemeSpecified)) {
                    this.Scheme = this.__Scheme;
                }
                this.Term = this.__Term;
                this.Value = this.__Value;
                this.OldCode = this.__OldCode;
                this.MapScheme = this.__MapScheme;
                this.MapCode = this.__MapCode;
            }
        }

        public bool Value_IsDefined {
            get {
                return (null != this.__Value);
            }
        }

        public bool Term_IsDefined {
            get {
                return (null != this.__Term);
            }
        }

        public bool OldCode_IsDefined {
            get {
                return (null != this.__OldCode);
            }
        }

        public bool MapCode_IsDefined {
            get {
                return (null != this.__MapCode);
            }
        }

        public bool MapScheme_IsDefined {
            get {
                return (null != this.__MapScheme);
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
    public class MixtureType : EmfXmlBaseType {
        
        private IdentType __LocalMixture;

        private string __MixtureName;

        private MixtureTypeConstituentsCollection __Constituents;

        [System.Xml.Serialization.XmlElementAttribute("LocalMixture", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public IdentType LocalMixture {
            get {
                if (this._AltatecOpts.DefaultCreate) {
                    if ((this.__LocalMixture == null)) {
                        this.__LocalMixture = new IdentType(this);
                    }
                }
                return this.__LocalMixture;
            }
            set {
                this.__LocalMixture = value;
                if ((this.__LocalMixture != null)) {
                    this.__LocalMixture._DeserializeFixParents(this);
                }
            }
        }

        public string MixtureName {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__MixtureName;
                }
                else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "MixtureName", this.__MixtureName)));
                }
            }
            set {
                object __EmfTempValue = this.SetFilter(value, "MixtureName");
                if ((__EmfTempValue != null)) {
                    this.__MixtureName = ((string)(__EmfTempValue));
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("Constituents", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public MixtureTypeConstituents[] _Constituents {
            get {
                return MixtureTypeConstituentsCollection.ToArray(this.__Constituents);
            }
            set {
                this.__Constituents = MixtureTypeConstituentsCollection.FromArray(value);
                if ((this.__Constituents != null)) {
                    this.__Constituents._DeserializeFixParents(this);
                }
            }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public MixtureTypeConstituentsCollection Constituents {
            get {
                if ((this.__Constituents == null)) {
                    this.__Constituents = new MixtureTypeConstituentsCollection(this);
                }
                return this.__Constituents;
            }
            set {
                this.__Constituents = value;
                if ((this.__Constituents != null)) {
                    this.__Constituents._DeserializeFixParents(this);
                }
            }
        }

        public virtual string Xml {
            get {
                return EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }

        public static MixtureType FromXml(string Xml) {
            MixtureType __EmfTempReturn = ((MixtureType)(EmfXMLSerializer.FromXml(Xml, typeof(MixtureType))));
            __EmfTempReturn._DeserializeFixParents(null);
            return __EmfTempReturn;
        }

        public static MixtureType FromXml(string Xml, EmfXmlOptions xmlOptions) {
            MixtureType __EmfTempReturn = ((MixtureType)(EmfXMLSerializer.FromXml(Xml, typeof(MixtureType))));
            __EmfTempReturn._AltatecOpts = xmlOptions;
            __EmfTempReturn._DeserializeFixParents(null);
            return __EmfTempReturn;
        }

        public static MixtureType FromLegacyXml(string Xml, EmfXmlOptions xmlOptions) {
            MixtureType __EmfTempReturn = new MixtureType(xmlOptions);
            EmfXMLSerializer.FromLegacyXml(Xml, __EmfTempReturn);
            return __EmfTempReturn;
        }

        public static MixtureType FromLegacyXml(string Xml) {
            MixtureType __EmfTempReturn = new MixtureType(true, false);
            EmfXMLSerializer.FromLegacyXml(Xml, __EmfTempReturn);
            return __EmfTempReturn;
        }

        public override void InitAttrs() {
            base.InitAttrs();
        }

        public override void ClearAttributes() {
            base.ClearAttributes();
        }

        public MixtureType(IEmfXML parentObj) : 
                base(parentObj) {
            this.ClearAttributes();
            this.InitAttrs();
        }

        public MixtureType(EmfXmlOptions opts) : 
                base(opts) {
            this.ClearAttributes();
            this.InitAttrs();
        }

        public MixtureType() : 
                base(null) {
            this.ClearAttributes();
            this.InitAttrs();
        }

        public MixtureType(bool DefaultCreate, bool DefaultAttributes) : 
                base(null) {
            this._AltatecOpts.DefaultCreate = DefaultCreate;
            this._AltatecOpts.DefaultAttributes = DefaultAttributes;
            this.ClearAttributes();
            this.InitAttrs();
        }

        public override void _DeserializeFixParents(IEmfXML parentObj) {
            base._DeserializeFixParents(parentObj);
            if ((this.__Constituents != null)) {
                this.__Constituents._DeserializeFixParents(this);
            }
            if ((this.__LocalMixture != null)) {
                this.__LocalMixture._DeserializeFixParents(this);
            }
            if ((null != this._AltatecOpts.Filters.SetFilter)) {
                this.MixtureName = this.__MixtureName;
            }
        }

        public bool Constituents_IsDefined {
            get {
                if ((null == this.__Constituents)) {
                    return false;
                }
                if ((this.__Constituents != null)) {
                    return this.__Constituents._IsDefined();
                }
                return true;
            }
        }

        public bool MixtureName_IsDefined {
            get {
                return (null != this.__MixtureName);
            }
        }

        public bool LocalMixture_IsDefined {
            get {
                if ((null == this.__LocalMixture)) {
                    return false;
                }
                if ((this.__LocalMixture != null)) {
                    return this.__LocalMixture._IsDefined();
                }
                return true;
            }
        }
    }
}
