#pragma warning disable 108 // new keyword not required warnings
#pragma warning disable 109 // new keyword not required warnings

using System;
using System.Xml;
using System.Xml.Serialization;
using System.ComponentModel;
using Altatec.MessageFramework.Xml;

namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38
{
   [XmlType(Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
   [DesignerCategory("code")]
   [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc","0.57.0.0")]
   [System.Diagnostics.DebuggerStepThrough()]
   [Serializable()]
   public class IntegerCodeType : EmfXmlBaseType
   {
     private String __Value;
     private String __Scheme;
     private String __Term;
     private String __OldCode;
     private String __MapCode;
     private String __MapScheme;
     private StringCodeType __InterventionTarget;

     /// <remarks/>
     [XmlElement(DataType="integer", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
     public String Value
     {
        get { return _AltatecOpts.Filters.GetFilter == null ? __Value : (String)_AltatecOpts.Filters.GetFilter(this, "Value", __Value); }
        set { object val = this.SetFilter(value, "Value"); if (val != null) __Value = (String)val; }
     }

     /// <remarks/>
     public String Scheme
     {
        get { return _AltatecOpts.Filters.GetFilter == null ? __Scheme : (String)_AltatecOpts.Filters.GetFilter(this, "Scheme", __Scheme); }
        set { object val = this.SetFilter(value, "Scheme"); if (val != null) __Scheme = (String)val; }
     }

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

     /// <remarks/>
     [XmlElement("InterventionTarget", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
     public StringCodeType InterventionTarget
     {
        get { if (_AltatecOpts.DefaultCreate) { if (__InterventionTarget == null) { __InterventionTarget = new StringCodeType(this); } } return __InterventionTarget; }
        set { __InterventionTarget = value; if (__InterventionTarget != null) {__InterventionTarget._DeserializeFixParents(this); } }
     }

     public virtual String Xml
     {
        get { return EmfXMLSerializer.ToXml(this, GetType()); }
     }
     
     public static IntegerCodeType FromXml(String Xml)
     {
        IntegerCodeType _c = (IntegerCodeType)EmfXMLSerializer.FromXml(Xml, typeof(IntegerCodeType));
        _c._DeserializeFixParents(null);
        return _c;
     }
     
     public static IntegerCodeType FromXml(String Xml, EmfXmlOptions xmlOptions)
     {
        IntegerCodeType _c = (IntegerCodeType)EmfXMLSerializer.FromXml(Xml, typeof(IntegerCodeType));
        _c._AltatecOpts = xmlOptions;
        _c._DeserializeFixParents(null);
        return _c;
     }
     
     public static IntegerCodeType FromLegacyXml(String Xml, EmfXmlOptions xmlOptions)
     {
        IntegerCodeType _c = new IntegerCodeType(xmlOptions);
        EmfXMLSerializer.FromLegacyXml(Xml, _c);
        return _c;
     }
     
     public static IntegerCodeType FromLegacyXml(String Xml)
     {
        IntegerCodeType _c = new IntegerCodeType(true, false);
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
     }

     public IntegerCodeType(IEmfXML parentObj) : base(parentObj)
     {
        ClearAttributes();
        InitAttrs();
     }

     public IntegerCodeType(EmfXmlOptions opts) : base(opts)
     {
        ClearAttributes();
        InitAttrs();
     }

     public IntegerCodeType() : base(null)
     {
        ClearAttributes();
        InitAttrs();
     }
     
     public IntegerCodeType(bool DefaultCreate, bool DefaultAttributes) : base(null)
     {
        this._AltatecOpts.DefaultCreate = DefaultCreate;
        this._AltatecOpts.DefaultAttributes = DefaultAttributes;
        ClearAttributes();
        InitAttrs();
     }


     public override void _DeserializeFixParents(IEmfXML parentObj)
     {
        base._DeserializeFixParents(parentObj);
        
        if (__InterventionTarget != null) {__InterventionTarget._DeserializeFixParents(this); }
        
        if (_AltatecOpts.Filters.SetFilter != null)
        {
           Term = __Term;
           Value = __Value;
           OldCode = __OldCode;
           MapScheme = __MapScheme;
           MapCode = __MapCode;
           Scheme = __Scheme;
        }
     }

    public bool Value_IsDefined { get { return __Value != null; } }
    public bool MapCode_IsDefined { get { return __MapCode != null; } }
    public bool Term_IsDefined { get { return __Term != null; } }
    public bool InterventionTarget_IsDefined { get { if (__InterventionTarget == null) return false; else if (__InterventionTarget != null) return __InterventionTarget._IsDefined(); else return true; } }
    public bool MapScheme_IsDefined { get { return __MapScheme != null; } }
    public bool OldCode_IsDefined { get { return __OldCode != null; } }
    public bool Scheme_IsDefined { get { return __Scheme != null; } }
   }
}
