using System;
using System.Diagnostics;
using System.Xml.Serialization;
using System.Xml.Schema;
using Altatec.MessageFramework.Xml;

namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38
{
/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
public class TestRequestHeaderType : IdentType {
    private IdentType _Requestor;
    private IdentType _ConsultationID;
    
    private string _DateCreated;
    private string _DateForTest;
    private string _DateLastXRay;
    private object _Status;

    private string _LastStatusDate;
    private string _CopyTo;
    private TestRequestHeaderTypeNHS _NHS;

    private bool _NHSSpecified;
    
    private string _Priority;
    private TestRequestHeaderTypeInnoculationRisk _InnoculationRisk;

    private bool _InnoculationRiskSpecified;
    
    private TestRequestHeaderTypeFasted _Fasted;

    private bool _FastedSpecified;
    private string _LastMenstualPeriod;
    private string _ClinicalInformation;
    private TestRequestHeaderTypePregnant _Pregnant;

    private bool _PregnantSpecified;

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("Requestor", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
    public IdentType Requestor {
        get {
            if (_AltatecOpts.DefaultCreate)
            {
                if (_Requestor == null)
                {
                    _Requestor = new IdentType(this);
                }
            }
            return this._Requestor;
        }
        set {
            _Requestor = value;

            if (_Requestor != null)
                _Requestor._DeserializeFixParents(this);
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("ConsultationID", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
    public IdentType ConsultationID {
        get {
            if (_AltatecOpts.DefaultCreate)
            {
                if (_ConsultationID == null)
                {
                    _ConsultationID = new IdentType(this);
                }
            }
            return this._ConsultationID;
        }
        set {
            _ConsultationID = value;

            if (_ConsultationID != null)
                _ConsultationID._DeserializeFixParents(this);
        }
    }
    
    /// <remarks/>
    public string DateCreated {
        get { 
            if (_AltatecOpts.Filters.GetFilter == null)
                return this._DateCreated;
            else
                return (string) _AltatecOpts.Filters.GetFilter(this, "DateCreated", _DateCreated); 
        }
        set {
            object setVal = SetFilter(value, "DateCreated");
            if (setVal != null)
            {
                this._DateCreated = (string)setVal;
            }
        }
    }
    
    /// <remarks/>
    public string DateForTest {
        get { 
            if (_AltatecOpts.Filters.GetFilter == null)
                return this._DateForTest;
            else
                return (string) _AltatecOpts.Filters.GetFilter(this, "DateForTest", _DateForTest); 
        }
        set {
            object setVal = SetFilter(value, "DateForTest");
            if (setVal!=null)
            {
                this._DateForTest = (string)setVal;
            }
        }
    }

    /// <remarks/>
    public string DateLastXRay {
        get { 
            if (_AltatecOpts.Filters.GetFilter == null)
                return this._DateLastXRay;
            else
                return (string) _AltatecOpts.Filters.GetFilter(this, "DateLastXRay", _DateLastXRay); 
        }
        set {
            object setVal = SetFilter(value, "DateLastXRay");
            if (setVal!=null)
            {
                this._DateLastXRay = (string)setVal;
            }
        }
    }

    /// <remarks/>
    public object Status {
        get { 
            if (_AltatecOpts.Filters.GetFilter == null)
                return this._Status;
            else
                return _AltatecOpts.Filters.GetFilter(this, "Status", _Status); 
        }
        set {
            object setVal = SetFilter(value, "Status");
            if (setVal!=null)
            {
                this._Status = setVal;
            }
        }
    }

    /// <remarks/>
    public string LastStatusDate {
        get { 
            if (_AltatecOpts.Filters.GetFilter == null)
                return this._LastStatusDate;
            else
                return (string) _AltatecOpts.Filters.GetFilter(this, "LastStatusDate", _LastStatusDate); 
        }
        set {
            object setVal = SetFilter(value, "LastStatusDate");
            if (setVal!=null)
            {
                this._LastStatusDate = (string)setVal;
            }
        }
    }

    /// <remarks/>
    public string CopyTo {
        get { 
            if (_AltatecOpts.Filters.GetFilter == null)
                return this._CopyTo;
            else
                return (string) _AltatecOpts.Filters.GetFilter(this, "CopyTo", _CopyTo); 
        }
        set {
            object setVal = SetFilter(value, "CopyTo");
            if (setVal!=null)
            {
                this._CopyTo = (string)setVal;
            }
        }
    }

    /// <remarks/>
    public TestRequestHeaderTypeNHS NHS {
        get { 
            if (_AltatecOpts.Filters.GetFilter == null)
                return this._NHS;
            else
                return (TestRequestHeaderTypeNHS) _AltatecOpts.Filters.GetFilter(this, "NHS", _NHS); 
        }
        set {
            object setVal = SetFilter(value, "NHS");
            if (setVal!=null)
            {
                this._NHS = (TestRequestHeaderTypeNHS)setVal;
            }
            NHSSpecified = (setVal!=null);
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool NHSSpecified {
        get {
            return this._NHSSpecified;
        }
        set {
            this._NHSSpecified = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(DataType = "integer", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
    public string Priority {
        get { 
            if (_AltatecOpts.Filters.GetFilter == null)
                return this._Priority;
            else
                return (string) _AltatecOpts.Filters.GetFilter(this, "Priority", _Priority); 
        }
        set {
            object setVal = SetFilter(value, "Priority");
            if (setVal!=null)
            {
                this._Priority = (string)setVal;
            }
        }
    }

    /// <remarks/>
    public TestRequestHeaderTypeInnoculationRisk InnoculationRisk {
        get { 
            if (_AltatecOpts.Filters.GetFilter == null)
                return this._InnoculationRisk;
            else
                return (TestRequestHeaderTypeInnoculationRisk) _AltatecOpts.Filters.GetFilter(this, "InnoculationRisk", _InnoculationRisk); 
        }
        set {
            object setVal = SetFilter(value, "InnoculationRisk");
            if (setVal!=null)
            {
                this._InnoculationRisk = (TestRequestHeaderTypeInnoculationRisk)setVal;
            }
            InnoculationRiskSpecified = (setVal!=null);
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool InnoculationRiskSpecified {
        get {
            return this._InnoculationRiskSpecified;
        }
        set {
            this._InnoculationRiskSpecified = value;
        }
    }

    /// <remarks/>
    public TestRequestHeaderTypeFasted Fasted {
        get { 
            if (_AltatecOpts.Filters.GetFilter == null)
                return this._Fasted;
            else
                return (TestRequestHeaderTypeFasted) _AltatecOpts.Filters.GetFilter(this, "Fasted", _Fasted); 
        }
        set {
            object setVal = SetFilter(value, "Fasted");
            if (setVal!=null)
            {
                this._Fasted = (TestRequestHeaderTypeFasted)setVal;
            }
            FastedSpecified = (setVal!=null);
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool FastedSpecified {
        get {
            return this._FastedSpecified;
        }
        set {
            this._FastedSpecified = value;
        }
    }

    /// <remarks/>
    public string LastMenstualPeriod {
        get { 
            if (_AltatecOpts.Filters.GetFilter == null)
                return this._LastMenstualPeriod;
            else
                return (string) _AltatecOpts.Filters.GetFilter(this, "LastMenstualPeriod", _LastMenstualPeriod); 
        }
        set {
            object setVal = SetFilter(value, "LastMenstualPeriod");
            if (setVal!=null)
            {
                this._LastMenstualPeriod = (string)setVal;
            }
        }
    }

    /// <remarks/>
    public string ClinicalInformation {
        get { 
            if (_AltatecOpts.Filters.GetFilter == null)
                return this._ClinicalInformation;
            else
                return (string) _AltatecOpts.Filters.GetFilter(this, "ClinicalInformation", _ClinicalInformation); 
        }
        set {
            object setVal = SetFilter(value, "ClinicalInformation");
            if (setVal!=null)
            {
                this._ClinicalInformation = (string)setVal;
            }
        }
    }

    /// <remarks/>
    public TestRequestHeaderTypePregnant Pregnant {
        get { 
            if (_AltatecOpts.Filters.GetFilter == null)
                return this._Pregnant;
            else
                return (TestRequestHeaderTypePregnant) _AltatecOpts.Filters.GetFilter(this, "Pregnant", _Pregnant); 
        }
        set {
            object setVal = SetFilter(value, "Pregnant");
            if (setVal!=null)
            {
                this._Pregnant = (TestRequestHeaderTypePregnant)setVal;
            }
            PregnantSpecified = (setVal!=null);
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool PregnantSpecified {
        get {
            return this._PregnantSpecified;
        }
        set {
            this._PregnantSpecified = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlArrayAttribute("EDIOrderList")]
    [System.Xml.Serialization.XmlArrayItemAttribute("EDIOrder", IsNullable=false)]
    public EDIOrderType[] _EDIOrderList {
        get {
            return EDIOrderTypeCollection.ToArray(_EDIOrderListPrivate);
        }
        set {
            _EDIOrderListPrivate = EDIOrderTypeCollection.FromArray(value);
            if (_EDIOrderListPrivate!=null)
                _EDIOrderListPrivate._DeserializeFixParents(this);
        }
    }

    private EDIOrderTypeCollection _EDIOrderListPrivate;
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public EDIOrderTypeCollection EDIOrderList {
        get {
            if (_EDIOrderListPrivate == null)
                _EDIOrderListPrivate = new EDIOrderTypeCollection(this);
            return _EDIOrderListPrivate;
        }
        set {
            _EDIOrderListPrivate = value;
            if (_EDIOrderListPrivate!=null)
                _EDIOrderListPrivate._DeserializeFixParents(this);
        }
    }
    
    
    public override string Xml
    {
        get { return EmfXMLSerializer.ToXml(this,this.GetType()); }
    }
    
    public static TestRequestHeaderType FromXml(string Xml)
    {
        TestRequestHeaderType tmp = (TestRequestHeaderType)EmfXMLSerializer.FromXml(Xml,typeof(TestRequestHeaderType));
        tmp._DeserializeFixParents(null);
        return tmp;            
    }
    
    public static TestRequestHeaderType FromXml(string Xml, EmfXmlOptions xmlOptions)
    {
        TestRequestHeaderType tmp = (TestRequestHeaderType)EmfXMLSerializer.FromXml(Xml,typeof(TestRequestHeaderType));
        tmp._AltatecOpts = xmlOptions;
        tmp._DeserializeFixParents(null);
        return tmp;            
    }
    
    public static TestRequestHeaderType FromLegacyXml(string Xml, EmfXmlOptions xmlOptions)
    {
        TestRequestHeaderType tmp = new TestRequestHeaderType(xmlOptions);
        EmfXMLSerializer.FromLegacyXml(Xml,tmp);
        return tmp;            
    }

    public static TestRequestHeaderType FromLegacyXml(string Xml)
    {
        TestRequestHeaderType tmp = new TestRequestHeaderType(true,false);
        EmfXMLSerializer.FromLegacyXml(Xml,tmp);
        return tmp;            
    }
    
    public override void InitAttrs()
    {
        base.InitAttrs();    
    }

    ///**
    // * Method Called to initialise attributes. 
    //**/
    public override void ClearAttributes()
    {
        base.ClearAttributes();

        this.NHSSpecified = false;
        this.InnoculationRiskSpecified = false;
        this.FastedSpecified = false;
        this.PregnantSpecified = false;
    }

    ///**
    // * Constructor Sets the parent
    //**/
	public TestRequestHeaderType(IEmfXML parentObj) : base(parentObj)
	{
            this.ClearAttributes();
            this.InitAttrs();
	}

    ///**
    // * Constructor Sets the xml options using EmfXmlOptions
    //**/
	public TestRequestHeaderType(EmfXmlOptions opts) :  base(opts)
	{
            this.ClearAttributes();
            this.InitAttrs();
	}

    ///**
    // * Void Constructor no parent
    //**/
	public TestRequestHeaderType() : base((IEmfXML)null)
	{
            this.ClearAttributes();
            this.InitAttrs();
	}

    /**
    * Short hand legacy style constructor
    **/
	public TestRequestHeaderType(bool DefaultCreate,bool DefaultAttributes) : base((IEmfXML)null)
    {
        this._AltatecOpts.DefaultCreate=DefaultCreate;
        this._AltatecOpts.DefaultAttributes=DefaultAttributes;
        this.ClearAttributes();
        this.InitAttrs();
    }


    ///**
    // * De - Serialization finalize method to fix parent pointers
    //**/
    public override void _DeserializeFixParents(IEmfXML parentObj)
    {
        base._DeserializeFixParents(parentObj);

        if (this._ConsultationID != null)
            this._ConsultationID._DeserializeFixParents(this);
        if (this._EDIOrderListPrivate != null)
            this._EDIOrderListPrivate._DeserializeFixParents(this);
        if (this._Requestor != null)
            this._Requestor._DeserializeFixParents(this);

        if (_AltatecOpts.Filters.SetFilter!=null)
        {
            if (this.NHSSpecified)
                this.NHS = this._NHS;
            if (this.InnoculationRiskSpecified)
                this.InnoculationRisk = this._InnoculationRisk;
            if (this.FastedSpecified)
                this.Fasted = this._Fasted;
            if (this.PregnantSpecified)
                this.Pregnant = this._Pregnant;
            this.DateLastXRay = this._DateLastXRay;
            this.DateForTest = this._DateForTest;
            this.Status = this._Status;
            this.CopyTo = this._CopyTo;
            this.DateCreated = this._DateCreated;
            this.LastMenstualPeriod = this._LastMenstualPeriod;
            this.ClinicalInformation = this._ClinicalInformation;
            this.Priority = this._Priority;
            this.LastStatusDate = this._LastStatusDate;
        }    
    }


    public bool Requestor_IsDefined
    {
        get
        {
            if (this._Requestor==null) return false; else if (this._Requestor!=null) return ((IEmfXML)this._Requestor)._IsDefined() ; else return true;
        }
    }
    public bool DateLastXRay_IsDefined
    {
        get
        {
            return (_DateLastXRay!=null);
        }
    }
    public bool DateForTest_IsDefined
    {
        get
        {
            return (_DateForTest!=null);
        }
    }
    public bool Status_IsDefined
    {
        get
        {
            return (_Status!=null);
        }
    }
    public bool CopyTo_IsDefined
    {
        get
        {
            return (_CopyTo!=null);
        }
    }
    public bool ClinicalInformation_IsDefined
    {
        get
        {
            return (_ClinicalInformation!=null);
        }
    }
    public bool Priority_IsDefined
    {
        get
        {
            return (_Priority!=null);
        }
    }
    public bool LastStatusDate_IsDefined
    {
        get
        {
            return (_LastStatusDate!=null);
        }
    }
    public bool EDIOrderList_IsDefined
    {
        get
        {
            if (this._EDIOrderListPrivate==null) return false; else if (this._EDIOrderListPrivate!=null) return ((IEmfXML)this._EDIOrderListPrivate)._IsDefined() ; else return true;
        }
    }
    public bool LastMenstualPeriod_IsDefined
    {
        get
        {
            return (_LastMenstualPeriod!=null);
        }
    }
    public bool ConsultationID_IsDefined
    {
        get
        {
            if (this._ConsultationID==null) return false; else if (this._ConsultationID!=null) return ((IEmfXML)this._ConsultationID)._IsDefined() ; else return true;
        }
    }
    public bool DateCreated_IsDefined
    {
        get
        {
            return (_DateCreated!=null);
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
public class EDIOrderType : IdentType {
    private IdentType _HeaderID;
    private IdentType _Provider;

    private EDIOrderTypeFormDestination _FormDestination;

    private EDIOrderTypeOrderCategory _OrderCategory;
    private EDIOrderTypeStatus _Status;

    private bool _StatusSpecified;
    
    private string _LastStatusDate;
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("HeaderID", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
    public IdentType HeaderID {
        get {
            if (_AltatecOpts.DefaultCreate)
            {
                if (_HeaderID == null)
                {
                    _HeaderID = new IdentType(this);
                }
            }
            return this._HeaderID;
        }
        set {
            _HeaderID = value;

            if (_HeaderID != null)
                _HeaderID._DeserializeFixParents(this);
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("Provider", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
    public IdentType Provider {
        get {
            if (_AltatecOpts.DefaultCreate)
            {
                if (_Provider == null)
                {
                    _Provider = new IdentType(this);
                }
            }
            return this._Provider;
        }
        set {
            _Provider = value;

            if (_Provider != null)
                _Provider._DeserializeFixParents(this);
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("FormDestination", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
    public EDIOrderTypeFormDestination FormDestination {
        get {
            if (_AltatecOpts.DefaultCreate)
            {
                if (_FormDestination == null)
                {
                    _FormDestination = new EDIOrderTypeFormDestination(this);
                }
            }
            return this._FormDestination;
        }
        set {
            _FormDestination = value;

            if (_FormDestination != null)
                _FormDestination._DeserializeFixParents(this);
        }
    }

    /// <remarks/>
    public EDIOrderTypeOrderCategory OrderCategory {
        get { 
            if (_AltatecOpts.Filters.GetFilter == null)
                return this._OrderCategory;
            else
                return (EDIOrderTypeOrderCategory) _AltatecOpts.Filters.GetFilter(this, "OrderCategory", _OrderCategory); 
        }
        set {
            object setVal = SetFilter(value, "OrderCategory");
            if (setVal!=null)
            {
                this._OrderCategory = (EDIOrderTypeOrderCategory)setVal;
            }
        }
    }

    /// <remarks/>
    public EDIOrderTypeStatus Status {
        get { 
            if (_AltatecOpts.Filters.GetFilter == null)
                return this._Status;
            else
                return (EDIOrderTypeStatus) _AltatecOpts.Filters.GetFilter(this, "Status", _Status); 
        }
        set {
            object setVal = SetFilter(value, "Status");
            if (setVal!=null)
            {
                this._Status = (EDIOrderTypeStatus)setVal;
            }
            StatusSpecified = (setVal!=null);
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool StatusSpecified {
        get {
            return this._StatusSpecified;
        }
        set {
            this._StatusSpecified = value;
        }
    }

    /// <remarks/>
    public string LastStatusDate {
        get { 
            if (_AltatecOpts.Filters.GetFilter == null)
                return this._LastStatusDate;
            else
                return (string) _AltatecOpts.Filters.GetFilter(this, "LastStatusDate", _LastStatusDate); 
        }
        set {
            object setVal = SetFilter(value, "LastStatusDate");
            if (setVal!=null)
            {
                this._LastStatusDate = (string)setVal;
            }
        }
    }
    /// <remarks/>
    [System.Xml.Serialization.XmlArrayAttribute("TestRequestList")]
    [System.Xml.Serialization.XmlArrayItemAttribute("TestRequest", IsNullable=false)]
    public TestRequestType[] _TestRequestList {
        get {
            return TestRequestTypeCollection.ToArray(_TestRequestListPrivate);
        }
        set {
            _TestRequestListPrivate = TestRequestTypeCollection.FromArray(value);
            if (_TestRequestListPrivate!=null)
                _TestRequestListPrivate._DeserializeFixParents(this);
        }
    }

    private TestRequestTypeCollection _TestRequestListPrivate;
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public TestRequestTypeCollection TestRequestList {
        get {
            if (_TestRequestListPrivate == null)
                _TestRequestListPrivate = new TestRequestTypeCollection(this);
            return _TestRequestListPrivate;
        }
        set {
            _TestRequestListPrivate = value;
            if (_TestRequestListPrivate!=null)
                _TestRequestListPrivate._DeserializeFixParents(this);
        }
    }
    
    
    public override string Xml
    {
        get { return EmfXMLSerializer.ToXml(this,this.GetType()); }
    }
    
    public static EDIOrderType FromXml(string Xml)
    {
        EDIOrderType tmp = (EDIOrderType)EmfXMLSerializer.FromXml(Xml,typeof(EDIOrderType));
        tmp._DeserializeFixParents(null);
        return tmp;            
    }
    
    public static EDIOrderType FromXml(string Xml, EmfXmlOptions xmlOptions)
    {
        EDIOrderType tmp = (EDIOrderType)EmfXMLSerializer.FromXml(Xml,typeof(EDIOrderType));
        tmp._AltatecOpts = xmlOptions;
        tmp._DeserializeFixParents(null);
        return tmp;            
    }
    
    public static EDIOrderType FromLegacyXml(string Xml, EmfXmlOptions xmlOptions)
    {
        EDIOrderType tmp = new EDIOrderType(xmlOptions);
        EmfXMLSerializer.FromLegacyXml(Xml,tmp);
        return tmp;            
    }

    public static EDIOrderType FromLegacyXml(string Xml)
    {
        EDIOrderType tmp = new EDIOrderType(true,false);
        EmfXMLSerializer.FromLegacyXml(Xml,tmp);
        return tmp;            
    }
    
    public override void InitAttrs()
    {
        base.InitAttrs();    
    }

    ///**
    // * Method Called to initialise attributes. 
    //**/
    public override void ClearAttributes()
    {
        base.ClearAttributes();

        this.StatusSpecified = false;
    }

    ///**
    // * Constructor Sets the parent
    //**/
	public EDIOrderType(IEmfXML parentObj) : base(parentObj)
	{
            this.ClearAttributes();
            this.InitAttrs();
	}

    ///**
    // * Constructor Sets the xml options using EmfXmlOptions
    //**/
	public EDIOrderType(EmfXmlOptions opts) :  base(opts)
	{
            this.ClearAttributes();
            this.InitAttrs();
	}

    ///**
    // * Void Constructor no parent
    //**/
	public EDIOrderType() : base((IEmfXML)null)
	{
            this.ClearAttributes();
            this.InitAttrs();
	}

    /**
    * Short hand legacy style constructor
    **/
	public EDIOrderType(bool DefaultCreate,bool DefaultAttributes) : base((IEmfXML)null)
    {
        this._AltatecOpts.DefaultCreate=DefaultCreate;
        this._AltatecOpts.DefaultAttributes=DefaultAttributes;
        this.ClearAttributes();
        this.InitAttrs();
    }


    ///**
    // * De - Serialization finalize method to fix parent pointers
    //**/
    public override void _DeserializeFixParents(IEmfXML parentObj)
    {
        base._DeserializeFixParents(parentObj);

        if (this._TestRequestListPrivate != null)
            this._TestRequestListPrivate._DeserializeFixParents(this);
        if (this._Provider != null)
            this._Provider._DeserializeFixParents(this);
        if (this._HeaderID != null)
            this._HeaderID._DeserializeFixParents(this);

        if (this._FormDestination != null)
            this._FormDestination._DeserializeFixParents(this);

        if (_AltatecOpts.Filters.SetFilter!=null)
        {
            if (this.StatusSpecified)
                this.Status = this._Status;
            this.OrderCategory = this._OrderCategory;
            this.LastStatusDate = this._LastStatusDate;
        }    
    }


    public bool FormDestination_IsDefined
    {
        get
        {
            if (this._FormDestination==null) return false; else if (this._FormDestination!=null) return ((IEmfXML)this._FormDestination)._IsDefined() ; else return true;
        }
    }
    public bool Provider_IsDefined
    {
        get
        {
            if (this._Provider==null) return false; else if (this._Provider!=null) return ((IEmfXML)this._Provider)._IsDefined() ; else return true;
        }
    }
    public bool LastStatusDate_IsDefined
    {
        get
        {
            return (_LastStatusDate!=null);
        }
    }
    public bool HeaderID_IsDefined
    {
        get
        {
            if (this._HeaderID==null) return false; else if (this._HeaderID!=null) return ((IEmfXML)this._HeaderID)._IsDefined() ; else return true;
        }
    }
    public bool TestRequestList_IsDefined
    {
        get
        {
            if (this._TestRequestListPrivate==null) return false; else if (this._TestRequestListPrivate!=null) return ((IEmfXML)this._TestRequestListPrivate)._IsDefined() ; else return true;
        }
    }
}
}
