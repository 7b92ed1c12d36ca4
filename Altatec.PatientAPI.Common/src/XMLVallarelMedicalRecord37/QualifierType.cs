using Altatec.MessageFramework.Xml;
using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;


namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37 {

[System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
public class QualifierType : EmfXmlBaseType {
    
    private IntegerCodeType __QualifierItemID;
    
    private IntegerCodeType __Group;
    
    [System.Xml.Serialization.XmlElementAttribute("QualifierItemID", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
    public IntegerCodeType QualifierItemID {
        get {
            if ((_AltatecOpts.DefaultCreate)) {
                if (((__QualifierItemID == null) 
                            == true)) {
                    __QualifierItemID = new IntegerCodeType(this);
                }
            }
            return this.__QualifierItemID;
        }
        set {
            this.__QualifierItemID = value;
            if ((__QualifierItemID != null)) {
                __QualifierItemID._DeserializeFixParents(this);
            }
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("Group", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
    public IntegerCodeType Group {
        get {
            if ((_AltatecOpts.DefaultCreate)) {
                if (((__Group == null) 
                            == true)) {
                    __Group = new IntegerCodeType(this);
                }
            }
            return this.__Group;
        }
        set {
            this.__Group = value;
            if ((__Group != null)) {
                __Group._DeserializeFixParents(this);
            }
        }
    }
    public virtual string Xml {
        get {
            return EmfXMLSerializer.ToXml(this, GetType());
        }
    }
    
    public static new QualifierType FromXml(string Xml) {
        QualifierType obj = ((QualifierType)(EmfXMLSerializer.FromXml(Xml, typeof(QualifierType))));
        obj._DeserializeFixParents(null);
        return obj;
    }
    
    public static new QualifierType FromXml(string Xml, EmfXmlOptions xmlOptions) {
        QualifierType obj = ((QualifierType)(EmfXMLSerializer.FromXml(Xml, typeof(QualifierType))));
        obj._AltatecOpts = xmlOptions;
        obj._DeserializeFixParents(null);
        return obj;
    }
    
    public static new QualifierType FromLegacyXml(string Xml, EmfXmlOptions xmlOptions) {
        QualifierType tempObj;
        tempObj = new QualifierType(xmlOptions);
        EmfXMLSerializer.FromLegacyXml(Xml, tempObj);
        return tempObj;
    }
    
    public static new QualifierType FromLegacyXml(string Xml) {
        QualifierType tempObj;
        tempObj = new QualifierType(true, false);
        EmfXMLSerializer.FromLegacyXml(Xml, tempObj);
        return tempObj;
    }
    
    public override void InitAttrs() {
        base.InitAttrs();
    }
    
    public override void ClearAttributes() {
        base.ClearAttributes();
    }
    
    public QualifierType(IEmfXML parentObj) : 
            base(parentObj) {
        this.ClearAttributes();
        this.InitAttrs();
    }
    
    public QualifierType(EmfXmlOptions opts) : 
            base(opts) {
        this.ClearAttributes();
        this.InitAttrs();
    }
    
    public QualifierType() : 
            base((object)null) {
        this.ClearAttributes();
        this.InitAttrs();
    }
    
    public QualifierType(bool DefaultCreate, bool DefaultAttributes) : 
            base((object)null) {
        this._AltatecOpts.DefaultCreate = DefaultCreate;
        this._AltatecOpts.DefaultAttributes = DefaultAttributes;
        this.ClearAttributes();
        this.InitAttrs();
    }
    
    public override void _DeserializeFixParents(IEmfXML parentObj) {
        base._DeserializeFixParents(parentObj);
        if ((__Group != null)) {
            __Group._DeserializeFixParents(this);
        }
        if ((__QualifierItemID != null)) {
            __QualifierItemID._DeserializeFixParents(this);
        }
    }
    
    public bool Group_IsDefined {
        get {
            if ((__Group == null)) {
                return false;
            }
            if ((__Group != null)) {
                return __Group._IsDefined();
            }
            return true;
        }
    }
    
    public bool QualifierItemID_IsDefined {
        get {
            if ((__QualifierItemID == null)) {
                return false;
            }
            if ((__QualifierItemID != null)) {
                return __QualifierItemID._IsDefined();
            }
            return true;
        }
    }
}
}
