using System;
using System.Xml.Serialization;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Xml.Schema;
using System.ComponentModel;
using Altatec.MessageFramework.Xml;
namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35 {
        /// <summary>
        ///Element providing a short descriptive string and links to a number
        ///	of possible coding schemes.
        ///</summary>
        [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public class StringCodeType : Altatec.MessageFramework.Xml.EmfXmlBaseType  {


                private  System.String  __Value;
                private  StringCodeTypeScheme  __Scheme;
                private  System.Boolean  __SchemeSpecified;
                private  System.String  __Term;
                private  System.Object  __OldCode;
                private  System.String  __MapCode;
                private  System.String  __MapScheme;




			public  System.String  Value
			{
			    get
			    {
				if (this._AltatecOpts.Filters.GetFilter == null)
				    return this.__Value;
				else
				    return  (System.String) this._AltatecOpts.Filters.GetFilter(this, "Value", this.__Value); ;
			    }
			    set
			    {
				var filterValue = this.SetFilter(value, "Value");
                                if (filterValue != null)
				    this.__Value = (System.String) filterValue;
			    }
			}





			public  StringCodeTypeScheme  Scheme
			{
			    get
			    {
				if (this._AltatecOpts.Filters.GetFilter == null)
				    return this.__Scheme;
				else
				    return  (StringCodeTypeScheme) this._AltatecOpts.Filters.GetFilter(this, "Scheme", this.__Scheme); ;
			    }
			    set
			    {
				var filterValue = this.SetFilter(value, "Scheme");
                                if (filterValue != null)
				    this.__Scheme = (StringCodeTypeScheme) filterValue;
				this.SchemeSpecified = filterValue != null;
			    }
			}



			[System.Xml.Serialization.XmlIgnoreAttribute()]
			public bool SchemeSpecified
			{
			    get
			    {
				return this.__SchemeSpecified;
			    }
			    set
			    {
				this.__SchemeSpecified = value;
			    }
			}





			public  System.String  Term
			{
			    get
			    {
				if (this._AltatecOpts.Filters.GetFilter == null)
				    return this.__Term;
				else
				    return  (System.String) this._AltatecOpts.Filters.GetFilter(this, "Term", this.__Term); ;
			    }
			    set
			    {
				var filterValue = this.SetFilter(value, "Term");
                                if (filterValue != null)
				    this.__Term = (System.String) filterValue;
			    }
			}





			public  System.Object  OldCode
			{
			    get
			    {
				if (this._AltatecOpts.Filters.GetFilter == null)
				    return (System.Object) this.__OldCode;
				else
				    return   this._AltatecOpts.Filters.GetFilter(this, "OldCode", this.__OldCode); ;
			    }
			    set
			    {
				var filterValue = this.SetFilter(value, "OldCode");
                                if (filterValue != null)
				    this.__OldCode = (System.Object) filterValue;
			    }
			}





			public  System.String  MapCode
			{
			    get
			    {
				if (this._AltatecOpts.Filters.GetFilter == null)
				    return this.__MapCode;
				else
				    return  (System.String) this._AltatecOpts.Filters.GetFilter(this, "MapCode", this.__MapCode); ;
			    }
			    set
			    {
				var filterValue = this.SetFilter(value, "MapCode");
                                if (filterValue != null)
				    this.__MapCode = (System.String) filterValue;
			    }
			}





			public  System.String  MapScheme
			{
			    get
			    {
				if (this._AltatecOpts.Filters.GetFilter == null)
				    return this.__MapScheme;
				else
				    return  (System.String) this._AltatecOpts.Filters.GetFilter(this, "MapScheme", this.__MapScheme); ;
			    }
			    set
			    {
				var filterValue = this.SetFilter(value, "MapScheme");
                                if (filterValue != null)
				    this.__MapScheme = (System.String) filterValue;
			    }
			}




		/// <summary>	
		/// Returns the Xml string representation of our type, based on the serializer for it we load
		///</summary>	
	        public virtual string Xml { get{return EmfXMLSerializer.ToXml(this,this.GetType());}}



		/// <summary>
		/// Returns a Deserialized version of the Xml string, using an XmlSerializer for our type	
		///</summary>
	        public static StringCodeType  FromXml(string Xml) { StringCodeType obj =  ( StringCodeType )EmfXMLSerializer.FromXml( Xml, typeof(StringCodeType));obj._DeserializeFixParents(null);return obj;}


		/// <summary>
		/// Returns a Deserialized version of the Xml string, using an XmlSerializer for our type and the given options
		///</summary>
       	        public static StringCodeType  FromXml(string Xml,EmfXmlOptions xmlOptions) { StringCodeType obj =  ( StringCodeType )EmfXMLSerializer.FromXml( Xml, typeof(StringCodeType));obj._AltatecOpts = xmlOptions;obj._DeserializeFixParents(null); return obj;}


		/// <summary>
		/// Returns a Deserialized version of the Xml string, using our own schema to walk the tree, and an XmlTextReader to read the tags within it
		///</summary>
       	        public static StringCodeType FromLegacyXml(string Xml, EmfXmlOptions xmlOptions) { StringCodeType obj = new StringCodeType(xmlOptions); EmfXMLSerializer.FromLegacyXml(Xml,obj); return obj;}



		/// <summary>
		/// Returns a Deserialized version of the Xml string, using our own schema to walk the tree, and an XmlTextReader to read the tags within it, sets our options to DefaultCreate
		///</summary>
       	        public static StringCodeType FromLegacyXml(string Xml) { StringCodeType obj = new StringCodeType(true,false); EmfXMLSerializer.FromLegacyXml(Xml,obj); return obj; }

                public override void InitAttrs()
                {
                   base.InitAttrs();

                }

                public override void ClearAttributes ()
                {
		 base.ClearAttributes();
		 this.SchemeSpecified = false;
                }



		/// <summary>
		/// The standard constructor for our parent object  
		///</summary>
		public StringCodeType(IEmfXML parentObj) : base(parentObj)
		{
		  this.ClearAttributes();
		  this.InitAttrs();
		}



		/// <summary>
		/// Constructs the object with a set of options	
		///</summary>
	        public StringCodeType(EmfXmlOptions opts) : base(opts)
		{
		  this.ClearAttributes();
		  this.InitAttrs();
		}



		/// <summary>
		/// A blank constructor for deserialization
		///</summary>
		public StringCodeType() : base((IEmfXML)null) 
		{
		  this.ClearAttributes();
		  this.InitAttrs();
		}



		/// <summary>
		/// Constructs the object with default options
		///</summary>
	        public StringCodeType(bool DefaultCreate,bool DefaultAttributes) : base((IEmfXML)null) 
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

                   if (this._AltatecOpts.Filters.SetFilter != null)
                   {

                       if ( this.SchemeSpecified ) this.Scheme = this.__Scheme;

                       this.Term = this.__Term;

                       this.Value = this.__Value;

                       this.OldCode = this.__OldCode;

                       this.MapCode = this.__MapCode;

                       this.MapScheme = this.__MapScheme;

                   }

		}


                /// <summary>
                /// Returns true if our Value has been defined, false otherwise
                ///</summary>
                public bool Value_IsDefined {get{return this.__Value!=null;}}




                /// <summary>
                /// Returns true if our MapCode has been defined, false otherwise
                ///</summary>
                public bool MapCode_IsDefined {get{return this.__MapCode!=null;}}




                /// <summary>
                /// Returns true if our Term has been defined, false otherwise
                ///</summary>
                public bool Term_IsDefined {get{return this.__Term!=null;}}




                /// <summary>
                /// Returns true if our MapScheme has been defined, false otherwise
                ///</summary>
                public bool MapScheme_IsDefined {get{return this.__MapScheme!=null;}}




                /// <summary>
                /// Returns true if our OldCode has been defined, false otherwise
                ///</summary>
                public bool OldCode_IsDefined {get{return this.__OldCode!=null;}}


		}
}
