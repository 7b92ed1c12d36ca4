namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord", IsNullable=false)]
    public class BookedPatients : Altatec.MessageFramework.Xml.EmfXmlBaseType, Altatec.MessageFramework.Xml.IEmfXMLRootElement, Altatec.MessageFramework.Xml.IEmfXML, Altatec.MessageFramework.Xml.IEmfXMLNameManglerHandler {
        private BookedPatientsBookedCollection __BookedList;

        private string __Time;
        
        private BookedPatientsSessionHolderCollection __SessionHolderList;

        [System.Xml.Serialization.XmlArrayItemAttribute("Booked", IsNullable=false)]
        [System.Xml.Serialization.XmlArrayAttribute("BookedList")]
        public BookedPatientsBooked[] _BookedList {
            get {
                return BookedPatientsBookedCollection.ToArray(this.__BookedList);
            }
            set {
                this.__BookedList = BookedPatientsBookedCollection.FromArray(value);
                if ((this.__BookedList != null))  {
                    this.__BookedList._DeserializeFixParents(this);
                }
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public BookedPatientsBookedCollection BookedList {
            get {
                if ((this.__BookedList == null)) {
                    this.__BookedList = new BookedPatientsBookedCollection(this);
                }
                return this.__BookedList;
            }
            set {
                this.__BookedList = value;
                if ((this.__BookedList != null))  {
                    this.__BookedList._DeserializeFixParents(this);
                }
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("SessionHolder", IsNullable=false)]
        [System.Xml.Serialization.XmlArrayAttribute("SessionHolderList")]
        public BookedPatientsSessionHolder[] _SessionHolderList {
            get {
                return BookedPatientsSessionHolderCollection.ToArray(this.__SessionHolderList);
            }
            set {
                this.__SessionHolderList = BookedPatientsSessionHolderCollection.FromArray(value);
                if ((this.__SessionHolderList != null))  {
                    this.__SessionHolderList._DeserializeFixParents(this);
                }
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public BookedPatientsSessionHolderCollection SessionHolderList {
            get {
                if ((this.__SessionHolderList == null)) {
                    this.__SessionHolderList = new BookedPatientsSessionHolderCollection(this);
                }
                return this.__SessionHolderList;
            }
            set {
                this.__SessionHolderList = value;
                if ((this.__SessionHolderList != null))  {
                    this.__SessionHolderList._DeserializeFixParents(this);
                }
            }
        }
        
        public string Time {
            get {
                if ((base._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__Time;
                }
                else {
                    return ((string)(base._AltatecOpts.Filters.GetFilter(this, "Time", this.__Time)));
                }
            }
            set {
                object val = base.SetFilter(value, "Time");
                if ((val != null)) {
                    this.__Time = ((string)(val));
                }
            }
        }
        
        virtual public string Xml {
            get {
                return Altatec.MessageFramework.Xml.EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }

        public static BookedPatients FromXml(string Xml)
        {
            BookedPatients tmp = ((BookedPatients)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(BookedPatients))));

            tmp._DeserializeFixParents(null);

            return tmp;
        }

        public static BookedPatients FromXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions)
        {
            BookedPatients tmp = ((BookedPatients)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(BookedPatients))));
            
            tmp._AltatecOpts = xmlOptions;
            
            tmp._DeserializeFixParents(null);

            return tmp;
        }

        public static BookedPatients FromLegacyXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions)
        {
            BookedPatients altatecObj = new BookedPatients(xmlOptions);

            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, altatecObj);

            return altatecObj;
        }

        public static BookedPatients FromLegacyXml(string Xml)
        {
            BookedPatients altatecObj = new BookedPatients(true, false);

            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, altatecObj);

            return altatecObj;
        }

        public override void InitAttrs()
        {
            base.InitAttrs();
            
        }
        public override void ClearAttributes()
        {
            base.ClearAttributes();
            
        }
        
        public BookedPatients(Altatec.MessageFramework.Xml.IEmfXML parentObj) : 
                base(parentObj)
        {
            ClearAttributes();
            
            InitAttrs();
        }

        public BookedPatients(Altatec.MessageFramework.Xml.EmfXmlOptions opts) :
            base(opts)
        {
            ClearAttributes();

            InitAttrs();
        }
        
        public BookedPatients() : 
                base(null)
        {
            ClearAttributes();
            
            InitAttrs();
        }

        public BookedPatients(bool DefaultCreate, bool DefaultAttributes) : 
                base(null)
        {
            /* Setup object as it will be output */
            base._AltatecOpts.DefaultCreate = DefaultCreate;
            base._AltatecOpts.DefaultAttributes = DefaultAttributes;
            
            ClearAttributes();
            
            InitAttrs();
        }
        
        public override void _DeserializeFixParents(Altatec.MessageFramework.Xml.IEmfXML parentObj) 
        {
            base._DeserializeFixParents(parentObj);

            if ((this.__BookedList != null)) {
                this.__BookedList._DeserializeFixParents(this);
            }
            if ((this.__SessionHolderList != null)) {
                this.__SessionHolderList._DeserializeFixParents(this);
            }
            
            /* Re-apply filter if it is part of the original object */
            if ((base._AltatecOpts.Filters.SetFilter != null)) {
                this.Time = this.__Time;
            }
        }
        

        
        public bool BookedList_IsDefined {                        
            get {
                if (this.__BookedList == null) return false;
                if ((this.__BookedList != null))  return this.__BookedList._IsDefined();
                return true;
            }

        }
    
        public bool Time_IsDefined {                        
            get {
                return (this.__Time != null);
            }

        }
    
        public bool SessionHolderList_IsDefined {                        
            get {
                if (this.__SessionHolderList == null) return false;
                if ((this.__SessionHolderList != null))  return this.__SessionHolderList._IsDefined();
                return true;
            }

        }
        
        public string TargetNamespace() {
            return "http://www.altatec.com/emisopen/MedicalRecord";
        }
        
        public System.Xml.Serialization.XmlSerializerNamespaces GetNamespaces() {
            System.Xml.Serialization.XmlSerializerNamespaces xNs = new System.Xml.Serialization.XmlSerializerNamespaces();
            
            xNs.Add("", "http://www.altatec.com/emisopen/MedicalRecord");
            
            
            xNs.Add("xs", "http://www.w3.org/2001/XMLSchema");
            xNs.Add("xsi", "http://www.w3.org/2001/XMLSchema-instance");
            
            
            return xNs;
        }
        
        public string RootElementName {
           get {
               return "BookedPatients";
           }
        }

        public string _xmlRootXSD {
            get {
                return "EomBookedPatients37.xsd";
            }
        }

        public bool Validate(out string error) {
            Altatec.MessageFramework.Xml.EmfXmlValidation validator = new Altatec.MessageFramework.Xml.EmfXmlValidation();

            return validator.Validate(this.Xml, this, System.Reflection.Assembly.GetExecutingAssembly(), out error);
        }

        public static bool Validate(string xml, out string error) {
            Altatec.MessageFramework.Xml.EmfXmlValidation validator = new Altatec.MessageFramework.Xml.EmfXmlValidation();

            return validator.Validate(xml, "EomBookedPatients37.xsd", System.Reflection.Assembly.GetExecutingAssembly(), out error);
        }

        /* EmfXmlNameMangler interface handling */
        public string RootXML()
        {
            return this.Xml;
        }

        public string _NameMangled(string elementName) {
            if ((elementName == "Booked")) {
                return "BookedList";
            }
            else {
                if ((elementName == "SessionHolder")) {
                    return "SessionHolderList";
                }
                else {
                    return null;
                }
            }
        }

    }
}
