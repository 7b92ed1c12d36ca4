namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37 {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
     [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
     [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class PathologyReportTypeOriginalRequestor : Altatec.MessageFramework.Xml.EmfXmlBaseType, Altatec.MessageFramework.Xml.IEmfXMLChoiceCheck
    {
        private StructuredIdentType __Item;
        private ItemChoiceType_PathologyReportTypeOriginalRequestor_0 __ItemElementName;
        
        public   StructuredIdentType Item_Create_Organisation ()
        {
            this.ItemElementName = ItemChoiceType_PathologyReportTypeOriginalRequestor_0.Organisation;
            StructuredIdentType NSo = new StructuredIdentType(this);
            this.Item = NSo;
            return NSo;	
        }
        public   void Item_Set_Organisation (StructuredIdentType value)
        {
            this.ItemElementName = ItemChoiceType_PathologyReportTypeOriginalRequestor_0.Organisation;
            this.Item = value;
            value._DeserializeFixParents(this);

            return;  
        }
        
		[System.Xml.Serialization.XmlIgnore]
        public StructuredIdentType Item_GetAs_Organisation
        {
            get
            {
            	return this.Item;
            }
        }
        
		[System.Xml.Serialization.XmlIgnore]
        public bool Item_Is_Organisation
        {
            get
            {
            	if( Item_IsDefined == true)
            	{
            		if( this.Item != null)
            		{
            			if( this.ItemElementName == ItemChoiceType_PathologyReportTypeOriginalRequestor_0.Organisation)
            			{
            				return true;
            			}
            		}
            	}
 				return false;
            }
        }
        public   StructuredIdentType Item_Create_Person ()
        {
            this.ItemElementName = ItemChoiceType_PathologyReportTypeOriginalRequestor_0.Person;
            StructuredIdentType NSo = new StructuredIdentType(this);
            this.Item = NSo;
            return NSo;	
        }
        public   void Item_Set_Person (StructuredIdentType value)
        {
            this.ItemElementName = ItemChoiceType_PathologyReportTypeOriginalRequestor_0.Person;
            this.Item = value;
            value._DeserializeFixParents(this);

            return;  
        }
        
		[System.Xml.Serialization.XmlIgnore]
        public StructuredIdentType Item_GetAs_Person
        {
            get
            {
            	return this.Item;
            }
        }
        
		[System.Xml.Serialization.XmlIgnore]
        public bool Item_Is_Person
        {
            get
            {
            	if( Item_IsDefined == true)
            	{
            		if( this.Item != null)
            		{
            			if( this.ItemElementName == ItemChoiceType_PathologyReportTypeOriginalRequestor_0.Person)
            			{
            				return true;
            			}
            		}
            	}
 				return false;
            }
        }
        
    	[System.Xml.Serialization.XmlElement("Organisation", typeof(StructuredIdentType), Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
    	[System.Xml.Serialization.XmlElement("Person", typeof(StructuredIdentType), Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
    	[System.Xml.Serialization.XmlChoiceIdentifier("ItemElementName")]
    	public StructuredIdentType Item
    	{
			get
			{
                if(this._AltatecOpts.DefaultCreate == true)
                {
                	if(this.__Item == null)
			        {
				        this.__Item = new StructuredIdentType(this);
			        }
			    }
    	 	    return this.__Item;	
			}
    		set
    		{
    		 	this.__Item  = value;
    		 	if( this.__Item != null)
    		 	{
    				this.__Item._DeserializeFixParents(this);
    				
    			}
    		}
    	}
    	
        [System.Xml.Serialization.XmlIgnore]
    	public ItemChoiceType_PathologyReportTypeOriginalRequestor_0 ItemElementName
    	{
    		get
    		{
    			if(_AltatecOpts.Filters.GetFilter == null)
    			{
    				return __ItemElementName;
    			}
    			else
    			{
    				return (ItemChoiceType_PathologyReportTypeOriginalRequestor_0)_AltatecOpts.Filters.GetFilter(this, "ItemElementName", __ItemElementName);
    			}
    		}
    		set
    		{
       			object ObjOk = SetFilter(value, "ItemElementName");
    			if( ObjOk != null)
    			{
    				 __ItemElementName = (ItemChoiceType_PathologyReportTypeOriginalRequestor_0)ObjOk;
    			}
    		}
    	}
        #region XML Serializers
        public virtual string Xml
        {
            get
            {
                return Altatec.MessageFramework.Xml.EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }

        public static new PathologyReportTypeOriginalRequestor FromXml(string Xml)
        {
            PathologyReportTypeOriginalRequestor Obj = (PathologyReportTypeOriginalRequestor)Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(PathologyReportTypeOriginalRequestor));
            Obj._DeserializeFixParents(null);
            return Obj;
        }
        public static new PathologyReportTypeOriginalRequestor FromXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions)
        {
            PathologyReportTypeOriginalRequestor Obj = (PathologyReportTypeOriginalRequestor)Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(PathologyReportTypeOriginalRequestor));
            Obj._AltatecOpts = xmlOptions;
            Obj._DeserializeFixParents(null);
            return Obj;
        }
        public static new PathologyReportTypeOriginalRequestor FromLegacyXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions)
        {
            PathologyReportTypeOriginalRequestor Obj = new PathologyReportTypeOriginalRequestor(xmlOptions);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, Obj);
            return Obj;
        }
        public static PathologyReportTypeOriginalRequestor FromLegacyXml(string Xml)
        {
            PathologyReportTypeOriginalRequestor Obj = new PathologyReportTypeOriginalRequestor(true, false);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, Obj);
            return Obj;
        }
        #endregion
        

        #region Fix Parents
        public override void _DeserializeFixParents(Altatec.MessageFramework.Xml.IEmfXML parentObj)
        {
 			base._DeserializeFixParents(parentObj);
			if( this.__Item != null)
			{
				this.__Item._DeserializeFixParents(this);
			}

    		if(_AltatecOpts.Filters.SetFilter != null)
    		{
    			ItemElementName = __ItemElementName;
    		}
        }
        #endregion
        #region Constructors    
        public override void InitAttrs()
        {
            base.InitAttrs();
        }

        public override void ClearAttributes()
        {
            base.ClearAttributes();
        }
    public PathologyReportTypeOriginalRequestor(Altatec.MessageFramework.Xml.IEmfXML parentObj): base(parentObj)
        {
            this.ClearAttributes();
            this.InitAttrs();   
        }
          
        public PathologyReportTypeOriginalRequestor(Altatec.MessageFramework.Xml.EmfXmlOptions opts) : base(opts)
        {
            this.ClearAttributes();
            this.InitAttrs();   
        }
            
        public PathologyReportTypeOriginalRequestor() : base(null)
        {
            this.ClearAttributes();
            this.InitAttrs();   
        }
        public PathologyReportTypeOriginalRequestor(bool DefaultCreate, bool DefaultAttributes) : base(null)
        {
            this._AltatecOpts.DefaultCreate = DefaultCreate;
            this._AltatecOpts.DefaultAttributes = DefaultAttributes;
            this.ClearAttributes();
            this.InitAttrs();   
        }
        #endregion

        #region IsDefined Properties

        public bool Item_IsDefined
        {
        	get
        	{
        		if(this.__Item == null)
        		    return false;
        		else
        		    return ((Altatec.MessageFramework.Xml.IEmfXML)this.__Item)._IsDefined();
        	}
        }
        #endregion
        #region IEmfXMLChoiceCheck
        public bool _ChoiceDoesElementExists(string elementName)
        {
            if(elementName == "Person")
            {
                return true;
            }
            if(elementName == "Organisation")
            {
                return true;
            }
            
            return false;
        }

        public object _ComplexChild(string elementName)
        {
            if(elementName == "Person")
            {
                return Item_Create_Person();
            }
            if(elementName == "Organisation")
            {
                return Item_Create_Organisation();
            }
            
            return null;
        }
        public void _SetSimpleChild(string elementName, string elementValue)
        {                                        
        }
		#endregion

    }
}
