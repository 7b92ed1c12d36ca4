namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37 {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
     [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
     [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class PathologyReportTypeIdentifiersMatchedDetails : Altatec.MessageFramework.Xml.EmfXmlBaseType
    {
        

#region Private Data Members

private string __Forename;
private string __LastName;
private string __DateOfBirth;
private string __NHS;
private string __PatientID;
private string __Sex;
#endregion

#region Public Properties

    
    public string Forename
    {
    	get
    	{
    		if(_AltatecOpts.Filters.GetFilter == null)
    		{
    			return __Forename;
    		}
    		else
    		{
    			return (string)_AltatecOpts.Filters.GetFilter(this, "Forename", __Forename);
    		}
    	}
    	set
    	{
    		object ObjOk = SetFilter(value, "Forename");
    		if( ObjOk != null)
    		{
    			 __Forename = (string)ObjOk;
    		}
    	}
    }
    
    
    public string LastName
    {
    	get
    	{
    		if(_AltatecOpts.Filters.GetFilter == null)
    		{
    			return __LastName;
    		}
    		else
    		{
    			return (string)_AltatecOpts.Filters.GetFilter(this, "LastName", __LastName);
    		}
    	}
    	set
    	{
    		object ObjOk = SetFilter(value, "LastName");
    		if( ObjOk != null)
    		{
    			 __LastName = (string)ObjOk;
    		}
    	}
    }
    
    
    public string DateOfBirth
    {
    	get
    	{
    		if(_AltatecOpts.Filters.GetFilter == null)
    		{
    			return __DateOfBirth;
    		}
    		else
    		{
    			return (string)_AltatecOpts.Filters.GetFilter(this, "DateOfBirth", __DateOfBirth);
    		}
    	}
    	set
    	{
    		object ObjOk = SetFilter(value, "DateOfBirth");
    		if( ObjOk != null)
    		{
    			 __DateOfBirth = (string)ObjOk;
    		}
    	}
    }
    
    
    public string NHS
    {
    	get
    	{
    		if(_AltatecOpts.Filters.GetFilter == null)
    		{
    			return __NHS;
    		}
    		else
    		{
    			return (string)_AltatecOpts.Filters.GetFilter(this, "NHS", __NHS);
    		}
    	}
    	set
    	{
    		object ObjOk = SetFilter(value, "NHS");
    		if( ObjOk != null)
    		{
    			 __NHS = (string)ObjOk;
    		}
    	}
    }
    
    
    public string PatientID
    {
    	get
    	{
    		if(_AltatecOpts.Filters.GetFilter == null)
    		{
    			return __PatientID;
    		}
    		else
    		{
    			return (string)_AltatecOpts.Filters.GetFilter(this, "PatientID", __PatientID);
    		}
    	}
    	set
    	{
    		object ObjOk = SetFilter(value, "PatientID");
    		if( ObjOk != null)
    		{
    			 __PatientID = (string)ObjOk;
    		}
    	}
    }
    
    
    public string Sex
    {
    	get
    	{
    		if(_AltatecOpts.Filters.GetFilter == null)
    		{
    			return __Sex;
    		}
    		else
    		{
    			return (string)_AltatecOpts.Filters.GetFilter(this, "Sex", __Sex);
    		}
    	}
    	set
    	{
    		object ObjOk = SetFilter(value, "Sex");
    		if( ObjOk != null)
    		{
    			 __Sex = (string)ObjOk;
    		}
    	}
    }
#endregion

#region XML Serializers
        public virtual string Xml
        {
            get
            {
                return Altatec.MessageFramework.Xml.EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }

        public static new PathologyReportTypeIdentifiersMatchedDetails FromXml(string Xml)
        {
            PathologyReportTypeIdentifiersMatchedDetails Obj = (PathologyReportTypeIdentifiersMatchedDetails)Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(PathologyReportTypeIdentifiersMatchedDetails));
            Obj._DeserializeFixParents(null);
            return Obj;
        }
        public static new PathologyReportTypeIdentifiersMatchedDetails FromXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions)
        {
            PathologyReportTypeIdentifiersMatchedDetails Obj = (PathologyReportTypeIdentifiersMatchedDetails)Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(PathologyReportTypeIdentifiersMatchedDetails));
            Obj._AltatecOpts = xmlOptions;
            Obj._DeserializeFixParents(null);
            return Obj;
        }
        public static new PathologyReportTypeIdentifiersMatchedDetails FromLegacyXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions)
        {
            PathologyReportTypeIdentifiersMatchedDetails Obj = new PathologyReportTypeIdentifiersMatchedDetails(xmlOptions);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, Obj);
            return Obj;
        }
        public static PathologyReportTypeIdentifiersMatchedDetails FromLegacyXml(string Xml)
        {
            PathologyReportTypeIdentifiersMatchedDetails Obj = new PathologyReportTypeIdentifiersMatchedDetails(true, false);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, Obj);
            return Obj;
        }
#endregion
#region Fix Parents
        public override void _DeserializeFixParents(Altatec.MessageFramework.Xml.IEmfXML parentObj)
        {
 			base._DeserializeFixParents(parentObj);
    		if(_AltatecOpts.Filters.SetFilter != null)
    		{
Sex = __Sex;
NHS = __NHS;
PatientID = __PatientID;
DateOfBirth = __DateOfBirth;
Forename = __Forename;
LastName = __LastName;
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
    public PathologyReportTypeIdentifiersMatchedDetails(Altatec.MessageFramework.Xml.IEmfXML parentObj): base(parentObj)
        {
            this.ClearAttributes();
            this.InitAttrs();   
        }
          
        public PathologyReportTypeIdentifiersMatchedDetails(Altatec.MessageFramework.Xml.EmfXmlOptions opts) : base(opts)
        {
            this.ClearAttributes();
            this.InitAttrs();   
        }
            
        public PathologyReportTypeIdentifiersMatchedDetails() : base(null)
        {
            this.ClearAttributes();
            this.InitAttrs();   
        }
        public PathologyReportTypeIdentifiersMatchedDetails(bool DefaultCreate, bool DefaultAttributes) : base(null)
        {
            this._AltatecOpts.DefaultCreate = DefaultCreate;
            this._AltatecOpts.DefaultAttributes = DefaultAttributes;
            this.ClearAttributes();
            this.InitAttrs();   
        }
        #endregion
#region IsDefined Properties

public bool LastName_IsDefined
{
	get
	{
		if(__LastName == null)
			return false;
		else
			return true;
	}
}
public bool Sex_IsDefined
{
	get
	{
		if(__Sex == null)
			return false;
		else
			return true;
	}
}
public bool Forename_IsDefined
{
	get
	{
		if(__Forename == null)
			return false;
		else
			return true;
	}
}
public bool NHS_IsDefined
{
	get
	{
		if(__NHS == null)
			return false;
		else
			return true;
	}
}
public bool DateOfBirth_IsDefined
{
	get
	{
		if(__DateOfBirth == null)
			return false;
		else
			return true;
	}
}
public bool PatientID_IsDefined
{
	get
	{
		if(__PatientID == null)
			return false;
		else
			return true;
	}
}
#endregion
}
}
