#pragma warning disable 1591

namespace Altatec.Common.PatientAPI {
    using System.CodeDom.Compiler;
    using System.Xml.Serialization;
    using System;
    using System.Xml.Schema;
    using Altatec.MessageFramework.Xml;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Reflection;
    
    
    namespace AppointmentSessions {
        
        
        /// <summary>
        ///auto generated</summary>
        [SerializableAttribute()]
        public class SlotsStructCollection : EmfXmlBaseCollection, System.Collections.Generic.IEnumerable<SlotsStruct>, IEmfComplexList {
            
            /// <summary>
            ///auto generated</summary>
            public new virtual SlotsStruct this[int index] {
                get {
                    return ((SlotsStruct)(List[index]));
                }
                set {
                    List[index] = value;
                }
            }
            
            /// <summary>
            ///auto generated</summary>
            public static SlotsStruct[] ToArray(SlotsStructCollection SlotsStructCollection) {
                if ((SlotsStructCollection == null)) {
                    return null;
                }
                else {
                    return ((SlotsStruct[])(SlotsStructCollection.InnerList.ToArray(typeof(SlotsStruct))));
                }
            }
            
            /// <summary>
            ///auto generated</summary>
            public static SlotsStructCollection FromArray(SlotsStruct[] Array) {
                SlotsStructCollection Collection = new SlotsStructCollection();
                if ((Array == null)) {
                    return Collection;
                }
                for (int i = 0; (i < Array.GetLength(0)); i = (i + 1)) {
                    Collection.Add(Array[i]);
                }
                return Collection;
            }
            
            /// <summary>
            ///auto generated</summary>
            public virtual int Add(SlotsStruct SlotsStruct) {
                return this.AddToListAndApplyFilters(SlotsStruct);
            }
            
            /// <summary>
            ///auto generated</summary>
            public virtual SlotsStruct Add() {
                SlotsStruct Struct = new SlotsStruct(this);
                List.Add(Struct);
                return Struct;
            }
            
            /// <summary>
            ///auto generated</summary>
            public virtual void AddRange(SlotsStructCollection SlotsStructCollection) {
                System.Collections.IEnumerator E = SlotsStructCollection.GetEnumerator();
                while (E.MoveNext()) {
                    SlotsStruct SlotsStruct = ((SlotsStruct)(E.Current));
                    List.Add(SlotsStruct);
                }
            }
            
            /// <summary>
            ///auto generated</summary>
            public virtual bool Contains(SlotsStruct SlotsStruct) {
                return List.Contains(SlotsStruct);
            }
            
            /// <summary>
            ///auto generated</summary>
            public virtual void Remove(SlotsStruct SlotsStruct) {
                List.Remove(SlotsStruct);
            }
            
            /// <summary>
            ///auto generated</summary>
            public virtual void Insert(int index, SlotsStruct SlotsStruct) {
                List.Insert(index, SlotsStruct);
            }
            
            /// <summary>
            ///auto generated</summary>
            public virtual int IndexOf(SlotsStruct SlotsStruct) {
                return List.IndexOf(SlotsStruct);
            }
            
            /// <summary>
            ///auto generated</summary>
            public SlotsStructCollection(IEmfXML parentObj) : 
                    base(parentObj) {
            }
            
            /// <summary>
            ///auto generated</summary>
            public SlotsStructCollection() : 
                    base(null) {
            }
            
            /// <summary>
            ///auto generated</summary>
            public IEmfXML AddToComplexList() {
                return Add();
            }
            
            /// <summary>
            ///auto generated</summary>
            public override System.Type _GetArrayType() {
                return typeof(SlotsStruct);
            }
            
            /// <summary>
            ///auto generated</summary>
            [XmlIgnoreAttribute()]
            public SlotsStruct LastInList {
                get {
                    return this[(Count - 1)];
                }
            }
            
            /// <summary>
            ///auto generated</summary>
            public virtual string Xml {
                get {
                    return EmfXMLSerializer.ToXml(this, GetType());
                }
            }
            
            /// <summary>
            ///auto generated</summary>
            public static SlotsStructCollection FromXml(string Xml) {
                SlotsStructCollection Coll = ((SlotsStructCollection)(EmfXMLSerializer.FromXml(Xml, typeof(SlotsStructCollection))));
                Coll._DeserializeFixParents(null);
                return Coll;
            }
            
            /// <summary>
            ///auto generated</summary>
            public static SlotsStructCollection FromXml(string Xml, EmfXmlOptions xmlOptions) {
                SlotsStructCollection Coll = ((SlotsStructCollection)(EmfXMLSerializer.FromXml(Xml, typeof(SlotsStructCollection))));
                Coll._AltatecOpts = xmlOptions;
                Coll._DeserializeFixParents(null);
                return Coll;
            }
            
            /// <summary>
            ///auto generated</summary>
            public static SlotsStructCollection FromLegacyXml(string Xml, EmfXmlOptions xmlOptions) {
                return null;
            }
            
            /// <summary>
            ///auto generated</summary>
            public static SlotsStructCollection FromLegacyXml(string Xml) {
                return null;
            }
            
            /// <summary>
            ///auto generated</summary>
            public virtual new System.Collections.Generic.IEnumerator<SlotsStruct> GetEnumerator() {
                System.Collections.IEnumerator enumerator = this.InnerList.GetEnumerator();
                SlotsStruct slot;
                while (enumerator.MoveNext()) {
                    slot = ((SlotsStruct)(enumerator.Current));
                    yield return slot;
                }
            }
        }
    }
    
    
    namespace PatientAppointmentList {
        
        /// <summary>
        ///auto generated</summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
        public class AppointmentStruct : EmfXmlBaseType, IEmfXMLNameManglerHandler {
            
            private int __SlotID;
            
            private int __SiteID;
            
            private string __Date;
            
            private string __StartTime;
            
            private string __Duration;
            
            private string __Notes;
            
            private string __Reason;
            
            private string __SessionName;
            
            private int __SessionDBID;
            
            private HolderStructCollection __HolderList;
            
            private string __Status;
            
            /// <summary>
            ///auto generated</summary>
            public int SlotID {
                get {
                    if ((this._AltatecOpts.Filters.GetFilter == null)) {
                        return this.__SlotID;
                    }
                    else {
                        return ((int)(this._AltatecOpts.Filters.GetFilter(this, "SlotID", this.__SlotID)));
                    }
                }
                set {
                    object oret = this.SetFilter(value, "SlotID");
                    if ((oret != null)) {
                        this.__SlotID = ((int)(oret));
                    }
                }
            }
            
            /// <summary>
            ///auto generated</summary>
            public int SiteID {
                get {
                    if ((this._AltatecOpts.Filters.GetFilter == null)) {
                        return this.__SiteID;
                    }
                    else {
                        return ((int)(this._AltatecOpts.Filters.GetFilter(this, "SiteID", this.__SiteID)));
                    }
                }
                set {
                    object oret = this.SetFilter(value, "SiteID");
                    if ((oret != null)) {
                        this.__SiteID = ((int)(oret));
                    }
                }
            }
            
            /// <summary>
            ///auto generated</summary>
            public string Date {
                get {
                    if ((this._AltatecOpts.Filters.GetFilter == null)) {
                        return this.__Date;
                    }
                    else {
                        return ((string)(this._AltatecOpts.Filters.GetFilter(this, "Date", this.__Date)));
                    }
                }
                set {
                    object oret = this.SetFilter(value, "Date");
                    if ((oret != null)) {
                        this.__Date = ((string)(oret));
                    }
                }
            }
            
            /// <summary>
            ///auto generated</summary>
            public string StartTime {
                get {
                    if ((this._AltatecOpts.Filters.GetFilter == null)) {
                        return this.__StartTime;
                    }
                    else {
                        return ((string)(this._AltatecOpts.Filters.GetFilter(this, "StartTime", this.__StartTime)));
                    }
                }
                set {
                    object oret = this.SetFilter(value, "StartTime");
                    if ((oret != null)) {
                        this.__StartTime = ((string)(oret));
                    }
                }
            }
            
            /// <summary>
            ///auto generated</summary>
            public string Duration {
                get {
                    if ((this._AltatecOpts.Filters.GetFilter == null)) {
                        return this.__Duration;
                    }
                    else {
                        return ((string)(this._AltatecOpts.Filters.GetFilter(this, "Duration", this.__Duration)));
                    }
                }
                set {
                    object oret = this.SetFilter(value, "Duration");
                    if ((oret != null)) {
                        this.__Duration = ((string)(oret));
                    }
                }
            }
            
            /// <summary>
            ///auto generated</summary>
            public string Notes {
                get {
                    if ((this._AltatecOpts.Filters.GetFilter == null)) {
                        return this.__Notes;
                    }
                    else {
                        return ((string)(this._AltatecOpts.Filters.GetFilter(this, "Notes", this.__Notes)));
                    }
                }
                set {
                    object oret = this.SetFilter(value, "Notes");
                    if ((oret != null)) {
                        this.__Notes = ((string)(oret));
                    }
                }
            }
            
            /// <summary>
            ///auto generated</summary>
            public string Reason {
                get {
                    if ((this._AltatecOpts.Filters.GetFilter == null)) {
                        return this.__Reason;
                    }
                    else {
                        return ((string)(this._AltatecOpts.Filters.GetFilter(this, "Reason", this.__Reason)));
                    }
                }
                set {
                    object oret = this.SetFilter(value, "Reason");
                    if ((oret != null)) {
                        this.__Reason = ((string)(oret));
                    }
                }
            }
            
            /// <summary>
            ///auto generated</summary>
            public string SessionName {
                get {
                    if ((this._AltatecOpts.Filters.GetFilter == null)) {
                        return this.__SessionName;
                    }
                    else {
                        return ((string)(this._AltatecOpts.Filters.GetFilter(this, "SessionName", this.__SessionName)));
                    }
                }
                set {
                    object oret = this.SetFilter(value, "SessionName");
                    if ((oret != null)) {
                        this.__SessionName = ((string)(oret));
                    }
                }
            }
            
            /// <summary>
            ///auto generated</summary>
            public int SessionDBID {
                get {
                    if ((this._AltatecOpts.Filters.GetFilter == null)) {
                        return this.__SessionDBID;
                    }
                    else {
                        return ((int)(this._AltatecOpts.Filters.GetFilter(this, "SessionDBID", this.__SessionDBID)));
                    }
                }
                set {
                    object oret = this.SetFilter(value, "SessionDBID");
                    if ((oret != null)) {
                        this.__SessionDBID = ((int)(oret));
                    }
                }
            }
            
            /// <summary>
            ///auto generated</summary>
            [XmlArrayItemAttribute("Holder", IsNullable=false)]
            [XmlArray("HolderList")]
            public HolderStruct[] _HolderList {
                get {
                    return HolderStructCollection.ToArray(this.__HolderList);
                }
                set {
                    this.__HolderList = HolderStructCollection.FromArray(value);
                    if ((this.__HolderList != null)) {
                        this.__HolderList._DeserializeFixParents(this);
                    }
                }
            }
            
            /// <summary>
            ///auto generated</summary>
            [XmlIgnoreAttribute()]
            public HolderStructCollection HolderList {
                get {
                    if ((this.__HolderList == null)) {
                        this.__HolderList = new HolderStructCollection(this);
                    }
                    return this.__HolderList;
                }
                set {
                    this.__HolderList = value;
                    if ((this.__HolderList != null)) {
                        this.__HolderList._DeserializeFixParents(this);
                    }
                }
            }
            
            /// <summary>
            ///auto generated</summary>
            public string Status {
                get {
                    if ((this._AltatecOpts.Filters.GetFilter == null)) {
                        return this.__Status;
                    }
                    else {
                        return ((string)(this._AltatecOpts.Filters.GetFilter(this, "Status", this.__Status)));
                    }
                }
                set {
                    object oret = this.SetFilter(value, "Status");
                    if ((oret != null)) {
                        this.__Status = ((string)(oret));
                    }
                }
            }
            
            /// <summary>
            ///auto generated</summary>
            public virtual string Xml {
                get {
                    return EmfXMLSerializer.ToXml(this, this.GetType());
                }
            }
            
            /// <summary>
            ///auto generated</summary>
            public static AppointmentStruct FromXml(string Xml) {
                AppointmentStruct Struct = ((AppointmentStruct)(EmfXMLSerializer.FromXml(Xml, typeof(AppointmentStruct))));
                Struct._DeserializeFixParents(null);
                return Struct;
            }
            
            /// <summary>
            ///auto generated</summary>
            public static AppointmentStruct FromXml(string Xml, EmfXmlOptions xmlOptions) {
                AppointmentStruct Struct = ((AppointmentStruct)(EmfXMLSerializer.FromXml(Xml, typeof(AppointmentStruct))));
                Struct._AltatecOpts = xmlOptions;
                Struct._DeserializeFixParents(null);
                return Struct;
            }
            
            /// <summary>
            ///auto generated</summary>
            public static AppointmentStruct FromLegacyXml(string Xml, EmfXmlOptions xmlOptions) {
                AppointmentStruct Struct = new AppointmentStruct(xmlOptions);
                EmfXMLSerializer.FromLegacyXml(Xml, Struct);
                return Struct;
            }
            
            /// <summary>
            ///auto generated</summary>
            public static AppointmentStruct FromLegacyXml(string Xml) {
                AppointmentStruct Struct = new AppointmentStruct(true, false);
                EmfXMLSerializer.FromLegacyXml(Xml, Struct);
                return Struct;
            }
            
            /// <summary>
            ///auto generated</summary>
            public override void InitAttrs() {
                base.InitAttrs();
            }
            
            /// <summary>
            ///auto generated</summary>
            public override void ClearAttributes() {
                base.ClearAttributes();
            }
            
            /// <summary>
            ///auto generated</summary>
            public AppointmentStruct(IEmfXML parentObj) : 
                    base(parentObj) {
                this.ClearAttributes();
                this.InitAttrs();
            }
            
            /// <summary>
            ///auto generated</summary>
            public AppointmentStruct(EmfXmlOptions opts) : 
                    base(opts) {
                this.ClearAttributes();
                this.InitAttrs();
            }
            
            /// <summary>
            ///auto generated</summary>
            public AppointmentStruct() : 
                    base(null) {
                this.ClearAttributes();
                this.InitAttrs();
            }
            
            /// <summary>
            ///auto generated</summary>
            public AppointmentStruct(bool DefaultCreate, bool DefaultAttributes) : 
                    base(null) {
                this._AltatecOpts.DefaultCreate = DefaultCreate;
                this._AltatecOpts.DefaultAttributes = DefaultAttributes;
                this.ClearAttributes();
                this.InitAttrs();
            }
            
            /// <summary>
            ///auto generated</summary>
            public override void _DeserializeFixParents(IEmfXML parentObj) {
                base._DeserializeFixParents(parentObj);
                if ((this.__HolderList != null)) {
                    this.__HolderList._DeserializeFixParents(this);
                }
                if ((this._AltatecOpts.Filters.SetFilter != null)) {
                    this.StartTime = this.__StartTime;
                    this.SlotID = this.__SlotID;
                    this.Reason = this.__Reason;
                    this.Notes = this.__Notes;
                    this.SessionDBID = this.__SessionDBID;
                    this.Status = this.__Status;
                    this.Duration = this.__Duration;
                    this.SiteID = this.__SiteID;
                    this.SessionName = this.__SessionName;
                    this.Date = this.__Date;
                }
            }
            
            /// <summary>
            ///auto generated</summary>
            public bool Date_IsDefined {
                get {
                    return (!(this.__Date == null));
                }
            }
            
            /// <summary>
            ///auto generated</summary>
            public bool Status_IsDefined {
                get {
                    return (!(this.__Status == null));
                }
            }
            
            /// <summary>
            ///auto generated</summary>
            public bool HolderList_IsDefined {
                get {
                    if ((this.__HolderList == null)) {
                        return false;
                    }
                    if ((this.__HolderList != null)) {
                        return this.__HolderList._IsDefined();
                    }
                    return true;
                }
            }
            
            /// <summary>
            ///auto generated</summary>
            public bool Duration_IsDefined {
                get {
                    return (!(this.__Duration == null));
                }
            }
            
            /// <summary>
            ///auto generated</summary>
            public bool Reason_IsDefined {
                get {
                    return (!(this.__Reason == null));
                }
            }
            
            /// <summary>
            ///auto generated</summary>
            public bool SessionName_IsDefined {
                get {
                    return (!(this.__SessionName == null));
                }
            }
            
            /// <summary>
            ///auto generated</summary>
            public bool Notes_IsDefined {
                get {
                    return (!(this.__Notes == null));
                }
            }
            
            /// <summary>
            ///auto generated</summary>
            public bool StartTime_IsDefined {
                get {
                    return (!(this.__StartTime == null));
                }
            }
            
            /// <summary>
            ///auto generated</summary>
            public string _NameMangled(string elementName) {
                if ((elementName == "Holder")) {
                    return "HolderList";
                }
                return null;
            }
        }
        
        /// <summary>
        ///auto generated</summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
        public class HolderStruct : EmfXmlBaseType {
            
            private int __DBID;
            
            private int __RefID;
            
            private string __Title;
            
            private string __FirstNames;
            
            private string __LastName;
            
            /// <summary>
            ///auto generated</summary>
            public int DBID {
                get {
                    if ((this._AltatecOpts.Filters.GetFilter == null)) {
                        return this.__DBID;
                    }
                    else {
                        return ((int)(this._AltatecOpts.Filters.GetFilter(this, "DBID", this.__DBID)));
                    }
                }
                set {
                    object oret = this.SetFilter(value, "DBID");
                    if ((oret != null)) {
                        this.__DBID = ((int)(oret));
                    }
                }
            }
            
            /// <summary>
            ///auto generated</summary>
            public int RefID {
                get {
                    if ((this._AltatecOpts.Filters.GetFilter == null)) {
                        return this.__RefID;
                    }
                    else {
                        return ((int)(this._AltatecOpts.Filters.GetFilter(this, "RefID", this.__RefID)));
                    }
                }
                set {
                    object oret = this.SetFilter(value, "RefID");
                    if ((oret != null)) {
                        this.__RefID = ((int)(oret));
                    }
                }
            }
            
            /// <summary>
            ///auto generated</summary>
            public string Title {
                get {
                    if ((this._AltatecOpts.Filters.GetFilter == null)) {
                        return this.__Title;
                    }
                    else {
                        return ((string)(this._AltatecOpts.Filters.GetFilter(this, "Title", this.__Title)));
                    }
                }
                set {
                    object oret = this.SetFilter(value, "Title");
                    if ((oret != null)) {
                        this.__Title = ((string)(oret));
                    }
                }
            }
            
            /// <summary>
            ///auto generated</summary>
            public string FirstNames {
                get {
                    if ((this._AltatecOpts.Filters.GetFilter == null)) {
                        return this.__FirstNames;
                    }
                    else {
                        return ((string)(this._AltatecOpts.Filters.GetFilter(this, "FirstNames", this.__FirstNames)));
                    }
                }
                set {
                    object oret = this.SetFilter(value, "FirstNames");
                    if ((oret != null)) {
                        this.__FirstNames = ((string)(oret));
                    }
                }
            }
            
            /// <summary>
            ///auto generated</summary>
            public string LastName {
                get {
                    if ((this._AltatecOpts.Filters.GetFilter == null)) {
                        return this.__LastName;
                    }
                    else {
                        return ((string)(this._AltatecOpts.Filters.GetFilter(this, "LastName", this.__LastName)));
                    }
                }
                set {
                    object oret = this.SetFilter(value, "LastName");
                    if ((oret != null)) {
                        this.__LastName = ((string)(oret));
                    }
                }
            }
            
            /// <summary>
            ///auto generated</summary>
            public virtual string Xml {
                get {
                    return EmfXMLSerializer.ToXml(this, this.GetType());
                }
            }
            
            /// <summary>
            ///auto generated</summary>
            public static HolderStruct FromXml(string Xml) {
                HolderStruct Struct = ((HolderStruct)(EmfXMLSerializer.FromXml(Xml, typeof(HolderStruct))));
                Struct._DeserializeFixParents(null);
                return Struct;
            }
            
            /// <summary>
            ///auto generated</summary>
            public static HolderStruct FromXml(string Xml, EmfXmlOptions xmlOptions) {
                HolderStruct Struct = ((HolderStruct)(EmfXMLSerializer.FromXml(Xml, typeof(HolderStruct))));
                Struct._AltatecOpts = xmlOptions;
                Struct._DeserializeFixParents(null);
                return Struct;
            }
            
            /// <summary>
            ///auto generated</summary>
            public static HolderStruct FromLegacyXml(string Xml, EmfXmlOptions xmlOptions) {
                HolderStruct Struct = new HolderStruct(xmlOptions);
                EmfXMLSerializer.FromLegacyXml(Xml, Struct);
                return Struct;
            }
            
            /// <summary>
            ///auto generated</summary>
            public static HolderStruct FromLegacyXml(string Xml) {
                HolderStruct Struct = new HolderStruct(true, false);
                EmfXMLSerializer.FromLegacyXml(Xml, Struct);
                return Struct;
            }
            
            /// <summary>
            ///auto generated</summary>
            public override void InitAttrs() {
                base.InitAttrs();
            }
            
            /// <summary>
            ///auto generated</summary>
            public override void ClearAttributes() {
                base.ClearAttributes();
            }
            
            /// <summary>
            ///auto generated</summary>
            public HolderStruct(IEmfXML parentObj) : 
                    base(parentObj) {
                this.ClearAttributes();
                this.InitAttrs();
            }
            
            /// <summary>
            ///auto generated</summary>
            public HolderStruct(EmfXmlOptions opts) : 
                    base(opts) {
                this.ClearAttributes();
                this.InitAttrs();
            }
            
            /// <summary>
            ///auto generated</summary>
            public HolderStruct() : 
                    base(null) {
                this.ClearAttributes();
                this.InitAttrs();
            }
            
            /// <summary>
            ///auto generated</summary>
            public HolderStruct(bool DefaultCreate, bool DefaultAttributes) : 
                    base(null) {
                this._AltatecOpts.DefaultCreate = DefaultCreate;
                this._AltatecOpts.DefaultAttributes = DefaultAttributes;
                this.ClearAttributes();
                this.InitAttrs();
            }
            
            /// <summary>
            ///auto generated</summary>
            public override void _DeserializeFixParents(IEmfXML parentObj) {
                base._DeserializeFixParents(parentObj);
                if ((this._AltatecOpts.Filters.SetFilter != null)) {
                    this.Title = this.__Title;
                    this.FirstNames = this.__FirstNames;
                    this.RefID = this.__RefID;
                    this.DBID = this.__DBID;
                    this.LastName = this.__LastName;
                }
            }
            
            /// <summary>
            ///auto generated</summary>
            public bool Title_IsDefined {
                get {
                    return (!(this.__Title == null));
                }
            }
            
            /// <summary>
            ///auto generated</summary>
            public bool LastName_IsDefined {
                get {
                    return (!(this.__LastName == null));
                }
            }
            
            /// <summary>
            ///auto generated</summary>
            public bool FirstNames_IsDefined {
                get {
                    return (!(this.__FirstNames == null));
                }
            }
        }
        
        /// <summary>
        ///auto generated</summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
        [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord", IsNullable=false)]
        public class PatientAppointmentList : EmfXmlBaseType, IEmfXMLRootElement, IEmfXML {
            
            private AppointmentStructCollection __Appointment;
            
            /// <summary>
            ///auto generated</summary>
            [XmlElementAttribute("Appointment", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
            public AppointmentStruct[] _Appointment {
                get {
                    return AppointmentStructCollection.ToArray(this.__Appointment);
                }
                set {
                    this.__Appointment = AppointmentStructCollection.FromArray(value);
                    if ((this.__Appointment != null)) {
                        this.__Appointment._DeserializeFixParents(this);
                    }
                }
            }
            
            /// <summary>
            ///auto generated</summary>
            [XmlIgnoreAttribute()]
            public AppointmentStructCollection Appointment {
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
            
            /// <summary>
            ///auto generated</summary>
            public virtual string Xml {
                get {
                    return EmfXMLSerializer.ToXml(this, this.GetType());
                }
            }
            
            /// <summary>
            ///auto generated</summary>
            public static PatientAppointmentList FromXml(string Xml) {
                PatientAppointmentList Struct = ((PatientAppointmentList)(EmfXMLSerializer.FromXml(Xml, typeof(PatientAppointmentList))));
                Struct._DeserializeFixParents(null);
                return Struct;
            }
            
            /// <summary>
            ///auto generated</summary>
            public static PatientAppointmentList FromXml(string Xml, EmfXmlOptions xmlOptions) {
                PatientAppointmentList Struct = ((PatientAppointmentList)(EmfXMLSerializer.FromXml(Xml, typeof(PatientAppointmentList))));
                Struct._AltatecOpts = xmlOptions;
                Struct._DeserializeFixParents(null);
                return Struct;
            }
            
            /// <summary>
            ///auto generated</summary>
            public static PatientAppointmentList FromLegacyXml(string Xml, EmfXmlOptions xmlOptions) {
                PatientAppointmentList Struct = new PatientAppointmentList(xmlOptions);
                EmfXMLSerializer.FromLegacyXml(Xml, Struct);
                return Struct;
            }
            
            /// <summary>
            ///auto generated</summary>
            public static PatientAppointmentList FromLegacyXml(string Xml) {
                PatientAppointmentList Struct = new PatientAppointmentList(true, false);
                EmfXMLSerializer.FromLegacyXml(Xml, Struct);
                return Struct;
            }
            
            /// <summary>
            ///auto generated</summary>
            public override void InitAttrs() {
                base.InitAttrs();
            }
            
            /// <summary>
            ///auto generated</summary>
            public override void ClearAttributes() {
                base.ClearAttributes();
            }
            
            /// <summary>
            ///auto generated</summary>
            public PatientAppointmentList(IEmfXML parentObj) : 
                    base(parentObj) {
                this.ClearAttributes();
                this.InitAttrs();
            }
            
            /// <summary>
            ///auto generated</summary>
            public PatientAppointmentList(EmfXmlOptions opts) : 
                    base(opts) {
                this.ClearAttributes();
                this.InitAttrs();
            }
            
            /// <summary>
            ///auto generated</summary>
            public PatientAppointmentList() : 
                    base(null) {
                this.ClearAttributes();
                this.InitAttrs();
            }
            
            /// <summary>
            ///auto generated</summary>
            public PatientAppointmentList(bool DefaultCreate, bool DefaultAttributes) : 
                    base(null) {
                this._AltatecOpts.DefaultCreate = DefaultCreate;
                this._AltatecOpts.DefaultAttributes = DefaultAttributes;
                this.ClearAttributes();
                this.InitAttrs();
            }
            
            /// <summary>
            ///auto generated</summary>
            public override void _DeserializeFixParents(IEmfXML parentObj) {
                base._DeserializeFixParents(parentObj);
                if ((this.__Appointment != null)) {
                    this.__Appointment._DeserializeFixParents(this);
                }
            }
            
            /// <summary>
            ///auto generated</summary>
            public bool Appointment_IsDefined {
                get {
                    if ((this.__Appointment == null)) {
                        return false;
                    }
                    if ((this.__Appointment != null)) {
                        return this.__Appointment._IsDefined();
                    }
                    return true;
                }
            }
            
            /// <summary>
            ///auto generated</summary>
            public string TargetNamespace() {
                return "http://www.altatec.com/emisopen/MedicalRecord";
            }
            
            /// <summary>
            ///auto generated</summary>
            public System.Xml.Serialization.XmlSerializerNamespaces GetNamespaces() {
                System.Xml.Serialization.XmlSerializerNamespaces Space = new System.Xml.Serialization.XmlSerializerNamespaces();
                Space.Add("", "http://www.altatec.com/emisopen/MedicalRecord");
                Space.Add("xs", "http://www.w3.org/2001/XMLSchema");
                Space.Add("xsi", "http://www.w3.org/2001/XMLSchema-instance");
                return Space;
            }
            
            /// <summary>
            ///auto generated</summary>
            public string RootElementName {
                get {
                    return "PatientAppointmentList";
                }
            }

            /// <summary>
            ///auto generated</summary>
            public string _xmlRootXSD {
                get {
                    return "EomGetPatientAppointments.xsd";
                }
            }

            /// <summary>
            ///auto generated</summary>
            public bool Validate(out string error) {
                EmfXmlValidation v = new EmfXmlValidation();
                return v.Validate(Xml, this, Assembly.GetExecutingAssembly(), out error);
            }
            
            /// <summary>
            ///auto generated</summary>
            public static bool Validate(string xml, out string error) {
                EmfXmlValidation v = new EmfXmlValidation();
                return v.Validate(xml, "EomGetPatientAppointments.xsd", Assembly.GetExecutingAssembly(), out error);
            }
            
            /// <summary>
            ///auto generated</summary>
            public string RootXML() {
                return this.Xml;
            }
        }
    }
}

#pragma warning restore 1591
