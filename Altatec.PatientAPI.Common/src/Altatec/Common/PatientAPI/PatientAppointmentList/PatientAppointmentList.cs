namespace Altatec.Common.PatientAPI.PatientAppointmentList
{
    using System.Xml.Serialization;
    using Altatec.MessageFramework.Xml;



    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://schemas.example/open/MedicalRecord")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://schemas.example/open/MedicalRecord", IsNullable=false)]
    public class PatientAppointmentList : global::Altatec.MessageFramework.Xml.EmfXmlBaseType, global::Altatec.MessageFramework.Xml.IEmfXMLRootElement, global::Altatec.MessageFramework.Xml.IEmfXML {
        
        private AppointmentStructCollection __Appointment;

        [System.Xml.Serialization.XmlElementAttribute("Appointment", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public AppointmentStruct[] _Appointment {
            get {
                return global::Altatec.Common.PatientAPI.PatientAppointmentList.AppointmentStructCollection.ToArray(this.__Appointment);
            }
            set {
                this.__Appointment = global::Altatec.Common.PatientAPI.PatientAppointmentList.AppointmentStructCollection.FromArray(value);
                if ((this.__Appointment != null)) {
                    this.__Appointment._DeserializeFixParents(this);
                }
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public global::Altatec.Common.PatientAPI.PatientAppointmentList.AppointmentStructCollection Appointment {
            get {
                if ((this.__Appointment == null)) {
                    this.__Appointment = new AppointmentStructCollection(this);
                }
                return this.__Appointment;
            }
            set {
                this.__Appointment = value;
                if ((this.__Appointment != null)) {
                     this.__Appointment._DeserializeFixParents(this);
                }
            }
        }

        public virtual string Xml {
            get {
                return global::Altatec.MessageFramework.Xml.EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }

        public static global::Altatec.Common.PatientAPI.PatientAppointmentList.PatientAppointmentList FromXml(string Xml) {
            global::Altatec.Common.PatientAPI.PatientAppointmentList.PatientAppointmentList result = ((global::Altatec.Common.PatientAPI.PatientAppointmentList.PatientAppointmentList)(global::Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(global::Altatec.Common.PatientAPI.PatientAppointmentList.PatientAppointmentList))));
            result._DeserializeFixParents(null);
            return result;
        }

        public static global::Altatec.Common.PatientAPI.PatientAppointmentList.PatientAppointmentList FromXml(string Xml, global::Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            global::Altatec.Common.PatientAPI.PatientAppointmentList.PatientAppointmentList result = ((global::Altatec.Common.PatientAPI.PatientAppointmentList.PatientAppointmentList)(global::Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(global::Altatec.Common.PatientAPI.PatientAppointmentList.PatientAppointmentList))));
            result._AltatecOpts = xmlOptions;
            result._DeserializeFixParents(null);
            return result;
        }

        public static global::Altatec.Common.PatientAPI.PatientAppointmentList.PatientAppointmentList FromLegacyXml(string Xml, global::Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            global::Altatec.Common.PatientAPI.PatientAppointmentList.PatientAppointmentList result = new global::Altatec.Common.PatientAPI.PatientAppointmentList.PatientAppointmentList(xmlOptions);
            global::Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, result);
            return result;
        }

        public static global::Altatec.Common.PatientAPI.PatientAppointmentList.PatientAppointmentList FromLegacyXml(string Xml) {
            global::Altatec.Common.PatientAPI.PatientAppointmentList.PatientAppointmentList result = new global::Altatec.Common.PatientAPI.PatientAppointmentList.PatientAppointmentList(true, false);
            global::Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, result);
            return result;
        }

        public override void InitAttrs() {
            base.InitAttrs();
        }
        
        public override void ClearAttributes() {
            base.ClearAttributes();
        }

        public PatientAppointmentList(global::Altatec.MessageFramework.Xml.IEmfXML parentObj) : 
                base(parentObj) {
            this.ClearAttributes();
            this.InitAttrs();
        }

        public PatientAppointmentList(global::Altatec.MessageFramework.Xml.EmfXmlOptions opts) : 
                base(opts) {
            this.ClearAttributes();
            this.InitAttrs();
        }

        public PatientAppointmentList() : 
                base(null) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public PatientAppointmentList(bool DefaultCreate, bool DefaultAttributes) : 
                base(null) {
            this._AltatecOpts.DefaultCreate = DefaultCreate;
            this._AltatecOpts.DefaultAttributes = DefaultAttributes;
            this.ClearAttributes();
            this.InitAttrs();
        }

        public override void _DeserializeFixParents(global::Altatec.MessageFramework.Xml.IEmfXML parentObj) {
            base._DeserializeFixParents(parentObj);
            if ((this.__Appointment != null)) {
                this.__Appointment._DeserializeFixParents(this);
            }
        }

        public bool Appointment_IsDefined {
            get {
                if ((this.__Appointment == null)) return false;
                if ((this.__Appointment != null)) return this.__Appointment._IsDefined();
                
                return true;
            }
        }


		public string TargetNamespace()
		{
			return "http://schemas.example/open/MedicalRecord";
		}

        public System.Xml.Serialization.XmlSerializerNamespaces GetNamespaces()
        {
            System.Xml.Serialization.XmlSerializerNamespaces ns = new System.Xml.Serialization.XmlSerializerNamespaces();
            ns.Add("", "http://schemas.example/open/MedicalRecord");
            ns.Add("xs", "http://www.w3.org/2001/XMLSchema");            
            ns.Add("xsi", "http://www.w3.org/2001/XMLSchema-instance");            
            return ns;
        }
        public string RootElementName
        {
            get
            {
                return "PatientAppointmentList";
            }
        }

		public string _xmlRootXSD
		{
			get
			{
				return "EomGetPatientAppointments.xsd";
			}
		}

        public bool Validate(out string error)
        {
            EmfXmlValidation validator = new EmfXmlValidation();
            return validator.Validate(this.Xml, this, System.Reflection.Assembly.GetExecutingAssembly(), out error);
        }

        public static bool Validate(string xml, out string error)
        {
            EmfXmlValidation validator = new EmfXmlValidation();
            return validator.Validate(xml, "EomGetPatientAppointments.xsd", System.Reflection.Assembly.GetExecutingAssembly(), out error);
        }

		public string RootXML()
		{
			return this.Xml;
		}
    }

	[System.SerializableAttribute()]
	public class AppointmentStructCollection : global::Altatec.MessageFramework.Xml.EmfXmlBaseCollection, System.Collections.Generic.IEnumerable<AppointmentStruct>, global::Altatec.MessageFramework.Xml.IEmfComplexList {

        public virtual AppointmentStruct this[int index] {
            get {
                return ((AppointmentStruct)(List[index]));
            }
            set {
                List[index] = value;
            }
        }

        public static AppointmentStruct[] ToArray(AppointmentStructCollection AppointmentStructCollection) {
            
            if ((AppointmentStructCollection == null)) { return null; }
            return ((AppointmentStruct[])(AppointmentStructCollection.InnerList.ToArray((typeof(AppointmentStruct)))));
        }

        public static AppointmentStructCollection FromArray(AppointmentStruct[] Array) {
            AppointmentStructCollection coll = new AppointmentStructCollection();
            
            if ((Array == null)) { return coll; }
            for ( int i = 0; (i < Array.GetLength(0)); i = (i + 1) ) {
                coll.Add(Array[i]);
            }
            return coll;
        }

        public virtual int Add(AppointmentStruct AppointmentStruct) {
            return base.AddToListAndApplyFilters(AppointmentStruct);
        }

        public virtual AppointmentStruct Add() {
            AppointmentStruct temp = new AppointmentStruct(this);
            this.List.Add(temp);
            return temp;
        }

        public virtual void AddRange(AppointmentStructCollection AppointmentStructCollection) {
            System.Collections.IEnumerator e = AppointmentStructCollection.GetEnumerator();
            while (e.MoveNext())
            {
                AppointmentStruct temp = ((AppointmentStruct)(e.Current));
                this.List.Add(temp);
            }
        }

        public virtual bool Contains(AppointmentStruct AppointmentStruct) {
            return this.List.Contains(AppointmentStruct);
        }

        public virtual void Remove(AppointmentStruct AppointmentStruct) {
            this.List.Remove(AppointmentStruct);
        }

        public virtual void Insert(int index, AppointmentStruct AppointmentStruct) {
            this.List.Insert(index, AppointmentStruct);
        }

        public virtual int IndexOf(AppointmentStruct AppointmentStruct) {
            return this.List.IndexOf(AppointmentStruct);
        }


        public virtual new System.Collections.Generic.IEnumerator<AppointmentStruct> GetEnumerator()
        {
            foreach (AppointmentStruct data in this.InnerList)
                yield return data;
        }
        
        public AppointmentStructCollection(global::Altatec.MessageFramework.Xml.IEmfXML parentObj) : 
                base(parentObj) {
        }

        public AppointmentStructCollection() : 
                base(null) {
        }
        
        public global::Altatec.MessageFramework.Xml.IEmfXML AddToComplexList() {
            return Add();  
        }

        public override System.Type _GetArrayType() {
            return typeof(AppointmentStruct);
        }

        [XmlIgnore]
        public AppointmentStruct LastInList {
            get {
                return this[this.Count - 1];
            }
        }


        public virtual string Xml {
            get {
                return global::Altatec.MessageFramework.Xml.EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }

        public static global::Altatec.Common.PatientAPI.PatientAppointmentList.AppointmentStructCollection FromXml(string Xml) {
            global::Altatec.Common.PatientAPI.PatientAppointmentList.AppointmentStructCollection result = ((global::Altatec.Common.PatientAPI.PatientAppointmentList.AppointmentStructCollection)(global::Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(global::Altatec.Common.PatientAPI.PatientAppointmentList.AppointmentStructCollection))));
            result._DeserializeFixParents(null);
            return result;
        }

        public static global::Altatec.Common.PatientAPI.PatientAppointmentList.AppointmentStructCollection FromXml(string Xml, global::Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            global::Altatec.Common.PatientAPI.PatientAppointmentList.AppointmentStructCollection result = ((global::Altatec.Common.PatientAPI.PatientAppointmentList.AppointmentStructCollection)(global::Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(global::Altatec.Common.PatientAPI.PatientAppointmentList.AppointmentStructCollection))));
            result._AltatecOpts = xmlOptions;
            result._DeserializeFixParents(null);
            return result;
        }

        public static AppointmentStructCollection FromLegacyXml(string Xml, global::Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions)
        {
            return null;
        }

        public static AppointmentStructCollection FromLegacyXml(string Xml)
        {
            return null;
        }
    }

	[System.SerializableAttribute()]
	public class HolderStructCollection : global::Altatec.MessageFramework.Xml.EmfXmlBaseCollection, System.Collections.Generic.IEnumerable<HolderStruct>, global::Altatec.MessageFramework.Xml.IEmfComplexList {

        public virtual HolderStruct this[int index] {
            get {
                return ((HolderStruct)(List[index]));
            }
            set {
                List[index] = value;
            }
        }

        public static HolderStruct[] ToArray(HolderStructCollection HolderStructCollection) {
            
            if ((HolderStructCollection == null)) { return null; }
            return ((HolderStruct[])(HolderStructCollection.InnerList.ToArray((typeof(HolderStruct)))));
        }

        public static HolderStructCollection FromArray(HolderStruct[] Array) {
            HolderStructCollection coll = new HolderStructCollection();
            
            if ((Array == null)) { return coll; }
            for ( int i = 0; (i < Array.GetLength(0)); i = (i + 1) ) {
                coll.Add(Array[i]);
            }
            return coll;
        }

        public virtual int Add(HolderStruct HolderStruct) {
            return base.AddToListAndApplyFilters(HolderStruct);
        }

        public virtual HolderStruct Add() {
            HolderStruct temp = new HolderStruct(this);
            this.List.Add(temp);
            return temp;
        }

        public virtual void AddRange(HolderStructCollection HolderStructCollection) {
            System.Collections.IEnumerator e = HolderStructCollection.GetEnumerator();
            while (e.MoveNext())
            {
                HolderStruct temp = ((HolderStruct)(e.Current));
                this.List.Add(temp);
            }
        }

        public virtual bool Contains(HolderStruct HolderStruct) {
            return this.List.Contains(HolderStruct);
        }

        public virtual void Remove(HolderStruct HolderStruct) {
            this.List.Remove(HolderStruct);
        }

        public virtual void Insert(int index, HolderStruct HolderStruct) {
            this.List.Insert(index, HolderStruct);
        }

        public virtual int IndexOf(HolderStruct HolderStruct) {
            return this.List.IndexOf(HolderStruct);
        }


        public virtual new System.Collections.Generic.IEnumerator<HolderStruct> GetEnumerator()
        {
            foreach (HolderStruct data in this.InnerList)
                yield return data;
        }
        
        public HolderStructCollection(global::Altatec.MessageFramework.Xml.IEmfXML parentObj) : 
                base(parentObj) {
        }

        public HolderStructCollection() : 
                base(null) {
        }
        
        public global::Altatec.MessageFramework.Xml.IEmfXML AddToComplexList() {
            return Add();  
        }

        public override System.Type _GetArrayType() {
            return typeof(HolderStruct);
        }

        [XmlIgnore]
        public HolderStruct LastInList {
            get {
                return this[this.Count - 1];
            }
        }


        public virtual string Xml {
            get {
                return global::Altatec.MessageFramework.Xml.EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }

        public static global::Altatec.Common.PatientAPI.PatientAppointmentList.HolderStructCollection FromXml(string Xml) {
            global::Altatec.Common.PatientAPI.PatientAppointmentList.HolderStructCollection result = ((global::Altatec.Common.PatientAPI.PatientAppointmentList.HolderStructCollection)(global::Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(global::Altatec.Common.PatientAPI.PatientAppointmentList.HolderStructCollection))));
            result._DeserializeFixParents(null);
            return result;
        }

        public static global::Altatec.Common.PatientAPI.PatientAppointmentList.HolderStructCollection FromXml(string Xml, global::Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            global::Altatec.Common.PatientAPI.PatientAppointmentList.HolderStructCollection result = ((global::Altatec.Common.PatientAPI.PatientAppointmentList.HolderStructCollection)(global::Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(global::Altatec.Common.PatientAPI.PatientAppointmentList.HolderStructCollection))));
            result._AltatecOpts = xmlOptions;
            result._DeserializeFixParents(null);
            return result;
        }

        public static HolderStructCollection FromLegacyXml(string Xml, global::Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions)
        {
            return null;
        }

        public static HolderStructCollection FromLegacyXml(string Xml)
        {
            return null;
        }
    }
}
