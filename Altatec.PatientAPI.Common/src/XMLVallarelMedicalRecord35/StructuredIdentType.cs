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
        [System.Xml.Serialization.XmlRootAttribute(IsNullable=true, Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
        public class StructuredIdentType : IdentType , Altatec.MessageFramework.Xml.IEmfXMLChoiceCheck {


                private  System.Object  __Item;
                private  ItemChoiceType  __ItemElementName;




		/// <summary>
		/// Sets the choice value for element AgreedID on  element Item within the ( AgreedID | Name | NationalCode <StructuredIdentTypeNationalCode> )
		///   choice
		///</summary>
		public void  Item_Set_AgreedID(System.String value) { this.ItemElementName = ItemChoiceType.AgreedID; this.Item = value; }




		/// <summary>
		/// Sets the choice value for element Name on  element Item within the ( AgreedID | Name | NationalCode <StructuredIdentTypeNationalCode> )
		///   choice
		///</summary>
		public void  Item_Set_Name(System.String value) { this.ItemElementName = ItemChoiceType.Name; this.Item = value; }




		/// <summary>
		/// Sets the choice value for element NationalCode on  element Item within the ( AgreedID | Name | NationalCode <StructuredIdentTypeNationalCode> )
		///   choice
		///</summary>
		public  StructuredIdentTypeNationalCode  Item_Create_NationalCode() { this.ItemElementName = ItemChoiceType.NationalCode; StructuredIdentTypeNationalCode obj = new StructuredIdentTypeNationalCode(this);this.Item = obj; return obj; }
		public void  Item_Set_NationalCode(StructuredIdentTypeNationalCode value) { this.ItemElementName = ItemChoiceType.NationalCode; this.Item = value; value._DeserializeFixParents(this);}
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public StructuredIdentTypeNationalCode Item_GetAs_NationalCode { get { return ( StructuredIdentTypeNationalCode )this.Item;} }




		[System.Xml.Serialization.XmlElement("Name", typeof(System.String), Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[System.Xml.Serialization.XmlElement("AgreedID", typeof(System.String), Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[System.Xml.Serialization.XmlElement("NationalCode", typeof(StructuredIdentTypeNationalCode), Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[System.Xml.Serialization.XmlChoiceIdentifier("ItemElementName")]
                public  System.Object  Item
		{
		    get
		    {
				if (this._AltatecOpts.Filters.GetFilter == null)
				    return this.__Item;
				else
				    return   this._AltatecOpts.Filters.GetFilter(this, "Item", this.__Item); ;
			}
		    set
		    {
				var filterValue = this.SetFilter(value, "Item");
                                if (filterValue != null)
				    this.__Item = (System.Object) filterValue;
		    }
		}





			[System.Xml.Serialization.XmlIgnoreAttribute()]
			public  ItemChoiceType  ItemElementName
			{
			    get
			    {
				if (this._AltatecOpts.Filters.GetFilter == null)
				    return this.__ItemElementName;
				else
				    return  (ItemChoiceType) this._AltatecOpts.Filters.GetFilter(this, "ItemElementName", this.__ItemElementName); ;
			    }
			    set
			    {
				var filterValue = this.SetFilter(value, "ItemElementName");
                                if (filterValue != null)
				    this.__ItemElementName = (ItemChoiceType) filterValue;
			    }
			}




		/// <summary>	
		/// Returns the Xml string representation of our type, based on the serializer for it we load
		///</summary>	
	        public override string Xml { get{return EmfXMLSerializer.ToXml(this,this.GetType());}}



		/// <summary>
		/// Returns a Deserialized version of the Xml string, using an XmlSerializer for our type	
		///</summary>
	        public static StructuredIdentType  FromXml(string Xml) { StructuredIdentType obj =  ( StructuredIdentType )EmfXMLSerializer.FromXml( Xml, typeof(StructuredIdentType));obj._DeserializeFixParents(null);return obj;}


		/// <summary>
		/// Returns a Deserialized version of the Xml string, using an XmlSerializer for our type and the given options
		///</summary>
       	        public static StructuredIdentType  FromXml(string Xml,EmfXmlOptions xmlOptions) { StructuredIdentType obj =  ( StructuredIdentType )EmfXMLSerializer.FromXml( Xml, typeof(StructuredIdentType));obj._AltatecOpts = xmlOptions;obj._DeserializeFixParents(null); return obj;}


		/// <summary>
		/// Returns a Deserialized version of the Xml string, using our own schema to walk the tree, and an XmlTextReader to read the tags within it
		///</summary>
       	        public static StructuredIdentType FromLegacyXml(string Xml, EmfXmlOptions xmlOptions) { StructuredIdentType obj = new StructuredIdentType(xmlOptions); EmfXMLSerializer.FromLegacyXml(Xml,obj); return obj;}



		/// <summary>
		/// Returns a Deserialized version of the Xml string, using our own schema to walk the tree, and an XmlTextReader to read the tags within it, sets our options to DefaultCreate
		///</summary>
       	        public static StructuredIdentType FromLegacyXml(string Xml) { StructuredIdentType obj = new StructuredIdentType(true,false); EmfXMLSerializer.FromLegacyXml(Xml,obj); return obj; }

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
		public StructuredIdentType(IEmfXML parentObj) : base(parentObj)
		{
		  this.ClearAttributes();
		  this.InitAttrs();
		}



		/// <summary>
		/// Constructs the object with a set of options	
		///</summary>
	        public StructuredIdentType(EmfXmlOptions opts) : base(opts)
		{
		  this.ClearAttributes();
		  this.InitAttrs();
		}



		/// <summary>
		/// A blank constructor for deserialization
		///</summary>
		public StructuredIdentType() : base((IEmfXML)null) 
		{
		  this.ClearAttributes();
		  this.InitAttrs();
		}



		/// <summary>
		/// Constructs the object with default options
		///</summary>
	        public StructuredIdentType(bool DefaultCreate,bool DefaultAttributes) : base((IEmfXML)null) 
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
		   if ( this.__Item != null && this.__Item is Altatec.MessageFramework.Xml.IEmfXML ) ((IEmfXML)__Item)._DeserializeFixParents(this);


                   if (this._AltatecOpts.Filters.SetFilter != null)
                   {
                       if (this.__Item is Altatec.MessageFramework.Xml.IEmfXML) { }
                       else
                         this.Item = this.__Item;
                       this.ItemElementName = this.__ItemElementName;
                   }

		}


                /// <summary>
                /// Returns true if our Item has been defined, false otherwise
                ///</summary>
                public bool Item_IsDefined {get{return this.__Item!=null;}}




                ///
                /// Returns true if the xml element argument elementName exists in this choice
                ///
                public bool  _ChoiceDoesElementExists(string elementName)
                {
		  if (elementName=="AgreedID")
		  {
		    return true;
		  }
		  if (elementName=="Name")
		  {
		    return true;
		  }
		  if (elementName=="NationalCode")
		  {
		    return true;
		  }
		  return false;

                }




               /// Returns an initialized complex xml element belonging to this choice type element, or null if elementName is not a complex element type nor a part of this choice
               ///
               ///
               ///
		public object _ComplexChild(string elementName)
		{
		  if (elementName=="NationalCode") return this.Item_Create_NationalCode();;
                  return null;
		}





		/// Sets a choice member specific by using elementName, and assigns to it the value in elementValue
                public void  _SetSimpleChild(string elementName, string elementValue)
                {
		  if (elementName=="AgreedID")
                  {
		       this.Item_Set_AgreedID( elementValue  );
		    return;
		  }
		  if (elementName=="Name")
                  {
		       this.Item_Set_Name( elementValue  );
		    return;
		  }
                }

		}
}
