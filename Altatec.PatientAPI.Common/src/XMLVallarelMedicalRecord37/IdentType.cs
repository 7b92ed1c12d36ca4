namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37
{

    /// <summary>
    /// Complexd Type Class: [ IdentType ]
    /// <quote>Identification information of the patients record.</quote>
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(InvestigationType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RegistrationType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PathologySpecimenType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(StructuredIdentType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PathologyReportType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TypeOfLocationType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(LocationType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ApplicationType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RoleType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AddressType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PersonCategoryType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PersonType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(NoteType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AppointmentType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(StatusType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PathologyTestType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(InvestigationTypeBase))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PathologyInvestigationType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TeamType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(EDIOrderType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TestRequestHeaderType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ConsultationType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CodedItemBaseType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ItemBaseType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IssueType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MixtureItemType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MedicationType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(EventType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AlertType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TestRequestType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AttachmentType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AllergyType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ReferralType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DiaryType))]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
    public class IdentType : Altatec.MessageFramework.Xml.EmfXmlBaseType {
        private string __DBID;
        
        private string __RefID;
        
        private string __GUID;
        
        private string __FileStatus;
        
        private string __OldGUID;

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="integer")]
        public string DBID {
            get {
                if ((base._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__DBID;
                }
                else {
                    return ((string)(base._AltatecOpts.Filters.GetFilter(this, "DBID", this.__DBID)));
                }
            }
            set {
                object val = base.SetFilter(value, "DBID");
                if ((val != null)) {
                    this.__DBID = ((string)(val));
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="integer")]
        public string RefID {
            get {
                if ((base._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__RefID;
                }
                else {
                    return ((string)(base._AltatecOpts.Filters.GetFilter(this, "RefID", this.__RefID)));
                }
            }
            set {
                object val = base.SetFilter(value, "RefID");
                if ((val != null)) {
                    this.__RefID = ((string)(val));
                }
            }
        }
        
        public string GUID {
            get {
                if ((base._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__GUID;
                }
                else {
                    return ((string)(base._AltatecOpts.Filters.GetFilter(this, "GUID", this.__GUID)));
                }
            }
            set {
                object val = base.SetFilter(value, "GUID");
                if ((val != null)) {
                    this.__GUID = ((string)(val));
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="integer")]
        public string FileStatus {
            get {
                if ((base._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__FileStatus;
                }
                else {
                    return ((string)(base._AltatecOpts.Filters.GetFilter(this, "FileStatus", this.__FileStatus)));
                }
            }
            set {
                object val = base.SetFilter(value, "FileStatus");
                if ((val != null)) {
                    this.__FileStatus = ((string)(val));
                }
            }
        }
        
        public string OldGUID {
            get {
                if ((base._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__OldGUID;
                }
                else {
                    return ((string)(base._AltatecOpts.Filters.GetFilter(this, "OldGUID", this.__OldGUID)));
                }
            }
            set {
                object val = base.SetFilter(value, "OldGUID");
                if ((val != null)) {
                    this.__OldGUID = ((string)(val));
                }
            }
        }
       
        virtual public string Xml {
            get {
                return Altatec.MessageFramework.Xml.EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }

        public static IdentType FromXml(string Xml)
        {
            IdentType tmp = ((IdentType)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(IdentType))));

            tmp._DeserializeFixParents(null);

            return tmp;
        }

        public static IdentType FromXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions)
        {
            IdentType tmp = ((IdentType)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(IdentType))));
            
            tmp._AltatecOpts = xmlOptions;
            
            tmp._DeserializeFixParents(null);

            return tmp;
        }

        public static IdentType FromLegacyXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions)
        {
            IdentType altatecObj = new IdentType(xmlOptions);

            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, altatecObj);

            return altatecObj;
        }

        public static IdentType FromLegacyXml(string Xml)
        {
            IdentType altatecObj = new IdentType(true, false);

            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, altatecObj);

            return altatecObj;
        }

        public override void InitAttrs()
        {
            base.InitAttrs();
            
        }
        public override void ClearAttributes()
        {
            base.ClearAttributes();
            
        }
        
        public IdentType(Altatec.MessageFramework.Xml.IEmfXML parentObj) : 
                base(parentObj)
        {
            ClearAttributes();
            
            InitAttrs();
        }

        public IdentType(Altatec.MessageFramework.Xml.EmfXmlOptions opts) : 
            base(opts)
        {
            ClearAttributes();

            InitAttrs();
        }
        
        public IdentType() : 
                base(null)
        {
            ClearAttributes();
            
            InitAttrs();
        }

        public IdentType(bool DefaultCreate, bool DefaultAttributes) : 
                base(null)
        {
            /* Setup object as it will be output */
            base._AltatecOpts.DefaultCreate = DefaultCreate;
            base._AltatecOpts.DefaultAttributes = DefaultAttributes;
            
            ClearAttributes();
            
            InitAttrs();
        }
        
        public override void _DeserializeFixParents(Altatec.MessageFramework.Xml.IEmfXML parentObj) 
        {
            base._DeserializeFixParents(parentObj);

            
            /* Re-apply filter if it is part of the original object */
            if ((base._AltatecOpts.Filters.SetFilter != null)) {
                this.OldGUID = this.__OldGUID;
                this.FileStatus = this.__FileStatus;
                this.GUID = this.__GUID;
                this.RefID = this.__RefID;
                this.DBID = this.__DBID;
            }
        }

        public bool RefID_IsDefined {                        
            get {
                return (this.__RefID != null);
            }

        }
    
        public bool DBID_IsDefined {                        
            get {
                return (this.__DBID != null);
            }

        }
    
        public bool OldGUID_IsDefined {                        
            get {
                return (this.__OldGUID != null);
            }

        }
    
        public bool FileStatus_IsDefined {                        
            get {
                return (this.__FileStatus != null);
            }

        }
    
        public bool GUID_IsDefined {                        
            get {
                return (this.__GUID != null);
            }

        }
        
    }
}
