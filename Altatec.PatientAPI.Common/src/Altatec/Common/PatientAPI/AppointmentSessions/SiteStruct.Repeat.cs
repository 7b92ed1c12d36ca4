using System;
using System.Diagnostics;
using System.Xml.Serialization;
using ALTATEC.Entities;
using Altatec.MessageFramework.Xml;
namespace Altatec.Common.PatientAPI.AppointmentSessions
{
    /// <summary>
    /// This class defines struct SiteStruct from the file EomAppointmentSessions.xsd
    /// <remarks>SiteStruct element </remarks>
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Serializable()]
    public class SiteStruct: EmfXmlBaseType 
    {
        
        private int __DBID;
        
        private string __Name;
        
        /// <remarks/>
        public int DBID
        {
            get
            {
                if (this._AltatecOpts.Filters.GetFilter == null)
                {
                    return this.__DBID;
                }
                else
                {
                    return (int)this._AltatecOpts.Filters.GetFilter(this, "DBID", this.__DBID);
                }
            }
            set
            {
                object x = this.SetFilter(value, "DBID");
                if (x != null)
                {
                    this.__DBID = (int)x;
                }
            }
        }
        /// <remarks/>
        public string Name
        {
            get
            {
                if (this._AltatecOpts.Filters.GetFilter == null)
                {
                    return this.__Name;
                }
                else
                {
                    return (string)this._AltatecOpts.Filters.GetFilter(this, "Name", this.__Name);
                }
            }
            set
            {
                object x = this.SetFilter(value, "Name");
                if (x != null)
                {
                    this.__Name = (string)x;
                }
            }
        }
        
        /// <summary>
        /// Returns the complex type as a string of xml.
        /// </summary>
        public virtual string Xml
        {
            get
            {
                return EmfXMLSerializer.ToXml(this,this.GetType());
            }
        }
        
        /// <summary>
        /// Creates a new instance of this class using an xml string
        /// <param name="Xml">The xml to be parsed into the complex type</param>
        /// </summary>
        public static SiteStruct FromXml(string Xml)
        {
            SiteStruct ret = (SiteStruct)EmfXMLSerializer.FromXml(Xml,typeof(SiteStruct));
            ret._DeserializeFixParents(null);
            
            return ret;
        }
        
        public static SiteStruct FromXml(string Xml, EmfXmlOptions xmlOptions)
        {
            SiteStruct ret = (SiteStruct)EmfXMLSerializer.FromXml(Xml,typeof(SiteStruct));
            ret._AltatecOpts = xmlOptions;
            ret._DeserializeFixParents(null);
            return ret;
        }
        
        public static SiteStruct FromLegacyXml(string Xml, EmfXmlOptions xmlOptions)
        {
            SiteStruct ret = new SiteStruct(xmlOptions);
            EmfXMLSerializer.FromLegacyXml(Xml, ret);
            return ret;
        }
        
        public static SiteStruct FromLegacyXml(string Xml)
        {
            SiteStruct ret = new SiteStruct(true, false);
            EmfXMLSerializer.FromLegacyXml(Xml, ret);
            return ret;
        }
        
        /// <summary>
        /// Initializes all of the Repeating and Complex types to new instances
        /// This is called by the constructor to ensure the minimum level of 
        /// structure is present to avoid NullReferenceExceptions for some code
        /// </summary>
        public override void InitAttrs()
        {
            base.InitAttrs();
        }
        
        public override void ClearAttributes()
        {
            base.ClearAttributes();
        }
        
        /// <summary>
        /// Constructs a new instance of this class
        /// should not be called directly
        /// </summary>
        public SiteStruct(IEmfXML parentObj) : 
                base(parentObj)
        {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        /// <summary>
        /// Constructs a new instance of this class
        /// </summary>
        public SiteStruct(EmfXmlOptions opts): base(opts)
        {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        /// <summary>
        /// Constructs a new instance of this class
        /// </summary>
        public SiteStruct() : 
                base(null)
        {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        /// <summary>
        /// Constructs a new instance of this class
        /// </summary>
        public SiteStruct(bool DefaultCreate, bool DefaultAttributes): base(null)
        {
            _AltatecOpts.DefaultCreate = DefaultCreate;
            _AltatecOpts.DefaultAttributes = DefaultAttributes;
            this.ClearAttributes();
            this.InitAttrs();
        }
  
        /// <summary>
        /// This is called when the complex type is being deserialized from xml
        /// it is typically called at the end of the FromXml methods
        /// it is used to go through child objects and set this as the parentObject
        /// so that children can navigate to their parent
        /// </summary>
        /// <param name="parentObj">provides a way for the child to know who its Parent is</param>
        /// <remarks>called when serializing from xml</remarks>
        public override void _DeserializeFixParents(IEmfXML parentObj)
        {
            base._DeserializeFixParents(parentObj);
            if (this._AltatecOpts.Filters.SetFilter != null)
            {
                Name = __Name;
                DBID = __DBID;
             }
        }
        
        public bool Name_IsDefined
        {
            get
            {
                return (this.__Name != null);
            }
        }
    }
}
