namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35 {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord", IsNullable=true)]
    public class MixtureItemType : IdentType {
        
        private IntegerCodeType __PreparationID;
        
        private string __StrengthQuantity;
        
        [System.Xml.Serialization.XmlElementAttribute("PreparationID", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public IntegerCodeType PreparationID {
            get {
                if (_AltatecOpts.DefaultCreate) { if (__PreparationID == null) __PreparationID=new IntegerCodeType(this); };
                return __PreparationID;
            }
            set {
                __PreparationID = value;
                if (__PreparationID != null) __PreparationID._DeserializeFixParents(this);
            }
        }
        
        public string StrengthQuantity { 
            get {
                if (_AltatecOpts.Filters.GetFilter == null) {
                    return __StrengthQuantity;
                } else {
                    return (string)_AltatecOpts.Filters.GetFilter(this,"StrengthQuantity",__StrengthQuantity);
                };
            }
            set {
                object _obj = SetFilter(value,"StrengthQuantity");
                if (_obj!=null) __StrengthQuantity = (string)_obj;
            }
        }
		
        /// Return value of object in serialized xml string form.
public override string Xml {
            get { return Altatec.MessageFramework.Xml.EmfXMLSerializer.ToXml(this,GetType()); }
        }
		
        /// Deserialize xml to object.
public static MixtureItemType FromXml(string Xml) { MixtureItemType obj = (MixtureItemType)Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(MixtureItemType));  obj._DeserializeFixParents(null); return obj; }
		
        /// Deserialize xml to object.
public static MixtureItemType FromXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) { MixtureItemType obj = (MixtureItemType)Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(MixtureItemType)); obj._AltatecOpts = xmlOptions; obj._DeserializeFixParents(null); return obj; }
		
        /// Deserialize old MedicalRecord Xml to object.
public static MixtureItemType FromLegacyXml(string Xml,Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) { MixtureItemType obj = new MixtureItemType(xmlOptions); Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml,obj); return obj; }
		
        /// Deserialize old MedicalRecord Xml to object.
        /// Version for compatability with clients expecting no datatype creation.
public static MixtureItemType FromLegacyXml(string Xml) { MixtureItemType obj = new MixtureItemType(true,false); Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml,obj);  return obj; }
		
        /// Overrideable; For dealing with any null attributes that have defaults that should be set when not deserializing.
        public override void InitAttrs() { base.InitAttrs(); }
        /// Overrideable; For clearing attributes that have defaults set by constructors.
        public override void ClearAttributes() { base.ClearAttributes(); }
        /// Create a MixtureItemType with default create setting from given parent object.
        public MixtureItemType(Altatec.MessageFramework.Xml.IEmfXML parentObj):base(parentObj) { ClearAttributes(); InitAttrs(); }
        /// Create a MixtureItemType with default create setting from options.
        public MixtureItemType(Altatec.MessageFramework.Xml.EmfXmlOptions opts):base(opts) { ClearAttributes(); InitAttrs(); }
        /// Create a MixtureItemType with default create setting.
        public MixtureItemType():base((Altatec.MessageFramework.Xml.IEmfXML)null) { ClearAttributes(); InitAttrs(); }
        /// Create a MixtureItemType with given create setting.
        public MixtureItemType(bool DefaultCreate, bool DefaultAttributes):base((Altatec.MessageFramework.Xml.IEmfXML)null) { _AltatecOpts.DefaultCreate = DefaultCreate; _AltatecOpts.DefaultAttributes = DefaultAttributes; ClearAttributes(); InitAttrs(); }
        /// Fixes Objects arising from Deserializaion to have the proper parents.
        public override void _DeserializeFixParents(Altatec.MessageFramework.Xml.IEmfXML parentObj) {
            base._DeserializeFixParents(parentObj);
            if (__PreparationID != null) __PreparationID._DeserializeFixParents(this);
            if (_AltatecOpts.Filters.SetFilter != null) StrengthQuantity = __StrengthQuantity; // ensure set filter is run.
        }
        
/// Is the xml tag sequence this instance represents in the xml present?
public bool StrengthQuantity_IsDefined { get { return __StrengthQuantity != null; } }
        
/// Is there any xml data present in the PreparationID branch?
public bool PreparationID_IsDefined { get { if (__PreparationID == null) return false; else if (__PreparationID != null) return ((Altatec.MessageFramework.Xml.IEmfXML)__PreparationID)._IsDefined(); else return true; } }
    }
}
