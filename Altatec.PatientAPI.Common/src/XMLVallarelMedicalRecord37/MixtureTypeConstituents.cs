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
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.medrecord.example/open/MedicalRecord")]
public class MixtureTypeConstituents : EmfXmlBaseType {
    private IntegerCodeType __PreparationID;
    
    private string __StrengthQuantity;

    [System.Xml.Serialization.XmlElement("PreparationID", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
    public IntegerCodeType PreparationID {
            get {
                if (_AltatecOpts.DefaultCreate) {
                    if (__PreparationID == null) {
                        __PreparationID = new IntegerCodeType(this);
                    }
                }
                return __PreparationID;
            }
            set {
                __PreparationID = value;
                if (__PreparationID != null) {
                    __PreparationID._DeserializeFixParents(this);
                }
            }
        }

    public string StrengthQuantity{
            get {
                if (_AltatecOpts.Filters.GetFilter == null) { 
                    return __StrengthQuantity;
                }
                else {
                    return (string)_AltatecOpts.Filters.GetFilter(this, "StrengthQuantity", __StrengthQuantity);
                }
            }
            set {
                object __val = SetFilter(value, "StrengthQuantity");
                if (__val != null) {
                __StrengthQuantity = (string)__val;
                }
            }
        }


    public virtual string Xml { 
        get {
            return EmfXMLSerializer.ToXml(this, GetType());
        }
    }

    public static MixtureTypeConstituents FromXml(string Xml) {
        MixtureTypeConstituents o = (MixtureTypeConstituents)EmfXMLSerializer.FromXml(Xml, typeof(MixtureTypeConstituents));
        o._DeserializeFixParents(null);
        return o;
    }
    
    public static MixtureTypeConstituents FromXml(string Xml, EmfXmlOptions xmlOptions) {
        MixtureTypeConstituents o = (MixtureTypeConstituents)EmfXMLSerializer.FromXml(Xml, typeof(MixtureTypeConstituents));
        o._AltatecOpts = xmlOptions;
        o._DeserializeFixParents(null);
        return o;
    }

    public static MixtureTypeConstituents FromLegacyXml(string Xml, EmfXmlOptions xmlOptions) {
        MixtureTypeConstituents o = new MixtureTypeConstituents(xmlOptions);
        EmfXMLSerializer.FromLegacyXml(Xml, o);
        return o;
    }

    public static MixtureTypeConstituents FromLegacyXml(string Xml) {
        MixtureTypeConstituents o = new MixtureTypeConstituents(true, false);
        EmfXMLSerializer.FromLegacyXml(Xml, o);
        return o;
    }
    
    public override void InitAttrs() {
        base.InitAttrs();
    }
    
    public override void ClearAttributes() {
        base.ClearAttributes();
    }
    
    public MixtureTypeConstituents(IEmfXML parentObj) : base(parentObj) {
        ClearAttributes();
        InitAttrs();
    }

    public MixtureTypeConstituents(EmfXmlOptions opts) : base(opts) {
        ClearAttributes();
        InitAttrs();
    }

    public MixtureTypeConstituents() : base() {
        ClearAttributes();
        InitAttrs();
    }
    
    public MixtureTypeConstituents(bool DefaultCreate, bool DefaultAttributes) : base() {
        _AltatecOpts.DefaultCreate = DefaultCreate;
        _AltatecOpts.DefaultAttributes = DefaultAttributes;
        ClearAttributes();
        InitAttrs();
    }
    
    public override void _DeserializeFixParents(IEmfXML parentObj) {
        base._DeserializeFixParents(parentObj);
        if (__PreparationID != null) {
            __PreparationID._DeserializeFixParents(this);
        }
        if (_AltatecOpts.Filters.SetFilter != null) { 
            // Set the acted on values again
            StrengthQuantity = __StrengthQuantity;
        }
    }
    
    public bool PreparationID_IsDefined {
        get {
            if (__PreparationID == null) return false; else
            if (__PreparationID != null) return ((IEmfXML)__PreparationID)._IsDefined(); else
            return true;
        }
    }
    
    public bool StrengthQuantity_IsDefined {
        get {
            return (__StrengthQuantity != null);
        }
    }
}
}
