namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37
{

using System.Diagnostics;
using System.Xml.Serialization;
using System;
using Altatec.MessageFramework.Xml;

[System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
public class MixtureItemType : IdentType {
    
    private IntegerCodeType __PreparationID;
    
    private string __StrengthQuantity;

    [System.Xml.Serialization.XmlElementAttribute("PreparationID", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
    public IntegerCodeType PreparationID {
        get {
            if ((_AltatecOpts.DefaultCreate)) {
                if (((__PreparationID == null) 
                            == true)) {
                    __PreparationID = new IntegerCodeType(this);
                }
            }
            return this.__PreparationID;
        }
        set {
            this.__PreparationID = value;
            if ((__PreparationID != null)) {
                __PreparationID._DeserializeFixParents(this);
            }
        }
    }

    public string StrengthQuantity {
        get {
            if ((_AltatecOpts.Filters.GetFilter == null)) {
                return this.__StrengthQuantity;
            }
            else {
                return ((string)(_AltatecOpts.Filters.GetFilter(this, "StrengthQuantity", this.__StrengthQuantity)));
            }
        }
        set {
            object _value = SetFilter(value, "StrengthQuantity");
            if ((_value != null)) {
                this.__StrengthQuantity = ((string)(_value));
            }
        }
    }

    public override string Xml {
        get {
            return EmfXMLSerializer.ToXml(this, this.GetType());
        }
    }

    public static new MixtureItemType FromXml (string Xml) {
        MixtureItemType returnObj = ((MixtureItemType)(EmfXMLSerializer.FromXml(Xml, typeof(MixtureItemType))));
        returnObj._DeserializeFixParents(null);
        return returnObj;
    }

    public static new MixtureItemType FromXml (string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
        MixtureItemType returnObj = ((MixtureItemType)(EmfXMLSerializer.FromXml(Xml, typeof(MixtureItemType))));
        returnObj._AltatecOpts = xmlOptions;
        returnObj._DeserializeFixParents(null);
        return returnObj;
    }

    public static MixtureItemType FromLegacyXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
        MixtureItemType returnObj = new MixtureItemType(xmlOptions);
        EmfXMLSerializer.FromLegacyXml(Xml, returnObj);
        return returnObj;
    }

    public static MixtureItemType FromLegacyXml(string Xml) {
        MixtureItemType returnObj = new MixtureItemType(true, false);
        EmfXMLSerializer.FromLegacyXml(Xml, returnObj);
        return returnObj;
    }

        
    public override void InitAttrs() {
        base.InitAttrs();
    }
    
    public override void ClearAttributes() {
        base.ClearAttributes();
    }
    
    public MixtureItemType(Altatec.MessageFramework.Xml.IEmfXML parentObj) : 
            base(parentObj) {
        ClearAttributes();
        InitAttrs();
    }

    public MixtureItemType(EmfXmlOptions opts) : 
            base(opts) {
        ClearAttributes();
        InitAttrs();
    }
    
    public MixtureItemType() : 
            base((Altatec.MessageFramework.Xml.IEmfXML)null) {
        ClearAttributes();
        InitAttrs();
    }

    public MixtureItemType(bool DefaultCreate, bool DefaultAttributes) : 
            base((Altatec.MessageFramework.Xml.IEmfXML)null) {
        _AltatecOpts.DefaultCreate = DefaultCreate;
        _AltatecOpts.DefaultAttributes = DefaultAttributes;
        ClearAttributes();
        InitAttrs();
    }

    #region Public properties for deserialize and clone

    public override void _DeserializeFixParents(Altatec.MessageFramework.Xml.IEmfXML parentObj) {
        base._DeserializeFixParents(parentObj);
        if ((__PreparationID != null)) {
            __PreparationID._DeserializeFixParents(this);
        }

        if ((_AltatecOpts.Filters.SetFilter != null)) {
            this.StrengthQuantity = this.__StrengthQuantity;
        }
    }

    #endregion
    
    #region Public properties for xml exist
    public bool PreparationID_IsDefined
    {
        get {
            if ((__PreparationID == null))
                return false;
            else
                if ((__PreparationID != null))
                    return __PreparationID._IsDefined();
                else
                    return true;
        }
    }

    public bool StrengthQuantity_IsDefined
    {
        get {
            if ((__StrengthQuantity == null))
                return false;
            else
                return true;
        }
    }

    #endregion
    
}
}
