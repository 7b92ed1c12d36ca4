namespace Altatec.Common.PatientAPI.AppointmentConfiguration
{
    #pragma warning disable 1591

    /// <summary>
    /// Provides access to the HolderStruct structure.
    /// </summary>
    [System.Serializable()]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    public class HolderStruct : Altatec.MessageFramework.Xml.EmfXmlBaseType
    {
        private int __DBID;
        private int __RefID;
        private string __Title;
        private string __FirstNames;
        private string __Surname;

        public int DBID
        {
            get
            {
                if (this._AltatecOpts.Filters.GetFilter == null) return this.__DBID;
                return (int) this._AltatecOpts.Filters.GetFilter(this, "DBID", this.__DBID);
            }
            set
            {
                object val = SetFilter(value, "DBID");
                if (val != null) this.__DBID = (int) val;
            }
        }

        public int RefID
        {
            get
            {
                if (this._AltatecOpts.Filters.GetFilter == null) return this.__RefID;
                return (int) this._AltatecOpts.Filters.GetFilter(this, "RefID", this.__RefID);
            }
            set
            {
                object val = SetFilter(value, "RefID");
                if (val != null) this.__RefID = (int) val;
            }
        }

        public string Title
        {
            get
            {
                if (this._AltatecOpts.Filters.GetFilter == null) return this.__Title;
                return (string) this._AltatecOpts.Filters.GetFilter(this, "Title", this.__Title);
            }
            set
            {
                object val = SetFilter(value, "Title");
                if (val != null) this.__Title = (string) val;
            }
        }

        public string FirstNames
        {
            get
            {
                if (this._AltatecOpts.Filters.GetFilter == null) return this.__FirstNames;
                return (string) this._AltatecOpts.Filters.GetFilter(this, "FirstNames", this.__FirstNames);
            }
            set
            {
                object val = SetFilter(value, "FirstNames");
                if (val != null) this.__FirstNames = (string) val;
            }
        }

        public string Surname
        {
            get
            {
                if (this._AltatecOpts.Filters.GetFilter == null) return this.__Surname;
                return (string) this._AltatecOpts.Filters.GetFilter(this, "Surname", this.__Surname);
            }
            set
            {
                object val = SetFilter(value, "Surname");
                if (val != null) this.__Surname = (string) val;
            }
        }

        /// <summary>Returns the structure definition in XML form.</summary>
        public virtual string Xml
        {
            get
            { 
                return Altatec.MessageFramework.Xml.EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }

        /// <summary>Static factory to initialize a new object from XML.</summary>
        ///<summary>Parses the XML into a new HolderStruct object.</summary>
        public static HolderStruct FromXml(string Xml)
        {
            HolderStruct obj = (HolderStruct)Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(HolderStruct));
            obj._DeserializeFixParents(null);
            return obj;
        }

        /// <summary>Parses the XML into a new HolderStruct object using 'xmlOptions'.</summary>
        public static HolderStruct FromXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions)
        {
            HolderStruct obj = (HolderStruct)Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(HolderStruct));
            obj._AltatecOpts = xmlOptions;
            obj._DeserializeFixParents(null);
            return obj;
        }

        /// <summary>
        /// Parses the legacy XML into a new HolderStruct object using the supplied options.
        /// </summary>
        public static HolderStruct FromLegacyXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions)
        {
            HolderStruct obj = new HolderStruct(xmlOptions);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, obj);
            return obj;
        }

        /// <summary>
        /// Parses the legacy XML using full legacy compatibility into a new
        /// HolderStruct object.
        /// </summary>
        public static HolderStruct FromLegacyXml(string Xml)
        {
            HolderStruct obj = new HolderStruct(true, false);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, obj);
            return obj;
        }

        /// <summary>Allows custom attribute initialization.</summary>
        public override void InitAttrs()
        {
            base.InitAttrs();
        }

        /// <summary>
        /// Clears attributes.
        /// </summary>
        public override void ClearAttributes()
        {
            base.ClearAttributes();
        }


        /// <summary>
        /// Constructor from a parent XML item.
        /// </summary>
        public HolderStruct(Altatec.MessageFramework.Xml.IEmfXML parentObj) : base(parentObj)
        { 
            ClearAttributes();
            InitAttrs();
        }

        /// <summary>
        /// Constructor to initialize the object with a specified EmfXmlOptions structure.
        /// </summary>
        public HolderStruct(Altatec.MessageFramework.Xml.EmfXmlOptions opts) : base(opts)
        {
            ClearAttributes();
            InitAttrs();
        }

        /// <summary>Default constructor.</summary>
        public HolderStruct() : base()
        {
            ClearAttributes();
            InitAttrs();
        }

        /// <summary>Constructor to initialize the DefaultCreate and DefaultAttributes options.</summary>
        public HolderStruct(bool DefaultCreate, bool DefaultAttributes) : base()
        {
             this._AltatecOpts.DefaultCreate = DefaultCreate;
             this._AltatecOpts.DefaultAttributes = DefaultAttributes;
             ClearAttributes();
             InitAttrs();
        }

        /// <summary>Not intended to be called by user code. Performs parent references fix-up.</summary>
        public override void _DeserializeFixParents(Altatec.MessageFramework.Xml.IEmfXML parentObj)
        {
            base._DeserializeFixParents(parentObj);
            if (this._AltatecOpts.Filters.SetFilter != null)
            {
                this.Title = __Title;
                this.Surname = __Surname;
                this.FirstNames = __FirstNames;
                this.RefID = __RefID;
                this.DBID = __DBID;
            }
        }

        /// <summary>Not intended to be called by user code. Indicates whether Title is defined.</summary>
        public bool Title_IsDefined
        {
            get
            {
                return (this.__Title == null) ? false : true;
            }
        }

        /// <summary>Not intended to be called by user code. Indicates whether Surname is defined.</summary>
        public bool Surname_IsDefined
        {
            get
            {
                return (this.__Surname == null) ? false : true;
            }
        }

        /// <summary>Not intended to be called by user code. Indicates whether FirstNames is defined.</summary>
        public bool FirstNames_IsDefined
        {
            get
            {
                return (this.__FirstNames == null) ? false : true;
            }
        }
    }

    /// <summary>
    /// Provides access to the ScheduleStruct structure.
    /// </summary>
    [System.Serializable()]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ScheduleStruct : Altatec.MessageFramework.Xml.EmfXmlBaseType
    {
        private string __Name;
        private string __StartTime;
        private string __EndTime;
        private string __SlotLength;

        public string Name
        {
            get
            {
                if (this._AltatecOpts.Filters.GetFilter == null) return this.__Name;
                return (string) this._AltatecOpts.Filters.GetFilter(this, "Name", this.__Name);
            }
            set
            {
                object val = SetFilter(value, "Name");
                if (val != null) this.__Name = (string) val;
            }
        }

        public string StartTime
        {
            get
            {
                if (this._AltatecOpts.Filters.GetFilter == null) return this.__StartTime;
                return (string) this._AltatecOpts.Filters.GetFilter(this, "StartTime", this.__StartTime);
            }
            set
            {
                object val = SetFilter(value, "StartTime");
                if (val != null) this.__StartTime = (string) val;
            }
        }

        public string EndTime
        {
            get
            {
                if (this._AltatecOpts.Filters.GetFilter == null) return this.__EndTime;
                return (string) this._AltatecOpts.Filters.GetFilter(this, "EndTime", this.__EndTime);
            }
            set
            {
                object val = SetFilter(value, "EndTime");
                if (val != null) this.__EndTime = (string) val;
            }
        }

        public string SlotLength
        {
            get
            {
                if (this._AltatecOpts.Filters.GetFilter == null) return this.__SlotLength;
                return (string) this._AltatecOpts.Filters.GetFilter(this, "SlotLength", this.__SlotLength);
            }
            set
            {
                object val = SetFilter(value, "SlotLength");
                if (val != null) this.__SlotLength = (string) val;
            }
        }

        /// <summary>Returns the structure definition in XML form.</summary>
        public virtual string Xml
        {
            get
            { 
                return Altatec.MessageFramework.Xml.EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }

        /// <summary>Static factory to initialize a new object from XML.</summary>
        ///<summary>Parses the XML into a new ScheduleStruct object.</summary>
        public static ScheduleStruct FromXml(string Xml)
        {
            ScheduleStruct obj = (ScheduleStruct)Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(ScheduleStruct));
            obj._DeserializeFixParents(null);
            return obj;
        }

        /// <summary>Parses the XML into a new ScheduleStruct object using 'xmlOptions'.</summary>
        public static ScheduleStruct FromXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions)
        {
            ScheduleStruct obj = (ScheduleStruct)Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(ScheduleStruct));
            obj._AltatecOpts = xmlOptions;
            obj._DeserializeFixParents(null);
            return obj;
        }

        /// <summary>
        /// Parses the legacy XML into a new ScheduleStruct object using the supplied options.
        /// </summary>
        public static ScheduleStruct FromLegacyXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions)
        {
            ScheduleStruct obj = new ScheduleStruct(xmlOptions);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, obj);
            return obj;
        }

        /// <summary>
        /// Parses the legacy XML using full legacy compatibility into a new
        /// ScheduleStruct object.
        /// </summary>
        public static ScheduleStruct FromLegacyXml(string Xml)
        {
            ScheduleStruct obj = new ScheduleStruct(true, false);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, obj);
            return obj;
        }

        /// <summary>Allows custom attribute initialization.</summary>
        public override void InitAttrs()
        {
            base.InitAttrs();
        }

        /// <summary>
        /// Clears attributes.
        /// </summary>
        public override void ClearAttributes()
        {
            base.ClearAttributes();
        }


        /// <summary>
        /// Constructor from a parent XML item.
        /// </summary>
        public ScheduleStruct(Altatec.MessageFramework.Xml.IEmfXML parentObj) : base(parentObj)
        { 
            ClearAttributes();
            InitAttrs();
        }

        /// <summary>
        /// Constructor to initialize the object with a specified EmfXmlOptions structure.
        /// </summary>
        public ScheduleStruct(Altatec.MessageFramework.Xml.EmfXmlOptions opts) : base(opts)
        {
            ClearAttributes();
            InitAttrs();
        }

        /// <summary>Default constructor.</summary>
        public ScheduleStruct() : base()
        {
            ClearAttributes();
            InitAttrs();
        }

        /// <summary>Constructor to initialize the DefaultCreate and DefaultAttributes options.</summary>
        public ScheduleStruct(bool DefaultCreate, bool DefaultAttributes) : base()
        {
             this._AltatecOpts.DefaultCreate = DefaultCreate;
             this._AltatecOpts.DefaultAttributes = DefaultAttributes;
             ClearAttributes();
             InitAttrs();
        }

        /// <summary>Not intended to be called by user code. Performs parent references fix-up.</summary>
        public override void _DeserializeFixParents(Altatec.MessageFramework.Xml.IEmfXML parentObj)
        {
            base._DeserializeFixParents(parentObj);
            if (this._AltatecOpts.Filters.SetFilter != null)
            {
                this.SlotLength = __SlotLength;
                this.EndTime = __EndTime;
                this.Name = __Name;
                this.StartTime = __StartTime;
            }
        }

        /// <summary>Not intended to be called by user code. Indicates whether StartTime is defined.</summary>
        public bool StartTime_IsDefined
        {
            get
            {
                return (this.__StartTime == null) ? false : true;
            }
        }

        /// <summary>Not intended to be called by user code. Indicates whether EndTime is defined.</summary>
        public bool EndTime_IsDefined
        {
            get
            {
                return (this.__EndTime == null) ? false : true;
            }
        }

        /// <summary>Not intended to be called by user code. Indicates whether Name is defined.</summary>
        public bool Name_IsDefined
        {
            get
            {
                return (this.__Name == null) ? false : true;
            }
        }

        /// <summary>Not intended to be called by user code. Indicates whether SlotLength is defined.</summary>
        public bool SlotLength_IsDefined
        {
            get
            {
                return (this.__SlotLength == null) ? false : true;
            }
        }
    }

    /// <summary>
    /// Provides access to the HolidaysStruct structure.
    /// </summary>
    [System.Serializable()]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    public class HolidaysStruct : Altatec.MessageFramework.Xml.EmfXmlBaseType, Altatec.MessageFramework.Xml.IEmfXMLNameManglerHandler
    {
        private HolidayStructCollection __Practice;
        private IndividualStructCollection __Staff;

        [System.Xml.Serialization.XmlArrayItemAttribute("Holiday", IsNullable=false)]
        [System.Xml.Serialization.XmlArrayAttribute("Practice")]
        public HolidayStruct[] _Practice
        {
            get
            {
                return HolidayStructCollection.ToArray(this.__Practice);
            }
            set
            {
                this.__Practice = HolidayStructCollection.FromArray(value);
                if (this.__Practice != null) this.__Practice._DeserializeFixParents(this);
            }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public HolidayStructCollection Practice
        {
            get
            {
                if (this.__Practice == null) this.__Practice = new HolidayStructCollection(this);
                return this.__Practice;
            }
            set
            {
                this.__Practice = value;
                if (this.__Practice != null) this.__Practice._DeserializeFixParents(this);
            }
        }

        [System.Xml.Serialization.XmlArrayItemAttribute("Individual", IsNullable=false)]
        [System.Xml.Serialization.XmlArrayAttribute("Staff")]
        public IndividualStruct[] _Staff
        {
            get
            {
                return IndividualStructCollection.ToArray(this.__Staff);
            }
            set
            {
                this.__Staff = IndividualStructCollection.FromArray(value);
                if (this.__Staff != null) this.__Staff._DeserializeFixParents(this);
            }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public IndividualStructCollection Staff
        {
            get
            {
                if (this.__Staff == null) this.__Staff = new IndividualStructCollection(this);
                return this.__Staff;
            }
            set
            {
                this.__Staff = value;
                if (this.__Staff != null) this.__Staff._DeserializeFixParents(this);
            }
        }

        /// <summary>Returns the structure definition in XML form.</summary>
        public virtual string Xml
        {
            get
            { 
                return Altatec.MessageFramework.Xml.EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }

        /// <summary>Static factory to initialize a new object from XML.</summary>
        ///<summary>Parses the XML into a new HolidaysStruct object.</summary>
        public static HolidaysStruct FromXml(string Xml)
        {
            HolidaysStruct obj = (HolidaysStruct)Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(HolidaysStruct));
            obj._DeserializeFixParents(null);
            return obj;
        }

        /// <summary>Parses the XML into a new HolidaysStruct object using 'xmlOptions'.</summary>
        public static HolidaysStruct FromXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions)
        {
            HolidaysStruct obj = (HolidaysStruct)Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(HolidaysStruct));
            obj._AltatecOpts = xmlOptions;
            obj._DeserializeFixParents(null);
            return obj;
        }

        /// <summary>
        /// Parses the legacy XML into a new HolidaysStruct object using the supplied options.
        /// </summary>
        public static HolidaysStruct FromLegacyXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions)
        {
            HolidaysStruct obj = new HolidaysStruct(xmlOptions);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, obj);
            return obj;
        }

        /// <summary>
        /// Parses the legacy XML using full legacy compatibility into a new
        /// HolidaysStruct object.
        /// </summary>
        public static HolidaysStruct FromLegacyXml(string Xml)
        {
            HolidaysStruct obj = new HolidaysStruct(true, false);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, obj);
            return obj;
        }

        /// <summary>Allows custom attribute initialization.</summary>
        public override void InitAttrs()
        {
            base.InitAttrs();
        }

        /// <summary>
        /// Clears attributes.
        /// </summary>
        public override void ClearAttributes()
        {
            base.ClearAttributes();
        }


        /// <summary>
        /// Constructor from a parent XML item.
        /// </summary>
        public HolidaysStruct(Altatec.MessageFramework.Xml.IEmfXML parentObj) : base(parentObj)
        { 
            ClearAttributes();
            InitAttrs();
        }

        /// <summary>
        /// Constructor to initialize the object with a specified EmfXmlOptions structure.
        /// </summary>
        public HolidaysStruct(Altatec.MessageFramework.Xml.EmfXmlOptions opts) : base(opts)
        {
            ClearAttributes();
            InitAttrs();
        }

        /// <summary>Default constructor.</summary>
        public HolidaysStruct() : base()
        {
            ClearAttributes();
            InitAttrs();
        }

        /// <summary>Constructor to initialize the DefaultCreate and DefaultAttributes options.</summary>
        public HolidaysStruct(bool DefaultCreate, bool DefaultAttributes) : base()
        {
             this._AltatecOpts.DefaultCreate = DefaultCreate;
             this._AltatecOpts.DefaultAttributes = DefaultAttributes;
             ClearAttributes();
             InitAttrs();
        }

        /// <summary>Not intended to be called by user code. Performs parent references fix-up.</summary>
        public override void _DeserializeFixParents(Altatec.MessageFramework.Xml.IEmfXML parentObj)
        {
            base._DeserializeFixParents(parentObj);
            if (this.__Staff != null) this.__Staff._DeserializeFixParents(this);
            if (this.__Practice != null) this.__Practice._DeserializeFixParents(this);
        }

        /// <summary>Not intended to be called by user code. Indicates whether Staff is defined.</summary>
        public bool Staff_IsDefined
        {
            get
            {
                if (this.__Staff == null) return false;
                if (this.__Staff != null) return this.__Staff._IsDefined();
                return true;
            }
        }

        /// <summary>Not intended to be called by user code. Indicates whether Practice is defined.</summary>
        public bool Practice_IsDefined
        {
            get
            {
                if (this.__Practice == null) return false;
                if (this.__Practice != null) return this.__Practice._IsDefined();
                return true;
            }
        }

        /// <summary>Returns the list name that a legacy element name maps to, or null.</summary>
        public string _NameMangled(string elementName)
        {
            if (elementName == "Holiday") return "Practice";
            if (elementName == "Individual") return "Staff";
            return null;
        }
    }

    /// <summary>
    /// Provides access to the HolidayStruct structure.
    /// </summary>
    [System.Serializable()]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    public class HolidayStruct : Altatec.MessageFramework.Xml.EmfXmlBaseType
    {
        private string __Description;
        private string __Day;
        private string __StartTime;
        private string __EndTime;

        public string Description
        {
            get
            {
                if (this._AltatecOpts.Filters.GetFilter == null) return this.__Description;
                return (string) this._AltatecOpts.Filters.GetFilter(this, "Description", this.__Description);
            }
            set
            {
                object val = SetFilter(value, "Description");
                if (val != null) this.__Description = (string) val;
            }
        }

        public string Day
        {
            get
            {
                if (this._AltatecOpts.Filters.GetFilter == null) return this.__Day;
                return (string) this._AltatecOpts.Filters.GetFilter(this, "Day", this.__Day);
            }
            set
            {
                object val = SetFilter(value, "Day");
                if (val != null) this.__Day = (string) val;
            }
        }

        public string StartTime
        {
            get
            {
                if (this._AltatecOpts.Filters.GetFilter == null) return this.__StartTime;
                return (string) this._AltatecOpts.Filters.GetFilter(this, "StartTime", this.__StartTime);
            }
            set
            {
                object val = SetFilter(value, "StartTime");
                if (val != null) this.__StartTime = (string) val;
            }
        }

        public string EndTime
        {
            get
            {
                if (this._AltatecOpts.Filters.GetFilter == null) return this.__EndTime;
                return (string) this._AltatecOpts.Filters.GetFilter(this, "EndTime", this.__EndTime);
            }
            set
            {
                object val = SetFilter(value, "EndTime");
                if (val != null) this.__EndTime = (string) val;
            }
        }

        /// <summary>Returns the structure definition in XML form.</summary>
        public virtual string Xml
        {
            get
            { 
                return Altatec.MessageFramework.Xml.EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }

        /// <summary>Static factory to initialize a new object from XML.</summary>
        ///<summary>Parses the XML into a new HolidayStruct object.</summary>
        public static HolidayStruct FromXml(string Xml)
        {
            HolidayStruct obj = (HolidayStruct)Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(HolidayStruct));
            obj._DeserializeFixParents(null);
            return obj;
        }

        /// <summary>Parses the XML into a new HolidayStruct object using 'xmlOptions'.</summary>
        public static HolidayStruct FromXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions)
        {
            HolidayStruct obj = (HolidayStruct)Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(HolidayStruct));
            obj._AltatecOpts = xmlOptions;
            obj._DeserializeFixParents(null);
            return obj;
        }

        /// <summary>
        /// Parses the legacy XML into a new HolidayStruct object using the supplied options.
        /// </summary>
        public static HolidayStruct FromLegacyXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions)
        {
            HolidayStruct obj = new HolidayStruct(xmlOptions);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, obj);
            return obj;
        }

        /// <summary>
        /// Parses the legacy XML using full legacy compatibility into a new
        /// HolidayStruct object.
        /// </summary>
        public static HolidayStruct FromLegacyXml(string Xml)
        {
            HolidayStruct obj = new HolidayStruct(true, false);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, obj);
            return obj;
        }

        /// <summary>Allows custom attribute initialization.</summary>
        public override void InitAttrs()
        {
            base.InitAttrs();
        }

        /// <summary>
        /// Clears attributes.
        /// </summary>
        public override void ClearAttributes()
        {
            base.ClearAttributes();
        }


        /// <summary>
        /// Constructor from a parent XML item.
        /// </summary>
        public HolidayStruct(Altatec.MessageFramework.Xml.IEmfXML parentObj) : base(parentObj)
        { 
            ClearAttributes();
            InitAttrs();
        }

        /// <summary>
        /// Constructor to initialize the object with a specified EmfXmlOptions structure.
        /// </summary>
        public HolidayStruct(Altatec.MessageFramework.Xml.EmfXmlOptions opts) : base(opts)
        {
            ClearAttributes();
            InitAttrs();
        }

        /// <summary>Default constructor.</summary>
        public HolidayStruct() : base()
        {
            ClearAttributes();
            InitAttrs();
        }

        /// <summary>Constructor to initialize the DefaultCreate and DefaultAttributes options.</summary>
        public HolidayStruct(bool DefaultCreate, bool DefaultAttributes) : base()
        {
             this._AltatecOpts.DefaultCreate = DefaultCreate;
             this._AltatecOpts.DefaultAttributes = DefaultAttributes;
             ClearAttributes();
             InitAttrs();
        }

        /// <summary>Not intended to be called by user code. Performs parent references fix-up.</summary>
        public override void _DeserializeFixParents(Altatec.MessageFramework.Xml.IEmfXML parentObj)
        {
            base._DeserializeFixParents(parentObj);
            if (this._AltatecOpts.Filters.SetFilter != null)
            {
                this.EndTime = __EndTime;
                this.StartTime = __StartTime;
                this.Day = __Day;
                this.Description = __Description;
            }
        }

        /// <summary>Not intended to be called by user code. Indicates whether StartTime is defined.</summary>
        public bool StartTime_IsDefined
        {
            get
            {
                return (this.__StartTime == null) ? false : true;
            }
        }

        /// <summary>Not intended to be called by user code. Indicates whether Description is defined.</summary>
        public bool Description_IsDefined
        {
            get
            {
                return (this.__Description == null) ? false : true;
            }
        }

        /// <summary>Not intended to be called by user code. Indicates whether EndTime is defined.</summary>
        public bool EndTime_IsDefined
        {
            get
            {
                return (this.__EndTime == null) ? false : true;
            }
        }

        /// <summary>Not intended to be called by user code. Indicates whether Day is defined.</summary>
        public bool Day_IsDefined
        {
            get
            {
                return (this.__Day == null) ? false : true;
            }
        }
    }

    /// <summary>
    /// Provides access to the IndividualStruct structure.
    /// </summary>
    [System.Serializable()]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    public class IndividualStruct : Altatec.MessageFramework.Xml.EmfXmlBaseType, Altatec.MessageFramework.Xml.IEmfXMLNameManglerHandler
    {
        private int __DBID;
        private int __RefID;
        private string __Title;
        private string __FirstNames;
        private string __Surname;
        private HolidayStructCollection __Dates;

        public int DBID
        {
            get
            {
                if (this._AltatecOpts.Filters.GetFilter == null) return this.__DBID;
                return (int) this._AltatecOpts.Filters.GetFilter(this, "DBID", this.__DBID);
            }
            set
            {
                object val = SetFilter(value, "DBID");
                if (val != null) this.__DBID = (int) val;
            }
        }

        public int RefID
        {
            get
            {
                if (this._AltatecOpts.Filters.GetFilter == null) return this.__RefID;
                return (int) this._AltatecOpts.Filters.GetFilter(this, "RefID", this.__RefID);
            }
            set
            {
                object val = SetFilter(value, "RefID");
                if (val != null) this.__RefID = (int) val;
            }
        }

        public string Title
        {
            get
            {
                if (this._AltatecOpts.Filters.GetFilter == null) return this.__Title;
                return (string) this._AltatecOpts.Filters.GetFilter(this, "Title", this.__Title);
            }
            set
            {
                object val = SetFilter(value, "Title");
                if (val != null) this.__Title = (string) val;
            }
        }

        public string FirstNames
        {
            get
            {
                if (this._AltatecOpts.Filters.GetFilter == null) return this.__FirstNames;
                return (string) this._AltatecOpts.Filters.GetFilter(this, "FirstNames", this.__FirstNames);
            }
            set
            {
                object val = SetFilter(value, "FirstNames");
                if (val != null) this.__FirstNames = (string) val;
            }
        }

        public string Surname
        {
            get
            {
                if (this._AltatecOpts.Filters.GetFilter == null) return this.__Surname;
                return (string) this._AltatecOpts.Filters.GetFilter(this, "Surname", this.__Surname);
            }
            set
            {
                object val = SetFilter(value, "Surname");
                if (val != null) this.__Surname = (string) val;
            }
        }

        [System.Xml.Serialization.XmlArrayItemAttribute("Holiday", IsNullable=false)]
        [System.Xml.Serialization.XmlArrayAttribute("Dates")]
        public HolidayStruct[] _Dates
        {
            get
            {
                return HolidayStructCollection.ToArray(this.__Dates);
            }
            set
            {
                this.__Dates = HolidayStructCollection.FromArray(value);
                if (this.__Dates != null) this.__Dates._DeserializeFixParents(this);
            }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public HolidayStructCollection Dates
        {
            get
            {
                if (this.__Dates == null) this.__Dates = new HolidayStructCollection(this);
                return this.__Dates;
            }
            set
            {
                this.__Dates = value;
                if (this.__Dates != null) this.__Dates._DeserializeFixParents(this);
            }
        }

        /// <summary>Returns the structure definition in XML form.</summary>
        public virtual string Xml
        {
            get
            { 
                return Altatec.MessageFramework.Xml.EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }

        /// <summary>Static factory to initialize a new object from XML.</summary>
        ///<summary>Parses the XML into a new IndividualStruct object.</summary>
        public static IndividualStruct FromXml(string Xml)
        {
            IndividualStruct obj = (IndividualStruct)Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(IndividualStruct));
            obj._DeserializeFixParents(null);
            return obj;
        }

        /// <summary>Parses the XML into a new IndividualStruct object using 'xmlOptions'.</summary>
        public static IndividualStruct FromXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions)
        {
            IndividualStruct obj = (IndividualStruct)Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(IndividualStruct));
            obj._AltatecOpts = xmlOptions;
            obj._DeserializeFixParents(null);
            return obj;
        }

        /// <summary>
        /// Parses the legacy XML into a new IndividualStruct object using the supplied options.
        /// </summary>
        public static IndividualStruct FromLegacyXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions)
        {
            IndividualStruct obj = new IndividualStruct(xmlOptions);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, obj);
            return obj;
        }

        /// <summary>
        /// Parses the legacy XML using full legacy compatibility into a new
        /// IndividualStruct object.
        /// </summary>
        public static IndividualStruct FromLegacyXml(string Xml)
        {
            IndividualStruct obj = new IndividualStruct(true, false);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, obj);
            return obj;
        }

        /// <summary>Allows custom attribute initialization.</summary>
        public override void InitAttrs()
        {
            base.InitAttrs();
        }

        /// <summary>
        /// Clears attributes.
        /// </summary>
        public override void ClearAttributes()
        {
            base.ClearAttributes();
        }


        /// <summary>
        /// Constructor from a parent XML item.
        /// </summary>
        public IndividualStruct(Altatec.MessageFramework.Xml.IEmfXML parentObj) : base(parentObj)
        { 
            ClearAttributes();
            InitAttrs();
        }

        /// <summary>
        /// Constructor to initialize the object with a specified EmfXmlOptions structure.
        /// </summary>
        public IndividualStruct(Altatec.MessageFramework.Xml.EmfXmlOptions opts) : base(opts)
        {
            ClearAttributes();
            InitAttrs();
        }

        /// <summary>Default constructor.</summary>
        public IndividualStruct() : base()
        {
            ClearAttributes();
            InitAttrs();
        }

        /// <summary>Constructor to initialize the DefaultCreate and DefaultAttributes options.</summary>
        public IndividualStruct(bool DefaultCreate, bool DefaultAttributes) : base()
        {
             this._AltatecOpts.DefaultCreate = DefaultCreate;
             this._AltatecOpts.DefaultAttributes = DefaultAttributes;
             ClearAttributes();
             InitAttrs();
        }

        /// <summary>Not intended to be called by user code. Performs parent references fix-up.</summary>
        public override void _DeserializeFixParents(Altatec.MessageFramework.Xml.IEmfXML parentObj)
        {
            base._DeserializeFixParents(parentObj);
            if (this.__Dates != null) this.__Dates._DeserializeFixParents(this);
            if (this._AltatecOpts.Filters.SetFilter != null)
            {
                this.Title = __Title;
                this.Surname = __Surname;
                this.FirstNames = __FirstNames;
                this.RefID = __RefID;
                this.DBID = __DBID;
            }
        }

        /// <summary>Not intended to be called by user code. Indicates whether Title is defined.</summary>
        public bool Title_IsDefined
        {
            get
            {
                return (this.__Title == null) ? false : true;
            }
        }

        /// <summary>Not intended to be called by user code. Indicates whether Dates is defined.</summary>
        public bool Dates_IsDefined
        {
            get
            {
                if (this.__Dates == null) return false;
                if (this.__Dates != null) return this.__Dates._IsDefined();
                return true;
            }
        }

        /// <summary>Not intended to be called by user code. Indicates whether Surname is defined.</summary>
        public bool Surname_IsDefined
        {
            get
            {
                return (this.__Surname == null) ? false : true;
            }
        }

        /// <summary>Not intended to be called by user code. Indicates whether FirstNames is defined.</summary>
        public bool FirstNames_IsDefined
        {
            get
            {
                return (this.__FirstNames == null) ? false : true;
            }
        }

        /// <summary>Returns the list name that a legacy element name maps to, or null.</summary>
        public string _NameMangled(string elementName)
        {
            if (elementName == "Holiday") return "Dates";
            return null;
        }
    }
    #pragma warning restore 1591
}
