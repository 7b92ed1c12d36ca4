namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38 {
    using System.Xml.Serialization;
    using Altatec.MessageFramework.Xml;
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord", IsNullable=true)]
    public class PeopleListType : EmfXmlBaseType {
        private PersonTypeCollection __Person;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Person", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public PersonType[] _Person {
            get {
                return PersonTypeCollection.ToArray(this.__Person);
            }
            set {
                this.__Person = PersonTypeCollection.FromArray(value);
                if ((this.__Person != null)) {
                    this.__Person._DeserializeFixParents(this);
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public PersonTypeCollection Person {
            get {
                if ((this.__Person == null)) {
                    this.__Person = new PersonTypeCollection(this);
                }
                return this.__Person;
            }
            set {
                this.__Person = value;
                if ((this.__Person != null)) {
                    this.__Person._DeserializeFixParents(this);
                }
            }
        }

        /// <summary>Returns XML serialization stored in a string.</summary>
        public virtual string Xml {
            get {
                return EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }
        /// <summary>Deserializes this object from an XML string.</summary>
        public static PeopleListType FromXml(string Xml) {
            PeopleListType result = ((PeopleListType)(EmfXMLSerializer.FromXml(Xml, typeof(PeopleListType))));
            result._DeserializeFixParents(null);
            return result;
        }
        /// <summary>Deserializes this object from an XML string using the given options.</summary>
        public static PeopleListType FromXml(string Xml, EmfXmlOptions xmlOptions) {
            PeopleListType result = ((PeopleListType)(EmfXMLSerializer.FromXml(Xml, typeof(PeopleListType))));
            result._AltatecOpts = xmlOptions;
            result._DeserializeFixParents(null);
            return result;
        }
        /// <summary>Deserializes this group from legacy XMLdocument.</summary>
        public static PeopleListType FromLegacyXml(string Xml, EmfXmlOptions xmlOptions) {
            PeopleListType g = new PeopleListType(xmlOptions);
            EmfXMLSerializer.FromLegacyXml(Xml, g);
            return g;
        }
        /// <summary>Deserialises an Xml document.</summary>
        public static PeopleListType FromLegacyXml(string Xml) {
            PeopleListType g = new PeopleListType(true, false);
            EmfXMLSerializer.FromLegacyXml(Xml, g);
            return g;
        }
        /// <summary>Attribute initialisation function.</summary>
        public override void InitAttrs() {
            base.InitAttrs();
        }
        /// <summary>Clears all attributes.</summary>
        public override void ClearAttributes() {
            base.ClearAttributes();
        }
        /// <summary>Class constructor with Parent specified.</summary>
        public PeopleListType(IEmfXML parentObj) : 
                base(parentObj) {
            ClearAttributes();
            InitAttrs();
        }
        /// <summary>Class constructor with EmfXmlOptions specified.</summary>
        public PeopleListType(EmfXmlOptions opts) : 
                base(opts) {
            ClearAttributes();
            InitAttrs();
        }
        public PeopleListType() : 
                base(null) {
            ClearAttributes();
            InitAttrs();
        }
        public PeopleListType(bool DefaultCreate, bool DefaultAttributes) : 
                base(null) {
            this._AltatecOpts.DefaultCreate = DefaultCreate;
            this._AltatecOpts.DefaultAttributes = DefaultAttributes;
            ClearAttributes();
            InitAttrs();
        }
        /// <summary>Function to hook up internal references within a heirarchy.</summary>
        public override void _DeserializeFixParents(IEmfXML parentObj) {
            base._DeserializeFixParents(parentObj);
            if ((this.__Person != null)) {
                this.__Person._DeserializeFixParents(this);
            }
        }
        /// <summary>Tests if any of the members has a defined value.</summary>
        public bool Person_IsDefined {
            get {
                if ((this.__Person == null)) {
                    return false;
                }
                return this.__Person._IsDefined();
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord", IsNullable=true)]
    public class LocationListType : EmfXmlBaseType {
        private LocationTypeCollection __Location;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Location", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public LocationType[] _Location {
            get {
                return LocationTypeCollection.ToArray(this.__Location);
            }
            set {
                this.__Location = LocationTypeCollection.FromArray(value);
                if ((this.__Location != null)) {
                    this.__Location._DeserializeFixParents(this);
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public LocationTypeCollection Location {
            get {
                if ((this.__Location == null)) {
                    this.__Location = new LocationTypeCollection(this);
                }
                return this.__Location;
            }
            set {
                this.__Location = value;
                if ((this.__Location != null)) {
                    this.__Location._DeserializeFixParents(this);
                }
            }
        }

        /// <summary>Returns XML serialization stored in a string.</summary>
        public virtual string Xml {
            get {
                return EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }
        /// <summary>Deserializes this object from an XML string.</summary>
        public static LocationListType FromXml(string Xml) {
            LocationListType result = ((LocationListType)(EmfXMLSerializer.FromXml(Xml, typeof(LocationListType))));
            result._DeserializeFixParents(null);
            return result;
        }
        /// <summary>Deserializes this object from an XML string using the given options.</summary>
        public static LocationListType FromXml(string Xml, EmfXmlOptions xmlOptions) {
            LocationListType result = ((LocationListType)(EmfXMLSerializer.FromXml(Xml, typeof(LocationListType))));
            result._AltatecOpts = xmlOptions;
            result._DeserializeFixParents(null);
            return result;
        }
        /// <summary>Deserializes this group from legacy XMLdocument.</summary>
        public static LocationListType FromLegacyXml(string Xml, EmfXmlOptions xmlOptions) {
            LocationListType g = new LocationListType(xmlOptions);
            EmfXMLSerializer.FromLegacyXml(Xml, g);
            return g;
        }
        /// <summary>Deserialises an Xml document.</summary>
        public static LocationListType FromLegacyXml(string Xml) {
            LocationListType g = new LocationListType(true, false);
            EmfXMLSerializer.FromLegacyXml(Xml, g);
            return g;
        }
        /// <summary>Attribute initialisation function.</summary>
        public override void InitAttrs() {
            base.InitAttrs();
        }
        /// <summary>Clears all attributes.</summary>
        public override void ClearAttributes() {
            base.ClearAttributes();
        }
        /// <summary>Class constructor with Parent specified.</summary>
        public LocationListType(IEmfXML parentObj) : 
                base(parentObj) {
            ClearAttributes();
            InitAttrs();
        }
        /// <summary>Class constructor with EmfXmlOptions specified.</summary>
        public LocationListType(EmfXmlOptions opts) : 
                base(opts) {
            ClearAttributes();
            InitAttrs();
        }
        public LocationListType() : 
                base(null) {
            ClearAttributes();
            InitAttrs();
        }
        public LocationListType(bool DefaultCreate, bool DefaultAttributes) : 
                base(null) {
            this._AltatecOpts.DefaultCreate = DefaultCreate;
            this._AltatecOpts.DefaultAttributes = DefaultAttributes;
            ClearAttributes();
            InitAttrs();
        }
        /// <summary>Function to hook up internal references within a heirarchy.</summary>
        public override void _DeserializeFixParents(IEmfXML parentObj) {
            base._DeserializeFixParents(parentObj);
            if ((this.__Location != null)) {
                this.__Location._DeserializeFixParents(this);
            }
        }
        /// <summary>Tests if any of the members has a defined value.</summary>
        public bool Location_IsDefined {
            get {
                if ((this.__Location == null)) {
                    return false;
                }
                return this.__Location._IsDefined();
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord", IsNullable=true)]
    public class LocationTypeListType : EmfXmlBaseType {
        private TypeOfLocationTypeCollection __LocationType;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("LocationType", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public TypeOfLocationType[] _LocationType {
            get {
                return TypeOfLocationTypeCollection.ToArray(this.__LocationType);
            }
            set {
                this.__LocationType = TypeOfLocationTypeCollection.FromArray(value);
                if ((this.__LocationType != null)) {
                    this.__LocationType._DeserializeFixParents(this);
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public TypeOfLocationTypeCollection LocationType {
            get {
                if ((this.__LocationType == null)) {
                    this.__LocationType = new TypeOfLocationTypeCollection(this);
                }
                return this.__LocationType;
            }
            set {
                this.__LocationType = value;
                if ((this.__LocationType != null)) {
                    this.__LocationType._DeserializeFixParents(this);
                }
            }
        }

        /// <summary>Returns XML serialization stored in a string.</summary>
        public virtual string Xml {
            get {
                return EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }
        /// <summary>Deserializes this object from an XML string.</summary>
        public static LocationTypeListType FromXml(string Xml) {
            LocationTypeListType result = ((LocationTypeListType)(EmfXMLSerializer.FromXml(Xml, typeof(LocationTypeListType))));
            result._DeserializeFixParents(null);
            return result;
        }
        /// <summary>Deserializes this object from an XML string using the given options.</summary>
        public static LocationTypeListType FromXml(string Xml, EmfXmlOptions xmlOptions) {
            LocationTypeListType result = ((LocationTypeListType)(EmfXMLSerializer.FromXml(Xml, typeof(LocationTypeListType))));
            result._AltatecOpts = xmlOptions;
            result._DeserializeFixParents(null);
            return result;
        }
        /// <summary>Deserializes this group from legacy XMLdocument.</summary>
        public static LocationTypeListType FromLegacyXml(string Xml, EmfXmlOptions xmlOptions) {
            LocationTypeListType g = new LocationTypeListType(xmlOptions);
            EmfXMLSerializer.FromLegacyXml(Xml, g);
            return g;
        }
        /// <summary>Deserialises an Xml document.</summary>
        public static LocationTypeListType FromLegacyXml(string Xml) {
            LocationTypeListType g = new LocationTypeListType(true, false);
            EmfXMLSerializer.FromLegacyXml(Xml, g);
            return g;
        }
        /// <summary>Attribute initialisation function.</summary>
        public override void InitAttrs() {
            base.InitAttrs();
        }
        /// <summary>Clears all attributes.</summary>
        public override void ClearAttributes() {
            base.ClearAttributes();
        }
        /// <summary>Class constructor with Parent specified.</summary>
        public LocationTypeListType(IEmfXML parentObj) : 
                base(parentObj) {
            ClearAttributes();
            InitAttrs();
        }
        /// <summary>Class constructor with EmfXmlOptions specified.</summary>
        public LocationTypeListType(EmfXmlOptions opts) : 
                base(opts) {
            ClearAttributes();
            InitAttrs();
        }
        public LocationTypeListType() : 
                base(null) {
            ClearAttributes();
            InitAttrs();
        }
        public LocationTypeListType(bool DefaultCreate, bool DefaultAttributes) : 
                base(null) {
            this._AltatecOpts.DefaultCreate = DefaultCreate;
            this._AltatecOpts.DefaultAttributes = DefaultAttributes;
            ClearAttributes();
            InitAttrs();
        }
        /// <summary>Function to hook up internal references within a heirarchy.</summary>
        public override void _DeserializeFixParents(IEmfXML parentObj) {
            base._DeserializeFixParents(parentObj);
            if ((this.__LocationType != null)) {
                this.__LocationType._DeserializeFixParents(this);
            }
        }
        /// <summary>Tests if any of the members has a defined value.</summary>
        public bool LocationType_IsDefined {
            get {
                if ((this.__LocationType == null)) {
                    return false;
                }
                return this.__LocationType._IsDefined();
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord", IsNullable=true)]
    public class TeamType : IdentType {
        private string __Name;
        private StringCodeType __Speciality;

        /// <remarks/>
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
                object temp = this.SetFilter(value, "Name");
                if ((temp != null)) {
                    this.__Name = ((string)(temp));
                }
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Speciality", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public StringCodeType Speciality {
            get {
                if ((this._AltatecOpts.DefaultCreate && (this.__Speciality == null))) {
                    this.__Speciality = new StringCodeType(this);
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

        /// <summary>Returns XML serialization stored in a string.</summary>
        public override string Xml {
            get {
                return EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }

        /// <summary>Deserializes this object from an XML string.</summary>
        public static TeamType FromXml(string Xml) {
            TeamType result = ((TeamType)(EmfXMLSerializer.FromXml(Xml, typeof(TeamType))));
            result._DeserializeFixParents(null);
            return result;
        }
        /// <summary>Deserializes this object from an XML string using the given options.</summary>
        public static TeamType FromXml(string Xml, EmfXmlOptions xmlOptions) {
            TeamType result = ((TeamType)(EmfXMLSerializer.FromXml(Xml, typeof(TeamType))));
            result._AltatecOpts = xmlOptions;
            result._DeserializeFixParents(null);
            return result;
        }
        /// <summary>Deserializes this group from legacy XMLdocument.</summary>
        public static TeamType FromLegacyXml(string Xml, EmfXmlOptions xmlOptions) {
            TeamType g = new TeamType(xmlOptions);
            EmfXMLSerializer.FromLegacyXml(Xml, g);
            return g;
        }
        /// <summary>Deserialises an Xml document.</summary>
        public static TeamType FromLegacyXml(string Xml) {
            TeamType g = new TeamType(true, false);
            EmfXMLSerializer.FromLegacyXml(Xml, g);
            return g;
        }
        /// <summary>Attribute initialisation function.</summary>
        public override void InitAttrs() {
            base.InitAttrs();
        }
        /// <summary>Clears all attributes.</summary>
        public override void ClearAttributes() {
            base.ClearAttributes();
        }
        /// <summary>Class constructor with Parent specified.</summary>
        public TeamType(IEmfXML parentObj) : 
                base(parentObj) {
            ClearAttributes();
            InitAttrs();
        }
        /// <summary>Class constructor with EmfXmlOptions specified.</summary>
        public TeamType(EmfXmlOptions opts) : 
                base(opts) {
            ClearAttributes();
            InitAttrs();
        }
        public TeamType() : 
                base((IEmfXML)null) {
            ClearAttributes();
            InitAttrs();
        }
        public TeamType(bool DefaultCreate, bool DefaultAttributes) : 
                base((IEmfXML)null) {
            this._AltatecOpts.DefaultCreate = DefaultCreate;
            this._AltatecOpts.DefaultAttributes = DefaultAttributes;
            ClearAttributes();
            InitAttrs();
        }
        /// <summary>Function to hook up internal references within a heirarchy.</summary>
        public override void _DeserializeFixParents(IEmfXML parentObj) {
            base._DeserializeFixParents(parentObj);
            if ((this.__Speciality != null)) {
                this.__Speciality._DeserializeFixParents(this);
            }
            if ((this._AltatecOpts.Filters.SetFilter != null)) {
                this.Name = this.__Name;
            }
        }
        /// <summary>Tests if any of the members has a defined value.</summary>
        public bool Speciality_IsDefined {
            get {
                if ((this.__Speciality == null)) {
                    return false;
                }
                return ((IEmfXML)(this.__Speciality))._IsDefined();
            }
        }
        
        /// <remarks/>
        public bool Name_IsDefined {
            get {
                return (this.__Name != null);
            }
        }
    }
    
    /// <remarks/>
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

        /// <remarks/>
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
                object temp = this.SetFilter(value, "Value");
                if ((temp != null)) {
                    this.__Value = ((string)(temp));
                }
            }
        }

        /// <remarks/>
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
                object temp = this.SetFilter(value, "Scheme");
                if ((temp != null)) {
                    this.__Scheme = ((string)(temp));
                }
            }
        }

        /// <remarks/>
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
                object temp = this.SetFilter(value, "Term");
                if ((temp != null)) {
                    this.__Term = ((string)(temp));
                }
            }
        }

        /// <remarks/>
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
                object temp = this.SetFilter(value, "OldCode");
                if ((temp != null)) {
                    this.__OldCode = ((string)(temp));
                }
            }
        }

        /// <remarks/>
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
                object temp = this.SetFilter(value, "MapCode");
                if ((temp != null)) {
                    this.__MapCode = ((string)(temp));
                }
            }
        }

        /// <remarks/>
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
                object temp = this.SetFilter(value, "MapScheme");
                if ((temp != null)) {
                    this.__MapScheme = ((string)(temp));
                }
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("InterventionTarget", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public StringCodeType InterventionTarget {
            get {
                if ((this._AltatecOpts.DefaultCreate && (this.__InterventionTarget == null))) {
                    this.__InterventionTarget = new StringCodeType(this);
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

        /// <summary>Returns XML serialization stored in a string.</summary>
        public virtual string Xml {
            get {
                return EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }
        /// <summary>Deserializes this object from an XML string.</summary>
        public static IntegerCodeType FromXml(string Xml) {
            IntegerCodeType result = ((IntegerCodeType)(EmfXMLSerializer.FromXml(Xml, typeof(IntegerCodeType))));
            result._DeserializeFixParents(null);
            return result;
        }
        /// <summary>Deserializes this object from an XML string using the given options.</summary>
        public static IntegerCodeType FromXml(string Xml, EmfXmlOptions xmlOptions) {
            IntegerCodeType result = ((IntegerCodeType)(EmfXMLSerializer.FromXml(Xml, typeof(IntegerCodeType))));
            result._AltatecOpts = xmlOptions;
            result._DeserializeFixParents(null);
            return result;
        }
        /// <summary>Deserializes this group from legacy XMLdocument.</summary>
        public static IntegerCodeType FromLegacyXml(string Xml, EmfXmlOptions xmlOptions) {
            IntegerCodeType g = new IntegerCodeType(xmlOptions);
            EmfXMLSerializer.FromLegacyXml(Xml, g);
            return g;
        }
        /// <summary>Deserialises an Xml document.</summary>
        public static IntegerCodeType FromLegacyXml(string Xml) {
            IntegerCodeType g = new IntegerCodeType(true, false);
            EmfXMLSerializer.FromLegacyXml(Xml, g);
            return g;
        }
        /// <summary>Attribute initialisation function.</summary>
        public override void InitAttrs() {
            base.InitAttrs();
        }
        /// <summary>Clears all attributes.</summary>
        public override void ClearAttributes() {
            base.ClearAttributes();
        }
        /// <summary>Class constructor with Parent specified.</summary>
        public IntegerCodeType(IEmfXML parentObj) : 
                base(parentObj) {
            ClearAttributes();
            InitAttrs();
        }
        /// <summary>Class constructor with EmfXmlOptions specified.</summary>
        public IntegerCodeType(EmfXmlOptions opts) : 
                base(opts) {
            ClearAttributes();
            InitAttrs();
        }
        public IntegerCodeType() : 
                base(null) {
            ClearAttributes();
            InitAttrs();
        }
        public IntegerCodeType(bool DefaultCreate, bool DefaultAttributes) : 
                base(null) {
            this._AltatecOpts.DefaultCreate = DefaultCreate;
            this._AltatecOpts.DefaultAttributes = DefaultAttributes;
            ClearAttributes();
            InitAttrs();
        }
        /// <summary>Function to hook up internal references within a heirarchy.</summary>
        public override void _DeserializeFixParents(IEmfXML parentObj) {
            base._DeserializeFixParents(parentObj);
            if ((this.__InterventionTarget != null)) {
                this.__InterventionTarget._DeserializeFixParents(this);
            }
            if ((this._AltatecOpts.Filters.SetFilter != null)) {
                this.Term = this.__Term;
                this.Value = this.__Value;
                this.OldCode = this.__OldCode;
                this.MapScheme = this.__MapScheme;
                this.MapCode = this.__MapCode;
                this.Scheme = this.__Scheme;
            }
        }
        
        /// <remarks/>
        public bool Value_IsDefined {
            get {
                return (this.__Value != null);
            }
        }
        
        /// <remarks/>
        public bool MapCode_IsDefined {
            get {
                return (this.__MapCode != null);
            }
        }
        
        /// <remarks/>
        public bool Term_IsDefined {
            get {
                return (this.__Term != null);
            }
        }
        /// <summary>Tests if any of the members has a defined value.</summary>
        public bool InterventionTarget_IsDefined {
            get {
                if ((this.__InterventionTarget == null)) {
                    return false;
                }
                return ((IEmfXML)(this.__InterventionTarget))._IsDefined();
            }
        }
        
        /// <remarks/>
        public bool MapScheme_IsDefined {
            get {
                return (this.__MapScheme != null);
            }
        }
        
        /// <remarks/>
        public bool OldCode_IsDefined {
            get {
                return (this.__OldCode != null);
            }
        }
        
        /// <remarks/>
        public bool Scheme_IsDefined {
            get {
                return (this.__Scheme != null);
            }
        }
    }
}
