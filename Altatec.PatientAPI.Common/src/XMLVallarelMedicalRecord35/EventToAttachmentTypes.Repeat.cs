using System;


namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35
{
	using System.Xml.Serialization;

	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.records-vendor.example/open/MedicalRecord")]
	[System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.records-vendor.example/open/MedicalRecord", IsNullable=true)]
	public class EventType : CodedItemBaseType, Altatec.MessageFramework.Xml.IEmfXMLNameManglerHandler
	{
		
		private string __GroupID;

		private sbyte __Episodicity;

		private bool __EpisodicitySpecified;

		private NumericValueType __NumericValue;

		private object __TextValue;

		private string __Abnormal;

		private string __GMS;

		private EventTypeEventType __EventType1;

		private bool __EventType1Specified;

		private string __TemplateID;

		private string __TemplateInstanceID;

		private string __TemplateComponentName;
		
	
		[System.Xml.Serialization.XmlElementAttribute(DataType="integer", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		public string GroupID
		{
			get
			{
				if (_AltatecOpts.Filters.GetFilter == null) 
				{
					return this.__GroupID;
				} 
				else
				{
					return (string) _AltatecOpts.Filters.GetFilter(this, "GroupID", this.__GroupID);
				}
			}
			set
			{
				var filteredValue = SetFilter(value, "GroupID");
				if (filteredValue != null)
				{
					this.__GroupID = (string)filteredValue;
				}
			}
		}

		public sbyte Episodicity
		{
			get
			{
				if (_AltatecOpts.Filters.GetFilter == null) 
				{
					return this.__Episodicity;
				} 
				else
				{
					return (sbyte) _AltatecOpts.Filters.GetFilter(this, "Episodicity", this.__Episodicity);
				}
			}
			set
			{
				var filteredValue = SetFilter(value, "Episodicity");
				if (filteredValue != null)
				{
					this.__Episodicity = (sbyte)filteredValue;
				}
				EpisodicitySpecified = (filteredValue != null);
			}
		}

		[System.Xml.Serialization.XmlIgnore]
		public bool EpisodicitySpecified
		{
			get
			{
				return this.__EpisodicitySpecified;
			}
			set
			{
				this.__EpisodicitySpecified = value;
			}
		}

		[System.Xml.Serialization.XmlElementAttribute("NumericValue", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		public NumericValueType NumericValue
		{
			get
			{
				if (_AltatecOpts.DefaultCreate) 
				{
					if (this.__NumericValue == null)
					{
						this.__NumericValue = new NumericValueType(this);
					}
				}
				return this.__NumericValue;
			}
			set
			{
				this.__NumericValue = value;
				if (this.__NumericValue != null)
				{
				    this.__NumericValue._DeserializeFixParents(this);
				}
			}
		}

		public object TextValue
		{
			get
			{
				if (_AltatecOpts.Filters.GetFilter == null) 
				{
					return this.__TextValue;
				} 
				else
				{
					return _AltatecOpts.Filters.GetFilter(this, "TextValue", this.__TextValue);
				}
			}
			set
			{
				var filteredValue = SetFilter(value, "TextValue");
				if (filteredValue != null)
				{
					this.__TextValue = filteredValue;
				}
			}
		}

		[System.Xml.Serialization.XmlElementAttribute(DataType="integer", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		public string Abnormal
		{
			get
			{
				if (_AltatecOpts.Filters.GetFilter == null) 
				{
					return this.__Abnormal;
				} 
				else
				{
					return (string) _AltatecOpts.Filters.GetFilter(this, "Abnormal", this.__Abnormal);
				}
			}
			set
			{
				var filteredValue = SetFilter(value, "Abnormal");
				if (filteredValue != null)
				{
					this.__Abnormal = (string)filteredValue;
				}
			}
		}

		[System.Xml.Serialization.XmlElementAttribute(DataType="integer", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		public string GMS
		{
			get
			{
				if (_AltatecOpts.Filters.GetFilter == null) 
				{
					return this.__GMS;
				} 
				else
				{
					return (string) _AltatecOpts.Filters.GetFilter(this, "GMS", this.__GMS);
				}
			}
			set
			{
				var filteredValue = SetFilter(value, "GMS");
				if (filteredValue != null)
				{
					this.__GMS = (string)filteredValue;
				}
			}
		}

		[System.Xml.Serialization.XmlElementAttribute("EventType", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		public EventTypeEventType EventType1
		{
			get
			{
				if (_AltatecOpts.Filters.GetFilter == null) 
				{
					return this.__EventType1;
				} 
				else
				{
					return (EventTypeEventType) _AltatecOpts.Filters.GetFilter(this, "EventType", this.__EventType1);
				}
			}
			set
			{
				var filteredValue = SetFilter(value, "EventType");
				if (filteredValue != null)
				{
					this.__EventType1 = (EventTypeEventType)filteredValue;
				}
				EventType1Specified = (filteredValue != null);
			}
		}

		[System.Xml.Serialization.XmlIgnore]
		public bool EventType1Specified
		{
			get
			{
				return this.__EventType1Specified;
			}
			set
			{
				this.__EventType1Specified = value;
			}
		}

		[System.Xml.Serialization.XmlElementAttribute(DataType="integer", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		public string TemplateID
		{
			get
			{
				if (_AltatecOpts.Filters.GetFilter == null) 
				{
					return this.__TemplateID;
				} 
				else
				{
					return (string) _AltatecOpts.Filters.GetFilter(this, "TemplateID", this.__TemplateID);
				}
			}
			set
			{
				var filteredValue = SetFilter(value, "TemplateID");
				if (filteredValue != null)
				{
					this.__TemplateID = (string)filteredValue;
				}
			}
		}

		[System.Xml.Serialization.XmlElementAttribute(DataType="integer", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		public string TemplateInstanceID
		{
			get
			{
				if (_AltatecOpts.Filters.GetFilter == null) 
				{
					return this.__TemplateInstanceID;
				} 
				else
				{
					return (string) _AltatecOpts.Filters.GetFilter(this, "TemplateInstanceID", this.__TemplateInstanceID);
				}
			}
			set
			{
				var filteredValue = SetFilter(value, "TemplateInstanceID");
				if (filteredValue != null)
				{
					this.__TemplateInstanceID = (string)filteredValue;
				}
			}
		}

		public string TemplateComponentName
		{
			get
			{
				if (_AltatecOpts.Filters.GetFilter == null) 
				{
					return this.__TemplateComponentName;
				} 
				else
				{
					return (string) _AltatecOpts.Filters.GetFilter(this, "TemplateComponentName", this.__TemplateComponentName);
				}
			}
			set
			{
				var filteredValue = SetFilter(value, "TemplateComponentName");
				if (filteredValue != null)
				{
					this.__TemplateComponentName = (string)filteredValue;
				}
			}
		}

		public override string Xml
		{
			get
			{
				return Altatec.MessageFramework.Xml.EmfXMLSerializer.ToXml(this, GetType());
			}
		}

		/// <summary>Deserialize an XML string to create an instance of EventType</summary>
		/// <param name="Xml">The XML string</param>
		/// <remarks>The options used for the deserialization are the DefaultOptions. To provide alternative
		/// options use the alternative overload.</remarks>
		public new static EventType FromXml(string Xml)
		{
			EventType parsing = (EventType) Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(EventType));
			parsing._DeserializeFixParents(null);
			return parsing;
		}
		
		/// <summary>Deserialize an XML string to create an instance of EventType</summary>
		/// <param name="Xml">The XML string</param>
		/// <param name="xmlOptions">The options to use when deserializing the XML to create this instance of EventType</param>
		public new static EventType FromXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions)
		{
			EventType parsing = (EventType) Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(EventType));
			parsing._AltatecOpts = xmlOptions;
			parsing._DeserializeFixParents(null);
			return parsing;
		}
		
		/// <summary>Populates the instance of EventType with data from XML string which is held using a non-altatecXML format</summary>
		/// <param name="Xml">The XML string</param>
		/// <param name="xmlOptions">The options to use when deserializing the XML to create this instance of EventType</param>
		public static EventType FromLegacyXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions)
		{
		    EventType instance = new EventType(xmlOptions);
		    Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, instance);
		    return instance;
		}

        /// <summary>Populates the instance of EventType with data from XML string which is held using a non-AltatecXML format</summary>
        /// <param name="Xml">The XML string</param>
        public new static EventType FromLegacyXml(string Xml)
        {
            EventType instance = new EventType(true, false);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, instance);
            return instance;
        }

        /// <summary>Populate an instance of EventType with default values if this has XML attributes</summary>
		public override void InitAttrs() 
		{
			base.InitAttrs();
		}			
		
		/// <summary>Clears all either optional or SPECIFIED settings</summary>
		public override void ClearAttributes() 
		{
			base.ClearAttributes();
			EpisodicitySpecified = false;
			EventType1Specified = false;
		}			
		
		public EventType(Altatec.MessageFramework.Xml.IEmfXML parentObj) : base(parentObj) 
		{
			this.ClearAttributes();
			this.InitAttrs();
		}
		
		public EventType(Altatec.MessageFramework.Xml.EmfXmlOptions opts) : base(opts) 
		{
			this.ClearAttributes();
			this.InitAttrs();
		}

        /// <summary>Instantiate a new instance of EventType using the default options</summary>
		public EventType() : base(null) 
		{
			this.ClearAttributes();
			this.InitAttrs();
		}

        public EventType(bool DefaultCreate, bool DefaultAttributes) : base(null)
        {
            _AltatecOpts.DefaultCreate = DefaultCreate;
            _AltatecOpts.DefaultAttributes = DefaultAttributes;
            this.ClearAttributes ();
            this.InitAttrs ();
        }

        public override void _DeserializeFixParents(Altatec.MessageFramework.Xml.IEmfXML parentObj)
        {
            base._DeserializeFixParents (parentObj);
            if (this.__NumericValue != null)
            {
                this.__NumericValue._DeserializeFixParents (this);
            }
            if (_AltatecOpts.Filters.SetFilter != null)
            {
                if (EpisodicitySpecified) Episodicity = this.__Episodicity;
                if (EventType1Specified) EventType1 = this.__EventType1;
                GroupID = this.__GroupID;
                Abnormal = this.__Abnormal;
                TemplateInstanceID = this.__TemplateInstanceID;
                TextValue = this.__TextValue;
                TemplateID = this.__TemplateID;
                TemplateComponentName = this.__TemplateComponentName;
                GMS = this.__GMS;
            }
        }


        /// <summary>Determines if the optional property GroupID has been given a value</summary>
        public bool GroupID_IsDefined
        {
            get {return __GroupID != null;}
        }
        /// <summary>Determines if the optional property TemplateComponentName has been given a value</summary>
        public bool TemplateComponentName_IsDefined
        {
            get {return __TemplateComponentName != null;}
        }
        /// <summary>Determines if the optional property Abnormal has been given a value</summary>
        public bool Abnormal_IsDefined
        {
            get {return __Abnormal != null;}
        }
        /// <summary>Determines if the optional property TemplateInstanceID has been given a value</summary>
        public bool TemplateInstanceID_IsDefined
        {
            get {return __TemplateInstanceID != null;}
        }
        /// <summary>Determines if the optional property TextValue has been given a value</summary>
        public bool TextValue_IsDefined
        {
            get {return __TextValue != null;}
        }
        /// <summary>Determines if the optional property TemplateID has been given a value</summary>
        public bool TemplateID_IsDefined
        {
            get {return __TemplateID != null;}
        }
        /// <summary>Determines if the optional property NumericValue has been given a value</summary>
        public bool NumericValue_IsDefined
        {
            get {if (this.__NumericValue == null) return false; else if (this.__NumericValue != null) return this.__NumericValue._IsDefined(); else return true;}
        }
        /// <summary>Determines if the optional property GMS has been given a value</summary>
        public bool GMS_IsDefined
        {
            get {return __GMS != null;}
        }

        public string _NameMangled(string elementName)
        {
            if (elementName == "EventType")
            {
                return "EventType1";
            }

            return null;
        }
    }
}



namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35
{
	using System.Xml.Serialization;

	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.records-vendor.example/open/MedicalRecord")]
	[System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.records-vendor.example/open/MedicalRecord", IsNullable=true)]
	public class AllergyType : CodedItemBaseType, Altatec.MessageFramework.Xml.IEmfXMLNameManglerHandler
	{
		
		private sbyte __Episodicity;

		private bool __EpisodicitySpecified;

		private sbyte __AllergyType1;

		private bool __AllergyType1Specified;

		private StringCodeType __Codes;

		private string __Exclude;

		public sbyte Episodicity
		{
			get
			{
				if (_AltatecOpts.Filters.GetFilter == null) 
				{
					return this.__Episodicity;
				} 
				else
				{
					return (sbyte) _AltatecOpts.Filters.GetFilter(this, "Episodicity", this.__Episodicity);
				}
			}
			set
			{
				var filteredValue = SetFilter(value, "Episodicity");
				if (filteredValue != null)
				{
					this.__Episodicity = (sbyte)filteredValue;
				}
				EpisodicitySpecified = (filteredValue != null);
			}
		}

		[System.Xml.Serialization.XmlIgnore]
		public bool EpisodicitySpecified
		{
			get
			{
				return this.__EpisodicitySpecified;
			}
			set
			{
				this.__EpisodicitySpecified = value;
			}
		}

		[System.Xml.Serialization.XmlElementAttribute("AllergyType", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		public sbyte AllergyType1
		{
			get
			{
				if (_AltatecOpts.Filters.GetFilter == null) 
				{
					return this.__AllergyType1;
				} 
				else
				{
					return (sbyte) _AltatecOpts.Filters.GetFilter(this, "AllergyType", this.__AllergyType1);
				}
			}
			set
			{
				var filteredValue = SetFilter(value, "AllergyType");
				if (filteredValue != null)
				{
					this.__AllergyType1 = (sbyte)filteredValue;
				}
				AllergyType1Specified = (filteredValue != null);
			}
		}

		[System.Xml.Serialization.XmlIgnore]
		public bool AllergyType1Specified
		{
			get
			{
				return this.__AllergyType1Specified;
			}
			set
			{
				this.__AllergyType1Specified = value;
			}
		}

		[System.Xml.Serialization.XmlElementAttribute("Codes", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		public StringCodeType Codes
		{
			get
			{
				if (_AltatecOpts.DefaultCreate) 
				{
					if (this.__Codes == null)
					{
						this.__Codes = new StringCodeType(this);
					}
				}
				return this.__Codes;
			}
			set
			{
				this.__Codes = value;
				if (this.__Codes != null)
				{
				    this.__Codes._DeserializeFixParents(this);
				}
			}
		}

		public string Exclude
		{
			get
			{
				if (_AltatecOpts.Filters.GetFilter == null) 
				{
					return this.__Exclude;
				} 
				else
				{
					return (string) _AltatecOpts.Filters.GetFilter(this, "Exclude", this.__Exclude);
				}
			}
			set
			{
				var filteredValue = SetFilter(value, "Exclude");
				if (filteredValue != null)
				{
					this.__Exclude = (string)filteredValue;
				}
			}
		}

		public override string Xml
		{
			get
			{
				return Altatec.MessageFramework.Xml.EmfXMLSerializer.ToXml(this, GetType());
			}
		}

		/// <summary>Deserialize an XML string to create an instance of AllergyType</summary>
		/// <param name="Xml">The XML string</param>
		/// <remarks>The options used for the deserialization are the DefaultOptions. To provide alternative
		/// options use the alternative overload.</remarks>
		public new static AllergyType FromXml(string Xml)
		{
			AllergyType parsing = (AllergyType) Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(AllergyType));
			parsing._DeserializeFixParents(null);
			return parsing;
		}
		
		/// <summary>Deserialize an XML string to create an instance of AllergyType</summary>
		/// <param name="Xml">The XML string</param>
		/// <param name="xmlOptions">The options to use when deserializing the XML to create this instance of AllergyType</param>
		public new static AllergyType FromXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions)
		{
			AllergyType parsing = (AllergyType) Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(AllergyType));
			parsing._AltatecOpts = xmlOptions;
			parsing._DeserializeFixParents(null);
			return parsing;
		}
		
		/// <summary>Populates the instance of AllergyType with data from XML string which is held using a non-altatecXML format</summary>
		/// <param name="Xml">The XML string</param>
		/// <param name="xmlOptions">The options to use when deserializing the XML to create this instance of AllergyType</param>
		public static AllergyType FromLegacyXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions)
		{
		    AllergyType instance = new AllergyType(xmlOptions);
		    Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, instance);
		    return instance;
		}

        /// <summary>Populates the instance of AllergyType with data from XML string which is held using a non-AltatecXML format</summary>
        /// <param name="Xml">The XML string</param>
        public new static AllergyType FromLegacyXml(string Xml)
        {
            AllergyType instance = new AllergyType(true, false);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, instance);
            return instance;
        }

        /// <summary>Populate an instance of AllergyType with default values if this has XML attributes</summary>
		public override void InitAttrs() 
		{
			base.InitAttrs();
		}			
		
		/// <summary>Clears all either optional or SPECIFIED settings</summary>
		public override void ClearAttributes() 
		{
			base.ClearAttributes();
			EpisodicitySpecified = false;
			AllergyType1Specified = false;
		}			
		
		public AllergyType(Altatec.MessageFramework.Xml.IEmfXML parentObj) : base(parentObj) 
		{
			this.ClearAttributes();
			this.InitAttrs();
		}
		
		public AllergyType(Altatec.MessageFramework.Xml.EmfXmlOptions opts) : base(opts) 
		{
			this.ClearAttributes();
			this.InitAttrs();
		}

        /// <summary>Instantiate a new instance of AllergyType using the default options</summary>
		public AllergyType() : base(null) 
		{
			this.ClearAttributes();
			this.InitAttrs();
		}

        public AllergyType(bool DefaultCreate, bool DefaultAttributes) : base(null)
        {
            _AltatecOpts.DefaultCreate = DefaultCreate;
            _AltatecOpts.DefaultAttributes = DefaultAttributes;
            this.ClearAttributes ();
            this.InitAttrs ();
        }

        public override void _DeserializeFixParents(Altatec.MessageFramework.Xml.IEmfXML parentObj)
        {
            base._DeserializeFixParents (parentObj);
            if (this.__Codes != null)
            {
                this.__Codes._DeserializeFixParents (this);
            }
            if (_AltatecOpts.Filters.SetFilter != null)
            {
                if (EpisodicitySpecified) Episodicity = this.__Episodicity;
                if (AllergyType1Specified) AllergyType1 = this.__AllergyType1;
                Exclude = this.__Exclude;
            }
        }


        /// <summary>Determines if the optional property Exclude has been given a value</summary>
        public bool Exclude_IsDefined
        {
            get {return __Exclude != null;}
        }
        /// <summary>Determines if the optional property Codes has been given a value</summary>
        public bool Codes_IsDefined
        {
            get {if (this.__Codes == null) return false; else if (this.__Codes != null) return this.__Codes._IsDefined(); else return true;}
        }

        public string _NameMangled(string elementName)
        {
            if (elementName == "AllergyType")
            {
                return "AllergyType1";
            }

            return null;
        }
    }
}



namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35
{
	using System.Xml.Serialization;

	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.records-vendor.example/open/MedicalRecord")]
	[System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.records-vendor.example/open/MedicalRecord", IsNullable=true)]
	public class AlertType : CodedItemBaseType
	{
		
		private string __Book;

		private string __AriveSwap;

		[System.Xml.Serialization.XmlElementAttribute(DataType="integer", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		public string Book
		{
			get
			{
				if (_AltatecOpts.Filters.GetFilter == null) 
				{
					return this.__Book;
				} 
				else
				{
					return (string) _AltatecOpts.Filters.GetFilter(this, "Book", this.__Book);
				}
			}
			set
			{
				var filteredValue = SetFilter(value, "Book");
				if (filteredValue != null)
				{
					this.__Book = (string)filteredValue;
				}
			}
		}

		[System.Xml.Serialization.XmlElementAttribute(DataType="integer", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		public string AriveSwap
		{
			get
			{
				if (_AltatecOpts.Filters.GetFilter == null) 
				{
					return this.__AriveSwap;
				} 
				else
				{
					return (string) _AltatecOpts.Filters.GetFilter(this, "AriveSwap", this.__AriveSwap);
				}
			}
			set
			{
				var filteredValue = SetFilter(value, "AriveSwap");
				if (filteredValue != null)
				{
					this.__AriveSwap = (string)filteredValue;
				}
			}
		}

		public override string Xml
		{
			get
			{
				return Altatec.MessageFramework.Xml.EmfXMLSerializer.ToXml(this, GetType());
			}
		}

		/// <summary>Deserialize an XML string to create an instance of AlertType</summary>
		/// <param name="Xml">The XML string</param>
		/// <remarks>The options used for the deserialization are the DefaultOptions. To provide alternative
		/// options use the alternative overload.</remarks>
		public new static AlertType FromXml(string Xml)
		{
			AlertType parsing = (AlertType) Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(AlertType));
			parsing._DeserializeFixParents(null);
			return parsing;
		}
		
		/// <summary>Deserialize an XML string to create an instance of AlertType</summary>
		/// <param name="Xml">The XML string</param>
		/// <param name="xmlOptions">The options to use when deserializing the XML to create this instance of AlertType</param>
		public new static AlertType FromXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions)
		{
			AlertType parsing = (AlertType) Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(AlertType));
			parsing._AltatecOpts = xmlOptions;
			parsing._DeserializeFixParents(null);
			return parsing;
		}
		
		/// <summary>Populates the instance of AlertType with data from XML string which is held using a non-altatecXML format</summary>
		/// <param name="Xml">The XML string</param>
		/// <param name="xmlOptions">The options to use when deserializing the XML to create this instance of AlertType</param>
		public static AlertType FromLegacyXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions)
		{
		    AlertType instance = new AlertType(xmlOptions);
		    Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, instance);
		    return instance;
		}

        /// <summary>Populates the instance of AlertType with data from XML string which is held using a non-AltatecXML format</summary>
        /// <param name="Xml">The XML string</param>
        public new static AlertType FromLegacyXml(string Xml)
        {
            AlertType instance = new AlertType(true, false);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, instance);
            return instance;
        }

        /// <summary>Populate an instance of AlertType with default values if this has XML attributes</summary>
		public override void InitAttrs() 
		{
			base.InitAttrs();
		}			
		
		/// <summary>Clears all either optional or SPECIFIED settings</summary>
		public override void ClearAttributes() 
		{
			base.ClearAttributes();
		}			
		
		public AlertType(Altatec.MessageFramework.Xml.IEmfXML parentObj) : base(parentObj) 
		{
			this.ClearAttributes();
			this.InitAttrs();
		}
		
		public AlertType(Altatec.MessageFramework.Xml.EmfXmlOptions opts) : base(opts) 
		{
			this.ClearAttributes();
			this.InitAttrs();
		}

        /// <summary>Instantiate a new instance of AlertType using the default options</summary>
		public AlertType() : base(null) 
		{
			this.ClearAttributes();
			this.InitAttrs();
		}

        public AlertType(bool DefaultCreate, bool DefaultAttributes) : base(null)
        {
            _AltatecOpts.DefaultCreate = DefaultCreate;
            _AltatecOpts.DefaultAttributes = DefaultAttributes;
            this.ClearAttributes ();
            this.InitAttrs ();
        }

        public override void _DeserializeFixParents(Altatec.MessageFramework.Xml.IEmfXML parentObj)
        {
            base._DeserializeFixParents (parentObj);
            if (_AltatecOpts.Filters.SetFilter != null)
            {
                AriveSwap = this.__AriveSwap;
                Book = this.__Book;
            }
        }


        /// <summary>Determines if the optional property AriveSwap has been given a value</summary>
        public bool AriveSwap_IsDefined
        {
            get {return __AriveSwap != null;}
        }
        /// <summary>Determines if the optional property Book has been given a value</summary>
        public bool Book_IsDefined
        {
            get {return __Book != null;}
        }
    }
}



namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35
{
	using System.Xml.Serialization;

	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.records-vendor.example/open/MedicalRecord")]
	[System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.records-vendor.example/open/MedicalRecord", IsNullable=true)]
	public class AttachmentType : CodedItemBaseType
	{
		
		private string __Title;

		private string __Address;

		private string __Version;

		private string __DDSIdentifier;

		public string Title
		{
			get
			{
				if (_AltatecOpts.Filters.GetFilter == null) 
				{
					return this.__Title;
				} 
				else
				{
					return (string) _AltatecOpts.Filters.GetFilter(this, "Title", this.__Title);
				}
			}
			set
			{
				var filteredValue = SetFilter(value, "Title");
				if (filteredValue != null)
				{
					this.__Title = (string)filteredValue;
				}
			}
		}

		public string Address
		{
			get
			{
				if (_AltatecOpts.Filters.GetFilter == null) 
				{
					return this.__Address;
				} 
				else
				{
					return (string) _AltatecOpts.Filters.GetFilter(this, "Address", this.__Address);
				}
			}
			set
			{
				var filteredValue = SetFilter(value, "Address");
				if (filteredValue != null)
				{
					this.__Address = (string)filteredValue;
				}
			}
		}

		[System.Xml.Serialization.XmlElementAttribute(DataType="integer", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		public string Version
		{
			get
			{
				if (_AltatecOpts.Filters.GetFilter == null) 
				{
					return this.__Version;
				} 
				else
				{
					return (string) _AltatecOpts.Filters.GetFilter(this, "Version", this.__Version);
				}
			}
			set
			{
				var filteredValue = SetFilter(value, "Version");
				if (filteredValue != null)
				{
					this.__Version = (string)filteredValue;
				}
			}
		}

		public string DDSIdentifier
		{
			get
			{
				if (_AltatecOpts.Filters.GetFilter == null) 
				{
					return this.__DDSIdentifier;
				} 
				else
				{
					return (string) _AltatecOpts.Filters.GetFilter(this, "DDSIdentifier", this.__DDSIdentifier);
				}
			}
			set
			{
				var filteredValue = SetFilter(value, "DDSIdentifier");
				if (filteredValue != null)
				{
					this.__DDSIdentifier = (string)filteredValue;
				}
			}
		}

		public override string Xml
		{
			get
			{
				return Altatec.MessageFramework.Xml.EmfXMLSerializer.ToXml(this, GetType());
			}
		}

		/// <summary>Deserialize an XML string to create an instance of AttachmentType</summary>
		/// <param name="Xml">The XML string</param>
		/// <remarks>The options used for the deserialization are the DefaultOptions. To provide alternative
		/// options use the alternative overload.</remarks>
		public new static AttachmentType FromXml(string Xml)
		{
			AttachmentType parsing = (AttachmentType) Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(AttachmentType));
			parsing._DeserializeFixParents(null);
			return parsing;
		}
		
		/// <summary>Deserialize an XML string to create an instance of AttachmentType</summary>
		/// <param name="Xml">The XML string</param>
		/// <param name="xmlOptions">The options to use when deserializing the XML to create this instance of AttachmentType</param>
		public new static AttachmentType FromXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions)
		{
			AttachmentType parsing = (AttachmentType) Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(AttachmentType));
			parsing._AltatecOpts = xmlOptions;
			parsing._DeserializeFixParents(null);
			return parsing;
		}
		
		/// <summary>Populates the instance of AttachmentType with data from XML string which is held using a non-altatecXML format</summary>
		/// <param name="Xml">The XML string</param>
		/// <param name="xmlOptions">The options to use when deserializing the XML to create this instance of AttachmentType</param>
		public static AttachmentType FromLegacyXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions)
		{
		    AttachmentType instance = new AttachmentType(xmlOptions);
		    Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, instance);
		    return instance;
		}

        /// <summary>Populates the instance of AttachmentType with data from XML string which is held using a non-AltatecXML format</summary>
        /// <param name="Xml">The XML string</param>
        public new static AttachmentType FromLegacyXml(string Xml)
        {
            AttachmentType instance = new AttachmentType(true, false);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, instance);
            return instance;
        }

        /// <summary>Populate an instance of AttachmentType with default values if this has XML attributes</summary>
		public override void InitAttrs() 
		{
			base.InitAttrs();
		}			
		
		/// <summary>Clears all either optional or SPECIFIED settings</summary>
		public override void ClearAttributes() 
		{
			base.ClearAttributes();
		}			
		
		public AttachmentType(Altatec.MessageFramework.Xml.IEmfXML parentObj) : base(parentObj) 
		{
			this.ClearAttributes();
			this.InitAttrs();
		}
		
		public AttachmentType(Altatec.MessageFramework.Xml.EmfXmlOptions opts) : base(opts) 
		{
			this.ClearAttributes();
			this.InitAttrs();
		}

        /// <summary>Instantiate a new instance of AttachmentType using the default options</summary>
		public AttachmentType() : base(null) 
		{
			this.ClearAttributes();
			this.InitAttrs();
		}

        public AttachmentType(bool DefaultCreate, bool DefaultAttributes) : base(null)
        {
            _AltatecOpts.DefaultCreate = DefaultCreate;
            _AltatecOpts.DefaultAttributes = DefaultAttributes;
            this.ClearAttributes ();
            this.InitAttrs ();
        }

        public override void _DeserializeFixParents(Altatec.MessageFramework.Xml.IEmfXML parentObj)
        {
            base._DeserializeFixParents (parentObj);
            if (_AltatecOpts.Filters.SetFilter != null)
            {
                DDSIdentifier = this.__DDSIdentifier;
                Address = this.__Address;
                Title = this.__Title;
                Version = this.__Version;
            }
        }


        /// <summary>Determines if the optional property Title has been given a value</summary>
        public bool Title_IsDefined
        {
            get {return __Title != null;}
        }
        /// <summary>Determines if the optional property DDSIdentifier has been given a value</summary>
        public bool DDSIdentifier_IsDefined
        {
            get {return __DDSIdentifier != null;}
        }
        /// <summary>Determines if the optional property Address has been given a value</summary>
        public bool Address_IsDefined
        {
            get {return __Address != null;}
        }
        /// <summary>Determines if the optional property Version has been given a value</summary>
        public bool Version_IsDefined
        {
            get {return __Version != null;}
        }
    }
}
