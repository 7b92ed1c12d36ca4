    #pragma warning disable 1591
    namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38 {
        using System;
        using System.Diagnostics;
        using System.Xml.Serialization;
        using System.ComponentModel;
        using System.CodeDom.Compiler;
        using System.Xml;
        using Altatec.MessageFramework.Xml;
        
        [GeneratedCodeAttribute("cxsc", "0.57.0.0")]
        [SerializableAttribute()]
        [DebuggerStepThroughAttribute()]
        [XmlTypeAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
        [DesignerCategoryAttribute("code")]
        public class ConsultationType : IdentType, IEmfXMLNameManglerHandler
        {
            
            #region Data elements
            
            private string __AssignedDate;
            
            private short __DatePart;
            
            private System.Boolean __DatePartSpecified;
            
            private IdentType __UserID;
            
            private string __ExternalConsultant;
            
            private IdentType __LocationID;
            
            private IdentType __LocationTypeID;
            
            private IdentType __AccompanyingHCPID;
            
            private System.SByte __ConsultationType1;
            
            private System.Boolean __ConsultationType1Specified;
            
            private string __Duration;
            
            private string __TravelTime;
            
            private string __AppointmentSlotID;
            
            private string __DataSource;
            
            private string __PolicyID;
            
            private AuthorType __OriginalAuthor;
            
            private ElementListTypeConsultationElementCollection __ElementList;
            
            #endregion 
            #region Accessors
            
            public string AssignedDate
            {
                get
                {
                    if (_AltatecOpts.Filters.GetFilter == null)
                        return __AssignedDate;
                    return (string)_AltatecOpts.Filters.GetFilter(this, "AssignedDate", __AssignedDate);
                }
                
                set
                {
                    object oFilter = SetFilter(value, "AssignedDate");
                    if (oFilter != null)
                         __AssignedDate = (string)oFilter;
                }
            }

            public short DatePart
            {
                get
                {
                    if (_AltatecOpts.Filters.GetFilter == null)
                        return __DatePart;
                    return (short)_AltatecOpts.Filters.GetFilter(this, "DatePart", __DatePart);
                }
                
                set
                {
                    object oFilter = SetFilter(value, "DatePart");
                    if (oFilter != null)
                         __DatePart = (short)oFilter;
                     DatePartSpecified = (oFilter != null);
                }
            }
            
            [XmlIgnoreAttribute()]
            public bool DatePartSpecified
            {
                get
                {
                    return __DatePartSpecified;
                }
                
                set
                {
                    __DatePartSpecified = value;
                }
            }

            [XmlElementAttribute("UserID", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
            public IdentType UserID
            {
                get
                {
                    if (_AltatecOpts.DefaultCreate && __UserID == null)
                        __UserID = new IdentType(this);
                     return __UserID;
                }
                
                set
                {
                    __UserID = value;
                    if (__UserID != null)
                        __UserID._DeserializeFixParents(this);
                }
            }
            
            public string ExternalConsultant
            {
                get
                {
                    if (_AltatecOpts.Filters.GetFilter == null)
                        return __ExternalConsultant;
                    return (string)_AltatecOpts.Filters.GetFilter(this, "ExternalConsultant", __ExternalConsultant);
                }
                
                set
                {
                    object oFilter = SetFilter(value, "ExternalConsultant");
                    if (oFilter != null)
                         __ExternalConsultant = (string)oFilter;
                }
            }

            [XmlElementAttribute("LocationID", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
            public IdentType LocationID
            {
                get
                {
                    if (_AltatecOpts.DefaultCreate && __LocationID == null)
                        __LocationID = new IdentType(this);
                     return __LocationID;
                }
                
                set
                {
                    __LocationID = value;
                    if (__LocationID != null)
                        __LocationID._DeserializeFixParents(this);
                }
            }

            [XmlElementAttribute("LocationTypeID", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
            public IdentType LocationTypeID
            {
                get
                {
                    if (_AltatecOpts.DefaultCreate && __LocationTypeID == null)
                        __LocationTypeID = new IdentType(this);
                     return __LocationTypeID;
                }
                
                set
                {
                    __LocationTypeID = value;
                    if (__LocationTypeID != null)
                        __LocationTypeID._DeserializeFixParents(this);
                }
            }

            [XmlElementAttribute("AccompanyingHCPID", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
            public IdentType AccompanyingHCPID
            {
                get
                {
                    if (_AltatecOpts.DefaultCreate && __AccompanyingHCPID == null)
                        __AccompanyingHCPID = new IdentType(this);
                     return __AccompanyingHCPID;
                }
                
                set
                {
                    __AccompanyingHCPID = value;
                    if (__AccompanyingHCPID != null)
                        __AccompanyingHCPID._DeserializeFixParents(this);
                }
            }

            [XmlElementAttribute("ConsultationType", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
            public sbyte ConsultationType1
            {
                get
                {
                    if (_AltatecOpts.Filters.GetFilter == null)
                        return __ConsultationType1;
                    return (sbyte)_AltatecOpts.Filters.GetFilter(this, "ConsultationType", __ConsultationType1);
                }
                
                set
                {
                    object oFilter = SetFilter(value, "ConsultationType");
                    if (oFilter != null)
                         __ConsultationType1 = (sbyte)oFilter;
                     ConsultationType1Specified = (oFilter != null);
                }
            }
            
            [XmlIgnoreAttribute()]
            public bool ConsultationType1Specified
            {
                get
                {
                    return __ConsultationType1Specified;
                }
                
                set
                {
                    __ConsultationType1Specified = value;
                }
            }

            [XmlElementAttribute(DataType="integer", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
            public string Duration
            {
                get
                {
                    if (_AltatecOpts.Filters.GetFilter == null)
                        return __Duration;
                    return (string)_AltatecOpts.Filters.GetFilter(this, "Duration", __Duration);
                }
                
                set
                {
                    object oFilter = SetFilter(value, "Duration");
                    if (oFilter != null)
                         __Duration = (string)oFilter;
                }
            }
            
            [XmlElementAttribute(DataType="integer", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
            public string TravelTime
            {
                get
                {
                    if (_AltatecOpts.Filters.GetFilter == null)
                        return __TravelTime;
                    return (string)_AltatecOpts.Filters.GetFilter(this, "TravelTime", __TravelTime);
                }
                
                set
                {
                    object oFilter = SetFilter(value, "TravelTime");
                    if (oFilter != null)
                         __TravelTime = (string)oFilter;
                }
            }
            
            [XmlElementAttribute(DataType="integer", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
            public string AppointmentSlotID
            {
                get
                {
                    if (_AltatecOpts.Filters.GetFilter == null)
                        return __AppointmentSlotID;
                    return (string)_AltatecOpts.Filters.GetFilter(this, "AppointmentSlotID", __AppointmentSlotID);
                }
                
                set
                {
                    object oFilter = SetFilter(value, "AppointmentSlotID");
                    if (oFilter != null)
                         __AppointmentSlotID = (string)oFilter;
                }
            }
            
            [XmlElementAttribute(DataType="integer", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
            public string DataSource
            {
                get
                {
                    if (_AltatecOpts.Filters.GetFilter == null)
                        return __DataSource;
                    return (string)_AltatecOpts.Filters.GetFilter(this, "DataSource", __DataSource);
                }
                
                set
                {
                    object oFilter = SetFilter(value, "DataSource");
                    if (oFilter != null)
                         __DataSource = (string)oFilter;
                }
            }
            
            [XmlElementAttribute(DataType="integer", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
            public string PolicyID
            {
                get
                {
                    if (_AltatecOpts.Filters.GetFilter == null)
                        return __PolicyID;
                    return (string)_AltatecOpts.Filters.GetFilter(this, "PolicyID", __PolicyID);
                }
                
                set
                {
                    object oFilter = SetFilter(value, "PolicyID");
                    if (oFilter != null)
                         __PolicyID = (string)oFilter;
                }
            }

            [XmlElementAttribute("OriginalAuthor", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
            public AuthorType OriginalAuthor
            {
                get
                {
                    if (_AltatecOpts.DefaultCreate && __OriginalAuthor == null)
                        __OriginalAuthor = new AuthorType(this);
                     return __OriginalAuthor;
                }
                
                set
                {
                    __OriginalAuthor = value;
                    if (__OriginalAuthor != null)
                        __OriginalAuthor._DeserializeFixParents(this);
                }
            }

            [XmlArrayItemAttribute("ConsultationElement", IsNullable=false)]
            [XmlArrayAttribute("ElementList")]
            public ElementListTypeConsultationElement[] _ElementList {
                get
                {
                    return ElementListTypeConsultationElementCollection.ToArray(__ElementList);
                }
                
                set
                {
                    __ElementList = ElementListTypeConsultationElementCollection.FromArray(value);
                    if (__ElementList != null)
                        __ElementList._DeserializeFixParents(this);
                }
            }
            
            [XmlIgnore()]
            public ElementListTypeConsultationElementCollection ElementList
            {
                get
                {
                    if (__ElementList == null)
                        __ElementList = new ElementListTypeConsultationElementCollection(this);
                     return __ElementList;
                }
                
                set
                {
                    __ElementList = value;
                    if (__ElementList != null)
                        __ElementList._DeserializeFixParents(this);
                }
            }
            
            #endregion Accessors 
            #region EmfXml Implementation
            
            /// <summary>
            /// Generate Object representation as XML
            /// </summary>
            public override string Xml 
            {
                get
                {
                    return EmfXMLSerializer.ToXml(this, GetType());
                }
            }
            
            /// <summary>
            /// Convert string to ConsultationType object
            /// </summary>
            public static ConsultationType FromXml(string Xml) 
            {
                ConsultationType myObj = (ConsultationType)EmfXMLSerializer.FromXml(Xml, typeof(ConsultationType));
                myObj._DeserializeFixParents(null);
                return myObj;
            }

            /// <summary>
            /// Convert string to ConsultationType object with options eg setting CURN property on objects
            /// </summary>
            public static ConsultationType FromXml(string Xml, EmfXmlOptions xmlOptions) 
            {
                ConsultationType myObj = (ConsultationType)EmfXMLSerializer.FromXml(Xml, typeof(ConsultationType));
                myObj._AltatecOpts = xmlOptions;
                myObj._DeserializeFixParents(null);
                return myObj;
            }

            /// <summary>
            /// Convert legacy XML to ConsultationType object
            /// </summary>
            /// <remarks>
            /// This class of static method differs in how it treats missing 
            /// objects within the XML. If the object was missing in the XML 
            /// then it will be left as missing in the POCO. This is a different
            /// behaviour to the "FromXml" static methods.
            /// </remarks>
            public static ConsultationType FromLegacyXml(string Xml, EmfXmlOptions xmlOptions) 
            {
                ConsultationType myObj = new ConsultationType(xmlOptions);
                EmfXMLSerializer.FromLegacyXml(Xml, myObj);
                return myObj;
            }
            
            /// <summary>
            /// Convert legacy XML to ConsultationType object
            /// </summary>
            /// <remarks>
            /// This class of static method differs in how it treats missing 
            /// objects within the XML. If the object was missing in the XML 
            /// then it will be left as missing in the POCO. This is a different
            /// behaviour to the "FromXml" static methods.
            /// </remarks>
            public static ConsultationType FromLegacyXml(string Xml) 
            {
                ConsultationType myObj = new ConsultationType(true, false);
                EmfXMLSerializer.FromLegacyXml(Xml, myObj);
                return myObj;
            }
            #endregion
            /// <summary>
            /// Initialise one or more attributes of object that have default values, set by user
            /// </summary>
            public override void InitAttrs() 
            {
                base.InitAttrs();
            }
                    
            /// <summary>
            /// Clear all attributes and ensure they are not visible in XML
            /// </summary>
            public override void ClearAttributes()
            {
                base.ClearAttributes();
                this.DatePartSpecified = false;
                this.ConsultationType1Specified = false;
            }
            #region Constructor
            
            public ConsultationType(IEmfXML parentObj) : base((IEmfXML)parentObj)
            {
                ClearAttributes();
                InitAttrs();
            }

            /// <summary>
            /// Construct with options (eg _AltatecOpts.DefaultCreate)
            /// </summary>
            public ConsultationType(EmfXmlOptions opts) : base((EmfXmlOptions)opts)
            {
                ClearAttributes();
                InitAttrs();
            }
            /// <summary>
            /// Construct object (parent optional)
            /// </summary>
            public ConsultationType() : base((IEmfXML)null)
            {
                ClearAttributes();
                InitAttrs();
            }
            /// <summary>
            /// Construct object (but more explicit over options)
            /// </summary>
            public ConsultationType(bool DefaultCreate, bool DefaultAttributes) : base((IEmfXML)null)
            {
                _AltatecOpts.DefaultCreate = DefaultCreate;
                _AltatecOpts.DefaultAttributes = DefaultAttributes;
                ClearAttributes();
                InitAttrs();
            }

            #endregion 
            /// <summary>
            /// Deserialize fix: Fix up parent relationships after an XmlSerializer.Deserialize action
            /// </summary>
            public override void _DeserializeFixParents(IEmfXML parentObj)
            {
                base._DeserializeFixParents(parentObj);
                if (__LocationTypeID != null) 
                {
                    __LocationTypeID._DeserializeFixParents(this);
                }
                if (__OriginalAuthor != null) 
                {
                    __OriginalAuthor._DeserializeFixParents(this);
                }
                if (__LocationID != null) 
                {
                    __LocationID._DeserializeFixParents(this);
                }
                if (__ElementList != null) 
                {
                    __ElementList._DeserializeFixParents(this);
                }
                if (__AccompanyingHCPID != null) 
                {
                    __AccompanyingHCPID._DeserializeFixParents(this);
                }
                if (__UserID != null) 
                {
                    __UserID._DeserializeFixParents(this);
                }
                if (_AltatecOpts.Filters.SetFilter != null) 
                {
                    if (ConsultationType1Specified) 
                    {
                        ConsultationType1 = __ConsultationType1;
                    }
                    if (DatePartSpecified) 
                    {
                        DatePart = __DatePart;
                    }
                    ExternalConsultant = __ExternalConsultant;
                    PolicyID = __PolicyID;
                    TravelTime = __TravelTime;
                    DataSource = __DataSource;
                    AppointmentSlotID = __AppointmentSlotID;
                    Duration = __Duration;
                    AssignedDate = __AssignedDate;
                }
                
            }
            #region helpers
            
            /// <summary>
            /// True if the LocationID optional object has been accessed by user ie defined
            /// </summary>
            public Boolean LocationID_IsDefined 
            {
                get 
                {
                    if (__LocationID == null) return (false);
                    return ((IEmfXML)__LocationID)._IsDefined();
                }
            }
            
            /// <summary>
            /// True if the LocationTypeID optional object has been accessed by user ie defined
            /// </summary>
            public Boolean LocationTypeID_IsDefined 
            {
                get 
                {
                    if (__LocationTypeID == null) return (false);
                    return ((IEmfXML)__LocationTypeID)._IsDefined();
                }
            }
            
            /// <summary>
            /// True if the ExternalConsultant optional object has been accessed by user ie defined
            /// </summary>
            public Boolean ExternalConsultant_IsDefined 
            {
                get 
                {
                    return (__ExternalConsultant != null);
                }
            }
            
            /// <summary>
            /// True if the OriginalAuthor optional object has been accessed by user ie defined
            /// </summary>
            public Boolean OriginalAuthor_IsDefined 
            {
                get 
                {
                    if (__OriginalAuthor == null) return (false);
                    return ((IEmfXML)__OriginalAuthor)._IsDefined();
                }
            }
            
            /// <summary>
            /// True if the AssignedDate optional object has been accessed by user ie defined
            /// </summary>
            public Boolean AssignedDate_IsDefined 
            {
                get 
                {
                    return (__AssignedDate != null);
                }
            }
            
            /// <summary>
            /// True if the AppointmentSlotID optional object has been accessed by user ie defined
            /// </summary>
            public Boolean AppointmentSlotID_IsDefined 
            {
                get 
                {
                    return (__AppointmentSlotID != null);
                }
            }
            
            /// <summary>
            /// True if the Duration optional object has been accessed by user ie defined
            /// </summary>
            public Boolean Duration_IsDefined 
            {
                get 
                {
                    return (__Duration != null);
                }
            }
            
            /// <summary>
            /// True if the DataSource optional object has been accessed by user ie defined
            /// </summary>
            public Boolean DataSource_IsDefined 
            {
                get 
                {
                    return (__DataSource != null);
                }
            }
            
            /// <summary>
            /// True if the AccompanyingHCPID optional object has been accessed by user ie defined
            /// </summary>
            public Boolean AccompanyingHCPID_IsDefined 
            {
                get 
                {
                    if (__AccompanyingHCPID == null) return (false);
                    return ((IEmfXML)__AccompanyingHCPID)._IsDefined();
                }
            }
            
            /// <summary>
            /// True if the TravelTime optional object has been accessed by user ie defined
            /// </summary>
            public Boolean TravelTime_IsDefined 
            {
                get 
                {
                    return (__TravelTime != null);
                }
            }
            
            /// <summary>
            /// True if the ElementList optional object has been accessed by user ie defined
            /// </summary>
            public Boolean ElementList_IsDefined 
            {
                get 
                {
                    if (__ElementList == null) return (false);
                    return ((IEmfXML)__ElementList)._IsDefined();
                }
            }
            
            /// <summary>
            /// True if the PolicyID optional object has been accessed by user ie defined
            /// </summary>
            public Boolean PolicyID_IsDefined 
            {
                get 
                {
                    return (__PolicyID != null);
                }
            }
            
            /// <summary>
            /// True if the UserID optional object has been accessed by user ie defined
            /// </summary>
            public Boolean UserID_IsDefined 
            {
                get 
                {
                    if (__UserID == null) return (false);
                    return ((IEmfXML)__UserID)._IsDefined();
                }
            }
            #endregion
            #region NameMangler
            
            /// <summary>
            /// Return name of base type if exists
            /// </summary>
            public string _NameMangled(string elementName)
            {
                if(elementName == "ConsultationType")
                {
                    return "ConsultationType1";
                }
                return null;
            }
            #endregion
        }
        /// <summary>
        /// PDS Event List
        /// </summary>
        [GeneratedCodeAttribute("cxsc", "0.57.0.0")]
        [SerializableAttribute()]
        [DebuggerStepThroughAttribute()]
        [XmlTypeAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
        [XmlRootAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord", IsNullable=true)]
        [DesignerCategoryAttribute("code")]
        public class EventListType : EmfXmlBaseType
        {
            #region Data elements
            
            private EventTypeCollection __Event;
            #endregion 
            #region Accessors
            
            [XmlElementAttribute("Event", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
            public EventType[] _Event {
                get
                {
                    return EventTypeCollection.ToArray(__Event);
                }
                
                set
                {
                    __Event = EventTypeCollection.FromArray(value);
                    if (__Event != null)
                        __Event._DeserializeFixParents(this);
                }
            }
            
            [XmlIgnore()]
            public EventTypeCollection Event
            {
                get
                {
                    if (__Event == null)
                        __Event = new EventTypeCollection(this);
                     return __Event;
                }
                
                set
                {
                    __Event = value;
                    if (__Event != null)
                        __Event._DeserializeFixParents(this);
                }
            }
            
            #endregion Accessors 
            #region EmfXml Implementation
            
            /// <summary>
            /// Generate Object representation as XML
            /// </summary>
            public virtual string Xml 
            {
                get
                {
                    return EmfXMLSerializer.ToXml(this, GetType());
                }
            }
            
            /// <summary>
            /// Convert string to EventListType object
            /// </summary>
            public static EventListType FromXml(string Xml) 
            {
                EventListType myObj = (EventListType)EmfXMLSerializer.FromXml(Xml, typeof(EventListType));
                myObj._DeserializeFixParents(null);
                return myObj;
            }

            /// <summary>
            /// Convert string to EventListType object with options eg setting CURN property on objects
            /// </summary>
            public static EventListType FromXml(string Xml, EmfXmlOptions xmlOptions) 
            {
                EventListType myObj = (EventListType)EmfXMLSerializer.FromXml(Xml, typeof(EventListType));
                myObj._AltatecOpts = xmlOptions;
                myObj._DeserializeFixParents(null);
                return myObj;
            }

            /// <summary>
            /// Convert legacy XML to EventListType object
            /// </summary>
            /// <remarks>
            /// This class of static method differs in how it treats missing 
            /// objects within the XML. If the object was missing in the XML 
            /// then it will be left as missing in the POCO. This is a different
            /// behaviour to the "FromXml" static methods.
            /// </remarks>
            public static EventListType FromLegacyXml(string Xml, EmfXmlOptions xmlOptions) 
            {
                EventListType myObj = new EventListType(xmlOptions);
                EmfXMLSerializer.FromLegacyXml(Xml, myObj);
                return myObj;
            }
            
            /// <summary>
            /// Convert legacy XML to EventListType object
            /// </summary>
            /// <remarks>
            /// This class of static method differs in how it treats missing 
            /// objects within the XML. If the object was missing in the XML 
            /// then it will be left as missing in the POCO. This is a different
            /// behaviour to the "FromXml" static methods.
            /// </remarks>
            public static EventListType FromLegacyXml(string Xml) 
            {
                EventListType myObj = new EventListType(true, false);
                EmfXMLSerializer.FromLegacyXml(Xml, myObj);
                return myObj;
            }
            #endregion
            /// <summary>
            /// Initialise one or more attributes of object that have default values, set by user
            /// </summary>
            public override void InitAttrs() 
            {
                base.InitAttrs();
            }
                    
            /// <summary>
            /// Clear all attributes and ensure they are not visible in XML
            /// </summary>
            public override void ClearAttributes()
            {
                base.ClearAttributes();
            }
            #region Constructor
            
            public EventListType(IEmfXML parentObj) : base((object)parentObj)
            {
                ClearAttributes();
                InitAttrs();
            }

            /// <summary>
            /// Construct with options (eg _AltatecOpts.DefaultCreate)
            /// </summary>
            public EventListType(EmfXmlOptions opts) : base((object)opts)
            {
                ClearAttributes();
                InitAttrs();
            }
            /// <summary>
            /// Construct object (parent optional)
            /// </summary>
            public EventListType() : base((object)null)
            {
                ClearAttributes();
                InitAttrs();
            }
            /// <summary>
            /// Construct object (but more explicit over options)
            /// </summary>
            public EventListType(bool DefaultCreate, bool DefaultAttributes) : base((object)null)
            {
                _AltatecOpts.DefaultCreate = DefaultCreate;
                _AltatecOpts.DefaultAttributes = DefaultAttributes;
                ClearAttributes();
                InitAttrs();
            }

            #endregion 
            /// <summary>
            /// Deserialize fix: Fix up parent relationships after an XmlSerializer.Deserialize action
            /// </summary>
            public override void _DeserializeFixParents(IEmfXML parentObj)
            {
                base._DeserializeFixParents(parentObj);
                if (__Event != null) 
                {
                    __Event._DeserializeFixParents(this);
                }
            }
            #region helpers
            
            /// <summary>
            /// True if the Event optional object has been accessed by user ie defined
            /// </summary>
            public Boolean Event_IsDefined 
            {
                get 
                {
                    if (__Event == null) return (false);
                    return ((IEmfXML)__Event)._IsDefined();
                }
            }
            #endregion
        }
        /// <summary>
        /// Patient Link list
        /// </summary>
        [GeneratedCodeAttribute("cxsc", "0.57.0.0")]
        [SerializableAttribute()]
        [DebuggerStepThroughAttribute()]
        [XmlTypeAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
        [XmlRootAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord", IsNullable=true)]
        [DesignerCategoryAttribute("code")]
        public class LinkListType : EmfXmlBaseType
        {
            #region Data elements
            
            private LinkTypeCollection __Link;
            #endregion 
            #region Accessors
            
            [XmlElementAttribute("Link", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
            public LinkType[] _Link {
                get
                {
                    return LinkTypeCollection.ToArray(__Link);
                }
                
                set
                {
                    __Link = LinkTypeCollection.FromArray(value);
                    if (__Link != null)
                        __Link._DeserializeFixParents(this);
                }
            }
            
            [XmlIgnore()]
            public LinkTypeCollection Link
            {
                get
                {
                    if (__Link == null)
                        __Link = new LinkTypeCollection(this);
                     return __Link;
                }
                
                set
                {
                    __Link = value;
                    if (__Link != null)
                        __Link._DeserializeFixParents(this);
                }
            }
            
            #endregion Accessors 
            #region EmfXml Implementation
            
            /// <summary>
            /// Generate Object representation as XML
            /// </summary>
            public virtual string Xml 
            {
                get
                {
                    return EmfXMLSerializer.ToXml(this, GetType());
                }
            }
            
            /// <summary>
            /// Convert string to LinkListType object
            /// </summary>
            public static LinkListType FromXml(string Xml) 
            {
                LinkListType myObj = (LinkListType)EmfXMLSerializer.FromXml(Xml, typeof(LinkListType));
                myObj._DeserializeFixParents(null);
                return myObj;
            }

            /// <summary>
            /// Convert string to LinkListType object with options eg setting CURN property on objects
            /// </summary>
            public static LinkListType FromXml(string Xml, EmfXmlOptions xmlOptions) 
            {
                LinkListType myObj = (LinkListType)EmfXMLSerializer.FromXml(Xml, typeof(LinkListType));
                myObj._AltatecOpts = xmlOptions;
                myObj._DeserializeFixParents(null);
                return myObj;
            }

            /// <summary>
            /// Convert legacy XML to LinkListType object
            /// </summary>
            /// <remarks>
            /// This class of static method differs in how it treats missing 
            /// objects within the XML. If the object was missing in the XML 
            /// then it will be left as missing in the POCO. This is a different
            /// behaviour to the "FromXml" static methods.
            /// </remarks>
            public static LinkListType FromLegacyXml(string Xml, EmfXmlOptions xmlOptions) 
            {
                LinkListType myObj = new LinkListType(xmlOptions);
                EmfXMLSerializer.FromLegacyXml(Xml, myObj);
                return myObj;
            }
            
            /// <summary>
            /// Convert legacy XML to LinkListType object
            /// </summary>
            /// <remarks>
            /// This class of static method differs in how it treats missing 
            /// objects within the XML. If the object was missing in the XML 
            /// then it will be left as missing in the POCO. This is a different
            /// behaviour to the "FromXml" static methods.
            /// </remarks>
            public static LinkListType FromLegacyXml(string Xml) 
            {
                LinkListType myObj = new LinkListType(true, false);
                EmfXMLSerializer.FromLegacyXml(Xml, myObj);
                return myObj;
            }
            #endregion
            /// <summary>
            /// Initialise one or more attributes of object that have default values, set by user
            /// </summary>
            public override void InitAttrs() 
            {
                base.InitAttrs();
            }
                    
            /// <summary>
            /// Clear all attributes and ensure they are not visible in XML
            /// </summary>
            public override void ClearAttributes()
            {
                base.ClearAttributes();
            }
            #region Constructor
            
            public LinkListType(IEmfXML parentObj) : base((object)parentObj)
            {
                ClearAttributes();
                InitAttrs();
            }

            /// <summary>
            /// Construct with options (eg _AltatecOpts.DefaultCreate)
            /// </summary>
            public LinkListType(EmfXmlOptions opts) : base((object)opts)
            {
                ClearAttributes();
                InitAttrs();
            }
            /// <summary>
            /// Construct object (parent optional)
            /// </summary>
            public LinkListType() : base((object)null)
            {
                ClearAttributes();
                InitAttrs();
            }
            /// <summary>
            /// Construct object (but more explicit over options)
            /// </summary>
            public LinkListType(bool DefaultCreate, bool DefaultAttributes) : base((object)null)
            {
                _AltatecOpts.DefaultCreate = DefaultCreate;
                _AltatecOpts.DefaultAttributes = DefaultAttributes;
                ClearAttributes();
                InitAttrs();
            }

            #endregion 
            /// <summary>
            /// Deserialize fix: Fix up parent relationships after an XmlSerializer.Deserialize action
            /// </summary>
            public override void _DeserializeFixParents(IEmfXML parentObj)
            {
                base._DeserializeFixParents(parentObj);
                if (__Link != null) 
                {
                    __Link._DeserializeFixParents(this);
                }
            }
            #region helpers
            
            /// <summary>
            /// True if the Link optional object has been accessed by user ie defined
            /// </summary>
            public Boolean Link_IsDefined 
            {
                get 
                {
                    if (__Link == null) return (false);
                    return ((IEmfXML)__Link)._IsDefined();
                }
            }
            #endregion
        }
    }
    #pragma warning restore 1591
