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
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord", IsNullable=true)]
    public class PathologyInvestigationListType : Altatec.MessageFramework.Xml.EmfXmlBaseType
    {
        #region Initialisation
        
        #region Private declarations
        
        private PathologyInvestigationTypeCollection __EDIInvestigation;
        #endregion
        
        #region Serialisation methods
        [System.Xml.Serialization.XmlElementAttribute("EDIInvestigation", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public  PathologyInvestigationType[] _EDIInvestigation
        {
            get
            {
                return PathologyInvestigationTypeCollection.ToArray(__EDIInvestigation);
            }
            set
            {
                __EDIInvestigation = PathologyInvestigationTypeCollection.FromArray(value);
                if (__EDIInvestigation != null)
                {
                    __EDIInvestigation._DeserializeFixParents(this);
                }
            }
        }
        #endregion

        #region Public accessor methods
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public  PathologyInvestigationTypeCollection EDIInvestigation
        {
            get
            {
                if (__EDIInvestigation == null)
				{
                    __EDIInvestigation = new PathologyInvestigationTypeCollection(this);
                }
                return __EDIInvestigation;
            }
            set
            {
                __EDIInvestigation = value;
                if (__EDIInvestigation != null)
                {
                    __EDIInvestigation._DeserializeFixParents(this);
                }
            }
        }
        #endregion
        #endregion

        #region Serialisation
        /// <summary>
        /// Returns an XML representation of the element, elements, or object
        /// </summary>
        public virtual string Xml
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
        public static PathologyInvestigationListType FromXml(string Xml)
        {
            PathologyInvestigationListType retobj  = (PathologyInvestigationListType)Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml,typeof(PathologyInvestigationListType));
            retobj._DeserializeFixParents(null);
            return retobj;
        }

        /// <summary>
        /// Returns the element, elements, or object from its XML representation using the given options.
        /// </summary>
        /// <param name="Xml">The XML representation of the element, elements, or object to create</param>
        /// <param name="xmlOptions">Options used in serialization and deserialization</param>
        public static PathologyInvestigationListType FromXml(string Xml, EmfXmlOptions xmlOptions)
        {
            PathologyInvestigationListType retobj = (PathologyInvestigationListType)Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml,typeof(PathologyInvestigationListType));
            retobj._AltatecOpts = xmlOptions;
            retobj._DeserializeFixParents(null);
            return retobj;
        }

        /// <summary>
        /// Returns the element, elements, or object from its legacy XML representation
        /// </summary>
        /// <param name="Xml">The legacy XML representation of the element, elements, or object to create</param>
        /// <param name="xmlOptions">Options used in serialization and deserialization</param>
        public static PathologyInvestigationListType FromLegacyXml(string Xml, EmfXmlOptions xmlOptions)
        {
            PathologyInvestigationListType retobj = new PathologyInvestigationListType(xmlOptions);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml,retobj);
            return retobj;
        }

        /// <summary>
        /// Returns the element, elements, or object from its legacy XML representation
        /// using default options
        /// </summary>
        /// <param name="Xml">The legacy XML representation of the element, elements, or object to create</param>
        public static PathologyInvestigationListType FromLegacyXml(string Xml)
        {
            PathologyInvestigationListType retobj = new PathologyInvestigationListType(true, false);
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
        public PathologyInvestigationListType(Altatec.MessageFramework.Xml.IEmfXML parentObj) : base(parentObj)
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
        public PathologyInvestigationListType(EmfXmlOptions opts) : base(opts)
        {
            ClearAttributes();
            InitAttrs();
        }

        /// <summary>
        /// Initialises a new default instance with no parent object
        /// </summary>
        public PathologyInvestigationListType() : base(null)
        {
            ClearAttributes();
            InitAttrs();
        }
        /// <summary>
        /// Initialises a new default instance with no parent object
        /// </summary>
        /// <param name="DefaultCreate">Determines if defaults are created for complex types</param>
        /// <param name="DefaultAttributes">Determines if default attributes are created</param>
        public PathologyInvestigationListType(System.Boolean DefaultCreate, System.Boolean DefaultAttributes) : base(null)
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
            if (__EDIInvestigation != null)
            {
                __EDIInvestigation._DeserializeFixParents(this);
            }
        }
        #endregion

        #region Defined query methods
        /// <summary>
        /// Indicates whether the private value EDIInvestigation is defined.
        /// </summary>
        /// <returns>True if EDIInvestigation is defined</returns>
        public bool EDIInvestigation_IsDefined
        {
            get
            {
                if (__EDIInvestigation == null)
                    return false;
                else if (__EDIInvestigation != null)
                    return __EDIInvestigation._IsDefined();
                return true;
            }
        }
        #endregion
    }
}
