namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37 {
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;
using Altatec.MessageFramework.Xml;
    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class AppointmentType : IdentType {
        
        private IdentType __SessionHolder;
        
        private IdentType __LocationID;
        
        private string __AssignedDate;
        
        private string __Time;
        
        private AppointmentTypeSite __Site;
        
        private string __SessionID;
        
        private string __Reason;
        
        private float __Duration;
        
        private bool __DurationSpecified;
        
        private string __RUB;
        
        [System.Xml.Serialization.XmlElementAttribute("SessionHolder", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public IdentType SessionHolder {
            get {
                if ((_AltatecOpts.DefaultCreate)) {
                    if ((__SessionHolder == null)) {
                        __SessionHolder = new IdentType(this);
                    }
                }
                return this.__SessionHolder;
            }
            set {
                this.__SessionHolder = value;
                if ((__SessionHolder != null)) {
                    __SessionHolder._DeserializeFixParents(this);
                }
            }
        }
        #region Xml Element _IsDefined()
        public bool SessionHolder_IsDefined {
            get {
                if ((__SessionHolder == null)) {
                    return false;
                }
                else {
                    if ((__SessionHolder != null)) {
                        return __SessionHolder._IsDefined();
                    }
                    else {
                        return true;
                    }
                }
            }
        }
        #endregion
        
        [System.Xml.Serialization.XmlElementAttribute("LocationID", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public IdentType LocationID {
            get {
                if ((_AltatecOpts.DefaultCreate)) {
                    if ((__LocationID == null)) {
                        __LocationID = new IdentType(this);
                    }
                }
                return this.__LocationID;
            }
            set {
                this.__LocationID = value;
                if ((__LocationID != null)) {
                    __LocationID._DeserializeFixParents(this);
                }
            }
        }
        #region Xml Element _IsDefined()
        public bool LocationID_IsDefined {
            get {
                if ((__LocationID == null)) {
                    return false;
                }
                else {
                    if ((__LocationID != null)) {
                        return __LocationID._IsDefined();
                    }
                    else {
                        return true;
                    }
                }
            }
        }
        #endregion
        
        public string AssignedDate {
            get {
                if ((_AltatecOpts.Filters.GetFilter == null)) {
                    return this.__AssignedDate;
                }
                else {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "AssignedDate", __AssignedDate)));
                }
            }
            set {
                object tmp = SetFilter(value, "AssignedDate");
                if ((tmp != null)) {
                    this.__AssignedDate = ((string)(tmp));
                }
            }
        }
        #region Xml Element _IsDefined()
        public bool AssignedDate_IsDefined {
            get {
                if ((__AssignedDate == null)) {
                    return false;
                }
                else {
                    return true;
                }
            }
        }
        #endregion
        
        public string Time {
            get {
                if ((_AltatecOpts.Filters.GetFilter == null)) {
                    return this.__Time;
                }
                else {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "Time", __Time)));
                }
            }
            set {
                object tmp = SetFilter(value, "Time");
                if ((tmp != null)) {
                    this.__Time = ((string)(tmp));
                }
            }
        }
        #region Xml Element _IsDefined()
        public bool Time_IsDefined {
            get {
                if ((__Time == null)) {
                    return false;
                }
                else {
                    return true;
                }
            }
        }
        #endregion
        
        [System.Xml.Serialization.XmlElementAttribute("Site", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public AppointmentTypeSite Site {
            get {
                if ((_AltatecOpts.DefaultCreate)) {
                    if ((__Site == null)) {
                        __Site = new AppointmentTypeSite(this);
                    }
                }
                return this.__Site;
            }
            set {
                this.__Site = value;
                if ((__Site != null)) {
                    __Site._DeserializeFixParents(this);
                }
            }
        }
        #region Xml Element _IsDefined()
        public bool Site_IsDefined {
            get {
                if ((__Site == null)) {
                    return false;
                }
                else {
                    if ((__Site != null)) {
                        return __Site._IsDefined();
                    }
                    else {
                        return true;
                    }
                }
            }
        }
        #endregion
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string SessionID {
            get {
                if ((_AltatecOpts.Filters.GetFilter == null)) {
                    return this.__SessionID;
                }
                else {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "SessionID", __SessionID)));
                }
            }
            set {
                object tmp = SetFilter(value, "SessionID");
                if ((tmp != null)) {
                    this.__SessionID = ((string)(tmp));
                }
            }
        }
        #region Xml Element _IsDefined()
        public bool SessionID_IsDefined {
            get {
                if ((__SessionID == null)) {
                    return false;
                }
                else {
                    return true;
                }
            }
        }
        #endregion
        
        public string Reason {
            get {
                if ((_AltatecOpts.Filters.GetFilter == null)) {
                    return this.__Reason;
                }
                else {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "Reason", __Reason)));
                }
            }
            set {
                object tmp = SetFilter(value, "Reason");
                if ((tmp != null)) {
                    this.__Reason = ((string)(tmp));
                }
            }
        }
        #region Xml Element _IsDefined()
        public bool Reason_IsDefined {
            get {
                if ((__Reason == null)) {
                    return false;
                }
                else {
                    return true;
                }
            }
        }
        #endregion
        
        public float Duration {
            get {
                if ((_AltatecOpts.Filters.GetFilter == null)) {
                    return this.__Duration;
                }
                else {
                    return ((float)(_AltatecOpts.Filters.GetFilter(this, "Duration", __Duration)));
                }
            }
            set {
                object tmp = SetFilter(value, "Duration");
                if ((tmp != null)) {
                    this.__Duration = ((float)(tmp));
                }
                DurationSpecified = !((tmp == null));
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DurationSpecified {
            get {
                return this.__DurationSpecified;
            }
            set {
                this.__DurationSpecified = value;
            }
        }
        
        public string RUB {
            get {
                if ((_AltatecOpts.Filters.GetFilter == null)) {
                    return this.__RUB;
                }
                else {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "RUB", __RUB)));
                }
            }
            set {
                object tmp = SetFilter(value, "RUB");
                if ((tmp != null)) {
                    this.__RUB = ((string)(tmp));
                }
            }
        }
        #region Xml Element _IsDefined()
        public bool RUB_IsDefined {
            get {
                if ((__RUB == null)) {
                    return false;
                }
                else {
                    return true;
                }
            }
        }
        #endregion
        
        #region Xml Serializer
        public override string Xml {
            get {
                return EmfXMLSerializer.ToXml(this, GetType());
            }
        }
        
        public static AppointmentType FromXml(string Xml) {
            AppointmentType t = ((AppointmentType)(EmfXMLSerializer.FromXml(Xml, typeof(AppointmentType))));
            t._DeserializeFixParents(null);
            return t;
        }
        public static AppointmentType FromXml(string Xml, EmfXmlOptions xmlOptions) {
            AppointmentType t = ((AppointmentType)(EmfXMLSerializer.FromXml(Xml, typeof(AppointmentType))));
            t._AltatecOpts = xmlOptions;
            t._DeserializeFixParents(null);
            return t;
        }
        /// <summary>
        /// This method deserializes the given legacy xml into a new object of AppointmentType
        /// </summary>
        public static AppointmentType FromLegacyXml(string Xml, EmfXmlOptions xmlOptions) {
            AppointmentType t = new AppointmentType(xmlOptions);
            EmfXMLSerializer.FromLegacyXml(Xml, t);
            return t;
        }
        public static AppointmentType FromLegacyXml(string Xml) {
            AppointmentType t = new AppointmentType(true, false);
            EmfXMLSerializer.FromLegacyXml(Xml, t);
            return t;
        }
        
        #endregion

        #region Init/Clear attributes
        public override void InitAttrs() {
            base.InitAttrs();
        }
        public override void ClearAttributes() {
            base.ClearAttributes();
            DurationSpecified = false;
        }
        #endregion
        #region Constructors
        public AppointmentType(IEmfXML parentObj) : 
                base(parentObj) {
            ClearAttributes();
            InitAttrs();
        }
        public AppointmentType(EmfXmlOptions opts) : 
                base(opts) {
            ClearAttributes();
            InitAttrs();
        }
        public AppointmentType() : 
                base((IEmfXML)null) {
            ClearAttributes();
            InitAttrs();
        }
        public AppointmentType(bool DefaultCreate, bool DefaultAttributes) : 
                base((IEmfXML)null) {
            _AltatecOpts.DefaultCreate = DefaultCreate;
            _AltatecOpts.DefaultAttributes = DefaultAttributes;
            ClearAttributes();
            InitAttrs();
        }
        
        #endregion
        #region _DeserializeFixParents
        public override void _DeserializeFixParents(IEmfXML parentObj) {
            base._DeserializeFixParents(parentObj);
            if ((__Site != null)) {
                __Site._DeserializeFixParents(this);
            }
            if ((__SessionHolder != null)) {
                __SessionHolder._DeserializeFixParents(this);
            }
            if ((__LocationID != null)) {
                __LocationID._DeserializeFixParents(this);
            }
            // Run filters if they exist
            if ((_AltatecOpts.Filters.SetFilter != null)) {
                if (DurationSpecified) {
                    // Run filter if specified
                    Duration = __Duration;
                }
                Time = __Time;
                AssignedDate = __AssignedDate;
                RUB = __RUB;
                SessionID = __SessionID;
                Reason = __Reason;
            }
        }
        #endregion
    }
    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class AppointmentTypeSite : EmfXmlBaseType {
        
        private string __ID;
        
        private string __Name;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string ID {
            get {
                if ((_AltatecOpts.Filters.GetFilter == null)) {
                    return this.__ID;
                }
                else {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "ID", __ID)));
                }
            }
            set {
                object tmp = SetFilter(value, "ID");
                if ((tmp != null)) {
                    this.__ID = ((string)(tmp));
                }
            }
        }
        #region Xml Element _IsDefined()
        public bool ID_IsDefined {
            get {
                if ((__ID == null)) {
                    return false;
                }
                else {
                    return true;
                }
            }
        }
        #endregion
        
        public string Name {
            get {
                if ((_AltatecOpts.Filters.GetFilter == null)) {
                    return this.__Name;
                }
                else {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "Name", __Name)));
                }
            }
            set {
                object tmp = SetFilter(value, "Name");
                if ((tmp != null)) {
                    this.__Name = ((string)(tmp));
                }
            }
        }
        #region Xml Element _IsDefined()
        public bool Name_IsDefined {
            get {
                if ((__Name == null)) {
                    return false;
                }
                else {
                    return true;
                }
            }
        }
        #endregion
        
        #region Xml Serializer
        public virtual string Xml {
            get {
                return EmfXMLSerializer.ToXml(this, GetType());
            }
        }
        
        public static AppointmentTypeSite FromXml(string Xml) {
            AppointmentTypeSite t = ((AppointmentTypeSite)(EmfXMLSerializer.FromXml(Xml, typeof(AppointmentTypeSite))));
            t._DeserializeFixParents(null);
            return t;
        }
        public static AppointmentTypeSite FromXml(string Xml, EmfXmlOptions xmlOptions) {
            AppointmentTypeSite t = ((AppointmentTypeSite)(EmfXMLSerializer.FromXml(Xml, typeof(AppointmentTypeSite))));
            t._AltatecOpts = xmlOptions;
            t._DeserializeFixParents(null);
            return t;
        }
        /// <summary>
        /// This method deserializes the given legacy xml into a new object of AppointmentTypeSite
        /// </summary>
        public static AppointmentTypeSite FromLegacyXml(string Xml, EmfXmlOptions xmlOptions) {
            AppointmentTypeSite t = new AppointmentTypeSite(xmlOptions);
            EmfXMLSerializer.FromLegacyXml(Xml, t);
            return t;
        }
        public static AppointmentTypeSite FromLegacyXml(string Xml) {
            AppointmentTypeSite t = new AppointmentTypeSite(true, false);
            EmfXMLSerializer.FromLegacyXml(Xml, t);
            return t;
        }
        
        #endregion

        #region Init/Clear attributes
        public override void InitAttrs() {
            base.InitAttrs();
        }
        public override void ClearAttributes() {
            base.ClearAttributes();
        }
        #endregion
        #region Constructors
        public AppointmentTypeSite(IEmfXML parentObj) : 
                base(parentObj) {
            ClearAttributes();
            InitAttrs();
        }
        public AppointmentTypeSite(EmfXmlOptions opts) : 
                base(opts) {
            ClearAttributes();
            InitAttrs();
        }
        public AppointmentTypeSite() : 
                base(null) {
            ClearAttributes();
            InitAttrs();
        }
        public AppointmentTypeSite(bool DefaultCreate, bool DefaultAttributes) : 
                base(null) {
            _AltatecOpts.DefaultCreate = DefaultCreate;
            _AltatecOpts.DefaultAttributes = DefaultAttributes;
            ClearAttributes();
            InitAttrs();
        }
        
        #endregion
        #region _DeserializeFixParents
        public override void _DeserializeFixParents(IEmfXML parentObj) {
            base._DeserializeFixParents(parentObj);
            // Run filters if they exist
            if ((_AltatecOpts.Filters.SetFilter != null)) {
                ID = __ID;
                Name = __Name;
            }
        }
        #endregion
    }
    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord", IsNullable=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class AppointmentListType : EmfXmlBaseType {
        
        private AppointmentTypeCollection __Appointment;

        [System.Xml.Serialization.XmlElementAttribute("Appointment", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public AppointmentType[] _Appointment {
            get {
                return AppointmentTypeCollection.ToArray(__Appointment);
            }
            set {
                __Appointment = AppointmentTypeCollection.FromArray(value);
                if ((__Appointment != null)) {
                    __Appointment._DeserializeFixParents(this);
                }
            }
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public AppointmentTypeCollection Appointment {
            get {
                if ((__Appointment == null)) {
                    __Appointment = new AppointmentTypeCollection(this);
                }
                return this.__Appointment;
            }
            set {
                this.__Appointment = value;
                if ((__Appointment != null)) {
                    __Appointment._DeserializeFixParents(this);
                }
            }
        }
        #region Xml Element _IsDefined()
        public bool Appointment_IsDefined {
            get {
                if ((__Appointment == null)) {
                    return false;
                }
                else {
                    if ((__Appointment != null)) {
                        return __Appointment._IsDefined();
                    }
                    else {
                        return true;
                    }
                }
            }
        }
        #endregion
        #region Xml Serializer
        public virtual string Xml {
            get {
                return EmfXMLSerializer.ToXml(this, GetType());
            }
        }
        
        public static AppointmentListType FromXml(string Xml) {
            AppointmentListType t = ((AppointmentListType)(EmfXMLSerializer.FromXml(Xml, typeof(AppointmentListType))));
            t._DeserializeFixParents(null);
            return t;
        }
        public static AppointmentListType FromXml(string Xml, EmfXmlOptions xmlOptions) {
            AppointmentListType t = ((AppointmentListType)(EmfXMLSerializer.FromXml(Xml, typeof(AppointmentListType))));
            t._AltatecOpts = xmlOptions;
            t._DeserializeFixParents(null);
            return t;
        }
        /// <summary>
        /// This method deserializes the given legacy xml into a new object of AppointmentListType
        /// </summary>
        public static AppointmentListType FromLegacyXml(string Xml, EmfXmlOptions xmlOptions) {
            AppointmentListType t = new AppointmentListType(xmlOptions);
            EmfXMLSerializer.FromLegacyXml(Xml, t);
            return t;
        }
        public static AppointmentListType FromLegacyXml(string Xml) {
            AppointmentListType t = new AppointmentListType(true, false);
            EmfXMLSerializer.FromLegacyXml(Xml, t);
            return t;
        }
        
        #endregion

        #region Init/Clear attributes
        public override void InitAttrs() {
            base.InitAttrs();
        }
        public override void ClearAttributes() {
            base.ClearAttributes();
        }
        #endregion
        #region Constructors
        public AppointmentListType(IEmfXML parentObj) : 
                base(parentObj) {
            ClearAttributes();
            InitAttrs();
        }
        public AppointmentListType(EmfXmlOptions opts) : 
                base(opts) {
            ClearAttributes();
            InitAttrs();
        }
        public AppointmentListType() : 
                base(null) {
            ClearAttributes();
            InitAttrs();
        }
        public AppointmentListType(bool DefaultCreate, bool DefaultAttributes) : 
                base(null) {
            _AltatecOpts.DefaultCreate = DefaultCreate;
            _AltatecOpts.DefaultAttributes = DefaultAttributes;
            ClearAttributes();
            InitAttrs();
        }
        
        #endregion
        #region _DeserializeFixParents
        public override void _DeserializeFixParents(IEmfXML parentObj) {
            base._DeserializeFixParents(parentObj);
            if ((__Appointment != null)) {
                __Appointment._DeserializeFixParents(this);
            }
        }
        #endregion
    }
    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord", IsNullable=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class NoteListType : EmfXmlBaseType {
        
        private NoteTypeCollection __Note;

        [System.Xml.Serialization.XmlElementAttribute("Note", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public NoteType[] _Note {
            get {
                return NoteTypeCollection.ToArray(__Note);
            }
            set {
                __Note = NoteTypeCollection.FromArray(value);
                if ((__Note != null)) {
                    __Note._DeserializeFixParents(this);
                }
            }
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public NoteTypeCollection Note {
            get {
                if ((__Note == null)) {
                    __Note = new NoteTypeCollection(this);
                }
                return this.__Note;
            }
            set {
                this.__Note = value;
                if ((__Note != null)) {
                    __Note._DeserializeFixParents(this);
                }
            }
        }
        #region Xml Element _IsDefined()
        public bool Note_IsDefined {
            get {
                if ((__Note == null)) {
                    return false;
                }
                else {
                    if ((__Note != null)) {
                        return __Note._IsDefined();
                    }
                    else {
                        return true;
                    }
                }
            }
        }
        #endregion
        #region Xml Serializer
        public virtual string Xml {
            get {
                return EmfXMLSerializer.ToXml(this, GetType());
            }
        }
        
        public static NoteListType FromXml(string Xml) {
            NoteListType t = ((NoteListType)(EmfXMLSerializer.FromXml(Xml, typeof(NoteListType))));
            t._DeserializeFixParents(null);
            return t;
        }
        public static NoteListType FromXml(string Xml, EmfXmlOptions xmlOptions) {
            NoteListType t = ((NoteListType)(EmfXMLSerializer.FromXml(Xml, typeof(NoteListType))));
            t._AltatecOpts = xmlOptions;
            t._DeserializeFixParents(null);
            return t;
        }
        /// <summary>
        /// This method deserializes the given legacy xml into a new object of NoteListType
        /// </summary>
        public static NoteListType FromLegacyXml(string Xml, EmfXmlOptions xmlOptions) {
            NoteListType t = new NoteListType(xmlOptions);
            EmfXMLSerializer.FromLegacyXml(Xml, t);
            return t;
        }
        public static NoteListType FromLegacyXml(string Xml) {
            NoteListType t = new NoteListType(true, false);
            EmfXMLSerializer.FromLegacyXml(Xml, t);
            return t;
        }
        
        #endregion

        #region Init/Clear attributes
        public override void InitAttrs() {
            base.InitAttrs();
        }
        public override void ClearAttributes() {
            base.ClearAttributes();
        }
        #endregion
        #region Constructors
        public NoteListType(IEmfXML parentObj) : 
                base(parentObj) {
            ClearAttributes();
            InitAttrs();
        }
        public NoteListType(EmfXmlOptions opts) : 
                base(opts) {
            ClearAttributes();
            InitAttrs();
        }
        public NoteListType() : 
                base(null) {
            ClearAttributes();
            InitAttrs();
        }
        public NoteListType(bool DefaultCreate, bool DefaultAttributes) : 
                base(null) {
            _AltatecOpts.DefaultCreate = DefaultCreate;
            _AltatecOpts.DefaultAttributes = DefaultAttributes;
            ClearAttributes();
            InitAttrs();
        }
        
        #endregion
        #region _DeserializeFixParents
        public override void _DeserializeFixParents(IEmfXML parentObj) {
            base._DeserializeFixParents(parentObj);
            if ((__Note != null)) {
                __Note._DeserializeFixParents(this);
            }
        }
        #endregion
    }
}
