namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38 {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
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
        [System.Xml.Serialization.XmlElementAttribute("SessionHolder", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public IdentType SessionHolder {
            get {
            	if (this._AltatecOpts.DefaultCreate) {
                	if (__SessionHolder == null) {
                    	__SessionHolder = new IdentType(this);
                    }
                }
                return this.__SessionHolder;
            }
            set {
                this.__SessionHolder = value;
                if (__SessionHolder != null) {
                	__SessionHolder._DeserializeFixParents(this);
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("LocationID", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public IdentType LocationID {
            get {
            	if (this._AltatecOpts.DefaultCreate) {
                	if (__LocationID == null) {
                    	__LocationID = new IdentType(this);
                    }
                }
                return this.__LocationID;
            }
            set {
                this.__LocationID = value;
                if (__LocationID != null) {
                	__LocationID._DeserializeFixParents(this);
                }
            }
        }
        
        public string AssignedDate {
            get {
            	if (this._AltatecOpts.Filters.GetFilter == null) {
                    return this.__AssignedDate;
            	}
            	else {
                    return (string)this._AltatecOpts.Filters.GetFilter(this, "AssignedDate", this.__AssignedDate);
            	}
            }
            set {
            	object temp = base.SetFilter(value, "AssignedDate");
            	if (temp != null) {
                    this.__AssignedDate = (string)temp;
            	}
            }
        }
        
        public string Time {
            get {
            	if (this._AltatecOpts.Filters.GetFilter == null) {
                    return this.__Time;
            	}
            	else {
                    return (string)this._AltatecOpts.Filters.GetFilter(this, "Time", this.__Time);
            	}
            }
            set {
            	object temp = base.SetFilter(value, "Time");
            	if (temp != null) {
                    this.__Time = (string)temp;
            	}
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Site", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public AppointmentTypeSite Site {
            get {
            	if (this._AltatecOpts.DefaultCreate) {
                	if (__Site == null) {
                    	__Site = new AppointmentTypeSite(this);
                    }
                }
                return this.__Site;
            }
            set {
                this.__Site = value;
                if (__Site != null) {
                	__Site._DeserializeFixParents(this);
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string SessionID {
            get {
            	if (this._AltatecOpts.Filters.GetFilter == null) {
                    return this.__SessionID;
            	}
            	else {
                    return (string)this._AltatecOpts.Filters.GetFilter(this, "SessionID", this.__SessionID);
            	}
            }
            set {
            	object temp = base.SetFilter(value, "SessionID");
            	if (temp != null) {
                    this.__SessionID = (string)temp;
            	}
            }
        }
        
        public string Reason {
            get {
            	if (this._AltatecOpts.Filters.GetFilter == null) {
                    return this.__Reason;
            	}
            	else {
                    return (string)this._AltatecOpts.Filters.GetFilter(this, "Reason", this.__Reason);
            	}
            }
            set {
            	object temp = base.SetFilter(value, "Reason");
            	if (temp != null) {
                    this.__Reason = (string)temp;
            	}
            }
        }
        
        public float Duration {
            get {
            	if (this._AltatecOpts.Filters.GetFilter == null) {
                    return this.__Duration;
            	}
            	else {
                    return (float)this._AltatecOpts.Filters.GetFilter(this, "Duration", this.__Duration);
            	}
            }
            set {
            	object temp = base.SetFilter(value, "Duration");
            	if (temp != null) {
                    this.__Duration = (float)temp;
            	}
                this.DurationSpecified = (temp != null);
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DurationSpecified {
            get {
                return this.__DurationSpecified;
            }
            set {
                this.__DurationSpecified = value;
            }
        }
        
        public string RUB {
            get {
            	if (this._AltatecOpts.Filters.GetFilter == null) {
                    return this.__RUB;
            	}
            	else {
                    return (string)this._AltatecOpts.Filters.GetFilter(this, "RUB", this.__RUB);
            	}
            }
            set {
            	object temp = base.SetFilter(value, "RUB");
            	if (temp != null) {
                    this.__RUB = (string)temp;
            	}
            }
        }
        
        public override string Xml {
        	get { return Altatec.MessageFramework.Xml.EmfXMLSerializer.ToXml(this, this.GetType()); }
        }

        public static new AppointmentType FromXml(string Xml) {
       		AppointmentType obj = (AppointmentType)Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml,typeof(AppointmentType));
        	obj._DeserializeFixParents(null);
        	return obj;
        }

        public static new AppointmentType FromXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
       		AppointmentType obj = (AppointmentType)Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml,typeof(AppointmentType));
        	obj._AltatecOpts = xmlOptions;
        	obj._DeserializeFixParents(null);
        	return obj;
        }

        public static new AppointmentType FromLegacyXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions)
        {
			Altatec.MessageFramework.Xml.IEmfXML obj = new AppointmentType(xmlOptions);
      		Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, obj);
        	return (AppointmentType)obj;        	
        }

        public static new AppointmentType FromLegacyXml(string Xml)
        {
			Altatec.MessageFramework.Xml.IEmfXML obj = new AppointmentType(true, false);
      		Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, obj);
        	return (AppointmentType)obj;        	
        }

        public override void InitAttrs() {
        	base.InitAttrs();
        }

        public override void ClearAttributes() {
        	base.ClearAttributes();
            DurationSpecified = false;
        }

        public AppointmentType(Altatec.MessageFramework.Xml.IEmfXML parentObj) : base(parentObj) {
            this.ClearAttributes();
            this.InitAttrs();
        }

        public AppointmentType(Altatec.MessageFramework.Xml.EmfXmlOptions opts) : base(opts) {
            this.ClearAttributes();
            this.InitAttrs();
        }

        public AppointmentType() : base((Altatec.MessageFramework.Xml.IEmfXML)null) {
            this.ClearAttributes();
            this.InitAttrs();
        }

        public AppointmentType(bool DefaultCreate, bool DefaultAttributes) : base((Altatec.MessageFramework.Xml.IEmfXML)null) {
            _AltatecOpts.DefaultCreate = DefaultCreate;
            _AltatecOpts.DefaultAttributes = DefaultAttributes;
            this.ClearAttributes();
            this.InitAttrs();
        }

        public override void _DeserializeFixParents(Altatec.MessageFramework.Xml.IEmfXML parentObj) {
            base._DeserializeFixParents(parentObj);
            if (this.__LocationID != null) {
                this.__LocationID._DeserializeFixParents(this);
            }
            if (this.__Site != null) {
                this.__Site._DeserializeFixParents(this);
            }
            if (this.__SessionHolder != null) {
                this.__SessionHolder._DeserializeFixParents(this);
            }
            if (this._AltatecOpts.Filters.SetFilter != null) {
				if (DurationSpecified) {
					Duration = __Duration;
				}
				AssignedDate = __AssignedDate;
				RUB = __RUB;
				Time = __Time;
				SessionID = __SessionID;
				Reason = __Reason;
			}
        }

        public bool SessionID_IsDefined {
            get {
                return (this.__SessionID != null);
            }
        }

        public bool Reason_IsDefined {
            get {
                return (this.__Reason != null);
            }
        }

        public bool Time_IsDefined {
            get {
                return (this.__Time != null);
            }
        }

        public bool Site_IsDefined {
            get {
                if (this.__Site == null) return false;
                if (this.__Site != null) return ((Altatec.MessageFramework.Xml.IEmfXML)this.__Site)._IsDefined();
                return true;
            }
        }

        public bool RUB_IsDefined {
            get {
                return (this.__RUB != null);
            }
        }

        public bool SessionHolder_IsDefined {
            get {
                if (this.__SessionHolder == null) return false;
                if (this.__SessionHolder != null) return ((Altatec.MessageFramework.Xml.IEmfXML)this.__SessionHolder)._IsDefined();
                return true;
            }
        }

        public bool LocationID_IsDefined {
            get {
                if (this.__LocationID == null) return false;
                if (this.__LocationID != null) return ((Altatec.MessageFramework.Xml.IEmfXML)this.__LocationID)._IsDefined();
                return true;
            }
        }

        public bool AssignedDate_IsDefined {
            get {
                return (this.__AssignedDate != null);
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
    public class AppointmentTypeSite : Altatec.MessageFramework.Xml.EmfXmlBaseType {
        private string __ID;
        private string __Name;
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string ID {
            get {
            	if (this._AltatecOpts.Filters.GetFilter == null) {
                    return this.__ID;
            	}
            	else {
                    return (string)this._AltatecOpts.Filters.GetFilter(this, "ID", this.__ID);
            	}
            }
            set {
            	object temp = base.SetFilter(value, "ID");
            	if (temp != null) {
                    this.__ID = (string)temp;
            	}
            }
        }
        
        public string Name {
            get {
            	if (this._AltatecOpts.Filters.GetFilter == null) {
                    return this.__Name;
            	}
            	else {
                    return (string)this._AltatecOpts.Filters.GetFilter(this, "Name", this.__Name);
            	}
            }
            set {
            	object temp = base.SetFilter(value, "Name");
            	if (temp != null) {
                    this.__Name = (string)temp;
            	}
            }
        }
        
        
        public virtual string Xml {
        	get { return Altatec.MessageFramework.Xml.EmfXMLSerializer.ToXml(this, this.GetType()); }
        }

        public static new AppointmentTypeSite FromXml(string Xml) {
       		AppointmentTypeSite obj = (AppointmentTypeSite)Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml,typeof(AppointmentTypeSite));
        	obj._DeserializeFixParents(null);
        	return obj;
        }

        public static new AppointmentTypeSite FromXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
       		AppointmentTypeSite obj = (AppointmentTypeSite)Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml,typeof(AppointmentTypeSite));
        	obj._AltatecOpts = xmlOptions;
        	obj._DeserializeFixParents(null);
        	return obj;
        }

        public static new AppointmentTypeSite FromLegacyXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions)
        {
			Altatec.MessageFramework.Xml.IEmfXML obj = new AppointmentTypeSite(xmlOptions);
      		Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, obj);
        	return (AppointmentTypeSite)obj;        	
        }

        public static new AppointmentTypeSite FromLegacyXml(string Xml)
        {
			Altatec.MessageFramework.Xml.IEmfXML obj = new AppointmentTypeSite(true, false);
      		Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, obj);
        	return (AppointmentTypeSite)obj;        	
        }

        public override void InitAttrs() {
        	base.InitAttrs();
        }

        public override void ClearAttributes() {
        	base.ClearAttributes();
        }

        public AppointmentTypeSite(Altatec.MessageFramework.Xml.IEmfXML parentObj) : base(parentObj) {
            this.ClearAttributes();
            this.InitAttrs();
        }

        public AppointmentTypeSite(Altatec.MessageFramework.Xml.EmfXmlOptions opts) : base(opts) {
            this.ClearAttributes();
            this.InitAttrs();
        }

        public AppointmentTypeSite() : base((object)null) {
            this.ClearAttributes();
            this.InitAttrs();
        }

        public AppointmentTypeSite(bool DefaultCreate, bool DefaultAttributes) : base((object)null) {
            _AltatecOpts.DefaultCreate = DefaultCreate;
            _AltatecOpts.DefaultAttributes = DefaultAttributes;
            this.ClearAttributes();
            this.InitAttrs();
        }

        public override void _DeserializeFixParents(Altatec.MessageFramework.Xml.IEmfXML parentObj) {
            base._DeserializeFixParents(parentObj);
            if (this._AltatecOpts.Filters.SetFilter != null) {
				ID = __ID;
				Name = __Name;
			}
        }

        public bool ID_IsDefined {
            get {
                return (this.__ID != null);
            }
        }

        public bool Name_IsDefined {
            get {
                return (this.__Name != null);
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord", IsNullable=true)]
    public class NoteListType : Altatec.MessageFramework.Xml.EmfXmlBaseType {
        private NoteTypeCollection __Note;
        [System.Xml.Serialization.XmlElementAttribute("Note", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public NoteType[] _Note {
            get { return NoteTypeCollection.ToArray(this.__Note); }
            set {
                this.__Note = NoteTypeCollection.FromArray(value);
                if (__Note != null) {
				   __Note._DeserializeFixParents(this);
				}
			}
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public NoteTypeCollection Note {
            get {
                if (this.__Note == null) { this.__Note = new NoteTypeCollection(this); }
            	return this.__Note;
            }
            set {
                this.__Note = value;
                if (__Note != null) {
				   __Note._DeserializeFixParents(this);
				}
			}
        }
        
        public virtual string Xml {
        	get { return Altatec.MessageFramework.Xml.EmfXMLSerializer.ToXml(this, this.GetType()); }
        }

        public static new NoteListType FromXml(string Xml) {
       		NoteListType obj = (NoteListType)Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml,typeof(NoteListType));
        	obj._DeserializeFixParents(null);
        	return obj;
        }

        public static new NoteListType FromXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
       		NoteListType obj = (NoteListType)Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml,typeof(NoteListType));
        	obj._AltatecOpts = xmlOptions;
        	obj._DeserializeFixParents(null);
        	return obj;
        }

        public static new NoteListType FromLegacyXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions)
        {
			Altatec.MessageFramework.Xml.IEmfXML obj = new NoteListType(xmlOptions);
      		Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, obj);
        	return (NoteListType)obj;        	
        }

        public static new NoteListType FromLegacyXml(string Xml)
        {
			Altatec.MessageFramework.Xml.IEmfXML obj = new NoteListType(true, false);
      		Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, obj);
        	return (NoteListType)obj;        	
        }

        public override void InitAttrs() {
        	base.InitAttrs();
        }

        public override void ClearAttributes() {
        	base.ClearAttributes();
        }

        public NoteListType(Altatec.MessageFramework.Xml.IEmfXML parentObj) : base(parentObj) {
            this.ClearAttributes();
            this.InitAttrs();
        }

        public NoteListType(Altatec.MessageFramework.Xml.EmfXmlOptions opts) : base(opts) {
            this.ClearAttributes();
            this.InitAttrs();
        }

        public NoteListType() : base((object)null) {
            this.ClearAttributes();
            this.InitAttrs();
        }

        public NoteListType(bool DefaultCreate, bool DefaultAttributes) : base((object)null) {
            _AltatecOpts.DefaultCreate = DefaultCreate;
            _AltatecOpts.DefaultAttributes = DefaultAttributes;
            this.ClearAttributes();
            this.InitAttrs();
        }

        public override void _DeserializeFixParents(Altatec.MessageFramework.Xml.IEmfXML parentObj) {
            base._DeserializeFixParents(parentObj);
            if (__Note != null) {
				__Note._DeserializeFixParents(this);
			}
        }

        public bool Note_IsDefined {
            get {
                if (this.__Note == null) return false;
                if (this.__Note != null) return this.__Note._IsDefined();
                return true;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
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
        public string AssignedDate {
            get {
            	if (this._AltatecOpts.Filters.GetFilter == null) {
                    return this.__AssignedDate;
            	}
            	else {
                    return (string)this._AltatecOpts.Filters.GetFilter(this, "AssignedDate", this.__AssignedDate);
            	}
            }
            set {
            	object temp = base.SetFilter(value, "AssignedDate");
            	if (temp != null) {
                    this.__AssignedDate = (string)temp;
            	}
            }
        }
        
        public string Time {
            get {
            	if (this._AltatecOpts.Filters.GetFilter == null) {
                    return this.__Time;
            	}
            	else {
                    return (string)this._AltatecOpts.Filters.GetFilter(this, "Time", this.__Time);
            	}
            }
            set {
            	object temp = base.SetFilter(value, "Time");
            	if (temp != null) {
                    this.__Time = (string)temp;
            	}
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string Urgency {
            get {
            	if (this._AltatecOpts.Filters.GetFilter == null) {
                    return this.__Urgency;
            	}
            	else {
                    return (string)this._AltatecOpts.Filters.GetFilter(this, "Urgency", this.__Urgency);
            	}
            }
            set {
            	object temp = base.SetFilter(value, "Urgency");
            	if (temp != null) {
                    this.__Urgency = (string)temp;
            	}
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("OwnerID", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public IdentType OwnerID {
            get {
            	if (this._AltatecOpts.DefaultCreate) {
                	if (__OwnerID == null) {
                    	__OwnerID = new IdentType(this);
                    }
                }
                return this.__OwnerID;
            }
            set {
                this.__OwnerID = value;
                if (__OwnerID != null) {
                	__OwnerID._DeserializeFixParents(this);
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("AuthorID", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public IdentType AuthorID {
            get {
            	if (this._AltatecOpts.DefaultCreate) {
                	if (__AuthorID == null) {
                    	__AuthorID = new IdentType(this);
                    }
                }
                return this.__AuthorID;
            }
            set {
                this.__AuthorID = value;
                if (__AuthorID != null) {
                	__AuthorID._DeserializeFixParents(this);
                }
            }
        }
        
        public string ActionBefore {
            get {
            	if (this._AltatecOpts.Filters.GetFilter == null) {
                    return this.__ActionBefore;
            	}
            	else {
                    return (string)this._AltatecOpts.Filters.GetFilter(this, "ActionBefore", this.__ActionBefore);
            	}
            }
            set {
            	object temp = base.SetFilter(value, "ActionBefore");
            	if (temp != null) {
                    this.__ActionBefore = (string)temp;
            	}
            }
        }
        
        public string NoteCode {
            get {
            	if (this._AltatecOpts.Filters.GetFilter == null) {
                    return this.__NoteCode;
            	}
            	else {
                    return (string)this._AltatecOpts.Filters.GetFilter(this, "NoteCode", this.__NoteCode);
            	}
            }
            set {
            	object temp = base.SetFilter(value, "NoteCode");
            	if (temp != null) {
                    this.__NoteCode = (string)temp;
            	}
            }
        }
        
        public string Status {
            get {
            	if (this._AltatecOpts.Filters.GetFilter == null) {
                    return this.__Status;
            	}
            	else {
                    return (string)this._AltatecOpts.Filters.GetFilter(this, "Status", this.__Status);
            	}
            }
            set {
            	object temp = base.SetFilter(value, "Status");
            	if (temp != null) {
                    this.__Status = (string)temp;
            	}
            }
        }
        
        public string NoteText {
            get {
            	if (this._AltatecOpts.Filters.GetFilter == null) {
                    return this.__NoteText;
            	}
            	else {
                    return (string)this._AltatecOpts.Filters.GetFilter(this, "NoteText", this.__NoteText);
            	}
            }
            set {
            	object temp = base.SetFilter(value, "NoteText");
            	if (temp != null) {
                    this.__NoteText = (string)temp;
            	}
            }
        }
        
        public string DataType {
            get {
            	if (this._AltatecOpts.Filters.GetFilter == null) {
                    return this.__DataType;
            	}
            	else {
                    return (string)this._AltatecOpts.Filters.GetFilter(this, "DataType", this.__DataType);
            	}
            }
            set {
            	object temp = base.SetFilter(value, "DataType");
            	if (temp != null) {
                    this.__DataType = (string)temp;
            	}
            }
        }
        
        public string ReportID {
            get {
            	if (this._AltatecOpts.Filters.GetFilter == null) {
                    return this.__ReportID;
            	}
            	else {
                    return (string)this._AltatecOpts.Filters.GetFilter(this, "ReportID", this.__ReportID);
            	}
            }
            set {
            	object temp = base.SetFilter(value, "ReportID");
            	if (temp != null) {
                    this.__ReportID = (string)temp;
            	}
            }
        }
        
        public override string Xml {
        	get { return Altatec.MessageFramework.Xml.EmfXMLSerializer.ToXml(this, this.GetType()); }
        }

        public static new NoteType FromXml(string Xml) {
       		NoteType obj = (NoteType)Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml,typeof(NoteType));
        	obj._DeserializeFixParents(null);
        	return obj;
        }

        public static new NoteType FromXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
       		NoteType obj = (NoteType)Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml,typeof(NoteType));
        	obj._AltatecOpts = xmlOptions;
        	obj._DeserializeFixParents(null);
        	return obj;
        }

        public static new NoteType FromLegacyXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions)
        {
			Altatec.MessageFramework.Xml.IEmfXML obj = new NoteType(xmlOptions);
      		Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, obj);
        	return (NoteType)obj;        	
        }

        public static new NoteType FromLegacyXml(string Xml)
        {
			Altatec.MessageFramework.Xml.IEmfXML obj = new NoteType(true, false);
      		Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, obj);
        	return (NoteType)obj;        	
        }

        public override void InitAttrs() {
        	base.InitAttrs();
        }

        public override void ClearAttributes() {
        	base.ClearAttributes();
        }

        public NoteType(Altatec.MessageFramework.Xml.IEmfXML parentObj) : base(parentObj) {
            this.ClearAttributes();
            this.InitAttrs();
        }

        public NoteType(Altatec.MessageFramework.Xml.EmfXmlOptions opts) : base(opts) {
            this.ClearAttributes();
            this.InitAttrs();
        }

        public NoteType() : base((Altatec.MessageFramework.Xml.IEmfXML)null) {
            this.ClearAttributes();
            this.InitAttrs();
        }

        public NoteType(bool DefaultCreate, bool DefaultAttributes) : base((Altatec.MessageFramework.Xml.IEmfXML)null) {
            _AltatecOpts.DefaultCreate = DefaultCreate;
            _AltatecOpts.DefaultAttributes = DefaultAttributes;
            this.ClearAttributes();
            this.InitAttrs();
        }

        public override void _DeserializeFixParents(Altatec.MessageFramework.Xml.IEmfXML parentObj) {
            base._DeserializeFixParents(parentObj);
            if (this.__AuthorID != null) {
                this.__AuthorID._DeserializeFixParents(this);
            }
            if (this.__OwnerID != null) {
                this.__OwnerID._DeserializeFixParents(this);
            }
            if (this._AltatecOpts.Filters.SetFilter != null) {
				ReportID = __ReportID;
				NoteText = __NoteText;
				DataType = __DataType;
				Time = __Time;
				Status = __Status;
				NoteCode = __NoteCode;
				Urgency = __Urgency;
				AssignedDate = __AssignedDate;
				ActionBefore = __ActionBefore;
			}
        }

        public bool AuthorID_IsDefined {
            get {
                if (this.__AuthorID == null) return false;
                if (this.__AuthorID != null) return ((Altatec.MessageFramework.Xml.IEmfXML)this.__AuthorID)._IsDefined();
                return true;
            }
        }

        public bool ActionBefore_IsDefined {
            get {
                return (this.__ActionBefore != null);
            }
        }

        public bool AssignedDate_IsDefined {
            get {
                return (this.__AssignedDate != null);
            }
        }

        public bool NoteCode_IsDefined {
            get {
                return (this.__NoteCode != null);
            }
        }

        public bool Urgency_IsDefined {
            get {
                return (this.__Urgency != null);
            }
        }

        public bool DataType_IsDefined {
            get {
                return (this.__DataType != null);
            }
        }

        public bool OwnerID_IsDefined {
            get {
                if (this.__OwnerID == null) return false;
                if (this.__OwnerID != null) return ((Altatec.MessageFramework.Xml.IEmfXML)this.__OwnerID)._IsDefined();
                return true;
            }
        }

        public bool NoteText_IsDefined {
            get {
                return (this.__NoteText != null);
            }
        }

        public bool Status_IsDefined {
            get {
                return (this.__Status != null);
            }
        }

        public bool ReportID_IsDefined {
            get {
                return (this.__ReportID != null);
            }
        }

        public bool Time_IsDefined {
            get {
                return (this.__Time != null);
            }
        }
    }
}
