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
public class ElementListType : EmfXmlBaseType {
    
    private ElementListTypeConsultationElementCollection __ConsultationElement;
    [System.Xml.Serialization.XmlElementAttribute("ConsultationElement", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
    public ElementListTypeConsultationElement[] _ConsultationElement {
        get {
            return ElementListTypeConsultationElementCollection.ToArray(this.__ConsultationElement);
        }
        set {
            this.__ConsultationElement = ElementListTypeConsultationElementCollection.FromArray(value); 
			if(this.__ConsultationElement != null)
			{
				this.__ConsultationElement._DeserializeFixParents(this);
			}
        }
    }


    [System.Xml.Serialization.XmlIgnore]
    public ElementListTypeConsultationElementCollection ConsultationElement {
		get {
			if(this.__ConsultationElement == null)
			{
				this.__ConsultationElement = new ElementListTypeConsultationElementCollection(this);
			}
			return this.__ConsultationElement; 
		}
		set {
			this.__ConsultationElement = value; 
			if(this.__ConsultationElement != null)
			{
				this.__ConsultationElement._DeserializeFixParents(this);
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
	public static new ElementListType FromXml(string Xml)
	{
		ElementListType result = (ElementListType)EmfXMLSerializer.FromXml(Xml, typeof(ElementListType));
		// set parents
		result._DeserializeFixParents(null);
		return result;
	}

	public static new ElementListType FromXml(string Xml, EmfXmlOptions xmlOptions)
	{
		ElementListType result = (ElementListType)EmfXMLSerializer.FromXml(Xml, typeof(ElementListType));
		result._AltatecOpts = xmlOptions;
		// set parents
		result._DeserializeFixParents(null);
		return result;
	}

	public static new ElementListType FromLegacyXml(string Xml,EmfXmlOptions xmlOptions)
	{
		ElementListType result = new ElementListType(xmlOptions);
		EmfXMLSerializer.FromLegacyXml(Xml, result);
		return result;
	}
	public static new ElementListType FromLegacyXml(string Xml)
	{
		ElementListType result = new ElementListType(true,false);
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

    public ElementListType(IEmfXML parentObj) : base(parentObj)
    {
		ClearAttributes();
		InitAttrs();
    }
	public ElementListType(EmfXmlOptions opts) : base(opts)
	{
		ClearAttributes();
		InitAttrs();
	}

	public ElementListType() : base(null) 
	{
		ClearAttributes();
		InitAttrs();
	}
	public ElementListType(bool DefaultCreate,bool DefaultAttributes) : base(null) 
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
		if(this.__ConsultationElement != null)
		{
			this.__ConsultationElement._DeserializeFixParents(this);
		}
	}

    public bool ConsultationElement_IsDefined
    {
        get
        {
            bool definedNotArray = (this.__ConsultationElement == null) == false;
            if (!definedNotArray) return false;
            
            definedNotArray = this.__ConsultationElement == null;
            if (!definedNotArray) return this.__ConsultationElement._IsDefined();
            
            return true;
        }
    }
}
}
