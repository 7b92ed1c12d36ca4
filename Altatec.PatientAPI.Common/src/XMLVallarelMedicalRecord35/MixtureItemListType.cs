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
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
[System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord", IsNullable = true)]
public class MixtureItemListType : EmfXmlBaseType {
    
    private MixtureItemTypeCollection __MixtureItem;
    [System.Xml.Serialization.XmlElementAttribute("MixtureItem", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
    public MixtureItemType[] _MixtureItem {
        get {
            return MixtureItemTypeCollection.ToArray(this.__MixtureItem);
        }
        set {
            this.__MixtureItem = MixtureItemTypeCollection.FromArray(value); 
			if(this.__MixtureItem != null)
			{
				this.__MixtureItem._DeserializeFixParents(this);
			}
        }
    }


    [System.Xml.Serialization.XmlIgnore]
    public MixtureItemTypeCollection MixtureItem {
		get {
			if(this.__MixtureItem == null)
			{
				this.__MixtureItem = new MixtureItemTypeCollection(this);
			}
			return this.__MixtureItem; 
		}
		set {
			this.__MixtureItem = value; 
			if(this.__MixtureItem != null)
			{
				this.__MixtureItem._DeserializeFixParents(this);
			}
		}
	}

	public virtual string Xml
	{
		get
		{
			return EmfXMLSerializer.ToXml(this,this.GetType());
		}
	}

	// deserialize an xml ojbect from Xml
	public static new MixtureItemListType FromXml(string Xml)
	{
		MixtureItemListType result = (MixtureItemListType)EmfXMLSerializer.FromXml(Xml, typeof(MixtureItemListType));
		// set parents
		result._DeserializeFixParents(null);
		return result;
	}

	public static new MixtureItemListType FromXml(string Xml, EmfXmlOptions xmlOptions)
	{
		MixtureItemListType result = (MixtureItemListType)EmfXMLSerializer.FromXml(Xml, typeof(MixtureItemListType));
		result._AltatecOpts = xmlOptions;
		// set parents
		result._DeserializeFixParents(null);
		return result;
	}

	public static new MixtureItemListType FromLegacyXml(string Xml,EmfXmlOptions xmlOptions)
	{
		MixtureItemListType result = new MixtureItemListType(xmlOptions);
		EmfXMLSerializer.FromLegacyXml(Xml, result);
		return result;
	}
	public static new MixtureItemListType FromLegacyXml(string Xml)
	{
		MixtureItemListType result = new MixtureItemListType(true,false);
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

    public MixtureItemListType(IEmfXML parentObj) : base(parentObj)
    {
		ClearAttributes();
		InitAttrs();
    }
	public MixtureItemListType(EmfXmlOptions opts) : base(opts)
	{
		ClearAttributes();
		InitAttrs();
	}

	public MixtureItemListType() : base(null) 
	{
		ClearAttributes();
		InitAttrs();
	}
	public MixtureItemListType(bool DefaultCreate,bool DefaultAttributes) : base(null) 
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
		if(this.__MixtureItem != null)
		{
			this.__MixtureItem._DeserializeFixParents(this);
		}
	}

    public bool MixtureItem_IsDefined
    {
        get
        {
            bool definedNotArray = (this.__MixtureItem == null) == false;
            if (!definedNotArray) return false;
            
            definedNotArray = this.__MixtureItem == null;
            if (!definedNotArray) return this.__MixtureItem._IsDefined();
            
            return true;
        }
    }
}
}
