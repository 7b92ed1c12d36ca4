using Altatec.MessageFramework.Xml;
using System;

namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35 {
    
///<remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
public class RegistrationHistoryType : EmfXmlBaseType {

    private string __DateRegistered;

    private string __DateDeregistered;

    private IntegerCodeType __PatientType;

    /// <summary>
    ///DateRegistered element
    /// </summary>
    public string DateRegistered {
        get {
            if ((this._AltatecOpts.Filters.GetFilter == null)) {
                return this.__DateRegistered;
            }
            else {
                return ((string)(this._AltatecOpts.Filters.GetFilter(this, "DateRegistered", this.__DateRegistered)));
            }
        }
        set {
            object result = this.SetFilter(value, "DateRegistered");
            if ((result != null)) {
                this.__DateRegistered = ((string)(result));
            }
        }
    }

    /// <summary>
    ///DateDeregistered element
    /// </summary>
    public string DateDeregistered {
        get {
            if ((this._AltatecOpts.Filters.GetFilter == null)) {
                return this.__DateDeregistered;
            }
            else {
                return ((string)(this._AltatecOpts.Filters.GetFilter(this, "DateDeregistered", this.__DateDeregistered)));
            }
        }
        set {
            object result = this.SetFilter(value, "DateDeregistered");
            if ((result != null)) {
                this.__DateDeregistered = ((string)(result));
            }
        }
    }

    /// <summary>
    ///PatientType element
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute("PatientType", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
    public IntegerCodeType PatientType {
        get {
            if (this._AltatecOpts.DefaultCreate) {
                if ((this.__PatientType == null)) {
                    this.__PatientType = new IntegerCodeType(this);
                }
            }
            return this.__PatientType;
        }
        set {
            this.__PatientType = value;
            if ((this.__PatientType != null)) {
                this.__PatientType._DeserializeFixParents(this);
            }
        }
    }
    
    public virtual string Xml {
        get {
            return EmfXMLSerializer.ToXml(this, this.GetType());
        }
    }
    
    
    public static new RegistrationHistoryType FromXml(string Xml) {
        System.Type type = typeof(RegistrationHistoryType);
        RegistrationHistoryType result;
        result = ((RegistrationHistoryType)(EmfXMLSerializer.FromXml(Xml, type)));
        result._DeserializeFixParents(null);
        return result;
    }

    public static new RegistrationHistoryType FromXml(string Xml, EmfXmlOptions xmlOptions) {
        System.Type type = typeof(RegistrationHistoryType);
        RegistrationHistoryType result;
        result = ((RegistrationHistoryType)(EmfXMLSerializer.FromXml(Xml, type)));
        result._AltatecOpts = xmlOptions;
        result._DeserializeFixParents(null);
        return result;
    }

    public static new RegistrationHistoryType FromLegacyXml(string Xml, EmfXmlOptions xmlOptions) {
        RegistrationHistoryType obj = new RegistrationHistoryType(xmlOptions);
        EmfXMLSerializer.FromLegacyXml(Xml, obj);
        return obj;
    }

    public static new RegistrationHistoryType FromLegacyXml(string Xml) {
        RegistrationHistoryType obj = new RegistrationHistoryType(true, false);
        EmfXMLSerializer.FromLegacyXml(Xml, obj);
        return obj;
    }
    
    
    public override void InitAttrs() {
        base.InitAttrs();
    }
    
    public override void ClearAttributes() {
        base.ClearAttributes();
    }

    public RegistrationHistoryType(IEmfXML parentObj) : 
            base(parentObj) {
        this.ClearAttributes();
        this.InitAttrs();
    }
    
    public RegistrationHistoryType(EmfXmlOptions opts) : 
            base(opts) {
        this.ClearAttributes();
        this.InitAttrs();
    }
    
    public RegistrationHistoryType() : 
            base(null) {
        this.ClearAttributes();
        this.InitAttrs();
    }

    public RegistrationHistoryType(bool DefaultCreate, bool DefaultAttributes) : 
            base(null) {
        this._AltatecOpts.DefaultCreate = DefaultCreate;
        this._AltatecOpts.DefaultAttributes = DefaultAttributes;
        this.ClearAttributes();
        this.InitAttrs();
    }

    public override void _DeserializeFixParents(IEmfXML parentObj) {
        // run the base function on the new object
        base._DeserializeFixParents(parentObj);
        if (this.__PatientType != null) {
            this.__PatientType._DeserializeFixParents(this);
                    }
        // special: run clean up filter sets
        if (this._AltatecOpts.Filters.SetFilter != null) {
            this.DateRegistered = this.__DateRegistered;
            this.DateDeregistered = this.__DateDeregistered;
        }
    }
    
    /// <summary>
    ///PatientType element
    /// </summary>
    public bool PatientType_IsDefined {
        get {
            if (this.__PatientType == null)  return false;
            if ((this.__PatientType != null)) return ((IEmfXML)(this.__PatientType))._IsDefined();
            return true;
        }
    }
    
    /// <summary>
    ///DateDeregistered element
    /// </summary>
    public bool DateDeregistered_IsDefined {
        get {
            return this.__DateDeregistered != null;

        }
    }
    
    /// <summary>
    ///DateRegistered element
    /// </summary>
    public bool DateRegistered_IsDefined {
        get {
            return this.__DateRegistered != null;

        }
    }
}

///<remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
[System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord", IsNullable=true)]
public class AppointmentListType : EmfXmlBaseType {

    private AppointmentTypeCollection __Appointment;

    /// <summary>
    ///    Appointment array element
    ///</summary>
    [System.Xml.Serialization.XmlElementAttribute("Appointment", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
    public AppointmentType[] _Appointment {
        get {
            return AppointmentTypeCollection.ToArray(this.__Appointment);
        }
        set {
            this.__Appointment = AppointmentTypeCollection.FromArray(value);
            if ((this.__Appointment != null)) {
                this.__Appointment._DeserializeFixParents(this);
                            }
        }
    }

    /// <summary>
    ///    Appointment collection element
    ///</summary>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public AppointmentTypeCollection Appointment {
        get {
            if ((this.__Appointment == null)) {
                this.__Appointment = new AppointmentTypeCollection(this);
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
            return EmfXMLSerializer.ToXml(this, this.GetType());
        }
    }
    
    
    public static new AppointmentListType FromXml(string Xml) {
        System.Type type = typeof(AppointmentListType);
        AppointmentListType result;
        result = ((AppointmentListType)(EmfXMLSerializer.FromXml(Xml, type)));
        result._DeserializeFixParents(null);
        return result;
    }

    public static new AppointmentListType FromXml(string Xml, EmfXmlOptions xmlOptions) {
        System.Type type = typeof(AppointmentListType);
        AppointmentListType result;
        result = ((AppointmentListType)(EmfXMLSerializer.FromXml(Xml, type)));
        result._AltatecOpts = xmlOptions;
        result._DeserializeFixParents(null);
        return result;
    }

    public static new AppointmentListType FromLegacyXml(string Xml, EmfXmlOptions xmlOptions) {
        AppointmentListType obj = new AppointmentListType(xmlOptions);
        EmfXMLSerializer.FromLegacyXml(Xml, obj);
        return obj;
    }

    public static new AppointmentListType FromLegacyXml(string Xml) {
        AppointmentListType obj = new AppointmentListType(true, false);
        EmfXMLSerializer.FromLegacyXml(Xml, obj);
        return obj;
    }
    
    
    public override void InitAttrs() {
        base.InitAttrs();
    }
    
    public override void ClearAttributes() {
        base.ClearAttributes();
    }

    public AppointmentListType(IEmfXML parentObj) : 
            base(parentObj) {
        this.ClearAttributes();
        this.InitAttrs();
    }
    
    public AppointmentListType(EmfXmlOptions opts) : 
            base(opts) {
        this.ClearAttributes();
        this.InitAttrs();
    }
    
    public AppointmentListType() : 
            base(null) {
        this.ClearAttributes();
        this.InitAttrs();
    }

    public AppointmentListType(bool DefaultCreate, bool DefaultAttributes) : 
            base(null) {
        this._AltatecOpts.DefaultCreate = DefaultCreate;
        this._AltatecOpts.DefaultAttributes = DefaultAttributes;
        this.ClearAttributes();
        this.InitAttrs();
    }

    public override void _DeserializeFixParents(IEmfXML parentObj) {
        // run the base function on the new object
        base._DeserializeFixParents(parentObj);
        if (this.__Appointment != null) {
            this.__Appointment._DeserializeFixParents(this);
                    }
    }
    
    /// <summary>
    ///Appointment element
    /// </summary>
    public bool Appointment_IsDefined {
        get {
            if (this.__Appointment == null)  return false;
            if ((this.__Appointment != null)) return ((IEmfXML)(this.__Appointment))._IsDefined();
            return true;
        }
    }
}

///<remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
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

    /// <summary>
    ///SessionHolder element
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute("SessionHolder", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
    public IdentType SessionHolder {
        get {
            if (this._AltatecOpts.DefaultCreate) {
                if ((this.__SessionHolder == null)) {
                    this.__SessionHolder = new IdentType(this);
                }
            }
            return this.__SessionHolder;
        }
        set {
            this.__SessionHolder = value;
            if ((this.__SessionHolder != null)) {
                this.__SessionHolder._DeserializeFixParents(this);
            }
        }
    }

    /// <summary>
    ///LocationID element
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute("LocationID", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
    public IdentType LocationID {
        get {
            if (this._AltatecOpts.DefaultCreate) {
                if ((this.__LocationID == null)) {
                    this.__LocationID = new IdentType(this);
                }
            }
            return this.__LocationID;
        }
        set {
            this.__LocationID = value;
            if ((this.__LocationID != null)) {
                this.__LocationID._DeserializeFixParents(this);
            }
        }
    }

    /// <summary>
    ///AssignedDate element
    /// </summary>
    public string AssignedDate {
        get {
            if ((this._AltatecOpts.Filters.GetFilter == null)) {
                return this.__AssignedDate;
            }
            else {
                return ((string)(this._AltatecOpts.Filters.GetFilter(this, "AssignedDate", this.__AssignedDate)));
            }
        }
        set {
            object result = this.SetFilter(value, "AssignedDate");
            if ((result != null)) {
                this.__AssignedDate = ((string)(result));
            }
        }
    }

    /// <summary>
    ///Time element
    /// </summary>
    public string Time {
        get {
            if ((this._AltatecOpts.Filters.GetFilter == null)) {
                return this.__Time;
            }
            else {
                return ((string)(this._AltatecOpts.Filters.GetFilter(this, "Time", this.__Time)));
            }
        }
        set {
            object result = this.SetFilter(value, "Time");
            if ((result != null)) {
                this.__Time = ((string)(result));
            }
        }
    }

    /// <summary>
    ///Site element
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute("Site", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
    public AppointmentTypeSite Site {
        get {
            if (this._AltatecOpts.DefaultCreate) {
                if ((this.__Site == null)) {
                    this.__Site = new AppointmentTypeSite(this);
                }
            }
            return this.__Site;
        }
        set {
            this.__Site = value;
            if ((this.__Site != null)) {
                this.__Site._DeserializeFixParents(this);
            }
        }
    }

    /// <summary>
    ///SessionID element
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
    public string SessionID {
        get {
            if ((this._AltatecOpts.Filters.GetFilter == null)) {
                return this.__SessionID;
            }
            else {
                return ((string)(this._AltatecOpts.Filters.GetFilter(this, "SessionID", this.__SessionID)));
            }
        }
        set {
            object result = this.SetFilter(value, "SessionID");
            if ((result != null)) {
                this.__SessionID = ((string)(result));
            }
        }
    }

    /// <summary>
    ///Reason element
    /// </summary>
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
            object result = this.SetFilter(value, "Reason");
            if ((result != null)) {
                this.__Reason = ((string)(result));
            }
        }
    }

    /// <summary>
    ///Duration element
    /// </summary>
    public float Duration {
        get {
            if ((this._AltatecOpts.Filters.GetFilter == null)) {
                return this.__Duration;
            }
            else {
                return ((float)(this._AltatecOpts.Filters.GetFilter(this, "Duration", this.__Duration)));
            }
        }
        set {
            object result = this.SetFilter(value, "Duration");
            if ((result != null)) {
                this.__Duration = ((float)(result));
            }
            this.DurationSpecified = (result != null);
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool DurationSpecified {
        get {
            return this.__DurationSpecified;
        }
        set {
            this.__DurationSpecified = value;
        }
    }

    /// <summary>
    ///RUB element
    /// </summary>
    public string RUB {
        get {
            if ((this._AltatecOpts.Filters.GetFilter == null)) {
                return this.__RUB;
            }
            else {
                return ((string)(this._AltatecOpts.Filters.GetFilter(this, "RUB", this.__RUB)));
            }
        }
        set {
            object result = this.SetFilter(value, "RUB");
            if ((result != null)) {
                this.__RUB = ((string)(result));
            }
        }
    }
    
    public override string Xml {
        get {
            return EmfXMLSerializer.ToXml(this, this.GetType());
        }
    }
    
    
    public static new AppointmentType FromXml(string Xml) {
        System.Type type = typeof(AppointmentType);
        AppointmentType result;
        result = ((AppointmentType)(EmfXMLSerializer.FromXml(Xml, type)));
        result._DeserializeFixParents(null);
        return result;
    }

    public static new AppointmentType FromXml(string Xml, EmfXmlOptions xmlOptions) {
        System.Type type = typeof(AppointmentType);
        AppointmentType result;
        result = ((AppointmentType)(EmfXMLSerializer.FromXml(Xml, type)));
        result._AltatecOpts = xmlOptions;
        result._DeserializeFixParents(null);
        return result;
    }

    public static new AppointmentType FromLegacyXml(string Xml, EmfXmlOptions xmlOptions) {
        AppointmentType obj = new AppointmentType(xmlOptions);
        EmfXMLSerializer.FromLegacyXml(Xml, obj);
        return obj;
    }

    public static new AppointmentType FromLegacyXml(string Xml) {
        AppointmentType obj = new AppointmentType(true, false);
        EmfXMLSerializer.FromLegacyXml(Xml, obj);
        return obj;
    }
    
    
    public override void InitAttrs() {
        base.InitAttrs();
    }
    
    public override void ClearAttributes() {
        base.ClearAttributes();
        this.DurationSpecified = false;
    }

    public AppointmentType(IEmfXML parentObj) : 
            base(parentObj) {
        this.ClearAttributes();
        this.InitAttrs();
    }
    
    public AppointmentType(EmfXmlOptions opts) : 
            base(opts) {
        this.ClearAttributes();
        this.InitAttrs();
    }
    
    public AppointmentType() : 
            base(((IEmfXML)(null))) {
        this.ClearAttributes();
        this.InitAttrs();
    }

    public AppointmentType(bool DefaultCreate, bool DefaultAttributes) : 
            base(((IEmfXML)(null))) {
        this._AltatecOpts.DefaultCreate = DefaultCreate;
        this._AltatecOpts.DefaultAttributes = DefaultAttributes;
        this.ClearAttributes();
        this.InitAttrs();
    }

    public override void _DeserializeFixParents(IEmfXML parentObj) {
        // run the base function on the new object
        base._DeserializeFixParents(parentObj);
        if (this.__LocationID != null) {
            this.__LocationID._DeserializeFixParents(this);
        }
        if (this.__Site != null) {
            this.__Site._DeserializeFixParents(this);
        }
        if (this.__SessionHolder != null) {
            this.__SessionHolder._DeserializeFixParents(this);
                    }
        // special: run clean up filter sets
        if (this._AltatecOpts.Filters.SetFilter != null) {
            if ((this.DurationSpecified == true)) {
                this.Duration = this.__Duration;
            }
            this.AssignedDate = this.__AssignedDate;
            this.RUB = this.__RUB;
            this.Time = this.__Time;
            this.SessionID = this.__SessionID;
            this.Reason = this.__Reason;
        }
    }
    
    /// <summary>
    ///SessionID element
    /// </summary>
    public bool SessionID_IsDefined {
        get {
            return this.__SessionID != null;

        }
    }
    
    /// <summary>
    ///Reason element
    /// </summary>
    public bool Reason_IsDefined {
        get {
            return this.__Reason != null;

        }
    }
    
    /// <summary>
    ///Time element
    /// </summary>
    public bool Time_IsDefined {
        get {
            return this.__Time != null;

        }
    }
    
    /// <summary>
    ///Site element
    /// </summary>
    public bool Site_IsDefined {
        get {
            if (this.__Site == null)  return false;
            if ((this.__Site != null)) return ((IEmfXML)(this.__Site))._IsDefined();
            return true;
        }
    }
    
    /// <summary>
    ///RUB element
    /// </summary>
    public bool RUB_IsDefined {
        get {
            return this.__RUB != null;

        }
    }
    
    /// <summary>
    ///SessionHolder element
    /// </summary>
    public bool SessionHolder_IsDefined {
        get {
            if (this.__SessionHolder == null)  return false;
            if ((this.__SessionHolder != null)) return ((IEmfXML)(this.__SessionHolder))._IsDefined();
            return true;
        }
    }
    
    /// <summary>
    ///LocationID element
    /// </summary>
    public bool LocationID_IsDefined {
        get {
            if (this.__LocationID == null)  return false;
            if ((this.__LocationID != null)) return ((IEmfXML)(this.__LocationID))._IsDefined();
            return true;
        }
    }
    
    /// <summary>
    ///AssignedDate element
    /// </summary>
    public bool AssignedDate_IsDefined {
        get {
            return this.__AssignedDate != null;

        }
    }
}

///<remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
public class AppointmentTypeSite : EmfXmlBaseType {

    private string __ID;

    private string __Name;

    /// <summary>
    ///ID element
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
    public string ID {
        get {
            if ((this._AltatecOpts.Filters.GetFilter == null)) {
                return this.__ID;
            }
            else {
                return ((string)(this._AltatecOpts.Filters.GetFilter(this, "ID", this.__ID)));
            }
        }
        set {
            object result = this.SetFilter(value, "ID");
            if ((result != null)) {
                this.__ID = ((string)(result));
            }
        }
    }

    /// <summary>
    ///Name element
    /// </summary>
    public string Name {
        get {
            if ((this._AltatecOpts.Filters.GetFilter == null)) {
                return this.__Name;
            }
            else {
                return ((string)(this._AltatecOpts.Filters.GetFilter(this, "Name", this.__Name)));
            }
        }
        set {
            object result = this.SetFilter(value, "Name");
            if ((result != null)) {
                this.__Name = ((string)(result));
            }
        }
    }
    
    public virtual string Xml {
        get {
            return EmfXMLSerializer.ToXml(this, this.GetType());
        }
    }
    
    
    public static new AppointmentTypeSite FromXml(string Xml) {
        System.Type type = typeof(AppointmentTypeSite);
        AppointmentTypeSite result;
        result = ((AppointmentTypeSite)(EmfXMLSerializer.FromXml(Xml, type)));
        result._DeserializeFixParents(null);
        return result;
    }

    public static new AppointmentTypeSite FromXml(string Xml, EmfXmlOptions xmlOptions) {
        System.Type type = typeof(AppointmentTypeSite);
        AppointmentTypeSite result;
        result = ((AppointmentTypeSite)(EmfXMLSerializer.FromXml(Xml, type)));
        result._AltatecOpts = xmlOptions;
        result._DeserializeFixParents(null);
        return result;
    }

    public static new AppointmentTypeSite FromLegacyXml(string Xml, EmfXmlOptions xmlOptions) {
        AppointmentTypeSite obj = new AppointmentTypeSite(xmlOptions);
        EmfXMLSerializer.FromLegacyXml(Xml, obj);
        return obj;
    }

    public static new AppointmentTypeSite FromLegacyXml(string Xml) {
        AppointmentTypeSite obj = new AppointmentTypeSite(true, false);
        EmfXMLSerializer.FromLegacyXml(Xml, obj);
        return obj;
    }
    
    
    public override void InitAttrs() {
        base.InitAttrs();
    }
    
    public override void ClearAttributes() {
        base.ClearAttributes();
    }

    public AppointmentTypeSite(IEmfXML parentObj) : 
            base(parentObj) {
        this.ClearAttributes();
        this.InitAttrs();
    }
    
    public AppointmentTypeSite(EmfXmlOptions opts) : 
            base(opts) {
        this.ClearAttributes();
        this.InitAttrs();
    }
    
    public AppointmentTypeSite() : 
            base(null) {
        this.ClearAttributes();
        this.InitAttrs();
    }

    public AppointmentTypeSite(bool DefaultCreate, bool DefaultAttributes) : 
            base(null) {
        this._AltatecOpts.DefaultCreate = DefaultCreate;
        this._AltatecOpts.DefaultAttributes = DefaultAttributes;
        this.ClearAttributes();
        this.InitAttrs();
    }

    public override void _DeserializeFixParents(IEmfXML parentObj) {
        // run the base function on the new object
        base._DeserializeFixParents(parentObj);
        // special: run clean up filter sets
        if (this._AltatecOpts.Filters.SetFilter != null) {
            this.ID = this.__ID;
            this.Name = this.__Name;
        }
    }
    
    /// <summary>
    ///ID element
    /// </summary>
    public bool ID_IsDefined {
        get {
            return this.__ID != null;

        }
    }
    
    /// <summary>
    ///Name element
    /// </summary>
    public bool Name_IsDefined {
        get {
            return this.__Name != null;

        }
    }
}

///<remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
[System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord", IsNullable=true)]
public class NoteListType : EmfXmlBaseType {

    private NoteTypeCollection __Note;

    /// <summary>
    ///    Note array element
    ///</summary>
    [System.Xml.Serialization.XmlElementAttribute("Note", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
    public NoteType[] _Note {
        get {
            return NoteTypeCollection.ToArray(this.__Note);
        }
        set {
            this.__Note = NoteTypeCollection.FromArray(value);
            if ((this.__Note != null)) {
                this.__Note._DeserializeFixParents(this);
                            }
        }
    }

    /// <summary>
    ///    Note collection element
    ///</summary>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public NoteTypeCollection Note {
        get {
            if ((this.__Note == null)) {
                this.__Note = new NoteTypeCollection(this);
            }
            return this.__Note;
        }
        set {
            this.__Note = value;
            if ((this.__Note != null)) {
                this.__Note._DeserializeFixParents(this);
            }
        }
    }
    
    public virtual string Xml {
        get {
            return EmfXMLSerializer.ToXml(this, this.GetType());
        }
    }
    
    
    public static new NoteListType FromXml(string Xml) {
        System.Type type = typeof(NoteListType);
        NoteListType result;
        result = ((NoteListType)(EmfXMLSerializer.FromXml(Xml, type)));
        result._DeserializeFixParents(null);
        return result;
    }

    public static new NoteListType FromXml(string Xml, EmfXmlOptions xmlOptions) {
        System.Type type = typeof(NoteListType);
        NoteListType result;
        result = ((NoteListType)(EmfXMLSerializer.FromXml(Xml, type)));
        result._AltatecOpts = xmlOptions;
        result._DeserializeFixParents(null);
        return result;
    }

    public static new NoteListType FromLegacyXml(string Xml, EmfXmlOptions xmlOptions) {
        NoteListType obj = new NoteListType(xmlOptions);
        EmfXMLSerializer.FromLegacyXml(Xml, obj);
        return obj;
    }

    public static new NoteListType FromLegacyXml(string Xml) {
        NoteListType obj = new NoteListType(true, false);
        EmfXMLSerializer.FromLegacyXml(Xml, obj);
        return obj;
    }
    
    
    public override void InitAttrs() {
        base.InitAttrs();
    }
    
    public override void ClearAttributes() {
        base.ClearAttributes();
    }

    public NoteListType(IEmfXML parentObj) : 
            base(parentObj) {
        this.ClearAttributes();
        this.InitAttrs();
    }
    
    public NoteListType(EmfXmlOptions opts) : 
            base(opts) {
        this.ClearAttributes();
        this.InitAttrs();
    }
    
    public NoteListType() : 
            base(null) {
        this.ClearAttributes();
        this.InitAttrs();
    }

    public NoteListType(bool DefaultCreate, bool DefaultAttributes) : 
            base(null) {
        this._AltatecOpts.DefaultCreate = DefaultCreate;
        this._AltatecOpts.DefaultAttributes = DefaultAttributes;
        this.ClearAttributes();
        this.InitAttrs();
    }

    public override void _DeserializeFixParents(IEmfXML parentObj) {
        // run the base function on the new object
        base._DeserializeFixParents(parentObj);
        if (this.__Note != null) {
            this.__Note._DeserializeFixParents(this);
                    }
    }
    
    /// <summary>
    ///Note element
    /// </summary>
    public bool Note_IsDefined {
        get {
            if (this.__Note == null)  return false;
            if ((this.__Note != null)) return ((IEmfXML)(this.__Note))._IsDefined();
            return true;
        }
    }
}
}
