namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35 {

    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class MedicationTypeDrug : Altatec.MessageFramework.Xml.EmfXmlBaseType, Altatec.MessageFramework.Xml.IEmfXMLChoiceCheck  {
        
        private object __Item;

        public MixtureType Item_Create_Mixture() {
            MixtureType @as = new MixtureType(this);
            this.Item = @as;
            return @as;
        }

        public void Item_Set_Mixture(MixtureType value) {
            this.Item = value;
            value._DeserializeFixParents(this);
        }

        [System.Xml.Serialization.XmlIgnore()]
        public MixtureType Item_GetAs_Mixture {
            get {
                return ((MixtureType)(this.Item));
            }
        }

        public IntegerCodeType Item_Create_PreparationID() {
            IntegerCodeType @as = new IntegerCodeType(this);
            this.Item = @as;
            return @as;
        }

        public void Item_Set_PreparationID(IntegerCodeType value) {
            this.Item = value;
            value._DeserializeFixParents(this);
        }

        [System.Xml.Serialization.XmlIgnore()]
        public IntegerCodeType Item_GetAs_PreparationID {
            get {
                return ((IntegerCodeType)(this.Item));
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("Mixture", typeof(MixtureType), Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.Xml.Serialization.XmlElementAttribute("PreparationID", typeof(IntegerCodeType), Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public object Item {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__Item;
                }
                else {
                    return this._AltatecOpts.Filters.GetFilter(this, "Item", this.__Item);
                }
            }
            set {
                object @as = base.SetFilter(value, "Item");
                if ((@as != null)) {
                    this.__Item = @as;
                }
            }
        }

        /// <summary>
        /// Returns an XML string corresponding to the current MedicationTypeDrug object.
        /// </summary>
        public virtual string Xml {
            get {
                return Altatec.MessageFramework.Xml.EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }
        
        /// <summary>
        /// Loads a MedicationTypeDrug object from the specified xml string.
        /// </summary>
        /// <param name="Xml">The xml string used to populate the new MedicationTypeDrug object.</param>
        /// <returns>A MedicationTypeDrug object.</returns>
        public static MedicationTypeDrug FromXml(string Xml) {
            object @as = Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(MedicationTypeDrug));
            ((MedicationTypeDrug)(@as))._DeserializeFixParents(null);
            return ((MedicationTypeDrug)(@as));
        }
        public static MedicationTypeDrug FromXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            object @as = Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(MedicationTypeDrug));
            ((MedicationTypeDrug)(@as))._AltatecOpts = xmlOptions;
            ((MedicationTypeDrug)(@as))._DeserializeFixParents(null);
            return ((MedicationTypeDrug)(@as));
        }
        public static MedicationTypeDrug FromLegacyXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            MedicationTypeDrug @as = new MedicationTypeDrug(xmlOptions);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, @as);
            return @as;
        }
        public static MedicationTypeDrug FromLegacyXml(string Xml) {
            MedicationTypeDrug @as = new MedicationTypeDrug(true, false);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, @as);
            return @as;
        }

        public override void InitAttrs() {
            base.InitAttrs();
        }
        public override void ClearAttributes() {
            base.ClearAttributes();
        }
        public MedicationTypeDrug(Altatec.MessageFramework.Xml.IEmfXML parentObj) : 
                base(parentObj) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        public MedicationTypeDrug(Altatec.MessageFramework.Xml.EmfXmlOptions opts) : 
                base(opts) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        public MedicationTypeDrug() : 
                base(((Altatec.MessageFramework.Xml.IEmfXML)(null))) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        public MedicationTypeDrug(bool DefaultCreate, bool DefaultAttributes) : 
                base(((Altatec.MessageFramework.Xml.IEmfXML)(null))) {
            this._AltatecOpts.DefaultCreate = DefaultCreate;
            this._AltatecOpts.DefaultAttributes = DefaultAttributes;
            this.ClearAttributes();
            this.InitAttrs();
        }

        public override void _DeserializeFixParents(Altatec.MessageFramework.Xml.IEmfXML parentObj) {
            base._DeserializeFixParents(parentObj);
            if ((this.__Item != null)) {
                if ((this.__Item is Altatec.MessageFramework.Xml.IEmfXML)) {
                    ((Altatec.MessageFramework.Xml.IEmfXML)(this.__Item))._DeserializeFixParents(this);
                }
            }
        }

        public bool Item_IsDefined {
            get {
                return (this.__Item != null);
            }
        }

        public bool _ChoiceDoesElementExists(string elementName) {
            if ((elementName == "PreparationID")) {
                return true;
            }
            else {
                if ((elementName == "Mixture")) {
                    return true;
                }
                else {
                    return false;
                }
            }
        }

        public object _ComplexChild(string elementName) {
            if ((elementName == "PreparationID")) {
                return this.Item_Create_PreparationID();
            }
            else {
                if ((elementName == "Mixture")) {
                    return this.Item_Create_Mixture();
                }
                else {
                    return null;
                }
            }
        }

        public void _SetSimpleChild(string elementName, string elementValue) {
        }
    }
}
