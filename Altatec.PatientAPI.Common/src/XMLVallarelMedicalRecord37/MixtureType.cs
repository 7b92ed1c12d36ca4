using System;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using System.Diagnostics;
using Altatec.MessageFramework.Xml;

namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37 
{
[System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.medrecord.example/open/MedicalRecord")]
public class MixtureType : EmfXmlBaseType {
    private IdentType __LocalMixture;
    
    private string __MixtureName;
    
    private MixtureTypeConstituentsCollection __Constituents;

    [System.Xml.Serialization.XmlElement("LocalMixture", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
    public IdentType LocalMixture {
            get {
                if (_AltatecOpts.DefaultCreate) {
                    if (__LocalMixture == null) {
                        __LocalMixture = new IdentType(this);
                    }
                }
                return __LocalMixture;
            }
            set {
                __LocalMixture = value;
                if (__LocalMixture != null) {
                    __LocalMixture._DeserializeFixParents(this);
                }
            }
        }

    public string MixtureName{
            get {
                if (_AltatecOpts.Filters.GetFilter == null) { 
                    return __MixtureName;
                }
                else {
                    return (string)_AltatecOpts.Filters.GetFilter(this, "MixtureName", __MixtureName);
                }
            }
            set {
                object __val = SetFilter(value, "MixtureName");
                if (__val != null) {
                __MixtureName = (string)__val;
                }
            }
        }

    [System.Xml.Serialization.XmlElement("Constituents", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
    public MixtureTypeConstituents[] _Constituents {
        get {
            return MixtureTypeConstituentsCollection.ToArray(__Constituents);
        }
        set {
            __Constituents = MixtureTypeConstituentsCollection.FromArray(value);
            if (__Constituents != null) {
                __Constituents._DeserializeFixParents(this);
            }
        }
    }
    
    [System.Xml.Serialization.XmlIgnore]
    public MixtureTypeConstituentsCollection Constituents {
        get {
            if (__Constituents == null) {
                __Constituents = new MixtureTypeConstituentsCollection(this);
            }
            return __Constituents;
        }
        set {
            __Constituents = value;
            if (__Constituents != null) {
                __Constituents._DeserializeFixParents(this);
            }
        }
    }
    

    public virtual string Xml { 
        get {
            return EmfXMLSerializer.ToXml(this, GetType());
        }
    }

    public static MixtureType FromXml(string Xml) {
        MixtureType o = (MixtureType)EmfXMLSerializer.FromXml(Xml, typeof(MixtureType));
        o._DeserializeFixParents(null);
        return o;
    }
    
    public static MixtureType FromXml(string Xml, EmfXmlOptions xmlOptions) {
        MixtureType o = (MixtureType)EmfXMLSerializer.FromXml(Xml, typeof(MixtureType));
        o._AltatecOpts = xmlOptions;
        o._DeserializeFixParents(null);
        return o;
    }

    public static MixtureType FromLegacyXml(string Xml, EmfXmlOptions xmlOptions) {
        MixtureType o = new MixtureType(xmlOptions);
        EmfXMLSerializer.FromLegacyXml(Xml, o);
        return o;
    }

    public static MixtureType FromLegacyXml(string Xml) {
        MixtureType o = new MixtureType(true, false);
        EmfXMLSerializer.FromLegacyXml(Xml, o);
        return o;
    }
    
    public override void InitAttrs() {
        base.InitAttrs();
    }
    
    public override void ClearAttributes() {
        base.ClearAttributes();
    }
    
    public MixtureType(IEmfXML parentObj) : base(parentObj) {
        ClearAttributes();
        InitAttrs();
    }

    public MixtureType(EmfXmlOptions opts) : base(opts) {
        ClearAttributes();
        InitAttrs();
    }

    public MixtureType() : base() {
        ClearAttributes();
        InitAttrs();
    }
    
    public MixtureType(bool DefaultCreate, bool DefaultAttributes) : base() {
        _AltatecOpts.DefaultCreate = DefaultCreate;
        _AltatecOpts.DefaultAttributes = DefaultAttributes;
        ClearAttributes();
        InitAttrs();
    }
    
    public override void _DeserializeFixParents(IEmfXML parentObj) {
        base._DeserializeFixParents(parentObj);
        if (__Constituents != null) {
            __Constituents._DeserializeFixParents(this);
        }
        if (__LocalMixture != null) {
            __LocalMixture._DeserializeFixParents(this);
        }
        if (_AltatecOpts.Filters.SetFilter != null) { 
            // Set the acted on values again
            MixtureName = __MixtureName;
        }
    }
    
    public bool Constituents_IsDefined {
        get {
            if (__Constituents == null) return false; else
            if (__Constituents != null) return ((IEmfXML)__Constituents)._IsDefined(); else
            return true;
        }
    }
    
    public bool MixtureName_IsDefined {
        get {
            return (__MixtureName != null);
        }
    }
    
    public bool LocalMixture_IsDefined {
        get {
            if (__LocalMixture == null) return false; else
            if (__LocalMixture != null) return ((IEmfXML)__LocalMixture)._IsDefined(); else
            return true;
        }
    }
}
}
