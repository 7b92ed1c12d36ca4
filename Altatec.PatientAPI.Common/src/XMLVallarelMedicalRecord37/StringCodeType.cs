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
public class StringCodeType : EmfXmlBaseType {
    private string __Value;
    
    private StringCodeTypeScheme __Scheme;
    
    private bool __SchemeSpecified;
    
    private string __Term;
    
    private string __OldCode;
    
    private string __MapCode;
    
    private string __MapScheme;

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

    public StringCodeTypeScheme Scheme{
            get {
                if (_AltatecOpts.Filters.GetFilter == null) { 
                    return __Scheme;
                }
                else {
                    return (StringCodeTypeScheme)_AltatecOpts.Filters.GetFilter(this, "Scheme", __Scheme);
                }
            }
            set {
                object __val = SetFilter(value, "Scheme");
                if (__val != null) {
                __Scheme = (StringCodeTypeScheme)__val;
                }
            SchemeSpecified=(__val != null);
            }
        }

    [XmlIgnore]
    public bool SchemeSpecified {
            get {
                return this.__SchemeSpecified;
            }
            set {
                this.__SchemeSpecified = value;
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


    public virtual string Xml { 
        get {
            return EmfXMLSerializer.ToXml(this, GetType());
        }
    }

    public static StringCodeType FromXml(string Xml) {
        StringCodeType o = (StringCodeType)EmfXMLSerializer.FromXml(Xml, typeof(StringCodeType));
        o._DeserializeFixParents(null);
        return o;
    }
    
    public static StringCodeType FromXml(string Xml, EmfXmlOptions xmlOptions) {
        StringCodeType o = (StringCodeType)EmfXMLSerializer.FromXml(Xml, typeof(StringCodeType));
        o._AltatecOpts = xmlOptions;
        o._DeserializeFixParents(null);
        return o;
    }

    public static StringCodeType FromLegacyXml(string Xml, EmfXmlOptions xmlOptions) {
        StringCodeType o = new StringCodeType(xmlOptions);
        EmfXMLSerializer.FromLegacyXml(Xml, o);
        return o;
    }

    public static StringCodeType FromLegacyXml(string Xml) {
        StringCodeType o = new StringCodeType(true, false);
        EmfXMLSerializer.FromLegacyXml(Xml, o);
        return o;
    }
    
    public override void InitAttrs() {
        base.InitAttrs();
    }
    
    [XmlIgnore]
    public string SchemeStringRep {
        get {
            return EmfEnum.XMLString(Scheme);
        }
        set {
            Scheme = (StringCodeTypeScheme)EmfEnum.Parse(typeof(StringCodeTypeScheme),value);
        }
    }
    
    public override void ClearAttributes() {
        base.ClearAttributes();
        SchemeSpecified = false;
    }
    
    public StringCodeType(IEmfXML parentObj) : base(parentObj) {
        ClearAttributes();
        InitAttrs();
    }

    public StringCodeType(EmfXmlOptions opts) : base(opts) {
        ClearAttributes();
        InitAttrs();
    }

    public StringCodeType() : base() {
        ClearAttributes();
        InitAttrs();
    }
    
    public StringCodeType(bool DefaultCreate, bool DefaultAttributes) : base() {
        _AltatecOpts.DefaultCreate = DefaultCreate;
        _AltatecOpts.DefaultAttributes = DefaultAttributes;
        ClearAttributes();
        InitAttrs();
    }
    
    public override void _DeserializeFixParents(IEmfXML parentObj) {
        base._DeserializeFixParents(parentObj);
        if (_AltatecOpts.Filters.SetFilter != null) { 
            // Set the acted on values again
            if (SchemeSpecified) { Scheme = __Scheme; }
            Term = __Term;
            Value = __Value;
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
