using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Xml.Serialization;
using System.Diagnostics;
using Altatec.MessageFramework.Xml;


namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35
{
    /// <remarks/>
    [GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.altatec.com/emisopen/MedicalRecord")]
    public class PathologyReportTypeIdentifiersOriginalDetails : EmfXmlBaseType
    {

        private string __Forename;

        private string __LastName;

        private string __DateOfBirth;

        private string __NHS;

        private string __Address;

        private string __Sex;

        private string __LabSubjectID;

        /// <remarks/>
        public string Forename
        {
            get
            {
                if (_AltatecOpts.Filters.GetFilter == null)
                    return this.__Forename;
                else
                    return (string)_AltatecOpts.Filters.GetFilter (this, "Forename", this.__Forename);
            }
            set
            {
                object result = SetFilter (value, "Forename");
                if (result != null){ this.__Forename = (string)result; }
            }
        }
    
        /// <remarks/>
        public string LastName
        {
            get
            {
                if (_AltatecOpts.Filters.GetFilter == null)
                    return this.__LastName;
                else
                    return (string)_AltatecOpts.Filters.GetFilter (this, "LastName", this.__LastName);
            }
            set
            {
                object result = SetFilter (value, "LastName");
                if (result != null){ this.__LastName = (string)result; }
            }
        }
    
        /// <remarks/>
        public string DateOfBirth
        {
            get
            {
                if (_AltatecOpts.Filters.GetFilter == null)
                    return this.__DateOfBirth;
                else
                    return (string)_AltatecOpts.Filters.GetFilter (this, "DateOfBirth", this.__DateOfBirth);
            }
            set
            {
                object result = SetFilter (value, "DateOfBirth");
                if (result != null){ this.__DateOfBirth = (string)result; }
            }
        }
    
        /// <remarks/>
        public string NHS
        {
            get
            {
                if (_AltatecOpts.Filters.GetFilter == null)
                    return this.__NHS;
                else
                    return (string)_AltatecOpts.Filters.GetFilter (this, "NHS", this.__NHS);
            }
            set
            {
                object result = SetFilter (value, "NHS");
                if (result != null){ this.__NHS = (string)result; }
            }
        }
    
        /// <remarks/>
        public string Address
        {
            get
            {
                if (_AltatecOpts.Filters.GetFilter == null)
                    return this.__Address;
                else
                    return (string)_AltatecOpts.Filters.GetFilter (this, "Address", this.__Address);
            }
            set
            {
                object result = SetFilter (value, "Address");
                if (result != null){ this.__Address = (string)result; }
            }
        }
    
        /// <remarks/>
        public string Sex
        {
            get
            {
                if (_AltatecOpts.Filters.GetFilter == null)
                    return this.__Sex;
                else
                    return (string)_AltatecOpts.Filters.GetFilter (this, "Sex", this.__Sex);
            }
            set
            {
                object result = SetFilter (value, "Sex");
                if (result != null){ this.__Sex = (string)result; }
            }
        }
    
        /// <remarks/>
        public string LabSubjectID
        {
            get
            {
                if (_AltatecOpts.Filters.GetFilter == null)
                    return this.__LabSubjectID;
                else
                    return (string)_AltatecOpts.Filters.GetFilter (this, "LabSubjectID", this.__LabSubjectID);
            }
            set
            {
                object result = SetFilter (value, "LabSubjectID");
                if (result != null){ this.__LabSubjectID = (string)result; }
            }
        }
    
        /// <remarks/>
        public virtual string Xml
        {
            get
            {
                return EmfXMLSerializer.ToXml (this, this.GetType ());
            }
        }

        #region Serialize/Deserialize
        /// <remarks/>
        public static PathologyReportTypeIdentifiersOriginalDetails FromXml(string Xml)
        {
            PathologyReportTypeIdentifiersOriginalDetails obj = (PathologyReportTypeIdentifiersOriginalDetails) EmfXMLSerializer.FromXml (Xml, typeof(PathologyReportTypeIdentifiersOriginalDetails));
            obj._DeserializeFixParents(null);
            return obj;
        }
        
        //This overload allows you to pass options that can modify how it Serializes/Deserializes
        //Useful when trying to preserve a tree under a node
        /// <remarks/>
        public static PathologyReportTypeIdentifiersOriginalDetails FromXml(string Xml, EmfXmlOptions xmlOptions)
        {
            PathologyReportTypeIdentifiersOriginalDetails obj = (PathologyReportTypeIdentifiersOriginalDetails) EmfXMLSerializer.FromXml (Xml, typeof(PathologyReportTypeIdentifiersOriginalDetails));
            obj._AltatecOpts = xmlOptions;
            obj._DeserializeFixParents(null);
            return obj;
        }
        
        //This overload allows you to pass options that can modify how it Serializes/Deserializes
        //Useful when trying to preserve a tree under a node
        /// <remarks/>
        public static PathologyReportTypeIdentifiersOriginalDetails FromLegacyXml(string Xml, EmfXmlOptions xmlOptions)
        {
            PathologyReportTypeIdentifiersOriginalDetails obj = new PathologyReportTypeIdentifiersOriginalDetails (xmlOptions);
            EmfXMLSerializer.FromLegacyXml(Xml, obj);
            return obj;
        }

        //This overload buildes defaults
        /// <remarks/>
        public static PathologyReportTypeIdentifiersOriginalDetails FromLegacyXml(string Xml)
        {
            PathologyReportTypeIdentifiersOriginalDetails obj = new PathologyReportTypeIdentifiersOriginalDetails (true, false);
            EmfXMLSerializer.FromLegacyXml(Xml, obj);
            return obj;
        }

        #endregion

        #region Constructor
        /// <remarks/>
        public override void InitAttrs ()
        {
            base.InitAttrs();
        }

        /// <remarks/>
        public override void ClearAttributes ()
        {
            base.ClearAttributes();
        }

        /// <remarks/>
        public PathologyReportTypeIdentifiersOriginalDetails (IEmfXML parentObj)
        : base ((object) parentObj)
        {
            ClearAttributes();
            InitAttrs();
        }

        /// <remarks/>
        public PathologyReportTypeIdentifiersOriginalDetails (EmfXmlOptions opts)
        : base ((object) opts)
        {
            ClearAttributes();
            InitAttrs();
        }

        /// <remarks/>
        public PathologyReportTypeIdentifiersOriginalDetails ()
        : base ((object) null)
        {
            ClearAttributes();
            InitAttrs();
        }

        /// <remarks/>
        public PathologyReportTypeIdentifiersOriginalDetails (bool DefaultCreate, bool DefaultAttributes)
        : base ((object) null)
        {
            _AltatecOpts.DefaultCreate = DefaultCreate;
            _AltatecOpts.DefaultAttributes = DefaultAttributes;
            ClearAttributes();
            InitAttrs();
        }

        /// <remarks/>
        public override void _DeserializeFixParents (IEmfXML parentObj)
        {
            base._DeserializeFixParents(parentObj);
            if (_AltatecOpts.Filters.SetFilter != null)
            {
                LastName = __LastName;
                DateOfBirth = __DateOfBirth;
                Address = __Address;
                NHS = __NHS;
                Sex = __Sex;
                Forename = __Forename;
                LabSubjectID = __LabSubjectID;
            }
        }
        #endregion

        #region IEmfXMLHelper methods

        /// <remarks/>
        public bool Address_IsDefined
        {
            get { return __Address != null; } 
        }

        /// <remarks/>
        public bool LabSubjectID_IsDefined
        {
            get { return __LabSubjectID != null; } 
        }

        /// <remarks/>
        public bool Sex_IsDefined
        {
            get { return __Sex != null; } 
        }

        /// <remarks/>
        public bool NHS_IsDefined
        {
            get { return __NHS != null; } 
        }

        /// <remarks/>
        public bool DateOfBirth_IsDefined
        {
            get { return __DateOfBirth != null; } 
        }

        /// <remarks/>
        public bool LastName_IsDefined
        {
            get { return __LastName != null; } 
        }

        /// <remarks/>
        public bool Forename_IsDefined
        {
            get { return __Forename != null; } 
        }

        #endregion
        
        #region CODEGEN
        #endregion
    } 


    /// <remarks/>
    [GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.altatec.com/emisopen/MedicalRecord")]
    public class PathologyReportTypeIdentifiersMatchedDetails : EmfXmlBaseType
    {

        private string __Forename;

        private string __LastName;

        private string __DateOfBirth;

        private string __NHS;

        private string __PatientID;

        private string __Sex;

        /// <remarks/>
        public string Forename
        {
            get
            {
                if (_AltatecOpts.Filters.GetFilter == null)
                    return this.__Forename;
                else
                    return (string)_AltatecOpts.Filters.GetFilter (this, "Forename", this.__Forename);
            }
            set
            {
                object result = SetFilter (value, "Forename");
                if (result != null){ this.__Forename = (string)result; }
            }
        }
    
        /// <remarks/>
        public string LastName
        {
            get
            {
                if (_AltatecOpts.Filters.GetFilter == null)
                    return this.__LastName;
                else
                    return (string)_AltatecOpts.Filters.GetFilter (this, "LastName", this.__LastName);
            }
            set
            {
                object result = SetFilter (value, "LastName");
                if (result != null){ this.__LastName = (string)result; }
            }
        }
    
        /// <remarks/>
        public string DateOfBirth
        {
            get
            {
                if (_AltatecOpts.Filters.GetFilter == null)
                    return this.__DateOfBirth;
                else
                    return (string)_AltatecOpts.Filters.GetFilter (this, "DateOfBirth", this.__DateOfBirth);
            }
            set
            {
                object result = SetFilter (value, "DateOfBirth");
                if (result != null){ this.__DateOfBirth = (string)result; }
            }
        }
    
        /// <remarks/>
        public string NHS
        {
            get
            {
                if (_AltatecOpts.Filters.GetFilter == null)
                    return this.__NHS;
                else
                    return (string)_AltatecOpts.Filters.GetFilter (this, "NHS", this.__NHS);
            }
            set
            {
                object result = SetFilter (value, "NHS");
                if (result != null){ this.__NHS = (string)result; }
            }
        }
    
        /// <remarks/>
        public string PatientID
        {
            get
            {
                if (_AltatecOpts.Filters.GetFilter == null)
                    return this.__PatientID;
                else
                    return (string)_AltatecOpts.Filters.GetFilter (this, "PatientID", this.__PatientID);
            }
            set
            {
                object result = SetFilter (value, "PatientID");
                if (result != null){ this.__PatientID = (string)result; }
            }
        }
    
        /// <remarks/>
        public string Sex
        {
            get
            {
                if (_AltatecOpts.Filters.GetFilter == null)
                    return this.__Sex;
                else
                    return (string)_AltatecOpts.Filters.GetFilter (this, "Sex", this.__Sex);
            }
            set
            {
                object result = SetFilter (value, "Sex");
                if (result != null){ this.__Sex = (string)result; }
            }
        }
    
        /// <remarks/>
        public virtual string Xml
        {
            get
            {
                return EmfXMLSerializer.ToXml (this, this.GetType ());
            }
        }

        #region Serialize/Deserialize
        /// <remarks/>
        public static PathologyReportTypeIdentifiersMatchedDetails FromXml(string Xml)
        {
            PathologyReportTypeIdentifiersMatchedDetails obj = (PathologyReportTypeIdentifiersMatchedDetails) EmfXMLSerializer.FromXml (Xml, typeof(PathologyReportTypeIdentifiersMatchedDetails));
            obj._DeserializeFixParents(null);
            return obj;
        }
        
        //This overload allows you to pass options that can modify how it Serializes/Deserializes
        //Useful when trying to preserve a tree under a node
        /// <remarks/>
        public static PathologyReportTypeIdentifiersMatchedDetails FromXml(string Xml, EmfXmlOptions xmlOptions)
        {
            PathologyReportTypeIdentifiersMatchedDetails obj = (PathologyReportTypeIdentifiersMatchedDetails) EmfXMLSerializer.FromXml (Xml, typeof(PathologyReportTypeIdentifiersMatchedDetails));
            obj._AltatecOpts = xmlOptions;
            obj._DeserializeFixParents(null);
            return obj;
        }
        
        //This overload allows you to pass options that can modify how it Serializes/Deserializes
        //Useful when trying to preserve a tree under a node
        /// <remarks/>
        public static PathologyReportTypeIdentifiersMatchedDetails FromLegacyXml(string Xml, EmfXmlOptions xmlOptions)
        {
            PathologyReportTypeIdentifiersMatchedDetails obj = new PathologyReportTypeIdentifiersMatchedDetails (xmlOptions);
            EmfXMLSerializer.FromLegacyXml(Xml, obj);
            return obj;
        }

        //This overload buildes defaults
        /// <remarks/>
        public static PathologyReportTypeIdentifiersMatchedDetails FromLegacyXml(string Xml)
        {
            PathologyReportTypeIdentifiersMatchedDetails obj = new PathologyReportTypeIdentifiersMatchedDetails (true, false);
            EmfXMLSerializer.FromLegacyXml(Xml, obj);
            return obj;
        }

        #endregion

        #region Constructor
        /// <remarks/>
        public override void InitAttrs ()
        {
            base.InitAttrs();
        }

        /// <remarks/>
        public override void ClearAttributes ()
        {
            base.ClearAttributes();
        }

        /// <remarks/>
        public PathologyReportTypeIdentifiersMatchedDetails (IEmfXML parentObj)
        : base ((object) parentObj)
        {
            ClearAttributes();
            InitAttrs();
        }

        /// <remarks/>
        public PathologyReportTypeIdentifiersMatchedDetails (EmfXmlOptions opts)
        : base ((object) opts)
        {
            ClearAttributes();
            InitAttrs();
        }

        /// <remarks/>
        public PathologyReportTypeIdentifiersMatchedDetails ()
        : base ((object) null)
        {
            ClearAttributes();
            InitAttrs();
        }

        /// <remarks/>
        public PathologyReportTypeIdentifiersMatchedDetails (bool DefaultCreate, bool DefaultAttributes)
        : base ((object) null)
        {
            _AltatecOpts.DefaultCreate = DefaultCreate;
            _AltatecOpts.DefaultAttributes = DefaultAttributes;
            ClearAttributes();
            InitAttrs();
        }

        /// <remarks/>
        public override void _DeserializeFixParents (IEmfXML parentObj)
        {
            base._DeserializeFixParents(parentObj);
            if (_AltatecOpts.Filters.SetFilter != null)
            {
                LastName = __LastName;
                DateOfBirth = __DateOfBirth;
                Sex = __Sex;
                NHS = __NHS;
                Forename = __Forename;
                PatientID = __PatientID;
            }
        }
        #endregion

        #region IEmfXMLHelper methods

        /// <remarks/>
        public bool PatientID_IsDefined
        {
            get { return __PatientID != null; } 
        }

        /// <remarks/>
        public bool Sex_IsDefined
        {
            get { return __Sex != null; } 
        }

        /// <remarks/>
        public bool NHS_IsDefined
        {
            get { return __NHS != null; } 
        }

        /// <remarks/>
        public bool DateOfBirth_IsDefined
        {
            get { return __DateOfBirth != null; } 
        }

        /// <remarks/>
        public bool LastName_IsDefined
        {
            get { return __LastName != null; } 
        }

        /// <remarks/>
        public bool Forename_IsDefined
        {
            get { return __Forename != null; } 
        }

        #endregion
        
        #region CODEGEN
        #endregion
    } 


    /// <remarks/>
    [GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.altatec.com/emisopen/MedicalRecord")]
    public class PathologyReportTypeOriginalRequestor : EmfXmlBaseType, IEmfXMLChoiceCheck
    {

        private StructuredIdentType __Item;

        private ItemChoiceType1 __ItemElementName;

        /// <remarks/>
        public StructuredIdentType Item_Create_Organisation()
        {
            ItemElementName = ItemChoiceType1.Organisation;
            StructuredIdentType newObj = new StructuredIdentType (this);
            this.Item = newObj;
            return newObj;
        }
    
        /// <remarks/>
        public void Item_Set_Organisation(StructuredIdentType value)
        {
            ItemElementName = ItemChoiceType1.Organisation;
            this.Item = value;
            value._DeserializeFixParents (this);
        }

        /// <remarks/>
        [XmlIgnore]
        public StructuredIdentType Item_GetAs_Organisation
        {
            get
            {
                return Item;
            }

        }

        /// <remarks/>
        public StructuredIdentType Item_Create_Person()
        {
            ItemElementName = ItemChoiceType1.Person;
            StructuredIdentType newObj = new StructuredIdentType (this);
            this.Item = newObj;
            return newObj;
        }
    
        /// <remarks/>
        public void Item_Set_Person(StructuredIdentType value)
        {
            ItemElementName = ItemChoiceType1.Person;
            this.Item = value;
            value._DeserializeFixParents (this);
        }

        /// <remarks/>
        [XmlIgnore]
        public StructuredIdentType Item_GetAs_Person
        {
            get
            {
                return Item;
            }

        }

        /// <remarks/>
        [XmlElementAttribute ("Organisation", typeof(StructuredIdentType), Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [XmlElementAttribute ("Person", typeof(StructuredIdentType), Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [XmlChoiceIdentifierAttribute ("ItemElementName")]
        public StructuredIdentType Item
        {
            get
            {
                if (_AltatecOpts.DefaultCreate)
                {
                    if (this.__Item == null)
                    {
                        this.__Item = new StructuredIdentType (this);
                    }
                }
                return this.__Item;
            }
            set
            {
                this.__Item = value;
                if (this.__Item != null)
                {
                    this.__Item._DeserializeFixParents (this);
                }
            }
        }
    
        /// <remarks/>
        [XmlIgnore] 
        public ItemChoiceType1 ItemElementName
        {
            get
            {
                if (_AltatecOpts.Filters.GetFilter == null)
                    return this.__ItemElementName;
                else
                    return (ItemChoiceType1)_AltatecOpts.Filters.GetFilter (this, "ItemElementName", this.__ItemElementName);
            }
            set
            {
                object result = SetFilter (value, "ItemElementName");
                if (result != null){ this.__ItemElementName = (ItemChoiceType1)result; }
            }
        }
    
        /// <remarks/>
        public virtual string Xml
        {
            get
            {
                return EmfXMLSerializer.ToXml (this, this.GetType ());
            }
        }

        #region Serialize/Deserialize
        /// <remarks/>
        public static PathologyReportTypeOriginalRequestor FromXml(string Xml)
        {
            PathologyReportTypeOriginalRequestor obj = (PathologyReportTypeOriginalRequestor) EmfXMLSerializer.FromXml (Xml, typeof(PathologyReportTypeOriginalRequestor));
            obj._DeserializeFixParents(null);
            return obj;
        }
        
        //This overload allows you to pass options that can modify how it Serializes/Deserializes
        //Useful when trying to preserve a tree under a node
        /// <remarks/>
        public static PathologyReportTypeOriginalRequestor FromXml(string Xml, EmfXmlOptions xmlOptions)
        {
            PathologyReportTypeOriginalRequestor obj = (PathologyReportTypeOriginalRequestor) EmfXMLSerializer.FromXml (Xml, typeof(PathologyReportTypeOriginalRequestor));
            obj._AltatecOpts = xmlOptions;
            obj._DeserializeFixParents(null);
            return obj;
        }
        
        //This overload allows you to pass options that can modify how it Serializes/Deserializes
        //Useful when trying to preserve a tree under a node
        /// <remarks/>
        public static PathologyReportTypeOriginalRequestor FromLegacyXml(string Xml, EmfXmlOptions xmlOptions)
        {
            PathologyReportTypeOriginalRequestor obj = new PathologyReportTypeOriginalRequestor (xmlOptions);
            EmfXMLSerializer.FromLegacyXml(Xml, obj);
            return obj;
        }

        //This overload buildes defaults
        /// <remarks/>
        public static PathologyReportTypeOriginalRequestor FromLegacyXml(string Xml)
        {
            PathologyReportTypeOriginalRequestor obj = new PathologyReportTypeOriginalRequestor (true, false);
            EmfXMLSerializer.FromLegacyXml(Xml, obj);
            return obj;
        }

        #endregion

        #region Constructor
        /// <remarks/>
        public override void InitAttrs ()
        {
            base.InitAttrs();
        }

        /// <remarks/>
        public override void ClearAttributes ()
        {
            base.ClearAttributes();
        }

        /// <remarks/>
        public PathologyReportTypeOriginalRequestor (IEmfXML parentObj)
        : base ((object) parentObj)
        {
            ClearAttributes();
            InitAttrs();
        }

        /// <remarks/>
        public PathologyReportTypeOriginalRequestor (EmfXmlOptions opts)
        : base ((object) opts)
        {
            ClearAttributes();
            InitAttrs();
        }

        /// <remarks/>
        public PathologyReportTypeOriginalRequestor ()
        : base ((object) null)
        {
            ClearAttributes();
            InitAttrs();
        }

        /// <remarks/>
        public PathologyReportTypeOriginalRequestor (bool DefaultCreate, bool DefaultAttributes)
        : base ((object) null)
        {
            _AltatecOpts.DefaultCreate = DefaultCreate;
            _AltatecOpts.DefaultAttributes = DefaultAttributes;
            ClearAttributes();
            InitAttrs();
        }

        /// <remarks/>
        public override void _DeserializeFixParents (IEmfXML parentObj)
        {
            base._DeserializeFixParents(parentObj);
            if (__Item != null)
            {
                __Item._DeserializeFixParents (this);
            }
            if (_AltatecOpts.Filters.SetFilter != null)
            {
                ItemElementName = __ItemElementName;
            }
        }
        #endregion

        #region IEmfXMLHelper methods

        /// <remarks/>
        public bool Item_IsDefined
        {
            get { if (__Item == null) return false; if (__Item != null) return ((IEmfXML)__Item)._IsDefined (); return true; } 
        }

        /// <remarks/>
        public bool _ChoiceDoesElementExists (string elementName)
        {
            if (elementName == "Organisation") return true;
            else
            if (elementName == "Person") return true;
            return false;
        }

        /// <remarks/>
        public object _ComplexChild (string elementName)
        {
            if (elementName == "Organisation") return Item_Create_Organisation();
            else
            if (elementName == "Person") return Item_Create_Person();
            return null;
        }

        /// <remarks/>
        public void _SetSimpleChild (string elementName, string elementValue)
        {
        }

        #endregion
        
        #region CODEGEN
        #endregion
    } 


    /// <remarks/>
    [GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.altatec.com/emisopen/MedicalRecord")]
    public class PathologyReportTypeServiceProvider : EmfXmlBaseType
    {

        private StructuredIdentType __Department;

        private StructuredIdentType __Organisation;

        private StructuredIdentType __Person;

        /// <remarks/>
        [XmlElementAttribute ("Department", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public StructuredIdentType Department
        {
            get
            {
                if (_AltatecOpts.DefaultCreate)
                {
                    if (this.__Department == null)
                    {
                        this.__Department = new StructuredIdentType (this);
                    }
                }
                return this.__Department;
            }
            set
            {
                this.__Department = value;
                if (this.__Department != null)
                {
                    this.__Department._DeserializeFixParents (this);
                }
            }
        }
    
        /// <remarks/>
        [XmlElementAttribute ("Organisation", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public StructuredIdentType Organisation
        {
            get
            {
                if (_AltatecOpts.DefaultCreate)
                {
                    if (this.__Organisation == null)
                    {
                        this.__Organisation = new StructuredIdentType (this);
                    }
                }
                return this.__Organisation;
            }
            set
            {
                this.__Organisation = value;
                if (this.__Organisation != null)
                {
                    this.__Organisation._DeserializeFixParents (this);
                }
            }
        }
    
        /// <remarks/>
        [XmlElementAttribute ("Person", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public StructuredIdentType Person
        {
            get
            {
                if (_AltatecOpts.DefaultCreate)
                {
                    if (this.__Person == null)
                    {
                        this.__Person = new StructuredIdentType (this);
                    }
                }
                return this.__Person;
            }
            set
            {
                this.__Person = value;
                if (this.__Person != null)
                {
                    this.__Person._DeserializeFixParents (this);
                }
            }
        }
    
        /// <remarks/>
        public virtual string Xml
        {
            get
            {
                return EmfXMLSerializer.ToXml (this, this.GetType ());
            }
        }

        #region Serialize/Deserialize
        /// <remarks/>
        public static PathologyReportTypeServiceProvider FromXml(string Xml)
        {
            PathologyReportTypeServiceProvider obj = (PathologyReportTypeServiceProvider) EmfXMLSerializer.FromXml (Xml, typeof(PathologyReportTypeServiceProvider));
            obj._DeserializeFixParents(null);
            return obj;
        }
        
        //This overload allows you to pass options that can modify how it Serializes/Deserializes
        //Useful when trying to preserve a tree under a node
        /// <remarks/>
        public static PathologyReportTypeServiceProvider FromXml(string Xml, EmfXmlOptions xmlOptions)
        {
            PathologyReportTypeServiceProvider obj = (PathologyReportTypeServiceProvider) EmfXMLSerializer.FromXml (Xml, typeof(PathologyReportTypeServiceProvider));
            obj._AltatecOpts = xmlOptions;
            obj._DeserializeFixParents(null);
            return obj;
        }
        
        //This overload allows you to pass options that can modify how it Serializes/Deserializes
        //Useful when trying to preserve a tree under a node
        /// <remarks/>
        public static PathologyReportTypeServiceProvider FromLegacyXml(string Xml, EmfXmlOptions xmlOptions)
        {
            PathologyReportTypeServiceProvider obj = new PathologyReportTypeServiceProvider (xmlOptions);
            EmfXMLSerializer.FromLegacyXml(Xml, obj);
            return obj;
        }

        //This overload buildes defaults
        /// <remarks/>
        public static PathologyReportTypeServiceProvider FromLegacyXml(string Xml)
        {
            PathologyReportTypeServiceProvider obj = new PathologyReportTypeServiceProvider (true, false);
            EmfXMLSerializer.FromLegacyXml(Xml, obj);
            return obj;
        }

        #endregion

        #region Constructor
        /// <remarks/>
        public override void InitAttrs ()
        {
            base.InitAttrs();
        }

        /// <remarks/>
        public override void ClearAttributes ()
        {
            base.ClearAttributes();
        }

        /// <remarks/>
        public PathologyReportTypeServiceProvider (IEmfXML parentObj)
        : base ((object) parentObj)
        {
            ClearAttributes();
            InitAttrs();
        }

        /// <remarks/>
        public PathologyReportTypeServiceProvider (EmfXmlOptions opts)
        : base ((object) opts)
        {
            ClearAttributes();
            InitAttrs();
        }

        /// <remarks/>
        public PathologyReportTypeServiceProvider ()
        : base ((object) null)
        {
            ClearAttributes();
            InitAttrs();
        }

        /// <remarks/>
        public PathologyReportTypeServiceProvider (bool DefaultCreate, bool DefaultAttributes)
        : base ((object) null)
        {
            _AltatecOpts.DefaultCreate = DefaultCreate;
            _AltatecOpts.DefaultAttributes = DefaultAttributes;
            ClearAttributes();
            InitAttrs();
        }

        /// <remarks/>
        public override void _DeserializeFixParents (IEmfXML parentObj)
        {
            base._DeserializeFixParents(parentObj);
            if (__Person != null)
            {
                __Person._DeserializeFixParents (this);
            }
            if (__Organisation != null)
            {
                __Organisation._DeserializeFixParents (this);
            }
            if (__Department != null)
            {
                __Department._DeserializeFixParents (this);
            }
        }
        #endregion

        #region IEmfXMLHelper methods

        /// <remarks/>
        public bool Person_IsDefined
        {
            get { if (__Person == null) return false; if (__Person != null) return ((IEmfXML)__Person)._IsDefined (); return true; } 
        }

        /// <remarks/>
        public bool Organisation_IsDefined
        {
            get { if (__Organisation == null) return false; if (__Organisation != null) return ((IEmfXML)__Organisation)._IsDefined (); return true; } 
        }

        /// <remarks/>
        public bool Department_IsDefined
        {
            get { if (__Department == null) return false; if (__Department != null) return ((IEmfXML)__Department)._IsDefined (); return true; } 
        }

        #endregion
        
        #region CODEGEN
        #endregion
    } 
}
