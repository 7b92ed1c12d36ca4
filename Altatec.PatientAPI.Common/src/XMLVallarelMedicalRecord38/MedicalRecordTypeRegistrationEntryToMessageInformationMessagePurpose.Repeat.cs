using System;
using System.Xml.Schema;
using System.Xml.Serialization;
using System.ComponentModel;
using Altatec.MessageFramework.Xml;

namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38 {
 [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
 [System.SerializableAttribute()]
 [System.Diagnostics.DebuggerStepThroughAttribute()]
 [System.ComponentModel.DesignerCategoryAttribute("code")]
 [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
 public class MedicalRecordTypeRegistrationEntry : Altatec.MessageFramework.Xml.EmfXmlBaseType  {
  private string __FieldName;
  private string __FieldValue;
  private string __DateChanged;
  private Altatec.PatientAPI.Common.XMLGlobalCommonTypes.IdentType __UserID;
  public string FieldName {
   get {
    if ( _AltatecOpts.Filters.GetFilter == null ) {
     return __FieldName;
    }
    else {
      return (string) _AltatecOpts.Filters.GetFilter(this,"FieldName",__FieldName);
      }
    }
   set {
      object _val = SetFilter(value,"FieldName");
      if ( _val != null)__FieldName = (string)_val;
    }
  }
  public string FieldValue {
   get {
    if ( _AltatecOpts.Filters.GetFilter == null ) {
     return __FieldValue;
    }
    else {
      return (string) _AltatecOpts.Filters.GetFilter(this,"FieldValue",__FieldValue);
      }
    }
   set {
      object _val = SetFilter(value,"FieldValue");
      if ( _val != null)__FieldValue = (string)_val;
    }
  }
  public string DateChanged {
   get {
    if ( _AltatecOpts.Filters.GetFilter == null ) {
     return __DateChanged;
    }
    else {
      return (string) _AltatecOpts.Filters.GetFilter(this,"DateChanged",__DateChanged);
      }
    }
   set {
      object _val = SetFilter(value,"DateChanged");
      if ( _val != null)__DateChanged = (string)_val;
    }
  }
  [System.Xml.Serialization.XmlElementAttribute("UserID", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
  public Altatec.PatientAPI.Common.XMLGlobalCommonTypes.IdentType UserID {
   get {
    if ( _AltatecOpts.DefaultCreate ) {
     if ( __UserID == null ) __UserID = new Altatec.PatientAPI.Common.XMLGlobalCommonTypes.IdentType(this);
     }
    return __UserID;
    }
   set {
    __UserID = value;
    if ( __UserID != null ) {
     __UserID._DeserializeFixParents(this);
     }
    }
   }
   public virtual string Xml {
    get {
      return EmfXMLSerializer.ToXml(this,GetType());
      }
    }
   public static MedicalRecordTypeRegistrationEntry FromXml(string Xml) {
   MedicalRecordTypeRegistrationEntry _result = (MedicalRecordTypeRegistrationEntry) EmfXMLSerializer.FromXml(Xml,typeof(MedicalRecordTypeRegistrationEntry));
   _result._DeserializeFixParents(null);
     
    return _result;
   }

   public static MedicalRecordTypeRegistrationEntry FromXml(string Xml, EmfXmlOptions xmlOptions) {
   MedicalRecordTypeRegistrationEntry _result = (MedicalRecordTypeRegistrationEntry) EmfXMLSerializer.FromXml(Xml,typeof(MedicalRecordTypeRegistrationEntry));
   _result._AltatecOpts = xmlOptions;
   _result._DeserializeFixParents(null);
     
    return _result;
   }

  public static MedicalRecordTypeRegistrationEntry FromLegacyXml(string Xml,EmfXmlOptions xmlOptions) {
    MedicalRecordTypeRegistrationEntry _result = new MedicalRecordTypeRegistrationEntry(xmlOptions);
    EmfXMLSerializer.FromLegacyXml(Xml,_result);
    return _result;
  }

  public static MedicalRecordTypeRegistrationEntry FromLegacyXml(string Xml) {
    MedicalRecordTypeRegistrationEntry _result = new MedicalRecordTypeRegistrationEntry(true,false);
    EmfXMLSerializer.FromLegacyXml(Xml,_result);
    return _result;
  }

  public override void InitAttrs() {
    base.InitAttrs();
   }

  public override void ClearAttributes() {
    base.ClearAttributes();
   }

   public MedicalRecordTypeRegistrationEntry(IEmfXML parentObj):base(parentObj) {
     ClearAttributes();
    InitAttrs();
    }

   public MedicalRecordTypeRegistrationEntry(EmfXmlOptions opts):base(opts) {
     ClearAttributes();
    InitAttrs();
    }

   public MedicalRecordTypeRegistrationEntry():base(null) {
     ClearAttributes();
    InitAttrs();
    }

   public MedicalRecordTypeRegistrationEntry(bool DefaultCreate, bool DefaultAttributes):base(null){
     _AltatecOpts.DefaultCreate = DefaultCreate;
     _AltatecOpts.DefaultAttributes = DefaultAttributes;
     ClearAttributes();
     InitAttrs();
    }

  override public void _DeserializeFixParents(IEmfXML parentObj) {
    base._DeserializeFixParents(parentObj);
   if ( __UserID != null ) __UserID._DeserializeFixParents(this);
   if ( _AltatecOpts.Filters.SetFilter != null ) {
    DateChanged= __DateChanged;
    FieldName= __FieldName;
    FieldValue= __FieldValue;
   }
  }

  //DateChanged
  public bool DateChanged_IsDefined {
   get {
    return __DateChanged != null;
    }
   }
   //FieldValue
  public bool FieldValue_IsDefined {
   get {
    return __FieldValue != null;
    }
   }
   //FieldName
  public bool FieldName_IsDefined {
   get {
    return __FieldName != null;
    }
   }
  //UserID

  public bool UserID_IsDefined {
   get {
    if ( __UserID == null ) return false;
    if ( __UserID != null ) return __UserID._IsDefined();
    return true;
    }
   }
  }
 [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
 [System.SerializableAttribute()]
 [System.Diagnostics.DebuggerStepThroughAttribute()]
 [System.ComponentModel.DesignerCategoryAttribute("code")]
 [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
 public class MedicalRecordTypeMiscellaneousData : Altatec.MessageFramework.Xml.EmfXmlBaseType  {
  private string __MedicationMessage;
  private string __AutomaticWeekNumber;
  public string MedicationMessage {
   get {
    if ( _AltatecOpts.Filters.GetFilter == null ) {
     return __MedicationMessage;
    }
    else {
      return (string) _AltatecOpts.Filters.GetFilter(this,"MedicationMessage",__MedicationMessage);
      }
    }
   set {
      object _val = SetFilter(value,"MedicationMessage");
      if ( _val != null)__MedicationMessage = (string)_val;
    }
  }
  [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
  public string AutomaticWeekNumber {
   get {
    if ( _AltatecOpts.Filters.GetFilter == null ) {
     return __AutomaticWeekNumber;
    }
    else {
      return (string) _AltatecOpts.Filters.GetFilter(this,"AutomaticWeekNumber",__AutomaticWeekNumber);
      }
    }
   set {
      object _val = SetFilter(value,"AutomaticWeekNumber");
      if ( _val != null)__AutomaticWeekNumber = (string)_val;
    }
  }
   public virtual string Xml {
    get {
      return EmfXMLSerializer.ToXml(this,GetType());
      }
    }
   public static MedicalRecordTypeMiscellaneousData FromXml(string Xml) {
   MedicalRecordTypeMiscellaneousData _result = (MedicalRecordTypeMiscellaneousData) EmfXMLSerializer.FromXml(Xml,typeof(MedicalRecordTypeMiscellaneousData));
   _result._DeserializeFixParents(null);
     
    return _result;
   }

   public static MedicalRecordTypeMiscellaneousData FromXml(string Xml, EmfXmlOptions xmlOptions) {
   MedicalRecordTypeMiscellaneousData _result = (MedicalRecordTypeMiscellaneousData) EmfXMLSerializer.FromXml(Xml,typeof(MedicalRecordTypeMiscellaneousData));
   _result._AltatecOpts = xmlOptions;
   _result._DeserializeFixParents(null);
     
    return _result;
   }

  public static MedicalRecordTypeMiscellaneousData FromLegacyXml(string Xml,EmfXmlOptions xmlOptions) {
    MedicalRecordTypeMiscellaneousData _result = new MedicalRecordTypeMiscellaneousData(xmlOptions);
    EmfXMLSerializer.FromLegacyXml(Xml,_result);
    return _result;
  }

  public static MedicalRecordTypeMiscellaneousData FromLegacyXml(string Xml) {
    MedicalRecordTypeMiscellaneousData _result = new MedicalRecordTypeMiscellaneousData(true,false);
    EmfXMLSerializer.FromLegacyXml(Xml,_result);
    return _result;
  }

  public override void InitAttrs() {
    base.InitAttrs();
   }

  public override void ClearAttributes() {
    base.ClearAttributes();
   }

   public MedicalRecordTypeMiscellaneousData(IEmfXML parentObj):base(parentObj) {
     ClearAttributes();
    InitAttrs();
    }

   public MedicalRecordTypeMiscellaneousData(EmfXmlOptions opts):base(opts) {
     ClearAttributes();
    InitAttrs();
    }

   public MedicalRecordTypeMiscellaneousData():base(null) {
     ClearAttributes();
    InitAttrs();
    }

   public MedicalRecordTypeMiscellaneousData(bool DefaultCreate, bool DefaultAttributes):base(null){
     _AltatecOpts.DefaultCreate = DefaultCreate;
     _AltatecOpts.DefaultAttributes = DefaultAttributes;
     ClearAttributes();
     InitAttrs();
    }

  override public void _DeserializeFixParents(IEmfXML parentObj) {
    base._DeserializeFixParents(parentObj);
   if ( _AltatecOpts.Filters.SetFilter != null ) {
    AutomaticWeekNumber= __AutomaticWeekNumber;
    MedicationMessage= __MedicationMessage;
   }
  }

  //AutomaticWeekNumber
  public bool AutomaticWeekNumber_IsDefined {
   get {
    return __AutomaticWeekNumber != null;
    }
   }
   //MedicationMessage
  public bool MedicationMessage_IsDefined {
   get {
    return __MedicationMessage != null;
    }
   }
  }
 [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
 [System.SerializableAttribute()]
 [System.Diagnostics.DebuggerStepThroughAttribute()]
 [System.ComponentModel.DesignerCategoryAttribute("code")]
 [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
 public class MedicalRecordTypeMessageInformation : Altatec.MessageFramework.Xml.EmfXmlBaseType  {
  private string __DateCreated;
  private string __TimeCreated;
  private MedicalRecordTypeMessageInformationMessagePurpose __MessagePurpose;
  private MedicalRecordTypeMessageInformationMessagingError __MessagingError;
  public string DateCreated {
   get {
    if ( _AltatecOpts.Filters.GetFilter == null ) {
     return __DateCreated;
    }
    else {
      return (string) _AltatecOpts.Filters.GetFilter(this,"DateCreated",__DateCreated);
      }
    }
   set {
      object _val = SetFilter(value,"DateCreated");
      if ( _val != null)__DateCreated = (string)_val;
    }
  }
  public string TimeCreated {
   get {
    if ( _AltatecOpts.Filters.GetFilter == null ) {
     return __TimeCreated;
    }
    else {
      return (string) _AltatecOpts.Filters.GetFilter(this,"TimeCreated",__TimeCreated);
      }
    }
   set {
      object _val = SetFilter(value,"TimeCreated");
      if ( _val != null)__TimeCreated = (string)_val;
    }
  }
  [System.Xml.Serialization.XmlElementAttribute("MessagePurpose", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
  public MedicalRecordTypeMessageInformationMessagePurpose MessagePurpose {
   get {
    if ( _AltatecOpts.DefaultCreate ) {
     if ( __MessagePurpose == null ) __MessagePurpose = new MedicalRecordTypeMessageInformationMessagePurpose(this);
     }
    return __MessagePurpose;
    }
   set {
    __MessagePurpose = value;
    if ( __MessagePurpose != null ) {
     __MessagePurpose._DeserializeFixParents(this);
     }
    }
   }
  [System.Xml.Serialization.XmlElementAttribute("MessagingError", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
  public MedicalRecordTypeMessageInformationMessagingError MessagingError {
   get {
    if ( _AltatecOpts.DefaultCreate ) {
     if ( __MessagingError == null ) __MessagingError = new MedicalRecordTypeMessageInformationMessagingError(this);
     }
    return __MessagingError;
    }
   set {
    __MessagingError = value;
    if ( __MessagingError != null ) {
     __MessagingError._DeserializeFixParents(this);
     }
    }
   }
   public virtual string Xml {
    get {
      return EmfXMLSerializer.ToXml(this,GetType());
      }
    }
   public static MedicalRecordTypeMessageInformation FromXml(string Xml) {
   MedicalRecordTypeMessageInformation _result = (MedicalRecordTypeMessageInformation) EmfXMLSerializer.FromXml(Xml,typeof(MedicalRecordTypeMessageInformation));
   _result._DeserializeFixParents(null);
     
    return _result;
   }

   public static MedicalRecordTypeMessageInformation FromXml(string Xml, EmfXmlOptions xmlOptions) {
   MedicalRecordTypeMessageInformation _result = (MedicalRecordTypeMessageInformation) EmfXMLSerializer.FromXml(Xml,typeof(MedicalRecordTypeMessageInformation));
   _result._AltatecOpts = xmlOptions;
   _result._DeserializeFixParents(null);
     
    return _result;
   }

  public static MedicalRecordTypeMessageInformation FromLegacyXml(string Xml,EmfXmlOptions xmlOptions) {
    MedicalRecordTypeMessageInformation _result = new MedicalRecordTypeMessageInformation(xmlOptions);
    EmfXMLSerializer.FromLegacyXml(Xml,_result);
    return _result;
  }

  public static MedicalRecordTypeMessageInformation FromLegacyXml(string Xml) {
    MedicalRecordTypeMessageInformation _result = new MedicalRecordTypeMessageInformation(true,false);
    EmfXMLSerializer.FromLegacyXml(Xml,_result);
    return _result;
  }

  public override void InitAttrs() {
    base.InitAttrs();
   }

  public override void ClearAttributes() {
    base.ClearAttributes();
   }

   public MedicalRecordTypeMessageInformation(IEmfXML parentObj):base(parentObj) {
     ClearAttributes();
    InitAttrs();
    }

   public MedicalRecordTypeMessageInformation(EmfXmlOptions opts):base(opts) {
     ClearAttributes();
    InitAttrs();
    }

   public MedicalRecordTypeMessageInformation():base(null) {
     ClearAttributes();
    InitAttrs();
    }

   public MedicalRecordTypeMessageInformation(bool DefaultCreate, bool DefaultAttributes):base(null){
     _AltatecOpts.DefaultCreate = DefaultCreate;
     _AltatecOpts.DefaultAttributes = DefaultAttributes;
     ClearAttributes();
     InitAttrs();
    }

  override public void _DeserializeFixParents(IEmfXML parentObj) {
    base._DeserializeFixParents(parentObj);
   if ( __MessagePurpose != null ) __MessagePurpose._DeserializeFixParents(this);
   if ( __MessagingError != null ) __MessagingError._DeserializeFixParents(this);
   if ( _AltatecOpts.Filters.SetFilter != null ) {
    TimeCreated= __TimeCreated;
    DateCreated= __DateCreated;
   }
  }

  //DateCreated
  public bool DateCreated_IsDefined {
   get {
    return __DateCreated != null;
    }
   }
  //MessagePurpose

  public bool MessagePurpose_IsDefined {
   get {
    if ( __MessagePurpose == null ) return false;
    if ( __MessagePurpose != null ) return __MessagePurpose._IsDefined();
    return true;
    }
   }
   //MessagingError

  public bool MessagingError_IsDefined {
   get {
    if ( __MessagingError == null ) return false;
    if ( __MessagingError != null ) return __MessagingError._IsDefined();
    return true;
    }
   }
   //TimeCreated
  public bool TimeCreated_IsDefined {
   get {
    return __TimeCreated != null;
    }
   }
  }
 [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
 [System.SerializableAttribute()]
 [System.Diagnostics.DebuggerStepThroughAttribute()]
 [System.ComponentModel.DesignerCategoryAttribute("code")]
 [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
 public class MedicalRecordTypeMessageInformationMessagePurpose : Altatec.MessageFramework.Xml.EmfXmlBaseType, Altatec.MessageFramework.Xml.IEmfXMLChoiceCheck {
  private object __Item;
  public MedicalRecordTypeMessageInformationMessagePurposeGet Item_Create_Get() {
   MedicalRecordTypeMessageInformationMessagePurposeGet _result  = new MedicalRecordTypeMessageInformationMessagePurposeGet(this);
   Item = _result ; 
   return _result;
  }
  public  void Item_Set_Get(MedicalRecordTypeMessageInformationMessagePurposeGet value) {
   Item = value;
   value._DeserializeFixParents(this);
  }
  [System.Xml.Serialization.XmlIgnore]
  public MedicalRecordTypeMessageInformationMessagePurposeGet Item_GetAs_Get {
   get { 
    return (MedicalRecordTypeMessageInformationMessagePurposeGet)Item;
    }
  }
  public MedicalRecordTypeMessageInformationMessagePurposePost Item_Create_Post() {
   MedicalRecordTypeMessageInformationMessagePurposePost _result  = new MedicalRecordTypeMessageInformationMessagePurposePost(this);
   Item = _result ; 
   return _result;
  }
  public  void Item_Set_Post(MedicalRecordTypeMessageInformationMessagePurposePost value) {
   Item = value;
   value._DeserializeFixParents(this);
  }
  [System.Xml.Serialization.XmlIgnore]
  public MedicalRecordTypeMessageInformationMessagePurposePost Item_GetAs_Post {
   get { 
    return (MedicalRecordTypeMessageInformationMessagePurposePost)Item;
    }
  }
  [System.Xml.Serialization.XmlElementAttribute("Get", typeof(MedicalRecordTypeMessageInformationMessagePurposeGet), Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
  [System.Xml.Serialization.XmlElementAttribute("Post", typeof(MedicalRecordTypeMessageInformationMessagePurposePost), Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
  public object Item {
   get {
    if ( _AltatecOpts.Filters.GetFilter == null ) {
     return __Item;
    }
    else {
      return _AltatecOpts.Filters.GetFilter(this,"Item",__Item);
      }
    }
   set {
      object _val = SetFilter(value,"Item");
      if ( _val != null)__Item = _val;
    }
  }
   public virtual string Xml {
    get {
      return EmfXMLSerializer.ToXml(this,GetType());
      }
    }
   public static MedicalRecordTypeMessageInformationMessagePurpose FromXml(string Xml) {
   MedicalRecordTypeMessageInformationMessagePurpose _result = (MedicalRecordTypeMessageInformationMessagePurpose) EmfXMLSerializer.FromXml(Xml,typeof(MedicalRecordTypeMessageInformationMessagePurpose));
   _result._DeserializeFixParents(null);
     
    return _result;
   }

   public static MedicalRecordTypeMessageInformationMessagePurpose FromXml(string Xml, EmfXmlOptions xmlOptions) {
   MedicalRecordTypeMessageInformationMessagePurpose _result = (MedicalRecordTypeMessageInformationMessagePurpose) EmfXMLSerializer.FromXml(Xml,typeof(MedicalRecordTypeMessageInformationMessagePurpose));
   _result._AltatecOpts = xmlOptions;
   _result._DeserializeFixParents(null);
     
    return _result;
   }

  public static MedicalRecordTypeMessageInformationMessagePurpose FromLegacyXml(string Xml,EmfXmlOptions xmlOptions) {
    MedicalRecordTypeMessageInformationMessagePurpose _result = new MedicalRecordTypeMessageInformationMessagePurpose(xmlOptions);
    EmfXMLSerializer.FromLegacyXml(Xml,_result);
    return _result;
  }

  public static MedicalRecordTypeMessageInformationMessagePurpose FromLegacyXml(string Xml) {
    MedicalRecordTypeMessageInformationMessagePurpose _result = new MedicalRecordTypeMessageInformationMessagePurpose(true,false);
    EmfXMLSerializer.FromLegacyXml(Xml,_result);
    return _result;
  }

  public override void InitAttrs() {
    base.InitAttrs();
   }

  public override void ClearAttributes() {
    base.ClearAttributes();
   }

   public MedicalRecordTypeMessageInformationMessagePurpose(IEmfXML parentObj):base(parentObj) {
     ClearAttributes();
    InitAttrs();
    }

   public MedicalRecordTypeMessageInformationMessagePurpose(EmfXmlOptions opts):base(opts) {
     ClearAttributes();
    InitAttrs();
    }

   public MedicalRecordTypeMessageInformationMessagePurpose():base(null) {
     ClearAttributes();
    InitAttrs();
    }

   public MedicalRecordTypeMessageInformationMessagePurpose(bool DefaultCreate, bool DefaultAttributes):base(null){
     _AltatecOpts.DefaultCreate = DefaultCreate;
     _AltatecOpts.DefaultAttributes = DefaultAttributes;
     ClearAttributes();
     InitAttrs();
    }

  override public void _DeserializeFixParents(IEmfXML parentObj) {
    base._DeserializeFixParents(parentObj);
   if ( __Item != null ) {
    if ( __Item is IEmfXML ) {
    ((IEmfXML)__Item)._DeserializeFixParents(this);
   }
   }
  }

  //Item

  public bool Item_IsDefined {
   get {
    return __Item != null;
    }
   }

  #region ChoiceCheck
  public bool _ChoiceDoesElementExists(string elementName) {
   if ( elementName == "Post" ) {
    return true;
   }
   else if ( elementName == "Get" ) {
    return true;
   }
   return false;
   }
  public object _ComplexChild(string elementName) {
   if ( elementName == "Post" ) {
    return Item_Create_Post();
   }
   else if ( elementName == "Get" ) {
    return Item_Create_Get();
   }
   return null;
   }
  public void _SetSimpleChild(string elementName, string elementValue) {
   }
  #endregion
  }
 }
