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
[System.Xml.Serialization.XmlIncludeAttribute(typeof(AlertType))]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(DiaryType))]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(TestRequestType))]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(AttachmentType))]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(AllergyType))]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(ReferralType))]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(EventType))]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
public class CodedItemBaseType : ItemBaseType, IEmfXMLNameManglerHandler {
    
    private StringCodeType __Code;
    
    private StringCodeType __TermID;
    
    private QualifierTypeCollection __QualifierList;
    
    private ProblemType __Problem;
    
    private LinkTypeCollection __ProblemLinkList;
    
    private LinkTypeCollection __ReferralLinkList;
    
    [System.Xml.Serialization.XmlElementAttribute("Code", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
    public StringCodeType Code {
        get {
            if ((_AltatecOpts.DefaultCreate)) {
                if (((__Code == null) 
                            == true)) {
                    __Code = new StringCodeType(this);
                }
            }
            return this.__Code;
        }
        set {
            this.__Code = value;
            if ((__Code != null)) {
                __Code._DeserializeFixParents(this);
            }
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("TermID", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
    public StringCodeType TermID {
        get {
            if ((_AltatecOpts.DefaultCreate)) {
                if (((__TermID == null) 
                            == true)) {
                    __TermID = new StringCodeType(this);
                }
            }
            return this.__TermID;
        }
        set {
            this.__TermID = value;
            if ((__TermID != null)) {
                __TermID._DeserializeFixParents(this);
            }
        }
    }
    
    [System.Xml.Serialization.XmlArrayAttribute("QualifierList")]
    [System.Xml.Serialization.XmlArrayItemAttribute("Qualifier", IsNullable=false)]
    public QualifierType[] _QualifierList {
        get {
            return (QualifierTypeCollection.ToArray(this.__QualifierList));
        }
        set {
            __QualifierList = QualifierTypeCollection.FromArray(value);
            if ((__QualifierList != null)) {
                __QualifierList._DeserializeFixParents(this);
            }
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public QualifierTypeCollection QualifierList {
        get {
            if (((this.__QualifierList == null) 
                        == true)) {
                this.__QualifierList = new QualifierTypeCollection(this);
            }
            return this.__QualifierList;
        }
        set {
            this.__QualifierList = value;
            if ((__QualifierList != null)) {
                __QualifierList._DeserializeFixParents(this);
            }
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("Problem", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
    public ProblemType Problem {
        get {
            if ((_AltatecOpts.DefaultCreate)) {
                if (((__Problem == null) 
                            == true)) {
                    __Problem = new ProblemType(this);
                }
            }
            return this.__Problem;
        }
        set {
            this.__Problem = value;
            if ((__Problem != null)) {
                __Problem._DeserializeFixParents(this);
            }
        }
    }
    
    [System.Xml.Serialization.XmlArrayAttribute("ProblemLinkList")]
    [System.Xml.Serialization.XmlArrayItemAttribute("Link", IsNullable=false)]
    public LinkType[] _ProblemLinkList {
        get {
            return (LinkTypeCollection.ToArray(this.__ProblemLinkList));
        }
        set {
            __ProblemLinkList = LinkTypeCollection.FromArray(value);
            if ((__ProblemLinkList != null)) {
                __ProblemLinkList._DeserializeFixParents(this);
            }
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public LinkTypeCollection ProblemLinkList {
        get {
            if (((this.__ProblemLinkList == null) 
                        == true)) {
                this.__ProblemLinkList = new LinkTypeCollection(this);
            }
            return this.__ProblemLinkList;
        }
        set {
            this.__ProblemLinkList = value;
            if ((__ProblemLinkList != null)) {
                __ProblemLinkList._DeserializeFixParents(this);
            }
        }
    }
    
    [System.Xml.Serialization.XmlArrayAttribute("ReferralLinkList")]
    [System.Xml.Serialization.XmlArrayItemAttribute("Link", IsNullable=false)]
    public LinkType[] _ReferralLinkList {
        get {
            return (LinkTypeCollection.ToArray(this.__ReferralLinkList));
        }
        set {
            __ReferralLinkList = LinkTypeCollection.FromArray(value);
            if ((__ReferralLinkList != null)) {
                __ReferralLinkList._DeserializeFixParents(this);
            }
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public LinkTypeCollection ReferralLinkList {
        get {
            if (((this.__ReferralLinkList == null) 
                        == true)) {
                this.__ReferralLinkList = new LinkTypeCollection(this);
            }
            return this.__ReferralLinkList;
        }
        set {
            this.__ReferralLinkList = value;
            if ((__ReferralLinkList != null)) {
                __ReferralLinkList._DeserializeFixParents(this);
            }
        }
    }
    public override string Xml {
        get {
            return EmfXMLSerializer.ToXml(this, GetType());
        }
    }
    
    public static new CodedItemBaseType FromXml(string Xml) {
        CodedItemBaseType obj = ((CodedItemBaseType)(EmfXMLSerializer.FromXml(Xml, typeof(CodedItemBaseType))));
        obj._DeserializeFixParents(null);
        return obj;
    }
    
    public static new CodedItemBaseType FromXml(string Xml, EmfXmlOptions xmlOptions) {
        CodedItemBaseType obj = ((CodedItemBaseType)(EmfXMLSerializer.FromXml(Xml, typeof(CodedItemBaseType))));
        obj._AltatecOpts = xmlOptions;
        obj._DeserializeFixParents(null);
        return obj;
    }
    
    public static new CodedItemBaseType FromLegacyXml(string Xml, EmfXmlOptions xmlOptions) {
        CodedItemBaseType tempObj;
        tempObj = new CodedItemBaseType(xmlOptions);
        EmfXMLSerializer.FromLegacyXml(Xml, tempObj);
        return tempObj;
    }
    
    public static new CodedItemBaseType FromLegacyXml(string Xml) {
        CodedItemBaseType tempObj;
        tempObj = new CodedItemBaseType(true, false);
        EmfXMLSerializer.FromLegacyXml(Xml, tempObj);
        return tempObj;
    }
    
    public override void InitAttrs() {
        base.InitAttrs();
    }
    
    public override void ClearAttributes() {
        base.ClearAttributes();
    }
    
    public CodedItemBaseType(IEmfXML parentObj) : 
            base(parentObj) {
        this.ClearAttributes();
        this.InitAttrs();
    }
    
    public CodedItemBaseType(EmfXmlOptions opts) : 
            base(opts) {
        this.ClearAttributes();
        this.InitAttrs();
    }
    
    public CodedItemBaseType() : 
            base((IEmfXML)null) {
        this.ClearAttributes();
        this.InitAttrs();
    }
    
    public CodedItemBaseType(bool DefaultCreate, bool DefaultAttributes) : 
            base((IEmfXML)null) {
        this._AltatecOpts.DefaultCreate = DefaultCreate;
        this._AltatecOpts.DefaultAttributes = DefaultAttributes;
        this.ClearAttributes();
        this.InitAttrs();
    }
    
    public override void _DeserializeFixParents(IEmfXML parentObj) {
        base._DeserializeFixParents(parentObj);
        if ((__ReferralLinkList != null)) {
            __ReferralLinkList._DeserializeFixParents(this);
        }
        if ((__Code != null)) {
            __Code._DeserializeFixParents(this);
        }
        if ((__Problem != null)) {
            __Problem._DeserializeFixParents(this);
        }
        if ((__TermID != null)) {
            __TermID._DeserializeFixParents(this);
        }
        if ((__QualifierList != null)) {
            __QualifierList._DeserializeFixParents(this);
        }
        if ((__ProblemLinkList != null)) {
            __ProblemLinkList._DeserializeFixParents(this);
        }
    }
    
    public bool ReferralLinkList_IsDefined {
        get {
            if ((__ReferralLinkList == null)) {
                return false;
            }
            if ((__ReferralLinkList != null)) {
                return __ReferralLinkList._IsDefined();
            }
            return true;
        }
    }
    
    public bool Code_IsDefined {
        get {
            if ((__Code == null)) {
                return false;
            }
            if ((__Code != null)) {
                return __Code._IsDefined();
            }
            return true;
        }
    }
    
    public bool ProblemLinkList_IsDefined {
        get {
            if ((__ProblemLinkList == null)) {
                return false;
            }
            if ((__ProblemLinkList != null)) {
                return __ProblemLinkList._IsDefined();
            }
            return true;
        }
    }
    
    public bool QualifierList_IsDefined {
        get {
            if ((__QualifierList == null)) {
                return false;
            }
            if ((__QualifierList != null)) {
                return __QualifierList._IsDefined();
            }
            return true;
        }
    }
    
    public bool TermID_IsDefined {
        get {
            if ((__TermID == null)) {
                return false;
            }
            if ((__TermID != null)) {
                return __TermID._IsDefined();
            }
            return true;
        }
    }
    
    public bool Problem_IsDefined {
        get {
            if ((__Problem == null)) {
                return false;
            }
            if ((__Problem != null)) {
                return __Problem._IsDefined();
            }
            return true;
        }
    }
    
    public string _NameMangled(string elementName)
    {
        if ((elementName == "Link")) {
            return "ReferralLinkList";
        }
        if ((elementName == "Qualifier")) {
            return "QualifierList";
        }
        return null;
    }
}
}
