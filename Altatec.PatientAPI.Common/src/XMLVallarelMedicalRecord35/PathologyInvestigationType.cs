namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35
{
    using System;
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.Xml.Schema;
    using System.ComponentModel;
    using Altatec.MessageFramework.Xml;

    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
    public class PathologyInvestigationType : InvestigationTypeBase
    {
        #region Initialisation
        
        #region Private declarations
        
        private string __UserCommentAppliedBy;

        private EDICommentCollection __LabSpecifiedCommentList;

        private string __EDIResultStatus;

        private string __InvestigationPerformedDateTime;

        private StringCodeType __FiledCode;

        private string __InvContainsStandAloneTest;

        private PathologyTestTypeCollection __PathologyEventList;
        #endregion
        
        #region Serialisation methods

        public string UserCommentAppliedBy
        {
            get
            {
                if (_AltatecOpts.Filters.GetFilter == null)
                {
                    return this.__UserCommentAppliedBy;
                }
                else
                {
                    return (string)_AltatecOpts.Filters.GetFilter(this,"UserCommentAppliedBy", this.__UserCommentAppliedBy);
                }
            }
            set
            {
                object retval = SetFilter(value,"UserCommentAppliedBy");
                if (retval != null)
                {
                    this.__UserCommentAppliedBy = (string)retval;
                }           
            }
        }

        [System.Xml.Serialization.XmlArrayAttribute("LabSpecifiedCommentList")]
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public  EDIComment[] _LabSpecifiedCommentList
        {
            get
            {
                return EDICommentCollection.ToArray(__LabSpecifiedCommentList);
            }
            set
            {
                __LabSpecifiedCommentList = EDICommentCollection.FromArray(value);
                if (__LabSpecifiedCommentList != null)
                {
                    __LabSpecifiedCommentList._DeserializeFixParents(this);
                }
            }
        }

        public string EDIResultStatus
        {
            get
            {
                if (_AltatecOpts.Filters.GetFilter == null)
                {
                    return this.__EDIResultStatus;
                }
                else
                {
                    return (string)_AltatecOpts.Filters.GetFilter(this,"EDIResultStatus", this.__EDIResultStatus);
                }
            }
            set
            {
                object retval = SetFilter(value,"EDIResultStatus");
                if (retval != null)
                {
                    this.__EDIResultStatus = (string)retval;
                }           
            }
        }

        public string InvestigationPerformedDateTime
        {
            get
            {
                if (_AltatecOpts.Filters.GetFilter == null)
                {
                    return this.__InvestigationPerformedDateTime;
                }
                else
                {
                    return (string)_AltatecOpts.Filters.GetFilter(this,"InvestigationPerformedDateTime", this.__InvestigationPerformedDateTime);
                }
            }
            set
            {
                object retval = SetFilter(value,"InvestigationPerformedDateTime");
                if (retval != null)
                {
                    this.__InvestigationPerformedDateTime = (string)retval;
                }           
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("FiledCode", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public  StringCodeType FiledCode
        {
            get
            {
                if (_AltatecOpts.DefaultCreate)
                {
                    if (__FiledCode == null)
					{
                        __FiledCode = new StringCodeType(this);
                    }
                }
                return __FiledCode;
            }
            set
            {
                __FiledCode = value;
                if (__FiledCode != null)
                {
                    __FiledCode._DeserializeFixParents(this);
                }
            }
        }

        public string InvContainsStandAloneTest
        {
            get
            {
                if (_AltatecOpts.Filters.GetFilter == null)
                {
                    return this.__InvContainsStandAloneTest;
                }
                else
                {
                    return (string)_AltatecOpts.Filters.GetFilter(this,"InvContainsStandAloneTest", this.__InvContainsStandAloneTest);
                }
            }
            set
            {
                object retval = SetFilter(value,"InvContainsStandAloneTest");
                if (retval != null)
                {
                    this.__InvContainsStandAloneTest = (string)retval;
                }           
            }
        }

        [System.Xml.Serialization.XmlArrayAttribute("PathologyEventList")]
        [System.Xml.Serialization.XmlArrayItemAttribute("PathologyEvent", IsNullable=false)]
        public  PathologyTestType[] _PathologyEventList
        {
            get
            {
                return PathologyTestTypeCollection.ToArray(__PathologyEventList);
            }
            set
            {
                __PathologyEventList = PathologyTestTypeCollection.FromArray(value);
                if (__PathologyEventList != null)
                {
                    __PathologyEventList._DeserializeFixParents(this);
                }
            }
        }
        #endregion

        #region Public accessor methods

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public  EDICommentCollection LabSpecifiedCommentList
        {
            get
            {
                if (__LabSpecifiedCommentList == null)
				{
                    __LabSpecifiedCommentList = new EDICommentCollection(this);
                }
                return __LabSpecifiedCommentList;
            }
            set
            {
                __LabSpecifiedCommentList = value;
                if (__LabSpecifiedCommentList != null)
                {
                    __LabSpecifiedCommentList._DeserializeFixParents(this);
                }
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public  PathologyTestTypeCollection PathologyEventList
        {
            get
            {
                if (__PathologyEventList == null)
				{
                    __PathologyEventList = new PathologyTestTypeCollection(this);
                }
                return __PathologyEventList;
            }
            set
            {
                __PathologyEventList = value;
                if (__PathologyEventList != null)
                {
                    __PathologyEventList._DeserializeFixParents(this);
                }
            }
        }
        #endregion
        #endregion

        #region Serialisation
        /// <summary>
        /// Returns an XML representation of the element, elements, or object
        /// </summary>
        public override string Xml
        {
            get
            {
                return Altatec.MessageFramework.Xml.EmfXMLSerializer.ToXml(this,this.GetType());
            }
        }

        /// <summary>
        /// Returns the element, elements, or object from its XML representation
        /// </summary>
        /// <param name="Xml">The XML representation of the element, elements, or object to create</param>
        public static PathologyInvestigationType FromXml(string Xml)
        {
            PathologyInvestigationType retobj  = (PathologyInvestigationType)Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml,typeof(PathologyInvestigationType));
            retobj._DeserializeFixParents(null);
            return retobj;
        }

        /// <summary>
        /// Returns the element, elements, or object from its XML representation using the given options.
        /// </summary>
        /// <param name="Xml">The XML representation of the element, elements, or object to create</param>
        /// <param name="xmlOptions">Options used in serialization and deserialization</param>
        public static PathologyInvestigationType FromXml(string Xml, EmfXmlOptions xmlOptions)
        {
            PathologyInvestigationType retobj = (PathologyInvestigationType)Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml,typeof(PathologyInvestigationType));
            retobj._AltatecOpts = xmlOptions;
            retobj._DeserializeFixParents(null);
            return retobj;
        }

        /// <summary>
        /// Returns the element, elements, or object from its legacy XML representation
        /// </summary>
        /// <param name="Xml">The legacy XML representation of the element, elements, or object to create</param>
        /// <param name="xmlOptions">Options used in serialization and deserialization</param>
        public static PathologyInvestigationType FromLegacyXml(string Xml, EmfXmlOptions xmlOptions)
        {
            PathologyInvestigationType retobj = new PathologyInvestigationType(xmlOptions);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml,retobj);
            return retobj;
        }

        /// <summary>
        /// Returns the element, elements, or object from its legacy XML representation
        /// using default options
        /// </summary>
        /// <param name="Xml">The legacy XML representation of the element, elements, or object to create</param>
        public static PathologyInvestigationType FromLegacyXml(string Xml)
        {
            PathologyInvestigationType retobj = new PathologyInvestigationType(true, false);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml,retobj);
            return retobj;
        }

        #endregion
        
        #region Constructors

        /// <summary>
        /// Initialises optional attributes that have defaults
        /// Not normally called explicitly
        /// </summary>
        public override void InitAttrs()
        {
            base.InitAttrs();
        }

        /// <summary>
        /// Clears attributes. Not normally called explicitly.
        /// </summary>
        public override void ClearAttributes()
        {
            base.ClearAttributes();
        }

        /// <summary>
        /// Initialises a new default instance with the given parent object
        /// </summary>
        /// <param name="parentObj">
        /// The object that is the immediate parent object.
        /// </param>
        public PathologyInvestigationType(Altatec.MessageFramework.Xml.IEmfXML parentObj) : base(parentObj)
        {
            ClearAttributes();
            InitAttrs();
        }

        /// <summary>
        /// Initialises a new default instance with no parent object
        /// </summary>
        /// <param name="opts">
        /// Options on how this item is handled.
        /// </param>
        public PathologyInvestigationType(EmfXmlOptions opts) : base(opts)
        {
            ClearAttributes();
            InitAttrs();
        }

        /// <summary>
        /// Initialises a new default instance with no parent object
        /// </summary>
        public PathologyInvestigationType() : base((Altatec.MessageFramework.Xml.IEmfXML)null)
        {
            ClearAttributes();
            InitAttrs();
        }
        /// <summary>
        /// Initialises a new default instance with no parent object
        /// </summary>
        /// <param name="DefaultCreate">Determines if defaults are created for complex types</param>
        /// <param name="DefaultAttributes">Determines if default attributes are created</param>
        public PathologyInvestigationType(System.Boolean DefaultCreate, System.Boolean DefaultAttributes) : base((Altatec.MessageFramework.Xml.IEmfXML)null)
        {
            _AltatecOpts.DefaultCreate = DefaultCreate;
            _AltatecOpts.DefaultAttributes = DefaultAttributes;
            ClearAttributes();
            InitAttrs();
        }
        #endregion
        
        #region Deserialisation fix methods
        /// <summary>
        /// Fix method to ensure that parent attributes are correctly set.
        /// Not normally called explicitly.
        /// </summary>
        public override void _DeserializeFixParents(Altatec.MessageFramework.Xml.IEmfXML parentObj)
        {
            base._DeserializeFixParents(parentObj);
            if (__LabSpecifiedCommentList != null)
            {
                __LabSpecifiedCommentList._DeserializeFixParents(this);
            }
            if (__FiledCode != null)
            {
                __FiledCode._DeserializeFixParents(this);
            }
            if (__PathologyEventList != null)
            {
                __PathologyEventList._DeserializeFixParents(this);
            }
            if (_AltatecOpts.Filters.SetFilter != null)
            {
                UserCommentAppliedBy = __UserCommentAppliedBy;
                InvContainsStandAloneTest = __InvContainsStandAloneTest;
                InvestigationPerformedDateTime = __InvestigationPerformedDateTime;
                EDIResultStatus = __EDIResultStatus;
            }
        }
        #endregion

        #region Defined query methods
        /// <summary>
        /// Indicates whether the private value EDIResultStatus is defined.
        /// </summary>
        /// <returns>True if EDIResultStatus is defined</returns>
        public bool EDIResultStatus_IsDefined
        {
            get
            {
                return this.__EDIResultStatus != null;
            }
        }
        /// <summary>
        /// Indicates whether the private value InvestigationPerformedDateTime is defined.
        /// </summary>
        /// <returns>True if InvestigationPerformedDateTime is defined</returns>
        public bool InvestigationPerformedDateTime_IsDefined
        {
            get
            {
                return this.__InvestigationPerformedDateTime != null;
            }
        }
        /// <summary>
        /// Indicates whether the private value UserCommentAppliedBy is defined.
        /// </summary>
        /// <returns>True if UserCommentAppliedBy is defined</returns>
        public bool UserCommentAppliedBy_IsDefined
        {
            get
            {
                return this.__UserCommentAppliedBy != null;
            }
        }
        /// <summary>
        /// Indicates whether the private value LabSpecifiedCommentList is defined.
        /// </summary>
        /// <returns>True if LabSpecifiedCommentList is defined</returns>
        public bool LabSpecifiedCommentList_IsDefined
        {
            get
            {
                if (__LabSpecifiedCommentList == null)
                    return false;
                else if (__LabSpecifiedCommentList != null)
                    return __LabSpecifiedCommentList._IsDefined();
                return true;
            }
        }
        /// <summary>
        /// Indicates whether the private value PathologyEventList is defined.
        /// </summary>
        /// <returns>True if PathologyEventList is defined</returns>
        public bool PathologyEventList_IsDefined
        {
            get
            {
                if (__PathologyEventList == null)
                    return false;
                else if (__PathologyEventList != null)
                    return __PathologyEventList._IsDefined();
                return true;
            }
        }
        /// <summary>
        /// Indicates whether the private value InvContainsStandAloneTest is defined.
        /// </summary>
        /// <returns>True if InvContainsStandAloneTest is defined</returns>
        public bool InvContainsStandAloneTest_IsDefined
        {
            get
            {
                return this.__InvContainsStandAloneTest != null;
            }
        }
        /// <summary>
        /// Indicates whether the private value FiledCode is defined.
        /// </summary>
        /// <returns>True if FiledCode is defined</returns>
        public bool FiledCode_IsDefined
        {
            get
            {
                if (__FiledCode == null)
                    return false;
                else if (__FiledCode != null)
                    return __FiledCode._IsDefined();
                return true;
            }
        }
        #endregion
    }
}
