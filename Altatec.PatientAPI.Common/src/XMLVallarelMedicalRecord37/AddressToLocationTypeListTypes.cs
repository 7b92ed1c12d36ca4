using System;
using System.ComponentModel;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.Xml;
using Altatec.MessageFramework;using Altatec.MessageFramework.Xml;
using System.CodeDom.Compiler;
using System.Diagnostics;
namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37 {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
    public class AddressType : IdentType {
        
        private string __HouseNameFlat;
        
        private string __Street;
        
        private string __Village;
        
        private string __Town;
        
        private string __County;
        
        private string __PostCode;
        
        /// <remarks/>
        public string HouseNameFlat {
            get {
                if ((_AltatecOpts.Filters.GetFilter == null)) {
                    return __HouseNameFlat;
                }
                else {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "HouseNameFlat", __HouseNameFlat)));
                }
            }
            set {
                object result = SetFilter(value, "HouseNameFlat");
                if ((result != null)) {
                    this.__HouseNameFlat = ((string)(result));
                }
            }
        }
        
        /// <remarks/>
        public string Street {
            get {
                if ((_AltatecOpts.Filters.GetFilter == null)) {
                    return __Street;
                }
                else {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "Street", __Street)));
                }
            }
            set {
                object result = SetFilter(value, "Street");
                if ((result != null)) {
                    this.__Street = ((string)(result));
                }
            }
        }
        
        /// <remarks/>
        public string Village {
            get {
                if ((_AltatecOpts.Filters.GetFilter == null)) {
                    return __Village;
                }
                else {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "Village", __Village)));
                }
            }
            set {
                object result = SetFilter(value, "Village");
                if ((result != null)) {
                    this.__Village = ((string)(result));
                }
            }
        }
        
        /// <remarks/>
        public string Town {
            get {
                if ((_AltatecOpts.Filters.GetFilter == null)) {
                    return __Town;
                }
                else {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "Town", __Town)));
                }
            }
            set {
                object result = SetFilter(value, "Town");
                if ((result != null)) {
                    this.__Town = ((string)(result));
                }
            }
        }
        
        /// <remarks/>
        public string County {
            get {
                if ((_AltatecOpts.Filters.GetFilter == null)) {
                    return __County;
                }
                else {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "County", __County)));
                }
            }
            set {
                object result = SetFilter(value, "County");
                if ((result != null)) {
                    this.__County = ((string)(result));
                }
            }
        }
        
        /// <remarks/>
        public string PostCode {
            get {
                if ((_AltatecOpts.Filters.GetFilter == null)) {
                    return __PostCode;
                }
                else {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "PostCode", __PostCode)));
                }
            }
            set {
                object result = SetFilter(value, "PostCode");
                if ((result != null)) {
                    this.__PostCode = ((string)(result));
                }
            }
        }
        
        public override string Xml {
            get {
                return EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }
        
        public static new AddressType FromXml(string Xml) {
            AddressType rObj = ((AddressType)(EmfXMLSerializer.FromXml(Xml, typeof(AddressType))));
            rObj._DeserializeFixParents(null);
            return rObj;
        }
        
        public static new AddressType FromXml(string Xml, EmfXmlOptions xmlOptions) {
            AddressType rObj = ((AddressType)(EmfXMLSerializer.FromXml(Xml, typeof(AddressType))));
            rObj._AltatecOpts = xmlOptions;
            rObj._DeserializeFixParents(null);
            return rObj;
        }
        
        public static new AddressType FromLegacyXml(string Xml, EmfXmlOptions xmlOptions) {
            AddressType rObj = new AddressType(xmlOptions);
            EmfXMLSerializer.FromLegacyXml(Xml, rObj);
            return rObj;
        }
        
        public static new AddressType FromLegacyXml(string Xml) {
            AddressType rObj = new AddressType(true, false);
            EmfXMLSerializer.FromLegacyXml(Xml, rObj);
            return rObj;
        }
        
        public override void InitAttrs() {
            base.InitAttrs();
        }

		public override void ClearAttributes() {
			base.ClearAttributes();
		}

		public AddressType(IEmfXML parentObj):
                base(parentObj) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public AddressType(EmfXmlOptions opts):
                base(opts) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public AddressType() : 
                base((IEmfXML)null) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public AddressType(bool DefaultCreate, bool DefaultAttributes) : 
                base((IEmfXML)null) {
            this._AltatecOpts.DefaultCreate = DefaultCreate;
            this._AltatecOpts.DefaultAttributes = DefaultAttributes;
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        /// <summary>
        /// Recursively fixes the references to the parent object.
        /// _DeserializeFixParents has to be called for each object after deserialization.
        /// The optional parameter parentObj has to be specified only for the root type.
        /// </summary>
        /// <param name = "parentObj">Don't specify this parameter. This parameter is only for internal use.</param>
        public override void _DeserializeFixParents(IEmfXML parentObj) {
            base._DeserializeFixParents(parentObj);
            if ((_AltatecOpts.Filters.SetFilter != null)) {
                this.Village = this.__Village;
                this.PostCode = this.__PostCode;
                this.Street = this.__Street;
                this.HouseNameFlat = this.__HouseNameFlat;
                this.County = this.__County;
                this.Town = this.__Town;
            }
        }
        
        /// <remarks/>
        /// <summary>
        /// Used in all classes for DefinedXml. 
        /// This code is only for the internal use.
        /// </summary>
        public bool PostCode_IsDefined {
            get {
                return (__PostCode != null);
            }
        }

        /// <remarks/>
        /// <summary>
        /// Used in all classes for DefinedXml. 
        /// This code is only for the internal use.
        /// </summary>
        public bool Street_IsDefined {
            get {
                return (__Street != null);
            }
        }

        /// <remarks/>
        /// <summary>
        /// Used in all classes for DefinedXml. 
        /// This code is only for the internal use.
        /// </summary>
        public bool Village_IsDefined {
            get {
                return (__Village != null);
            }
        }

        /// <remarks/>
        /// <summary>
        /// Used in all classes for DefinedXml. 
        /// This code is only for the internal use.
        /// </summary>
        public bool Town_IsDefined {
            get {
                return (__Town != null);
            }
        }

        /// <remarks/>
        /// <summary>
        /// Used in all classes for DefinedXml. 
        /// This code is only for the internal use.
        /// </summary>
        public bool HouseNameFlat_IsDefined {
            get {
                return (__HouseNameFlat != null);
            }
        }

        /// <remarks/>
        /// <summary>
        /// Used in all classes for DefinedXml. 
        /// This code is only for the internal use.
        /// </summary>
        public bool County_IsDefined {
            get {
                return (__County != null);
            }
        }        
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
    public class PersonCategoryType : IdentType {
        
        private string __Mnemonic;
        
        private string __Description;
        
        private PersonCategoryTypePurpose __Purpose;
        
        private bool __PurposeSpecified;
        
        /// <remarks/>
        public string Mnemonic {
            get {
                if ((_AltatecOpts.Filters.GetFilter == null)) {
                    return __Mnemonic;
                }
                else {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "Mnemonic", __Mnemonic)));
                }
            }
            set {
                object result = SetFilter(value, "Mnemonic");
                if ((result != null)) {
                    this.__Mnemonic = ((string)(result));
                }
            }
        }
        
        /// <remarks/>
        public string Description {
            get {
                if ((_AltatecOpts.Filters.GetFilter == null)) {
                    return __Description;
                }
                else {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "Description", __Description)));
                }
            }
            set {
                object result = SetFilter(value, "Description");
                if ((result != null)) {
                    this.__Description = ((string)(result));
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public PersonCategoryTypePurpose Purpose {
            get {
                if ((_AltatecOpts.Filters.GetFilter == null)) {
                    return __Purpose;
                }
                else {
                    return ((PersonCategoryTypePurpose)(_AltatecOpts.Filters.GetFilter(this, "Purpose", __Purpose)));
                }
            }
            set {
                object result = SetFilter(value, "Purpose");
                if ((result != null)) {
                    this.__Purpose = ((PersonCategoryTypePurpose)(result));
                }
                this.PurposeSpecified = (result != null);
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PurposeSpecified {
            get {
                return this.__PurposeSpecified;
            }
            set {
                this.__PurposeSpecified = value;
            }
        }
        
        public override string Xml {
            get {
                return EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }
        
        public static new PersonCategoryType FromXml(string Xml) {
            PersonCategoryType rObj = ((PersonCategoryType)(EmfXMLSerializer.FromXml(Xml, typeof(PersonCategoryType))));
            rObj._DeserializeFixParents(null);
            return rObj;
        }
        
        public static new PersonCategoryType FromXml(string Xml, EmfXmlOptions xmlOptions) {
            PersonCategoryType rObj = ((PersonCategoryType)(EmfXMLSerializer.FromXml(Xml, typeof(PersonCategoryType))));
            rObj._AltatecOpts = xmlOptions;
            rObj._DeserializeFixParents(null);
            return rObj;
        }
        
        public static new PersonCategoryType FromLegacyXml(string Xml, EmfXmlOptions xmlOptions) {
            PersonCategoryType rObj = new PersonCategoryType(xmlOptions);
            EmfXMLSerializer.FromLegacyXml(Xml, rObj);
            return rObj;
        }
        
        public static new PersonCategoryType FromLegacyXml(string Xml) {
            PersonCategoryType rObj = new PersonCategoryType(true, false);
            EmfXMLSerializer.FromLegacyXml(Xml, rObj);
            return rObj;
        }
        
        public override void InitAttrs() {
            base.InitAttrs();
        }

		  /// <remarks/>
		  [System.Xml.Serialization.XmlIgnoreAttribute()]
		  public string PurposeStringRep {
			  get {
				  return EmfEnum.XMLString(Purpose);
			  }
			  set {
				  Purpose = ((PersonCategoryTypePurpose)(EmfEnum.Parse(typeof(PersonCategoryTypePurpose), value)));
			  }
		  }

		  public override void ClearAttributes() {
			  base.ClearAttributes();
			  this.PurposeSpecified = false;
		  }

		  public PersonCategoryType(IEmfXML parentObj):
                base(parentObj) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public PersonCategoryType(EmfXmlOptions opts):
                base(opts) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public PersonCategoryType() : 
                base((IEmfXML)null) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public PersonCategoryType(bool DefaultCreate, bool DefaultAttributes) : 
                base((IEmfXML)null) {
            this._AltatecOpts.DefaultCreate = DefaultCreate;
            this._AltatecOpts.DefaultAttributes = DefaultAttributes;
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        /// <summary>
        /// Recursively fixes the references to the parent object.
        /// _DeserializeFixParents has to be called for each object after deserialization.
        /// The optional parameter parentObj has to be specified only for the root type.
        /// </summary>
        /// <param name = "parentObj">Don't specify this parameter. This parameter is only for internal use.</param>
        public override void _DeserializeFixParents(IEmfXML parentObj) {
            base._DeserializeFixParents(parentObj);
            if ((_AltatecOpts.Filters.SetFilter != null)) {
                if (this.PurposeSpecified) {
                    this.Purpose = this.__Purpose;
                }
                this.Mnemonic = this.__Mnemonic;
                this.Description = this.__Description;
            }
        }
        
        /// <remarks/>
        /// <summary>
        /// Used in all classes for DefinedXml. 
        /// This code is only for the internal use.
        /// </summary>
        public bool Mnemonic_IsDefined {
            get {
                return (__Mnemonic != null);
            }
        }

        /// <remarks/>
        /// <summary>
        /// Used in all classes for DefinedXml. 
        /// This code is only for the internal use.
        /// </summary>
        public bool Description_IsDefined {
            get {
                return (__Description != null);
            }
        }        
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord", IsNullable=true)]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
    public class PeopleListType : EmfXmlBaseType {
        
        private PersonTypeCollection __Person;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Person", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public PersonType[] _Person {
            get {
                return PersonTypeCollection.ToArray(__Person);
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
        
        public virtual string Xml {
            get {
                return EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }
        
        public static new PeopleListType FromXml(string Xml) {
            PeopleListType rObj = ((PeopleListType)(EmfXMLSerializer.FromXml(Xml, typeof(PeopleListType))));
            rObj._DeserializeFixParents(null);
            return rObj;
        }
        
        public static new PeopleListType FromXml(string Xml, EmfXmlOptions xmlOptions) {
            PeopleListType rObj = ((PeopleListType)(EmfXMLSerializer.FromXml(Xml, typeof(PeopleListType))));
            rObj._AltatecOpts = xmlOptions;
            rObj._DeserializeFixParents(null);
            return rObj;
        }
        
        public static new PeopleListType FromLegacyXml(string Xml, EmfXmlOptions xmlOptions) {
            PeopleListType rObj = new PeopleListType(xmlOptions);
            EmfXMLSerializer.FromLegacyXml(Xml, rObj);
            return rObj;
        }
        
        public static new PeopleListType FromLegacyXml(string Xml) {
            PeopleListType rObj = new PeopleListType(true, false);
            EmfXMLSerializer.FromLegacyXml(Xml, rObj);
            return rObj;
        }
        
        public override void InitAttrs() {
            base.InitAttrs();
        }

		public override void ClearAttributes() {
			base.ClearAttributes();
		}

		public PeopleListType(IEmfXML parentObj):
                base((object)parentObj) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public PeopleListType(EmfXmlOptions opts):
                base((object)opts) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public PeopleListType() : 
                base(null) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public PeopleListType(bool DefaultCreate, bool DefaultAttributes) : 
                base(null) {
            this._AltatecOpts.DefaultCreate = DefaultCreate;
            this._AltatecOpts.DefaultAttributes = DefaultAttributes;
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        /// <summary>
        /// Recursively fixes the references to the parent object.
        /// _DeserializeFixParents has to be called for each object after deserialization.
        /// The optional parameter parentObj has to be specified only for the root type.
        /// </summary>
        /// <param name = "parentObj">Don't specify this parameter. This parameter is only for internal use.</param>
        public override void _DeserializeFixParents(IEmfXML parentObj) {
            base._DeserializeFixParents(parentObj);
            if ((this.__Person != null)) {
                this.__Person._DeserializeFixParents(this);
            }
        }
        
        /// <remarks/>
        /// <summary>
        /// Used in all classes for DefinedXml. 
        /// This code is only for the internal use.
        /// </summary>
        public bool Person_IsDefined {
            get {
                if ((__Person == null)) {
                    return false;
                }
                if ((__Person != null)) {
                    return __Person._IsDefined();
                }
                return true;
            }
        }        
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord", IsNullable=true)]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
    public class LocationListType : EmfXmlBaseType {
        
        private LocationTypeCollection __Location;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Location", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public LocationType[] _Location {
            get {
                return LocationTypeCollection.ToArray(__Location);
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
        
        public virtual string Xml {
            get {
                return EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }
        
        public static new LocationListType FromXml(string Xml) {
            LocationListType rObj = ((LocationListType)(EmfXMLSerializer.FromXml(Xml, typeof(LocationListType))));
            rObj._DeserializeFixParents(null);
            return rObj;
        }
        
        public static new LocationListType FromXml(string Xml, EmfXmlOptions xmlOptions) {
            LocationListType rObj = ((LocationListType)(EmfXMLSerializer.FromXml(Xml, typeof(LocationListType))));
            rObj._AltatecOpts = xmlOptions;
            rObj._DeserializeFixParents(null);
            return rObj;
        }
        
        public static new LocationListType FromLegacyXml(string Xml, EmfXmlOptions xmlOptions) {
            LocationListType rObj = new LocationListType(xmlOptions);
            EmfXMLSerializer.FromLegacyXml(Xml, rObj);
            return rObj;
        }
        
        public static new LocationListType FromLegacyXml(string Xml) {
            LocationListType rObj = new LocationListType(true, false);
            EmfXMLSerializer.FromLegacyXml(Xml, rObj);
            return rObj;
        }
        
        public override void InitAttrs() {
            base.InitAttrs();
        }

		public override void ClearAttributes() {
			base.ClearAttributes();
		}

		public LocationListType(IEmfXML parentObj):
                base((object)parentObj) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public LocationListType(EmfXmlOptions opts):
                base((object)opts) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public LocationListType() : 
                base(null) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public LocationListType(bool DefaultCreate, bool DefaultAttributes) : 
                base(null) {
            this._AltatecOpts.DefaultCreate = DefaultCreate;
            this._AltatecOpts.DefaultAttributes = DefaultAttributes;
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        /// <summary>
        /// Recursively fixes the references to the parent object.
        /// _DeserializeFixParents has to be called for each object after deserialization.
        /// The optional parameter parentObj has to be specified only for the root type.
        /// </summary>
        /// <param name = "parentObj">Don't specify this parameter. This parameter is only for internal use.</param>
        public override void _DeserializeFixParents(IEmfXML parentObj) {
            base._DeserializeFixParents(parentObj);
            if ((this.__Location != null)) {
                this.__Location._DeserializeFixParents(this);
            }
        }
        
        /// <remarks/>
        /// <summary>
        /// Used in all classes for DefinedXml. 
        /// This code is only for the internal use.
        /// </summary>
        public bool Location_IsDefined {
            get {
                if ((__Location == null)) {
                    return false;
                }
                if ((__Location != null)) {
                    return __Location._IsDefined();
                }
                return true;
            }
        }        
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord", IsNullable=true)]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
    public class LocationTypeListType : EmfXmlBaseType {
        
        private TypeOfLocationTypeCollection __LocationType;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("LocationType", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public TypeOfLocationType[] _LocationType {
            get {
                return TypeOfLocationTypeCollection.ToArray(__LocationType);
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
        
        public virtual string Xml {
            get {
                return EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }
        
        public static new LocationTypeListType FromXml(string Xml) {
            LocationTypeListType rObj = ((LocationTypeListType)(EmfXMLSerializer.FromXml(Xml, typeof(LocationTypeListType))));
            rObj._DeserializeFixParents(null);
            return rObj;
        }
        
        public static new LocationTypeListType FromXml(string Xml, EmfXmlOptions xmlOptions) {
            LocationTypeListType rObj = ((LocationTypeListType)(EmfXMLSerializer.FromXml(Xml, typeof(LocationTypeListType))));
            rObj._AltatecOpts = xmlOptions;
            rObj._DeserializeFixParents(null);
            return rObj;
        }
        
        public static new LocationTypeListType FromLegacyXml(string Xml, EmfXmlOptions xmlOptions) {
            LocationTypeListType rObj = new LocationTypeListType(xmlOptions);
            EmfXMLSerializer.FromLegacyXml(Xml, rObj);
            return rObj;
        }
        
        public static new LocationTypeListType FromLegacyXml(string Xml) {
            LocationTypeListType rObj = new LocationTypeListType(true, false);
            EmfXMLSerializer.FromLegacyXml(Xml, rObj);
            return rObj;
        }
        
        public override void InitAttrs() {
            base.InitAttrs();
        }

		public override void ClearAttributes() {
			base.ClearAttributes();
		}

		public LocationTypeListType(IEmfXML parentObj):
                base((object)parentObj) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public LocationTypeListType(EmfXmlOptions opts):
                base((object)opts) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public LocationTypeListType() : 
                base(null) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public LocationTypeListType(bool DefaultCreate, bool DefaultAttributes) : 
                base(null) {
            this._AltatecOpts.DefaultCreate = DefaultCreate;
            this._AltatecOpts.DefaultAttributes = DefaultAttributes;
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        /// <summary>
        /// Recursively fixes the references to the parent object.
        /// _DeserializeFixParents has to be called for each object after deserialization.
        /// The optional parameter parentObj has to be specified only for the root type.
        /// </summary>
        /// <param name = "parentObj">Don't specify this parameter. This parameter is only for internal use.</param>
        public override void _DeserializeFixParents(IEmfXML parentObj) {
            base._DeserializeFixParents(parentObj);
            if ((this.__LocationType != null)) {
                this.__LocationType._DeserializeFixParents(this);
            }
        }
        
        /// <remarks/>
        /// <summary>
        /// Used in all classes for DefinedXml. 
        /// This code is only for the internal use.
        /// </summary>
        public bool LocationType_IsDefined {
            get {
                if ((__LocationType == null)) {
                    return false;
                }
                if ((__LocationType != null)) {
                    return __LocationType._IsDefined();
                }
                return true;
            }
        }        
    }
}
