using System;
using System.Xml.Serialization;
using System.Diagnostics;
using Altatec.MessageFramework;
using Altatec.MessageFramework.Xml;

namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35 {
	[Serializable()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
	[System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord", IsNullable=false)]
	public class UserDetails : EmfXmlBaseType, IEmfXMLRootElement {
		private PersonType __Person;
		
		[System.Xml.Serialization.XmlElementAttribute("Person", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		public PersonType
		Person
		{
			get
			{
				if (_AltatecOpts.DefaultCreate) {
		if (__Person == null) {
		__Person = new PersonType(this);
	}
	}
				return __Person;
			}
			set
			{
				__Person = value;
				if (__Person != null) {
					__Person._DeserializeFixParents(this);
				}
			}
		}

		public virtual string Xml{
			get {
				return EmfXMLSerializer.ToXml(this, this.GetType());
			}
		}
		
		public static UserDetails FromXml(string Xml)
		{
			UserDetails ret = (UserDetails)EmfXMLSerializer.FromXml(Xml,typeof(UserDetails));
			ret._DeserializeFixParents(null);
			return ret;
		}
		
		public static UserDetails FromXml(string Xml, EmfXmlOptions xmlOptions)
		{
			UserDetails ret = (UserDetails)EmfXMLSerializer.FromXml(Xml,typeof(UserDetails));
			ret._AltatecOpts = xmlOptions;
			ret._DeserializeFixParents(null);
			return ret;
		}

		public static UserDetails FromLegacyXml(string Xml, EmfXmlOptions xmlOptions)
		{
			UserDetails ret = new UserDetails(xmlOptions);
			EmfXMLSerializer.FromLegacyXml(Xml,ret);
			return ret;
		}
		
		public static UserDetails FromLegacyXml(string Xml)
		{
			UserDetails ret = new UserDetails(true,false);
			EmfXMLSerializer.FromLegacyXml(Xml,ret);
			return ret;
		}

		public override void InitAttrs()
		{
			base.InitAttrs();
		}

		public override void ClearAttributes()
		{
			base.ClearAttributes();
		}

		public UserDetails(IEmfXML parentObj):base(parentObj)
		{
			ClearAttributes();
			InitAttrs();
		}

		public UserDetails(EmfXmlOptions opts):base(opts)
		{
			ClearAttributes();
			InitAttrs();
		}

		public UserDetails():base(){
			ClearAttributes();
			InitAttrs();
		}

		public UserDetails(Boolean DefaultCreate, Boolean DefaultAttributes)
		{
			_AltatecOpts.DefaultCreate = DefaultCreate;
			_AltatecOpts.DefaultAttributes = DefaultAttributes;
			ClearAttributes();
			InitAttrs();
		}

		public override void _DeserializeFixParents(IEmfXML parentObj) {
			base._DeserializeFixParents(parentObj);
			if (__Person != null) {
				__Person._DeserializeFixParents(this);
			}
		}

		
		public bool Person_IsDefined {
			get {
		if (__Person == null)
			return false;
		else if (__Person != null) 
			return ((IEmfXML)__Person)._IsDefined();
		else
			return true;
		}
	}

		public string TargetNamespace() {
			return "http://www.altatec.com/emisopen/MedicalRecord";
		}

		public System.Xml.Serialization.XmlSerializerNamespaces GetNamespaces()
		{
			System.Xml.Serialization.XmlSerializerNamespaces ns = new System.Xml.Serialization.XmlSerializerNamespaces();
			ns.Add("","http://www.altatec.com/emisopen/MedicalRecord");
			ns.Add("xs","http://www.w3.org/2001/XMLSchema");
			ns.Add("xsi","http://www.w3.org/2001/XMLSchema-instance");
			return ns;
		}


		public string RootElementName {
		  get {
		    return "UserDetails";
		    }
		  } 

		public string _xmlRootXSD {
			get {				
					return "EomUserDetails37.xsd";					
			}
		}

		public bool Validate(out string error) 
		{
			EmfXmlValidation validation = new EmfXmlValidation();
			return validation.Validate(Xml, this, System.Reflection.Assembly.GetExecutingAssembly(), out error);
		}

		public string RootXML() 
		{
			return Xml;
		}

	}
}
