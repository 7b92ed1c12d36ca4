namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37 {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
     [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
     [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class PathologyReportTypeIdentifiersOriginalDetails : Altatec.MessageFramework.Xml.EmfXmlBaseType
    {
        

#region Private Data Members

private string __Forename;
private string __LastName;
private string __DateOfBirth;
private string __NHS;
private string __Address;
private string __Sex;
private string __LabSubjectID;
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
    
    
    public string Address
    {
    	get
    	{
    		if(_AltatecOpts.Filters.GetFilter == null)
    		{
    			return __Address;
    		}
    		else
    		{
    			return (string)_AltatecOpts.Filters.GetFilter(this, "Address", __Address);
    		}
    	}
    	set
    	{
    		object ObjOk = SetFilter(value, "Address");
    		if( ObjOk != null)
    		{
    			 __Address = (string)ObjOk;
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
    
    
    public string LabSubjectID
    {
    	get
    	{
    		if(_AltatecOpts.Filters.GetFilter == null)
    		{
    			return __LabSubjectID;
    		}
    		else
    		{
    			return (string)_AltatecOpts.Filters.GetFilter(this, "LabSubjectID", __LabSubjectID);
    		}
    	}
    	set
    	{
    		object ObjOk = SetFilter(value, "LabSubjectID");
    		if( ObjOk != null)
    		{
    			 __LabSubjectID = (string)ObjOk;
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

        public static new PathologyReportTypeIdentifiersOriginalDetails FromXml(string Xml)
        {
            PathologyReportTypeIdentifiersOriginalDetails Obj = (PathologyReportTypeIdentifiersOriginalDetails)Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(PathologyReportTypeIdentifiersOriginalDetails));
            Obj._DeserializeFixParents(null);
            return Obj;
        }
        public static new PathologyReportTypeIdentifiersOriginalDetails FromXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions)
        {
            PathologyReportTypeIdentifiersOriginalDetails Obj = (PathologyReportTypeIdentifiersOriginalDetails)Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(PathologyReportTypeIdentifiersOriginalDetails));
            Obj._AltatecOpts = xmlOptions;
            Obj._DeserializeFixParents(null);
            return Obj;
        }
        public static new PathologyReportTypeIdentifiersOriginalDetails FromLegacyXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions)
        {
            PathologyReportTypeIdentifiersOriginalDetails Obj = new PathologyReportTypeIdentifiersOriginalDetails(xmlOptions);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, Obj);
            return Obj;
        }
        public static PathologyReportTypeIdentifiersOriginalDetails FromLegacyXml(string Xml)
        {
            PathologyReportTypeIdentifiersOriginalDetails Obj = new PathologyReportTypeIdentifiersOriginalDetails(true, false);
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
LabSubjectID = __LabSubjectID;
Sex = __Sex;
NHS = __NHS;
Address = __Address;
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
    public PathologyReportTypeIdentifiersOriginalDetails(Altatec.MessageFramework.Xml.IEmfXML parentObj): base(parentObj)
        {
            this.ClearAttributes();
            this.InitAttrs();   
        }
          
        public PathologyReportTypeIdentifiersOriginalDetails(Altatec.MessageFramework.Xml.EmfXmlOptions opts) : base(opts)
        {
            this.ClearAttributes();
            this.InitAttrs();   
        }
            
        public PathologyReportTypeIdentifiersOriginalDetails() : base(null)
        {
            this.ClearAttributes();
            this.InitAttrs();   
        }
        public PathologyReportTypeIdentifiersOriginalDetails(bool DefaultCreate, bool DefaultAttributes) : base(null)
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
public bool LabSubjectID_IsDefined
{
	get
	{
		if(__LabSubjectID == null)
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
public bool Address_IsDefined
{
	get
	{
		if(__Address == null)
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
#endregion
}
}
