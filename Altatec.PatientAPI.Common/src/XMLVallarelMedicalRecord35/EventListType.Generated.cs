namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35 {
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord", IsNullable=true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class EventListType : Altatec.MessageFramework.Xml.EmfXmlBaseType
        { 
        private EventTypeCollection __Event = null;

        [System.Xml.Serialization.XmlElement("Event", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public EventType[] _Event { get {
            return EventTypeCollection.ToArray(__Event);
        } set {
            __Event = EventTypeCollection.FromArray(value);
            if (__Event != null) {
                __Event._DeserializeFixParents(this);
            }
        } }

        [System.Xml.Serialization.XmlIgnore]
        public EventTypeCollection Event { get { if (__Event == null) __Event = new EventTypeCollection(this); return __Event;
        } set {
            __Event = value;
            if (__Event != null) {
                __Event._DeserializeFixParents(this);
            }
        } }
    /// <summary>
    /// Serializes current EventListType EmfXmlBaseType to a string using a XmlSerializer
    /// </summary>
    /// <returns>String of serialized XML document</returns>
    public virtual string Xml {
        get { return Altatec.MessageFramework.Xml.EmfXMLSerializer.ToXml(this, this.GetType()); }
    }
    /// <summary>
    /// Deserializes a string containing an xml document into an EmfXmlBaseType class hierarchy
    /// </summary>
    /// <param name="Xml">Xml document</param>
    /// <returns>EmfXmlBaseType created from deserialization</returns>
    public static EventListType FromXml(string Xml) {
        EventListType deserialized = (EventListType)Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(EventListType));
        deserialized._DeserializeFixParents(null);
        return deserialized;
    }
    /// <summary>
    /// Deserializes a string containing an xml document into an EmfXmlBaseType class hierarchy
    /// </summary>
    /// <param name="Xml">Xml document</param>
    /// <returns>EmfXmlBaseType created from deserialization</returns>
    public static EventListType FromXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
        EventListType deserialized = (EventListType)Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(EventListType));
        deserialized._AltatecOpts = xmlOptions;
        deserialized._DeserializeFixParents(null);
        return deserialized;
    }
    /// <summary>
    /// Deserializes a legacy mdb xml document identically to the VB Serializer functions SerializeMDB/DeserializeMDB 
    /// </summary>
    /// <param name="Xml">Legacy VB MDB Xml Document</param>
    /// <param name="xmlOptions">Xml parameters and ValueFilter functions</param>
    /// <returns>The new EventListType with deserialized attributes and values</returns>
    public static EventListType FromLegacyXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
        EventListType deserialized = new EventListType(xmlOptions);
        Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, deserialized);
        return deserialized;
    }
    /// <summary>
    /// Deserializes a legacy mdb xml document identically to the VB Serializer functions SerializeMDB/DeserializeMDB 
    /// </summary>
    /// <param name="Xml">Legacy VB MDB Xml Document</param>
    /// <returns>The new EventListType with deserialized attributes and values</returns>
    public static EventListType FromLegacyXml(string Xml) {
        EventListType deserialized = new EventListType(true, false);
        Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, deserialized);
        return deserialized;
    }
    /// <summary>
    /// Initializes XSD defaults and DefaultValue Attributes
    /// </summary>
    public override void InitAttrs() {
        base.InitAttrs();
    }
    /// <summary>
    /// Clears current attributes to their null form
    /// backing variables are not guaranteed to be null
    /// </summary>
    public override void ClearAttributes() {
        base.ClearAttributes();
    }
    /// <summary>
    /// Constructor, EmfXMLBaseType(Altatec.MessageFramework.Xml.IEmfXML parentObj)
    /// Sets the current ClassHierarchy tree
    /// Clears and initializes the object attributes
    /// </summary>
    public EventListType(Altatec.MessageFramework.Xml.IEmfXML parentObj) : base (parentObj) {
        ClearAttributes();
        InitAttrs();
    }
    /// <summary>
    /// Constructor Altatec.MessageFramework.Xml.EmfXmlOptions opts
    /// Sets the current optional parameters
    /// Clears and initializes the object attributes
    /// </summary>
    public EventListType(Altatec.MessageFramework.Xml.EmfXmlOptions opts) : base (opts) {
        ClearAttributes();
        InitAttrs();
    }
    /// <summary>
    /// Constructor, empty parameter list
    /// Calls EmfXmlBaseType(null)
    /// </summary>
    public EventListType() : base ((object)null) {
        ClearAttributes();
        InitAttrs();
    }
    /// <summary>
    /// Constructor, GeneratedEmfXmlBaseConstructor
    /// </summary>
    public EventListType(bool DefaultCreate, bool DefaultAttributes) : base((object)null) {
        _AltatecOpts.DefaultCreate = DefaultCreate;
        _AltatecOpts.DefaultAttributes = DefaultAttributes;
        ClearAttributes();
        InitAttrs();
    }

    /// <summary>
    /// Deserialization Fixer
    /// If the underlying object model has multiple occurances of the same object type, the serializer only casts the first one correctly
    /// For that reason we need our own function to set the instance parents correctly based upon the hierarchy
    /// </summary>
    /// <param name="parentObj">IEmfXML object to set the parent to</param>
    public override void _DeserializeFixParents(Altatec.MessageFramework.Xml.IEmfXML parentObj) {
        base._DeserializeFixParents(parentObj);
        if (this.__Event != null) {
            this.__Event._DeserializeFixParents(this);
        }
    }

        public bool Event_IsDefined {
            get {
                if (this.__Event == null) return false;
                if (this.__Event != null) return ((Altatec.MessageFramework.Xml.IEmfXML)this.__Event)._IsDefined();
                return true; }
        }
    }
}
