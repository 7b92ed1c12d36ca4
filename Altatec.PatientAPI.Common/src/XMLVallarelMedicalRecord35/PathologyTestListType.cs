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
    public class PathologyTestListType : Altatec.MessageFramework.Xml.EmfXmlBaseType
    {
        #region Initialisation
        
        #region Private declarations
        
        private PathologyTestTypeCollection __PathologyEvent;
        #endregion
        
        #region Serialisation methods
        [System.Xml.Serialization.XmlElementAttribute("PathologyEvent", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public  PathologyTestType[] _PathologyEvent
        {
            get
            {
                return PathologyTestTypeCollection.ToArray(__PathologyEvent);
            }
            set
            {
                __PathologyEvent = PathologyTestTypeCollection.FromArray(value);
                if (__PathologyEvent != null)
                {
                    __PathologyEvent._DeserializeFixParents(this);
                }
            }
        }
        #endregion

        #region Public accessor methods
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public  PathologyTestTypeCollection PathologyEvent
        {
            get
            {
                if (__PathologyEvent == null)
				{
                    __PathologyEvent = new PathologyTestTypeCollection(this);
                }
                return __PathologyEvent;
            }
            set
            {
                __PathologyEvent = value;
                if (__PathologyEvent != null)
                {
                    __PathologyEvent._DeserializeFixParents(this);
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
        public static PathologyTestListType FromXml(string Xml)
        {
            PathologyTestListType retobj  = (PathologyTestListType)Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml,typeof(PathologyTestListType));
            retobj._DeserializeFixParents(null);
            return retobj;
        }

        /// <summary>
        /// Returns the element, elements, or object from its XML representation using the given options.
        /// </summary>
        /// <param name="Xml">The XML representation of the element, elements, or object to create</param>
        /// <param name="xmlOptions">Options used in serialization and deserialization</param>
        public static PathologyTestListType FromXml(string Xml, EmfXmlOptions xmlOptions)
        {
            PathologyTestListType retobj = (PathologyTestListType)Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml,typeof(PathologyTestListType));
            retobj._AltatecOpts = xmlOptions;
            retobj._DeserializeFixParents(null);
            return retobj;
        }

        /// <summary>
        /// Returns the element, elements, or object from its legacy XML representation
        /// </summary>
        /// <param name="Xml">The legacy XML representation of the element, elements, or object to create</param>
        /// <param name="xmlOptions">Options used in serialization and deserialization</param>
        public static PathologyTestListType FromLegacyXml(string Xml, EmfXmlOptions xmlOptions)
        {
            PathologyTestListType retobj = new PathologyTestListType(xmlOptions);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml,retobj);
            return retobj;
        }

        /// <summary>
        /// Returns the element, elements, or object from its legacy XML representation
        /// using default options
        /// </summary>
        /// <param name="Xml">The legacy XML representation of the element, elements, or object to create</param>
        public static PathologyTestListType FromLegacyXml(string Xml)
        {
            PathologyTestListType retobj = new PathologyTestListType(true, false);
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
        public PathologyTestListType(Altatec.MessageFramework.Xml.IEmfXML parentObj) : base(parentObj)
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
        public PathologyTestListType(EmfXmlOptions opts) : base(opts)
        {
            ClearAttributes();
            InitAttrs();
        }

        /// <summary>
        /// Initialises a new default instance with no parent object
        /// </summary>
        public PathologyTestListType() : base(null)
        {
            ClearAttributes();
            InitAttrs();
        }
        /// <summary>
        /// Initialises a new default instance with no parent object
        /// </summary>
        /// <param name="DefaultCreate">Determines if defaults are created for complex types</param>
        /// <param name="DefaultAttributes">Determines if default attributes are created</param>
        public PathologyTestListType(System.Boolean DefaultCreate, System.Boolean DefaultAttributes) : base(null)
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
            if (__PathologyEvent != null)
            {
                __PathologyEvent._DeserializeFixParents(this);
            }
        }
        #endregion

        #region Defined query methods
        /// <summary>
        /// Indicates whether the private value PathologyEvent is defined.
        /// </summary>
        /// <returns>True if PathologyEvent is defined</returns>
        public bool PathologyEvent_IsDefined
        {
            get
            {
                if (__PathologyEvent == null)
                    return false;
                else if (__PathologyEvent != null)
                    return __PathologyEvent._IsDefined();
                return true;
            }
        }
        #endregion
    }
}
