#pragma warning disable 1591

using Altatec.MessageFramework.Xml;
namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35 {
[System.Serializable()]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace=@"http://www.altatec.com/emisopen/MedicalRecord")]
[System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategory("code")]
public class PathologyReportTypeIdentifiers : EmfXmlBaseType {
    
#region Private Fields
    private PathologyReportTypeIdentifiersOriginalDetails __OriginalDetails;
    private PathologyReportTypeIdentifiersMatchedDetails __MatchedDetails;
#endregion
    
#region Public Properties
    [System.Xml.Serialization.XmlElement("OriginalDetails", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
    public PathologyReportTypeIdentifiersOriginalDetails OriginalDetails {
        get {
            if(_AltatecOpts.DefaultCreate)
            if(__OriginalDetails == null)
                __OriginalDetails = new PathologyReportTypeIdentifiersOriginalDetails(this);
            return __OriginalDetails;
        }
        set {
            __OriginalDetails = value;
            if(__OriginalDetails != null)
                    __OriginalDetails._DeserializeFixParents(this);
        }
    }
    
    [System.Xml.Serialization.XmlElement("MatchedDetails", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
    public PathologyReportTypeIdentifiersMatchedDetails MatchedDetails {
        get {
            if(_AltatecOpts.DefaultCreate)
            if(__MatchedDetails == null)
                __MatchedDetails = new PathologyReportTypeIdentifiersMatchedDetails(this);
            return __MatchedDetails;
        }
        set {
            __MatchedDetails = value;
            if(__MatchedDetails != null)
                    __MatchedDetails._DeserializeFixParents(this);
        }
    }
#endregion
    
#region Public XML Methods
    public virtual System.String Xml {
        get { return EmfXMLSerializer.ToXml(this, this.GetType()); }
    }

    
    public static  PathologyReportTypeIdentifiers FromXml(System.String Xml) {
        PathologyReportTypeIdentifiers obj = (PathologyReportTypeIdentifiers)EmfXMLSerializer.FromXml(Xml, typeof(PathologyReportTypeIdentifiers));
        obj._DeserializeFixParents(null);
        return obj;
    }
    public static  PathologyReportTypeIdentifiers FromXml(System.String Xml, EmfXmlOptions xmlOptions) {
        PathologyReportTypeIdentifiers obj = (PathologyReportTypeIdentifiers)EmfXMLSerializer.FromXml(Xml, typeof(PathologyReportTypeIdentifiers));
        obj._AltatecOpts = xmlOptions;
        obj._DeserializeFixParents(null);
        return obj;
    }
    
    public static  PathologyReportTypeIdentifiers FromLegacyXml(System.String Xml, EmfXmlOptions xmlOptions) {
        PathologyReportTypeIdentifiers obj = new PathologyReportTypeIdentifiers(xmlOptions);
        EmfXMLSerializer.FromLegacyXml(Xml, obj);
        return obj;
    }
    
    public static  PathologyReportTypeIdentifiers FromLegacyXml(System.String Xml) {
        PathologyReportTypeIdentifiers obj = new PathologyReportTypeIdentifiers(true, false);
        EmfXMLSerializer.FromLegacyXml(Xml, obj);
        return obj;
    }

#endregion
    
    public override void InitAttrs() {
        base.InitAttrs();
    }
    
    public override void ClearAttributes() {
        base.ClearAttributes();
    }
    
    public PathologyReportTypeIdentifiers(IEmfXML parentObj) : base(parentObj) {
        ClearAttributes();
        InitAttrs();
    }
    public PathologyReportTypeIdentifiers(EmfXmlOptions opts) : base(opts) {
        ClearAttributes();
        InitAttrs();
    }
    
    public PathologyReportTypeIdentifiers() : base((IEmfXML)null) {
        ClearAttributes();
        InitAttrs();
    }
    
    public PathologyReportTypeIdentifiers(bool DefaultCreate, bool DefaultAttributes) : base((IEmfXML)null) {
        _AltatecOpts.DefaultCreate = DefaultCreate;
        _AltatecOpts.DefaultAttributes = DefaultAttributes;
        ClearAttributes();
        InitAttrs();
    }
   
    /// <summary>
    /// This method is to populate the parent property of all the child nodes of any type
    /// </summary>
    /// <param name="parentObj">The parent XML object</param>
    public override void _DeserializeFixParents(IEmfXML parentObj) {
    base._DeserializeFixParents(parentObj);
        if (__MatchedDetails != null) {
            __MatchedDetails._DeserializeFixParents(this);
        }
        if (__OriginalDetails != null) {
            __OriginalDetails._DeserializeFixParents(this);
        }
    }
   
#region Is Defined methods
    public bool MatchedDetails_IsDefined { get { return (__MatchedDetails != null ? ((IEmfXML)__MatchedDetails)._IsDefined() : __MatchedDetails != null ); } }

    public bool OriginalDetails_IsDefined { get { return (__OriginalDetails != null ? ((IEmfXML)__OriginalDetails)._IsDefined() : __OriginalDetails != null ); } }
#endregion
}
}

#pragma warning restore 1591
