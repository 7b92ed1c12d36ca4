namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38
{
    using System;
    using System.Xml.Serialization;
    using Altatec.MessageFramework.Xml;
    
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    public class RegistrationStatusType : EmfXmlBaseType {
        
        private RegistrationStatusTypeCurrentStatus __CurrentStatus;
        
        private StatusTypeCollection __StatusHistoryList;
        
        private RegistrationHistoryTypeCollection __RegistrationHistoryList;
        
        [XmlElementAttribute("CurrentStatus", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public RegistrationStatusTypeCurrentStatus CurrentStatus {
            get {
                if(_AltatecOpts.DefaultCreate){
                    if(__CurrentStatus == null) {
                        __CurrentStatus = new RegistrationStatusTypeCurrentStatus(this);
                    }
                }
                return __CurrentStatus;
            }
            set {
                __CurrentStatus = value;
                if(__CurrentStatus != null) {
                    __CurrentStatus._DeserializeFixParents(this);
                }
            }
        }
        
        [XmlArrayAttribute("StatusHistoryList")]
        [XmlArrayItemAttribute("StatusHistory", IsNullable=false)]
        public StatusType[] _StatusHistoryList {
            get {
                return StatusTypeCollection.ToArray(__StatusHistoryList);
            }
            set {
                __StatusHistoryList = StatusTypeCollection.FromArray(value);
                if(__StatusHistoryList != null) 
                {
                    __StatusHistoryList._DeserializeFixParents(this);
                }
            }
        }
        
        [XmlIgnore()]
        public StatusTypeCollection StatusHistoryList {
            get {
                if(__StatusHistoryList == null) {
                    __StatusHistoryList = new StatusTypeCollection(this);
                }
                return __StatusHistoryList;
            }
            set {
                __StatusHistoryList = value;
                if(__StatusHistoryList != null) 
                {
                    __StatusHistoryList._DeserializeFixParents(this);
                }
            }
        }
        
        [XmlArrayAttribute("RegistrationHistoryList")]
        [XmlArrayItemAttribute("RegistrationHistory", IsNullable=false)]
        public RegistrationHistoryType[] _RegistrationHistoryList {
            get {
                return RegistrationHistoryTypeCollection.ToArray(__RegistrationHistoryList);
            }
            set {
                __RegistrationHistoryList = RegistrationHistoryTypeCollection.FromArray(value);
                if(__RegistrationHistoryList != null) 
                {
                    __RegistrationHistoryList._DeserializeFixParents(this);
                }
            }
        }
        
        [XmlIgnore()]
        public RegistrationHistoryTypeCollection RegistrationHistoryList {
            get {
                if(__RegistrationHistoryList == null) {
                    __RegistrationHistoryList = new RegistrationHistoryTypeCollection(this);
                }
                return __RegistrationHistoryList;
            }
            set {
                __RegistrationHistoryList = value;
                if(__RegistrationHistoryList != null) 
                {
                    __RegistrationHistoryList._DeserializeFixParents(this);
                }
            }
        }
        
		public virtual string Xml {
			get {
				return EmfXMLSerializer.ToXml(this, GetType());
			}
		}

		public static RegistrationStatusType FromXml(string Xml) {
			RegistrationStatusType obj = (RegistrationStatusType)EmfXMLSerializer.FromXml(Xml, typeof(RegistrationStatusType));
			obj._DeserializeFixParents(null);
			return obj;
		}

		public static  RegistrationStatusType FromXml(string Xml, EmfXmlOptions xmlOptions) {
			RegistrationStatusType obj = (RegistrationStatusType)EmfXMLSerializer.FromXml(Xml, typeof(RegistrationStatusType));
			obj._AltatecOpts = xmlOptions; 
			obj._DeserializeFixParents(null);
			return obj;
		}

		public static RegistrationStatusType FromLegacyXml(string Xml, EmfXmlOptions xmlOptions) {
			RegistrationStatusType obj = new RegistrationStatusType(xmlOptions);
			EmfXMLSerializer.FromLegacyXml(Xml, obj);				
			return obj;
		}

		public static RegistrationStatusType FromLegacyXml(string Xml) {
			RegistrationStatusType obj = new RegistrationStatusType(true, false);
			EmfXMLSerializer.FromLegacyXml(Xml, obj);				
			return obj;
		}

        public override void InitAttrs() {
            base.InitAttrs();
        }
		
		public override void ClearAttributes() {
			base.ClearAttributes();
		}

		public RegistrationStatusType(IEmfXML parentObj) : 
				base(parentObj) {
			ClearAttributes();
            InitAttrs();
		}

		public RegistrationStatusType(EmfXmlOptions opts) :
				base(opts) {
			ClearAttributes();
            InitAttrs();
		}
		
		public RegistrationStatusType() :
				base((IEmfXML)null) {
			ClearAttributes();
            InitAttrs();
		}

		public RegistrationStatusType(bool DefaultCreate, bool DefaultAttributes) : 
				base((IEmfXML)null) {
			_AltatecOpts.DefaultCreate = DefaultCreate;
			_AltatecOpts.DefaultAttributes = DefaultAttributes;
			ClearAttributes();
            InitAttrs();
		}

        public override void _DeserializeFixParents(IEmfXML parentObj) {

            base._DeserializeFixParents(parentObj);

            if(__RegistrationHistoryList != null) 
            {
                __RegistrationHistoryList._DeserializeFixParents(this);
            }

            if(__StatusHistoryList != null) 
            {
                __StatusHistoryList._DeserializeFixParents(this);
            }

            if(__CurrentStatus != null) 
            {
                __CurrentStatus._DeserializeFixParents(this);
            }
        }
        public bool RegistrationHistoryList_IsDefined
        {
            get 
            {
                if(__RegistrationHistoryList == null) return false;
                if(__RegistrationHistoryList != null) return __RegistrationHistoryList._IsDefined();
                return true;
            }
            
        }
        public bool StatusHistoryList_IsDefined
        {
            get 
            {
                if(__StatusHistoryList == null) return false;
                if(__StatusHistoryList != null) return __StatusHistoryList._IsDefined();
                return true;
            }
            
        }
        public bool CurrentStatus_IsDefined
        {
            get 
            {
                if(__CurrentStatus == null) return false;
                if(__CurrentStatus != null) return __CurrentStatus._IsDefined();
                return true;
            }
            
        }
    }

    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    public class RegistrationStatusTypeCurrentStatus : StatusType {
        
        private string __PracticeRegistered;
        
        private string __HARegistered;
        
        [XmlElementAttribute(DataType="integer", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string PracticeRegistered {
            get {
                if((this._AltatecOpts.Filters.GetFilter == null)) {
                    return __PracticeRegistered;
                }
                else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "PracticeRegistered", __PracticeRegistered)));
                }
            }
            set {
                object filter = this.SetFilter(value, "PracticeRegistered");
                if((filter != null)) {
                    __PracticeRegistered = ((string)(filter));
                }
            }
        }
        
        [XmlElementAttribute(DataType="integer", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string HARegistered {
            get {
                if((this._AltatecOpts.Filters.GetFilter == null)) {
                    return __HARegistered;
                }
                else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "HARegistered", __HARegistered)));
                }
            }
            set {
                object filter = this.SetFilter(value, "HARegistered");
                if((filter != null)) {
                    __HARegistered = ((string)(filter));
                }
            }
        }

		public override string Xml {
			get {
				return EmfXMLSerializer.ToXml(this, GetType());
			}
		}

		public static RegistrationStatusTypeCurrentStatus FromXml(string Xml) {
			RegistrationStatusTypeCurrentStatus obj = (RegistrationStatusTypeCurrentStatus)EmfXMLSerializer.FromXml(Xml, typeof(RegistrationStatusTypeCurrentStatus));
			obj._DeserializeFixParents(null);
			return obj;
		}

		public static  RegistrationStatusTypeCurrentStatus FromXml(string Xml, EmfXmlOptions xmlOptions) {
			RegistrationStatusTypeCurrentStatus obj = (RegistrationStatusTypeCurrentStatus)EmfXMLSerializer.FromXml(Xml, typeof(RegistrationStatusTypeCurrentStatus));
			obj._AltatecOpts = xmlOptions; 
			obj._DeserializeFixParents(null);
			return obj;
		}

		public static RegistrationStatusTypeCurrentStatus FromLegacyXml(string Xml, EmfXmlOptions xmlOptions) {
			RegistrationStatusTypeCurrentStatus obj = new RegistrationStatusTypeCurrentStatus(xmlOptions);
			EmfXMLSerializer.FromLegacyXml(Xml, obj);				
			return obj;
		}

		public static RegistrationStatusTypeCurrentStatus FromLegacyXml(string Xml) {
			RegistrationStatusTypeCurrentStatus obj = new RegistrationStatusTypeCurrentStatus(true, false);
			EmfXMLSerializer.FromLegacyXml(Xml, obj);				
			return obj;
		}

        public override void InitAttrs() {
            base.InitAttrs();
        }
		
		public override void ClearAttributes() {
			base.ClearAttributes();
		}

		public RegistrationStatusTypeCurrentStatus(IEmfXML parentObj) : 
				base(parentObj) {
			ClearAttributes();
            InitAttrs();
		}

		public RegistrationStatusTypeCurrentStatus(EmfXmlOptions opts) :
				base(opts) {
			ClearAttributes();
            InitAttrs();
		}
		
		public RegistrationStatusTypeCurrentStatus() :
				base((IEmfXML)null) {
			ClearAttributes();
            InitAttrs();
		}

		public RegistrationStatusTypeCurrentStatus(bool DefaultCreate, bool DefaultAttributes) : 
				base((IEmfXML)null) {
			_AltatecOpts.DefaultCreate = DefaultCreate;
			_AltatecOpts.DefaultAttributes = DefaultAttributes;
			ClearAttributes();
            InitAttrs();
		}

        public override void _DeserializeFixParents(IEmfXML parentObj) {

            base._DeserializeFixParents(parentObj);

            if(_AltatecOpts.Filters.SetFilter != null) {
                HARegistered = __HARegistered;
                PracticeRegistered = __PracticeRegistered;
            }
        }
        public bool HARegistered_IsDefined
        {
            get 
            {
                return __HARegistered != null;
                
            }
            
        }
        public bool PracticeRegistered_IsDefined
        {
            get 
            {
                return __PracticeRegistered != null;
                
            }
            
        }
    }
}
