namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35
{
    using System;
    using Altatec.MessageFramework.Xml;
    using System.Xml.Serialization;
    using System.Diagnostics;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("LocationType", Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord", IsNullable=true)]
    public class LocationType : IdentType {
        
        private string __LocationName;
        private string __NationalCode;
        private IdentType __LocationTypeID;
        private AddressType __Address;
        private string __Telephone1;
        private string __Telephone2;
        private string __Fax;
        private string __Email;
        private string __Contact;
        private string __Cypher;
        private string __Interchange;
        private string __LinkCode;
        private string __SeniorPartner;
        private string __PCGCode;
        private string __PCTCode;
        private LocationTypeGPLinkCodeCollection __GPLinkCodeList;
        
        public string LocationName {
            set {
        				object filtered = SetFilter(value, "LocationName");
        				if (filtered != null)
        				this.__LocationName = (string) filtered;
            }
      			get {
        				if (_AltatecOpts.Filters.GetFilter == null)
        				return this.__LocationName;
      					return (string) _AltatecOpts.Filters.GetFilter(this, "LocationName", this.__LocationName);
      			}
        }
        
        public string NationalCode {
            set {
        				object filtered = SetFilter(value, "NationalCode");
        				if (filtered != null)
        				this.__NationalCode = (string) filtered;
            }
      			get {
        				if (_AltatecOpts.Filters.GetFilter == null)
        				return this.__NationalCode;
      					return (string) _AltatecOpts.Filters.GetFilter(this, "NationalCode", this.__NationalCode);
      			}
        }
        
        [System.Xml.Serialization.XmlElementAttribute("LocationTypeID", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public IdentType LocationTypeID {
      			get {
        				if (this._AltatecOpts.DefaultCreate) {
        					if (this.__LocationTypeID == null)
        					this.__LocationTypeID = new IdentType(this);
      					}
      					
      					return this.__LocationTypeID;
      				}
      
      				set {
            		this.__LocationTypeID = value;
      					if (this.__LocationTypeID != null)
      					this.__LocationTypeID._DeserializeFixParents(this);
               } 
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Address", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public AddressType Address {
      			get {
        				if (this._AltatecOpts.DefaultCreate) {
        					if (this.__Address == null)
        					this.__Address = new AddressType(this);
      					}
      					
      					return this.__Address;
      				}
      
      				set {
            		this.__Address = value;
      					if (this.__Address != null)
      					this.__Address._DeserializeFixParents(this);
               } 
        }
        
        public string Telephone1 {
            set {
        				object filtered = SetFilter(value, "Telephone1");
        				if (filtered != null)
        				this.__Telephone1 = (string) filtered;
            }
      			get {
        				if (_AltatecOpts.Filters.GetFilter == null)
        				return this.__Telephone1;
      					return (string) _AltatecOpts.Filters.GetFilter(this, "Telephone1", this.__Telephone1);
      			}
        }
        
        public string Telephone2 {
            set {
        				object filtered = SetFilter(value, "Telephone2");
        				if (filtered != null)
        				this.__Telephone2 = (string) filtered;
            }
      			get {
        				if (_AltatecOpts.Filters.GetFilter == null)
        				return this.__Telephone2;
      					return (string) _AltatecOpts.Filters.GetFilter(this, "Telephone2", this.__Telephone2);
      			}
        }
        
        public string Fax {
            set {
        				object filtered = SetFilter(value, "Fax");
        				if (filtered != null)
        				this.__Fax = (string) filtered;
            }
      			get {
        				if (_AltatecOpts.Filters.GetFilter == null)
        				return this.__Fax;
      					return (string) _AltatecOpts.Filters.GetFilter(this, "Fax", this.__Fax);
      			}
        }
        
        public string Email {
            set {
        				object filtered = SetFilter(value, "Email");
        				if (filtered != null)
        				this.__Email = (string) filtered;
            }
      			get {
        				if (_AltatecOpts.Filters.GetFilter == null)
        				return this.__Email;
      					return (string) _AltatecOpts.Filters.GetFilter(this, "Email", this.__Email);
      			}
        }
        
        public string Contact {
            set {
        				object filtered = SetFilter(value, "Contact");
        				if (filtered != null)
        				this.__Contact = (string) filtered;
            }
      			get {
        				if (_AltatecOpts.Filters.GetFilter == null)
        				return this.__Contact;
      					return (string) _AltatecOpts.Filters.GetFilter(this, "Contact", this.__Contact);
      			}
        }
        
        public string Cypher {
            set {
        				object filtered = SetFilter(value, "Cypher");
        				if (filtered != null)
        				this.__Cypher = (string) filtered;
            }
      			get {
        				if (_AltatecOpts.Filters.GetFilter == null)
        				return this.__Cypher;
      					return (string) _AltatecOpts.Filters.GetFilter(this, "Cypher", this.__Cypher);
      			}
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType = "integer", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string Interchange {
            set {
        				object filtered = SetFilter(value, "Interchange");
        				if (filtered != null)
        				this.__Interchange = (string) filtered;
            }
      			get {
        				if (_AltatecOpts.Filters.GetFilter == null)
        				return this.__Interchange;
      					return (string) _AltatecOpts.Filters.GetFilter(this, "Interchange", this.__Interchange);
      			}
        }
        
        public string LinkCode {
            set {
        				object filtered = SetFilter(value, "LinkCode");
        				if (filtered != null)
        				this.__LinkCode = (string) filtered;
            }
      			get {
        				if (_AltatecOpts.Filters.GetFilter == null)
        				return this.__LinkCode;
      					return (string) _AltatecOpts.Filters.GetFilter(this, "LinkCode", this.__LinkCode);
      			}
        }
        
        public string SeniorPartner {
            set {
        				object filtered = SetFilter(value, "SeniorPartner");
        				if (filtered != null)
        				this.__SeniorPartner = (string) filtered;
            }
      			get {
        				if (_AltatecOpts.Filters.GetFilter == null)
        				return this.__SeniorPartner;
      					return (string) _AltatecOpts.Filters.GetFilter(this, "SeniorPartner", this.__SeniorPartner);
      			}
        }
        
        public string PCGCode {
            set {
        				object filtered = SetFilter(value, "PCGCode");
        				if (filtered != null)
        				this.__PCGCode = (string) filtered;
            }
      			get {
        				if (_AltatecOpts.Filters.GetFilter == null)
        				return this.__PCGCode;
      					return (string) _AltatecOpts.Filters.GetFilter(this, "PCGCode", this.__PCGCode);
      			}
        }
        
        public string PCTCode {
            set {
        				object filtered = SetFilter(value, "PCTCode");
        				if (filtered != null)
        				this.__PCTCode = (string) filtered;
            }
      			get {
        				if (_AltatecOpts.Filters.GetFilter == null)
        				return this.__PCTCode;
      					return (string) _AltatecOpts.Filters.GetFilter(this, "PCTCode", this.__PCTCode);
      			}
        }
        
        [System.Xml.Serialization.XmlArrayAttribute("GPLinkCodeList")]
        [System.Xml.Serialization.XmlArrayItemAttribute("GPLinkCode", IsNullable=false)]
        public LocationTypeGPLinkCode[] _GPLinkCodeList {
      			get { return LocationTypeGPLinkCodeCollection.ToArray(this.__GPLinkCodeList ); }
        
      			set {
      			this.__GPLinkCodeList = LocationTypeGPLinkCodeCollection.FromArray(value);
      					if (this.__GPLinkCodeList != null)
      				this.__GPLinkCodeList._DeserializeFixParents(this);
      			}
        }  
        
    		[System.Xml.Serialization.XmlIgnore()]
        public LocationTypeGPLinkCodeCollection GPLinkCodeList {
      			get {
        				if (this.__GPLinkCodeList == null)
        				this.__GPLinkCodeList = new LocationTypeGPLinkCodeCollection(this);
      					return this.__GPLinkCodeList;
      				}
      
      				set {
            		this.__GPLinkCodeList = value;
      					if (this.__GPLinkCodeList != null)
      					this.__GPLinkCodeList._DeserializeFixParents(this);
               } 
        }

/// <summary>
///		Gets the XML for this object.
/// </summary>
/// <returns>
///		This objects Xml if it is ok to call this method, otherwise behaviour is undefined.
/// </returns>
public override string Xml
{
	get	{ return EmfXMLSerializer.ToXml(this, base.GetType()); }
}

/// <summary>
///		Creates an instance of this object and initialises it from an Xml string.
/// </summary>
/// <param name="Xml">
///		A <c>string</c> which is the Xml of the object
/// </param>
/// <returns>An instance of this object</returns>
public static LocationType FromXml(string Xml)
{
	LocationType xmlObj = (LocationType)EmfXMLSerializer.FromXml(Xml, typeof(LocationType));
	xmlObj._DeserializeFixParents(null);
	return(xmlObj);
}


/// <summary>
///		Creates an instance of this object and initialises it from an Xml string.
/// </summary>
/// <param name="Xml">
///		A <c>string</c> which is the Xml of the object
/// </param>
/// <param name="xmlOptions">
///		Initial <c>EmfXmlOptions</c>. Used by this factory method to initialise a <c>IEmfXML</c> object correctly.
/// </param>
/// <returns>An instance of this object</returns>
public static LocationType FromXml(string Xml, EmfXmlOptions xmlOptions)
{
	LocationType xmlObj = (LocationType)EmfXMLSerializer.FromXml(Xml, typeof(LocationType));
	xmlObj._AltatecOpts = xmlOptions;
	xmlObj._DeserializeFixParents(null);
	return(xmlObj);
}


/// <summary>
///		Creates an instance of this object and initialises it using an Emfinity 4.1 (Pre NameSpaces)  Xml string.
/// </summary>
/// <param name="Xml">
///		A <c>string</c> which is the 4.1 Xml of the object
/// </param>
/// <param name="xmlOptions">
///		Initial <c>EmfXmlOptions</c> for the created object.
/// </param>
/// <returns>An instance of this object</returns>
public static LocationType FromLegacyXml(string Xml, EmfXmlOptions xmlOptions)
{
	LocationType xmlObj = new LocationType(xmlOptions);
	EmfXMLSerializer.FromLegacyXml(Xml, xmlObj);
	return(xmlObj);
}


/// <summary>
///		Creates an instance of this object and initialises it using an Emfinity 4.1 (Pre NameSpaces)  Xml string.
/// </summary>
/// <param name="Xml">
///		A <c>string</c> which is the 4.1 Xml of the object
/// </param>
/// <returns>An instance of this object</returns>
public static LocationType FromLegacyXml(string Xml)
{
	LocationType xmlObj = new LocationType(true, false);
	EmfXMLSerializer.FromLegacyXml(Xml, xmlObj);
	return(xmlObj);
}


/// <summary>
///		Initialises attributes.
/// </summary>
public override void InitAttrs() {
    		base.InitAttrs();
}

/// <summary>
///		Clears all My attributes to a undefined value, leaves Ancestors as is.
/// </summary>
public override void ClearAttributes() {
    		base.ClearAttributes();
}		
				
/// <summary>
///		Constructs an empty instance of this object.
/// </summary>
/// <param name="parentObj">
///     passes IEmfXML that if not null sets the parent of this object. (used internally).
/// </param>
/// <returns>An empty instance of this object</returns>
public LocationType(IEmfXML parentObj) : base (parentObj)
{ ClearAttributes(); InitAttrs();}

/// <summary>
///		Constructs an empty instance of this object.
/// </summary>
/// <param name="opts">
///		passes <c>EmfXmlOptions</c> for initialisation
///		the <c>EmfXmlOptions.DefaultCreate</c> member controls the creation of default class instances when a read 
///		access is done on an uninitalised class reference.
/// </param>
/// <returns>An empty instance of this object</returns>
public LocationType(EmfXmlOptions opts) : base (opts)
{ ClearAttributes(); InitAttrs();}

/// <summary>
///		Constructs an empty instance of this object.
/// </summary>
/// <returns>An empty instance of this object</returns>
public LocationType() : base ((IEmfXML)null)
{ ClearAttributes(); InitAttrs();}

/// <summary>
///		Constructs an empty instance of this object.
/// </summary>
/// <param name="DefaultCreate">
///		<c>true</c> if you require <c>DefaultCreate</c> behaviour and <c>false</c> otherwise.
///		The same as doing <c>_AltatecOpts.DefaultCreate = DefaultCreate</c> with a <c>EmfXmlOptions</c> object.
///		the <c>EmfXmlOptions.DefaultCreate</c> member controls the creation of default class instances when a read 
///		access is done on an uninitalised class reference.
/// </param>
/// <param name="DefaultAttributes">
///		<c>true</c> if you require <c>DefaultAttributes</c> behaviour and <c>false</c> otherwise.
///		The same as doing <c>_AltatecOpts.DefaultAttributes = DefaultAttributes</c> with a <c>EmfXmlOptions</c> object.
/// </param>
/// <returns>An empty instance of this object</returns>
public LocationType(bool DefaultCreate, bool DefaultAttributes) : base ((IEmfXML)null)
{
    		_AltatecOpts.DefaultCreate = DefaultCreate;
    		_AltatecOpts.DefaultAttributes = DefaultAttributes;
				ClearAttributes(); 
				InitAttrs();
}  

/// <summary>
/// 	IEmfXML method that fixes up the parent object references of this classes children after deserialization.
/// </summary>
/// <param name="parentObj">
///     passes IEmfXML that will then be set as the parent of this class object
/// </param>
public override void _DeserializeFixParents( IEmfXML parentObj)
{
    base._DeserializeFixParents(parentObj);
    			if (this.__LocationTypeID != null)
    				this.__LocationTypeID._DeserializeFixParents(this);
    			if (this.__Address != null)
    				this.__Address._DeserializeFixParents(this);
    			if (this.__GPLinkCodeList != null)
    				this.__GPLinkCodeList._DeserializeFixParents(this);
    			if (this._AltatecOpts.Filters.SetFilter != null ) {
    				Cypher = this.__Cypher;
    				PCGCode = this.__PCGCode;
    				Email = this.__Email;
    				Fax = this.__Fax;
    				Telephone2 = this.__Telephone2;
    				SeniorPartner = this.__SeniorPartner;
    				LinkCode = this.__LinkCode;
    				LocationName = this.__LocationName;
    				Contact = this.__Contact;
    				Interchange = this.__Interchange;
    				NationalCode = this.__NationalCode;
    				PCTCode = this.__PCTCode;
    				Telephone1 = this.__Telephone1;
    			}
}



		/// <summary>
		///		Returns <c>true</c> if defined Interchange and <c>false</c> otherwise
		/// </summary>
		/// <returns>
		///		Returns <c>true</c> if defined Interchange and <c>false</c> otherwise
		/// </returns>
		public bool Interchange_IsDefined { get { return (this.__Interchange != null); } }

		/// <summary>
		///		Returns <c>true</c> if defined PCTCode and <c>false</c> otherwise
		/// </summary>
		/// <returns>
		///		Returns <c>true</c> if defined PCTCode and <c>false</c> otherwise
		/// </returns>
		public bool PCTCode_IsDefined { get { return (this.__PCTCode != null); } }

		/// <summary>
		///		Returns <c>true</c> if defined LocationName and <c>false</c> otherwise
		/// </summary>
		/// <returns>
		///		Returns <c>true</c> if defined LocationName and <c>false</c> otherwise
		/// </returns>
		public bool LocationName_IsDefined { get { return (this.__LocationName != null); } }

		/// <summary>
		///		Returns <c>true</c> if defined Telephone1 and <c>false</c> otherwise
		/// </summary>
		/// <returns>
		///		Returns <c>true</c> if defined Telephone1 and <c>false</c> otherwise
		/// </returns>
		public bool Telephone1_IsDefined { get { return (this.__Telephone1 != null); } }

		/// <summary>
		///		Returns <c>true</c> if defined LocationTypeID and <c>false</c> otherwise
		/// </summary>
		/// <returns>
		///		Returns <c>true</c> if defined LocationTypeID and <c>false</c> otherwise
		/// </returns>
		public bool LocationTypeID_IsDefined { get { if(this.__LocationTypeID == null) return false ; if( LocationTypeID is IEmfXML) return ((IEmfXML)LocationTypeID)._IsDefined() ; return true ;   } }

		/// <summary>
		///		Returns <c>true</c> if defined LinkCode and <c>false</c> otherwise
		/// </summary>
		/// <returns>
		///		Returns <c>true</c> if defined LinkCode and <c>false</c> otherwise
		/// </returns>
		public bool LinkCode_IsDefined { get { return (this.__LinkCode != null); } }

		/// <summary>
		///		Returns <c>true</c> if defined Address and <c>false</c> otherwise
		/// </summary>
		/// <returns>
		///		Returns <c>true</c> if defined Address and <c>false</c> otherwise
		/// </returns>
		public bool Address_IsDefined { get { if(this.__Address == null) return false ; if( Address is IEmfXML) return ((IEmfXML)Address)._IsDefined() ; return true ;   } }

		/// <summary>
		///		Returns <c>true</c> if defined Email and <c>false</c> otherwise
		/// </summary>
		/// <returns>
		///		Returns <c>true</c> if defined Email and <c>false</c> otherwise
		/// </returns>
		public bool Email_IsDefined { get { return (this.__Email != null); } }

		/// <summary>
		///		Returns <c>true</c> if defined SeniorPartner and <c>false</c> otherwise
		/// </summary>
		/// <returns>
		///		Returns <c>true</c> if defined SeniorPartner and <c>false</c> otherwise
		/// </returns>
		public bool SeniorPartner_IsDefined { get { return (this.__SeniorPartner != null); } }

		/// <summary>
		///		Returns <c>true</c> if defined Contact and <c>false</c> otherwise
		/// </summary>
		/// <returns>
		///		Returns <c>true</c> if defined Contact and <c>false</c> otherwise
		/// </returns>
		public bool Contact_IsDefined { get { return (this.__Contact != null); } }

		/// <summary>
		///		Returns <c>true</c> if defined PCGCode and <c>false</c> otherwise
		/// </summary>
		/// <returns>
		///		Returns <c>true</c> if defined PCGCode and <c>false</c> otherwise
		/// </returns>
		public bool PCGCode_IsDefined { get { return (this.__PCGCode != null); } }

		/// <summary>
		///		Returns <c>true</c> if defined Telephone2 and <c>false</c> otherwise
		/// </summary>
		/// <returns>
		///		Returns <c>true</c> if defined Telephone2 and <c>false</c> otherwise
		/// </returns>
		public bool Telephone2_IsDefined { get { return (this.__Telephone2 != null); } }

		/// <summary>
		///		Returns <c>true</c> if defined NationalCode and <c>false</c> otherwise
		/// </summary>
		/// <returns>
		///		Returns <c>true</c> if defined NationalCode and <c>false</c> otherwise
		/// </returns>
		public bool NationalCode_IsDefined { get { return (this.__NationalCode != null); } }

		/// <summary>
		///		Returns <c>true</c> if defined GPLinkCodeList and <c>false</c> otherwise
		/// </summary>
		/// <returns>
		///		Returns <c>true</c> if defined GPLinkCodeList and <c>false</c> otherwise
		/// </returns>
		public bool GPLinkCodeList_IsDefined { get { if(this.__GPLinkCodeList == null) return false ; if( GPLinkCodeList is IEmfXML) return ((IEmfXML)GPLinkCodeList)._IsDefined() ; return true ;   } }

		/// <summary>
		///		Returns <c>true</c> if defined Fax and <c>false</c> otherwise
		/// </summary>
		/// <returns>
		///		Returns <c>true</c> if defined Fax and <c>false</c> otherwise
		/// </returns>
		public bool Fax_IsDefined { get { return (this.__Fax != null); } }

		/// <summary>
		///		Returns <c>true</c> if defined Cypher and <c>false</c> otherwise
		/// </summary>
		/// <returns>
		///		Returns <c>true</c> if defined Cypher and <c>false</c> otherwise
		/// </returns>
		public bool Cypher_IsDefined { get { return (this.__Cypher != null); } }
    }




    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
    public class LocationTypeGPLinkCode : IdentType {
        
        private string __LinkCode;
        
        public string LinkCode {
            set {
        				object filtered = SetFilter(value, "LinkCode");
        				if (filtered != null)
        				this.__LinkCode = (string) filtered;
            }
      			get {
        				if (_AltatecOpts.Filters.GetFilter == null)
        				return this.__LinkCode;
      					return (string) _AltatecOpts.Filters.GetFilter(this, "LinkCode", this.__LinkCode);
      			}
        }

/// <summary>
///		Gets the XML for this object.
/// </summary>
/// <returns>
///		This objects Xml if it is ok to call this method, otherwise behaviour is undefined.
/// </returns>
public override string Xml
{
	get	{ return EmfXMLSerializer.ToXml(this, base.GetType()); }
}

/// <summary>
///		Creates an instance of this object and initialises it from an Xml string.
/// </summary>
/// <param name="Xml">
///		A <c>string</c> which is the Xml of the object
/// </param>
/// <returns>An instance of this object</returns>
public static LocationTypeGPLinkCode FromXml(string Xml)
{
	LocationTypeGPLinkCode xmlObj = (LocationTypeGPLinkCode)EmfXMLSerializer.FromXml(Xml, typeof(LocationTypeGPLinkCode));
	xmlObj._DeserializeFixParents(null);
	return(xmlObj);
}


/// <summary>
///		Creates an instance of this object and initialises it from an Xml string.
/// </summary>
/// <param name="Xml">
///		A <c>string</c> which is the Xml of the object
/// </param>
/// <param name="xmlOptions">
///		Initial <c>EmfXmlOptions</c>. Used by this factory method to initialise a <c>IEmfXML</c> object correctly.
/// </param>
/// <returns>An instance of this object</returns>
public static LocationTypeGPLinkCode FromXml(string Xml, EmfXmlOptions xmlOptions)
{
	LocationTypeGPLinkCode xmlObj = (LocationTypeGPLinkCode)EmfXMLSerializer.FromXml(Xml, typeof(LocationTypeGPLinkCode));
	xmlObj._AltatecOpts = xmlOptions;
	xmlObj._DeserializeFixParents(null);
	return(xmlObj);
}


/// <summary>
///		Creates an instance of this object and initialises it using an Emfinity 4.1 (Pre NameSpaces)  Xml string.
/// </summary>
/// <param name="Xml">
///		A <c>string</c> which is the 4.1 Xml of the object
/// </param>
/// <param name="xmlOptions">
///		Initial <c>EmfXmlOptions</c> for the created object.
/// </param>
/// <returns>An instance of this object</returns>
public static LocationTypeGPLinkCode FromLegacyXml(string Xml, EmfXmlOptions xmlOptions)
{
	LocationTypeGPLinkCode xmlObj = new LocationTypeGPLinkCode(xmlOptions);
	EmfXMLSerializer.FromLegacyXml(Xml, xmlObj);
	return(xmlObj);
}


/// <summary>
///		Creates an instance of this object and initialises it using an Emfinity 4.1 (Pre NameSpaces)  Xml string.
/// </summary>
/// <param name="Xml">
///		A <c>string</c> which is the 4.1 Xml of the object
/// </param>
/// <returns>An instance of this object</returns>
public static LocationTypeGPLinkCode FromLegacyXml(string Xml)
{
	LocationTypeGPLinkCode xmlObj = new LocationTypeGPLinkCode(true, false);
	EmfXMLSerializer.FromLegacyXml(Xml, xmlObj);
	return(xmlObj);
}


/// <summary>
///		Initialises attributes.
/// </summary>
public override void InitAttrs() {
    		base.InitAttrs();
}

/// <summary>
///		Clears all My attributes to a undefined value, leaves Ancestors as is.
/// </summary>
public override void ClearAttributes() {
    		base.ClearAttributes();
}		
				
/// <summary>
///		Constructs an empty instance of this object.
/// </summary>
/// <param name="parentObj">
///     passes IEmfXML that if not null sets the parent of this object. (used internally).
/// </param>
/// <returns>An empty instance of this object</returns>
public LocationTypeGPLinkCode(IEmfXML parentObj) : base (parentObj)
{ ClearAttributes(); InitAttrs();}

/// <summary>
///		Constructs an empty instance of this object.
/// </summary>
/// <param name="opts">
///		passes <c>EmfXmlOptions</c> for initialisation
///		the <c>EmfXmlOptions.DefaultCreate</c> member controls the creation of default class instances when a read 
///		access is done on an uninitalised class reference.
/// </param>
/// <returns>An empty instance of this object</returns>
public LocationTypeGPLinkCode(EmfXmlOptions opts) : base (opts)
{ ClearAttributes(); InitAttrs();}

/// <summary>
///		Constructs an empty instance of this object.
/// </summary>
/// <returns>An empty instance of this object</returns>
public LocationTypeGPLinkCode() : base ((IEmfXML)null)
{ ClearAttributes(); InitAttrs();}

/// <summary>
///		Constructs an empty instance of this object.
/// </summary>
/// <param name="DefaultCreate">
///		<c>true</c> if you require <c>DefaultCreate</c> behaviour and <c>false</c> otherwise.
///		The same as doing <c>_AltatecOpts.DefaultCreate = DefaultCreate</c> with a <c>EmfXmlOptions</c> object.
///		the <c>EmfXmlOptions.DefaultCreate</c> member controls the creation of default class instances when a read 
///		access is done on an uninitalised class reference.
/// </param>
/// <param name="DefaultAttributes">
///		<c>true</c> if you require <c>DefaultAttributes</c> behaviour and <c>false</c> otherwise.
///		The same as doing <c>_AltatecOpts.DefaultAttributes = DefaultAttributes</c> with a <c>EmfXmlOptions</c> object.
/// </param>
/// <returns>An empty instance of this object</returns>
public LocationTypeGPLinkCode(bool DefaultCreate, bool DefaultAttributes) : base ((IEmfXML)null)
{
    		_AltatecOpts.DefaultCreate = DefaultCreate;
    		_AltatecOpts.DefaultAttributes = DefaultAttributes;
				ClearAttributes(); 
				InitAttrs();
}  

/// <summary>
/// 	IEmfXML method that fixes up the parent object references of this classes children after deserialization.
/// </summary>
/// <param name="parentObj">
///     passes IEmfXML that will then be set as the parent of this class object
/// </param>
public override void _DeserializeFixParents( IEmfXML parentObj)
{
    base._DeserializeFixParents(parentObj);
    			if (this._AltatecOpts.Filters.SetFilter != null ) {
    				LinkCode = this.__LinkCode;
    			}
}



		/// <summary>
		///		Returns <c>true</c> if defined LinkCode and <c>false</c> otherwise
		/// </summary>
		/// <returns>
		///		Returns <c>true</c> if defined LinkCode and <c>false</c> otherwise
		/// </returns>
		public bool LinkCode_IsDefined { get { return (this.__LinkCode != null); } }
    }
}
