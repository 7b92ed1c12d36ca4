using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Xml.Serialization;
using System.Reflection;
using Altatec.MessageFramework.Xml;
namespace Altatec.Common.PatientAPI.AppointmentSessions
{
    /// <summary>
    /// This class defines struct AppointmentSessionList from the file EomAppointmentSessions.xsd
    /// <remarks>AppointmentSessionList element </remarks>
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord", IsNullable=false)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Serializable()]
    public class AppointmentSessionList : EmfXmlBaseType, IEmfXMLRootElement 
    {
        
        private AppointmentSessionStructCollection __AppointmentSession;
        
        /// <remarks/>
        [XmlElementAttribute("AppointmentSession", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public AppointmentSessionStruct[] _AppointmentSession {
            get
            {
                return AppointmentSessionStructCollection.ToArray(this.__AppointmentSession);
            }
            set
            {
                this.__AppointmentSession = AppointmentSessionStructCollection.FromArray(value);
                if (this.__AppointmentSession != null)
                {
                    this.__AppointmentSession._DeserializeFixParents(this);
                }
            }
        }
        /// <remarks/>
        [XmlIgnore]
        public AppointmentSessionStructCollection AppointmentSession {
            get
            {
                if (this.__AppointmentSession == null)
                {
                    this.__AppointmentSession = new AppointmentSessionStructCollection(this);
                }
                return this.__AppointmentSession;
            }
            set
            {
                this.__AppointmentSession = value;
                if (this.__AppointmentSession != null)
                {
                    this.__AppointmentSession._DeserializeFixParents(this);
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
        public static AppointmentSessionList FromXml(string Xml)
        {
            AppointmentSessionList ret = (AppointmentSessionList)EmfXMLSerializer.FromXml(Xml,typeof(AppointmentSessionList));
            ret._DeserializeFixParents(null);
            
            return ret;
        }
        
        public static AppointmentSessionList FromXml(string Xml, EmfXmlOptions xmlOptions)
        {
            AppointmentSessionList ret = (AppointmentSessionList)EmfXMLSerializer.FromXml(Xml,typeof(AppointmentSessionList));
            ret._AltatecOpts = xmlOptions;
            ret._DeserializeFixParents(null);
            return ret;
        }
        
        public static AppointmentSessionList FromLegacyXml(string Xml, EmfXmlOptions xmlOptions)
        {
            AppointmentSessionList ret = new AppointmentSessionList(xmlOptions);
            EmfXMLSerializer.FromLegacyXml(Xml, ret);
            return ret;
        }
        
        public static AppointmentSessionList FromLegacyXml(string Xml)
        {
            AppointmentSessionList ret = new AppointmentSessionList(true, false);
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
        public AppointmentSessionList(IEmfXML parentObj) : 
                base(parentObj)
        {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        /// <summary>
        /// Constructs a new instance of this class
        /// </summary>
        public AppointmentSessionList(EmfXmlOptions opts): base(opts)
        {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        /// <summary>
        /// Constructs a new instance of this class
        /// </summary>
        public AppointmentSessionList() : 
                base(null)
        {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        /// <summary>
        /// Constructs a new instance of this class
        /// </summary>
        public AppointmentSessionList(bool DefaultCreate, bool DefaultAttributes): base(null)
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
            if (this.__AppointmentSession != null)
            {
                this.__AppointmentSession._DeserializeFixParents(this);
            }
        }
        
        public bool AppointmentSession_IsDefined
        {
            get
            {
                if ((this.__AppointmentSession == null))
                {
                    return false;
                }
                if ((this.__AppointmentSession == null))
                {
                    return true;
                }
                else
                {
                    return ((IEmfXML)this.__AppointmentSession)._IsDefined();
                }
            }
        }
        
        /// <summary>
        /// This method is part of the IEmfXMLRootElement interface 
        /// see RootElementName
        /// </summary>
        public string TargetNamespace()
        {
            return "http://www.altatec.com/emisopen/MedicalRecord";
        }
        
        public System.Xml.Serialization.XmlSerializerNamespaces GetNamespaces()
        {
            System.Xml.Serialization.XmlSerializerNamespaces retObj = new System.Xml.Serialization.XmlSerializerNamespaces();
            retObj.Add("", "http://www.altatec.com/emisopen/MedicalRecord");
            retObj.Add("xs", "http://www.w3.org/2001/XMLSchema");
            retObj.Add("xsi", "http://www.w3.org/2001/XMLSchema-instance");
            return retObj;
        }
        
        /// <summary>
        /// This allows you to know what the actual root element name should be
        /// You cannot use the FromXml() methods for this case since its the container
        /// you can use this to properly generate xml or to do some sort of transformation
        /// see RootXML for an example. Can also be used where these classes are used
        /// with the WebServiceProxyGenerator
        /// </summary>
        public string RootElementName
        {
            get
            {
                return "AppointmentSessionList";
            }
        }
        
        public string _xmlRootXSD
        {
            get
            {
                return "EomAppointmentSessions.xsd";
            }
        }
        
        /// <summary>
        /// This validation method is made available if you wish to use it to do your own
        /// runtime checks before calling things through the WebServices Proxy
        /// </summary>
        public bool Validate(out string error)
        {
            EmfXmlValidation val = new EmfXmlValidation();
            return val.Validate(this.Xml, this, Assembly.GetExecutingAssembly(), out error);
        }
        
        /// <summary>
        /// This validation method is made available if you wish to use it to do your own
        /// runtime checks before calling things through the WebServices Proxy
        /// <param name="xml">The string of xml saved in the ALTATEC database</param>
        /// </summary>
        public static bool Validate(string xml, out string error)
        {
            EmfXmlValidation val = new EmfXmlValidation();
            return val.Validate(xml, "EomAppointmentSessions.xsd", Assembly.GetExecutingAssembly(), out error);
        }
        
        /// <summary>
        /// This method is part of the IEmfXMLRootElement interface 
        /// see RootElementName
        /// </summary>
        public string RootXML()
        {
            return this.Xml;
        }
    }
    [System.Serializable()]
    public class AppointmentSessionStructCollection : EmfXmlBaseCollection , IEnumerable<AppointmentSessionStruct>, IEmfComplexList
    {
        
        /// <remarks/>
        public virtual AppointmentSessionStruct this[int index]
        {
            get
            {
                return ((AppointmentSessionStruct)(List[index]));
            }
            set {
                List[index] = value;
            }
        }
        
        /// <summary>
        /// returns an array version of the collection
        /// </summary>
        public static AppointmentSessionStruct[] ToArray(AppointmentSessionStructCollection AppointmentSessionStructCollection)
        {
            if ((AppointmentSessionStructCollection == null))
            {
                return null;
            }
            return ((AppointmentSessionStruct[])(AppointmentSessionStructCollection.InnerList.ToArray(typeof(AppointmentSessionStruct))));
        }
        
        /// <summary>
        /// creates a new collection from an array (complex type instances)
        /// </summary>
        public static AppointmentSessionStructCollection FromArray(AppointmentSessionStruct[] Array)
        {
            AppointmentSessionStructCollection newCol = new AppointmentSessionStructCollection();
            if ((Array == null))
            {
                return newCol;
            }
            for (int i = 0; (i < Array.GetLength(0)); i = (i + 1))
            {
                newCol.Add((Array[i]));
            }
            return newCol;
        }
        
        public virtual int Add(AppointmentSessionStruct AppointmentSessionStruct)
        {
            return base.AddToListAndApplyFilters(AppointmentSessionStruct);
        }
        
        public virtual AppointmentSessionStruct Add()
        {
            AppointmentSessionStruct AppointmentSessionStruct = new AppointmentSessionStruct(this);
            this.List.Add(AppointmentSessionStruct);
            return AppointmentSessionStruct;
        }
        
        public virtual void AddRange(AppointmentSessionStructCollection AppointmentSessionStructCollection)
        {
            System.Collections.IEnumerator enumerator = AppointmentSessionStructCollection.GetEnumerator();
            while (enumerator.MoveNext())
            {
                AppointmentSessionStruct item = ((AppointmentSessionStruct)(enumerator.Current));
                this.List.Add(item);
            }
        }
        
        public virtual bool Contains(AppointmentSessionStruct AppointmentSessionStruct)
        {
            return List.Contains(AppointmentSessionStruct);
        }
        
        public virtual void Remove(AppointmentSessionStruct AppointmentSessionStruct)
        {
            this.List.Remove(AppointmentSessionStruct);
        }
        
        public virtual void Insert(int index, AppointmentSessionStruct AppointmentSessionStruct)
        {
            this.List.Insert(index, AppointmentSessionStruct);
        }
        
        public virtual int IndexOf(AppointmentSessionStruct AppointmentSessionStruct)
        {
            return List.IndexOf(AppointmentSessionStruct);
        }
        
        public AppointmentSessionStructCollection(IEmfXML parentObj) : base(parentObj)
        {
        }
        
        /// <summary>
        /// Constructs a new instance of this class
        /// </summary>
        public AppointmentSessionStructCollection() : 
                base(null)
        {
        }
        
        /// <summary>
        /// This is defined by IEmfComplexList
        /// and allows any code to add a complex type to a list without being typed
        /// </summary>
        public IEmfXML AddToComplexList()
        {
            return this.Add();
        }
        
        public override Type _GetArrayType()
        {
            return typeof(AppointmentSessionStruct);
        }
        
        /// <summary>
        /// This will return the last one added in the collection and is useful if you need to
        /// set the values of a complex type immediately (i.e. avoid having to another line of code
        /// </summary>
        [XmlIgnore]
        public AppointmentSessionStruct LastInList
        {
            get
            {
                return this[(this.Count - 1)];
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
        public static AppointmentSessionStructCollection FromXml(string Xml)
        {
            AppointmentSessionStructCollection ret = (AppointmentSessionStructCollection)EmfXMLSerializer.FromXml(Xml,typeof(AppointmentSessionStructCollection));
            ret._DeserializeFixParents(null);
            
            return ret;
        }
        
        public static AppointmentSessionStructCollection FromXml(string Xml, EmfXmlOptions xmlOptions)
        {
            AppointmentSessionStructCollection ret = (AppointmentSessionStructCollection)EmfXMLSerializer.FromXml(Xml,typeof(AppointmentSessionStructCollection));
            ret._AltatecOpts = xmlOptions;
            ret._DeserializeFixParents(null);
            return ret;
        }
        
        public static AppointmentSessionStructCollection FromLegacyXml(string Xml, EmfXmlOptions xmlOptions)
        {
            return null;
        }
        
        public static AppointmentSessionStructCollection FromLegacyXml(string Xml)
        {
            return null;
        }
        
        /// <summary>
        /// Implementation of IEnumerable interface to GetEnumerator so you can run
        /// things like:
        ///
        /// foreach (CarStruct CarStruct in CarStructCollection) {
        ///     //do something with CarStruct
        /// }
        /// </summary>
        public virtual new IEnumerator<AppointmentSessionStruct> GetEnumerator()
        {
            foreach (AppointmentSessionStruct _temp in this.InnerList)
            {
                yield return _temp;
            }
        }
    }
    [System.Serializable()]
    public class HolderStructCollection : EmfXmlBaseCollection , IEnumerable<HolderStruct>, IEmfComplexList
    {
        
        /// <remarks/>
        public virtual HolderStruct this[int index]
        {
            get
            {
                return ((HolderStruct)(List[index]));
            }
            set {
                List[index] = value;
            }
        }
        
        /// <summary>
        /// returns an array version of the collection
        /// </summary>
        public static HolderStruct[] ToArray(HolderStructCollection HolderStructCollection)
        {
            if ((HolderStructCollection == null))
            {
                return null;
            }
            return ((HolderStruct[])(HolderStructCollection.InnerList.ToArray(typeof(HolderStruct))));
        }
        
        /// <summary>
        /// creates a new collection from an array (complex type instances)
        /// </summary>
        public static HolderStructCollection FromArray(HolderStruct[] Array)
        {
            HolderStructCollection newCol = new HolderStructCollection();
            if ((Array == null))
            {
                return newCol;
            }
            for (int i = 0; (i < Array.GetLength(0)); i = (i + 1))
            {
                newCol.Add((Array[i]));
            }
            return newCol;
        }
        
        public virtual int Add(HolderStruct HolderStruct)
        {
            return base.AddToListAndApplyFilters(HolderStruct);
        }
        
        public virtual HolderStruct Add()
        {
            HolderStruct HolderStruct = new HolderStruct(this);
            this.List.Add(HolderStruct);
            return HolderStruct;
        }
        
        public virtual void AddRange(HolderStructCollection HolderStructCollection)
        {
            System.Collections.IEnumerator enumerator = HolderStructCollection.GetEnumerator();
            while (enumerator.MoveNext())
            {
                HolderStruct item = ((HolderStruct)(enumerator.Current));
                this.List.Add(item);
            }
        }
        
        public virtual bool Contains(HolderStruct HolderStruct)
        {
            return List.Contains(HolderStruct);
        }
        
        public virtual void Remove(HolderStruct HolderStruct)
        {
            this.List.Remove(HolderStruct);
        }
        
        public virtual void Insert(int index, HolderStruct HolderStruct)
        {
            this.List.Insert(index, HolderStruct);
        }
        
        public virtual int IndexOf(HolderStruct HolderStruct)
        {
            return List.IndexOf(HolderStruct);
        }
        
        public HolderStructCollection(IEmfXML parentObj) : base(parentObj)
        {
        }
        
        /// <summary>
        /// Constructs a new instance of this class
        /// </summary>
        public HolderStructCollection() : 
                base(null)
        {
        }
        
        /// <summary>
        /// This is defined by IEmfComplexList
        /// and allows any code to add a complex type to a list without being typed
        /// </summary>
        public IEmfXML AddToComplexList()
        {
            return this.Add();
        }
        
        public override Type _GetArrayType()
        {
            return typeof(HolderStruct);
        }
        
        /// <summary>
        /// This will return the last one added in the collection and is useful if you need to
        /// set the values of a complex type immediately (i.e. avoid having to another line of code
        /// </summary>
        [XmlIgnore]
        public HolderStruct LastInList
        {
            get
            {
                return this[(this.Count - 1)];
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
        public static HolderStructCollection FromXml(string Xml)
        {
            HolderStructCollection ret = (HolderStructCollection)EmfXMLSerializer.FromXml(Xml,typeof(HolderStructCollection));
            ret._DeserializeFixParents(null);
            
            return ret;
        }
        
        public static HolderStructCollection FromXml(string Xml, EmfXmlOptions xmlOptions)
        {
            HolderStructCollection ret = (HolderStructCollection)EmfXMLSerializer.FromXml(Xml,typeof(HolderStructCollection));
            ret._AltatecOpts = xmlOptions;
            ret._DeserializeFixParents(null);
            return ret;
        }
        
        public static HolderStructCollection FromLegacyXml(string Xml, EmfXmlOptions xmlOptions)
        {
            return null;
        }
        
        public static HolderStructCollection FromLegacyXml(string Xml)
        {
            return null;
        }
        
        /// <summary>
        /// Implementation of IEnumerable interface to GetEnumerator so you can run
        /// things like:
        ///
        /// foreach (CarStruct CarStruct in CarStructCollection) {
        ///     //do something with CarStruct
        /// }
        /// </summary>
        public virtual new IEnumerator<HolderStruct> GetEnumerator()
        {
            foreach (HolderStruct _temp in this.InnerList)
            {
                yield return _temp;
            }
        }
    }
}
