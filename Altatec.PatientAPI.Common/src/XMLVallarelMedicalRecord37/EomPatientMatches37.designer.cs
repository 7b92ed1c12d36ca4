namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37 {
    using System;
    using System.Xml.Serialization;
    
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord", IsNullable=false)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.Serializable()]
    public class PatientMatches :  Altatec.MessageFramework.Xml.EmfXmlBaseType , Altatec.MessageFramework.Xml.IEmfXMLRootElement, Altatec.MessageFramework.Xml.IEmfXML, Altatec.MessageFramework.Xml.IEmfXMLNameManglerHandler {
        
        private PatientMatchesPatientCollection __PatientList;
        
        private PersonTypeCollection __PeopleList;
        
        [System.Xml.Serialization.XmlArrayAttribute("PatientList")]
        [System.Xml.Serialization.XmlArrayItemAttribute("Patient", IsNullable=false)]
        public PatientMatchesPatient[] _PatientList {
            get {
				return PatientMatchesPatientCollection.ToArray(__PatientList);
            }
            set {
                __PatientList = PatientMatchesPatientCollection.FromArray(value);
                if ((__PatientList != null)) {
                    ((Altatec.MessageFramework.Xml.IEmfXML)(__PatientList))._DeserializeFixParents(this);
                }
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public PatientMatchesPatientCollection PatientList {
            get {
                if ((__PatientList == null)) {
					__PatientList = new PatientMatchesPatientCollection(this);
                }
                return __PatientList;
            }
            set {
                __PatientList = value;
                if ((__PatientList != null)) {
                    ((Altatec.MessageFramework.Xml.IEmfXML)(__PatientList))._DeserializeFixParents(this);
                }
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute("PeopleList")]
        [System.Xml.Serialization.XmlArrayItemAttribute("Person", IsNullable=false)]
        public PersonType[] _PeopleList {
            get {
				return PersonTypeCollection.ToArray(__PeopleList);
            }
            set {
                __PeopleList = PersonTypeCollection.FromArray(value);
                if ((__PeopleList != null)) {
                    ((Altatec.MessageFramework.Xml.IEmfXML)(__PeopleList))._DeserializeFixParents(this);
                }
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public PersonTypeCollection PeopleList {
            get {
                if ((__PeopleList == null)) {
					__PeopleList = new PersonTypeCollection(this);
                }
                return __PeopleList;
            }
            set {
                __PeopleList = value;
                if ((__PeopleList != null)) {
                    ((Altatec.MessageFramework.Xml.IEmfXML)(__PeopleList))._DeserializeFixParents(this);
                }
            }
        }
        
        public virtual string Xml {
            get {
				return Altatec.MessageFramework.Xml.EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }
        
        public static PatientMatches FromXml(string Xml) {
			PatientMatches t = ((PatientMatches)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml( Xml, typeof(PatientMatches))));
			t._DeserializeFixParents(null);
			return t;
        }
        
        public static PatientMatches FromXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
			PatientMatches t = ((PatientMatches)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml( Xml, typeof(PatientMatches))));
			t._AltatecOpts = xmlOptions;
			t._DeserializeFixParents(null);
			return t;
        }
        
        public static PatientMatches FromLegacyXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
			PatientMatches t = new PatientMatches(xmlOptions);
			Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, t);
			return t;
        }
        
        public static PatientMatches FromLegacyXml(string Xml) {
			PatientMatches t = new PatientMatches(true, false);
			Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, t);
			return t;
        }
        
        public override void InitAttrs() {
            base.InitAttrs();
        }
        
        public override void ClearAttributes() {
			base.ClearAttributes();
        }
        
        public PatientMatches(Altatec.MessageFramework.Xml.IEmfXML parentObj):
                base(parentObj) {
			this.ClearAttributes();
            this.InitAttrs();
        }
        
        public PatientMatches(Altatec.MessageFramework.Xml.EmfXmlOptions opts):
                base(opts) {
			this.ClearAttributes();
            this.InitAttrs();
        }
        
        public PatientMatches():
                base(null) {
			this.ClearAttributes();
            this.InitAttrs();
        }
        
        public PatientMatches(bool DefaultCreate, bool DefaultAttributes):
                base(null) {
            this._AltatecOpts.DefaultCreate = DefaultCreate;
            this._AltatecOpts.DefaultAttributes = DefaultAttributes;
			this.ClearAttributes();
            this.InitAttrs();
        }

        public override void _DeserializeFixParents(Altatec.MessageFramework.Xml.IEmfXML parentObj) {
            base._DeserializeFixParents(parentObj);
            if ((this.__PatientList != null)) {
                ((Altatec.MessageFramework.Xml.IEmfXML)(this.__PatientList))._DeserializeFixParents(this);
            }
            if ((this.__PeopleList != null)) {
                ((Altatec.MessageFramework.Xml.IEmfXML)(this.__PeopleList))._DeserializeFixParents(this);
            }
        }
                    
        public bool PatientList_IsDefined { 
            get { 
                if ((this.__PatientList == null)) {
                    return false;
                }
                if ((this.__PatientList != null)) {
                    return ((Altatec.MessageFramework.Xml.IEmfXML)(this.__PatientList))._IsDefined();
                }
                return true;
            }
        }
        
        public bool PeopleList_IsDefined { 
            get { 
                if ((this.__PeopleList == null)) {
                    return false;
                }
                if ((this.__PeopleList != null)) {
                    return ((Altatec.MessageFramework.Xml.IEmfXML)(this.__PeopleList))._IsDefined();
                }
                return true;
            }
        }
        #region IEmfXMLRootElement Members
   		
   		
   		public string TargetNamespace() {
   			return "http://www.altatec.com/emisopen/MedicalRecord";
   		}
   		
   		public System.Xml.Serialization.XmlSerializerNamespaces GetNamespaces() {
   			   			
   			System.Xml.Serialization.XmlSerializerNamespaces emfXmlNS = new System.Xml.Serialization.XmlSerializerNamespaces();
   			emfXmlNS.Add("", "http://www.altatec.com/emisopen/MedicalRecord");
   			emfXmlNS.Add("xs", "http://www.w3.org/2001/XMLSchema");
   			emfXmlNS.Add("xsi", "http://www.w3.org/2001/XMLSchema-instance");
   			   			
   			return emfXmlNS;
   		}
   		
   		public string RootElementName {
   			get {
   				return "PatientMatches";
   			}
   		}
   		
		public string _xmlRootXSD {
			get {
				return "EomPatientMatches37.xsd";
			}
		}
		
		public bool Validate(out string error)
        {
			Altatec.MessageFramework.Xml.EmfXmlValidation v = new Altatec.MessageFramework.Xml.EmfXmlValidation();
            System.Reflection.Assembly ass;

			ass = System.Reflection.Assembly.GetExecutingAssembly();

			return v.Validate(Xml, this, ass, out error);
        }
		
		public static bool Validate(string xml, out string error)
        {
			Altatec.MessageFramework.Xml.EmfXmlValidation v = new Altatec.MessageFramework.Xml.EmfXmlValidation();
            System.Reflection.Assembly ass;

			ass = System.Reflection.Assembly.GetExecutingAssembly();

            return v.Validate(xml, "EomPatientMatches37.xsd", ass, out error);
        }
		
   		public string RootXML() {
			return Xml;
        }
        #endregion
   		#region IEmfXMLNameManglerHandler Members
		
		public string _NameMangled(string elementName) {
			if ((elementName == "Person")) {
				return "PeopleList";
			}
			if ((elementName == "Patient")) {
				return "PatientList";
			}
			return null;
		}
        #endregion
    
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.Serializable()]
    public class PatientMatchesPatient :  RegistrationType  {
        
        private StatusType __CurrentStatus;
        
        [System.Xml.Serialization.XmlElementAttribute("CurrentStatus", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public StatusType CurrentStatus {
            get {
				if ((this._AltatecOpts.DefaultCreate == true)) {
					if ((this.__CurrentStatus == null)) {
						this.__CurrentStatus = new StatusType(this);
                    }
				}
                return this.__CurrentStatus;
            }
            set {
                this.__CurrentStatus = value;
                if ((this.__CurrentStatus != null)) {
                    ((Altatec.MessageFramework.Xml.IEmfXML)(this.__CurrentStatus))._DeserializeFixParents(this);
                }
            }
        }
        
        public override string Xml {
            get {
				return Altatec.MessageFramework.Xml.EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }
        
        public static new PatientMatchesPatient FromXml(string Xml) {
			PatientMatchesPatient t = ((PatientMatchesPatient)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml( Xml, typeof(PatientMatchesPatient))));
			t._DeserializeFixParents(null);
			return t;
        }
        
        public static new PatientMatchesPatient FromXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
			PatientMatchesPatient t = ((PatientMatchesPatient)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml( Xml, typeof(PatientMatchesPatient))));
			t._AltatecOpts = xmlOptions;
			t._DeserializeFixParents(null);
			return t;
        }
        
        public static new PatientMatchesPatient FromLegacyXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
			PatientMatchesPatient t = new PatientMatchesPatient(xmlOptions);
			Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, t);
			return t;
        }
        
        public static new PatientMatchesPatient FromLegacyXml(string Xml) {
			PatientMatchesPatient t = new PatientMatchesPatient(true, false);
			Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, t);
			return t;
        }
        
        public override void InitAttrs() {
            base.InitAttrs();
        }
        
        public override void ClearAttributes() {
			base.ClearAttributes();
        }
        
        public PatientMatchesPatient(Altatec.MessageFramework.Xml.IEmfXML parentObj):
                base(parentObj) {
			this.ClearAttributes();
            this.InitAttrs();
        }
        
        public PatientMatchesPatient(Altatec.MessageFramework.Xml.EmfXmlOptions opts):
                base(opts) {
			this.ClearAttributes();
            this.InitAttrs();
        }
        
        public PatientMatchesPatient():
                base(((Altatec.MessageFramework.Xml.IEmfXML)(null))) {
			this.ClearAttributes();
            this.InitAttrs();
        }
        
        public PatientMatchesPatient(bool DefaultCreate, bool DefaultAttributes):
                base(((Altatec.MessageFramework.Xml.IEmfXML)(null))) {
            this._AltatecOpts.DefaultCreate = DefaultCreate;
            this._AltatecOpts.DefaultAttributes = DefaultAttributes;
			this.ClearAttributes();
            this.InitAttrs();
        }

        public override void _DeserializeFixParents(Altatec.MessageFramework.Xml.IEmfXML parentObj) {
            base._DeserializeFixParents(parentObj);
            if ((this.__CurrentStatus != null)) {
                ((Altatec.MessageFramework.Xml.IEmfXML)(this.__CurrentStatus))._DeserializeFixParents(this);
            }
        }
                    
        public bool CurrentStatus_IsDefined { 
            get { 
                if ((this.__CurrentStatus == null)) {
                    return false;
                }
                if ((this.__CurrentStatus != null)) {
                    return ((Altatec.MessageFramework.Xml.IEmfXML)(this.__CurrentStatus))._IsDefined();
                }
                return true;
            }
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.Serializable()]
    public class MedicalRecordTypeMessageInformationMessagePurposeGet :  Altatec.MessageFramework.Xml.EmfXmlBaseType  {
        
        private MedicalRecordTypeMessageInformationMessagePurposeGetMRGetType __MRGetType;
        
        private string __DataSet;
        
        private string __SessionID;
        
        public MedicalRecordTypeMessageInformationMessagePurposeGetMRGetType MRGetType {
            get {
				if ((this._AltatecOpts.Filters.GetFilter == null)) {
					return this.__MRGetType;
				}
				else {
					return ((MedicalRecordTypeMessageInformationMessagePurposeGetMRGetType)(this._AltatecOpts.Filters.GetFilter(this, "MRGetType", this.__MRGetType)));
				}
            }
            set {
				object __tmpValue = SetFilter(value, "MRGetType");
				if ((__tmpValue != null)) {
					this.__MRGetType = ((MedicalRecordTypeMessageInformationMessagePurposeGetMRGetType)(__tmpValue));
				}
            }
        }
        
        public string DataSet {
            get {
				if ((this._AltatecOpts.Filters.GetFilter == null)) {
					return this.__DataSet;
				}
				else {
					return ((string)(this._AltatecOpts.Filters.GetFilter(this, "DataSet", this.__DataSet)));
				}
            }
            set {
				object __tmpValue = SetFilter(value, "DataSet");
				if ((__tmpValue != null)) {
					this.__DataSet = ((string)(__tmpValue));
				}
            }
        }
        
        public string SessionID {
            get {
				if ((this._AltatecOpts.Filters.GetFilter == null)) {
					return this.__SessionID;
				}
				else {
					return ((string)(this._AltatecOpts.Filters.GetFilter(this, "SessionID", this.__SessionID)));
				}
            }
            set {
				object __tmpValue = SetFilter(value, "SessionID");
				if ((__tmpValue != null)) {
					this.__SessionID = ((string)(__tmpValue));
				}
            }
        }
        
        public virtual string Xml {
            get {
				return Altatec.MessageFramework.Xml.EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }
        
        public static MedicalRecordTypeMessageInformationMessagePurposeGet FromXml(string Xml) {
			MedicalRecordTypeMessageInformationMessagePurposeGet t = ((MedicalRecordTypeMessageInformationMessagePurposeGet)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml( Xml, typeof(MedicalRecordTypeMessageInformationMessagePurposeGet))));
			t._DeserializeFixParents(null);
			return t;
        }
        
        public static MedicalRecordTypeMessageInformationMessagePurposeGet FromXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
			MedicalRecordTypeMessageInformationMessagePurposeGet t = ((MedicalRecordTypeMessageInformationMessagePurposeGet)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml( Xml, typeof(MedicalRecordTypeMessageInformationMessagePurposeGet))));
			t._AltatecOpts = xmlOptions;
			t._DeserializeFixParents(null);
			return t;
        }
        
        public static MedicalRecordTypeMessageInformationMessagePurposeGet FromLegacyXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
			MedicalRecordTypeMessageInformationMessagePurposeGet t = new MedicalRecordTypeMessageInformationMessagePurposeGet(xmlOptions);
			Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, t);
			return t;
        }
        
        public static MedicalRecordTypeMessageInformationMessagePurposeGet FromLegacyXml(string Xml) {
			MedicalRecordTypeMessageInformationMessagePurposeGet t = new MedicalRecordTypeMessageInformationMessagePurposeGet(true, false);
			Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, t);
			return t;
        }
        
        public override void InitAttrs() {
            base.InitAttrs();
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string MRGetTypeStringRep {
            get {
                return ((string)(Altatec.MessageFramework.Xml.EmfEnum.XMLString(this.MRGetType)));
            }
            set {
				this.MRGetType = ((MedicalRecordTypeMessageInformationMessagePurposeGetMRGetType)(Altatec.MessageFramework.Xml.EmfEnum.Parse(typeof(MedicalRecordTypeMessageInformationMessagePurposeGetMRGetType), value)));
            }
        }
        
        public override void ClearAttributes() {
			base.ClearAttributes();
        }
        
        public MedicalRecordTypeMessageInformationMessagePurposeGet(Altatec.MessageFramework.Xml.IEmfXML parentObj):
                base(parentObj) {
			this.ClearAttributes();
            this.InitAttrs();
        }
        
        public MedicalRecordTypeMessageInformationMessagePurposeGet(Altatec.MessageFramework.Xml.EmfXmlOptions opts):
                base(opts) {
			this.ClearAttributes();
            this.InitAttrs();
        }
        
        public MedicalRecordTypeMessageInformationMessagePurposeGet():
                base(null) {
			this.ClearAttributes();
            this.InitAttrs();
        }
        
        public MedicalRecordTypeMessageInformationMessagePurposeGet(bool DefaultCreate, bool DefaultAttributes):
                base(null) {
            this._AltatecOpts.DefaultCreate = DefaultCreate;
            this._AltatecOpts.DefaultAttributes = DefaultAttributes;
			this.ClearAttributes();
            this.InitAttrs();
        }

        public override void _DeserializeFixParents(Altatec.MessageFramework.Xml.IEmfXML parentObj) {
            base._DeserializeFixParents(parentObj);
			if ((this._AltatecOpts.Filters.SetFilter != null)) {
				this.SessionID = this.__SessionID;
				this.DataSet = this.__DataSet;
				this.MRGetType = this.__MRGetType;
			}
        }
                    
        public bool SessionID_IsDefined { 
            get { 
                return (!((this.__SessionID == null)));
            }
        }
        
        public bool DataSet_IsDefined { 
            get { 
                return (!((this.__DataSet == null)));
            }
        }
    }
    
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.Serializable()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
    public class MedicalRecordTypeMessageInformationMessagePurposePost : Altatec.MessageFramework.Xml.EmfXmlBaseType {
        
        private MedicalRecordTypeMessageInformationMessagePurposePostPostType __PostType;
        
        private string __SessionID;
        
        public MedicalRecordTypeMessageInformationMessagePurposePostPostType PostType {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__PostType;
                }
                else {
                    return ((MedicalRecordTypeMessageInformationMessagePurposePostPostType)(this._AltatecOpts.Filters.GetFilter(this, "PostType", this.__PostType)));
                }
            }
            set {
                object __tmpValue = this.SetFilter(value, "PostType");
                if ((__tmpValue != null)) {
                    this.__PostType = ((MedicalRecordTypeMessageInformationMessagePurposePostPostType)(__tmpValue));
                }
            }
        }
        
        public string SessionID {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__SessionID;
                }
                else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "SessionID", this.__SessionID)));
                }
            }
            set {
                object __tmpValue = this.SetFilter(value, "SessionID");
                if ((__tmpValue != null)) {
                    this.__SessionID = ((string)(__tmpValue));
                }
            }
        }
        
        public virtual string Xml {
            get {
                return Altatec.MessageFramework.Xml.EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }
        
        public static MedicalRecordTypeMessageInformationMessagePurposePost FromXml(string Xml) {
            MedicalRecordTypeMessageInformationMessagePurposePost t = ((MedicalRecordTypeMessageInformationMessagePurposePost)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(MedicalRecordTypeMessageInformationMessagePurposePost))));
            t._DeserializeFixParents(null);
            return t;
        }
        
        public static MedicalRecordTypeMessageInformationMessagePurposePost FromXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            MedicalRecordTypeMessageInformationMessagePurposePost t = ((MedicalRecordTypeMessageInformationMessagePurposePost)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(MedicalRecordTypeMessageInformationMessagePurposePost))));
            t._AltatecOpts = xmlOptions;
            t._DeserializeFixParents(null);
            return t;
        }
        
        public static MedicalRecordTypeMessageInformationMessagePurposePost FromLegacyXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            MedicalRecordTypeMessageInformationMessagePurposePost t = new MedicalRecordTypeMessageInformationMessagePurposePost(xmlOptions);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, t);
            return t;
        }
        
        public static MedicalRecordTypeMessageInformationMessagePurposePost FromLegacyXml(string Xml) {
            MedicalRecordTypeMessageInformationMessagePurposePost t = new MedicalRecordTypeMessageInformationMessagePurposePost(true, false);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, t);
            return t;
        }
        
        public override void InitAttrs() {
            base.InitAttrs();
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string PostTypeStringRep {
            get {
                return ((string)(Altatec.MessageFramework.Xml.EmfEnum.XMLString(this.PostType)));
            }
            set {
                this.PostType = ((MedicalRecordTypeMessageInformationMessagePurposePostPostType)(Altatec.MessageFramework.Xml.EmfEnum.Parse(typeof(MedicalRecordTypeMessageInformationMessagePurposePostPostType), value)));
            }
        }
        
        public override void ClearAttributes() {
            base.ClearAttributes();
        }
        
        public MedicalRecordTypeMessageInformationMessagePurposePost(Altatec.MessageFramework.Xml.IEmfXML parentObj) : 
                base(parentObj) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public MedicalRecordTypeMessageInformationMessagePurposePost(Altatec.MessageFramework.Xml.EmfXmlOptions opts) : 
                base(opts) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public MedicalRecordTypeMessageInformationMessagePurposePost() : 
                base(null) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public MedicalRecordTypeMessageInformationMessagePurposePost(bool DefaultCreate, bool DefaultAttributes) : 
                base(null) {
            this._AltatecOpts.DefaultCreate = DefaultCreate;
            this._AltatecOpts.DefaultAttributes = DefaultAttributes;
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public override void _DeserializeFixParents(Altatec.MessageFramework.Xml.IEmfXML parentObj) {
            base._DeserializeFixParents(parentObj);
            if ((this._AltatecOpts.Filters.SetFilter != null)) {
                this.SessionID = this.__SessionID;
                this.PostType = this.__PostType;
            }
        }
        
        public bool SessionID_IsDefined {
            get {
                return (!((this.__SessionID == null)));
            }
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.Serializable()]
    public class MedicalRecordTypeMessageInformationMessagingError : Altatec.MessageFramework.Xml.EmfXmlBaseType {
        
        private string __ErrorString;
        
        private string __Errornumber;
        
        public string ErrorString {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__ErrorString;
                }
                else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "ErrorString", this.__ErrorString)));
                }
            }
            set {
                object __tmpValue = this.SetFilter(value, "ErrorString");
                if ((__tmpValue != null)) {
                    this.__ErrorString = ((string)(__tmpValue));
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="integer")]
        public string Errornumber {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__Errornumber;
                }
                else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "Errornumber", this.__Errornumber)));
                }
            }
            set {
                object __tmpValue = this.SetFilter(value, "Errornumber");
                if ((__tmpValue != null)) {
                    this.__Errornumber = ((string)(__tmpValue));
                }
            }
        }
        
        public virtual string Xml {
            get {
                return Altatec.MessageFramework.Xml.EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }
        
        public static MedicalRecordTypeMessageInformationMessagingError FromXml(string Xml) {
            MedicalRecordTypeMessageInformationMessagingError t = ((MedicalRecordTypeMessageInformationMessagingError)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(MedicalRecordTypeMessageInformationMessagingError))));
            t._DeserializeFixParents(null);
            return t;
        }
        
        public static MedicalRecordTypeMessageInformationMessagingError FromXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            MedicalRecordTypeMessageInformationMessagingError t = ((MedicalRecordTypeMessageInformationMessagingError)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(MedicalRecordTypeMessageInformationMessagingError))));
            t._AltatecOpts = xmlOptions;
            t._DeserializeFixParents(null);
            return t;
        }
        
        public static MedicalRecordTypeMessageInformationMessagingError FromLegacyXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            MedicalRecordTypeMessageInformationMessagingError t = new MedicalRecordTypeMessageInformationMessagingError(xmlOptions);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, t);
            return t;
        }
        
        public static MedicalRecordTypeMessageInformationMessagingError FromLegacyXml(string Xml) {
            MedicalRecordTypeMessageInformationMessagingError t = new MedicalRecordTypeMessageInformationMessagingError(true, false);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, t);
            return t;
        }
        
        public override void InitAttrs() {
            base.InitAttrs();
        }
        
        public override void ClearAttributes() {
            base.ClearAttributes();
        }
        
        public MedicalRecordTypeMessageInformationMessagingError(Altatec.MessageFramework.Xml.IEmfXML parentObj) : 
                base(parentObj) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public MedicalRecordTypeMessageInformationMessagingError(Altatec.MessageFramework.Xml.EmfXmlOptions opts) : 
                base(opts) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public MedicalRecordTypeMessageInformationMessagingError() : 
                base(null) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public MedicalRecordTypeMessageInformationMessagingError(bool DefaultCreate, bool DefaultAttributes) : 
                base(null) {
            this._AltatecOpts.DefaultCreate = DefaultCreate;
            this._AltatecOpts.DefaultAttributes = DefaultAttributes;
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public override void _DeserializeFixParents(Altatec.MessageFramework.Xml.IEmfXML parentObj) {
            base._DeserializeFixParents(parentObj);
            if ((this._AltatecOpts.Filters.SetFilter != null)) {
                this.Errornumber = this.__Errornumber;
                this.ErrorString = this.__ErrorString;
            }
        }
        
        public bool Errornumber_IsDefined {
            get {
                return (!((this.__Errornumber == null)));
            }
        }
        
        public bool ErrorString_IsDefined {
            get {
                return (!((this.__ErrorString == null)));
            }
        }
    }
}
