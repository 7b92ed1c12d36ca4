namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38 {
    using System.Xml.Serialization;
    using Altatec.MessageFramework.Xml;


    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
    public class PathologyReportTypeIdentifiersOriginalDetails : EmfXmlBaseType {
        
        private string __Forename;
        
        private string __LastName;
        
        private string __DateOfBirth;
        
        private string __NHS;
        
        private string __Address;
        
        private string __Sex;
        
        private string __LabSubjectID;
        
        public string Forename {
            get {
                if (_AltatecOpts.Filters.GetFilter == null)
                    return __Forename;
                else
                    return ((string) (_AltatecOpts.Filters.GetFilter(this, "Forename", __Forename)));
            }
            set {
                object __AltatecXmlFilterSetValue = SetFilter(value, "Forename");
                if ((__AltatecXmlFilterSetValue != null)) {
                    __Forename = ((string) (__AltatecXmlFilterSetValue));
                }
            }
        }
        
        public string LastName {
            get {
                if (_AltatecOpts.Filters.GetFilter == null)
                    return __LastName;
                else
                    return ((string) (_AltatecOpts.Filters.GetFilter(this, "LastName", __LastName)));
            }
            set {
                object __AltatecXmlFilterSetValue = SetFilter(value, "LastName");
                if ((__AltatecXmlFilterSetValue != null)) {
                    __LastName = ((string) (__AltatecXmlFilterSetValue));
                }
            }
        }
        
        public string DateOfBirth {
            get {
                if (_AltatecOpts.Filters.GetFilter == null)
                    return __DateOfBirth;
                else
                    return ((string) (_AltatecOpts.Filters.GetFilter(this, "DateOfBirth", __DateOfBirth)));
            }
            set {
                object __AltatecXmlFilterSetValue = SetFilter(value, "DateOfBirth");
                if ((__AltatecXmlFilterSetValue != null)) {
                    __DateOfBirth = ((string) (__AltatecXmlFilterSetValue));
                }
            }
        }
        
        public string NHS {
            get {
                if (_AltatecOpts.Filters.GetFilter == null)
                    return __NHS;
                else
                    return ((string) (_AltatecOpts.Filters.GetFilter(this, "NHS", __NHS)));
            }
            set {
                object __AltatecXmlFilterSetValue = SetFilter(value, "NHS");
                if ((__AltatecXmlFilterSetValue != null)) {
                    __NHS = ((string) (__AltatecXmlFilterSetValue));
                }
            }
        }
        
        public string Address {
            get {
                if (_AltatecOpts.Filters.GetFilter == null)
                    return __Address;
                else
                    return ((string) (_AltatecOpts.Filters.GetFilter(this, "Address", __Address)));
            }
            set {
                object __AltatecXmlFilterSetValue = SetFilter(value, "Address");
                if ((__AltatecXmlFilterSetValue != null)) {
                    __Address = ((string) (__AltatecXmlFilterSetValue));
                }
            }
        }
        
        public string Sex {
            get {
                if (_AltatecOpts.Filters.GetFilter == null)
                    return __Sex;
                else
                    return ((string) (_AltatecOpts.Filters.GetFilter(this, "Sex", __Sex)));
            }
            set {
                object __AltatecXmlFilterSetValue = SetFilter(value, "Sex");
                if ((__AltatecXmlFilterSetValue != null)) {
                    __Sex = ((string) (__AltatecXmlFilterSetValue));
                }
            }
        }
        
        public string LabSubjectID {
            get {
                if (_AltatecOpts.Filters.GetFilter == null)
                    return __LabSubjectID;
                else
                    return ((string) (_AltatecOpts.Filters.GetFilter(this, "LabSubjectID", __LabSubjectID)));
            }
            set {
                object __AltatecXmlFilterSetValue = SetFilter(value, "LabSubjectID");
                if ((__AltatecXmlFilterSetValue != null)) {
                    __LabSubjectID = ((string) (__AltatecXmlFilterSetValue));
                }
            }
        }

        #region Public Methods

		
		/// <summary>
		/// Serializes current PathologyReportTypeIdentifiersOriginalDetails object into an XML document
		/// </summary>
		/// <returns>string XML value</returns>
		public virtual string Xml {
			get {
				return EmfXMLSerializer.ToXml(this, this.GetType());
			}
		}

		/// <summary>
		/// Deserializes XML into a PathologyReportTypeIdentifiersOriginalDetails object
		/// </summary>
		/// <param name="Xml">string XML to deserialize</param>
		/// <returns>the deserialized PathologyReportTypeIdentifiersOriginalDetails object</returns>
		public static PathologyReportTypeIdentifiersOriginalDetails FromXml(string Xml) {
			PathologyReportTypeIdentifiersOriginalDetails obj = (PathologyReportTypeIdentifiersOriginalDetails) EmfXMLSerializer.FromXml(Xml, typeof(PathologyReportTypeIdentifiersOriginalDetails));
			obj._DeserializeFixParents(null);
			return obj;
		}



		// Support optional AutoFilter generation feature
		public static PathologyReportTypeIdentifiersOriginalDetails FromXml(string Xml, EmfXmlOptions xmlOptions) {
			PathologyReportTypeIdentifiersOriginalDetails obj = (PathologyReportTypeIdentifiersOriginalDetails) EmfXMLSerializer.FromXml(Xml, typeof(PathologyReportTypeIdentifiersOriginalDetails));
			obj._AltatecOpts = xmlOptions;
			obj._DeserializeFixParents(null);
			return obj;
		}


		public static PathologyReportTypeIdentifiersOriginalDetails FromLegacyXml(string Xml, EmfXmlOptions xmlOptions) {
			PathologyReportTypeIdentifiersOriginalDetails obj = new PathologyReportTypeIdentifiersOriginalDetails(xmlOptions);
			EmfXMLSerializer.FromLegacyXml(Xml, obj);
			return obj;
		}

		public static PathologyReportTypeIdentifiersOriginalDetails FromLegacyXml(string Xml) {
			PathologyReportTypeIdentifiersOriginalDetails obj = new PathologyReportTypeIdentifiersOriginalDetails(true, false);
			EmfXMLSerializer.FromLegacyXml(Xml, obj);
			return obj;
		}
		#endregion

        public override void InitAttrs() {

            base.InitAttrs();
        }

        public override void ClearAttributes() {

            base.ClearAttributes();
        }

        public PathologyReportTypeIdentifiersOriginalDetails(IEmfXML parentObj) : 
                base(parentObj) {
            ClearAttributes();
            InitAttrs();
        }

        public PathologyReportTypeIdentifiersOriginalDetails(EmfXmlOptions opts) : 
                base(opts) {
            ClearAttributes();
            InitAttrs();
        }

        public PathologyReportTypeIdentifiersOriginalDetails() : 
                base(null) {
            ClearAttributes();
            InitAttrs();
        }

        public PathologyReportTypeIdentifiersOriginalDetails(bool DefaultCreate, bool DefaultAttributes) : 
                base(null) {
            this._AltatecOpts.DefaultCreate = DefaultCreate;
            this._AltatecOpts.DefaultAttributes = DefaultAttributes;
            ClearAttributes();
            InitAttrs();
        }

        public override void _DeserializeFixParents(IEmfXML parentObj) {
            base._DeserializeFixParents(parentObj);

            // Support optional AutoFilter generation feature
            if (_AltatecOpts.Filters.SetFilter != null) {
                LastName = __LastName;
                DateOfBirth = __DateOfBirth;
                Address = __Address;
                NHS = __NHS;
                Sex = __Sex;
                Forename = __Forename;
                LabSubjectID = __LabSubjectID;
            }
        }

        /// <summary>
        ///Returns true if "Address" has been assigned a value.
        /// </summary>
        public bool Address_IsDefined {
            get { return (((object) (__Address)) != null); }
        }

        /// <summary>
        ///Returns true if "LabSubjectID" has been assigned a value.
        /// </summary>
        public bool LabSubjectID_IsDefined {
            get { return (((object) (__LabSubjectID)) != null); }
        }

        /// <summary>
        ///Returns true if "Sex" has been assigned a value.
        /// </summary>
        public bool Sex_IsDefined {
            get { return (((object) (__Sex)) != null); }
        }

        /// <summary>
        ///Returns true if "NHS" has been assigned a value.
        /// </summary>
        public bool NHS_IsDefined {
            get { return (((object) (__NHS)) != null); }
        }

        /// <summary>
        ///Returns true if "DateOfBirth" has been assigned a value.
        /// </summary>
        public bool DateOfBirth_IsDefined {
            get { return (((object) (__DateOfBirth)) != null); }
        }

        /// <summary>
        ///Returns true if "LastName" has been assigned a value.
        /// </summary>
        public bool LastName_IsDefined {
            get { return (((object) (__LastName)) != null); }
        }

        /// <summary>
        ///Returns true if "Forename" has been assigned a value.
        /// </summary>
        public bool Forename_IsDefined {
            get { return (((object) (__Forename)) != null); }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
    public class PathologyReportTypeIdentifiersMatchedDetails : EmfXmlBaseType {
        
        private string __Forename;
        
        private string __LastName;
        
        private string __DateOfBirth;
        
        private string __NHS;
        
        private string __PatientID;
        
        private string __Sex;
        
        public string Forename {
            get {
                if (_AltatecOpts.Filters.GetFilter == null)
                    return __Forename;
                else
                    return ((string) (_AltatecOpts.Filters.GetFilter(this, "Forename", __Forename)));
            }
            set {
                object __AltatecXmlFilterSetValue = SetFilter(value, "Forename");
                if ((__AltatecXmlFilterSetValue != null)) {
                    __Forename = ((string) (__AltatecXmlFilterSetValue));
                }
            }
        }
        
        public string LastName {
            get {
                if (_AltatecOpts.Filters.GetFilter == null)
                    return __LastName;
                else
                    return ((string) (_AltatecOpts.Filters.GetFilter(this, "LastName", __LastName)));
            }
            set {
                object __AltatecXmlFilterSetValue = SetFilter(value, "LastName");
                if ((__AltatecXmlFilterSetValue != null)) {
                    __LastName = ((string) (__AltatecXmlFilterSetValue));
                }
            }
        }
        
        public string DateOfBirth {
            get {
                if (_AltatecOpts.Filters.GetFilter == null)
                    return __DateOfBirth;
                else
                    return ((string) (_AltatecOpts.Filters.GetFilter(this, "DateOfBirth", __DateOfBirth)));
            }
            set {
                object __AltatecXmlFilterSetValue = SetFilter(value, "DateOfBirth");
                if ((__AltatecXmlFilterSetValue != null)) {
                    __DateOfBirth = ((string) (__AltatecXmlFilterSetValue));
                }
            }
        }
        
        public string NHS {
            get {
                if (_AltatecOpts.Filters.GetFilter == null)
                    return __NHS;
                else
                    return ((string) (_AltatecOpts.Filters.GetFilter(this, "NHS", __NHS)));
            }
            set {
                object __AltatecXmlFilterSetValue = SetFilter(value, "NHS");
                if ((__AltatecXmlFilterSetValue != null)) {
                    __NHS = ((string) (__AltatecXmlFilterSetValue));
                }
            }
        }
        
        public string PatientID {
            get {
                if (_AltatecOpts.Filters.GetFilter == null)
                    return __PatientID;
                else
                    return ((string) (_AltatecOpts.Filters.GetFilter(this, "PatientID", __PatientID)));
            }
            set {
                object __AltatecXmlFilterSetValue = SetFilter(value, "PatientID");
                if ((__AltatecXmlFilterSetValue != null)) {
                    __PatientID = ((string) (__AltatecXmlFilterSetValue));
                }
            }
        }
        
        public string Sex {
            get {
                if (_AltatecOpts.Filters.GetFilter == null)
                    return __Sex;
                else
                    return ((string) (_AltatecOpts.Filters.GetFilter(this, "Sex", __Sex)));
            }
            set {
                object __AltatecXmlFilterSetValue = SetFilter(value, "Sex");
                if ((__AltatecXmlFilterSetValue != null)) {
                    __Sex = ((string) (__AltatecXmlFilterSetValue));
                }
            }
        }
        #region Public Methods


		/// <summary>
		/// Serializes current PathologyReportTypeIdentifiersMatchedDetails object into an XML document
		/// </summary>
		/// <returns>string XML value</returns>
		public virtual string Xml {
			get {
				return EmfXMLSerializer.ToXml(this, this.GetType());
			}
		}

		/// <summary>
		/// Deserializes XML into a PathologyReportTypeIdentifiersMatchedDetails object
		/// </summary>
		/// <param name="Xml">string XML to deserialize</param>
		/// <returns>the deserialized PathologyReportTypeIdentifiersMatchedDetails object</returns>
		public static PathologyReportTypeIdentifiersMatchedDetails FromXml(string Xml) {
			PathologyReportTypeIdentifiersMatchedDetails obj = (PathologyReportTypeIdentifiersMatchedDetails) EmfXMLSerializer.FromXml(Xml, typeof(PathologyReportTypeIdentifiersMatchedDetails));
			obj._DeserializeFixParents(null);
			return obj;
		}



		// Support optional AutoFilter generation feature
		public static PathologyReportTypeIdentifiersMatchedDetails FromXml(string Xml, EmfXmlOptions xmlOptions) {
			PathologyReportTypeIdentifiersMatchedDetails obj = (PathologyReportTypeIdentifiersMatchedDetails) EmfXMLSerializer.FromXml(Xml, typeof(PathologyReportTypeIdentifiersMatchedDetails));
			obj._AltatecOpts = xmlOptions;
			obj._DeserializeFixParents(null);
			return obj;
		}


		public static PathologyReportTypeIdentifiersMatchedDetails FromLegacyXml(string Xml, EmfXmlOptions xmlOptions) {
			PathologyReportTypeIdentifiersMatchedDetails obj = new PathologyReportTypeIdentifiersMatchedDetails(xmlOptions);
			EmfXMLSerializer.FromLegacyXml(Xml, obj);
			return obj;
		}

		public static PathologyReportTypeIdentifiersMatchedDetails FromLegacyXml(string Xml) {
			PathologyReportTypeIdentifiersMatchedDetails obj = new PathologyReportTypeIdentifiersMatchedDetails(true, false);
			EmfXMLSerializer.FromLegacyXml(Xml, obj);
			return obj;
		}
		#endregion

        public override void InitAttrs() {

            base.InitAttrs();
        }

        public override void ClearAttributes() {

            base.ClearAttributes();
        }

        public PathologyReportTypeIdentifiersMatchedDetails(IEmfXML parentObj) : 
                base(parentObj) {
            ClearAttributes();
            InitAttrs();
        }

        public PathologyReportTypeIdentifiersMatchedDetails(EmfXmlOptions opts) : 
                base(opts) {
            ClearAttributes();
            InitAttrs();
        }

        public PathologyReportTypeIdentifiersMatchedDetails() : 
                base(null) {
            ClearAttributes();
            InitAttrs();
        }

        public PathologyReportTypeIdentifiersMatchedDetails(bool DefaultCreate, bool DefaultAttributes) : 
                base(null) {
            this._AltatecOpts.DefaultCreate = DefaultCreate;
            this._AltatecOpts.DefaultAttributes = DefaultAttributes;
            ClearAttributes();
            InitAttrs();
        }

        public override void _DeserializeFixParents(IEmfXML parentObj) {
            base._DeserializeFixParents(parentObj);

            // Support optional AutoFilter generation feature
            if (_AltatecOpts.Filters.SetFilter != null) {
                LastName = __LastName;
                DateOfBirth = __DateOfBirth;
                Sex = __Sex;
                NHS = __NHS;
                Forename = __Forename;
                PatientID = __PatientID;
            }
        }

        /// <summary>
        ///Returns true if "Sex" has been assigned a value.
        /// </summary>
        public bool Sex_IsDefined {
            get { return (((object) (__Sex)) != null); }
        }

        /// <summary>
        ///Returns true if "NHS" has been assigned a value.
        /// </summary>
        public bool NHS_IsDefined {
            get { return (((object) (__NHS)) != null); }
        }

        /// <summary>
        ///Returns true if "DateOfBirth" has been assigned a value.
        /// </summary>
        public bool DateOfBirth_IsDefined {
            get { return (((object) (__DateOfBirth)) != null); }
        }

        /// <summary>
        ///Returns true if "LastName" has been assigned a value.
        /// </summary>
        public bool LastName_IsDefined {
            get { return (((object) (__LastName)) != null); }
        }

        /// <summary>
        ///Returns true if "Forename" has been assigned a value.
        /// </summary>
        public bool Forename_IsDefined {
            get { return (((object) (__Forename)) != null); }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
    public class PathologyReportTypeOriginalRequestor : EmfXmlBaseType, IEmfXMLChoiceCheck {
        
        private StructuredIdentType __Item;
        
        private ItemChoiceType1 __ItemElementName;
        
        public StructuredIdentType Item_Create_Organisation() {
            ItemElementName = ItemChoiceType1.Organisation;
            StructuredIdentType __Tmp_Item_Value = new StructuredIdentType(this);
            this.Item = __Tmp_Item_Value;
            return __Tmp_Item_Value;
        }
        
        public void Item_Set_Organisation(StructuredIdentType value) {
            ItemElementName = ItemChoiceType1.Organisation;
            this.Item = value;
            value._DeserializeFixParents(this);
        }

        [XmlIgnore]
        public StructuredIdentType Item_GetAs_Organisation {
            get {
                return Item;
            }
        }

        public StructuredIdentType Item_Create_Person() {
            ItemElementName = ItemChoiceType1.Person;
            StructuredIdentType __Tmp_Item_Value = new StructuredIdentType(this);
            this.Item = __Tmp_Item_Value;
            return __Tmp_Item_Value;
        }
        
        public void Item_Set_Person(StructuredIdentType value) {
            ItemElementName = ItemChoiceType1.Person;
            this.Item = value;
            value._DeserializeFixParents(this);
        }

        [XmlIgnore]
        public StructuredIdentType Item_GetAs_Person {
            get {
                return Item;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Organisation", typeof(StructuredIdentType), Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.Xml.Serialization.XmlElementAttribute("Person", typeof(StructuredIdentType), Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemElementName")]
        public StructuredIdentType Item {
            get {
                if (_AltatecOpts.DefaultCreate) {
                    if ((this.__Item == null)) {
                        this.__Item = new StructuredIdentType(this);
                    }
                }
                return this.__Item;
            }
            set {
                this.__Item = value;

                if ((this.__Item != null)) {
                    this.__Item._DeserializeFixParents(this);
                }
            }
        }

        [XmlIgnore()]
        public ItemChoiceType1 ItemElementName {
            get {
                if (_AltatecOpts.Filters.GetFilter == null)
                    return __ItemElementName;
                else
                    return ((ItemChoiceType1) (_AltatecOpts.Filters.GetFilter(this, "ItemElementName", __ItemElementName)));
            }
            set {
                object __AltatecXmlFilterSetValue = SetFilter(value, "ItemElementName");
                if ((__AltatecXmlFilterSetValue != null)) {
                    __ItemElementName = ((ItemChoiceType1) (__AltatecXmlFilterSetValue));
                }
            }
        }

        #region Public Methods


		/// <summary>
		/// Serializes current PathologyReportTypeOriginalRequestor object into an XML document
		/// </summary>
		/// <returns>string XML value</returns>
		public virtual string Xml {
			get {
				return EmfXMLSerializer.ToXml(this, this.GetType());
			}
		}

		/// <summary>
		/// Deserializes XML into a PathologyReportTypeOriginalRequestor object
		/// </summary>
		/// <param name="Xml">string XML to deserialize</param>
		/// <returns>the deserialized PathologyReportTypeOriginalRequestor object</returns>
		public static PathologyReportTypeOriginalRequestor FromXml(string Xml) {
			PathologyReportTypeOriginalRequestor obj = (PathologyReportTypeOriginalRequestor) EmfXMLSerializer.FromXml(Xml, typeof(PathologyReportTypeOriginalRequestor));
			obj._DeserializeFixParents(null);
			return obj;
		}



		// Support optional AutoFilter generation feature
		public static PathologyReportTypeOriginalRequestor FromXml(string Xml, EmfXmlOptions xmlOptions) {
			PathologyReportTypeOriginalRequestor obj = (PathologyReportTypeOriginalRequestor) EmfXMLSerializer.FromXml(Xml, typeof(PathologyReportTypeOriginalRequestor));
			obj._AltatecOpts = xmlOptions;
			obj._DeserializeFixParents(null);
			return obj;
		}


		public static PathologyReportTypeOriginalRequestor FromLegacyXml(string Xml, EmfXmlOptions xmlOptions) {
			PathologyReportTypeOriginalRequestor obj = new PathologyReportTypeOriginalRequestor(xmlOptions);
			EmfXMLSerializer.FromLegacyXml(Xml, obj);
			return obj;
		}

		public static PathologyReportTypeOriginalRequestor FromLegacyXml(string Xml) {
			PathologyReportTypeOriginalRequestor obj = new PathologyReportTypeOriginalRequestor(true, false);
			EmfXMLSerializer.FromLegacyXml(Xml, obj);
			return obj;
		}
		#endregion

        public override void InitAttrs() {

            base.InitAttrs();
        }

        public override void ClearAttributes() {

            base.ClearAttributes();
        }

        public PathologyReportTypeOriginalRequestor(IEmfXML parentObj) : 
                base(parentObj) {
            ClearAttributes();
            InitAttrs();
        }

        public PathologyReportTypeOriginalRequestor(EmfXmlOptions opts) : 
                base(opts) {
            ClearAttributes();
            InitAttrs();
        }

        public PathologyReportTypeOriginalRequestor() : 
                base(null) {
            ClearAttributes();
            InitAttrs();
        }

        public PathologyReportTypeOriginalRequestor(bool DefaultCreate, bool DefaultAttributes) : 
                base(null) {
            this._AltatecOpts.DefaultCreate = DefaultCreate;
            this._AltatecOpts.DefaultAttributes = DefaultAttributes;
            ClearAttributes();
            InitAttrs();
        }

        public override void _DeserializeFixParents(IEmfXML parentObj) {
            base._DeserializeFixParents(parentObj);

            if ((( __Item) != null)) {
                 __Item._DeserializeFixParents(this);
            }

            // Support optional AutoFilter generation feature
            if (_AltatecOpts.Filters.SetFilter != null) {
                ItemElementName = __ItemElementName;
            }
        }

        /// <summary>
        /// Returns true if any child of "Item" has been assigned a value.
        /// </summary>
        public bool Item_IsDefined {
            get {
                if (((__Item) == null)) {
                    return false;
                } else {
                    if (((__Item) != null)) {
                        return ((IEmfXML) __Item)._IsDefined();
                    } else {
                        return true;
                    }
                }
            }
        }

        /// <summary>
        /// This method is used by the xml choice algorithm to check if a specified 
        /// element exists in the current object.
        /// </summary>
        /// <param name="elementName">Element name to check.</param>
        /// <returns>true if the type contains the element.</returns>
        public bool _ChoiceDoesElementExists(string elementName) {
            if ((elementName == "Organisation")) {
                return true;
            } else {
                if ((elementName == "Person")) {
                    return true;
                } else {
                        return false;
                }
            }
        }

        /// <summary>
        /// Call this method to create complex child element if
        /// the _ChoiceDoesElementExist function returns true.
        /// </summary>
        /// <param name="elementName">Element name to create</param>
        /// <returns>EmfXmlType complex element that was created.</returns>
        public object _ComplexChild(string elementName) {
            if ((elementName == "Organisation")) {
                return Item_Create_Organisation();
            } else {
                if ((elementName == "Person")) {
                    return Item_Create_Person();
                } else {
                        return null;
                }
            }
        }

        /// <summary>
        /// This method is used by the xml choice algorithm to set a simple 
        /// child element. This type has no simple child elements.
        /// </summary>
        /// <param name="elementName">Element name in which to set value</param>
        /// <param name="elementValue">Element value</param>
        public void _SetSimpleChild(string elementName, string elementValue) {
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
    public class PathologyReportTypeServiceProvider : EmfXmlBaseType {
        private StructuredIdentType __Department;
        private StructuredIdentType __Organisation;
        private StructuredIdentType __Person;

        [System.Xml.Serialization.XmlElementAttribute("Department", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public StructuredIdentType Department {
            get {
                if (_AltatecOpts.DefaultCreate) {
                    if ((this.__Department == null)) {
                        this.__Department = new StructuredIdentType(this);
                    }
                }
                return this.__Department;
            }
            set {
                this.__Department = value;

                if ((this.__Department != null)) {
                    this.__Department._DeserializeFixParents(this);
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("Organisation", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public StructuredIdentType Organisation {
            get {
                if (_AltatecOpts.DefaultCreate) {
                    if ((this.__Organisation == null)) {
                        this.__Organisation = new StructuredIdentType(this);
                    }
                }
                return this.__Organisation;
            }
            set {
                this.__Organisation = value;

                if ((this.__Organisation != null)) {
                    this.__Organisation._DeserializeFixParents(this);
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("Person", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public StructuredIdentType Person {
            get {
                if (_AltatecOpts.DefaultCreate) {
                    if ((this.__Person == null)) {
                        this.__Person = new StructuredIdentType(this);
                    }
                }
                return this.__Person;
            }
            set {
                this.__Person = value;

                if ((this.__Person != null)) {
                    this.__Person._DeserializeFixParents(this);
                }
            }
        }

        #region Public Methods


		/// <summary>
		/// Serializes current PathologyReportTypeServiceProvider object into an XML document
		/// </summary>
		/// <returns>string XML value</returns>
		public virtual string Xml {
			get {
				return EmfXMLSerializer.ToXml(this, this.GetType());
			}
		}

		/// <summary>
		/// Deserializes XML into a PathologyReportTypeServiceProvider object
		/// </summary>
		/// <param name="Xml">string XML to deserialize</param>
		/// <returns>the deserialized PathologyReportTypeServiceProvider object</returns>
		public static PathologyReportTypeServiceProvider FromXml(string Xml) {
			PathologyReportTypeServiceProvider obj = (PathologyReportTypeServiceProvider) EmfXMLSerializer.FromXml(Xml, typeof(PathologyReportTypeServiceProvider));
			obj._DeserializeFixParents(null);
			return obj;
		}



		// Support optional AutoFilter generation feature
		public static PathologyReportTypeServiceProvider FromXml(string Xml, EmfXmlOptions xmlOptions) {
			PathologyReportTypeServiceProvider obj = (PathologyReportTypeServiceProvider) EmfXMLSerializer.FromXml(Xml, typeof(PathologyReportTypeServiceProvider));
			obj._AltatecOpts = xmlOptions;
			obj._DeserializeFixParents(null);
			return obj;
		}


		public static PathologyReportTypeServiceProvider FromLegacyXml(string Xml, EmfXmlOptions xmlOptions) {
			PathologyReportTypeServiceProvider obj = new PathologyReportTypeServiceProvider(xmlOptions);
			EmfXMLSerializer.FromLegacyXml(Xml, obj);
			return obj;
		}

		public static PathologyReportTypeServiceProvider FromLegacyXml(string Xml) {
			PathologyReportTypeServiceProvider obj = new PathologyReportTypeServiceProvider(true, false);
			EmfXMLSerializer.FromLegacyXml(Xml, obj);
			return obj;
		}
		#endregion

        public override void InitAttrs() {

            base.InitAttrs();
        }

        public override void ClearAttributes() {

            base.ClearAttributes();
        }

        public PathologyReportTypeServiceProvider(IEmfXML parentObj) : 
                base(parentObj) {
            ClearAttributes();
            InitAttrs();
        }

        public PathologyReportTypeServiceProvider(EmfXmlOptions opts) : 
                base(opts) {
            ClearAttributes();
            InitAttrs();
        }

        public PathologyReportTypeServiceProvider() : 
                base(null) {
            ClearAttributes();
            InitAttrs();
        }

        public PathologyReportTypeServiceProvider(bool DefaultCreate, bool DefaultAttributes) : 
                base(null) {
            this._AltatecOpts.DefaultCreate = DefaultCreate;
            this._AltatecOpts.DefaultAttributes = DefaultAttributes;
            ClearAttributes();
            InitAttrs();
        }

        public override void _DeserializeFixParents(IEmfXML parentObj) {
            base._DeserializeFixParents(parentObj);

            if ((( __Person) != null)) {
                 __Person._DeserializeFixParents(this);
            }

            if ((( __Organisation) != null)) {
                 __Organisation._DeserializeFixParents(this);
            }

            if ((( __Department) != null)) {
                 __Department._DeserializeFixParents(this);
            }
        }

        /// <summary>
        /// Returns true if any child of "Person" has been assigned a value.
        /// </summary>
        public bool Person_IsDefined {
            get {
                if (((__Person) == null)) {
                    return false;
                } else {
                    if (((__Person) != null)) {
                        return ((IEmfXML) __Person)._IsDefined();
                    } else {
                        return true;
                    }
                }
            }
        }

        /// <summary>
        /// Returns true if any child of "Organisation" has been assigned a value.
        /// </summary>
        public bool Organisation_IsDefined {
            get {
                if (((__Organisation) == null)) {
                    return false;
                } else {
                    if (((__Organisation) != null)) {
                        return ((IEmfXML) __Organisation)._IsDefined();
                    } else {
                        return true;
                    }
                }
            }
        }

        /// <summary>
        /// Returns true if any child of "Department" has been assigned a value.
        /// </summary>
        public bool Department_IsDefined {
            get {
                if (((__Department) == null)) {
                    return false;
                } else {
                    if (((__Department) != null)) {
                        return ((IEmfXML) __Department)._IsDefined();
                    } else {
                        return true;
                    }
                }
            }
        }
    }
}
