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
    [System.Xml.Serialization.XmlTypeAttribute("ApplicationType", Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord", IsNullable=true)]
    public class ApplicationType : IdentType {
        
        private string __ApplicationMnemonic;
        private string __ApplicationName;
        
        public string ApplicationMnemonic {
            set {
        				object filtered = SetFilter(value, "ApplicationMnemonic");
        				if (filtered != null)
        				this.__ApplicationMnemonic = (string) filtered;
            }
      			get {
        				if (_AltatecOpts.Filters.GetFilter == null)
        				return this.__ApplicationMnemonic;
      					return (string) _AltatecOpts.Filters.GetFilter(this, "ApplicationMnemonic", this.__ApplicationMnemonic);
      			}
        }
        
        public string ApplicationName {
            set {
        				object filtered = SetFilter(value, "ApplicationName");
        				if (filtered != null)
        				this.__ApplicationName = (string) filtered;
            }
      			get {
        				if (_AltatecOpts.Filters.GetFilter == null)
        				return this.__ApplicationName;
      					return (string) _AltatecOpts.Filters.GetFilter(this, "ApplicationName", this.__ApplicationName);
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
public static ApplicationType FromXml(string Xml)
{
	ApplicationType xmlObj = (ApplicationType)EmfXMLSerializer.FromXml(Xml, typeof(ApplicationType));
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
public static ApplicationType FromXml(string Xml, EmfXmlOptions xmlOptions)
{
	ApplicationType xmlObj = (ApplicationType)EmfXMLSerializer.FromXml(Xml, typeof(ApplicationType));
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
public static ApplicationType FromLegacyXml(string Xml, EmfXmlOptions xmlOptions)
{
	ApplicationType xmlObj = new ApplicationType(xmlOptions);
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
public static ApplicationType FromLegacyXml(string Xml)
{
	ApplicationType xmlObj = new ApplicationType(true, false);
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
public ApplicationType(IEmfXML parentObj) : base (parentObj)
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
public ApplicationType(EmfXmlOptions opts) : base (opts)
{ ClearAttributes(); InitAttrs();}

/// <summary>
///		Constructs an empty instance of this object.
/// </summary>
/// <returns>An empty instance of this object</returns>
public ApplicationType() : base ((IEmfXML)null)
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
public ApplicationType(bool DefaultCreate, bool DefaultAttributes) : base ((IEmfXML)null)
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
    				ApplicationMnemonic = this.__ApplicationMnemonic;
    				ApplicationName = this.__ApplicationName;
    			}
}



		/// <summary>
		///		Returns <c>true</c> if defined ApplicationMnemonic and <c>false</c> otherwise
		/// </summary>
		/// <returns>
		///		Returns <c>true</c> if defined ApplicationMnemonic and <c>false</c> otherwise
		/// </returns>
		public bool ApplicationMnemonic_IsDefined { get { return (this.__ApplicationMnemonic != null); } }

		/// <summary>
		///		Returns <c>true</c> if defined ApplicationName and <c>false</c> otherwise
		/// </summary>
		/// <returns>
		///		Returns <c>true</c> if defined ApplicationName and <c>false</c> otherwise
		/// </returns>
		public bool ApplicationName_IsDefined { get { return (this.__ApplicationName != null); } }
    }
}
