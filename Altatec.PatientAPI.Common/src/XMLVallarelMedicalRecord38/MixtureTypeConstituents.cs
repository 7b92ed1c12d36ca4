#pragma warning disable 108 // new keyword not required warnings
#pragma warning disable 109 // new keyword not required warnings

using System;
using System.Xml;
using System.Xml.Serialization;
using System.ComponentModel;
using Altatec.MessageFramework.Xml;

namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38
{
   [XmlType(AnonymousType = true, Namespace="http://www.medicalrecord.example/open/MedicalRecord")]
   [DesignerCategory("code")]
   [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc","0.57.0.0")]
   [System.Diagnostics.DebuggerStepThrough()]
   [Serializable()]
   public class MixtureTypeConstituents : EmfXmlBaseType
   {
     private IntegerCodeType __PreparationID;
     private String __StrengthQuantity;

     /// <remarks/>
     [XmlElement("PreparationID", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
     public IntegerCodeType PreparationID
     {
        get { if (_AltatecOpts.DefaultCreate) { if (__PreparationID == null) { __PreparationID = new IntegerCodeType(this); } } return __PreparationID; }
        set { __PreparationID = value; if (__PreparationID != null) {__PreparationID._DeserializeFixParents(this); } }
     }

     /// <remarks/>
     public String StrengthQuantity
     {
        get { return _AltatecOpts.Filters.GetFilter == null ? __StrengthQuantity : (String)_AltatecOpts.Filters.GetFilter(this, "StrengthQuantity", __StrengthQuantity); }
        set { object val = this.SetFilter(value, "StrengthQuantity"); if (val != null) __StrengthQuantity = (String)val; }
     }

     public virtual String Xml
     {
        get { return EmfXMLSerializer.ToXml(this, GetType()); }
     }
     
     public static MixtureTypeConstituents FromXml(String Xml)
     {
        MixtureTypeConstituents _c = (MixtureTypeConstituents)EmfXMLSerializer.FromXml(Xml, typeof(MixtureTypeConstituents));
        _c._DeserializeFixParents();
        return _c;
     }
     
     public static MixtureTypeConstituents FromXml(String Xml, EmfXmlOptions xmlOptions)
     {
        MixtureTypeConstituents _c = (MixtureTypeConstituents)EmfXMLSerializer.FromXml(Xml, typeof(MixtureTypeConstituents));
        _c._AltatecOpts = xmlOptions;
        _c._DeserializeFixParents();
        return _c;
     }
     
     public static MixtureTypeConstituents FromLegacyXml(String Xml, EmfXmlOptions xmlOptions)
     {
        MixtureTypeConstituents _c = new MixtureTypeConstituents(xmlOptions);
        EmfXMLSerializer.FromLegacyXml(Xml, _c);
        return _c;
     }
     
     public static MixtureTypeConstituents FromLegacyXml(String Xml)
     {
        MixtureTypeConstituents _c = new MixtureTypeConstituents(true, false);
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

     public MixtureTypeConstituents(IEmfXML parentObj) : base(parentObj)
     {
        ClearAttributes();
        InitAttrs();
     }

     public MixtureTypeConstituents(EmfXmlOptions opts) : base(opts)
     {
        ClearAttributes();
        InitAttrs();
     }

     public MixtureTypeConstituents() : base()
     {
        ClearAttributes();
        InitAttrs();
     }
     
     public MixtureTypeConstituents(bool DefaultCreate, bool DefaultAttributes) : base()
     {
        this._AltatecOpts.DefaultCreate = DefaultCreate;
        this._AltatecOpts.DefaultAttributes = DefaultAttributes;
        ClearAttributes();
        InitAttrs();
     }


     public override void _DeserializeFixParents(IEmfXML parentObj)
     {
        base._DeserializeFixParents(parentObj);
        
        if (__PreparationID != null) {__PreparationID._DeserializeFixParents(this); }
        
        if (_AltatecOpts.Filters.SetFilter != null)
        {
           StrengthQuantity = __StrengthQuantity;
        }
     }

    public bool StrengthQuantity_IsDefined { get { return __StrengthQuantity != null; } }
    public bool PreparationID_IsDefined { get { if (__PreparationID == null) return false; else if (__PreparationID != null) return __PreparationID._IsDefined(); else return true; } }
   }
}
