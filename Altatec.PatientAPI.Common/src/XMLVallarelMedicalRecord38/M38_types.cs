namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38 {
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
    public class StringCodeType : global::Altatec.MessageFramework.Xml.EmfXmlBaseType {
        
        private string __Value;
        
        private StringCodeTypeScheme __Scheme;
        
        private bool __SchemeSpecified;
        
        private string __Term;
        
        private string __OldCode;
        
        private string __MapCode;
        
        private string __MapScheme;
        
        public string Value {
            get {
                if ((base._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__Value;
                }
                else {
                    return ((string)(base._AltatecOpts.Filters.GetFilter(this, "Value", this.__Value)));
                }
            }
            set {
                object asObj = base.SetFilter(value, "Value");
                if ((asObj != null)) {
                    this.__Value = ((string)(asObj));
                }
            }
        }
        
        public StringCodeTypeScheme Scheme {
            get {
                if ((base._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__Scheme;
                }
                else {
                    return ((StringCodeTypeScheme)(base._AltatecOpts.Filters.GetFilter(this, "Scheme", this.__Scheme)));
                }
            }
            set {
                object asObj = base.SetFilter(value, "Scheme");
                if ((asObj != null)) {
                    this.__Scheme = ((StringCodeTypeScheme)(asObj));
                }
                this.SchemeSpecified = (asObj != null);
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
                if ((base._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__Term;
                }
                else {
                    return ((string)(base._AltatecOpts.Filters.GetFilter(this, "Term", this.__Term)));
                }
            }
            set {
                object asObj = base.SetFilter(value, "Term");
                if ((asObj != null)) {
                    this.__Term = ((string)(asObj));
                }
            }
        }
        
        public string OldCode {
            get {
                if ((base._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__OldCode;
                }
                else {
                    return ((string)(base._AltatecOpts.Filters.GetFilter(this, "OldCode", this.__OldCode)));
                }
            }
            set {
                object asObj = base.SetFilter(value, "OldCode");
                if ((asObj != null)) {
                    this.__OldCode = ((string)(asObj));
                }
            }
        }
        
        public string MapCode {
            get {
                if ((base._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__MapCode;
                }
                else {
                    return ((string)(base._AltatecOpts.Filters.GetFilter(this, "MapCode", this.__MapCode)));
                }
            }
            set {
                object asObj = base.SetFilter(value, "MapCode");
                if ((asObj != null)) {
                    this.__MapCode = ((string)(asObj));
                }
            }
        }
        
        public string MapScheme {
            get {
                if ((base._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__MapScheme;
                }
                else {
                    return ((string)(base._AltatecOpts.Filters.GetFilter(this, "MapScheme", this.__MapScheme)));
                }
            }
            set {
                object asObj = base.SetFilter(value, "MapScheme");
                if ((asObj != null)) {
                    this.__MapScheme = ((string)(asObj));
                }
            }
        }
        
        public virtual string Xml {
            get {
                return global::Altatec.MessageFramework.Xml.EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }
        
        public static StringCodeType FromXml(string Xml) {
            StringCodeType a = ((StringCodeType)(global::Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(StringCodeType))));
            a._DeserializeFixParents(null);
            return a;
        }
        
        public static StringCodeType FromXml(string Xml, global::Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            StringCodeType a = ((StringCodeType)(global::Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(StringCodeType))));
            a._AltatecOpts = xmlOptions;
            a._DeserializeFixParents(null);
            return a;
        }
        
        public static StringCodeType FromLegacyXml(string Xml, global::Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            StringCodeType a = new StringCodeType(xmlOptions);
            global::Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, a);
            return a;
        }
        
        public static StringCodeType FromLegacyXml(string Xml) {
            StringCodeType a = new StringCodeType(true, false);
            global::Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, a);
            return a;
        }
        
        public override void InitAttrs() {
            base.InitAttrs();
        }
        
        public override void ClearAttributes() {
            base.ClearAttributes();
            this.SchemeSpecified = false;
        }
        
        public StringCodeType(global::Altatec.MessageFramework.Xml.IEmfXML parentObj) : 
                base(parentObj) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public StringCodeType(global::Altatec.MessageFramework.Xml.EmfXmlOptions opts) : 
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
        
        /// <summary>
        /// Fixup parent and default values in the object tree.
        /// </summary>
        public override void _DeserializeFixParents(global::Altatec.MessageFramework.Xml.IEmfXML parentObj) {
            base._DeserializeFixParents(parentObj);
            if ((base._AltatecOpts.Filters.SetFilter != null)) {
                if (this.SchemeSpecified) {
                    this.Scheme = this.__Scheme;
                }
                this.Term = this.__Term;
                this.Value = this.__Value;
                this.OldCode = this.__OldCode;
                this.MapCode = this.__MapCode;
                this.MapScheme = this.__MapScheme;
            }
        }

        /// <summary>
        /// Check to see if object fields have been assigned values.
        /// </summary>
        public bool Value_IsDefined {
            get {
                return ((this.__Value != default(string)));
            }
        }
        
        /// <summary>
        /// Check to see if object fields have been assigned values.
        /// </summary>
        public bool MapCode_IsDefined {
            get {
                return ((this.__MapCode != default(string)));
            }
        }
        
        /// <summary>
        /// Check to see if object fields have been assigned values.
        /// </summary>
        public bool Term_IsDefined {
            get {
                return ((this.__Term != default(string)));
            }
        }
        
        /// <summary>
        /// Check to see if object fields have been assigned values.
        /// </summary>
        public bool MapScheme_IsDefined {
            get {
                return ((this.__MapScheme != default(string)));
            }
        }
        
        /// <summary>
        /// Check to see if object fields have been assigned values.
        /// </summary>
        public bool OldCode_IsDefined {
            get {
                return ((this.__OldCode != default(string)));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
    public class MixtureType : global::Altatec.MessageFramework.Xml.EmfXmlBaseType {
        
        private IdentType __LocalMixture;
        
        private string __MixtureName;
        
        private MixtureTypeConstituentsCollection __Constituents;
        
        [System.Xml.Serialization.XmlElementAttribute("LocalMixture", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public IdentType LocalMixture {
            get {
                if ((base._AltatecOpts.DefaultCreate && (this.__LocalMixture == default(IdentType)))) {
                    this.__LocalMixture = new IdentType(this);
                }
                return this.__LocalMixture;
            }
            set {
                this.__LocalMixture = value;
                if ((this.__LocalMixture != default(IdentType))) {
                    this.__LocalMixture._DeserializeFixParents(this);
                }
            }
        }
        
        public string MixtureName {
            get {
                if ((base._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__MixtureName;
                }
                else {
                    return ((string)(base._AltatecOpts.Filters.GetFilter(this, "MixtureName", this.__MixtureName)));
                }
            }
            set {
                object asObj = base.SetFilter(value, "MixtureName");
                if ((asObj != null)) {
                    this.__MixtureName = ((string)(asObj));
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
                if ((this.__Constituents != default(MixtureTypeConstituentsCollection))) {
                    this.__Constituents._DeserializeFixParents(this);
                }
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public MixtureTypeConstituentsCollection Constituents {
            get {
                if ((this.__Constituents == default(MixtureTypeConstituentsCollection))) {
                    this.__Constituents = new MixtureTypeConstituentsCollection(this);
                }
                return this.__Constituents;
            }
            set {
                this.__Constituents = value;
                if ((this.__Constituents != default(MixtureTypeConstituentsCollection))) {
                    this.__Constituents._DeserializeFixParents(this);
                }
            }
        }

        public virtual string Xml {
            get {
                return global::Altatec.MessageFramework.Xml.EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }
        
        public static MixtureType FromXml(string Xml) {
            MixtureType a = ((MixtureType)(global::Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(MixtureType))));
            a._DeserializeFixParents(null);
            return a;
        }
        
        public static MixtureType FromXml(string Xml, global::Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            MixtureType a = ((MixtureType)(global::Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(MixtureType))));
            a._AltatecOpts = xmlOptions;
            a._DeserializeFixParents(null);
            return a;
        }
        
        public static MixtureType FromLegacyXml(string Xml, global::Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            MixtureType a = new MixtureType(xmlOptions);
            global::Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, a);
            return a;
        }
        
        public static MixtureType FromLegacyXml(string Xml) {
            MixtureType a = new MixtureType(true, false);
            global::Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, a);
            return a;
        }
        
        public override void InitAttrs() {
            base.InitAttrs();
        }
        
        public override void ClearAttributes() {
            base.ClearAttributes();
        }
        
        public MixtureType(global::Altatec.MessageFramework.Xml.IEmfXML parentObj) : 
                base(parentObj) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public MixtureType(global::Altatec.MessageFramework.Xml.EmfXmlOptions opts) : 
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
        
        /// <summary>
        /// Fixup parent and default values in the object tree.
        /// </summary>
        public override void _DeserializeFixParents(global::Altatec.MessageFramework.Xml.IEmfXML parentObj) {
            base._DeserializeFixParents(parentObj);
            if ((this.__LocalMixture != default(IdentType))) {
                this.__LocalMixture._DeserializeFixParents(this);
            }
            if ((this.__Constituents != default(MixtureTypeConstituentsCollection))) {
                this.__Constituents._DeserializeFixParents(this);
            }
            if ((base._AltatecOpts.Filters.SetFilter != null)) {
                this.MixtureName = this.__MixtureName;
            }
        }
        
        /// <summary>
        /// Check to see if object fields have been assigned values.
        /// </summary>
        public bool LocalMixture_IsDefined {
            get {
                if ((this.__LocalMixture == default(IdentType))) {
                    return false;
                }
                if ((this.__LocalMixture != default(IdentType))) {
                    return ((global::Altatec.MessageFramework.Xml.IEmfXML)(this.__LocalMixture))._IsDefined();
                }
                return true;
            }
        }
        
        /// <summary>
        /// Check to see if object fields have been assigned values.
        /// </summary>
        public bool Constituents_IsDefined {
            get {
                if ((this.__Constituents == default(MixtureTypeConstituentsCollection))) {
                    return false;
                }
                if ((this.__Constituents != default(MixtureTypeConstituentsCollection))) {
                    return ((global::Altatec.MessageFramework.Xml.IEmfXML)(this.__Constituents))._IsDefined();
                }
                return true;
            }
        }
        
        /// <summary>
        /// Check to see if object fields have been assigned values.
        /// </summary>
        public bool MixtureName_IsDefined {
            get {
                return ((this.__MixtureName != default(string)));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
    public class MixtureTypeConstituents : global::Altatec.MessageFramework.Xml.EmfXmlBaseType {
        
        private IntegerCodeType __PreparationID;
        
        private string __StrengthQuantity;
        
        [System.Xml.Serialization.XmlElementAttribute("PreparationID", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public IntegerCodeType PreparationID {
            get {
                if ((base._AltatecOpts.DefaultCreate && (this.__PreparationID == default(IntegerCodeType)))) {
                    this.__PreparationID = new IntegerCodeType(this);
                }
                return this.__PreparationID;
            }
            set {
                this.__PreparationID = value;
                if ((this.__PreparationID != default(IntegerCodeType))) {
                    this.__PreparationID._DeserializeFixParents(this);
                }
            }
        }
        
        public string StrengthQuantity {
            get {
                if ((base._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__StrengthQuantity;
                }
                else {
                    return ((string)(base._AltatecOpts.Filters.GetFilter(this, "StrengthQuantity", this.__StrengthQuantity)));
                }
            }
            set {
                object asObj = base.SetFilter(value, "StrengthQuantity");
                if ((asObj != null)) {
                    this.__StrengthQuantity = ((string)(asObj));
                }
            }
        }
        
        public virtual string Xml {
            get {
                return global::Altatec.MessageFramework.Xml.EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }
        
        public static MixtureTypeConstituents FromXml(string Xml) {
            MixtureTypeConstituents a = ((MixtureTypeConstituents)(global::Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(MixtureTypeConstituents))));
            a._DeserializeFixParents(null);
            return a;
        }
        
        public static MixtureTypeConstituents FromXml(string Xml, global::Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            MixtureTypeConstituents a = ((MixtureTypeConstituents)(global::Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(MixtureTypeConstituents))));
            a._AltatecOpts = xmlOptions;
            a._DeserializeFixParents(null);
            return a;
        }
        
        public static MixtureTypeConstituents FromLegacyXml(string Xml, global::Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            MixtureTypeConstituents a = new MixtureTypeConstituents(xmlOptions);
            global::Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, a);
            return a;
        }
        
        public static MixtureTypeConstituents FromLegacyXml(string Xml) {
            MixtureTypeConstituents a = new MixtureTypeConstituents(true, false);
            global::Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, a);
            return a;
        }
        
        public override void InitAttrs() {
            base.InitAttrs();
        }
        
        public override void ClearAttributes() {
            base.ClearAttributes();
        }
        
        public MixtureTypeConstituents(global::Altatec.MessageFramework.Xml.IEmfXML parentObj) : 
                base(parentObj) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public MixtureTypeConstituents(global::Altatec.MessageFramework.Xml.EmfXmlOptions opts) : 
                base(opts) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public MixtureTypeConstituents() : 
                base(null) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public MixtureTypeConstituents(bool DefaultCreate, bool DefaultAttributes) : 
                base(null) {
            this._AltatecOpts.DefaultCreate = DefaultCreate;
            this._AltatecOpts.DefaultAttributes = DefaultAttributes;
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        /// <summary>
        /// Fixup parent and default values in the object tree.
        /// </summary>
        public override void _DeserializeFixParents(global::Altatec.MessageFramework.Xml.IEmfXML parentObj) {
            base._DeserializeFixParents(parentObj);
            if ((this.__PreparationID != default(IntegerCodeType))) {
                this.__PreparationID._DeserializeFixParents(this);
            }
            if ((base._AltatecOpts.Filters.SetFilter != null)) {
                this.StrengthQuantity = this.__StrengthQuantity;
            }
        }
        
        /// <summary>
        /// Check to see if object fields have been assigned values.
        /// </summary>
        public bool StrengthQuantity_IsDefined {
            get {
                return ((this.__StrengthQuantity != default(string)));
            }
        }
        
        /// <summary>
        /// Check to see if object fields have been assigned values.
        /// </summary>
        public bool PreparationID_IsDefined {
            get {
                if ((this.__PreparationID == default(IntegerCodeType))) {
                    return false;
                }
                if ((this.__PreparationID != default(IntegerCodeType))) {
                    return ((global::Altatec.MessageFramework.Xml.IEmfXML)(this.__PreparationID))._IsDefined();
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
    public class AuthorType : global::Altatec.MessageFramework.Xml.EmfXmlBaseType {
        
        private IdentType __User;
        
        private string __SystemDate;
        
        [System.Xml.Serialization.XmlElementAttribute("User", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public IdentType User {
            get {
                if ((base._AltatecOpts.DefaultCreate && (this.__User == default(IdentType)))) {
                    this.__User = new IdentType(this);
                }
                return this.__User;
            }
            set {
                this.__User = value;
                if ((this.__User != default(IdentType))) {
                    this.__User._DeserializeFixParents(this);
                }
            }
        }
        
        public string SystemDate {
            get {
                if ((base._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__SystemDate;
                }
                else {
                    return ((string)(base._AltatecOpts.Filters.GetFilter(this, "SystemDate", this.__SystemDate)));
                }
            }
            set {
                object asObj = base.SetFilter(value, "SystemDate");
                if ((asObj != null)) {
                    this.__SystemDate = ((string)(asObj));
                }
            }
        }
        
        public virtual string Xml {
            get {
                return global::Altatec.MessageFramework.Xml.EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }
        
        public static AuthorType FromXml(string Xml) {
            AuthorType a = ((AuthorType)(global::Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(AuthorType))));
            a._DeserializeFixParents(null);
            return a;
        }
        
        public static AuthorType FromXml(string Xml, global::Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            AuthorType a = ((AuthorType)(global::Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(AuthorType))));
            a._AltatecOpts = xmlOptions;
            a._DeserializeFixParents(null);
            return a;
        }
        
        public static AuthorType FromLegacyXml(string Xml, global::Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            AuthorType a = new AuthorType(xmlOptions);
            global::Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, a);
            return a;
        }
        
        public static AuthorType FromLegacyXml(string Xml) {
            AuthorType a = new AuthorType(true, false);
            global::Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, a);
            return a;
        }
        
        public override void InitAttrs() {
            base.InitAttrs();
        }
        
        public override void ClearAttributes() {
            base.ClearAttributes();
        }
        
        public AuthorType(global::Altatec.MessageFramework.Xml.IEmfXML parentObj) : 
                base(parentObj) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public AuthorType(global::Altatec.MessageFramework.Xml.EmfXmlOptions opts) : 
                base(opts) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public AuthorType() : 
                base(null) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public AuthorType(bool DefaultCreate, bool DefaultAttributes) : 
                base(null) {
            this._AltatecOpts.DefaultCreate = DefaultCreate;
            this._AltatecOpts.DefaultAttributes = DefaultAttributes;
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        /// <summary>
        /// Fixup parent and default values in the object tree.
        /// </summary>
        public override void _DeserializeFixParents(global::Altatec.MessageFramework.Xml.IEmfXML parentObj) {
            base._DeserializeFixParents(parentObj);
            if ((this.__User != default(IdentType))) {
                this.__User._DeserializeFixParents(this);
            }
            if ((base._AltatecOpts.Filters.SetFilter != null)) {
                this.SystemDate = this.__SystemDate;
            }
        }
        
        /// <summary>
        /// Check to see if object fields have been assigned values.
        /// </summary>
        public bool SystemDate_IsDefined {
            get {
                return ((this.__SystemDate != default(string)));
            }
        }
        
        /// <summary>
        /// Check to see if object fields have been assigned values.
        /// </summary>
        public bool User_IsDefined {
            get {
                if ((this.__User == default(IdentType))) {
                    return false;
                }
                if ((this.__User != default(IdentType))) {
                    return ((global::Altatec.MessageFramework.Xml.IEmfXML)(this.__User))._IsDefined();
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
    public class StructuredIdentType : global::Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.IdentType, global::Altatec.MessageFramework.Xml.IEmfXMLChoiceCheck {
        
        private object __Item;
        
        private ItemChoiceType __ItemElementName;

        public void Item_Set_AgreedID(string value) {
            this.ItemElementName = ItemChoiceType.AgreedID;
            this.Item = (object)value;
        }

        public void Item_Set_Name(string value) {
            this.ItemElementName = ItemChoiceType.Name;
            this.Item = (object)value;
        }

        public StructuredIdentTypeNationalCode Item_Create_NationalCode() {
            this.ItemElementName = ItemChoiceType.NationalCode;
            StructuredIdentTypeNationalCode temp = new StructuredIdentTypeNationalCode(this);
            this.Item = (object)temp;
            return temp;
        }

        public void Item_Set_NationalCode(StructuredIdentTypeNationalCode value) {
            this.ItemElementName = ItemChoiceType.NationalCode;
            this.Item = (object)value;
            value._DeserializeFixParents(this);
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public StructuredIdentTypeNationalCode Item_GetAs_NationalCode {
            get {
                return ((StructuredIdentTypeNationalCode)(this.Item));
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("AgreedID", typeof(string), Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.Xml.Serialization.XmlElementAttribute("NationalCode", typeof(StructuredIdentTypeNationalCode), Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemElementName")]
        [System.Xml.Serialization.XmlElementAttribute("Name", typeof(string), Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public object Item {
            get {
                if ((base._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__Item;
                }
                else {
                    return ((object)(base._AltatecOpts.Filters.GetFilter(this, "Item", this.__Item)));
                }
            }
            set {
                object asObj = base.SetFilter(value, "Item");
                if ((asObj != null)) {
                    this.__Item = ((object)(asObj));
                }
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ItemChoiceType ItemElementName {
            get {
                if ((base._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__ItemElementName;
                }
                else {
                    return ((ItemChoiceType)(base._AltatecOpts.Filters.GetFilter(this, "ItemElementName", this.__ItemElementName)));
                }
            }
            set {
                object asObj = base.SetFilter(value, "ItemElementName");
                if ((asObj != null)) {
                    this.__ItemElementName = ((ItemChoiceType)(asObj));
                }
            }
        }
        
        public override string Xml {
            get {
                return global::Altatec.MessageFramework.Xml.EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }
        
        public static StructuredIdentType FromXml(string Xml) {
            StructuredIdentType a = ((StructuredIdentType)(global::Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(StructuredIdentType))));
            a._DeserializeFixParents(null);
            return a;
        }
        
        public static StructuredIdentType FromXml(string Xml, global::Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            StructuredIdentType a = ((StructuredIdentType)(global::Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(StructuredIdentType))));
            a._AltatecOpts = xmlOptions;
            a._DeserializeFixParents(null);
            return a;
        }
        
        public static StructuredIdentType FromLegacyXml(string Xml, global::Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            StructuredIdentType a = new StructuredIdentType(xmlOptions);
            global::Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, a);
            return a;
        }
        
        public static StructuredIdentType FromLegacyXml(string Xml) {
            StructuredIdentType a = new StructuredIdentType(true, false);
            global::Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, a);
            return a;
        }
        
        public override void InitAttrs() {
            base.InitAttrs();
        }
        
        public override void ClearAttributes() {
            base.ClearAttributes();
        }
        
        public StructuredIdentType(global::Altatec.MessageFramework.Xml.IEmfXML parentObj) : 
                base(parentObj) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public StructuredIdentType(global::Altatec.MessageFramework.Xml.EmfXmlOptions opts) : 
                base(opts) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public StructuredIdentType() : 
                base(((global::Altatec.MessageFramework.Xml.IEmfXML)(null))) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public StructuredIdentType(bool DefaultCreate, bool DefaultAttributes) : 
                base(((global::Altatec.MessageFramework.Xml.IEmfXML)(null))) {
            this._AltatecOpts.DefaultCreate = DefaultCreate;
            this._AltatecOpts.DefaultAttributes = DefaultAttributes;
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        /// <summary>
        /// Fixup parent and default values in the object tree.
        /// </summary>
        public override void _DeserializeFixParents(global::Altatec.MessageFramework.Xml.IEmfXML parentObj) {
            base._DeserializeFixParents(parentObj);
            if ((this.__Item != default(object))) {
                if ((this.__Item is global::Altatec.MessageFramework.Xml.IEmfXML)) {
                    ((global::Altatec.MessageFramework.Xml.IEmfXML)(this.__Item))._DeserializeFixParents(this);
                }
            }
            if ((base._AltatecOpts.Filters.SetFilter != null)) {
                if ((this.__Item is global::Altatec.MessageFramework.Xml.IEmfXML)) {
                }
                else {
                    this.Item = this.__Item;
                }
                this.ItemElementName = this.__ItemElementName;
            }
        }

        /// <summary>
        /// Check to see if object fields have been assigned values.
        /// </summary>
        public bool Item_IsDefined {
            get {
                return ((this.__Item != default(object)));
            }
        }
        
        /// <summary>
        /// Check to see if a choice element name is equal to choice element to xml element name
        /// mapping.
        /// </summary>
        public bool _ChoiceDoesElementExists(string elementName) {
            if ((elementName == "AgreedID")) {
                return true;
            }
            if ((elementName == "Name")) {
                return true;
            }
            if ((elementName == "NationalCode")) {
                return true;
            }
            return false;
        }
        
        /// <summary>
        /// Sets a complex choice element.
        /// </summary>
        public object _ComplexChild(string elementName) {
            if ((elementName == "NationalCode")) {
                return this.Item_Create_NationalCode();
            }
            return null;
        }
        
        /// <summary>
        /// Sets a simple choice element.
        /// </summary>
        public void _SetSimpleChild(string elementName, string elementValue) {
            if ((elementName == "AgreedID")) {
                this.Item_Set_AgreedID(elementValue);
            }
            if ((elementName == "Name")) {
                this.Item_Set_Name(elementValue);
            }
        }
    }
}
