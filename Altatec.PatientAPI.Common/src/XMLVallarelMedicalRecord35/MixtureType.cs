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
        public class MixtureType : Altatec.MessageFramework.Xml.EmfXmlBaseType  {


                private  IdentType  __LocalMixture;
                private  System.Object  __MixtureName;
                private  MixtureTypeConstituentsCollection  __Constituents;




		/// <summary>
		/// Gets or sets the local version of this mixture.
		///   If it is not defined at the local site that data then
		///   this should not be defined (and the mixture by other means 
		///   cannot be expanded to the constituents).
		///</summary>
		[System.Xml.Serialization.XmlElement("LocalMixture", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		public IdentType  LocalMixture
		{
		    get
		    {
		      if (this._AltatecOpts.DefaultCreate)
		      {
		    	if (this.__LocalMixture==null){this.__LocalMixture = new IdentType(this);}
		      }
		      return this.__LocalMixture;
		    }
		    set
		    {
		      this.__LocalMixture = value;
		      if ( this.__LocalMixture != null ) this.__LocalMixture._DeserializeFixParents(this);
		    }
		
		}





			public  System.Object  MixtureName
			{
			    get
			    {
				if (this._AltatecOpts.Filters.GetFilter == null)
				    return this.__MixtureName;
				else
				    return   this._AltatecOpts.Filters.GetFilter(this, "MixtureName", this.__MixtureName); ;
			    }
			    set
			    {
				var filterValue = this.SetFilter(value, "MixtureName");
                                if (filterValue != null)
				    this.__MixtureName = (System.Object) filterValue;
			    }
			}






		/// <summary>
		/// Gets or sets the list of pack constituents.
		///   Each constituent is one distinct preparation packaged together.
		///   May be exactly the constituents of the	mixture, or a subset.
		///</summary>
		[System.Xml.Serialization.XmlElement("Constituents", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		public MixtureTypeConstituents[] _Constituents
                {
                   get { return MixtureTypeConstituentsCollection.ToArray(this.__Constituents); }
                   set
                   {
                       this.__Constituents = MixtureTypeConstituentsCollection.FromArray(value);
                       if (this.__Constituents != null) this.__Constituents._DeserializeFixParents(this);
                   }
                }

		/// <summary>
		/// Returns the collection __Constituents
		///</summary>
                [System.Xml.Serialization.XmlIgnoreAttribute()]
                public MixtureTypeConstituentsCollection  Constituents
		{
		    get
		    {
		    	if (this.__Constituents==null){this.__Constituents = new MixtureTypeConstituentsCollection(this);}
		    	return this.__Constituents;
		    }
		    set
		    {
		      this.__Constituents = value;
		      if ( this.__Constituents != null ) this.__Constituents._DeserializeFixParents(this);
		    }
		
		}





		/// <summary>	
		/// Returns the Xml string representation of our type, based on the serializer for it we load
		///</summary>	
	        public virtual string Xml { get{return EmfXMLSerializer.ToXml(this,this.GetType());}}



		/// <summary>
		/// Returns a Deserialized version of the Xml string, using an XmlSerializer for our type	
		///</summary>
	        public static MixtureType  FromXml(string Xml) { MixtureType obj =  ( MixtureType )EmfXMLSerializer.FromXml( Xml, typeof(MixtureType));obj._DeserializeFixParents(null);return obj;}


		/// <summary>
		/// Returns a Deserialized version of the Xml string, using an XmlSerializer for our type and the given options
		///</summary>
       	        public static MixtureType  FromXml(string Xml,EmfXmlOptions xmlOptions) { MixtureType obj =  ( MixtureType )EmfXMLSerializer.FromXml( Xml, typeof(MixtureType));obj._AltatecOpts = xmlOptions;obj._DeserializeFixParents(null); return obj;}


		/// <summary>
		/// Returns a Deserialized version of the Xml string, using our own schema to walk the tree, and an XmlTextReader to read the tags within it
		///</summary>
       	        public static MixtureType FromLegacyXml(string Xml, EmfXmlOptions xmlOptions) { MixtureType obj = new MixtureType(xmlOptions); EmfXMLSerializer.FromLegacyXml(Xml,obj); return obj;}



		/// <summary>
		/// Returns a Deserialized version of the Xml string, using our own schema to walk the tree, and an XmlTextReader to read the tags within it, sets our options to DefaultCreate
		///</summary>
       	        public static MixtureType FromLegacyXml(string Xml) { MixtureType obj = new MixtureType(true,false); EmfXMLSerializer.FromLegacyXml(Xml,obj); return obj; }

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
		public MixtureType(IEmfXML parentObj) : base(parentObj)
		{
		  this.ClearAttributes();
		  this.InitAttrs();
		}



		/// <summary>
		/// Constructs the object with a set of options	
		///</summary>
	        public MixtureType(EmfXmlOptions opts) : base(opts)
		{
		  this.ClearAttributes();
		  this.InitAttrs();
		}



		/// <summary>
		/// A blank constructor for deserialization
		///</summary>
		public MixtureType() : base((IEmfXML)null) 
		{
		  this.ClearAttributes();
		  this.InitAttrs();
		}



		/// <summary>
		/// Constructs the object with default options
		///</summary>
	        public MixtureType(bool DefaultCreate,bool DefaultAttributes) : base((IEmfXML)null) 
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
		   if ( this.__LocalMixture != null ) this.__LocalMixture._DeserializeFixParents(this);
		   if ( this.__Constituents != null ) this.__Constituents._DeserializeFixParents(this);


                   if (this._AltatecOpts.Filters.SetFilter != null)
                   {
                       this.MixtureName = this.__MixtureName;
                   }

		}


                public bool LocalMixture_IsDefined {get{ if ((this.__LocalMixture==null)) return false; return this.__LocalMixture == null ? true : ((IEmfXML)this.__LocalMixture)._IsDefined();}}
                public bool Constituents_IsDefined {get{ if ((this.__Constituents==null)) return false; return this.__Constituents == null ? true : ((IEmfXML)this.__Constituents)._IsDefined();}}


                /// <summary>
                /// Returns true if our MixtureName has been defined, false otherwise
                ///</summary>
                public bool MixtureName_IsDefined {get{return this.__MixtureName!=null;}}

		}

        [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public class MixtureTypeConstituents : Altatec.MessageFramework.Xml.EmfXmlBaseType  {


                private  IntegerCodeType  __PreparationID;
                private  System.Object  __StrengthQuantity;




		/// <summary>
		/// Gets or sets the prep
		///</summary>
		[System.Xml.Serialization.XmlElement("PreparationID", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		public IntegerCodeType  PreparationID
		{
		    get
		    {
		      if (this._AltatecOpts.DefaultCreate)
		      {
		    	if (this.__PreparationID==null){this.__PreparationID = new IntegerCodeType(this);}
		      }
		      return this.__PreparationID;
		    }
		    set
		    {
		      this.__PreparationID = value;
		      if ( this.__PreparationID != null ) this.__PreparationID._DeserializeFixParents(this);
		    }
		
		}





		/// <summary>
		/// Gets or sets the strength of this preparation.
		///   This should match the strength in this mixture.
		///</summary>
                public  System.Object  StrengthQuantity
		{
		    get
		    {
				if (this._AltatecOpts.Filters.GetFilter == null)
				    return this.__StrengthQuantity;
				else
				    return   this._AltatecOpts.Filters.GetFilter(this, "StrengthQuantity", this.__StrengthQuantity); ;
			}
		    set
		    {
				var filterValue = this.SetFilter(value, "StrengthQuantity");
                                if (filterValue != null)
				    this.__StrengthQuantity = (System.Object) filterValue;
		    }
		}





		/// <summary>	
		/// Returns the Xml string representation of our type, based on the serializer for it we load
		///</summary>	
	        public virtual string Xml { get{return EmfXMLSerializer.ToXml(this,this.GetType());}}



		/// <summary>
		/// Returns a Deserialized version of the Xml string, using an XmlSerializer for our type	
		///</summary>
	        public static MixtureTypeConstituents  FromXml(string Xml) { MixtureTypeConstituents obj =  ( MixtureTypeConstituents )EmfXMLSerializer.FromXml( Xml, typeof(MixtureTypeConstituents));obj._DeserializeFixParents(null);return obj;}


		/// <summary>
		/// Returns a Deserialized version of the Xml string, using an XmlSerializer for our type and the given options
		///</summary>
       	        public static MixtureTypeConstituents  FromXml(string Xml,EmfXmlOptions xmlOptions) { MixtureTypeConstituents obj =  ( MixtureTypeConstituents )EmfXMLSerializer.FromXml( Xml, typeof(MixtureTypeConstituents));obj._AltatecOpts = xmlOptions;obj._DeserializeFixParents(null); return obj;}


		/// <summary>
		/// Returns a Deserialized version of the Xml string, using our own schema to walk the tree, and an XmlTextReader to read the tags within it
		///</summary>
       	        public static MixtureTypeConstituents FromLegacyXml(string Xml, EmfXmlOptions xmlOptions) { MixtureTypeConstituents obj = new MixtureTypeConstituents(xmlOptions); EmfXMLSerializer.FromLegacyXml(Xml,obj); return obj;}



		/// <summary>
		/// Returns a Deserialized version of the Xml string, using our own schema to walk the tree, and an XmlTextReader to read the tags within it, sets our options to DefaultCreate
		///</summary>
       	        public static MixtureTypeConstituents FromLegacyXml(string Xml) { MixtureTypeConstituents obj = new MixtureTypeConstituents(true,false); EmfXMLSerializer.FromLegacyXml(Xml,obj); return obj; }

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
		public MixtureTypeConstituents(IEmfXML parentObj) : base(parentObj)
		{
		  this.ClearAttributes();
		  this.InitAttrs();
		}



		/// <summary>
		/// Constructs the object with a set of options	
		///</summary>
	        public MixtureTypeConstituents(EmfXmlOptions opts) : base(opts)
		{
		  this.ClearAttributes();
		  this.InitAttrs();
		}



		/// <summary>
		/// A blank constructor for deserialization
		///</summary>
		public MixtureTypeConstituents() : base((IEmfXML)null) 
		{
		  this.ClearAttributes();
		  this.InitAttrs();
		}



		/// <summary>
		/// Constructs the object with default options
		///</summary>
	        public MixtureTypeConstituents(bool DefaultCreate,bool DefaultAttributes) : base((IEmfXML)null) 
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
		   if ( this.__PreparationID != null ) this.__PreparationID._DeserializeFixParents(this);


                   if (this._AltatecOpts.Filters.SetFilter != null)
                   {
                       this.StrengthQuantity = this.__StrengthQuantity;
                   }

		}


                /// <summary>
                /// Returns true if our StrengthQuantity has been defined, false otherwise
                ///</summary>
                public bool StrengthQuantity_IsDefined {get{return this.__StrengthQuantity!=null;}}
                public bool PreparationID_IsDefined {get{ if ((this.__PreparationID==null)) return false; return this.__PreparationID == null ? true : ((IEmfXML)this.__PreparationID)._IsDefined();}}


		}
}
