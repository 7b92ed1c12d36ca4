using System;
using System.Xml.Serialization;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Xml.Schema;
using System.ComponentModel;
using Altatec.MessageFramework.Xml;
namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35 {
        [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public class AuthorType : Altatec.MessageFramework.Xml.EmfXmlBaseType  {


                private  IdentType  __User;
                private  System.String  __SystemDate;




		/// <summary>
		/// The entity performing the action
		///   of the interaction (the entity who sent the message).
		///</summary>
		[System.Xml.Serialization.XmlElement("User", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		public IdentType  User
		{
		    get
		    {
		      if (this._AltatecOpts.DefaultCreate)
		      {
		    	if (this.__User==null){this.__User = new IdentType(this);}
		      }
		      return this.__User;
		    }
		    set
		    {
		      this.__User = value;
		      if ( this.__User != null ) this.__User._DeserializeFixParents(this);
		    }
		
		}





		/// <summary>
		/// The time the system entered the data
		///</summary>
                public  System.String  SystemDate
		{
		    get
		    {
				if (this._AltatecOpts.Filters.GetFilter == null)
				    return this.__SystemDate;
				else
				    return  (System.String) this._AltatecOpts.Filters.GetFilter(this, "SystemDate", this.__SystemDate); ;
			}
		    set
		    {
				var filterValue = this.SetFilter(value, "SystemDate");
                                if (filterValue != null)
				    this.__SystemDate = (System.String) filterValue;
		    }
		}





		/// <summary>	
		/// Returns the Xml string representation of our type, based on the serializer for it we load
		///</summary>	
	        public virtual string Xml { get{return EmfXMLSerializer.ToXml(this,this.GetType());}}



		/// <summary>
		/// Returns a Deserialized version of the Xml string, using an XmlSerializer for our type	
		///</summary>
	        public static AuthorType  FromXml(string Xml) { AuthorType obj =  ( AuthorType )EmfXMLSerializer.FromXml( Xml, typeof(AuthorType));obj._DeserializeFixParents(null);return obj;}


		/// <summary>
		/// Returns a Deserialized version of the Xml string, using an XmlSerializer for our type and the given options
		///</summary>
       	        public static AuthorType  FromXml(string Xml,EmfXmlOptions xmlOptions) { AuthorType obj =  ( AuthorType )EmfXMLSerializer.FromXml( Xml, typeof(AuthorType));obj._AltatecOpts = xmlOptions;obj._DeserializeFixParents(null); return obj;}


		/// <summary>
		/// Returns a Deserialized version of the Xml string, using our own schema to walk the tree, and an XmlTextReader to read the tags within it
		///</summary>
       	        public static AuthorType FromLegacyXml(string Xml, EmfXmlOptions xmlOptions) { AuthorType obj = new AuthorType(xmlOptions); EmfXMLSerializer.FromLegacyXml(Xml,obj); return obj;}



		/// <summary>
		/// Returns a Deserialized version of the Xml string, using our own schema to walk the tree, and an XmlTextReader to read the tags within it, sets our options to DefaultCreate
		///</summary>
       	        public static AuthorType FromLegacyXml(string Xml) { AuthorType obj = new AuthorType(true,false); EmfXMLSerializer.FromLegacyXml(Xml,obj); return obj; }

                public override void InitAttrs()
                {
                   base.InitAttrs();

                }

                public override void ClearAttributes ()
                {
		 base.ClearAttributes();

                }



		/// <summary>
		/// The standard constructor for our parent object  
		///</summary>
		public AuthorType(IEmfXML parentObj) : base(parentObj)
		{
		  this.ClearAttributes();
		  this.InitAttrs();
		}



		/// <summary>
		/// Constructs the object with a set of options	
		///</summary>
	        public AuthorType(EmfXmlOptions opts) : base(opts)
		{
		  this.ClearAttributes();
		  this.InitAttrs();
		}



		/// <summary>
		/// A blank constructor for deserialization
		///</summary>
		public AuthorType() : base((IEmfXML)null) 
		{
		  this.ClearAttributes();
		  this.InitAttrs();
		}



		/// <summary>
		/// Constructs the object with default options
		///</summary>
	        public AuthorType(bool DefaultCreate,bool DefaultAttributes) : base((IEmfXML)null) 
	        {
	         this._AltatecOpts.DefaultCreate = DefaultCreate;
		 this._AltatecOpts.DefaultAttributes = DefaultAttributes;
		 this.ClearAttributes();
		 this.InitAttrs();
	        }


		/// <summary>
    		/// This function is called after deserialization to fix the parent of all the elements, and also set any filters to theyr defaults if we need them
		///</summary>
		public override void _DeserializeFixParents(IEmfXML parentObj)
		{

		   base._DeserializeFixParents(parentObj);
		   if ( this.__User != null ) this.__User._DeserializeFixParents(this);


                   if (this._AltatecOpts.Filters.SetFilter != null)
                   {
                       this.SystemDate = this.__SystemDate;
                   }

		}


                /// <summary>
                /// Returns true if our SystemDate has been defined, false otherwise
                ///</summary>
                public bool SystemDate_IsDefined {get{return this.__SystemDate!=null;}}
                public bool User_IsDefined {get{ if ((this.__User==null)) return false; return this.__User == null ? true : ((IEmfXML)this.__User)._IsDefined();}}


		}
}
