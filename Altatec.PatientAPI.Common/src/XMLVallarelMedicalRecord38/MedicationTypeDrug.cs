/*
 * Holds a drug entry that is exactly one of two alternatives, a MixtureType or a PreparationID of
 * type IntegerCodeType, kept in a single object field. The XML serializer chooses the element name
 * from the runtime type of Item, and typed Create, Set and GetAs members give code access to each
 * alternative. By element name, _ChoiceDoesElementExists answers whether a name belongs to the
 * choice and _ComplexChild builds the matching child. _DeserializeFixParents fixes up whichever
 * alternative is present.
 */
namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38 {
    /// <summary>
    /// MedicationTypeDrug
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
    public class MedicationTypeDrug : global::Altatec.MessageFramework.Xml.EmfXmlBaseType, global::Altatec.MessageFramework.Xml.IEmfXMLChoiceCheck {
        /// <summary>
        /// Holds whichever alternative was stored last. Creating or setting one alternative
        /// replaces the other, since both share this field.
        /// </summary>
        private object __Item;
        /// <summary>
        /// Create MedicationTypeDrugItem Mixture
        /// </summary>
        public global::Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.MixtureType Item_Create_Mixture() {
            // Builds a Mixture with this object as parent and stores it through the Item setter,
            // so any set filter applies. The new object is returned for the caller to fill in.
            MixtureType __newItem = new MixtureType(this);
            Item = __newItem;
            return __newItem;
        }
        /// <summary>
        /// Set MedicationTypeDrugItem Mixture
        /// </summary>
        public void Item_Set_Mixture(global::Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.MixtureType value) {
            // Stores through the Item setter and then fixes up the value with this object. The
            // value must be non-null, because it is dereferenced after being stored.
            Item = value;
            value._DeserializeFixParents(this);
        }
        /// <summary>
        /// Get MedicationTypeDrugItem Mixture
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public global::Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.MixtureType Item_GetAs_Mixture {
            // A direct cast, so this throws InvalidCastException while Item holds an
            // IntegerCodeType, and returns null when Item is null. Check the type first when the
            // choice is unknown.
            get { return (global::Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.MixtureType)Item; }
        }
        /// <summary>
        /// Create MedicationTypeDrugItem PreparationID
        /// </summary>
        public global::Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.IntegerCodeType Item_Create_PreparationID() {
            // Same as Item_Create_Mixture, but for the PreparationID alternative.
            IntegerCodeType __newItem = new IntegerCodeType(this);
            Item = __newItem;
            return __newItem;
        }
        /// <summary>
        /// Set MedicationTypeDrugItem PreparationID
        /// </summary>
        public void Item_Set_PreparationID(global::Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.IntegerCodeType value) {
            Item = value;
            value._DeserializeFixParents(this);
        }
        /// <summary>
        /// Get MedicationTypeDrugItem PreparationID
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public global::Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.IntegerCodeType Item_GetAs_PreparationID {
            // Throws InvalidCastException while Item holds a MixtureType, so check the type first.
            get { return (global::Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.IntegerCodeType)Item; }
        }
        /// <summary>
        /// The two XmlElement attributes map types to element names: a MixtureType is written as
        /// Mixture and an IntegerCodeType as PreparationID. On reading, the element name decides
        /// which type is created, and any other runtime type in Item cannot be serialized.
        /// </summary>
        [global::System.Xml.Serialization.XmlElementAttribute("Mixture", typeof(global::Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.MixtureType), Form=global::System.Xml.Schema.XmlSchemaForm.Qualified)]
        [global::System.Xml.Serialization.XmlElementAttribute("PreparationID", typeof(global::Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.IntegerCodeType), Form=global::System.Xml.Schema.XmlSchemaForm.Qualified)]
        public object Item {
            get {
                if (this._AltatecOpts.Filters.GetFilter == null) {
                    return __Item;
                }
                else {
                    // The get filter receives the raw object, and its result is returned without a
                    // cast, so a filter may substitute any object.
                    return this._AltatecOpts.Filters.GetFilter(this, "Item", __Item);
                }
            }
            set {
                // As with the scalar properties, a null result from SetFilter leaves the current
                // alternative in place.
                object __itemToSet = this.SetFilter(value, "Item");
                if (__itemToSet != null)
                    this.__Item = (object)__itemToSet;
            }
        }
        /// <summary>
        /// Get xml for this object
        /// </summary>
        public virtual string Xml {
            get {
                // Serializes with the runtime type through the framework serializer.
                return global::Altatec.MessageFramework.Xml.EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }
        /// <summary>
        /// Create an instance from xml
        /// </summary>
        public static global::Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.MedicationTypeDrug FromXml(string Xml) {
            // Parses the text and then runs _DeserializeFixParents with null, which fixes up the
            // stored alternative.
            MedicationTypeDrug __myObject = (MedicationTypeDrug)global::Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(MedicationTypeDrug));
            __myObject._DeserializeFixParents(null);
            return __myObject;
        }
        /// <summary>
        /// Create an instance from xml
        /// </summary>
        public static global::Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.MedicationTypeDrug FromXml(string Xml, global::Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            MedicationTypeDrug __myObject = (MedicationTypeDrug)global::Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(MedicationTypeDrug));
            // The options are attached after parsing, so they apply from the fix-up pass onward.
            __myObject._AltatecOpts = xmlOptions;
            __myObject._DeserializeFixParents(null);
            return __myObject;
        }
        /// <summary>
        /// Create an instance from legacy xml
        /// </summary>
        public static global::Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.MedicationTypeDrug FromLegacyXml(string Xml, global::Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            // The legacy reader fills an instance that was created with the given options.
            MedicationTypeDrug __myObject = new MedicationTypeDrug(xmlOptions);
            global::Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, __myObject);
            return __myObject;
        }
        /// <summary>
        /// Create an instance from legacy xml
        /// </summary>
        public static global::Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.MedicationTypeDrug FromLegacyXml(string Xml) {
            // Without options, the instance is built with DefaultCreate on and DefaultAttributes
            // off.
            MedicationTypeDrug __myObject = new MedicationTypeDrug(true, false);
            global::Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, __myObject);
            return __myObject;
        }
        /// <summary>
        /// Initialize attribute variables
        /// </summary>
        public override void InitAttrs() {
            base.InitAttrs();
        }
        /// <summary>
        /// Clear all attribute flags
        /// </summary>
        public override void ClearAttributes() {
            base.ClearAttributes();
        }
        /// <summary>
        /// Construct a new Solrino element
        /// </summary>
        public MedicationTypeDrug(global::Altatec.MessageFramework.Xml.IEmfXML parentObj) :
            base(parentObj) {
            // Flags are cleared before InitAttrs in every constructor.
            ClearAttributes();
            InitAttrs();
        }
        /// <summary>
        /// Construct a new Solrino element
        /// </summary>
        public MedicationTypeDrug(global::Altatec.MessageFramework.Xml.EmfXmlOptions opts) :
            base(opts) {
            ClearAttributes();
            InitAttrs();
        }
        /// <summary>
        /// Construct a new Solrino element
        /// </summary>
        public MedicationTypeDrug() :
            base(null) {
            ClearAttributes();
            InitAttrs();
        }
        /// <summary>
        /// Construct a new Solrino element including default creation
        /// </summary>
        public MedicationTypeDrug(bool DefaultCreate, bool DefaultAttributes)
            : base(null) {
            // The options are set before ClearAttributes and InitAttrs so both see them.
            this._AltatecOpts.DefaultCreate = DefaultCreate;
            this._AltatecOpts.DefaultAttributes = DefaultAttributes;
            ClearAttributes();
            InitAttrs();
        }
        /// <summary>
        /// Fix up the parent nodes for this element
        /// </summary>
        public override void _DeserializeFixParents(global::Altatec.MessageFramework.Xml.IEmfXML parentObj) {
            base._DeserializeFixParents(parentObj);
            // Only a present Item that implements IEmfXML is fixed up. This is checked at runtime
            // because the field is typed object.
            if (__Item != null) {
                if ((__Item is global::Altatec.MessageFramework.Xml.IEmfXML)) {
                    ((global::Altatec.MessageFramework.Xml.IEmfXML)__Item)._DeserializeFixParents(this);
                }
            }
        }
        /// <summary>
        /// Item Defined
        /// </summary>
        public bool Item_IsDefined {
            get {
                // Defined means only that an alternative is stored. Unlike the element-typed
                // properties elsewhere, the child's own _IsDefined is not consulted.
                return (__Item != null);
            }
        }
        /// <summary>
        /// For a given name return if the choice element exists
        /// </summary>
        public bool _ChoiceDoesElementExists(string elementName) {
            // Matching is exact and case-sensitive: "Mixture" returns true while "mixture" returns
            // false, and every other name returns false.
            if (elementName == @"PreparationID") {
                return true;
            }
            else if (elementName == @"Mixture") {
                return true;
            }            return false;
        }
        /// <summary>
        /// For a given element name, create child
        /// </summary>
        public object _ComplexChild(string elementName) {
            // Creates and stores the named alternative, replacing any existing Item, and returns
            // it. An unknown name returns null and leaves Item untouched.
            if (elementName == @"PreparationID") {
                return Item_Create_PreparationID();
            }
            else if (elementName == @"Mixture") {
                return Item_Create_Mixture();
            }            return null;
        }
        /// <summary>
        /// For a given element name set child
        /// </summary>
        public void _SetSimpleChild(string elementName, string elementValue) {
        }
    }
}
