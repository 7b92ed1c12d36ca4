using Altatec.MessageFramework.Xml;

namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35 {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord", IsNullable=true)]
    public class StructuredIdentType : IdentType, Altatec.MessageFramework.Xml.IEmfXMLChoiceCheck {
        private global::System.Object _Item;

        private ItemChoiceType _ItemElementName;

		public void Item_Set_AgreedID(global::System.String value) {
			this.ItemElementName = ItemChoiceType.AgreedID;
			this.Item = value;
		}

		public void Item_Set_Name(global::System.String value) {
			this.ItemElementName = ItemChoiceType.Name;
			this.Item = value;
		}

        public StructuredIdentTypeNationalCode Item_Create_NationalCode()
        {
			this.ItemElementName = ItemChoiceType.NationalCode;
			StructuredIdentTypeNationalCode _tmpObj = new StructuredIdentTypeNationalCode(this);
            this.Item = _tmpObj;
			return _tmpObj;
        }

		public void Item_Set_NationalCode(StructuredIdentTypeNationalCode value) {
			this.ItemElementName = ItemChoiceType.NationalCode;
			this.Item = value;
			value._DeserializeFixParents(this);
		}

		[System.Xml.Serialization.XmlIgnore]
		public StructuredIdentTypeNationalCode Item_GetAs_NationalCode {
			get {
				return (StructuredIdentTypeNationalCode)this.Item;
			}
		}

        [System.Xml.Serialization.XmlElementAttribute("AgreedID", typeof(global::System.String), Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.Xml.Serialization.XmlElementAttribute("Name", typeof(global::System.String), Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.Xml.Serialization.XmlElementAttribute("NationalCode", typeof(StructuredIdentTypeNationalCode), Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemElementName")]
        
        public object Item {
            get {
               if (this._AltatecOpts.Filters.GetFilter == null)
                   return this._Item;
               else
                   return this._AltatecOpts.Filters.GetFilter(this, "Item", this._Item);
            }
            set {
                global::System.Object filterValue = this.SetFilter(value, "Item");
                if (filterValue != null) {
                    this._Item = filterValue;
                }
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ItemChoiceType ItemElementName {
            get {
               if (this._AltatecOpts.Filters.GetFilter == null)
                   return this._ItemElementName;
               else
                   return (ItemChoiceType)this._AltatecOpts.Filters.GetFilter(this, "ItemElementName", this._ItemElementName);
            }
            set {
                global::System.Object filterValue = this.SetFilter(value, "ItemElementName");
                if (filterValue != null) {
                    this._ItemElementName = (ItemChoiceType)filterValue;
                }
            }
        }

		
		/// <summary>
		/// A full XML representation of the XmlType, used to send the type over the wire.
		/// </summary>
        public override string Xml
        {
            get
            {
                return EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }




		/// <summary>
		/// Deserialize a strongly typed object from its XML string counterpart.
		/// </summary>
		/// <param name="Xml">The XML string that should be deserialized into a strongly typed object.</param>
        public static StructuredIdentType FromXml(global::System.String Xml)
        {
			StructuredIdentType _tmpObj = ((StructuredIdentType)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(StructuredIdentType))));
			_tmpObj._DeserializeFixParents(null);
			return _tmpObj;
        }

		/// <summary>
		/// Deserialize a strongly typed object from its XML string counterpart.
		/// </summary>
		/// <param name="Xml">The XML string that should be deserialized into a strongly typed object.</param>
		/// <param name="xmlOptions">Xml options</param>
        public static StructuredIdentType FromXml(global::System.String Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions)
        {
			StructuredIdentType _tmpObj = ((StructuredIdentType)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(StructuredIdentType))));
			_tmpObj._AltatecOpts = xmlOptions;
			_tmpObj._DeserializeFixParents(null);
			return _tmpObj;
        }

		/// <summary>
		/// Deserialize a strongly typed object from its "legacy" XML string counterpart.
		/// </summary>
		/// <param name="Xml">The XML string that should be deserialized into a strongly typed object.</param>
		/// <param name="xmlOptions">Xml options</param>
        public static StructuredIdentType FromLegacyXml(global::System.String Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions)
        {
			StructuredIdentType _tmpObj = new StructuredIdentType(xmlOptions);
			Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, _tmpObj);
			return _tmpObj;
		}

		/// <summary>
		/// Deserialize a strongly typed object from its "legacy" XML string counterpart.
		/// </summary>
		/// <param name="Xml">The XML string that should be deserialized into a strongly typed object.</param>
        public static StructuredIdentType FromLegacyXml(global::System.String Xml)
        {
			StructuredIdentType _tmpObj = new StructuredIdentType(true, false);
			Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, _tmpObj);
			return _tmpObj;
		}

		
		
		/// <summary>
		/// Initialize element attributes, whose type has fixed values: AltatecOpen.attr+AttrValue
		/// </summary>
        public override void InitAttrs()
        {
            base.InitAttrs();
		}

		/// <summary>
		/// Method to reset all attributes.
		/// Note: If any of the attributes are enum/bool (e.g. having "Specified") variants, then set those as well.
		/// </summary>
		public override void ClearAttributes()
		{
			base.ClearAttributes();
		}

		public StructuredIdentType(global::Altatec.MessageFramework.Xml.IEmfXML parentObj): base(parentObj)
		{
			this.ClearAttributes();
			this.InitAttrs();
		}

		public StructuredIdentType(global::Altatec.MessageFramework.Xml.EmfXmlOptions opts): base(opts)
		{
			this.ClearAttributes();
			this.InitAttrs();
		}

		public StructuredIdentType(): base((global::Altatec.MessageFramework.Xml.IEmfXML)null)
		{
			this.ClearAttributes();
			this.InitAttrs();
		}

		public StructuredIdentType(bool DefaultCreate, bool DefaultAttributes): base((global::Altatec.MessageFramework.Xml.IEmfXML)null)
		{
			this._AltatecOpts.DefaultCreate = DefaultCreate;
			this._AltatecOpts.DefaultAttributes = DefaultAttributes;
			this.ClearAttributes();
			this.InitAttrs();
		}

        public override void _DeserializeFixParents(global::Altatec.MessageFramework.Xml.IEmfXML parentObj)
        {
            base._DeserializeFixParents(parentObj);
			if (this._Item != null)
            {
                if (this._Item is Altatec.MessageFramework.Xml.IEmfXML)
                    ((Altatec.MessageFramework.Xml.IEmfXML)this._Item)._DeserializeFixParents(this);
            }

            if (this._AltatecOpts.Filters.SetFilter != null)
            {
				if (this._Item is Altatec.MessageFramework.Xml.IEmfXML)
				{
						//do nothing
				}
				else
				{
				this.Item = this._Item;
				}
				this.ItemElementName = this._ItemElementName;
            }
        }

        public bool Item_IsDefined
        {
          get
          {
            return this._Item != null;
          }
        }

		public bool _ChoiceDoesElementExists(string elementName)
		{
			if (elementName == "AgreedID")
			{
				return true;
			}
			if (elementName == "Name")
			{
				return true;
			}
			if (elementName == "NationalCode")
			{
				return true;
			}
			return false;
		}

		public object _ComplexChild(string elementName)
		{
			if (elementName == "NationalCode")
			{
				return this.Item_Create_NationalCode();
			}
			return null;
		}

		public void _SetSimpleChild(string elementName, string elementValue)
		{
			if (elementName == "AgreedID")
			{
				this.Item_Set_AgreedID(elementValue);
			}
			if (elementName == "Name")
			{
				this.Item_Set_Name(elementValue);
			}
		}
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
    public class StructuredIdentTypeNationalCode : Altatec.MessageFramework.Xml.EmfXmlBaseType {
        private global::System.String _CodeScheme;

        private global::System.String _Code;
        
        public global::System.String CodeScheme {
            get {
               if (this._AltatecOpts.Filters.GetFilter == null)
                   return this._CodeScheme;
               else
                   return (global::System.String)this._AltatecOpts.Filters.GetFilter(this, "CodeScheme", this._CodeScheme);
            }
            set {
                global::System.Object filterValue = this.SetFilter(value, "CodeScheme");
                if (filterValue != null) {
                    this._CodeScheme = (global::System.String)filterValue;
                }
            }
        }

        public global::System.String Code {
            get {
               if (this._AltatecOpts.Filters.GetFilter == null)
                   return this._Code;
               else
                   return (global::System.String)this._AltatecOpts.Filters.GetFilter(this, "Code", this._Code);
            }
            set {
                global::System.Object filterValue = this.SetFilter(value, "Code");
                if (filterValue != null) {
                    this._Code = (global::System.String)filterValue;
                }
            }
        }
		
		/// <summary>
		/// A full XML representation of the XmlType, used to send the type over the wire.
		/// </summary>
        public virtual string Xml
        {
            get
            {
                return EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }




		/// <summary>
		/// Deserialize a strongly typed object from its XML string counterpart.
		/// </summary>
		/// <param name="Xml">The XML string that should be deserialized into a strongly typed object.</param>
        public static StructuredIdentTypeNationalCode FromXml(global::System.String Xml)
        {
			StructuredIdentTypeNationalCode _tmpObj = ((StructuredIdentTypeNationalCode)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(StructuredIdentTypeNationalCode))));
			_tmpObj._DeserializeFixParents(null);
			return _tmpObj;
        }

		/// <summary>
		/// Deserialize a strongly typed object from its XML string counterpart.
		/// </summary>
		/// <param name="Xml">The XML string that should be deserialized into a strongly typed object.</param>
		/// <param name="xmlOptions">Xml options</param>
        public static StructuredIdentTypeNationalCode FromXml(global::System.String Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions)
        {
			StructuredIdentTypeNationalCode _tmpObj = ((StructuredIdentTypeNationalCode)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(StructuredIdentTypeNationalCode))));
			_tmpObj._AltatecOpts = xmlOptions;
			_tmpObj._DeserializeFixParents(null);
			return _tmpObj;
        }

		/// <summary>
		/// Deserialize a strongly typed object from its "legacy" XML string counterpart.
		/// </summary>
		/// <param name="Xml">The XML string that should be deserialized into a strongly typed object.</param>
		/// <param name="xmlOptions">Xml options</param>
        public static StructuredIdentTypeNationalCode FromLegacyXml(global::System.String Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions)
        {
			StructuredIdentTypeNationalCode _tmpObj = new StructuredIdentTypeNationalCode(xmlOptions);
			Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, _tmpObj);
			return _tmpObj;
		}

		/// <summary>
		/// Deserialize a strongly typed object from its "legacy" XML string counterpart.
		/// </summary>
		/// <param name="Xml">The XML string that should be deserialized into a strongly typed object.</param>
        public static StructuredIdentTypeNationalCode FromLegacyXml(global::System.String Xml)
        {
			StructuredIdentTypeNationalCode _tmpObj = new StructuredIdentTypeNationalCode(true, false);
			Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, _tmpObj);
			return _tmpObj;
		}

		
		
		/// <summary>
		/// Initialize element attributes, whose type has fixed values: AltatecOpen.attr+AttrValue
		/// </summary>
        public override void InitAttrs()
        {
            base.InitAttrs();
		}

		/// <summary>
		/// Method to reset all attributes.
		/// Note: If any of the attributes are enum/bool (e.g. having "Specified") variants, then set those as well.
		/// </summary>
		public override void ClearAttributes()
		{
			base.ClearAttributes();
		}

		public StructuredIdentTypeNationalCode(global::Altatec.MessageFramework.Xml.IEmfXML parentObj): base(parentObj)
		{
			this.ClearAttributes();
			this.InitAttrs();
		}

		public StructuredIdentTypeNationalCode(global::Altatec.MessageFramework.Xml.EmfXmlOptions opts): base(opts)
		{
			this.ClearAttributes();
			this.InitAttrs();
		}

		public StructuredIdentTypeNationalCode(): base(null)
		{
			this.ClearAttributes();
			this.InitAttrs();
		}

		public StructuredIdentTypeNationalCode(bool DefaultCreate, bool DefaultAttributes): base(null)
		{
			this._AltatecOpts.DefaultCreate = DefaultCreate;
			this._AltatecOpts.DefaultAttributes = DefaultAttributes;
			this.ClearAttributes();
			this.InitAttrs();
		}

        public override void _DeserializeFixParents(global::Altatec.MessageFramework.Xml.IEmfXML parentObj)
        {
            base._DeserializeFixParents(parentObj);
            if (this._AltatecOpts.Filters.SetFilter != null)
            {
                    this.Code = this._Code;
                    this.CodeScheme = this._CodeScheme;
            }
        }





        public bool Code_IsDefined
        {
          get
          {
            return this._Code != null;
          }
        }

        public bool CodeScheme_IsDefined
        {
          get
          {
            return this._CodeScheme != null;
          }
        }


    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
    public class TestRequestType : CodedItemBaseType {
        private global::System.String _Reference;
		
		private IdentType _RequestHeaderID;
		
		private global::System.String _SpecimenType;
		
		private StringCodeType _SpecimenTypeCode;

        private global::System.String _CollectionDate;

		private TestRequestTypeStatus _Status;
		private global::System.Boolean _StatusSpecified;

		private global::System.String _LastStatusDate;
		
		private IdentType _ResultsRef;

		private IdentTypeCollection __InvestigationRef;

		private global::System.String _ResultsDate;
        
        public global::System.String Reference {
            get {
               if (this._AltatecOpts.Filters.GetFilter == null)
                   return this._Reference;
               else
                   return (global::System.String)this._AltatecOpts.Filters.GetFilter(this, "Reference", this._Reference);
            }
            set {
                global::System.Object filterValue = this.SetFilter(value, "Reference");
                if (filterValue != null) {
                    this._Reference = (global::System.String)filterValue;
                }
            }
        }

		
		[System.Xml.Serialization.XmlElementAttribute("RequestHeaderID", Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
		public IdentType RequestHeaderID {
			get {
				if (this._AltatecOpts.DefaultCreate)
				{
					if (this._RequestHeaderID == null)
					{
						this._RequestHeaderID = new IdentType(this);
					}
				}
				return this._RequestHeaderID;
			}
			set {
				this._RequestHeaderID = value;
				if (this._RequestHeaderID != null)
				{
					this._RequestHeaderID._DeserializeFixParents(this);
				}
			}
		}

        
        public global::System.String SpecimenType {
            get {
               if (this._AltatecOpts.Filters.GetFilter == null)
                   return this._SpecimenType;
               else
                   return (global::System.String)this._AltatecOpts.Filters.GetFilter(this, "SpecimenType", this._SpecimenType);
            }
            set {
                global::System.Object filterValue = this.SetFilter(value, "SpecimenType");
                if (filterValue != null) {
                    this._SpecimenType = (global::System.String)filterValue;
                }
            }
        }
		
		[System.Xml.Serialization.XmlElementAttribute("SpecimenTypeCode", Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
		public StringCodeType SpecimenTypeCode {
			get {
				if (this._AltatecOpts.DefaultCreate)
				{
					if (this._SpecimenTypeCode == null)
					{
						this._SpecimenTypeCode = new StringCodeType(this);
					}
				}
				return this._SpecimenTypeCode;
			}
			set {
				this._SpecimenTypeCode = value;
				if (this._SpecimenTypeCode != null)
				{
					this._SpecimenTypeCode._DeserializeFixParents(this);
				}
			}
		}

        
        public global::System.String CollectionDate {
            get {
               if (this._AltatecOpts.Filters.GetFilter == null)
                   return this._CollectionDate;
               else
                   return (global::System.String)this._AltatecOpts.Filters.GetFilter(this, "CollectionDate", this._CollectionDate);
            }
            set {
                global::System.Object filterValue = this.SetFilter(value, "CollectionDate");
                if (filterValue != null) {
                    this._CollectionDate = (global::System.String)filterValue;
                }
            }
        }
        
        public TestRequestTypeStatus Status {
            get {
               if (this._AltatecOpts.Filters.GetFilter == null)
                   return this._Status;
               else
                   return (TestRequestTypeStatus)this._AltatecOpts.Filters.GetFilter(this, "Status", this._Status);
            }
            set {
                global::System.Object filterValue = this.SetFilter(value, "Status");
                if (filterValue != null) {
                    this._Status = (TestRequestTypeStatus)filterValue;
                }
                this.StatusSpecified = filterValue != null;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool StatusSpecified {
            get {
                return this._StatusSpecified;
            }
            set {
                this._StatusSpecified = value;
            }
        }

        
        public global::System.String LastStatusDate {
            get {
               if (this._AltatecOpts.Filters.GetFilter == null)
                   return this._LastStatusDate;
               else
                   return (global::System.String)this._AltatecOpts.Filters.GetFilter(this, "LastStatusDate", this._LastStatusDate);
            }
            set {
                global::System.Object filterValue = this.SetFilter(value, "LastStatusDate");
                if (filterValue != null) {
                    this._LastStatusDate = (global::System.String)filterValue;
                }
            }
        }
		
		[System.Xml.Serialization.XmlElementAttribute("ResultsRef", Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
		public IdentType ResultsRef {
			get {
				if (this._AltatecOpts.DefaultCreate)
				{
					if (this._ResultsRef == null)
					{
						this._ResultsRef = new IdentType(this);
					}
				}
				return this._ResultsRef;
			}
			set {
				this._ResultsRef = value;
				if (this._ResultsRef != null)
				{
					this._ResultsRef._DeserializeFixParents(this);
				}
			}
		}

		
		[System.Xml.Serialization.XmlElementAttribute("InvestigationRef", Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
		public IdentType[] _InvestigationRef {
			get {
				return IdentTypeCollection.ToArray(this.__InvestigationRef);
			}
			set {
				this.__InvestigationRef = IdentTypeCollection.FromArray(value);
				if (this.__InvestigationRef != null)
				{
					this.__InvestigationRef._DeserializeFixParents(this);
				}
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public IdentTypeCollection InvestigationRef {
			get {
				if (this.__InvestigationRef == null)
				{
					this.__InvestigationRef = new IdentTypeCollection(this);
				}
				return this.__InvestigationRef;
			}
			set {
				this.__InvestigationRef = value;
				if (this.__InvestigationRef != null)
				{
					this.__InvestigationRef._DeserializeFixParents(this);
				}
			}
		}
        
        public global::System.String ResultsDate {
            get {
               if (this._AltatecOpts.Filters.GetFilter == null)
                   return this._ResultsDate;
               else
                   return (global::System.String)this._AltatecOpts.Filters.GetFilter(this, "ResultsDate", this._ResultsDate);
            }
            set {
                global::System.Object filterValue = this.SetFilter(value, "ResultsDate");
                if (filterValue != null) {
                    this._ResultsDate = (global::System.String)filterValue;
                }
            }
        }
		
		/// <summary>
		/// A full XML representation of the XmlType, used to send the type over the wire.
		/// </summary>
        public override string Xml
        {
            get
            {
                return EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }




		/// <summary>
		/// Deserialize a strongly typed object from its XML string counterpart.
		/// </summary>
		/// <param name="Xml">The XML string that should be deserialized into a strongly typed object.</param>
        public static TestRequestType FromXml(global::System.String Xml)
        {
			TestRequestType _tmpObj = ((TestRequestType)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(TestRequestType))));
			_tmpObj._DeserializeFixParents(null);
			return _tmpObj;
        }

		/// <summary>
		/// Deserialize a strongly typed object from its XML string counterpart.
		/// </summary>
		/// <param name="Xml">The XML string that should be deserialized into a strongly typed object.</param>
		/// <param name="xmlOptions">Xml options</param>
        public static TestRequestType FromXml(global::System.String Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions)
        {
			TestRequestType _tmpObj = ((TestRequestType)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(TestRequestType))));
			_tmpObj._AltatecOpts = xmlOptions;
			_tmpObj._DeserializeFixParents(null);
			return _tmpObj;
        }

		/// <summary>
		/// Deserialize a strongly typed object from its "legacy" XML string counterpart.
		/// </summary>
		/// <param name="Xml">The XML string that should be deserialized into a strongly typed object.</param>
		/// <param name="xmlOptions">Xml options</param>
        public static TestRequestType FromLegacyXml(global::System.String Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions)
        {
			TestRequestType _tmpObj = new TestRequestType(xmlOptions);
			Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, _tmpObj);
			return _tmpObj;
		}

		/// <summary>
		/// Deserialize a strongly typed object from its "legacy" XML string counterpart.
		/// </summary>
		/// <param name="Xml">The XML string that should be deserialized into a strongly typed object.</param>
        public static TestRequestType FromLegacyXml(global::System.String Xml)
        {
			TestRequestType _tmpObj = new TestRequestType(true, false);
			Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, _tmpObj);
			return _tmpObj;
		}

		
		
		/// <summary>
		/// Initialize element attributes, whose type has fixed values: AltatecOpen.attr+AttrValue
		/// </summary>
        public override void InitAttrs()
        {
            base.InitAttrs();
		}

		/// <summary>
		/// Method to reset all attributes.
		/// Note: If any of the attributes are enum/bool (e.g. having "Specified") variants, then set those as well.
		/// </summary>
		public override void ClearAttributes()
		{
			base.ClearAttributes();
			this.StatusSpecified = false;
		}

		public TestRequestType(global::Altatec.MessageFramework.Xml.IEmfXML parentObj): base(parentObj)
		{
			this.ClearAttributes();
			this.InitAttrs();
		}

		public TestRequestType(global::Altatec.MessageFramework.Xml.EmfXmlOptions opts): base(opts)
		{
			this.ClearAttributes();
			this.InitAttrs();
		}

		public TestRequestType(): base((global::Altatec.MessageFramework.Xml.IEmfXML)null)
		{
			this.ClearAttributes();
			this.InitAttrs();
		}

		public TestRequestType(bool DefaultCreate, bool DefaultAttributes): base((global::Altatec.MessageFramework.Xml.IEmfXML)null)
		{
			this._AltatecOpts.DefaultCreate = DefaultCreate;
			this._AltatecOpts.DefaultAttributes = DefaultAttributes;
			this.ClearAttributes();
			this.InitAttrs();
		}

        public override void _DeserializeFixParents(global::Altatec.MessageFramework.Xml.IEmfXML parentObj)
        {
            base._DeserializeFixParents(parentObj);
			if (this._SpecimenTypeCode != null)
			{
				this._SpecimenTypeCode._DeserializeFixParents(this);
			}
			if (this._RequestHeaderID != null)
			{
				this._RequestHeaderID._DeserializeFixParents(this);
			}
			if (this.__InvestigationRef != null)
			{
				this.__InvestigationRef._DeserializeFixParents(this);
			}
			if (this._ResultsRef != null)
			{
				this._ResultsRef._DeserializeFixParents(this);
			}

            if (this._AltatecOpts.Filters.SetFilter != null)
            {
                if (this.StatusSpecified)
                {
                    this.Status = this._Status;
                }
                this.CollectionDate = this._CollectionDate;
                this.ResultsDate = this._ResultsDate;
                this.Reference = this._Reference;
                this.LastStatusDate = this._LastStatusDate;
                this.SpecimenType = this._SpecimenType;
            }
        }





        public bool Reference_IsDefined
        {
          get
          {
            return this._Reference != null;
          }
        }

        public bool ResultsDate_IsDefined
        {
          get
          {
            return this._ResultsDate != null;
          }
        }

		public bool ResultsRef_IsDefined
		{
			get
			{
				if (this._ResultsRef == null)
					return false;
				if (this._ResultsRef != null)
					return ((global::Altatec.MessageFramework.Xml.IEmfXML)this._ResultsRef)._IsDefined();
				return true;
			}
		}

		public bool RequestHeaderID_IsDefined
		{
			get
			{
				if (this._RequestHeaderID == null)
					return false;
				if (this._RequestHeaderID != null)
					return ((global::Altatec.MessageFramework.Xml.IEmfXML)this._RequestHeaderID)._IsDefined();
				return true;
			}
		}

		public bool InvestigationRef_IsDefined
		{
			get
			{
				if (this.__InvestigationRef == null)
					return false;
				if (this.__InvestigationRef != null)
					return ((global::Altatec.MessageFramework.Xml.IEmfXML)this.__InvestigationRef)._IsDefined();
				return true;
			}
		}

        public bool SpecimenType_IsDefined
        {
          get
          {
            return this._SpecimenType != null;
          }
        }

        public bool CollectionDate_IsDefined
        {
          get
          {
            return this._CollectionDate != null;
          }
        }

		public bool SpecimenTypeCode_IsDefined
		{
			get
			{
				if (this._SpecimenTypeCode == null)
					return false;
				if (this._SpecimenTypeCode != null)
					return ((global::Altatec.MessageFramework.Xml.IEmfXML)this._SpecimenTypeCode)._IsDefined();
				return true;
			}
		}

        public bool LastStatusDate_IsDefined
        {
          get
          {
            return this._LastStatusDate != null;
          }
        }
    }
}
