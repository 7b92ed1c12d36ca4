namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37 {
    using Altatec.MessageFramework.Xml;
    using System;
    using System.Xml.Serialization;
    using System.Collections;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Xml;
    using System.Xml.Schema;
    using System.Collections.Generic;
    using System.Reflection;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord", IsNullable=false)]
    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    public class BookedPatients : EmfXmlBaseType, IEmfXMLRootElement, IEmfXMLNameManglerHandler {
        
        private BookedPatientsBookedCollection __BookedList;
        
        private BookedPatientsSessionHolderCollection __SessionHolderList;
        
        private string __Time;
        
        [System.Xml.Serialization.XmlArrayAttribute("BookedList")]
        [System.Xml.Serialization.XmlArrayItemAttribute("Booked", IsNullable=false)]
        public BookedPatientsBooked[] _BookedList {
            get {
                return Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37.BookedPatientsBookedCollection.ToArray(__BookedList);
            }
            set {
                __BookedList = Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37.BookedPatientsBookedCollection.FromArray(value);
                if ((__BookedList != null)) {
                    __BookedList._DeserializeFixParents(this);
                }
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public BookedPatientsBookedCollection BookedList {
            get {
                if ((__BookedList == null)) {
                    __BookedList = new Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37.BookedPatientsBookedCollection(this);
                }
                return __BookedList;
            }
            set {
                __BookedList = value;
                if ((__BookedList != null)) {
                    __BookedList._DeserializeFixParents(this);
                }
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute("SessionHolderList")]
        [System.Xml.Serialization.XmlArrayItemAttribute("SessionHolder", IsNullable=false)]
        public BookedPatientsSessionHolder[] _SessionHolderList {
            get {
                return Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37.BookedPatientsSessionHolderCollection.ToArray(__SessionHolderList);
            }
            set {
                __SessionHolderList = Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37.BookedPatientsSessionHolderCollection.FromArray(value);
                if ((__SessionHolderList != null)) {
                    __SessionHolderList._DeserializeFixParents(this);
                }
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public BookedPatientsSessionHolderCollection SessionHolderList {
            get {
                if ((__SessionHolderList == null)) {
                    __SessionHolderList = new Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37.BookedPatientsSessionHolderCollection(this);
                }
                return __SessionHolderList;
            }
            set {
                __SessionHolderList = value;
                if ((__SessionHolderList != null)) {
                    __SessionHolderList._DeserializeFixParents(this);
                }
            }
        }
        
        public string Time {
            get {
                if ((_AltatecOpts.Filters.GetFilter == null)) {
                    return this.__Time;
                }
                else {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "Time", this.__Time)));
                }
            }
            set {
                object FilterResult = SetFilter(value, "Time");
                if ((FilterResult != null)) {
                    this.__Time = ((string)(FilterResult));
                }
            }
        }

        public virtual string Xml {
            get {
                return EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }
        
        public static BookedPatients FromXml(string Xml) {
            BookedPatients NewObj = ((BookedPatients)(EmfXMLSerializer.FromXml(Xml, typeof(BookedPatients))));
            NewObj._DeserializeFixParents(null);
            return NewObj;
        }
        
        public static BookedPatients FromXml(string Xml, EmfXmlOptions xmlOptions) {
            BookedPatients NewObj = ((BookedPatients)(EmfXMLSerializer.FromXml(Xml, typeof(BookedPatients))));
            NewObj._AltatecOpts = xmlOptions;
            NewObj._DeserializeFixParents(null);
            return NewObj;
        }
        
        public static BookedPatients FromLegacyXml(string Xml, EmfXmlOptions xmlOptions) {
            BookedPatients NewObj = new BookedPatients(xmlOptions);
            EmfXMLSerializer.FromLegacyXml(Xml, NewObj);
            return NewObj;
        }
        
        public static BookedPatients FromLegacyXml(string Xml) {
            BookedPatients NewObj = new BookedPatients(true, false);
            EmfXMLSerializer.FromLegacyXml(Xml, NewObj);
            return NewObj;
        }
        
        public override void InitAttrs() {
            base.InitAttrs();
        }
        
        public override void ClearAttributes() {
            base.ClearAttributes();
        }
        
        public BookedPatients(IEmfXML parentObj) : 
                base(parentObj) {
            ClearAttributes();
            InitAttrs();
        }
        
        public BookedPatients(EmfXmlOptions opts) : 
                base(opts) {
            ClearAttributes();
            InitAttrs();
        }
        
        public BookedPatients() : 
                base(null) {
            ClearAttributes();
            InitAttrs();
        }
        
        public BookedPatients(bool DefaultCreate, bool DefaultAttributes) : 
                base(null) {
            _AltatecOpts.DefaultCreate = DefaultCreate;
            _AltatecOpts.DefaultAttributes = DefaultAttributes;
            ClearAttributes();
            InitAttrs();
        }
        
        public override void _DeserializeFixParents(IEmfXML parentObj) {
            base._DeserializeFixParents(parentObj);
            if ((__BookedList != null)) {
                __BookedList._DeserializeFixParents(this);
            }
            if ((__SessionHolderList != null)) {
                __SessionHolderList._DeserializeFixParents(this);
            }
            if ((_AltatecOpts.Filters.SetFilter != null)) {
                this.Time = this.__Time;
            }
        }
        public bool BookedList_IsDefined {
            get {
                if ((__BookedList == null)) return false;
                else if ((__BookedList != null)) return __BookedList._IsDefined();
                else return true;
            }
        }
        
        public bool Time_IsDefined {
            get {
                return (__Time != null);
            }
        }
        
        public bool SessionHolderList_IsDefined {
            get {
                if ((__SessionHolderList == null)) return false;
                else if ((__SessionHolderList != null)) return __SessionHolderList._IsDefined();
                else return true;
            }
        }
        
        public string TargetNamespace() {
            return "http://www.altatec.com/emisopen/MedicalRecord";
        }

        public XmlSerializerNamespaces GetNamespaces() {
            XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
            ns.Add("", "http://www.altatec.com/emisopen/MedicalRecord");
            ns.Add("xs", "http://www.w3.org/2001/XMLSchema");
            ns.Add("xsi", "http://www.w3.org/2001/XMLSchema-instance");
            return ns;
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
			EmfXmlValidation Validator = new EmfXmlValidation();
			return Validator.Validate(Xml, this, Assembly.GetExecutingAssembly(), out error); 
		} 
        
        public static bool Validate(string xml, out string error) { 
			EmfXmlValidation Validator = new EmfXmlValidation();
			return Validator.Validate(xml, "EomBookedPatients37.xsd", Assembly.GetExecutingAssembly(), out error); 
		} 
        
        public string RootXML() { 
            return Xml;
        }
        
        public string _NameMangled(string elementName) {
            if ((elementName == "Booked")) {
                return "BookedList";
            }
            else if ((elementName == "SessionHolder")) {
                return "SessionHolderList";
            }
            else return null;
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    public class BookedPatientsSessionHolder : PersonType {
        
        private string __WaitingTime;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string WaitingTime {
            get {
                if ((_AltatecOpts.Filters.GetFilter == null)) {
                    return this.__WaitingTime;
                }
                else {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "WaitingTime", this.__WaitingTime)));
                }
            }
            set {
                object FilterResult = SetFilter(value, "WaitingTime");
                if ((FilterResult != null)) {
                    this.__WaitingTime = ((string)(FilterResult));
                }
            }
        }

        public override string Xml {
            get {
                return EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }
        
        public static BookedPatientsSessionHolder FromXml(string Xml) {
            BookedPatientsSessionHolder NewObj = ((BookedPatientsSessionHolder)(EmfXMLSerializer.FromXml(Xml, typeof(BookedPatientsSessionHolder))));
            NewObj._DeserializeFixParents(null);
            return NewObj;
        }
        
        public static BookedPatientsSessionHolder FromXml(string Xml, EmfXmlOptions xmlOptions) {
            BookedPatientsSessionHolder NewObj = ((BookedPatientsSessionHolder)(EmfXMLSerializer.FromXml(Xml, typeof(BookedPatientsSessionHolder))));
            NewObj._AltatecOpts = xmlOptions;
            NewObj._DeserializeFixParents(null);
            return NewObj;
        }
        
        public static BookedPatientsSessionHolder FromLegacyXml(string Xml, EmfXmlOptions xmlOptions) {
            BookedPatientsSessionHolder NewObj = new BookedPatientsSessionHolder(xmlOptions);
            EmfXMLSerializer.FromLegacyXml(Xml, NewObj);
            return NewObj;
        }
        
        public static BookedPatientsSessionHolder FromLegacyXml(string Xml) {
            BookedPatientsSessionHolder NewObj = new BookedPatientsSessionHolder(true, false);
            EmfXMLSerializer.FromLegacyXml(Xml, NewObj);
            return NewObj;
        }
        
        public override void InitAttrs() {
            base.InitAttrs();
        }
        
        public override void ClearAttributes() {
            base.ClearAttributes();
        }
        
        public BookedPatientsSessionHolder(IEmfXML parentObj) : 
                base(parentObj) {
            ClearAttributes();
            InitAttrs();
        }
        
        public BookedPatientsSessionHolder(EmfXmlOptions opts) : 
                base(opts) {
            ClearAttributes();
            InitAttrs();
        }
        
        public BookedPatientsSessionHolder() : 
                base((IEmfXML)null) {
            ClearAttributes();
            InitAttrs();
        }
        
        public BookedPatientsSessionHolder(bool DefaultCreate, bool DefaultAttributes) : 
                base((IEmfXML)null) {
            _AltatecOpts.DefaultCreate = DefaultCreate;
            _AltatecOpts.DefaultAttributes = DefaultAttributes;
            ClearAttributes();
            InitAttrs();
        }
        
        public override void _DeserializeFixParents(IEmfXML parentObj) {
            base._DeserializeFixParents(parentObj);
            if ((_AltatecOpts.Filters.SetFilter != null)) {
                this.WaitingTime = this.__WaitingTime;
            }
        }
        public bool WaitingTime_IsDefined {
            get {
                return (__WaitingTime != null);
            }
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    public class BookedPatientsBooked : EmfXmlBaseType {
        
        private RegistrationType __Patient;
        
        private BookedPatientsBookedAppointment __Appointment;
        
        private BookedPatientsBookedAlert __Alert;
        
        private bool __AlertSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute("Patient", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public RegistrationType Patient {
            get {
                if (_AltatecOpts.DefaultCreate) {
                    if ((__Patient == null)) {
                        __Patient = new RegistrationType(this);
                    }
                }
                return __Patient;
            }
            set {
                __Patient = value;
                if ((__Patient != null)) {
                    __Patient._DeserializeFixParents(this);
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Appointment", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public BookedPatientsBookedAppointment Appointment {
            get {
                if (_AltatecOpts.DefaultCreate) {
                    if ((__Appointment == null)) {
                        __Appointment = new BookedPatientsBookedAppointment(this);
                    }
                }
                return __Appointment;
            }
            set {
                __Appointment = value;
                if ((__Appointment != null)) {
                    __Appointment._DeserializeFixParents(this);
                }
            }
        }
        
        public BookedPatientsBookedAlert Alert {
            get {
                if ((_AltatecOpts.Filters.GetFilter == null)) {
                    return this.__Alert;
                }
                else {
                    return ((BookedPatientsBookedAlert)(_AltatecOpts.Filters.GetFilter(this, "Alert", this.__Alert)));
                }
            }
            set {
                object FilterResult = SetFilter(value, "Alert");
                if ((FilterResult != null)) {
                    this.__Alert = ((BookedPatientsBookedAlert)(FilterResult));
                }
                this.AlertSpecified = (FilterResult != null);
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AlertSpecified {
            get {
                return this.__AlertSpecified;
            }
            set {
                this.__AlertSpecified = value;
            }
        }

        public virtual string Xml {
            get {
                return EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }
        
        public static BookedPatientsBooked FromXml(string Xml) {
            BookedPatientsBooked NewObj = ((BookedPatientsBooked)(EmfXMLSerializer.FromXml(Xml, typeof(BookedPatientsBooked))));
            NewObj._DeserializeFixParents(null);
            return NewObj;
        }
        
        public static BookedPatientsBooked FromXml(string Xml, EmfXmlOptions xmlOptions) {
            BookedPatientsBooked NewObj = ((BookedPatientsBooked)(EmfXMLSerializer.FromXml(Xml, typeof(BookedPatientsBooked))));
            NewObj._AltatecOpts = xmlOptions;
            NewObj._DeserializeFixParents(null);
            return NewObj;
        }
        
        public static BookedPatientsBooked FromLegacyXml(string Xml, EmfXmlOptions xmlOptions) {
            BookedPatientsBooked NewObj = new BookedPatientsBooked(xmlOptions);
            EmfXMLSerializer.FromLegacyXml(Xml, NewObj);
            return NewObj;
        }
        
        public static BookedPatientsBooked FromLegacyXml(string Xml) {
            BookedPatientsBooked NewObj = new BookedPatientsBooked(true, false);
            EmfXMLSerializer.FromLegacyXml(Xml, NewObj);
            return NewObj;
        }
        
        public override void InitAttrs() {
            base.InitAttrs();
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string AlertStringRep {
            get {
                return EmfEnum.XMLString(Alert);
            }
            set {
                Alert = ((BookedPatientsBookedAlert)(EmfEnum.Parse(typeof(BookedPatientsBookedAlert), value)));
            }
        }
        
        public override void ClearAttributes() {
            base.ClearAttributes();
            this.AlertSpecified = false;
        }
        
        public BookedPatientsBooked(IEmfXML parentObj) : 
                base(parentObj) {
            ClearAttributes();
            InitAttrs();
        }
        
        public BookedPatientsBooked(EmfXmlOptions opts) : 
                base(opts) {
            ClearAttributes();
            InitAttrs();
        }
        
        public BookedPatientsBooked() : 
                base(null) {
            ClearAttributes();
            InitAttrs();
        }
        
        public BookedPatientsBooked(bool DefaultCreate, bool DefaultAttributes) : 
                base(null) {
            _AltatecOpts.DefaultCreate = DefaultCreate;
            _AltatecOpts.DefaultAttributes = DefaultAttributes;
            ClearAttributes();
            InitAttrs();
        }
        
        public override void _DeserializeFixParents(IEmfXML parentObj) {
            base._DeserializeFixParents(parentObj);
            if ((__Appointment != null)) {
                __Appointment._DeserializeFixParents(this);
            }
            if ((__Patient != null)) {
                __Patient._DeserializeFixParents(this);
            }
            if ((_AltatecOpts.Filters.SetFilter != null)) {
                if (AlertSpecified) {
                    this.Alert = this.__Alert;
                }
            }
        }
        public bool Appointment_IsDefined {
            get {
                if ((__Appointment == null)) return false;
                else if ((__Appointment != null)) return __Appointment._IsDefined();
                else return true;
            }
        }
        
        public bool Patient_IsDefined {
            get {
                if ((__Patient == null)) return false;
                else if ((__Patient != null)) return __Patient._IsDefined();
                else return true;
            }
        }
    }
    
    [System.Serializable()]
    public class ElementListTypeConsultationElementCollection : EmfXmlBaseCollection, System.Collections.Generic.IEnumerable<ElementListTypeConsultationElement>, Altatec.MessageFramework.Xml.IEmfComplexList {
        
        public virtual ElementListTypeConsultationElement this[int index] {
            get {
                return ((ElementListTypeConsultationElement)(List[index]));
            }
            set {
                List[index] = value;
            }
        }
        
        public static ElementListTypeConsultationElement[] ToArray(ElementListTypeConsultationElementCollection ElementListTypeConsultationElementCollection) {
            if ((ElementListTypeConsultationElementCollection == null)) {
                return null;
            }
            else return ((ElementListTypeConsultationElement[])(ElementListTypeConsultationElementCollection.InnerList.ToArray(typeof(ElementListTypeConsultationElement))));
        }
        
        public static ElementListTypeConsultationElementCollection FromArray(ElementListTypeConsultationElement[] Array) {
            ElementListTypeConsultationElementCollection NewColl = new ElementListTypeConsultationElementCollection();
            if ((Array == null)) {
                return NewColl;
            }
            for (int _idx = 0; (_idx < Array.GetLength(0)); _idx = (_idx + 1)) {
                NewColl.Add(Array[_idx]);
            }
            return NewColl;
        }
        
        public virtual int Add(ElementListTypeConsultationElement ElementListTypeConsultationElement) {
            return AddToListAndApplyFilters(ElementListTypeConsultationElement);
        }

        public virtual ElementListTypeConsultationElement Add() {
            ElementListTypeConsultationElement ElementListTypeConsultationElement = new ElementListTypeConsultationElement(this);
            List.Add(ElementListTypeConsultationElement);
            return ElementListTypeConsultationElement;
        }
        
        public virtual void AddRange(ElementListTypeConsultationElementCollection ElementListTypeConsultationElementCollection) {
            System.Collections.IEnumerator e = ElementListTypeConsultationElementCollection.GetEnumerator();
            while (e.MoveNext()) {
                ElementListTypeConsultationElement v = ((ElementListTypeConsultationElement)(e.Current));
                List.Add(v);
            }
        }
        
        public virtual bool Contains(ElementListTypeConsultationElement ElementListTypeConsultationElement) {
            return List.Contains(ElementListTypeConsultationElement);
        }
        
        public virtual void Remove(ElementListTypeConsultationElement ElementListTypeConsultationElement) {
            List.Remove(ElementListTypeConsultationElement);
        }
        
        public virtual void Insert(int index, ElementListTypeConsultationElement ElementListTypeConsultationElement) {
            List.Insert(index, ElementListTypeConsultationElement);
        }

        public virtual int IndexOf(ElementListTypeConsultationElement ElementListTypeConsultationElement) {
            return List.IndexOf(ElementListTypeConsultationElement);
        }
        
        public virtual System.Collections.Generic.IEnumerator<ElementListTypeConsultationElement> GetEnumerator() {
            foreach (ElementListTypeConsultationElement data in this.InnerList) {
                yield return data;
            }
        }
        
        public ElementListTypeConsultationElementCollection(IEmfXML parentObj) : 
                base(parentObj) {
        }
        
        public ElementListTypeConsultationElementCollection() : 
                base(null) {
        }
        
        public IEmfXML AddToComplexList() {
            return Add();
        }
        
        public override Type _GetArrayType() {
            return typeof(ElementListTypeConsultationElement);
        }
        
        [XmlIgnore]
        public ElementListTypeConsultationElement LastInList {
            get {
                return this[(this.Count - 1)];
            }
        }
        
        public virtual string Xml {
            get {
                return EmfXMLSerializer.ToXml(this, GetType());
            }
        }

        public static ElementListTypeConsultationElementCollection FromXml(string Xml) {
            ElementListTypeConsultationElementCollection NewObj = ((ElementListTypeConsultationElementCollection)(EmfXMLSerializer.FromXml(Xml, typeof(ElementListTypeConsultationElementCollection))));
            NewObj._DeserializeFixParents(null);
            return NewObj;
        }

        public static ElementListTypeConsultationElementCollection FromXml(string Xml, EmfXmlOptions xmlOptions) {
            ElementListTypeConsultationElementCollection NewObj = ((ElementListTypeConsultationElementCollection)(EmfXMLSerializer.FromXml(Xml, typeof(ElementListTypeConsultationElementCollection))));
            NewObj._AltatecOpts = xmlOptions;
            NewObj._DeserializeFixParents(null);
            return NewObj;
        }

        public static ElementListTypeConsultationElementCollection FromLegacyXml(string Xml, EmfXmlOptions xmlOptions) {
            return null;
        }

        public static ElementListTypeConsultationElementCollection FromLegacyXml(string Xml) {
            return null;
        }
    }
}
