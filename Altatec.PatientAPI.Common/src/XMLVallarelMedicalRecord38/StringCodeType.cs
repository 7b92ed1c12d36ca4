#pragma warning disable 108 // new keyword not required warnings
#pragma warning disable 109 // new keyword not required warnings

using System;
using System.Xml;
using System.Xml.Serialization;
using System.ComponentModel;
using Altatec.MessageFramework.Xml;

namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38
{
   [XmlType(Namespace="http://www.medicalrecord.example/open/MedicalRecord")]
   [DesignerCategory("code")]
   [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc","0.57.0.0")]
   [System.Diagnostics.DebuggerStepThrough()]
   [Serializable()]
   public class StringCodeType : EmfXmlBaseType
   {
     private String __Value;
     private StringCodeTypeScheme __Scheme;
     private String __Term;
     private String __OldCode;
     private String __MapCode;
     private String __MapScheme;

     /// <remarks/>
     public String Value
     {
        get { return _AltatecOpts.Filters.GetFilter == null ? __Value : (String)_AltatecOpts.Filters.GetFilter(this, "Value", __Value); }
        set { object val = this.SetFilter(value, "Value"); if (val != null) __Value = (String)val; }
     }

     /// <remarks/>
     public StringCodeTypeScheme Scheme
     {
        get { return _AltatecOpts.Filters.GetFilter == null ? __Scheme : (StringCodeTypeScheme)_AltatecOpts.Filters.GetFilter(this, "Scheme", __Scheme); }
        set { object val = this.SetFilter(value, "Scheme"); if (val != null) __Scheme = (StringCodeTypeScheme)val; SchemeSpecified = val != null; }
     }

     /// <remarks/>
     [XmlIgnore]
     public Boolean SchemeSpecified { get; set; }

     /// <remarks/>
     public String Term
     {
        get { return _AltatecOpts.Filters.GetFilter == null ? __Term : (String)_AltatecOpts.Filters.GetFilter(this, "Term", __Term); }
        set { object val = this.SetFilter(value, "Term"); if (val != null) __Term = (String)val; }
     }

     /// <remarks/>
     public String OldCode
     {
        get { return _AltatecOpts.Filters.GetFilter == null ? __OldCode : (String)_AltatecOpts.Filters.GetFilter(this, "OldCode", __OldCode); }
        set { object val = this.SetFilter(value, "OldCode"); if (val != null) __OldCode = (String)val; }
     }

     /// <remarks/>
     public String MapCode
     {
        get { return _AltatecOpts.Filters.GetFilter == null ? __MapCode : (String)_AltatecOpts.Filters.GetFilter(this, "MapCode", __MapCode); }
        set { object val = this.SetFilter(value, "MapCode"); if (val != null) __MapCode = (String)val; }
     }

     /// <remarks/>
     public String MapScheme
     {
        get { return _AltatecOpts.Filters.GetFilter == null ? __MapScheme : (String)_AltatecOpts.Filters.GetFilter(this, "MapScheme", __MapScheme); }
        set { object val = this.SetFilter(value, "MapScheme"); if (val != null) __MapScheme = (String)val; }
     }

     public virtual String Xml
     {
        get { return EmfXMLSerializer.ToXml(this, GetType()); }
     }
     
     public static StringCodeType FromXml(String Xml)
     {
        StringCodeType _c = (StringCodeType)EmfXMLSerializer.FromXml(Xml, typeof(StringCodeType));
        _c._DeserializeFixParents();
        return _c;
     }
     
     public static StringCodeType FromXml(String Xml, EmfXmlOptions xmlOptions)
     {
        StringCodeType _c = (StringCodeType)EmfXMLSerializer.FromXml(Xml, typeof(StringCodeType));
        _c._AltatecOpts = xmlOptions;
        _c._DeserializeFixParents();
        return _c;
     }
     
     public static StringCodeType FromLegacyXml(String Xml, EmfXmlOptions xmlOptions)
     {
        StringCodeType _c = new StringCodeType(xmlOptions);
        EmfXMLSerializer.FromLegacyXml(Xml, _c);
        return _c;
     }
     
     public static StringCodeType FromLegacyXml(String Xml)
     {
        StringCodeType _c = new StringCodeType(true, false);
        EmfXMLSerializer.FromLegacyXml(Xml, _c);
        return _c;
     }

     public override void InitAttrs()
     {
        base.InitAttrs();
     }

     public override void ClearAttributes()
     {
        base.ClearAttributes();
        
        SchemeSpecified = false;
     }

     public StringCodeType(IEmfXML parentObj) : base(parentObj)
     {
        ClearAttributes();
        InitAttrs();
     }

     public StringCodeType(EmfXmlOptions opts) : base(opts)
     {
        ClearAttributes();
        InitAttrs();
     }

     public StringCodeType() : base()
     {
        ClearAttributes();
        InitAttrs();
     }
     
     public StringCodeType(bool DefaultCreate, bool DefaultAttributes) : base()
     {
        this._AltatecOpts.DefaultCreate = DefaultCreate;
        this._AltatecOpts.DefaultAttributes = DefaultAttributes;
        ClearAttributes();
        InitAttrs();
     }


     public override void _DeserializeFixParents(IEmfXML parentObj)
     {
        base._DeserializeFixParents(parentObj);
        
        if (_AltatecOpts.Filters.SetFilter != null)
        {
           if (SchemeSpecified) Scheme = __Scheme;
           Term = __Term;
           Value = __Value;
           OldCode = __OldCode;
           MapCode = __MapCode;
           MapScheme = __MapScheme;
        }
     }

    public bool Value_IsDefined { get { return __Value != null; } }
    public bool MapCode_IsDefined { get { return __MapCode != null; } }
    public bool Term_IsDefined { get { return __Term != null; } }
    public bool MapScheme_IsDefined { get { return __MapScheme != null; } }
    public bool OldCode_IsDefined { get { return __OldCode != null; } }
   }
}
