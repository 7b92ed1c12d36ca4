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
    [System.Xml.Serialization.XmlTypeAttribute("RoleType", Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord", IsNullable=true)]
    public class RoleType : IdentType {
        
        private ApplicationType __Application;
        private IdentType __Team;
        private IdentType __Location;
        
        [System.Xml.Serialization.XmlElementAttribute("Application", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public ApplicationType Application {
      			get {
        				if (this._AltatecOpts.DefaultCreate) {
        					if (this.__Application == null)
        					this.__Application = new ApplicationType(this);
      					}
      					
      					return this.__Application;
      				}
      
      				set {
            		this.__Application = value;
      					if (this.__Application != null)
      					this.__Application._DeserializeFixParents(this);
               } 
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Team", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public IdentType Team {
      			get {
        				if (this._AltatecOpts.DefaultCreate) {
        					if (this.__Team == null)
        					this.__Team = new IdentType(this);
      					}
      					
      					return this.__Team;
      				}
      
      				set {
            		this.__Team = value;
      					if (this.__Team != null)
      					this.__Team._DeserializeFixParents(this);
               } 
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Location", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public IdentType Location {
      			get {
        				if (this._AltatecOpts.DefaultCreate) {
        					if (this.__Location == null)
        					this.__Location = new IdentType(this);
      					}
      					
      					return this.__Location;
      				}
      
      				set {
            		this.__Location = value;
      					if (this.__Location != null)
      					this.__Location._DeserializeFixParents(this);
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
public static RoleType FromXml(string Xml)
{
	RoleType xmlObj = (RoleType)EmfXMLSerializer.FromXml(Xml, typeof(RoleType));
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
public static RoleType FromXml(string Xml, EmfXmlOptions xmlOptions)
{
	RoleType xmlObj = (RoleType)EmfXMLSerializer.FromXml(Xml, typeof(RoleType));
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
public static RoleType FromLegacyXml(string Xml, EmfXmlOptions xmlOptions)
{
	RoleType xmlObj = new RoleType(xmlOptions);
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
public static RoleType FromLegacyXml(string Xml)
{
	RoleType xmlObj = new RoleType(true, false);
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
public RoleType(IEmfXML parentObj) : base (parentObj)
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
public RoleType(EmfXmlOptions opts) : base (opts)
{ ClearAttributes(); InitAttrs();}

/// <summary>
///		Constructs an empty instance of this object.
/// </summary>
/// <returns>An empty instance of this object</returns>
public RoleType() : base ((IEmfXML)null)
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
public RoleType(bool DefaultCreate, bool DefaultAttributes) : base ((IEmfXML)null)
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
    			if (this.__Team != null)
    				this.__Team._DeserializeFixParents(this);
    			if (this.__Location != null)
    				this.__Location._DeserializeFixParents(this);
    			if (this.__Application != null)
    				this.__Application._DeserializeFixParents(this);
}



		/// <summary>
		///		Returns <c>true</c> if defined Application and <c>false</c> otherwise
		/// </summary>
		/// <returns>
		///		Returns <c>true</c> if defined Application and <c>false</c> otherwise
		/// </returns>
		public bool Application_IsDefined { get { if(this.__Application == null) return false ; if( Application is IEmfXML) return ((IEmfXML)Application)._IsDefined() ; return true ;   } }

		/// <summary>
		///		Returns <c>true</c> if defined Team and <c>false</c> otherwise
		/// </summary>
		/// <returns>
		///		Returns <c>true</c> if defined Team and <c>false</c> otherwise
		/// </returns>
		public bool Team_IsDefined { get { if(this.__Team == null) return false ; if( Team is IEmfXML) return ((IEmfXML)Team)._IsDefined() ; return true ;   } }

		/// <summary>
		///		Returns <c>true</c> if defined Location and <c>false</c> otherwise
		/// </summary>
		/// <returns>
		///		Returns <c>true</c> if defined Location and <c>false</c> otherwise
		/// </returns>
		public bool Location_IsDefined { get { if(this.__Location == null) return false ; if( Location is IEmfXML) return ((IEmfXML)Location)._IsDefined() ; return true ;   } }
    }
}
