using System;
using System.Xml;
using System.Xml.Serialization;
using Altatec.MessageFramework.Xml;

namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37
{
	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
	[System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class AppointmentType : IdentType {
        
        private IdentType __SessionHolder;
        
        private IdentType __LocationID;
        
        private string __AssignedDate;
        
        private string __Time;
        
        private AppointmentTypeSite __Site;
        
        private string __SessionID;
        
        private string __Reason;
        
        private float __Duration;
        
        private bool __DurationSpecified;
        
        private string __RUB;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("SessionHolder", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public IdentType SessionHolder {
            get {
                if (_AltatecOpts.DefaultCreate) {
                     if (__SessionHolder == null) {
                        __SessionHolder = new IdentType(this);
                     }
                }
                return __SessionHolder;
            }
            set {
                __SessionHolder = value;
                if (__SessionHolder != null) __SessionHolder._DeserializeFixParents(this);
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("LocationID", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public IdentType LocationID {
            get {
                if (_AltatecOpts.DefaultCreate) {
                     if (__LocationID == null) {
                        __LocationID = new IdentType(this);
                     }
                }
                return __LocationID;
            }
            set {
                __LocationID = value;
                if (__LocationID != null) __LocationID._DeserializeFixParents(this);
            }
        }
        
        /// <remarks/>
        public string AssignedDate {
            get {
				if (_AltatecOpts.Filters.GetFilter == null) return __AssignedDate;
			object v = _AltatecOpts.Filters.GetFilter(this, "AssignedDate", __AssignedDate);
		           return (string) v;
					        }
            set {
				object v = SetFilter(value, "AssignedDate");
			        if (v != null) __AssignedDate = (string) v;
					        }
        }
        
        /// <remarks/>
        public string Time {
            get {
				if (_AltatecOpts.Filters.GetFilter == null) return __Time;
			object v = _AltatecOpts.Filters.GetFilter(this, "Time", __Time);
		           return (string) v;
					        }
            set {
				object v = SetFilter(value, "Time");
			        if (v != null) __Time = (string) v;
					        }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Site", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public AppointmentTypeSite Site {
            get {
                if (_AltatecOpts.DefaultCreate) {
                     if (__Site == null) {
                        __Site = new AppointmentTypeSite(this);
                     }
                }
                return __Site;
            }
            set {
                __Site = value;
                if (__Site != null) __Site._DeserializeFixParents(this);
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string SessionID {
            get {
				if (_AltatecOpts.Filters.GetFilter == null) return __SessionID;
			object v = _AltatecOpts.Filters.GetFilter(this, "SessionID", __SessionID);
		           return (string) v;
					        }
            set {
				object v = SetFilter(value, "SessionID");
			        if (v != null) __SessionID = (string) v;
					        }
        }
        
        /// <remarks/>
        public string Reason {
            get {
				if (_AltatecOpts.Filters.GetFilter == null) return __Reason;
			object v = _AltatecOpts.Filters.GetFilter(this, "Reason", __Reason);
		           return (string) v;
					        }
            set {
				object v = SetFilter(value, "Reason");
			        if (v != null) __Reason = (string) v;
					        }
        }

        /// <remarks/>
        public float Duration {
            get {
				if (_AltatecOpts.Filters.GetFilter == null) return __Duration;
			object v = _AltatecOpts.Filters.GetFilter(this, "Duration", __Duration);
		           return (float) v;
					        }
            set {
				object v = SetFilter(value, "Duration");
			        if (v != null) __Duration = (float) v;
					        DurationSpecified = v != null;
					        }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DurationSpecified {
            get {
                return __DurationSpecified;
            }
            set {
                __DurationSpecified = value;
            }
        }
        
        /// <remarks/>
        public string RUB {
            get {
				if (_AltatecOpts.Filters.GetFilter == null) return __RUB;
			object v = _AltatecOpts.Filters.GetFilter(this, "RUB", __RUB);
		           return (string) v;
					        }
            set {
				object v = SetFilter(value, "RUB");
			        if (v != null) __RUB = (string) v;
					        }
        }

        public override string Xml {
            get { return EmfXMLSerializer.ToXml(this, this.GetType()); }
        }
        public static new AppointmentType FromXml(string Xml) {
            AppointmentType res = (AppointmentType) EmfXMLSerializer.FromXml(Xml, typeof(AppointmentType));
            res._DeserializeFixParents(null);
            return res;
        }
        public static new AppointmentType FromXml(string Xml, EmfXmlOptions xmlOptions) {
            AppointmentType res = (AppointmentType) EmfXMLSerializer.FromXml(Xml, typeof(AppointmentType));
            res._AltatecOpts= xmlOptions;
            res._DeserializeFixParents(null);
            return res;
        }
        public static new AppointmentType FromLegacyXml(string Xml, EmfXmlOptions xmlOptions) {
            AppointmentType res = new AppointmentType(xmlOptions);
            EmfXMLSerializer.FromLegacyXml(Xml, res);
            return res;
        }
        public static new AppointmentType FromLegacyXml(string Xml) {
            AppointmentType res = new AppointmentType(true, false);
            EmfXMLSerializer.FromLegacyXml(Xml, res);
            return res;
        }
        
        public override void  InitAttrs()
	{
	base.InitAttrs();
	}
	
	public override void  ClearAttributes()
	{
	base.ClearAttributes();
	DurationSpecified = false;
	}
	
	/// <remarks/>
	public AppointmentType(IEmfXML parentObj): base (parentObj)
	{
		ClearAttributes();
		InitAttrs();
	}
	
	/// <remarks/>
	public AppointmentType(EmfXmlOptions opts): base (opts)
	{
		ClearAttributes();
		InitAttrs();
	}
	
	/// <remarks/>
	public AppointmentType(): base (null as IEmfXML)
	{
		ClearAttributes();
		InitAttrs();
	}
	public AppointmentType(bool DefaultCreate, bool DefaultAttributes): base(null as IEmfXML)
	{
            _AltatecOpts.DefaultCreate = DefaultCreate;
            _AltatecOpts.DefaultAttributes = DefaultAttributes;
			ClearAttributes();
			InitAttrs();
		}
public override void _DeserializeFixParents(IEmfXML parentObj) { base._DeserializeFixParents(parentObj);
		if (__Site!= null) __Site._DeserializeFixParents(this);
		if (__SessionHolder!= null) __SessionHolder._DeserializeFixParents(this);
		if (__LocationID!= null) __LocationID._DeserializeFixParents(this);
						if (_AltatecOpts.Filters.SetFilter != null) {
		if (DurationSpecified) { Duration = __Duration; }
		Time = __Time;
		AssignedDate = __AssignedDate;
		RUB = __RUB;
		SessionID = __SessionID;
		Reason = __Reason;
	}
	}
				public bool SessionID_IsDefined{ get { return (__SessionID != null); }}
		public bool SessionHolder_IsDefined{get { if (__SessionHolder == null) return false; else if (__SessionHolder!=null) return ((IEmfXML)__SessionHolder)._IsDefined(); else return true; }}
		public bool Reason_IsDefined{ get { return (__Reason != null); }}
		public bool AssignedDate_IsDefined{ get { return (__AssignedDate != null); }}
		public bool LocationID_IsDefined{get { if (__LocationID == null) return false; else if (__LocationID!=null) return ((IEmfXML)__LocationID)._IsDefined(); else return true; }}
		public bool RUB_IsDefined{ get { return (__RUB != null); }}
		public bool Time_IsDefined{ get { return (__Time != null); }}
		public bool Site_IsDefined{get { if (__Site == null) return false; else if (__Site!=null) return ((IEmfXML)__Site)._IsDefined(); else return true; }}
}
/// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class AppointmentTypeSite : Altatec.MessageFramework.Xml.EmfXmlBaseType {
        
        private string __ID;
        
        private string __Name;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string ID {
            get {
				if (_AltatecOpts.Filters.GetFilter == null) return __ID;
			object v = _AltatecOpts.Filters.GetFilter(this, "ID", __ID);
		           return (string) v;
					        }
            set {
				object v = SetFilter(value, "ID");
			        if (v != null) __ID = (string) v;
					        }
        }
        
        /// <remarks/>
        public string Name {
            get {
				if (_AltatecOpts.Filters.GetFilter == null) return __Name;
			object v = _AltatecOpts.Filters.GetFilter(this, "Name", __Name);
		           return (string) v;
					        }
            set {
				object v = SetFilter(value, "Name");
			        if (v != null) __Name = (string) v;
					        }
        }

        public virtual string Xml {
            get { return EmfXMLSerializer.ToXml(this, this.GetType()); }
        }
        public static AppointmentTypeSite FromXml(string Xml) {
            AppointmentTypeSite res = (AppointmentTypeSite) EmfXMLSerializer.FromXml(Xml, typeof(AppointmentTypeSite));
            res._DeserializeFixParents(null);
            return res;
        }
        public static AppointmentTypeSite FromXml(string Xml, EmfXmlOptions xmlOptions) {
            AppointmentTypeSite res = (AppointmentTypeSite) EmfXMLSerializer.FromXml(Xml, typeof(AppointmentTypeSite));
            res._AltatecOpts= xmlOptions;
            res._DeserializeFixParents(null);
            return res;
        }
        public static AppointmentTypeSite FromLegacyXml(string Xml, EmfXmlOptions xmlOptions) {
            AppointmentTypeSite res = new AppointmentTypeSite(xmlOptions);
            EmfXMLSerializer.FromLegacyXml(Xml, res);
            return res;
        }
        public static AppointmentTypeSite FromLegacyXml(string Xml) {
            AppointmentTypeSite res = new AppointmentTypeSite(true, false);
            EmfXMLSerializer.FromLegacyXml(Xml, res);
            return res;
        }
        
        public override void  InitAttrs()
	{
	base.InitAttrs();
	}
	
	public override void  ClearAttributes()
	{
	base.ClearAttributes();
	}
	
	/// <remarks/>
	public AppointmentTypeSite(IEmfXML parentObj): base (parentObj)
	{
		ClearAttributes();
		InitAttrs();
	}
	
	/// <remarks/>
	public AppointmentTypeSite(EmfXmlOptions opts): base (opts)
	{
		ClearAttributes();
		InitAttrs();
	}
	
	/// <remarks/>
	public AppointmentTypeSite(): base (null as IEmfXML)
	{
		ClearAttributes();
		InitAttrs();
	}
	public AppointmentTypeSite(bool DefaultCreate, bool DefaultAttributes): base(null as IEmfXML)
	{
            _AltatecOpts.DefaultCreate = DefaultCreate;
            _AltatecOpts.DefaultAttributes = DefaultAttributes;
			ClearAttributes();
			InitAttrs();
		}
public override void _DeserializeFixParents(IEmfXML parentObj) { base._DeserializeFixParents(parentObj);
				if (_AltatecOpts.Filters.SetFilter != null) {
		ID = __ID;
		Name = __Name;
	}
	}
				public bool ID_IsDefined{ get { return (__ID != null); }}
		public bool Name_IsDefined{ get { return (__Name != null); }}
}
/// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord", IsNullable=true)]
    public class NoteListType : Altatec.MessageFramework.Xml.EmfXmlBaseType {
        
        private NoteTypeCollection __Note;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Note", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public NoteType[] _Note {
            get {
                return NoteTypeCollection.ToArray(__Note);
            }
            set {
                __Note = NoteTypeCollection.FromArray(value);
                if (__Note != null) __Note._DeserializeFixParents(this);
            }
        }
        
        /// <remarks/>
        [XmlIgnore()]
        public NoteTypeCollection Note {
            get {
                if (__Note == null) {
                    __Note = new NoteTypeCollection(this);
                }
                return __Note;
            }
            set {
                __Note = value;
                if (__Note != null) __Note._DeserializeFixParents(this);
            }
        }

        public virtual string Xml {
            get { return EmfXMLSerializer.ToXml(this, this.GetType()); }
        }
        public static NoteListType FromXml(string Xml) {
            NoteListType res = (NoteListType) EmfXMLSerializer.FromXml(Xml, typeof(NoteListType));
            res._DeserializeFixParents(null);
            return res;
        }
        public static NoteListType FromXml(string Xml, EmfXmlOptions xmlOptions) {
            NoteListType res = (NoteListType) EmfXMLSerializer.FromXml(Xml, typeof(NoteListType));
            res._AltatecOpts= xmlOptions;
            res._DeserializeFixParents(null);
            return res;
        }
        public static NoteListType FromLegacyXml(string Xml, EmfXmlOptions xmlOptions) {
            NoteListType res = new NoteListType(xmlOptions);
            EmfXMLSerializer.FromLegacyXml(Xml, res);
            return res;
        }
        public static NoteListType FromLegacyXml(string Xml) {
            NoteListType res = new NoteListType(true, false);
            EmfXMLSerializer.FromLegacyXml(Xml, res);
            return res;
        }
        
        public override void  InitAttrs()
	{
	base.InitAttrs();
	}
	
	public override void  ClearAttributes()
	{
	base.ClearAttributes();
	}
	
	/// <remarks/>
	public NoteListType(IEmfXML parentObj): base (parentObj)
	{
		ClearAttributes();
		InitAttrs();
	}
	
	/// <remarks/>
	public NoteListType(EmfXmlOptions opts): base (opts)
	{
		ClearAttributes();
		InitAttrs();
	}
	
	/// <remarks/>
	public NoteListType(): base (null as IEmfXML)
	{
		ClearAttributes();
		InitAttrs();
	}
	public NoteListType(bool DefaultCreate, bool DefaultAttributes): base(null as IEmfXML)
	{
            _AltatecOpts.DefaultCreate = DefaultCreate;
            _AltatecOpts.DefaultAttributes = DefaultAttributes;
			ClearAttributes();
			InitAttrs();
		}
public override void _DeserializeFixParents(IEmfXML parentObj) { base._DeserializeFixParents(parentObj);
		if (__Note!= null) __Note._DeserializeFixParents(this);
	}
				public bool Note_IsDefined{get { if (__Note == null) return false; else if (__Note!=null) return ((IEmfXML)__Note)._IsDefined(); else return true; }}
}
/// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class NoteType : IdentType {
        
        private string __AssignedDate;
        
        private string __Time;
        
        private string __Urgency;
        
        private IdentType __OwnerID;
        
        private IdentType __AuthorID;
        
        private string __ActionBefore;
        
        private string __NoteCode;
        
        private string __Status;
        
        private string __NoteText;
        
        private string __DataType;
        
        private string __ReportID;
        
        /// <remarks/>
        public string AssignedDate {
            get {
				if (_AltatecOpts.Filters.GetFilter == null) return __AssignedDate;
			object v = _AltatecOpts.Filters.GetFilter(this, "AssignedDate", __AssignedDate);
		           return (string) v;
					        }
            set {
				object v = SetFilter(value, "AssignedDate");
			        if (v != null) __AssignedDate = (string) v;
					        }
        }
        
        /// <remarks/>
        public string Time {
            get {
				if (_AltatecOpts.Filters.GetFilter == null) return __Time;
			object v = _AltatecOpts.Filters.GetFilter(this, "Time", __Time);
		           return (string) v;
					        }
            set {
				object v = SetFilter(value, "Time");
			        if (v != null) __Time = (string) v;
					        }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string Urgency {
            get {
				if (_AltatecOpts.Filters.GetFilter == null) return __Urgency;
			object v = _AltatecOpts.Filters.GetFilter(this, "Urgency", __Urgency);
		           return (string) v;
					        }
            set {
				object v = SetFilter(value, "Urgency");
			        if (v != null) __Urgency = (string) v;
					        }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("OwnerID", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public IdentType OwnerID {
            get {
                if (_AltatecOpts.DefaultCreate) {
                     if (__OwnerID == null) {
                        __OwnerID = new IdentType(this);
                     }
                }
                return __OwnerID;
            }
            set {
                __OwnerID = value;
                if (__OwnerID != null) __OwnerID._DeserializeFixParents(this);
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("AuthorID", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public IdentType AuthorID {
            get {
                if (_AltatecOpts.DefaultCreate) {
                     if (__AuthorID == null) {
                        __AuthorID = new IdentType(this);
                     }
                }
                return __AuthorID;
            }
            set {
                __AuthorID = value;
                if (__AuthorID != null) __AuthorID._DeserializeFixParents(this);
            }
        }
        
        /// <remarks/>
        public string ActionBefore {
            get {
				if (_AltatecOpts.Filters.GetFilter == null) return __ActionBefore;
			object v = _AltatecOpts.Filters.GetFilter(this, "ActionBefore", __ActionBefore);
		           return (string) v;
					        }
            set {
				object v = SetFilter(value, "ActionBefore");
			        if (v != null) __ActionBefore = (string) v;
					        }
        }
        
        /// <remarks/>
        public string NoteCode {
            get {
				if (_AltatecOpts.Filters.GetFilter == null) return __NoteCode;
			object v = _AltatecOpts.Filters.GetFilter(this, "NoteCode", __NoteCode);
		           return (string) v;
					        }
            set {
				object v = SetFilter(value, "NoteCode");
			        if (v != null) __NoteCode = (string) v;
					        }
        }
        
        /// <remarks/>
        public string Status {
            get {
				if (_AltatecOpts.Filters.GetFilter == null) return __Status;
			object v = _AltatecOpts.Filters.GetFilter(this, "Status", __Status);
		           return (string) v;
					        }
            set {
				object v = SetFilter(value, "Status");
			        if (v != null) __Status = (string) v;
					        }
        }
        
        /// <remarks/>
        public string NoteText {
            get {
				if (_AltatecOpts.Filters.GetFilter == null) return __NoteText;
			object v = _AltatecOpts.Filters.GetFilter(this, "NoteText", __NoteText);
		           return (string) v;
					        }
            set {
				object v = SetFilter(value, "NoteText");
			        if (v != null) __NoteText = (string) v;
					        }
        }
        
        /// <remarks/>
        public string DataType {
            get {
				if (_AltatecOpts.Filters.GetFilter == null) return __DataType;
			object v = _AltatecOpts.Filters.GetFilter(this, "DataType", __DataType);
		           return (string) v;
					        }
            set {
				object v = SetFilter(value, "DataType");
			        if (v != null) __DataType = (string) v;
					        }
        }
        
        /// <remarks/>
        public string ReportID {
            get {
				if (_AltatecOpts.Filters.GetFilter == null) return __ReportID;
			object v = _AltatecOpts.Filters.GetFilter(this, "ReportID", __ReportID);
		           return (string) v;
					        }
            set {
				object v = SetFilter(value, "ReportID");
			        if (v != null) __ReportID = (string) v;
					        }
        }

        public override string Xml {
            get { return EmfXMLSerializer.ToXml(this, this.GetType()); }
        }
        public static new NoteType FromXml(string Xml) {
            NoteType res = (NoteType) EmfXMLSerializer.FromXml(Xml, typeof(NoteType));
            res._DeserializeFixParents(null);
            return res;
        }
        public static new NoteType FromXml(string Xml, EmfXmlOptions xmlOptions) {
            NoteType res = (NoteType) EmfXMLSerializer.FromXml(Xml, typeof(NoteType));
            res._AltatecOpts= xmlOptions;
            res._DeserializeFixParents(null);
            return res;
        }
        public static new NoteType FromLegacyXml(string Xml, EmfXmlOptions xmlOptions) {
            NoteType res = new NoteType(xmlOptions);
            EmfXMLSerializer.FromLegacyXml(Xml, res);
            return res;
        }
        public static new NoteType FromLegacyXml(string Xml) {
            NoteType res = new NoteType(true, false);
            EmfXMLSerializer.FromLegacyXml(Xml, res);
            return res;
        }
        
        public override void  InitAttrs()
	{
	base.InitAttrs();
	}
	
	public override void  ClearAttributes()
	{
	base.ClearAttributes();
	}
	
	/// <remarks/>
	public NoteType(IEmfXML parentObj): base (parentObj)
	{
		ClearAttributes();
		InitAttrs();
	}
	
	/// <remarks/>
	public NoteType(EmfXmlOptions opts): base (opts)
	{
		ClearAttributes();
		InitAttrs();
	}
	
	/// <remarks/>
	public NoteType(): base (null as IEmfXML)
	{
		ClearAttributes();
		InitAttrs();
	}
	public NoteType(bool DefaultCreate, bool DefaultAttributes): base(null as IEmfXML)
	{
            _AltatecOpts.DefaultCreate = DefaultCreate;
            _AltatecOpts.DefaultAttributes = DefaultAttributes;
			ClearAttributes();
			InitAttrs();
		}
public override void _DeserializeFixParents(IEmfXML parentObj) { base._DeserializeFixParents(parentObj);
		if (__AuthorID!= null) __AuthorID._DeserializeFixParents(this);
		if (__OwnerID!= null) __OwnerID._DeserializeFixParents(this);
						if (_AltatecOpts.Filters.SetFilter != null) {
		NoteText = __NoteText;
		NoteCode = __NoteCode;
		DataType = __DataType;
		Status = __Status;
		ReportID = __ReportID;
		AssignedDate = __AssignedDate;
		Time = __Time;
		ActionBefore = __ActionBefore;
		Urgency = __Urgency;
	}
	}
				public bool Status_IsDefined{ get { return (__Status != null); }}
		public bool DataType_IsDefined{ get { return (__DataType != null); }}
		public bool Time_IsDefined{ get { return (__Time != null); }}
		public bool AssignedDate_IsDefined{ get { return (__AssignedDate != null); }}
		public bool OwnerID_IsDefined{get { if (__OwnerID == null) return false; else if (__OwnerID!=null) return ((IEmfXML)__OwnerID)._IsDefined(); else return true; }}
		public bool NoteCode_IsDefined{ get { return (__NoteCode != null); }}
		public bool AuthorID_IsDefined{get { if (__AuthorID == null) return false; else if (__AuthorID!=null) return ((IEmfXML)__AuthorID)._IsDefined(); else return true; }}
		public bool ReportID_IsDefined{ get { return (__ReportID != null); }}
		public bool Urgency_IsDefined{ get { return (__Urgency != null); }}
		public bool NoteText_IsDefined{ get { return (__NoteText != null); }}
		public bool ActionBefore_IsDefined{ get { return (__ActionBefore != null); }}
}
}
