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
   public class MixtureType : EmfXmlBaseType
   {
     private IdentType __LocalMixture;
     private String __MixtureName;
     private MixtureTypeConstituentsCollection __Constituents;

     /// <remarks/>
     [XmlElement("LocalMixture", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
     public IdentType LocalMixture
     {
        get { if (_AltatecOpts.DefaultCreate) { if (__LocalMixture == null) { __LocalMixture = new IdentType(this); } } return __LocalMixture; }
        set { __LocalMixture = value; if (__LocalMixture != null) {__LocalMixture._DeserializeFixParents(this); } }
     }

     /// <remarks/>
     public String MixtureName
     {
        get { return _AltatecOpts.Filters.GetFilter == null ? __MixtureName : (String)_AltatecOpts.Filters.GetFilter(this, "MixtureName", __MixtureName); }
        set { object val = this.SetFilter(value, "MixtureName"); if (val != null) __MixtureName = (String)val; }
     }

     /// <remarks/>
     [XmlElement("Constituents", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
     public MixtureTypeConstituents[] _Constituents
     {
        get { return MixtureTypeConstituentsCollection.ToArray(__Constituents); }
        set { __Constituents = MixtureTypeConstituentsCollection.FromArray(value); if (__Constituents != null) {__Constituents._DeserializeFixParents(this); } }
     }

     /// <remarks/>
     [XmlIgnore]
     public MixtureTypeConstituentsCollection Constituents
     {
        get { if (__Constituents == null) { __Constituents = new MixtureTypeConstituentsCollection(this); } return __Constituents; }
        set { __Constituents = value; if (__Constituents != null) {__Constituents._DeserializeFixParents(this); } }
     }

     public virtual String Xml
     {
        get { return EmfXMLSerializer.ToXml(this, GetType()); }
     }
     
     public static MixtureType FromXml(String Xml)
     {
        MixtureType _c = (MixtureType)EmfXMLSerializer.FromXml(Xml, typeof(MixtureType));
        _c._DeserializeFixParents();
        return _c;
     }
     
     public static MixtureType FromXml(String Xml, EmfXmlOptions xmlOptions)
     {
        MixtureType _c = (MixtureType)EmfXMLSerializer.FromXml(Xml, typeof(MixtureType));
        _c._AltatecOpts = xmlOptions;
        _c._DeserializeFixParents();
        return _c;
     }
     
     public static MixtureType FromLegacyXml(String Xml, EmfXmlOptions xmlOptions)
     {
        MixtureType _c = new MixtureType(xmlOptions);
        EmfXMLSerializer.FromLegacyXml(Xml, _c);
        return _c;
     }
     
     public static MixtureType FromLegacyXml(String Xml)
     {
        MixtureType _c = new MixtureType(true, false);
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

     public MixtureType(IEmfXML parentObj) : base(parentObj)
     {
        ClearAttributes();
        InitAttrs();
     }

     public MixtureType(EmfXmlOptions opts) : base(opts)
     {
        ClearAttributes();
        InitAttrs();
     }

     public MixtureType() : base()
     {
        ClearAttributes();
        InitAttrs();
     }
     
     public MixtureType(bool DefaultCreate, bool DefaultAttributes) : base()
     {
        this._AltatecOpts.DefaultCreate = DefaultCreate;
        this._AltatecOpts.DefaultAttributes = DefaultAttributes;
        ClearAttributes();
        InitAttrs();
     }


     public override void _DeserializeFixParents(IEmfXML parentObj)
     {
        base._DeserializeFixParents(parentObj);
        
        if (__LocalMixture != null) {__LocalMixture._DeserializeFixParents(this); }
        if (__Constituents != null) {__Constituents._DeserializeFixParents(this); }
        
        if (_AltatecOpts.Filters.SetFilter != null)
        {
           MixtureName = __MixtureName;
        }
     }

    public bool LocalMixture_IsDefined { get { if (__LocalMixture == null) return false; else if (__LocalMixture != null) return __LocalMixture._IsDefined(); else return true; } }
    public bool Constituents_IsDefined { get { if (__Constituents == null) return false; else if (__Constituents != null) return __Constituents._IsDefined(); else return true; } }
    public bool MixtureName_IsDefined { get { return __MixtureName != null; } }
   }
}
