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
public class IntegerCodeType : EmfXmlBaseType {
    private string __Value;
    
    private string __Scheme;
    
    private string __Term;
    
    private string __OldCode;
    
    private string __MapCode;
    
    private string __MapScheme;

    private StringCodeType __InterventionTarget;

    [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
    public string Value{
            get {
                if (_AltatecOpts.Filters.GetFilter == null) { 
                    return __Value;
                }
                else {
                    return (string)_AltatecOpts.Filters.GetFilter(this, "Value", __Value);
                }
            }
            set {
                object __val = SetFilter(value, "Value");
                if (__val != null) {
                __Value = (string)__val;
                }
            }
        }

    public string Scheme{
            get {
                if (_AltatecOpts.Filters.GetFilter == null) { 
                    return __Scheme;
                }
                else {
                    return (string)_AltatecOpts.Filters.GetFilter(this, "Scheme", __Scheme);
                }
            }
            set {
                object __val = SetFilter(value, "Scheme");
                if (__val != null) {
                __Scheme = (string)__val;
                }
            }
        }

    public string Term{
            get {
                if (_AltatecOpts.Filters.GetFilter == null) { 
                    return __Term;
                }
                else {
                    return (string)_AltatecOpts.Filters.GetFilter(this, "Term", __Term);
                }
            }
            set {
                object __val = SetFilter(value, "Term");
                if (__val != null) {
                __Term = (string)__val;
                }
            }
        }

    public string OldCode{
            get {
                if (_AltatecOpts.Filters.GetFilter == null) { 
                    return __OldCode;
                }
                else {
                    return (string)_AltatecOpts.Filters.GetFilter(this, "OldCode", __OldCode);
                }
            }
            set {
                object __val = SetFilter(value, "OldCode");
                if (__val != null) {
                __OldCode = (string)__val;
                }
            }
        }

    public string MapCode{
            get {
                if (_AltatecOpts.Filters.GetFilter == null) { 
                    return __MapCode;
                }
                else {
                    return (string)_AltatecOpts.Filters.GetFilter(this, "MapCode", __MapCode);
                }
            }
            set {
                object __val = SetFilter(value, "MapCode");
                if (__val != null) {
                __MapCode = (string)__val;
                }
            }
        }

    public string MapScheme{
            get {
                if (_AltatecOpts.Filters.GetFilter == null) { 
                    return __MapScheme;
                }
                else {
                    return (string)_AltatecOpts.Filters.GetFilter(this, "MapScheme", __MapScheme);
                }
            }
            set {
                object __val = SetFilter(value, "MapScheme");
                if (__val != null) {
                __MapScheme = (string)__val;
                }
            }
        }

    [System.Xml.Serialization.XmlElement("InterventionTarget", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
    public StringCodeType InterventionTarget {
            get {
                if (_AltatecOpts.DefaultCreate) {
                    if (__InterventionTarget == null) {
                        __InterventionTarget = new StringCodeType(this);
                    }
                }
                return __InterventionTarget;
            }
            set {
                __InterventionTarget = value;
                if (__InterventionTarget != null) {
                    __InterventionTarget._DeserializeFixParents(this);
                }
            }
        }


    public virtual string Xml { 
        get {
            return EmfXMLSerializer.ToXml(this, GetType());
        }
    }

    public static IntegerCodeType FromXml(string Xml) {
        IntegerCodeType o = (IntegerCodeType)EmfXMLSerializer.FromXml(Xml, typeof(IntegerCodeType));
        o._DeserializeFixParents(null);
        return o;
    }
    
    public static IntegerCodeType FromXml(string Xml, EmfXmlOptions xmlOptions) {
        IntegerCodeType o = (IntegerCodeType)EmfXMLSerializer.FromXml(Xml, typeof(IntegerCodeType));
        o._AltatecOpts = xmlOptions;
        o._DeserializeFixParents(null);
        return o;
    }

    public static IntegerCodeType FromLegacyXml(string Xml, EmfXmlOptions xmlOptions) {
        IntegerCodeType o = new IntegerCodeType(xmlOptions);
        EmfXMLSerializer.FromLegacyXml(Xml, o);
        return o;
    }

    public static IntegerCodeType FromLegacyXml(string Xml) {
        IntegerCodeType o = new IntegerCodeType(true, false);
        EmfXMLSerializer.FromLegacyXml(Xml, o);
        return o;
    }
    
    public override void InitAttrs() {
        base.InitAttrs();
    }
    
    public override void ClearAttributes() {
        base.ClearAttributes();
    }
    
    public IntegerCodeType(IEmfXML parentObj) : base(parentObj) {
        ClearAttributes();
        InitAttrs();
    }

    public IntegerCodeType(EmfXmlOptions opts) : base(opts) {
        ClearAttributes();
        InitAttrs();
    }

    public IntegerCodeType() : base() {
        ClearAttributes();
        InitAttrs();
    }
    
    public IntegerCodeType(bool DefaultCreate, bool DefaultAttributes) : base() {
        _AltatecOpts.DefaultCreate = DefaultCreate;
        _AltatecOpts.DefaultAttributes = DefaultAttributes;
        ClearAttributes();
        InitAttrs();
    }
    
    public override void _DeserializeFixParents(IEmfXML parentObj) {
        base._DeserializeFixParents(parentObj);
        if (__InterventionTarget != null) {
            __InterventionTarget._DeserializeFixParents(this);
        }
        if (_AltatecOpts.Filters.SetFilter != null) { 
            // Set the acted on values again
            Term = __Term;
            Value = __Value;
            Scheme = __Scheme;
            OldCode = __OldCode;
            MapScheme = __MapScheme;
            MapCode = __MapCode;
        }
    }
    
    public bool Value_IsDefined {
        get {
            return (__Value != null);
        }
    }
    
    public bool Term_IsDefined {
        get {
            return (__Term != null);
        }
    }
    
    public bool OldCode_IsDefined {
        get {
            return (__OldCode != null);
        }
    }
    
    public bool Scheme_IsDefined {
        get {
            return (__Scheme != null);
        }
    }
    
    public bool InterventionTarget_IsDefined {
        get {
            if (__InterventionTarget == null) return false; else
            if (__InterventionTarget != null) return ((IEmfXML)__InterventionTarget)._IsDefined(); else
            return true;
        }
    }
    
    public bool MapCode_IsDefined {
        get {
            return (__MapCode != null);
        }
    }
    
    public bool MapScheme_IsDefined {
        get {
            return (__MapScheme != null);
        }
    }
}
}
