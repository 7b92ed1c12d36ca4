using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;
using System.Xml;
using System.Linq;
using Altatec.MessageFramework.Xml;

namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38{
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.altatec.com/emisopen/MedicalRecord")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://www.altatec.com/emisopen/MedicalRecord", IsNullable = true)]
    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    public class MixtureItemListType : EmfXmlBaseType {
        private MixtureItemTypeCollection __MixtureItem;
        [System.Xml.Serialization.XmlElementAttribute("MixtureItem", Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.MixtureItemType[] _MixtureItem { get { return MixtureItemTypeCollection.ToArray(__MixtureItem); } set { __MixtureItem = MixtureItemTypeCollection.FromArray(value); if (__MixtureItem != null) { __MixtureItem._DeserializeFixParents(this); } } }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.MixtureItemTypeCollection MixtureItem { get { if (__MixtureItem==null) { __MixtureItem = new MixtureItemTypeCollection(this); } return __MixtureItem; } set { __MixtureItem = value; if (__MixtureItem != null) { __MixtureItem._DeserializeFixParents(this); } } }

        public virtual string Xml{ get {return EmfXMLSerializer.ToXml(this,GetType());} }
        new public static Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.MixtureItemListType FromXml(string Xml)
        { Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.MixtureItemListType x = (Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.MixtureItemListType)EmfXMLSerializer.FromXml(Xml, typeof(Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.MixtureItemListType)); x._DeserializeFixParents(null); return x; }

        new public static Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.MixtureItemListType FromXml(string Xml, EmfXmlOptions xmlOptions)
        { Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.MixtureItemListType x =
         (Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.MixtureItemListType)EmfXMLSerializer.FromXml(Xml, typeof(Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.MixtureItemListType));
         x._AltatecOpts = xmlOptions;
         x._DeserializeFixParents(null); return x; }

        new public static Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.MixtureItemListType FromLegacyXml(string Xml, EmfXmlOptions xmlOptions)
        { Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.MixtureItemListType x = new MixtureItemListType(xmlOptions);
            EmfXMLSerializer.FromLegacyXml(Xml, x); return x; }

        new public static Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.MixtureItemListType FromLegacyXml(string Xml)
        { Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.MixtureItemListType x = new MixtureItemListType(true, false);
            EmfXMLSerializer.FromLegacyXml(Xml, x); return x; }

        public override void InitAttrs() {
            base.InitAttrs();
        }
        public override void ClearAttributes() {
            base.ClearAttributes();
        }

        public MixtureItemListType(IEmfXML parentObj) : base(parentObj) { ClearAttributes(); InitAttrs(); }
        public MixtureItemListType(EmfXmlOptions opts) : base(opts) { ClearAttributes(); InitAttrs(); }
        public MixtureItemListType() : base(null) { ClearAttributes(); InitAttrs(); }
        public MixtureItemListType(Boolean DefaultCreate, Boolean DefaultAttributes) : base(null) { this._AltatecOpts.DefaultCreate = DefaultCreate; this._AltatecOpts.DefaultAttributes = DefaultAttributes; ClearAttributes(); InitAttrs(); }

        public override void _DeserializeFixParents(IEmfXML parentObj)
        {
           base._DeserializeFixParents(parentObj);
         if (__MixtureItem != null) { __MixtureItem._DeserializeFixParents(this); }
        }
        public Boolean MixtureItem_IsDefined { get { if (__MixtureItem==null) return false; if (__MixtureItem!=null) return __MixtureItem._IsDefined(); return true; } }
    } 
}
