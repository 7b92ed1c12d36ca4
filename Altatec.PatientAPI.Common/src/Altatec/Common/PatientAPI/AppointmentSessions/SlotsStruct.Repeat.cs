using System;
using System.Diagnostics;
using System.Xml.Serialization;
using ALTATEC.Entities;
using Altatec.MessageFramework.Xml;
namespace Altatec.Common.PatientAPI.AppointmentSessions
{
    /// <summary>
    /// This class defines struct SlotsStruct from the file EomAppointmentSessions.xsd
    /// <remarks>SlotsStruct element </remarks>
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Serializable()]
    public class SlotsStruct : EmfXmlBaseType 
    {
        
        private string __TypeID;
        
        private string __Description;
        
        private int __Total;
        
        private int __Booked;
        
        private int __Blocked;
        
        private int __Embargoed;
        
        private int __Available;
        
        /// <remarks/>
        public string TypeID {
            get
            {
                if (this._AltatecOpts.Filters.GetFilter == null)
                {
                    return this.__TypeID;
                }
                else
                {
                    return (string)this._AltatecOpts.Filters.GetFilter(this, "TypeID", this.__TypeID);
                }
            }
            set
            {
                object x = this.SetFilter(value, "TypeID");
                if (x != null)
                {
                    this.__TypeID = (string)x;
                }
            }
        }
        
        /// <remarks/>
        public string Description {
            get
            {
                if (this._AltatecOpts.Filters.GetFilter == null)
                {
                    return this.__Description;
                }
                else
                {
                    return (string)this._AltatecOpts.Filters.GetFilter(this, "Description", this.__Description);
                }
            }
            set
            {
                object x = this.SetFilter(value, "Description");
                if (x != null)
                {
                    this.__Description = (string)x;
                }
            }
        }
        
        /// <remarks/>
        public int Total {
            get
            {
                if (this._AltatecOpts.Filters.GetFilter == null)
                {
                    return this.__Total;
                }
                else
                {
                    return (int)this._AltatecOpts.Filters.GetFilter(this, "Total", this.__Total);
                }
            }
            set
            {
                object x = this.SetFilter(value, "Total");
                if (x != null)
                {
                    this.__Total = (int)x;
                }
            }
        }
        
        /// <remarks/>
        public int Booked {
            get
            {
                if (this._AltatecOpts.Filters.GetFilter == null)
                {
                    return this.__Booked;
                }
                else
                {
                    return (int)this._AltatecOpts.Filters.GetFilter(this, "Booked", this.__Booked);
                }
            }
            set
            {
                object x = this.SetFilter(value, "Booked");
                if (x != null)
                {
                    this.__Booked = (int)x;
                }
            }
        }
        
        /// <remarks/>
        public int Blocked {
            get
            {
                if (this._AltatecOpts.Filters.GetFilter == null)
                {
                    return this.__Blocked;
                }
                else
                {
                    return (int)this._AltatecOpts.Filters.GetFilter(this, "Blocked", this.__Blocked);
                }
            }
            set
            {
                object x = this.SetFilter(value, "Blocked");
                if (x != null)
                {
                    this.__Blocked = (int)x;
                }
            }
        }
        
        /// <remarks/>
        public int Embargoed {
            get
            {
                if (this._AltatecOpts.Filters.GetFilter == null)
                {
                    return this.__Embargoed;
                }
                else
                {
                    return (int)this._AltatecOpts.Filters.GetFilter(this, "Embargoed", this.__Embargoed);
                }
            }
            set
            {
                object x = this.SetFilter(value, "Embargoed");
                if (x != null)
                {
                    this.__Embargoed = (int)x;
                }
            }
        }
        
        /// <remarks/>
        public int Available {
            get
            {
                if (this._AltatecOpts.Filters.GetFilter == null)
                {
                    return this.__Available;
                }
                else
                {
                    return (int)this._AltatecOpts.Filters.GetFilter(this, "Available", this.__Available);
                }
            }
            set
            {
                object x = this.SetFilter(value, "Available");
                if (x != null)
                {
                    this.__Available = (int)x;
                }
            }
        }
        
        /// <summary>
        /// Returns the complex type as a string of xml.
        /// </summary>
        public virtual string Xml {
            get
            {
                return EmfXMLSerializer.ToXml(this,this.GetType());
            }
        }
        
        /// <summary>
        /// Creates a new instance of this class using an xml string
        /// <param name="Xml">The xml to be parsed into the complex type</param>
        /// </summary>
        public static SlotsStruct FromXml(string Xml)
        {
            SlotsStruct ret = (SlotsStruct)EmfXMLSerializer.FromXml(Xml,typeof(SlotsStruct));
            ret._DeserializeFixParents(null);
            
            return ret;
        }
        
        public static SlotsStruct FromXml(string Xml, EmfXmlOptions xmlOptions)
        {
            SlotsStruct ret = (SlotsStruct)EmfXMLSerializer.FromXml(Xml,typeof(SlotsStruct));
            ret._AltatecOpts = xmlOptions;
            ret._DeserializeFixParents(null);
            return ret;
        }
        
        public static SlotsStruct FromLegacyXml(string Xml, EmfXmlOptions xmlOptions)
        {
            SlotsStruct ret = new SlotsStruct(xmlOptions);
            EmfXMLSerializer.FromLegacyXml(Xml, ret);
            return ret;
        }
        
        public static SlotsStruct FromLegacyXml(string Xml)
        {
            SlotsStruct ret = new SlotsStruct(true, false);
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
        public SlotsStruct(IEmfXML parentObj) : 
                base(parentObj)
        {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        /// <summary>
        /// Constructs a new instance of this class
        /// </summary>
        public SlotsStruct(EmfXmlOptions opts): base(opts)
        {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        /// <summary>
        /// Constructs a new instance of this class
        /// </summary>
        public SlotsStruct() : 
                base(null)
        {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        /// <summary>
        /// Constructs a new instance of this class
        /// </summary>
        public SlotsStruct(bool DefaultCreate, bool DefaultAttributes): base(null)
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
                this.Booked = this.__Booked;
                this.Blocked = this.__Blocked;
                this.Total = this.__Total;
                this.Embargoed = this.__Embargoed;
                this.TypeID = this.__TypeID;
                this.Description = this.__Description;
                this.Available = this.__Available;
             }
        }
        
        public bool TypeID_IsDefined
        {
            get
            {
                return (this.__TypeID != null);
            }
        }
        
        public bool Description_IsDefined
        {
            get
            {
                return (this.__Description != null);
            }
        }
    }
}
