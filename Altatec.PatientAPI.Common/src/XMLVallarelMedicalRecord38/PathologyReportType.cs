using System.Xml.Serialization;
using System;
using Altatec.MessageFramework.Xml;

namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38 {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
    public class PathologyReportTypeIdentifiersOriginalDetails : EmfXmlBaseType {
        private string __Forename;
        private string __LastName;
        private string __DateOfBirth;
        private string __NHS;
        private string __Address;
        private string __Sex;
        private string __LabSubjectID;


        
        // property Forename, Array value = False
        public string Forename {
            get {
                if(_AltatecOpts.Filters.GetFilter == null) {
                    return __Forename;
                } else {
                    return (string)_AltatecOpts.Filters.GetFilter(this, "Forename", __Forename);
                }
            }
            set {
                object val = SetFilter(value, "Forename");
                if(val != null) {
                    __Forename = (string)val;
                }
            }
        }
        
        // property LastName, Array value = False
        public string LastName {
            get {
                if(_AltatecOpts.Filters.GetFilter == null) {
                    return __LastName;
                } else {
                    return (string)_AltatecOpts.Filters.GetFilter(this, "LastName", __LastName);
                }
            }
            set {
                object val = SetFilter(value, "LastName");
                if(val != null) {
                    __LastName = (string)val;
                }
            }
        }
        
        // property DateOfBirth, Array value = False
        public string DateOfBirth {
            get {
                if(_AltatecOpts.Filters.GetFilter == null) {
                    return __DateOfBirth;
                } else {
                    return (string)_AltatecOpts.Filters.GetFilter(this, "DateOfBirth", __DateOfBirth);
                }
            }
            set {
                object val = SetFilter(value, "DateOfBirth");
                if(val != null) {
                    __DateOfBirth = (string)val;
                }
            }
        }
        
        // property NHS, Array value = False
        public string NHS {
            get {
                if(_AltatecOpts.Filters.GetFilter == null) {
                    return __NHS;
                } else {
                    return (string)_AltatecOpts.Filters.GetFilter(this, "NHS", __NHS);
                }
            }
            set {
                object val = SetFilter(value, "NHS");
                if(val != null) {
                    __NHS = (string)val;
                }
            }
        }
        
        // property Address, Array value = False
        public string Address {
            get {
                if(_AltatecOpts.Filters.GetFilter == null) {
                    return __Address;
                } else {
                    return (string)_AltatecOpts.Filters.GetFilter(this, "Address", __Address);
                }
            }
            set {
                object val = SetFilter(value, "Address");
                if(val != null) {
                    __Address = (string)val;
                }
            }
        }
        
        // property Sex, Array value = False
        public string Sex {
            get {
                if(_AltatecOpts.Filters.GetFilter == null) {
                    return __Sex;
                } else {
                    return (string)_AltatecOpts.Filters.GetFilter(this, "Sex", __Sex);
                }
            }
            set {
                object val = SetFilter(value, "Sex");
                if(val != null) {
                    __Sex = (string)val;
                }
            }
        }
        
        // property LabSubjectID, Array value = False
        public string LabSubjectID {
            get {
                if(_AltatecOpts.Filters.GetFilter == null) {
                    return __LabSubjectID;
                } else {
                    return (string)_AltatecOpts.Filters.GetFilter(this, "LabSubjectID", __LabSubjectID);
                }
            }
            set {
                object val = SetFilter(value, "LabSubjectID");
                if(val != null) {
                    __LabSubjectID = (string)val;
                }
            }
        }
        /// <remarks>
        /// Xml for the main type. Use this property for serialization.
        /// </remarks>
        public virtual string Xml {
            get {
                return EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }

        /// <remarks>
        /// Deserialize from the xml using the standard ALTATECOpen options.
        /// </remarks>
        public static PathologyReportTypeIdentifiersOriginalDetails FromXml(string Xml) {
            PathologyReportTypeIdentifiersOriginalDetails obj = (PathologyReportTypeIdentifiersOriginalDetails)EmfXMLSerializer.FromXml(Xml, typeof(PathologyReportTypeIdentifiersOriginalDetails));
            obj._DeserializeFixParents(null);//parent
            return obj;
        }
        /// <remarks>
        /// Deserialize from the xml using the given options.
        /// </remarks>
        public static PathologyReportTypeIdentifiersOriginalDetails FromXml(string Xml, EmfXmlOptions xmlOptions) {
            PathologyReportTypeIdentifiersOriginalDetails obj = (PathologyReportTypeIdentifiersOriginalDetails)EmfXMLSerializer.FromXml(Xml, typeof(PathologyReportTypeIdentifiersOriginalDetails));
            obj._AltatecOpts = xmlOptions;
            obj._DeserializeFixParents(null);//parent
            return obj;
        }
        
        /// <remarks>
        /// Deserialize from the xml using the given options.
        /// </remarks>
        public static PathologyReportTypeIdentifiersOriginalDetails FromLegacyXml(string Xml, EmfXmlOptions xmlOptions) {
            PathologyReportTypeIdentifiersOriginalDetails obj = new PathologyReportTypeIdentifiersOriginalDetails(xmlOptions);
            EmfXMLSerializer.FromLegacyXml(Xml, obj);
            return obj;
        }

        public static PathologyReportTypeIdentifiersOriginalDetails FromLegacyXml(string Xml) {
            PathologyReportTypeIdentifiersOriginalDetails obj = new PathologyReportTypeIdentifiersOriginalDetails(true, false);
            EmfXMLSerializer.FromLegacyXml(Xml, obj);
            return obj;
        }
    
        public override void InitAttrs() {
            base.InitAttrs();
        }
        public override void ClearAttributes() {
            base.ClearAttributes();
        }
        
        public PathologyReportTypeIdentifiersOriginalDetails(IEmfXML parentObj) : base(parentObj) {
            ClearAttributes();
            InitAttrs();
        }
        public PathologyReportTypeIdentifiersOriginalDetails(EmfXmlOptions opts) : base(opts) {
            ClearAttributes();
            InitAttrs();
        }
        public PathologyReportTypeIdentifiersOriginalDetails() : base(null) {
            ClearAttributes();
            InitAttrs();
        }
        public PathologyReportTypeIdentifiersOriginalDetails(bool DefaultCreate, bool DefaultAttributes) : base(null) {
            _AltatecOpts.DefaultCreate = DefaultCreate;
            _AltatecOpts.DefaultAttributes = DefaultAttributes;
            ClearAttributes();
            InitAttrs();
        }

        public override void _DeserializeFixParents(IEmfXML parentObj) {
            base._DeserializeFixParents(parentObj);
            
            // FIX VALUES THROUGH IF Setter Filter IS DEFINED
            if(_AltatecOpts.Filters.SetFilter != null) {
                LastName = __LastName;
                DateOfBirth = __DateOfBirth;
                Address = __Address;
                NHS = __NHS;
                Sex = __Sex;
                Forename = __Forename;
                LabSubjectID = __LabSubjectID;
            }
        }
        
        public bool Address_IsDefined {
            get{
                return (__Address != null);
            }
        }
        public bool LabSubjectID_IsDefined {
            get{
                return (__LabSubjectID != null);
            }
        }
        public bool Sex_IsDefined {
            get{
                return (__Sex != null);
            }
        }
        public bool NHS_IsDefined {
            get{
                return (__NHS != null);
            }
        }
        public bool DateOfBirth_IsDefined {
            get{
                return (__DateOfBirth != null);
            }
        }
        public bool LastName_IsDefined {
            get{
                return (__LastName != null);
            }
        }
        public bool Forename_IsDefined {
            get{
                return (__Forename != null);
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
    public class PathologyReportTypeIdentifiersMatchedDetails : EmfXmlBaseType {
        private string __Forename;
        private string __LastName;
        private string __DateOfBirth;
        private string __NHS;
        private string __PatientID;
        private string __Sex;


        
        // property Forename, Array value = False
        public string Forename {
            get {
                if(_AltatecOpts.Filters.GetFilter == null) {
                    return __Forename;
                } else {
                    return (string)_AltatecOpts.Filters.GetFilter(this, "Forename", __Forename);
                }
            }
            set {
                object val = SetFilter(value, "Forename");
                if(val != null) {
                    __Forename = (string)val;
                }
            }
        }
        
        // property LastName, Array value = False
        public string LastName {
            get {
                if(_AltatecOpts.Filters.GetFilter == null) {
                    return __LastName;
                } else {
                    return (string)_AltatecOpts.Filters.GetFilter(this, "LastName", __LastName);
                }
            }
            set {
                object val = SetFilter(value, "LastName");
                if(val != null) {
                    __LastName = (string)val;
                }
            }
        }
        
        // property DateOfBirth, Array value = False
        public string DateOfBirth {
            get {
                if(_AltatecOpts.Filters.GetFilter == null) {
                    return __DateOfBirth;
                } else {
                    return (string)_AltatecOpts.Filters.GetFilter(this, "DateOfBirth", __DateOfBirth);
                }
            }
            set {
                object val = SetFilter(value, "DateOfBirth");
                if(val != null) {
                    __DateOfBirth = (string)val;
                }
            }
        }
        
        // property NHS, Array value = False
        public string NHS {
            get {
                if(_AltatecOpts.Filters.GetFilter == null) {
                    return __NHS;
                } else {
                    return (string)_AltatecOpts.Filters.GetFilter(this, "NHS", __NHS);
                }
            }
            set {
                object val = SetFilter(value, "NHS");
                if(val != null) {
                    __NHS = (string)val;
                }
            }
        }
        
        // property PatientID, Array value = False
        public string PatientID {
            get {
                if(_AltatecOpts.Filters.GetFilter == null) {
                    return __PatientID;
                } else {
                    return (string)_AltatecOpts.Filters.GetFilter(this, "PatientID", __PatientID);
                }
            }
            set {
                object val = SetFilter(value, "PatientID");
                if(val != null) {
                    __PatientID = (string)val;
                }
            }
        }
        
        // property Sex, Array value = False
        public string Sex {
            get {
                if(_AltatecOpts.Filters.GetFilter == null) {
                    return __Sex;
                } else {
                    return (string)_AltatecOpts.Filters.GetFilter(this, "Sex", __Sex);
                }
            }
            set {
                object val = SetFilter(value, "Sex");
                if(val != null) {
                    __Sex = (string)val;
                }
            }
        }
        /// <remarks>
        /// Xml for the main type. Use this property for serialization.
        /// </remarks>
        public virtual string Xml {
            get {
                return EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }

        /// <remarks>
        /// Deserialize from the xml using the standard ALTATECOpen options.
        /// </remarks>
        public static PathologyReportTypeIdentifiersMatchedDetails FromXml(string Xml) {
            PathologyReportTypeIdentifiersMatchedDetails obj = (PathologyReportTypeIdentifiersMatchedDetails)EmfXMLSerializer.FromXml(Xml, typeof(PathologyReportTypeIdentifiersMatchedDetails));
            obj._DeserializeFixParents(null);//parent
            return obj;
        }
        /// <remarks>
        /// Deserialize from the xml using the given options.
        /// </remarks>
        public static PathologyReportTypeIdentifiersMatchedDetails FromXml(string Xml, EmfXmlOptions xmlOptions) {
            PathologyReportTypeIdentifiersMatchedDetails obj = (PathologyReportTypeIdentifiersMatchedDetails)EmfXMLSerializer.FromXml(Xml, typeof(PathologyReportTypeIdentifiersMatchedDetails));
            obj._AltatecOpts = xmlOptions;
            obj._DeserializeFixParents(null);//parent
            return obj;
        }
        
        /// <remarks>
        /// Deserialize from the xml using the given options.
        /// </remarks>
        public static PathologyReportTypeIdentifiersMatchedDetails FromLegacyXml(string Xml, EmfXmlOptions xmlOptions) {
            PathologyReportTypeIdentifiersMatchedDetails obj = new PathologyReportTypeIdentifiersMatchedDetails(xmlOptions);
            EmfXMLSerializer.FromLegacyXml(Xml, obj);
            return obj;
        }

        public static PathologyReportTypeIdentifiersMatchedDetails FromLegacyXml(string Xml) {
            PathologyReportTypeIdentifiersMatchedDetails obj = new PathologyReportTypeIdentifiersMatchedDetails(true, false);
            EmfXMLSerializer.FromLegacyXml(Xml, obj);
            return obj;
        }
    
        public override void InitAttrs() {
            base.InitAttrs();
        }
        public override void ClearAttributes() {
            base.ClearAttributes();
        }
        
        public PathologyReportTypeIdentifiersMatchedDetails(IEmfXML parentObj) : base(parentObj) {
            ClearAttributes();
            InitAttrs();
        }
        public PathologyReportTypeIdentifiersMatchedDetails(EmfXmlOptions opts) : base(opts) {
            ClearAttributes();
            InitAttrs();
        }
        public PathologyReportTypeIdentifiersMatchedDetails() : base(null) {
            ClearAttributes();
            InitAttrs();
        }
        public PathologyReportTypeIdentifiersMatchedDetails(bool DefaultCreate, bool DefaultAttributes) : base(null) {
            _AltatecOpts.DefaultCreate = DefaultCreate;
            _AltatecOpts.DefaultAttributes = DefaultAttributes;
            ClearAttributes();
            InitAttrs();
        }

        public override void _DeserializeFixParents(IEmfXML parentObj) {
            base._DeserializeFixParents(parentObj);
            
            // FIX VALUES THROUGH IF Setter Filter IS DEFINED
            if(_AltatecOpts.Filters.SetFilter != null) {
                LastName = __LastName;
                DateOfBirth = __DateOfBirth;
                Sex = __Sex;
                NHS = __NHS;
                Forename = __Forename;
                PatientID = __PatientID;
            }
        }
        
        public bool Sex_IsDefined {
            get{
                return (__Sex != null);
            }
        }
        public bool NHS_IsDefined {
            get{
                return (__NHS != null);
            }
        }
        public bool DateOfBirth_IsDefined {
            get{
                return (__DateOfBirth != null);
            }
        }
        public bool LastName_IsDefined {
            get{
                return (__LastName != null);
            }
        }
        public bool Forename_IsDefined {
            get{
                return (__Forename != null);
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
    public class PathologyReportTypeOriginalRequestor : EmfXmlBaseType, IEmfXMLChoiceCheck {
        private StructuredIdentType __Item;
        private ItemChoiceType1 __ItemElementName;


        
        public StructuredIdentType Item_Create_Organisation() {
            ItemElementName = ItemChoiceType1.Organisation;
            StructuredIdentType obj = new StructuredIdentType(this);
            Item = obj;
            return obj;
        }
        public void Item_Set_Organisation(StructuredIdentType value) {
            ItemElementName = ItemChoiceType1.Organisation;
            Item = value;
            value._DeserializeFixParents(this);
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public StructuredIdentType Item_GetAs_Organisation {
            get {
                return Item;
            }
        }
        public StructuredIdentType Item_Create_Person() {
            ItemElementName = ItemChoiceType1.Person;
            StructuredIdentType obj = new StructuredIdentType(this);
            Item = obj;
            return obj;
        }
        public void Item_Set_Person(StructuredIdentType value) {
            ItemElementName = ItemChoiceType1.Person;
            Item = value;
            value._DeserializeFixParents(this);
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public StructuredIdentType Item_GetAs_Person {
            get {
                return Item;
            }
        }
        
        // property Item, Array value = False
        [System.Xml.Serialization.XmlElementAttribute("Person", typeof(StructuredIdentType), Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.Xml.Serialization.XmlElementAttribute("Organisation", typeof(StructuredIdentType), Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemElementName")]
        public StructuredIdentType Item {
            get {
                if(_AltatecOpts.DefaultCreate) {
                    if(__Item == null) {
                        __Item = new StructuredIdentType(this);
                    }
                }
                return __Item;
            }
            set {
                __Item = value;
                if(__Item != null) {
                    __Item._DeserializeFixParents(this);
                }
            }
        }
        
        // property ItemElementName, Array value = False
        [System.Xml.Serialization.XmlIgnore()]
        public ItemChoiceType1 ItemElementName {
            get {
                if(_AltatecOpts.Filters.GetFilter == null) {
                    return __ItemElementName;
                } else {
                    return (ItemChoiceType1)_AltatecOpts.Filters.GetFilter(this, "ItemElementName", __ItemElementName);
                }
            }
            set {
                object val = SetFilter(value, "ItemElementName");
                if(val != null) {
                    __ItemElementName = (ItemChoiceType1)val;
                }
            }
        }
        /// <remarks>
        /// Xml for the main type. Use this property for serialization.
        /// </remarks>
        public virtual string Xml {
            get {
                return EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }

        /// <remarks>
        /// Deserialize from the xml using the standard ALTATECOpen options.
        /// </remarks>
        public static PathologyReportTypeOriginalRequestor FromXml(string Xml) {
            PathologyReportTypeOriginalRequestor obj = (PathologyReportTypeOriginalRequestor)EmfXMLSerializer.FromXml(Xml, typeof(PathologyReportTypeOriginalRequestor));
            obj._DeserializeFixParents(null);//parent
            return obj;
        }
        /// <remarks>
        /// Deserialize from the xml using the given options.
        /// </remarks>
        public static PathologyReportTypeOriginalRequestor FromXml(string Xml, EmfXmlOptions xmlOptions) {
            PathologyReportTypeOriginalRequestor obj = (PathologyReportTypeOriginalRequestor)EmfXMLSerializer.FromXml(Xml, typeof(PathologyReportTypeOriginalRequestor));
            obj._AltatecOpts = xmlOptions;
            obj._DeserializeFixParents(null);//parent
            return obj;
        }
        
        /// <remarks>
        /// Deserialize from the xml using the given options.
        /// </remarks>
        public static PathologyReportTypeOriginalRequestor FromLegacyXml(string Xml, EmfXmlOptions xmlOptions) {
            PathologyReportTypeOriginalRequestor obj = new PathologyReportTypeOriginalRequestor(xmlOptions);
            EmfXMLSerializer.FromLegacyXml(Xml, obj);
            return obj;
        }

        public static PathologyReportTypeOriginalRequestor FromLegacyXml(string Xml) {
            PathologyReportTypeOriginalRequestor obj = new PathologyReportTypeOriginalRequestor(true, false);
            EmfXMLSerializer.FromLegacyXml(Xml, obj);
            return obj;
        }
    
        public override void InitAttrs() {
            base.InitAttrs();
        }
        public override void ClearAttributes() {
            base.ClearAttributes();
        }
        
        public PathologyReportTypeOriginalRequestor(IEmfXML parentObj) : base(parentObj) {
            ClearAttributes();
            InitAttrs();
        }
        public PathologyReportTypeOriginalRequestor(EmfXmlOptions opts) : base(opts) {
            ClearAttributes();
            InitAttrs();
        }
        public PathologyReportTypeOriginalRequestor() : base(null) {
            ClearAttributes();
            InitAttrs();
        }
        public PathologyReportTypeOriginalRequestor(bool DefaultCreate, bool DefaultAttributes) : base(null) {
            _AltatecOpts.DefaultCreate = DefaultCreate;
            _AltatecOpts.DefaultAttributes = DefaultAttributes;
            ClearAttributes();
            InitAttrs();
        }

        public override void _DeserializeFixParents(IEmfXML parentObj) {
            base._DeserializeFixParents(parentObj);
            // FIX VALUES THROUGH IF Child Complex Type IS DEFINED
            if(__Item != null) {
               __Item._DeserializeFixParents(this);
            }
            if(_AltatecOpts.Filters.SetFilter != null) {
                ItemElementName = __ItemElementName;
            }
        }

        public bool Item_IsDefined {
            get{
                if(__Item == null) return false;
                if(__Item != null) return __Item._IsDefined();
                return true;
            }
        }

        public bool _ChoiceDoesElementExists(string elementName) {
            if(elementName == "Organisation") {
                return true;
            } else if(elementName == "Person") {
                return true;
            }
            return false;
        }
        public object _ComplexChild(string elementName) {
            if(elementName == "Organisation") {
                return Item_Create_Organisation();
            } else if(elementName == "Person") {
                return Item_Create_Person();
            }
            return null;
        }
        public void _SetSimpleChild(string elementName, string elementValue) {
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
    public class PathologyReportTypeServiceProvider : EmfXmlBaseType {
        private StructuredIdentType __Department;
        private StructuredIdentType __Organisation;
        private StructuredIdentType __Person;


        
        // property Department, Array value = False
        [System.Xml.Serialization.XmlElementAttribute("Department", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public StructuredIdentType Department {
            get {
                if(_AltatecOpts.DefaultCreate) {
                    if(__Department == null) {
                        __Department = new StructuredIdentType(this);
                    }
                }
                return __Department;
            }
            set {
                __Department = value;
                if(__Department != null) {
                    __Department._DeserializeFixParents(this);
                }
            }
        }
        
        // property Organisation, Array value = False
        [System.Xml.Serialization.XmlElementAttribute("Organisation", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public StructuredIdentType Organisation {
            get {
                if(_AltatecOpts.DefaultCreate) {
                    if(__Organisation == null) {
                        __Organisation = new StructuredIdentType(this);
                    }
                }
                return __Organisation;
            }
            set {
                __Organisation = value;
                if(__Organisation != null) {
                    __Organisation._DeserializeFixParents(this);
                }
            }
        }
        
        // property Person, Array value = False
        [System.Xml.Serialization.XmlElementAttribute("Person", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public StructuredIdentType Person {
            get {
                if(_AltatecOpts.DefaultCreate) {
                    if(__Person == null) {
                        __Person = new StructuredIdentType(this);
                    }
                }
                return __Person;
            }
            set {
                __Person = value;
                if(__Person != null) {
                    __Person._DeserializeFixParents(this);
                }
            }
        }
        /// <remarks>
        /// Xml for the main type. Use this property for serialization.
        /// </remarks>
        public virtual string Xml {
            get {
                return EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }

        /// <remarks>
        /// Deserialize from the xml using the standard ALTATECOpen options.
        /// </remarks>
        public static PathologyReportTypeServiceProvider FromXml(string Xml) {
            PathologyReportTypeServiceProvider obj = (PathologyReportTypeServiceProvider)EmfXMLSerializer.FromXml(Xml, typeof(PathologyReportTypeServiceProvider));
            obj._DeserializeFixParents(null);//parent
            return obj;
        }
        /// <remarks>
        /// Deserialize from the xml using the given options.
        /// </remarks>
        public static PathologyReportTypeServiceProvider FromXml(string Xml, EmfXmlOptions xmlOptions) {
            PathologyReportTypeServiceProvider obj = (PathologyReportTypeServiceProvider)EmfXMLSerializer.FromXml(Xml, typeof(PathologyReportTypeServiceProvider));
            obj._AltatecOpts = xmlOptions;
            obj._DeserializeFixParents(null);//parent
            return obj;
        }
        
        /// <remarks>
        /// Deserialize from the xml using the given options.
        /// </remarks>
        public static PathologyReportTypeServiceProvider FromLegacyXml(string Xml, EmfXmlOptions xmlOptions) {
            PathologyReportTypeServiceProvider obj = new PathologyReportTypeServiceProvider(xmlOptions);
            EmfXMLSerializer.FromLegacyXml(Xml, obj);
            return obj;
        }

        public static PathologyReportTypeServiceProvider FromLegacyXml(string Xml) {
            PathologyReportTypeServiceProvider obj = new PathologyReportTypeServiceProvider(true, false);
            EmfXMLSerializer.FromLegacyXml(Xml, obj);
            return obj;
        }
    
        public override void InitAttrs() {
            base.InitAttrs();
        }
        public override void ClearAttributes() {
            base.ClearAttributes();
        }
        
        public PathologyReportTypeServiceProvider(IEmfXML parentObj) : base(parentObj) {
            ClearAttributes();
            InitAttrs();
        }
        public PathologyReportTypeServiceProvider(EmfXmlOptions opts) : base(opts) {
            ClearAttributes();
            InitAttrs();
        }
        public PathologyReportTypeServiceProvider() : base(null) {
            ClearAttributes();
            InitAttrs();
        }
        public PathologyReportTypeServiceProvider(bool DefaultCreate, bool DefaultAttributes) : base(null) {
            _AltatecOpts.DefaultCreate = DefaultCreate;
            _AltatecOpts.DefaultAttributes = DefaultAttributes;
            ClearAttributes();
            InitAttrs();
        }

        public override void _DeserializeFixParents(IEmfXML parentObj) {
            base._DeserializeFixParents(parentObj);
            // FIX VALUES THROUGH IF Child Complex Type IS DEFINED
            if(__Person != null) {
               __Person._DeserializeFixParents(this);
            }
            if(__Organisation != null) {
               __Organisation._DeserializeFixParents(this);
            }
            if(__Department != null) {
               __Department._DeserializeFixParents(this);
            }
        }

        public bool Person_IsDefined {
            get{
                if(__Person == null) return false;
                if(__Person != null) return __Person._IsDefined();
                return true;
            }
        }
        public bool Organisation_IsDefined {
            get{
                if(__Organisation == null) return false;
                if(__Organisation != null) return __Organisation._IsDefined();
                return true;
            }
        }
        public bool Department_IsDefined {
            get{
                if(__Department == null) return false;
                if(__Department != null) return __Department._IsDefined();
                return true;
            }
        }
    }
}
