namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35
{
using System;
using System.Xml;
using System.Xml.Serialization;
using Altatec.MessageFramework.Xml;
using Altatec.MessageFramework.Xml.Controls;
using Altatec.Entities.Core;
using Altatec.Entities;



[System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
public class RegistrationStatusTypeCurrentStatus : StatusType {
    
    private string __PracticeRegistered;
    
    private string __HARegistered;
    
    [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
    public string PracticeRegistered {
        get {
            if (this._AltatecOpts.Filters.GetFilter == null) {
                return this.__PracticeRegistered;
            }
            else {
                return ((string)(this._AltatecOpts.Filters.GetFilter(this, "PracticeRegistered", this.__PracticeRegistered)));
            }
        }
        set {
            object newValue_Filtered = SetFilter(value, "PracticeRegistered");
            if ((newValue_Filtered != null)) {
                this.__PracticeRegistered = ((string)(newValue_Filtered));
            }
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
    public string HARegistered {
        get {
            if (this._AltatecOpts.Filters.GetFilter == null) {
                return this.__HARegistered;
            }
            else {
                return ((string)(this._AltatecOpts.Filters.GetFilter(this, "HARegistered", this.__HARegistered)));
            }
        }
        set {
            object newValue_Filtered = SetFilter(value, "HARegistered");
            if ((newValue_Filtered != null)) {
                this.__HARegistered = ((string)(newValue_Filtered));
            }
        }
    }
	public override string Xml
	{
		get
		{
			return EmfXMLSerializer.ToXml(this,this.GetType());
		}
	}

	// deserialize an xml ojbect from Xml
	public static new RegistrationStatusTypeCurrentStatus FromXml(string Xml)
	{
		RegistrationStatusTypeCurrentStatus result = (RegistrationStatusTypeCurrentStatus)EmfXMLSerializer.FromXml(Xml, typeof(RegistrationStatusTypeCurrentStatus));
		// set parents
		result._DeserializeFixParents(null);
		return result;
	}

	public static new RegistrationStatusTypeCurrentStatus FromXml(string Xml, EmfXmlOptions xmlOptions)
	{
		RegistrationStatusTypeCurrentStatus result = (RegistrationStatusTypeCurrentStatus)EmfXMLSerializer.FromXml(Xml, typeof(RegistrationStatusTypeCurrentStatus));
		result._AltatecOpts = xmlOptions;
		// set parents
		result._DeserializeFixParents(null);
		return result;
	}

	public static new RegistrationStatusTypeCurrentStatus FromLegacyXml(string Xml,EmfXmlOptions xmlOptions)
	{
		RegistrationStatusTypeCurrentStatus result = new RegistrationStatusTypeCurrentStatus(xmlOptions);
		EmfXMLSerializer.FromLegacyXml(Xml, result);
		return result;
	}
	public static new RegistrationStatusTypeCurrentStatus FromLegacyXml(string Xml)
	{
		RegistrationStatusTypeCurrentStatus result = new RegistrationStatusTypeCurrentStatus(true,false);
		EmfXMLSerializer.FromLegacyXml(Xml, result);
		return result;
	}

	public override void InitAttrs()
	{
		base.InitAttrs();
	}


	public override void ClearAttributes()
	{
		base.ClearAttributes();
	}

    #region Constructors

    public RegistrationStatusTypeCurrentStatus(IEmfXML parentObj) : base(parentObj)
    {
		ClearAttributes();
		InitAttrs();
    }
	public RegistrationStatusTypeCurrentStatus(EmfXmlOptions opts) : base(opts)
	{
		ClearAttributes();
		InitAttrs();
	}

	public RegistrationStatusTypeCurrentStatus() : base(null) 
	{
		ClearAttributes();
		InitAttrs();
	}
	public RegistrationStatusTypeCurrentStatus(bool DefaultCreate,bool DefaultAttributes) : base(null) 
	{
		_AltatecOpts.DefaultCreate = DefaultCreate;
		_AltatecOpts.DefaultAttributes = DefaultAttributes;
		ClearAttributes();
		InitAttrs();
	}
    #endregion

	public override void _DeserializeFixParents(IEmfXML parentObj)
	{
		base._DeserializeFixParents(parentObj);
		if(this._AltatecOpts.Filters.SetFilter != null)
		{
            this.HARegistered = this.__HARegistered;
            this.PracticeRegistered = this.__PracticeRegistered;
		}
	}

    public bool HARegistered_IsDefined
    {
        get
        {
            return (this.__HARegistered == null) == false;
        }
    }
    public bool PracticeRegistered_IsDefined
    {
        get
        {
            return (this.__PracticeRegistered == null) == false;
        }
    }
}
}
