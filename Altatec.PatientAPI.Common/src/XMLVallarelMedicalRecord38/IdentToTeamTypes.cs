namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38
{
    using System.Xml.Serialization;
    using System.Diagnostics;
    using Altatec.MessageFramework.Xml;	

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TeamType))]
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
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(InvestigationType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(EDIOrderType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TestRequestHeaderType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ConsultationType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ItemBaseType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CodedItemBaseType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AlertType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TestRequestType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AttachmentType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AllergyType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ReferralType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DiaryType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(EventType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MedicationType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IssueType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MixtureItemType))]
    public partial class IdentType : EmfXmlBaseType
    {
        
        private string __DBID;
        
        private string __RefID;
        
        private string __GUID;
        
        private string __FileStatus;
        
        private string __OldGUID;
                

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="integer")]
        public string DBID
        {
            get
            {
				if (_AltatecOpts.Filters.GetFilter != null)
				{
					return (string)_AltatecOpts.Filters.GetFilter(this, "DBID", __DBID);
				}
				
                return this.__DBID;
            }
            set
            {
				object __var = SetFilter(value, "DBID");

				if (__var != null)
				{
					this.__DBID = (string)__var;
				}
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="integer")]
        public string RefID
        {
            get
            {
				if (_AltatecOpts.Filters.GetFilter != null)
				{
					return (string)_AltatecOpts.Filters.GetFilter(this, "RefID", __RefID);
				}
				
                return this.__RefID;
            }
            set
            {
				object __var = SetFilter(value, "RefID");

				if (__var != null)
				{
					this.__RefID = (string)__var;
				}
            }
        }
        
        /// <remarks/>
        public string GUID
        {
            get
            {
				if (_AltatecOpts.Filters.GetFilter != null)
				{
					return (string)_AltatecOpts.Filters.GetFilter(this, "GUID", __GUID);
				}
				
                return this.__GUID;
            }
            set
            {
				object __var = SetFilter(value, "GUID");

				if (__var != null)
				{
					this.__GUID = (string)__var;
				}
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="integer")]
        public string FileStatus
        {
            get
            {
				if (_AltatecOpts.Filters.GetFilter != null)
				{
					return (string)_AltatecOpts.Filters.GetFilter(this, "FileStatus", __FileStatus);
				}
				
                return this.__FileStatus;
            }
            set
            {
				object __var = SetFilter(value, "FileStatus");

				if (__var != null)
				{
					this.__FileStatus = (string)__var;
				}
            }
        }
        
        /// <remarks/>
        public string OldGUID
        {
            get
            {
				if (_AltatecOpts.Filters.GetFilter != null)
				{
					return (string)_AltatecOpts.Filters.GetFilter(this, "OldGUID", __OldGUID);
				}
				
                return this.__OldGUID;
            }
            set
            {
				object __var = SetFilter(value, "OldGUID");

				if (__var != null)
				{
					this.__OldGUID = (string)__var;
				}
            }
        }
		                

        /// <remarks/>
		public virtual string Xml
		{
			get
			{
				return EmfXMLSerializer.ToXml(this, this.GetType());
			}
		}

		/// <remarks/>
		public static new IdentType FromXml(string Xml)
		{
			IdentType obj = (IdentType) EmfXMLSerializer.FromXml(Xml, typeof(IdentType));
			obj._DeserializeFixParents(null);
			return obj;
		}

		/// <remarks/>
		public static new IdentType FromXml(string Xml, EmfXmlOptions xmlOptions)
		{
			IdentType obj = (IdentType) EmfXMLSerializer.FromXml(Xml, typeof(IdentType));
			obj._AltatecOpts = xmlOptions;
			obj._DeserializeFixParents(null);
			return obj;
		}

		public static new IdentType FromLegacyXml(string Xml, EmfXmlOptions xmlOptions)
		{
			IdentType obj = new IdentType(xmlOptions);
			EmfXMLSerializer.FromLegacyXml(Xml, obj);
			return obj;
		}

		public static new IdentType FromLegacyXml(string Xml)
		{
			IdentType obj = new IdentType(true,false);
			EmfXMLSerializer.FromLegacyXml(Xml, obj);
			return obj;
		}

		/// <remarks/> 
		public override void InitAttrs()
		{
			base.InitAttrs();
            
		}

		/// <remarks/> 
		public override void ClearAttributes()
		{
			base.ClearAttributes();
		}

		/// <remarks/> 
		public IdentType(IEmfXML parentObj) : base(parentObj)
		{
			ClearAttributes();
			InitAttrs();
		}

		/// <remarks/> 
		public IdentType(EmfXmlOptions opts) : base(opts)
		{
			ClearAttributes();
			InitAttrs();
		}

		/// <remarks/>
		public IdentType() : base(null)
		{
			ClearAttributes();
			InitAttrs();
		}

		/// <remarks/>
		public IdentType(bool DefaultCreate, bool DefaultAttributes) : base(null)
		{
			_AltatecOpts.DefaultCreate = DefaultCreate;
			_AltatecOpts.DefaultAttributes = DefaultAttributes;
			ClearAttributes();
			InitAttrs();
		}

		/// <remarks/>
		public override void _DeserializeFixParents(IEmfXML parentObj)
		{
			base._DeserializeFixParents(parentObj);            
            
			if (_AltatecOpts.Filters.SetFilter != null)
			{
				RefID = __RefID;
				FileStatus = __FileStatus;
				OldGUID = __OldGUID;
				GUID = __GUID;
				DBID = __DBID;
			}
		}


	/// <remarks/>
	public bool FileStatus_IsDefined
	{
		get
		{
			return (__FileStatus != null);
		}
	}

	/// <remarks/>
	public bool DBID_IsDefined
	{
		get
		{
			return (__DBID != null);
		}
	}

	/// <remarks/>
	public bool RefID_IsDefined
	{
		get
		{
			return (__RefID != null);
		}
	}

	/// <remarks/>
	public bool OldGUID_IsDefined
	{
		get
		{
			return (__OldGUID != null);
		}
	}

	/// <remarks/>
	public bool GUID_IsDefined
	{
		get
		{
			return (__GUID != null);
		}
	}
	}

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord", IsNullable=true)]
    public partial class PeopleListType : EmfXmlBaseType
    {
        
        private PersonTypeCollection __Person;
                

        /// <remarks/>
		[XmlElement("Person", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		public PersonType[] _Person
		{
			get
			{
				return PersonTypeCollection.ToArray(__Person);
			}
			set
			{
				__Person = PersonTypeCollection.FromArray(value);
				
			    if (__Person != null) { __Person._DeserializeFixParents(this); }
			    
			}
		}
        
		/// <remarks/>
		[XmlIgnoreAttribute()]
        public PersonTypeCollection Person
        {
            get
            {
                if (__Person == null) 
				{
					__Person = new PersonTypeCollection(this);
				}
				
                return this.__Person;

            }
            set
            {
                this.__Person = value;
				
				if (__Person != null) { __Person._DeserializeFixParents(this); }
            }
        }
		                

        /// <remarks/>
		public virtual string Xml
		{
			get
			{
				return EmfXMLSerializer.ToXml(this, this.GetType());
			}
		}

		/// <remarks/>
		public static new PeopleListType FromXml(string Xml)
		{
			PeopleListType obj = (PeopleListType) EmfXMLSerializer.FromXml(Xml, typeof(PeopleListType));
			obj._DeserializeFixParents(null);
			return obj;
		}

		/// <remarks/>
		public static new PeopleListType FromXml(string Xml, EmfXmlOptions xmlOptions)
		{
			PeopleListType obj = (PeopleListType) EmfXMLSerializer.FromXml(Xml, typeof(PeopleListType));
			obj._AltatecOpts = xmlOptions;
			obj._DeserializeFixParents(null);
			return obj;
		}

		public static new PeopleListType FromLegacyXml(string Xml, EmfXmlOptions xmlOptions)
		{
			PeopleListType obj = new PeopleListType(xmlOptions);
			EmfXMLSerializer.FromLegacyXml(Xml, obj);
			return obj;
		}

		public static new PeopleListType FromLegacyXml(string Xml)
		{
			PeopleListType obj = new PeopleListType(true,false);
			EmfXMLSerializer.FromLegacyXml(Xml, obj);
			return obj;
		}

		/// <remarks/> 
		public override void InitAttrs()
		{
			base.InitAttrs();
            
		}

		/// <remarks/> 
		public override void ClearAttributes()
		{
			base.ClearAttributes();
		}

		/// <remarks/> 
		public PeopleListType(IEmfXML parentObj) : base(parentObj)
		{
			ClearAttributes();
			InitAttrs();
		}

		/// <remarks/> 
		public PeopleListType(EmfXmlOptions opts) : base(opts)
		{
			ClearAttributes();
			InitAttrs();
		}

		/// <remarks/>
		public PeopleListType() : base(null)
		{
			ClearAttributes();
			InitAttrs();
		}

		/// <remarks/>
		public PeopleListType(bool DefaultCreate, bool DefaultAttributes) : base(null)
		{
			_AltatecOpts.DefaultCreate = DefaultCreate;
			_AltatecOpts.DefaultAttributes = DefaultAttributes;
			ClearAttributes();
			InitAttrs();
		}

		/// <remarks/>
		public override void _DeserializeFixParents(IEmfXML parentObj)
		{
			base._DeserializeFixParents(parentObj);            
            
			if (__Person != null) { __Person._DeserializeFixParents(this); }
			
			
		}
    
	/// <remarks/>
	public bool Person_IsDefined
	{
		get
		{
			if (__Person == null) { return false; }
			
			if (__Person != null) { return ((IEmfXML)__Person)._IsDefined(); }
			
			return true;
		}
	}
	}

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord", IsNullable=true)]
    public partial class LocationListType : EmfXmlBaseType
    {
        
        private LocationTypeCollection __Location;
                

        /// <remarks/>
		[XmlElement("Location", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		public LocationType[] _Location
		{
			get
			{
				return LocationTypeCollection.ToArray(__Location);
			}
			set
			{
				__Location = LocationTypeCollection.FromArray(value);
				
			    if (__Location != null) { __Location._DeserializeFixParents(this); }
			    
			}
		}
        
		/// <remarks/>
		[XmlIgnoreAttribute()]
        public LocationTypeCollection Location
        {
            get
            {
                if (__Location == null) 
				{
					__Location = new LocationTypeCollection(this);
				}
				
                return this.__Location;

            }
            set
            {
                this.__Location = value;
				
				if (__Location != null) { __Location._DeserializeFixParents(this); }
            }
        }
		                

        /// <remarks/>
		public virtual string Xml
		{
			get
			{
				return EmfXMLSerializer.ToXml(this, this.GetType());
			}
		}

		/// <remarks/>
		public static new LocationListType FromXml(string Xml)
		{
			LocationListType obj = (LocationListType) EmfXMLSerializer.FromXml(Xml, typeof(LocationListType));
			obj._DeserializeFixParents(null);
			return obj;
		}

		/// <remarks/>
		public static new LocationListType FromXml(string Xml, EmfXmlOptions xmlOptions)
		{
			LocationListType obj = (LocationListType) EmfXMLSerializer.FromXml(Xml, typeof(LocationListType));
			obj._AltatecOpts = xmlOptions;
			obj._DeserializeFixParents(null);
			return obj;
		}

		public static new LocationListType FromLegacyXml(string Xml, EmfXmlOptions xmlOptions)
		{
			LocationListType obj = new LocationListType(xmlOptions);
			EmfXMLSerializer.FromLegacyXml(Xml, obj);
			return obj;
		}

		public static new LocationListType FromLegacyXml(string Xml)
		{
			LocationListType obj = new LocationListType(true,false);
			EmfXMLSerializer.FromLegacyXml(Xml, obj);
			return obj;
		}

		/// <remarks/> 
		public override void InitAttrs()
		{
			base.InitAttrs();
            
		}

		/// <remarks/> 
		public override void ClearAttributes()
		{
			base.ClearAttributes();
		}

		/// <remarks/> 
		public LocationListType(IEmfXML parentObj) : base(parentObj)
		{
			ClearAttributes();
			InitAttrs();
		}

		/// <remarks/> 
		public LocationListType(EmfXmlOptions opts) : base(opts)
		{
			ClearAttributes();
			InitAttrs();
		}

		/// <remarks/>
		public LocationListType() : base(null)
		{
			ClearAttributes();
			InitAttrs();
		}

		/// <remarks/>
		public LocationListType(bool DefaultCreate, bool DefaultAttributes) : base(null)
		{
			_AltatecOpts.DefaultCreate = DefaultCreate;
			_AltatecOpts.DefaultAttributes = DefaultAttributes;
			ClearAttributes();
			InitAttrs();
		}

		/// <remarks/>
		public override void _DeserializeFixParents(IEmfXML parentObj)
		{
			base._DeserializeFixParents(parentObj);            
            
			if (__Location != null) { __Location._DeserializeFixParents(this); }
			
			
		}
    
	/// <remarks/>
	public bool Location_IsDefined
	{
		get
		{
			if (__Location == null) { return false; }
			
			if (__Location != null) { return ((IEmfXML)__Location)._IsDefined(); }
			
			return true;
		}
	}
	}

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord", IsNullable=true)]
    public partial class LocationTypeListType : EmfXmlBaseType
    {
        
        private TypeOfLocationTypeCollection __LocationType;
                

        /// <remarks/>
		[XmlElement("LocationType", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		public TypeOfLocationType[] _LocationType
		{
			get
			{
				return TypeOfLocationTypeCollection.ToArray(__LocationType);
			}
			set
			{
				__LocationType = TypeOfLocationTypeCollection.FromArray(value);
				
			    if (__LocationType != null) { __LocationType._DeserializeFixParents(this); }
			    
			}
		}
        
		/// <remarks/>
		[XmlIgnoreAttribute()]
        public TypeOfLocationTypeCollection LocationType
        {
            get
            {
                if (__LocationType == null) 
				{
					__LocationType = new TypeOfLocationTypeCollection(this);
				}
				
                return this.__LocationType;

            }
            set
            {
                this.__LocationType = value;
				
				if (__LocationType != null) { __LocationType._DeserializeFixParents(this); }
            }
        }
		                

        /// <remarks/>
		public virtual string Xml
		{
			get
			{
				return EmfXMLSerializer.ToXml(this, this.GetType());
			}
		}

		/// <remarks/>
		public static new LocationTypeListType FromXml(string Xml)
		{
			LocationTypeListType obj = (LocationTypeListType) EmfXMLSerializer.FromXml(Xml, typeof(LocationTypeListType));
			obj._DeserializeFixParents(null);
			return obj;
		}

		/// <remarks/>
		public static new LocationTypeListType FromXml(string Xml, EmfXmlOptions xmlOptions)
		{
			LocationTypeListType obj = (LocationTypeListType) EmfXMLSerializer.FromXml(Xml, typeof(LocationTypeListType));
			obj._AltatecOpts = xmlOptions;
			obj._DeserializeFixParents(null);
			return obj;
		}

		public static new LocationTypeListType FromLegacyXml(string Xml, EmfXmlOptions xmlOptions)
		{
			LocationTypeListType obj = new LocationTypeListType(xmlOptions);
			EmfXMLSerializer.FromLegacyXml(Xml, obj);
			return obj;
		}

		public static new LocationTypeListType FromLegacyXml(string Xml)
		{
			LocationTypeListType obj = new LocationTypeListType(true,false);
			EmfXMLSerializer.FromLegacyXml(Xml, obj);
			return obj;
		}

		/// <remarks/> 
		public override void InitAttrs()
		{
			base.InitAttrs();
            
		}

		/// <remarks/> 
		public override void ClearAttributes()
		{
			base.ClearAttributes();
		}

		/// <remarks/> 
		public LocationTypeListType(IEmfXML parentObj) : base(parentObj)
		{
			ClearAttributes();
			InitAttrs();
		}

		/// <remarks/> 
		public LocationTypeListType(EmfXmlOptions opts) : base(opts)
		{
			ClearAttributes();
			InitAttrs();
		}

		/// <remarks/>
		public LocationTypeListType() : base(null)
		{
			ClearAttributes();
			InitAttrs();
		}

		/// <remarks/>
		public LocationTypeListType(bool DefaultCreate, bool DefaultAttributes) : base(null)
		{
			_AltatecOpts.DefaultCreate = DefaultCreate;
			_AltatecOpts.DefaultAttributes = DefaultAttributes;
			ClearAttributes();
			InitAttrs();
		}

		/// <remarks/>
		public override void _DeserializeFixParents(IEmfXML parentObj)
		{
			base._DeserializeFixParents(parentObj);            
            
			if (__LocationType != null) { __LocationType._DeserializeFixParents(this); }
			
			
		}
    
	/// <remarks/>
	public bool LocationType_IsDefined
	{
		get
		{
			if (__LocationType == null) { return false; }
			
			if (__LocationType != null) { return ((IEmfXML)__LocationType)._IsDefined(); }
			
			return true;
		}
	}
	}

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord", IsNullable=true)]
    public partial class TeamType : IdentType
    {
        
        private string __Name;
        
        private StringCodeType __Speciality;
                

        /// <remarks/>
        public string Name
        {
            get
            {
				if (_AltatecOpts.Filters.GetFilter != null)
				{
					return (string)_AltatecOpts.Filters.GetFilter(this, "Name", __Name);
				}
				
                return this.__Name;
            }
            set
            {
				object __var = SetFilter(value, "Name");

				if (__var != null)
				{
					this.__Name = (string)__var;
				}
            }
        }
        
		/// <remarks/>
		[XmlElement("Speciality", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public StringCodeType Speciality
        {
            get
            {
				if (this._AltatecOpts.DefaultCreate)
				{
					if (__Speciality == null) 
					{
						__Speciality = new StringCodeType(this);
					}
				}
				
                return this.__Speciality;

            }
            set
            {
                this.__Speciality = value;
				
				if (__Speciality != null) { __Speciality._DeserializeFixParents(this); }
            }
        }
		                

        /// <remarks/>
		public override string Xml
		{
			get
			{
				return EmfXMLSerializer.ToXml(this, this.GetType());
			}
		}

		/// <remarks/>
		public static new TeamType FromXml(string Xml)
		{
			TeamType obj = (TeamType) EmfXMLSerializer.FromXml(Xml, typeof(TeamType));
			obj._DeserializeFixParents(null);
			return obj;
		}

		/// <remarks/>
		public static new TeamType FromXml(string Xml, EmfXmlOptions xmlOptions)
		{
			TeamType obj = (TeamType) EmfXMLSerializer.FromXml(Xml, typeof(TeamType));
			obj._AltatecOpts = xmlOptions;
			obj._DeserializeFixParents(null);
			return obj;
		}

		public static new TeamType FromLegacyXml(string Xml, EmfXmlOptions xmlOptions)
		{
			TeamType obj = new TeamType(xmlOptions);
			EmfXMLSerializer.FromLegacyXml(Xml, obj);
			return obj;
		}

		public static new TeamType FromLegacyXml(string Xml)
		{
			TeamType obj = new TeamType(true,false);
			EmfXMLSerializer.FromLegacyXml(Xml, obj);
			return obj;
		}

		/// <remarks/> 
		public override void InitAttrs()
		{
			base.InitAttrs();
            
		}

		/// <remarks/> 
		public override void ClearAttributes()
		{
			base.ClearAttributes();
		}

		/// <remarks/> 
		public TeamType(IEmfXML parentObj) : base(parentObj)
		{
			ClearAttributes();
			InitAttrs();
		}

		/// <remarks/> 
		public TeamType(EmfXmlOptions opts) : base(opts)
		{
			ClearAttributes();
			InitAttrs();
		}

		/// <remarks/>
		public TeamType() : base((IEmfXML)null)
		{
			ClearAttributes();
			InitAttrs();
		}

		/// <remarks/>
		public TeamType(bool DefaultCreate, bool DefaultAttributes) : base((IEmfXML)null)
		{
			_AltatecOpts.DefaultCreate = DefaultCreate;
			_AltatecOpts.DefaultAttributes = DefaultAttributes;
			ClearAttributes();
			InitAttrs();
		}

		/// <remarks/>
		public override void _DeserializeFixParents(IEmfXML parentObj)
		{
			base._DeserializeFixParents(parentObj);            
            
			if (__Speciality != null) { __Speciality._DeserializeFixParents(this); }
			
			if (_AltatecOpts.Filters.SetFilter != null)
			{
				Name = __Name;
			}
		}


	/// <remarks/>
	public bool Speciality_IsDefined
	{
		get
		{
			if (__Speciality == null) { return false; }
			
			if (__Speciality != null) { return ((IEmfXML)__Speciality)._IsDefined(); }
			
			return true;
		}
	}

	/// <remarks/>
	public bool Name_IsDefined
	{
		get
		{
			return (__Name != null);
		}
	}
	}
}
