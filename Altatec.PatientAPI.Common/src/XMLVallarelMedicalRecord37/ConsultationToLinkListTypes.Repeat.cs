namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
    public class ConsultationType : IdentType, Altatec.MessageFramework.Xml.IEmfXMLNameManglerHandler
    {
        string __AssignedDate;

        short __DatePart;

        bool __DatePartSpecified;

        IdentType __UserID;

        string __ExternalConsultant;

        IdentType __LocationID;

        IdentType __LocationTypeID;

        IdentType __AccompanyingHCPID;

        sbyte __ConsultationType1;

        bool __ConsultationType1Specified;

        string __Duration;

        string __TravelTime;

        string __AppointmentSlotID;

        string __DataSource;

        string __PolicyID;

        AuthorType __OriginalAuthor;

        ElementListTypeConsultationElementCollection __ElementList;

        public string AssignedDate { 
            get {
                if (_AltatecOpts.Filters.GetFilter==null)
                {
                    return __AssignedDate;
                }
                else
                {
                    return (string)_AltatecOpts.Filters.GetFilter(this, "AssignedDate", __AssignedDate);
                }
            }
            set {
                object res=SetFilter(value, "AssignedDate");
                if (res!=null)
                {
                    __AssignedDate = (string)res;
                }
            }
        }

        public short DatePart { 
            get {
                if (_AltatecOpts.Filters.GetFilter==null)
                {
                    return __DatePart;
                }
                else
                {
                    return (short)_AltatecOpts.Filters.GetFilter(this, "DatePart", __DatePart);
                }
            }
            set {
                object res=SetFilter(value, "DatePart");
                if (res!=null)
                {
                    __DatePart = (short)res;
                }
                DatePartSpecified=res!=null;

            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DatePartSpecified
        {
            get { return __DatePartSpecified; }
            set { __DatePartSpecified = value; }
        }

        [System.Xml.Serialization.XmlElement("UserID", Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public IdentType UserID
        {
            get
            {
                if (_AltatecOpts.DefaultCreate)
                {
                    if (__UserID == null) { __UserID = new IdentType(this); }
                }
                return __UserID;
            }
            set
            {
                __UserID = value;
                if (__UserID!=null) { __UserID._DeserializeFixParents(this); }
            }
        }

        public string ExternalConsultant { 
            get {
                if (_AltatecOpts.Filters.GetFilter==null)
                {
                    return __ExternalConsultant;
                }
                else
                {
                    return (string)_AltatecOpts.Filters.GetFilter(this, "ExternalConsultant", __ExternalConsultant);
                }
            }
            set {
                object res=SetFilter(value, "ExternalConsultant");
                if (res!=null)
                {
                    __ExternalConsultant = (string)res;
                }
            }
        }

        [System.Xml.Serialization.XmlElement("LocationID", Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public IdentType LocationID
        {
            get
            {
                if (_AltatecOpts.DefaultCreate)
                {
                    if (__LocationID == null) { __LocationID = new IdentType(this); }
                }
                return __LocationID;
            }
            set
            {
                __LocationID = value;
                if (__LocationID!=null) { __LocationID._DeserializeFixParents(this); }
            }
        }

        [System.Xml.Serialization.XmlElement("LocationTypeID", Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public IdentType LocationTypeID
        {
            get
            {
                if (_AltatecOpts.DefaultCreate)
                {
                    if (__LocationTypeID == null) { __LocationTypeID = new IdentType(this); }
                }
                return __LocationTypeID;
            }
            set
            {
                __LocationTypeID = value;
                if (__LocationTypeID!=null) { __LocationTypeID._DeserializeFixParents(this); }
            }
        }

        [System.Xml.Serialization.XmlElement("AccompanyingHCPID", Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public IdentType AccompanyingHCPID
        {
            get
            {
                if (_AltatecOpts.DefaultCreate)
                {
                    if (__AccompanyingHCPID == null) { __AccompanyingHCPID = new IdentType(this); }
                }
                return __AccompanyingHCPID;
            }
            set
            {
                __AccompanyingHCPID = value;
                if (__AccompanyingHCPID!=null) { __AccompanyingHCPID._DeserializeFixParents(this); }
            }
        }

        [System.Xml.Serialization.XmlElement("ConsultationType", Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public sbyte ConsultationType1 { 
            get {
                if (_AltatecOpts.Filters.GetFilter==null)
                {
                    return __ConsultationType1;
                }
                else
                {
                    return (sbyte)_AltatecOpts.Filters.GetFilter(this, "ConsultationType", __ConsultationType1);
                }
            }
            set {
                object res=SetFilter(value, "ConsultationType");
                if (res!=null)
                {
                    __ConsultationType1 = (sbyte)res;
                }
                ConsultationType1Specified=res!=null;

            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ConsultationType1Specified
        {
            get { return __ConsultationType1Specified; }
            set { __ConsultationType1Specified = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string Duration { 
            get {
                if (_AltatecOpts.Filters.GetFilter==null)
                {
                    return __Duration;
                }
                else
                {
                    return (string)_AltatecOpts.Filters.GetFilter(this, "Duration", __Duration);
                }
            }
            set {
                object res=SetFilter(value, "Duration");
                if (res!=null)
                {
                    __Duration = (string)res;
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string TravelTime { 
            get {
                if (_AltatecOpts.Filters.GetFilter==null)
                {
                    return __TravelTime;
                }
                else
                {
                    return (string)_AltatecOpts.Filters.GetFilter(this, "TravelTime", __TravelTime);
                }
            }
            set {
                object res=SetFilter(value, "TravelTime");
                if (res!=null)
                {
                    __TravelTime = (string)res;
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string AppointmentSlotID { 
            get {
                if (_AltatecOpts.Filters.GetFilter==null)
                {
                    return __AppointmentSlotID;
                }
                else
                {
                    return (string)_AltatecOpts.Filters.GetFilter(this, "AppointmentSlotID", __AppointmentSlotID);
                }
            }
            set {
                object res=SetFilter(value, "AppointmentSlotID");
                if (res!=null)
                {
                    __AppointmentSlotID = (string)res;
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string DataSource { 
            get {
                if (_AltatecOpts.Filters.GetFilter==null)
                {
                    return __DataSource;
                }
                else
                {
                    return (string)_AltatecOpts.Filters.GetFilter(this, "DataSource", __DataSource);
                }
            }
            set {
                object res=SetFilter(value, "DataSource");
                if (res!=null)
                {
                    __DataSource = (string)res;
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string PolicyID { 
            get {
                if (_AltatecOpts.Filters.GetFilter==null)
                {
                    return __PolicyID;
                }
                else
                {
                    return (string)_AltatecOpts.Filters.GetFilter(this, "PolicyID", __PolicyID);
                }
            }
            set {
                object res=SetFilter(value, "PolicyID");
                if (res!=null)
                {
                    __PolicyID = (string)res;
                }
            }
        }

        [System.Xml.Serialization.XmlElement("OriginalAuthor", Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public AuthorType OriginalAuthor
        {
            get
            {
                if (_AltatecOpts.DefaultCreate)
                {
                    if (__OriginalAuthor == null) { __OriginalAuthor = new AuthorType(this); }
                }
                return __OriginalAuthor;
            }
            set
            {
                __OriginalAuthor = value;
                if (__OriginalAuthor!=null) { __OriginalAuthor._DeserializeFixParents(this); }
            }
        }

        [System.Xml.Serialization.XmlArray("ElementList")]
        [System.Xml.Serialization.XmlArrayItem("ConsultationElement", IsNullable=false)]
        public ElementListTypeConsultationElement[] _ElementList {
            get
            {
                return ElementListTypeConsultationElementCollection.ToArray(__ElementList);
            }
            set
            {
                __ElementList = ElementListTypeConsultationElementCollection.FromArray(value);
                if (__ElementList!=null) { __ElementList._DeserializeFixParents(this); }

            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ElementListTypeConsultationElementCollection ElementList
        {
            get { if (__ElementList==null) { __ElementList = new ElementListTypeConsultationElementCollection(this); } return __ElementList; }
            set { __ElementList = value; if (__ElementList!=null) { __ElementList._DeserializeFixParents(this); } }
        }

        public override string Xml {
            get {
                return Altatec.MessageFramework.Xml.EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }

        public static new ConsultationType FromXml(string Xml)
        {
            ConsultationType res=(ConsultationType)Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(ConsultationType));
            res._DeserializeFixParents(null);
            return res;
        }
        
        public static new ConsultationType FromXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions)
        {
            ConsultationType res=(ConsultationType)Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(ConsultationType));
            res._AltatecOpts=xmlOptions;
            res._DeserializeFixParents(null);
            return res;
        }
        
        public static new ConsultationType FromLegacyXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions)
        {
            ConsultationType res=new ConsultationType(xmlOptions);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, res);
            return res;
        }
        public static new ConsultationType FromLegacyXml(string Xml)
        {
            ConsultationType res=new ConsultationType(true, false);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, res);
            return res;
        }
        public override void InitAttrs()
        {
            base.InitAttrs();
        }

    	public override void ClearAttributes()
    	{
    	    base.ClearAttributes();
            DatePartSpecified=false;
            ConsultationType1Specified=false;
    	}

        public ConsultationType(Altatec.MessageFramework.Xml.IEmfXML parentObj):base(parentObj) { ClearAttributes(); InitAttrs(); }
        public ConsultationType(Altatec.MessageFramework.Xml.EmfXmlOptions opts) : base(opts) { ClearAttributes(); InitAttrs(); }
        public ConsultationType():base((Altatec.MessageFramework.Xml.IEmfXML)null) { ClearAttributes(); InitAttrs(); }
        public ConsultationType(bool DefaultCreate, bool DefaultAttributes):base((Altatec.MessageFramework.Xml.IEmfXML)null) { _AltatecOpts.DefaultCreate=DefaultCreate; _AltatecOpts.DefaultAttributes=DefaultAttributes; ClearAttributes(); InitAttrs(); }



        public override void _DeserializeFixParents(Altatec.MessageFramework.Xml.IEmfXML parentObj)
        {
            base._DeserializeFixParents(parentObj);
            if (__UserID!=null) { __UserID._DeserializeFixParents(this); }
            if (__AccompanyingHCPID!=null) { __AccompanyingHCPID._DeserializeFixParents(this); }
            if (__ElementList!=null) { __ElementList._DeserializeFixParents(this); }
            if (__OriginalAuthor!=null) { __OriginalAuthor._DeserializeFixParents(this); }
            if (__LocationTypeID!=null) { __LocationTypeID._DeserializeFixParents(this); }
            if (__LocationID!=null) { __LocationID._DeserializeFixParents(this); }
            if (_AltatecOpts.Filters.SetFilter != null) {
            if (DatePartSpecified) { DatePart=(short)__DatePart; }
            if (ConsultationType1Specified) { ConsultationType1=(sbyte)__ConsultationType1; }
            AppointmentSlotID=__AppointmentSlotID;
            ExternalConsultant=__ExternalConsultant;
            DataSource=__DataSource;
            Duration=__Duration;
            AssignedDate=__AssignedDate;
            PolicyID=__PolicyID;
            TravelTime=__TravelTime;
            }
        }
        public bool ElementList_IsDefined { get { if (__ElementList==null) return false; else if (__ElementList!=null) return ((Altatec.MessageFramework.Xml.IEmfXML)__ElementList)._IsDefined(); else return true; } }
        public bool AssignedDate_IsDefined { get { return (__AssignedDate!=null); } }
        public bool PolicyID_IsDefined { get { return (__PolicyID!=null); } }
        public bool DataSource_IsDefined { get { return (__DataSource!=null); } }
        public bool AppointmentSlotID_IsDefined { get { return (__AppointmentSlotID!=null); } }
        public bool Duration_IsDefined { get { return (__Duration!=null); } }
        public bool LocationTypeID_IsDefined { get { if (__LocationTypeID==null) return false; else if (__LocationTypeID!=null) return ((Altatec.MessageFramework.Xml.IEmfXML)__LocationTypeID)._IsDefined(); else return true; } }
        public bool OriginalAuthor_IsDefined { get { if (__OriginalAuthor==null) return false; else if (__OriginalAuthor!=null) return ((Altatec.MessageFramework.Xml.IEmfXML)__OriginalAuthor)._IsDefined(); else return true; } }
        public bool ExternalConsultant_IsDefined { get { return (__ExternalConsultant!=null); } }
        public bool LocationID_IsDefined { get { if (__LocationID==null) return false; else if (__LocationID!=null) return ((Altatec.MessageFramework.Xml.IEmfXML)__LocationID)._IsDefined(); else return true; } }
        public bool UserID_IsDefined { get { if (__UserID==null) return false; else if (__UserID!=null) return ((Altatec.MessageFramework.Xml.IEmfXML)__UserID)._IsDefined(); else return true; } }
        public bool AccompanyingHCPID_IsDefined { get { if (__AccompanyingHCPID==null) return false; else if (__AccompanyingHCPID!=null) return ((Altatec.MessageFramework.Xml.IEmfXML)__AccompanyingHCPID)._IsDefined(); else return true; } }
        public bool TravelTime_IsDefined { get { return (__TravelTime!=null); } }

        public string _NameMangled(string elementName)
		{
		    if (elementName=="ConsultationType") { return "ConsultationType1"; }
            else if (elementName=="ConsultationElement") { return "ElementList"; }
		    else return null;
		}



    }
    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord", IsNullable=true)]
    public class EventListType: Altatec.MessageFramework.Xml.EmfXmlBaseType
    {
        EventTypeCollection __Event;

        [System.Xml.Serialization.XmlElement("Event",Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public EventType[] _Event {
            get
            {
                return EventTypeCollection.ToArray(__Event);
            }
            set
            {
                __Event = EventTypeCollection.FromArray(value);
                if (__Event!=null) { __Event._DeserializeFixParents(this); }

            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public EventTypeCollection Event
        {
            get { if (__Event==null) { __Event = new EventTypeCollection(this); } return __Event; }
            set { __Event = value; if (__Event!=null) { __Event._DeserializeFixParents(this); } }
        }

        public virtual string Xml {
            get {
                return Altatec.MessageFramework.Xml.EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }

        public static new EventListType FromXml(string Xml)
        {
            EventListType res=(EventListType)Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(EventListType));
            res._DeserializeFixParents(null);
            return res;
        }
        
        public static new EventListType FromXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions)
        {
            EventListType res=(EventListType)Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(EventListType));
            res._AltatecOpts=xmlOptions;
            res._DeserializeFixParents(null);
            return res;
        }
        
        public static new EventListType FromLegacyXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions)
        {
            EventListType res=new EventListType(xmlOptions);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, res);
            return res;
        }
        public static new EventListType FromLegacyXml(string Xml)
        {
            EventListType res=new EventListType(true, false);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, res);
            return res;
        }
        public override void InitAttrs()
        {
            base.InitAttrs();
        }

    	public override void ClearAttributes()
    	{
    	    base.ClearAttributes();
    	}

        public EventListType(Altatec.MessageFramework.Xml.IEmfXML parentObj):base(parentObj) { ClearAttributes(); InitAttrs(); }
        public EventListType(Altatec.MessageFramework.Xml.EmfXmlOptions opts) : base(opts) { ClearAttributes(); InitAttrs(); }
        public EventListType():base((Altatec.MessageFramework.Xml.IEmfXML)null) { ClearAttributes(); InitAttrs(); }
        public EventListType(bool DefaultCreate, bool DefaultAttributes):base((Altatec.MessageFramework.Xml.IEmfXML)null) { _AltatecOpts.DefaultCreate=DefaultCreate; _AltatecOpts.DefaultAttributes=DefaultAttributes; ClearAttributes(); InitAttrs(); }



        public override void _DeserializeFixParents(Altatec.MessageFramework.Xml.IEmfXML parentObj)
        {
            base._DeserializeFixParents(parentObj);
            if (__Event!=null) { __Event._DeserializeFixParents(this); }
        }
        public bool Event_IsDefined { get { if (__Event==null) return false; else if (__Event!=null) return ((Altatec.MessageFramework.Xml.IEmfXML)__Event)._IsDefined(); else return true; } }
    }
    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord", IsNullable=true)]
    public class LinkListType: Altatec.MessageFramework.Xml.EmfXmlBaseType
    {
        LinkTypeCollection __Link;

        [System.Xml.Serialization.XmlElement("Link",Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public LinkType[] _Link {
            get
            {
                return LinkTypeCollection.ToArray(__Link);
            }
            set
            {
                __Link = LinkTypeCollection.FromArray(value);
                if (__Link!=null) { __Link._DeserializeFixParents(this); }

            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public LinkTypeCollection Link
        {
            get { if (__Link==null) { __Link = new LinkTypeCollection(this); } return __Link; }
            set { __Link = value; if (__Link!=null) { __Link._DeserializeFixParents(this); } }
        }

        public virtual string Xml {
            get {
                return Altatec.MessageFramework.Xml.EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }

        public static new LinkListType FromXml(string Xml)
        {
            LinkListType res=(LinkListType)Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(LinkListType));
            res._DeserializeFixParents(null);
            return res;
        }
        
        public static new LinkListType FromXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions)
        {
            LinkListType res=(LinkListType)Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(LinkListType));
            res._AltatecOpts=xmlOptions;
            res._DeserializeFixParents(null);
            return res;
        }
        
        public static new LinkListType FromLegacyXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions)
        {
            LinkListType res=new LinkListType(xmlOptions);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, res);
            return res;
        }
        public static new LinkListType FromLegacyXml(string Xml)
        {
            LinkListType res=new LinkListType(true, false);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, res);
            return res;
        }
        public override void InitAttrs()
        {
            base.InitAttrs();
        }

    	public override void ClearAttributes()
    	{
    	    base.ClearAttributes();
    	}

        public LinkListType(Altatec.MessageFramework.Xml.IEmfXML parentObj):base(parentObj) { ClearAttributes(); InitAttrs(); }
        public LinkListType(Altatec.MessageFramework.Xml.EmfXmlOptions opts) : base(opts) { ClearAttributes(); InitAttrs(); }
        public LinkListType():base((Altatec.MessageFramework.Xml.IEmfXML)null) { ClearAttributes(); InitAttrs(); }
        public LinkListType(bool DefaultCreate, bool DefaultAttributes):base((Altatec.MessageFramework.Xml.IEmfXML)null) { _AltatecOpts.DefaultCreate=DefaultCreate; _AltatecOpts.DefaultAttributes=DefaultAttributes; ClearAttributes(); InitAttrs(); }



        public override void _DeserializeFixParents(Altatec.MessageFramework.Xml.IEmfXML parentObj)
        {
            base._DeserializeFixParents(parentObj);
            if (__Link!=null) { __Link._DeserializeFixParents(this); }
        }
        public bool Link_IsDefined { get { if (__Link==null) return false; else if (__Link!=null) return ((Altatec.MessageFramework.Xml.IEmfXML)__Link)._IsDefined(); else return true; } }
    }
}
