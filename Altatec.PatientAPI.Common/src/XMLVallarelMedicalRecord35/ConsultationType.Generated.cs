namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35 {
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord", IsNullable=true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ConsultationType : IdentType, Altatec.MessageFramework.Xml.IEmfXMLNameManglerHandler
        { 
        private System.String __AssignedDate;
        private System.Int16 __DatePart;
        private System.Boolean __DatePartSpecified;
        private IdentType __UserID = null;
        private System.String __ExternalConsultant;
        private IdentType __LocationID = null;
        private IdentType __LocationTypeID = null;
        private IdentType __AccompanyingHCPID = null;
        private System.SByte __ConsultationType1;
        private System.Boolean __ConsultationType1Specified;
        private System.String __Duration;
        private System.String __TravelTime;
        private System.String __AppointmentSlotID;
        private System.String __DataSource;
        private System.String __PolicyID;
        private AuthorType __OriginalAuthor = null;
        private ElementListTypeConsultationElementCollection __ElementList = null;

        public System.String AssignedDate { get {
            if (_AltatecOpts.Filters.GetFilter == null) {
                return __AssignedDate;
            } else {
                return (System.String)_AltatecOpts.Filters.GetFilter(this, "AssignedDate", __AssignedDate);
            }
        }
        set {
            object _AltatecRet = SetFilter(value, "AssignedDate");
            if (_AltatecRet != null) {
                __AssignedDate = (System.String)_AltatecRet;
            }
        } }

        public System.Int16 DatePart { get {
            if (_AltatecOpts.Filters.GetFilter == null) {
                return __DatePart;
            } else {
                return (System.Int16)_AltatecOpts.Filters.GetFilter(this, "DatePart", __DatePart);
            }
        }
        set {
           object _AltatecRet = SetFilter(value, "DatePart");
           if (_AltatecRet != null) {
               __DatePart = (System.Int16)_AltatecRet;
           }
           DatePartSpecified = (_AltatecRet != null);
        } }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.Boolean DatePartSpecified {get{return __DatePartSpecified;} set{__DatePartSpecified = value;}}

        [System.Xml.Serialization.XmlElement("UserID", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public IdentType UserID { get { if(_AltatecOpts.DefaultCreate) { if (__UserID == null) __UserID = new IdentType(this); } return __UserID;
        } set {
            __UserID = value;
            if (__UserID != null) {
                __UserID._DeserializeFixParents(this);
            }
        }
    }

        public System.String ExternalConsultant { get {
            if (_AltatecOpts.Filters.GetFilter == null) {
                return __ExternalConsultant;
            } else {
                return (System.String)_AltatecOpts.Filters.GetFilter(this, "ExternalConsultant", __ExternalConsultant);
            }
        }
        set {
            object _AltatecRet = SetFilter(value, "ExternalConsultant");
            if (_AltatecRet != null) {
                __ExternalConsultant = (System.String)_AltatecRet;
            }
        } }

        [System.Xml.Serialization.XmlElement("LocationID", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public IdentType LocationID { get { if(_AltatecOpts.DefaultCreate) { if (__LocationID == null) __LocationID = new IdentType(this); } return __LocationID;
        } set {
            __LocationID = value;
            if (__LocationID != null) {
                __LocationID._DeserializeFixParents(this);
            }
        }
    }

        [System.Xml.Serialization.XmlElement("LocationTypeID", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public IdentType LocationTypeID { get { if(_AltatecOpts.DefaultCreate) { if (__LocationTypeID == null) __LocationTypeID = new IdentType(this); } return __LocationTypeID;
        } set {
            __LocationTypeID = value;
            if (__LocationTypeID != null) {
                __LocationTypeID._DeserializeFixParents(this);
            }
        }
    }

        [System.Xml.Serialization.XmlElement("AccompanyingHCPID", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public IdentType AccompanyingHCPID { get { if(_AltatecOpts.DefaultCreate) { if (__AccompanyingHCPID == null) __AccompanyingHCPID = new IdentType(this); } return __AccompanyingHCPID;
        } set {
            __AccompanyingHCPID = value;
            if (__AccompanyingHCPID != null) {
                __AccompanyingHCPID._DeserializeFixParents(this);
            }
        }
    }

        [System.Xml.Serialization.XmlElement("ConsultationType", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public System.SByte ConsultationType1 { get {
            if (_AltatecOpts.Filters.GetFilter == null) {
                return __ConsultationType1;
            } else {
                return (System.SByte)_AltatecOpts.Filters.GetFilter(this, "ConsultationType", __ConsultationType1);
            }
        }
        set {
           object _AltatecRet = SetFilter(value, "ConsultationType");
           if (_AltatecRet != null) {
               __ConsultationType1 = (System.SByte)_AltatecRet;
           }
           ConsultationType1Specified = (_AltatecRet != null);
        } }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.Boolean ConsultationType1Specified {get{return __ConsultationType1Specified;} set{__ConsultationType1Specified = value;}}

        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public System.String Duration { get {
            if (_AltatecOpts.Filters.GetFilter == null) {
                return __Duration;
            } else {
                return (System.String)_AltatecOpts.Filters.GetFilter(this, "Duration", __Duration);
            }
        }
        set {
            object _AltatecRet = SetFilter(value, "Duration");
            if (_AltatecRet != null) {
                __Duration = (System.String)_AltatecRet;
            }
        } }

        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public System.String TravelTime { get {
            if (_AltatecOpts.Filters.GetFilter == null) {
                return __TravelTime;
            } else {
                return (System.String)_AltatecOpts.Filters.GetFilter(this, "TravelTime", __TravelTime);
            }
        }
        set {
            object _AltatecRet = SetFilter(value, "TravelTime");
            if (_AltatecRet != null) {
                __TravelTime = (System.String)_AltatecRet;
            }
        } }

        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public System.String AppointmentSlotID { get {
            if (_AltatecOpts.Filters.GetFilter == null) {
                return __AppointmentSlotID;
            } else {
                return (System.String)_AltatecOpts.Filters.GetFilter(this, "AppointmentSlotID", __AppointmentSlotID);
            }
        }
        set {
            object _AltatecRet = SetFilter(value, "AppointmentSlotID");
            if (_AltatecRet != null) {
                __AppointmentSlotID = (System.String)_AltatecRet;
            }
        } }

        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public System.String DataSource { get {
            if (_AltatecOpts.Filters.GetFilter == null) {
                return __DataSource;
            } else {
                return (System.String)_AltatecOpts.Filters.GetFilter(this, "DataSource", __DataSource);
            }
        }
        set {
            object _AltatecRet = SetFilter(value, "DataSource");
            if (_AltatecRet != null) {
                __DataSource = (System.String)_AltatecRet;
            }
        } }

        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public System.String PolicyID { get {
            if (_AltatecOpts.Filters.GetFilter == null) {
                return __PolicyID;
            } else {
                return (System.String)_AltatecOpts.Filters.GetFilter(this, "PolicyID", __PolicyID);
            }
        }
        set {
            object _AltatecRet = SetFilter(value, "PolicyID");
            if (_AltatecRet != null) {
                __PolicyID = (System.String)_AltatecRet;
            }
        } }

        [System.Xml.Serialization.XmlElement("OriginalAuthor", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public AuthorType OriginalAuthor { get { if(_AltatecOpts.DefaultCreate) { if (__OriginalAuthor == null) __OriginalAuthor = new AuthorType(this); } return __OriginalAuthor;
        } set {
            __OriginalAuthor = value;
            if (__OriginalAuthor != null) {
                __OriginalAuthor._DeserializeFixParents(this);
            }
        }
    }

        [System.Xml.Serialization.XmlArray("ElementList")]
        [System.Xml.Serialization.XmlArrayItem("ConsultationElement", IsNullable=false)]
        public ElementListTypeConsultationElement[] _ElementList { get {
            return ElementListTypeConsultationElementCollection.ToArray(__ElementList);
        } set {
            __ElementList = ElementListTypeConsultationElementCollection.FromArray(value);
            if (__ElementList != null) {
                __ElementList._DeserializeFixParents(this);
            }
        } }

        [System.Xml.Serialization.XmlIgnore]
        public ElementListTypeConsultationElementCollection ElementList { get { if (__ElementList == null) __ElementList = new ElementListTypeConsultationElementCollection(this); return __ElementList;
        } set {
            __ElementList = value;
            if (__ElementList != null) {
                __ElementList._DeserializeFixParents(this);
            }
        } }
    /// <summary>
    /// Serializes current ConsultationType EmfXmlBaseType to a string using a XmlSerializer
    /// </summary>
    /// <returns>String of serialized XML document</returns>
    public override string Xml {
        get { return Altatec.MessageFramework.Xml.EmfXMLSerializer.ToXml(this, this.GetType()); }
    }
    /// <summary>
    /// Deserializes a string containing an xml document into an EmfXmlBaseType class hierarchy
    /// </summary>
    /// <param name="Xml">Xml document</param>
    /// <returns>EmfXmlBaseType created from deserialization</returns>
    public static ConsultationType FromXml(string Xml) {
        ConsultationType deserialized = (ConsultationType)Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(ConsultationType));
        deserialized._DeserializeFixParents(null);
        return deserialized;
    }
    /// <summary>
    /// Deserializes a string containing an xml document into an EmfXmlBaseType class hierarchy
    /// </summary>
    /// <param name="Xml">Xml document</param>
    /// <returns>EmfXmlBaseType created from deserialization</returns>
    public static ConsultationType FromXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
        ConsultationType deserialized = (ConsultationType)Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(ConsultationType));
        deserialized._AltatecOpts = xmlOptions;
        deserialized._DeserializeFixParents(null);
        return deserialized;
    }
    /// <summary>
    /// Deserializes a legacy mdb xml document identically to the VB Serializer functions SerializeMDB/DeserializeMDB 
    /// </summary>
    /// <param name="Xml">Legacy VB MDB Xml Document</param>
    /// <param name="xmlOptions">Xml parameters and ValueFilter functions</param>
    /// <returns>The new ConsultationType with deserialized attributes and values</returns>
    public static ConsultationType FromLegacyXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
        ConsultationType deserialized = new ConsultationType(xmlOptions);
        Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, deserialized);
        return deserialized;
    }
    /// <summary>
    /// Deserializes a legacy mdb xml document identically to the VB Serializer functions SerializeMDB/DeserializeMDB 
    /// </summary>
    /// <param name="Xml">Legacy VB MDB Xml Document</param>
    /// <returns>The new ConsultationType with deserialized attributes and values</returns>
    public static ConsultationType FromLegacyXml(string Xml) {
        ConsultationType deserialized = new ConsultationType(true, false);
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
        this.DatePartSpecified = false;
        this.ConsultationType1Specified = false;
    }
    /// <summary>
    /// Constructor, EmfXMLBaseType(Altatec.MessageFramework.Xml.IEmfXML parentObj)
    /// Sets the current ClassHierarchy tree
    /// Clears and initializes the object attributes
    /// </summary>
    public ConsultationType(Altatec.MessageFramework.Xml.IEmfXML parentObj) : base (parentObj) {
        ClearAttributes();
        InitAttrs();
    }
    /// <summary>
    /// Constructor Altatec.MessageFramework.Xml.EmfXmlOptions opts
    /// Sets the current optional parameters
    /// Clears and initializes the object attributes
    /// </summary>
    public ConsultationType(Altatec.MessageFramework.Xml.EmfXmlOptions opts) : base (opts) {
        ClearAttributes();
        InitAttrs();
    }
    /// <summary>
    /// Constructor, empty parameter list
    /// Calls EmfXmlBaseType(null)
    /// </summary>
    public ConsultationType() : base ((Altatec.MessageFramework.Xml.IEmfXML)null) {
        ClearAttributes();
        InitAttrs();
    }
    /// <summary>
    /// Constructor, GeneratedEmfXmlBaseConstructor
    /// </summary>
    public ConsultationType(bool DefaultCreate, bool DefaultAttributes) : base((Altatec.MessageFramework.Xml.IEmfXML)null) {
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
        if (this.__LocationTypeID != null) {
            this.__LocationTypeID._DeserializeFixParents(this);
        }
        if (this.__OriginalAuthor != null) {
            this.__OriginalAuthor._DeserializeFixParents(this);
        }
        if (this.__LocationID != null) {
            this.__LocationID._DeserializeFixParents(this);
        }
        if (this.__ElementList != null) {
            this.__ElementList._DeserializeFixParents(this);
        }
        if (this.__AccompanyingHCPID != null) {
            this.__AccompanyingHCPID._DeserializeFixParents(this);
        }
        if (this.__UserID != null) {
            this.__UserID._DeserializeFixParents(this);
        }
        if (_AltatecOpts.Filters.SetFilter != null) {
            // New Set Filters for Deserialized Values
            if(ConsultationType1Specified) this.ConsultationType1 = this.__ConsultationType1; // explicitly set __ConsultationType1Specified to true for post-process set calls
            if(DatePartSpecified) this.DatePart = this.__DatePart; // explicitly set __DatePartSpecified to true for post-process set calls
            this.ExternalConsultant = this.__ExternalConsultant;
            this.PolicyID = this.__PolicyID;
            this.TravelTime = this.__TravelTime;
            this.DataSource = this.__DataSource;
            this.AppointmentSlotID = this.__AppointmentSlotID;
            this.Duration = this.__Duration;
            this.AssignedDate = this.__AssignedDate;
        }
    }

        public bool LocationID_IsDefined {
            get {
                if (this.__LocationID == null) return false;
                if (this.__LocationID != null) return ((Altatec.MessageFramework.Xml.IEmfXML)this.__LocationID)._IsDefined();
                return true; }
        }

        public bool LocationTypeID_IsDefined {
            get {
                if (this.__LocationTypeID == null) return false;
                if (this.__LocationTypeID != null) return ((Altatec.MessageFramework.Xml.IEmfXML)this.__LocationTypeID)._IsDefined();
                return true; }
        }

        public bool ExternalConsultant_IsDefined {
            get { return this.__ExternalConsultant != null; }
        }

        public bool OriginalAuthor_IsDefined {
            get {
                if (this.__OriginalAuthor == null) return false;
                if (this.__OriginalAuthor != null) return ((Altatec.MessageFramework.Xml.IEmfXML)this.__OriginalAuthor)._IsDefined();
                return true; }
        }

        public bool AssignedDate_IsDefined {
            get { return this.__AssignedDate != null; }
        }

        public bool AppointmentSlotID_IsDefined {
            get { return this.__AppointmentSlotID != null; }
        }

        public bool Duration_IsDefined {
            get { return this.__Duration != null; }
        }

        public bool DataSource_IsDefined {
            get { return this.__DataSource != null; }
        }

        public bool AccompanyingHCPID_IsDefined {
            get {
                if (this.__AccompanyingHCPID == null) return false;
                if (this.__AccompanyingHCPID != null) return ((Altatec.MessageFramework.Xml.IEmfXML)this.__AccompanyingHCPID)._IsDefined();
                return true; }
        }

        public bool TravelTime_IsDefined {
            get { return this.__TravelTime != null; }
        }

        public bool ElementList_IsDefined {
            get {
                if (this.__ElementList == null) return false;
                if (this.__ElementList != null) return ((Altatec.MessageFramework.Xml.IEmfXML)this.__ElementList)._IsDefined();
                return true; }
        }

        public bool PolicyID_IsDefined {
            get { return this.__PolicyID != null; }
        }

        public bool UserID_IsDefined {
            get {
                if (this.__UserID == null) return false;
                if (this.__UserID != null) return ((Altatec.MessageFramework.Xml.IEmfXML)this.__UserID)._IsDefined();
                return true; }
        }
        #region IEmfXMLNameMangler
        public string _NameMangled(string elementName) {
            switch(elementName) {
                case "ConsultationType":
                    return "ConsultationType1";
                default:
                    break;
                    }
             return null;
        }
        #endregion
    }
}
