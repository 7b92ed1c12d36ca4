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
public class ElementListTypeConsultationElement : IdentType, IEmfXMLChoiceCheck {
    
    private sbyte __DisplayOrder;
    
    private bool __DisplayOrderSpecified;
    
    private sbyte __ProblemSection;
    
    private bool __ProblemSectionSpecified;
    
    private IntegerCodeType __Header;
    
    private IdentType __Item;

	public AllergyType Item_Create_Allergy()
	{
        AllergyType retObj;
        retObj = new AllergyType(this);
        Item = retObj;
	    return retObj;
	}
	public void Item_Set_Allergy(AllergyType value)
	{
	    Item = value;
	    value._DeserializeFixParents(this);
	}
	[System.Xml.Serialization.XmlIgnore()]
	public AllergyType Item_GetAs_Allergy
	{
		get
		{
			return (AllergyType)Item;
		}
	}
	public AttachmentType Item_Create_Attachment()
	{
        AttachmentType retObj;
        retObj = new AttachmentType(this);
        Item = retObj;
	    return retObj;
	}
	public void Item_Set_Attachment(AttachmentType value)
	{
	    Item = value;
	    value._DeserializeFixParents(this);
	}
	[System.Xml.Serialization.XmlIgnore()]
	public AttachmentType Item_GetAs_Attachment
	{
		get
		{
			return (AttachmentType)Item;
		}
	}
	public DiaryType Item_Create_Diary()
	{
        DiaryType retObj;
        retObj = new DiaryType(this);
        Item = retObj;
	    return retObj;
	}
	public void Item_Set_Diary(DiaryType value)
	{
	    Item = value;
	    value._DeserializeFixParents(this);
	}
	[System.Xml.Serialization.XmlIgnore()]
	public DiaryType Item_GetAs_Diary
	{
		get
		{
			return (DiaryType)Item;
		}
	}
	public EventType Item_Create_Event()
	{
        EventType retObj;
        retObj = new EventType(this);
        Item = retObj;
	    return retObj;
	}
	public void Item_Set_Event(EventType value)
	{
	    Item = value;
	    value._DeserializeFixParents(this);
	}
	[System.Xml.Serialization.XmlIgnore()]
	public EventType Item_GetAs_Event
	{
		get
		{
			return (EventType)Item;
		}
	}
	public InvestigationType Item_Create_Investigation()
	{
        InvestigationType retObj;
        retObj = new InvestigationType(this);
        Item = retObj;
	    return retObj;
	}
	public void Item_Set_Investigation(InvestigationType value)
	{
	    Item = value;
	    value._DeserializeFixParents(this);
	}
	[System.Xml.Serialization.XmlIgnore()]
	public InvestigationType Item_GetAs_Investigation
	{
		get
		{
			return (InvestigationType)Item;
		}
	}
	public MedicationType Item_Create_Medication()
	{
        MedicationType retObj;
        retObj = new MedicationType(this);
        Item = retObj;
	    return retObj;
	}
	public void Item_Set_Medication(MedicationType value)
	{
	    Item = value;
	    value._DeserializeFixParents(this);
	}
	[System.Xml.Serialization.XmlIgnore()]
	public MedicationType Item_GetAs_Medication
	{
		get
		{
			return (MedicationType)Item;
		}
	}
	public ReferralType Item_Create_Referral()
	{
        ReferralType retObj;
        retObj = new ReferralType(this);
        Item = retObj;
	    return retObj;
	}
	public void Item_Set_Referral(ReferralType value)
	{
	    Item = value;
	    value._DeserializeFixParents(this);
	}
	[System.Xml.Serialization.XmlIgnore()]
	public ReferralType Item_GetAs_Referral
	{
		get
		{
			return (ReferralType)Item;
		}
	}
	public TestRequestHeaderType Item_Create_TestRequest()
	{
        TestRequestHeaderType retObj;
        retObj = new TestRequestHeaderType(this);
        Item = retObj;
	    return retObj;
	}
	public void Item_Set_TestRequest(TestRequestHeaderType value)
	{
	    Item = value;
	    value._DeserializeFixParents(this);
	}
	[System.Xml.Serialization.XmlIgnore()]
	public TestRequestHeaderType Item_GetAs_TestRequest
	{
		get
		{
			return (TestRequestHeaderType)Item;
		}
	}
    
    public sbyte DisplayOrder {
        get {
            if (this._AltatecOpts.Filters.GetFilter == null) {
                return this.__DisplayOrder;
            }
            else {
                return ((sbyte)(this._AltatecOpts.Filters.GetFilter(this, "DisplayOrder", this.__DisplayOrder)));
            }
        }
        set {
            object newValue_Filtered = SetFilter(value, "DisplayOrder");
            if ((newValue_Filtered != null)) {
                this.__DisplayOrder = ((sbyte)(newValue_Filtered));
            }
			this.DisplayOrderSpecified = (newValue_Filtered != null);
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool DisplayOrderSpecified {
        get {
            return this.__DisplayOrderSpecified;
        }
        set {
            this.__DisplayOrderSpecified = value;
        }
    }
    
    public sbyte ProblemSection {
        get {
            if (this._AltatecOpts.Filters.GetFilter == null) {
                return this.__ProblemSection;
            }
            else {
                return ((sbyte)(this._AltatecOpts.Filters.GetFilter(this, "ProblemSection", this.__ProblemSection)));
            }
        }
        set {
            object newValue_Filtered = SetFilter(value, "ProblemSection");
            if ((newValue_Filtered != null)) {
                this.__ProblemSection = ((sbyte)(newValue_Filtered));
            }
			this.ProblemSectionSpecified = (newValue_Filtered != null);
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool ProblemSectionSpecified {
        get {
            return this.__ProblemSectionSpecified;
        }
        set {
            this.__ProblemSectionSpecified = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("Header", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
    public IntegerCodeType Header {
        get {
            if(_AltatecOpts.DefaultCreate)
            {
				if(__Header == null)
				{
					__Header = new IntegerCodeType(this);
				}
			}
            return this.__Header;
        }
        set {
            this.__Header = value;
			if(this.__Header != null)
			{
				this.__Header._DeserializeFixParents(this);
			}
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("TestRequest", typeof(TestRequestHeaderType), Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
    [System.Xml.Serialization.XmlElementAttribute("Allergy", typeof(AllergyType), Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
    [System.Xml.Serialization.XmlElementAttribute("Attachment", typeof(AttachmentType), Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
    [System.Xml.Serialization.XmlElementAttribute("Diary", typeof(DiaryType), Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
    [System.Xml.Serialization.XmlElementAttribute("Event", typeof(EventType), Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
    [System.Xml.Serialization.XmlElementAttribute("Investigation", typeof(InvestigationType), Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
    [System.Xml.Serialization.XmlElementAttribute("Medication", typeof(MedicationType), Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
    [System.Xml.Serialization.XmlElementAttribute("Referral", typeof(ReferralType), Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
    public IdentType Item {
        get {
            if(_AltatecOpts.DefaultCreate)
            {
				if(__Item == null)
				{
					__Item = new IdentType(this);
				}
			}
            return this.__Item;
        }
        set {
            this.__Item = value;
			if(this.__Item != null)
			{
				this.__Item._DeserializeFixParents(this);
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
	public static new ElementListTypeConsultationElement FromXml(string Xml)
	{
		ElementListTypeConsultationElement result = (ElementListTypeConsultationElement)EmfXMLSerializer.FromXml(Xml, typeof(ElementListTypeConsultationElement));
		// set parents
		result._DeserializeFixParents(null);
		return result;
	}

	public static new ElementListTypeConsultationElement FromXml(string Xml, EmfXmlOptions xmlOptions)
	{
		ElementListTypeConsultationElement result = (ElementListTypeConsultationElement)EmfXMLSerializer.FromXml(Xml, typeof(ElementListTypeConsultationElement));
		result._AltatecOpts = xmlOptions;
		// set parents
		result._DeserializeFixParents(null);
		return result;
	}

	public static new ElementListTypeConsultationElement FromLegacyXml(string Xml,EmfXmlOptions xmlOptions)
	{
		ElementListTypeConsultationElement result = new ElementListTypeConsultationElement(xmlOptions);
		EmfXMLSerializer.FromLegacyXml(Xml, result);
		return result;
	}
	public static new ElementListTypeConsultationElement FromLegacyXml(string Xml)
	{
		ElementListTypeConsultationElement result = new ElementListTypeConsultationElement(true,false);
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
		this.DisplayOrderSpecified = false;
		this.ProblemSectionSpecified = false;
	}

    #region Constructors

    public ElementListTypeConsultationElement(IEmfXML parentObj) : base(parentObj)
    {
		ClearAttributes();
		InitAttrs();
    }
	public ElementListTypeConsultationElement(EmfXmlOptions opts) : base(opts)
	{
		ClearAttributes();
		InitAttrs();
	}

	public ElementListTypeConsultationElement() : base(null) 
	{
		ClearAttributes();
		InitAttrs();
	}
	public ElementListTypeConsultationElement(bool DefaultCreate,bool DefaultAttributes) : base(null) 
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
		if(this.__Header != null)
		{
			this.__Header._DeserializeFixParents(this);
		}
		if(this.__Item != null)
		{
			this.__Item._DeserializeFixParents(this);
		}
		if(this._AltatecOpts.Filters.SetFilter != null)
		{
			if(this.ProblemSectionSpecified)
			{
				this.ProblemSection = this.__ProblemSection;
			}
			if(this.DisplayOrderSpecified)
			{
				this.DisplayOrder = this.__DisplayOrder;
			}
		}
	}

    public bool Header_IsDefined
    {
        get
        {
            bool definedNotArray = (this.__Header == null) == false;
            if (!definedNotArray) return false;
            
            definedNotArray = this.__Header == null;
            if (!definedNotArray) return this.__Header._IsDefined();
            
            return true;
        }
    }
    public bool Item_IsDefined
    {
        get
        {
            bool definedNotArray = (this.__Item == null) == false;
            if (!definedNotArray) return false;
            
            definedNotArray = this.__Item == null;
            if (!definedNotArray) return this.__Item._IsDefined();
            
            return true;
        }
    }

    public bool _ChoiceDoesElementExists(string elementName)
    {
		if(elementName == "Diary")
		{
			return true;
		}
		if(elementName == "Event")
		{
			return true;
		}
		if(elementName == "Medication")
		{
			return true;
		}
		if(elementName == "Referral")
		{
			return true;
		}
		if(elementName == "Investigation")
		{
			return true;
		}
		if(elementName == "Attachment")
		{
			return true;
		}
		if(elementName == "TestRequest")
		{
			return true;
		}
		if(elementName == "Allergy")
		{
			return true;
		}
    return false ;
    }
    
    public object _ComplexChild(string elementName)
    {
		if(elementName == "Diary")
		{
			return Item_Create_Diary();
		}
		if(elementName == "Event")
		{
			return Item_Create_Event();
		}
		if(elementName == "Medication")
		{
			return Item_Create_Medication();
		}
		if(elementName == "Referral")
		{
			return Item_Create_Referral();
		}
		if(elementName == "Investigation")
		{
			return Item_Create_Investigation();
		}
		if(elementName == "Attachment")
		{
			return Item_Create_Attachment();
		}
		if(elementName == "TestRequest")
		{
			return Item_Create_TestRequest();
		}
		if(elementName == "Allergy")
		{
			return Item_Create_Allergy();
		}
    return null;
    }

    public void _SetSimpleChild(string elementName,string elementValue)
    {
    }
}
}
