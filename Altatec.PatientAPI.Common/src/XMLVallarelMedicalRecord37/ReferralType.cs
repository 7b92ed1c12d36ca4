using System;
using System.ComponentModel;
using System.Xml.Serialization;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Xml.Schema;
using Altatec.MessageFramework.Xml;
namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37 {
 /// <summary>
 /// <p>The base type for referrals.</p>
 ///
 /// </summary>
 [GeneratedCode("cxsc","0.57.0.0"), DesignerCategory("code"),
 DebuggerStepThrough,
 System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord"),
 Serializable]
 public class ReferralType : CodedItemBaseType {
  ///<summary>
  /// <p>The consultant the patient is referred to. Used for direct referrals (if the receiving system doesn\'t internally support the notion of consultant then this should be recorded on reception into the system, and displayed as free text thereafter).</p>
  ///
  ///</summary>

  private IdentType __Consultant;

  /// <summary>
  /// <p>The consultant the patient is referred to. Used for direct referrals (if the receiving system doesn\'t internally support the notion of consultant then this should be recorded on reception into the system, and displayed as free text thereafter).</p>
  ///
  /// </summary>
  [XmlElement("Consultant", Form=XmlSchemaForm.Qualified)]
  public IdentType Consultant {
   get {
    if (_AltatecOpts.DefaultCreate) {
     if (__Consultant == null) {
      __Consultant = new IdentType(this);
     }
    }
    return __Consultant;
   }
   set {
    __Consultant = value;
    if (__Consultant != null) {
     __Consultant._DeserializeFixParents(this);
    }
   }
  }

  ///<summary>
  /// <p>The provider the patient is referred to. Note that for certain referrals the provider (e.g. HAT) decides the patient-consultant-type, and as such this data won\'t be present. (if the receiving system doesn\'t internally support the notion of provider then this should be recorded on reception into the system, and displayed as free text thereafter).</p>
  ///
  ///</summary>

  private IdentType __Provider;

  /// <summary>
  /// <p>The provider the patient is referred to. Note that for certain referrals the provider (e.g. HAT) decides the patient-consultant-type, and as such this data won\'t be present. (if the receiving system doesn\'t internally support the notion of provider then this should be recorded on reception into the system, and displayed as free text thereafter).</p>
  ///
  /// </summary>
  [XmlElement("Provider", Form=XmlSchemaForm.Qualified)]
  public IdentType Provider {
   get {
    if (_AltatecOpts.DefaultCreate) {
     if (__Provider == null) {
      __Provider = new IdentType(this);
     }
    }
    return __Provider;
   }
   set {
    __Provider = value;
    if (__Provider != null) {
     __Provider._DeserializeFixParents(this);
    }
   }
  }

  ///<summary>
  /// <p>The speciality the patient is referred to. Used for direct referrals (if the receiving system doesn\'t internally support the notion of speciality then this should be recorded on reception into the system, and displayed as free text thereafter).</p>
  ///
  ///</summary>

  private StringCodeType __Speciality;

  /// <summary>
  /// <p>The speciality the patient is referred to. Used for direct referrals (if the receiving system doesn\'t internally support the notion of speciality then this should be recorded on reception into the system, and displayed as free text thereafter).</p>
  ///
  /// </summary>
  [XmlElement("Speciality", Form=XmlSchemaForm.Qualified)]
  public StringCodeType Speciality {
   get {
    if (_AltatecOpts.DefaultCreate) {
     if (__Speciality == null) {
      __Speciality = new StringCodeType(this);
     }
    }
    return __Speciality;
   }
   set {
    __Speciality = value;
    if (__Speciality != null) {
     __Speciality._DeserializeFixParents(this);
    }
   }
  }

  ///<summary>
  /// <p>The mode of the referral</p>
  ///
  ///</summary>

  private ReferralTypeRequestType __RequestType;

  /// <summary>
  /// <p>The mode of the referral</p>
  ///
  /// </summary>
  public ReferralTypeRequestType RequestType {
   get {
    if (_AltatecOpts.Filters.GetFilter == null) {
     return __RequestType;
    } else {
     return (ReferralTypeRequestType)_AltatecOpts.Filters.GetFilter(this, "RequestType", __RequestType);
    }
   }
   set {
    object typedValue;
    typedValue = SetFilter(value, "RequestType");
    if (typedValue != null) {
     __RequestType = (ReferralTypeRequestType)typedValue;
    }
    RequestTypeSpecified = (typedValue != null);
   }
  }

  private bool __RequestTypeSpecified;

  /// <summary>
  /// <p>The mode of the referral</p>
  ///
  /// </summary>
  [XmlIgnore]
  public bool RequestTypeSpecified {
   get {
    return __RequestTypeSpecified;
   }
   set {
    __RequestTypeSpecified = value;
   }
  }

  ///<summary>
  /// <p>The team the patient is referred to. Used for direct referrals (if the receiving system doesn\'t internally support the notion of team then this should be recorded on reception into the system, and displayed as free text thereafter).</p>
  ///
  ///</summary>

  private IdentType __Team;

  /// <summary>
  /// <p>The team the patient is referred to. Used for direct referrals (if the receiving system doesn\'t internally support the notion of team then this should be recorded on reception into the system, and displayed as free text thereafter).</p>
  ///
  /// </summary>
  [XmlElement("Team", Form=XmlSchemaForm.Qualified)]
  public IdentType Team {
   get {
    if (_AltatecOpts.DefaultCreate) {
     if (__Team == null) {
      __Team = new IdentType(this);
     }
    }
    return __Team;
   }
   set {
    __Team = value;
    if (__Team != null) {
     __Team._DeserializeFixParents(this);
    }
   }
  }

  ///<summary>
  /// <p>The reason for the referral. Either free-text or a coded term (by use of the appropriate codeSystem)</p>
  ///
  ///</summary>

  private string __ReferralReason;

  /// <summary>
  /// <p>The reason for the referral. Either free-text or a coded term (by use of the appropriate codeSystem)</p>
  ///
  /// </summary>
  public string ReferralReason {
   get {
    if (_AltatecOpts.Filters.GetFilter == null) {
     return __ReferralReason;
    } else {
     return (string)_AltatecOpts.Filters.GetFilter(this, "ReferralReason", __ReferralReason);
    }
   }
   set {
    object typedValue;
    typedValue = SetFilter(value, "ReferralReason");
    if (typedValue != null) {
     __ReferralReason = (string)typedValue;
    }
   }
  }

  ///<summary>
  /// <p>The community the patient is being referred to. This is a uniquid of the team (e.g. the source ID). Used for all KO community based referrals (if the receiving system doesn\'t internally support the notion of a community (e.g. teams, sources) then this should be recorded on reception into the system, and displayed as free text thereafter).</p>
  ///
  ///</summary>

  private ReferralTypeCommunity __Community;

  /// <summary>
  /// <p>The community the patient is being referred to. This is a uniquid of the team (e.g. the source ID). Used for all KO community based referrals (if the receiving system doesn\'t internally support the notion of a community (e.g. teams, sources) then this should be recorded on reception into the system, and displayed as free text thereafter).</p>
  ///
  /// </summary>
  public ReferralTypeCommunity Community {
   get {
    if (_AltatecOpts.Filters.GetFilter == null) {
     return __Community;
    } else {
     return (ReferralTypeCommunity)_AltatecOpts.Filters.GetFilter(this, "Community", __Community);
    }
   }
   set {
    object typedValue;
    typedValue = SetFilter(value, "Community");
    if (typedValue != null) {
     __Community = (ReferralTypeCommunity)typedValue;
    }
    CommunitySpecified = (typedValue != null);
   }
  }

  private bool __CommunitySpecified;

  /// <summary>
  /// <p>The community the patient is being referred to. This is a uniquid of the team (e.g. the source ID). Used for all KO community based referrals (if the receiving system doesn\'t internally support the notion of a community (e.g. teams, sources) then this should be recorded on reception into the system, and displayed as free text thereafter).</p>
  ///
  /// </summary>
  [XmlIgnore]
  public bool CommunitySpecified {
   get {
    return __CommunitySpecified;
   }
   set {
    __CommunitySpecified = value;
   }
  }

  ///<summary>
  /// <p>The urgency of the referral</p>
  ///
  ///</summary>

  private ReferralTypeUrgency __Urgency;

  /// <summary>
  /// <p>The urgency of the referral</p>
  ///
  /// </summary>
  public ReferralTypeUrgency Urgency {
   get {
    if (_AltatecOpts.Filters.GetFilter == null) {
     return __Urgency;
    } else {
     return (ReferralTypeUrgency)_AltatecOpts.Filters.GetFilter(this, "Urgency", __Urgency);
    }
   }
   set {
    object typedValue;
    typedValue = SetFilter(value, "Urgency");
    if (typedValue != null) {
     __Urgency = (ReferralTypeUrgency)typedValue;
    }
    UrgencySpecified = (typedValue != null);
   }
  }

  private bool __UrgencySpecified;

  /// <summary>
  /// <p>The urgency of the referral</p>
  ///
  /// </summary>
  [XmlIgnore]
  public bool UrgencySpecified {
   get {
    return __UrgencySpecified;
   }
   set {
    __UrgencySpecified = value;
   }
  }

  ///<summary>
  /// <p>If an NHS referral the pathway type for contractual tariffs</p>
  ///
  ///</summary>

  private ReferralTypeNHS __NHS;

  /// <summary>
  /// <p>If an NHS referral the pathway type for contractual tariffs</p>
  ///
  /// </summary>
  public ReferralTypeNHS NHS {
   get {
    if (_AltatecOpts.Filters.GetFilter == null) {
     return __NHS;
    } else {
     return (ReferralTypeNHS)_AltatecOpts.Filters.GetFilter(this, "NHS", __NHS);
    }
   }
   set {
    object typedValue;
    typedValue = SetFilter(value, "NHS");
    if (typedValue != null) {
     __NHS = (ReferralTypeNHS)typedValue;
    }
    NHSSpecified = (typedValue != null);
   }
  }

  private bool __NHSSpecified;

  /// <summary>
  /// <p>If an NHS referral the pathway type for contractual tariffs</p>
  ///
  /// </summary>
  [XmlIgnore]
  public bool NHSSpecified {
   get {
    return __NHSSpecified;
   }
   set {
    __NHSSpecified = value;
   }
  }

  ///<summary>
  /// <p>The transport required to get the patient to the referred location</p>
  ///
  ///</summary>

  private ReferralTypeTransport __Transport;

  /// <summary>
  /// <p>The transport required to get the patient to the referred location</p>
  ///
  /// </summary>
  public ReferralTypeTransport Transport {
   get {
    if (_AltatecOpts.Filters.GetFilter == null) {
     return __Transport;
    } else {
     return (ReferralTypeTransport)_AltatecOpts.Filters.GetFilter(this, "Transport", __Transport);
    }
   }
   set {
    object typedValue;
    typedValue = SetFilter(value, "Transport");
    if (typedValue != null) {
     __Transport = (ReferralTypeTransport)typedValue;
    }
    TransportSpecified = (typedValue != null);
   }
  }

  private bool __TransportSpecified;

  /// <summary>
  /// <p>The transport required to get the patient to the referred location</p>
  ///
  /// </summary>
  [XmlIgnore]
  public bool TransportSpecified {
   get {
    return __TransportSpecified;
   }
   set {
    __TransportSpecified = value;
   }
  }

  ///<summary>
  /// <p>The reference number for the referral</p>
  ///
  ///</summary>

  private string __ReferralRef;

  /// <summary>
  /// <p>The reference number for the referral</p>
  ///
  /// </summary>
  public string ReferralRef {
   get {
    if (_AltatecOpts.Filters.GetFilter == null) {
     return __ReferralRef;
    } else {
     return (string)_AltatecOpts.Filters.GetFilter(this, "ReferralRef", __ReferralRef);
    }
   }
   set {
    object typedValue;
    typedValue = SetFilter(value, "ReferralRef");
    if (typedValue != null) {
     __ReferralRef = (string)typedValue;
    }
   }
  }

  ///<summary>
  /// <p>The source of the referral</p>
  ///
  ///</summary>

  private IdentType __SourceType;

  /// <summary>
  /// <p>The source of the referral</p>
  ///
  /// </summary>
  [XmlElement("SourceType", Form=XmlSchemaForm.Qualified)]
  public IdentType SourceType {
   get {
    if (_AltatecOpts.DefaultCreate) {
     if (__SourceType == null) {
      __SourceType = new IdentType(this);
     }
    }
    return __SourceType;
   }
   set {
    __SourceType = value;
    if (__SourceType != null) {
     __SourceType._DeserializeFixParents(this);
    }
   }
  }

  ///<summary>
  /// <p>The referral direction</p>
  ///
  ///</summary>

  private string __Direction;

  /// <summary>
  /// <p>The referral direction</p>
  ///
  /// </summary>
  [XmlElement(DataType="integer", Form=XmlSchemaForm.Qualified)]
  public string Direction {
   get {
    if (_AltatecOpts.Filters.GetFilter == null) {
     return __Direction;
    } else {
     return (string)_AltatecOpts.Filters.GetFilter(this, "Direction", __Direction);
    }
   }
   set {
    object typedValue;
    typedValue = SetFilter(value, "Direction");
    if (typedValue != null) {
     __Direction = (string)typedValue;
    }
   }
  }

  ///<summary>
  /// <p>The source location of the referral</p>
  ///
  ///</summary>

  private IdentType __SourceLocation;

  /// <summary>
  /// <p>The source location of the referral</p>
  ///
  /// </summary>
  [XmlElement("SourceLocation", Form=XmlSchemaForm.Qualified)]
  public IdentType SourceLocation {
   get {
    if (_AltatecOpts.DefaultCreate) {
     if (__SourceLocation == null) {
      __SourceLocation = new IdentType(this);
     }
    }
    return __SourceLocation;
   }
   set {
    __SourceLocation = value;
    if (__SourceLocation != null) {
     __SourceLocation._DeserializeFixParents(this);
    }
   }
  }

  ///<summary>
  /// <p>The date of creation of the referral</p>
  ///
  ///</summary>

  private DateTime __DatedReferral;

  /// <summary>
  /// <p>The date of creation of the referral</p>
  ///
  /// </summary>
  public DateTime DatedReferral {
   get {
    if (_AltatecOpts.Filters.GetFilter == null) {
     return __DatedReferral;
    } else {
     return (DateTime)_AltatecOpts.Filters.GetFilter(this, "DatedReferral", __DatedReferral);
    }
   }
   set {
    object typedValue;
    typedValue = SetFilter(value, "DatedReferral");
    if (typedValue != null) {
     __DatedReferral = (DateTime)typedValue;
    }
    DatedReferralSpecified = (typedValue != null);
   }
  }

  private bool __DatedReferralSpecified;

  /// <summary>
  /// <p>The date of creation of the referral</p>
  ///
  /// </summary>
  [XmlIgnore]
  public bool DatedReferralSpecified {
   get {
    return __DatedReferralSpecified;
   }
   set {
    __DatedReferralSpecified = value;
   }
  }

  ///<summary>
  /// <p>Whether or not the referral has been rejected</p>
  ///
  ///</summary>

  private sbyte __Rejected;

  /// <summary>
  /// <p>Whether or not the referral has been rejected</p>
  ///
  /// </summary>
  public sbyte Rejected {
   get {
    if (_AltatecOpts.Filters.GetFilter == null) {
     return __Rejected;
    } else {
     return (sbyte)_AltatecOpts.Filters.GetFilter(this, "Rejected", __Rejected);
    }
   }
   set {
    object typedValue;
    typedValue = SetFilter(value, "Rejected");
    if (typedValue != null) {
     __Rejected = (sbyte)typedValue;
    }
    RejectedSpecified = (typedValue != null);
   }
  }

  private bool __RejectedSpecified;

  /// <summary>
  /// <p>Whether or not the referral has been rejected</p>
  ///
  /// </summary>
  [XmlIgnore]
  public bool RejectedSpecified {
   get {
    return __RejectedSpecified;
   }
   set {
    __RejectedSpecified = value;
   }
  }

  ///<summary>
  /// <p>The reason for the rejection of the referral</p>
  ///
  ///</summary>

  private string __RejectionReason;

  /// <summary>
  /// <p>The reason for the rejection of the referral</p>
  ///
  /// </summary>
  public string RejectionReason {
   get {
    if (_AltatecOpts.Filters.GetFilter == null) {
     return __RejectionReason;
    } else {
     return (string)_AltatecOpts.Filters.GetFilter(this, "RejectionReason", __RejectionReason);
    }
   }
   set {
    object typedValue;
    typedValue = SetFilter(value, "RejectionReason");
    if (typedValue != null) {
     __RejectionReason = (string)typedValue;
    }
   }
  }

  ///<summary>
  /// <p>Whether or not the referral has been accepted</p>
  ///
  ///</summary>

  private sbyte __Accepted;

  /// <summary>
  /// <p>Whether or not the referral has been accepted</p>
  ///
  /// </summary>
  public sbyte Accepted {
   get {
    if (_AltatecOpts.Filters.GetFilter == null) {
     return __Accepted;
    } else {
     return (sbyte)_AltatecOpts.Filters.GetFilter(this, "Accepted", __Accepted);
    }
   }
   set {
    object typedValue;
    typedValue = SetFilter(value, "Accepted");
    if (typedValue != null) {
     __Accepted = (sbyte)typedValue;
    }
    AcceptedSpecified = (typedValue != null);
   }
  }

  private bool __AcceptedSpecified;

  /// <summary>
  /// <p>Whether or not the referral has been accepted</p>
  ///
  /// </summary>
  [XmlIgnore]
  public bool AcceptedSpecified {
   get {
    return __AcceptedSpecified;
   }
   set {
    __AcceptedSpecified = value;
   }
  }

  ///<summary>
  /// <p>Whether or not the patient has been assessed (brief or otherwise)</p>
  ///
  ///</summary>

  private sbyte __Assessed;

  /// <summary>
  /// <p>Whether or not the patient has been assessed (brief or otherwise)</p>
  ///
  /// </summary>
  public sbyte Assessed {
   get {
    if (_AltatecOpts.Filters.GetFilter == null) {
     return __Assessed;
    } else {
     return (sbyte)_AltatecOpts.Filters.GetFilter(this, "Assessed", __Assessed);
    }
   }
   set {
    object typedValue;
    typedValue = SetFilter(value, "Assessed");
    if (typedValue != null) {
     __Assessed = (sbyte)typedValue;
    }
    AssessedSpecified = (typedValue != null);
   }
  }

  private bool __AssessedSpecified;

  /// <summary>
  /// <p>Whether or not the patient has been assessed (brief or otherwise)</p>
  ///
  /// </summary>
  [XmlIgnore]
  public bool AssessedSpecified {
   get {
    return __AssessedSpecified;
   }
   set {
    __AssessedSpecified = value;
   }
  }

  ///<summary>
  /// <p>The reason for referral (or it\'s scope, condition etc). Used instead of Reason if a coded term is preffered to free text. Can be recorded by use of the codeSystem (as per the CodedItem format).</p>
  ///
  ///</summary>

  private StringCodeType __ReasonTerm;

  /// <summary>
  /// <p>The reason for referral (or it\'s scope, condition etc). Used instead of Reason if a coded term is preffered to free text. Can be recorded by use of the codeSystem (as per the CodedItem format).</p>
  ///
  /// </summary>
  [XmlElement("ReasonTerm", Form=XmlSchemaForm.Qualified)]
  public StringCodeType ReasonTerm {
   get {
    if (_AltatecOpts.DefaultCreate) {
     if (__ReasonTerm == null) {
      __ReasonTerm = new StringCodeType(this);
     }
    }
    return __ReasonTerm;
   }
   set {
    __ReasonTerm = value;
    if (__ReasonTerm != null) {
     __ReasonTerm._DeserializeFixParents(this);
    }
   }
  }

  ///<summary>
  /// <p>The description of where the referral came from</p>
  ///
  ///</summary>

  private string __SourceDescription;

  /// <summary>
  /// <p>The description of where the referral came from</p>
  ///
  /// </summary>
  public string SourceDescription {
   get {
    if (_AltatecOpts.Filters.GetFilter == null) {
     return __SourceDescription;
    } else {
     return (string)_AltatecOpts.Filters.GetFilter(this, "SourceDescription", __SourceDescription);
    }
   }
   set {
    object typedValue;
    typedValue = SetFilter(value, "SourceDescription");
    if (typedValue != null) {
     __SourceDescription = (string)typedValue;
    }
   }
  }

  ///<summary>
  /// <p>The source referring speciality for the referral</p>
  ///
  ///</summary>

  private IdentType __SourceSpeciality;

  /// <summary>
  /// <p>The source referring speciality for the referral</p>
  ///
  /// </summary>
  [XmlElement("SourceSpeciality", Form=XmlSchemaForm.Qualified)]
  public IdentType SourceSpeciality {
   get {
    if (_AltatecOpts.DefaultCreate) {
     if (__SourceSpeciality == null) {
      __SourceSpeciality = new IdentType(this);
     }
    }
    return __SourceSpeciality;
   }
   set {
    __SourceSpeciality = value;
    if (__SourceSpeciality != null) {
     __SourceSpeciality._DeserializeFixParents(this);
    }
   }
  }

  ///<summary>
  /// <p>The mode of the referral. This is used to identify additional information which can be provided with the referral such as HSMR.</p>
  ///
  ///</summary>

  private string __ReferralMode;

  /// <summary>
  /// <p>The mode of the referral. This is used to identify additional information which can be provided with the referral such as HSMR.</p>
  ///
  /// </summary>
  public string ReferralMode {
   get {
    if (_AltatecOpts.Filters.GetFilter == null) {
     return __ReferralMode;
    } else {
     return (string)_AltatecOpts.Filters.GetFilter(this, "ReferralMode", __ReferralMode);
    }
   }
   set {
    object typedValue;
    typedValue = SetFilter(value, "ReferralMode");
    if (typedValue != null) {
     __ReferralMode = (string)typedValue;
    }
   }
  }

  /// <summary>
  /// Serialises the current type and object contents to its xml document equivalent
  /// </summary>
  public override string Xml {
   get {
    return EmfXMLSerializer.ToXml(this, this.GetType());
   }
  }

  /// <summary>
  /// Deserializes the supplied xml document to the current type
  /// </summary>
  /// <param name="Xml">The xml to deserialize</param>
  /// <returns>The deserialized type</returns>

  public static ReferralType FromXml(string Xml) {
   ReferralType retObj;
   retObj = (ReferralType)EmfXMLSerializer.FromXml(Xml, typeof (ReferralType));
   retObj._DeserializeFixParents(null);
   return retObj;
  }

  public static ReferralType FromXml(string Xml, EmfXmlOptions xmlOptions) {
   ReferralType retObj;
   retObj = (ReferralType)EmfXMLSerializer.FromXml(Xml, typeof (ReferralType));
   retObj._AltatecOpts = xmlOptions;
   retObj._DeserializeFixParents(null);
   return retObj;
  }

  /// <summary>
  /// Converts an emf xml document to the corresponding xdd xml document
  /// </summary>
  /// <param name="Xml">The emf xml document to be converted</param>
  /// <param name="xmlOptions">The xml options to use in the deserialization</param>
  /// <returns>The emf object representation of the xml</returns>

  public static ReferralType FromLegacyXml(string Xml, EmfXmlOptions xmlOptions) {
   ReferralType retObj = new ReferralType(xmlOptions);
   EmfXMLSerializer.FromLegacyXml(Xml, retObj);
   return retObj;
  }

  /// <summary>
  /// Converts an emf xml document to the corresponding xdd xml document
  /// </summary>
  /// <param name="Xml">The emf xml document to be converted</param>
  /// <returns>The emf object representation of the xml</returns>

  public static ReferralType FromLegacyXml(string Xml) {
   ReferralType retObj = new ReferralType(true, false);
   EmfXMLSerializer.FromLegacyXml(Xml, retObj);
   return retObj;
  }

  /// <summary>
  /// Called immediately after construction to initialise any default attributes.
  /// </summary>
  public override void InitAttrs() {
   base.InitAttrs();
  }

  /// <summary>
  /// Allows the RequestType establised with set/get methods to be get/set by string
  /// representation. The XMLString/FromXMLString methods in an enumeration class 
  /// generated by xsd2db are used to perform the conversion.</summary>
  ///
  /// <returns>The string representation of the current value</returns>
  [XmlIgnore]
  public string RequestTypeStringRep {
   get {
    return EmfEnum.XMLString(RequestType);
   }
   set {
    RequestType = (ReferralTypeRequestType)EmfEnum.Parse(typeof(ReferralTypeRequestType), value); 
   }
  }
  /// <summary>
  /// Allows the Community establised with set/get methods to be get/set by string
  /// representation. The XMLString/FromXMLString methods in an enumeration class 
  /// generated by xsd2db are used to perform the conversion.</summary>
  ///
  /// <returns>The string representation of the current value</returns>
  [XmlIgnore]
  public string CommunityStringRep {
   get {
    return EmfEnum.XMLString(Community);
   }
   set {
    Community = (ReferralTypeCommunity)EmfEnum.Parse(typeof(ReferralTypeCommunity), value); 
   }
  }
  /// <summary>
  /// Allows the Urgency establised with set/get methods to be get/set by string
  /// representation. The XMLString/FromXMLString methods in an enumeration class 
  /// generated by xsd2db are used to perform the conversion.</summary>
  ///
  /// <returns>The string representation of the current value</returns>
  [XmlIgnore]
  public string UrgencyStringRep {
   get {
    return EmfEnum.XMLString(Urgency);
   }
   set {
    Urgency = (ReferralTypeUrgency)EmfEnum.Parse(typeof(ReferralTypeUrgency), value); 
   }
  }
  /// <summary>
  /// Allows the NHS establised with set/get methods to be get/set by string
  /// representation. The XMLString/FromXMLString methods in an enumeration class 
  /// generated by xsd2db are used to perform the conversion.</summary>
  ///
  /// <returns>The string representation of the current value</returns>
  [XmlIgnore]
  public string NHSStringRep {
   get {
    return EmfEnum.XMLString(NHS);
   }
   set {
    NHS = (ReferralTypeNHS)EmfEnum.Parse(typeof(ReferralTypeNHS), value); 
   }
  }
  /// <summary>
  /// Allows the Transport establised with set/get methods to be get/set by string
  /// representation. The XMLString/FromXMLString methods in an enumeration class 
  /// generated by xsd2db are used to perform the conversion.</summary>
  ///
  /// <returns>The string representation of the current value</returns>
  [XmlIgnore]
  public string TransportStringRep {
   get {
    return EmfEnum.XMLString(Transport);
   }
   set {
    Transport = (ReferralTypeTransport)EmfEnum.Parse(typeof(ReferralTypeTransport), value); 
   }
  }

  public override void ClearAttributes() {
   base.ClearAttributes();
   RequestTypeSpecified = false;
   CommunitySpecified = false;
   UrgencySpecified = false;
   NHSSpecified = false;
   TransportSpecified = false;
   DatedReferralSpecified = false;
   RejectedSpecified = false;
   AcceptedSpecified = false;
   AssessedSpecified = false;
  }

  public ReferralType(IEmfXML parentObj) : base(parentObj) {
   ClearAttributes();
   InitAttrs();
  }

  public ReferralType(EmfXmlOptions opts) : base(opts) {
   ClearAttributes();
   InitAttrs();
  }

  public ReferralType() : base((IEmfXML)null) {
   ClearAttributes();
   InitAttrs();
  }

  public ReferralType(bool DefaultCreate, bool DefaultAttributes) : base((IEmfXML)null) {
   _AltatecOpts.DefaultCreate = DefaultCreate;
   _AltatecOpts.DefaultAttributes = DefaultAttributes;
   ClearAttributes();
   InitAttrs();
  }

  /// <summary>
  /// This procedure deserializes the supplied parent object, and then fixes the parent
  /// pointers withing each member of the type.
  /// </summary>
  public override void _DeserializeFixParents(IEmfXML parentObj) {
   base._DeserializeFixParents(parentObj);
   if (__SourceType != null) {
    __SourceType._DeserializeFixParents(this);
   }
   if (__Speciality != null) {
    __Speciality._DeserializeFixParents(this);
   }
   if (__Provider != null) {
    __Provider._DeserializeFixParents(this);
   }
   if (__SourceLocation != null) {
    __SourceLocation._DeserializeFixParents(this);
   }
   if (__Consultant != null) {
    __Consultant._DeserializeFixParents(this);
   }
   if (__ReasonTerm != null) {
    __ReasonTerm._DeserializeFixParents(this);
   }
   if (__SourceSpeciality != null) {
    __SourceSpeciality._DeserializeFixParents(this);
   }
   if (__Team != null) {
    __Team._DeserializeFixParents(this);
   }
   if (this._AltatecOpts.Filters.SetFilter != null) {
    if (CommunitySpecified) {
     Community = __Community;
    }
    if (AcceptedSpecified) {
     Accepted = __Accepted;
    }
    if (NHSSpecified) {
     NHS = __NHS;
    }
    if (TransportSpecified) {
     Transport = __Transport;
    }
    if (DatedReferralSpecified) {
     DatedReferral = __DatedReferral;
    }
    if (RejectedSpecified) {
     Rejected = __Rejected;
    }
    if (AssessedSpecified) {
     Assessed = __Assessed;
    }
    if (UrgencySpecified) {
     Urgency = __Urgency;
    }
    if (RequestTypeSpecified) {
     RequestType = __RequestType;
    }
    Direction = __Direction;
    ReferralMode = __ReferralMode;
    ReferralReason = __ReferralReason;
    RejectionReason = __RejectionReason;
    SourceDescription = __SourceDescription;
    ReferralRef = __ReferralRef;
   }
  }

  /// <summary>
  /// Indicates if any of the members of the type have been initialised. 
  /// 
  /// </summary>
  /// <returns>False if all members of the 
  /// type are null, true otherwise</returns>
  public bool Direction_IsDefined {
   get {return __Direction != null;} 
  }
  /// <summary>
  /// Indicates if any of the members of the type have been initialised. 
  /// 
  /// </summary>
  /// <returns>False if all members of the 
  /// type are null, true otherwise</returns>
  public bool Team_IsDefined {
   get {         if (__Team == null) return false;
	    else if ((object)__Team != null) return ((IEmfXML)__Team)._IsDefined();
         else return true;} 
  }
  /// <summary>
  /// Indicates if any of the members of the type have been initialised. 
  /// 
  /// </summary>
  /// <returns>False if all members of the 
  /// type are null, true otherwise</returns>
  public bool ReferralMode_IsDefined {
   get {return __ReferralMode != null;} 
  }
  /// <summary>
  /// Indicates if any of the members of the type have been initialised. 
  /// 
  /// </summary>
  /// <returns>False if all members of the 
  /// type are null, true otherwise</returns>
  public bool SourceSpeciality_IsDefined {
   get {         if (__SourceSpeciality == null) return false;
	    else if ((object)__SourceSpeciality != null) return ((IEmfXML)__SourceSpeciality)._IsDefined();
         else return true;} 
  }
  /// <summary>
  /// Indicates if any of the members of the type have been initialised. 
  /// 
  /// </summary>
  /// <returns>False if all members of the 
  /// type are null, true otherwise</returns>
  public bool ReasonTerm_IsDefined {
   get {         if (__ReasonTerm == null) return false;
	    else if ((object)__ReasonTerm != null) return ((IEmfXML)__ReasonTerm)._IsDefined();
         else return true;} 
  }
  /// <summary>
  /// Indicates if any of the members of the type have been initialised. 
  /// 
  /// </summary>
  /// <returns>False if all members of the 
  /// type are null, true otherwise</returns>
  public bool SourceDescription_IsDefined {
   get {return __SourceDescription != null;} 
  }
  /// <summary>
  /// Indicates if any of the members of the type have been initialised. 
  /// 
  /// </summary>
  /// <returns>False if all members of the 
  /// type are null, true otherwise</returns>
  public bool SourceLocation_IsDefined {
   get {         if (__SourceLocation == null) return false;
	    else if ((object)__SourceLocation != null) return ((IEmfXML)__SourceLocation)._IsDefined();
         else return true;} 
  }
  /// <summary>
  /// Indicates if any of the members of the type have been initialised. 
  /// 
  /// </summary>
  /// <returns>False if all members of the 
  /// type are null, true otherwise</returns>
  public bool Provider_IsDefined {
   get {         if (__Provider == null) return false;
	    else if ((object)__Provider != null) return ((IEmfXML)__Provider)._IsDefined();
         else return true;} 
  }
  /// <summary>
  /// Indicates if any of the members of the type have been initialised. 
  /// 
  /// </summary>
  /// <returns>False if all members of the 
  /// type are null, true otherwise</returns>
  public bool Speciality_IsDefined {
   get {         if (__Speciality == null) return false;
	    else if ((object)__Speciality != null) return ((IEmfXML)__Speciality)._IsDefined();
         else return true;} 
  }
  /// <summary>
  /// Indicates if any of the members of the type have been initialised. 
  /// 
  /// </summary>
  /// <returns>False if all members of the 
  /// type are null, true otherwise</returns>
  public bool ReferralReason_IsDefined {
   get {return __ReferralReason != null;} 
  }
  /// <summary>
  /// Indicates if any of the members of the type have been initialised. 
  /// 
  /// </summary>
  /// <returns>False if all members of the 
  /// type are null, true otherwise</returns>
  public bool ReferralRef_IsDefined {
   get {return __ReferralRef != null;} 
  }
  /// <summary>
  /// Indicates if any of the members of the type have been initialised. 
  /// 
  /// </summary>
  /// <returns>False if all members of the 
  /// type are null, true otherwise</returns>
  public bool SourceType_IsDefined {
   get {         if (__SourceType == null) return false;
	    else if ((object)__SourceType != null) return ((IEmfXML)__SourceType)._IsDefined();
         else return true;} 
  }
  /// <summary>
  /// Indicates if any of the members of the type have been initialised. 
  /// 
  /// </summary>
  /// <returns>False if all members of the 
  /// type are null, true otherwise</returns>
  public bool Consultant_IsDefined {
   get {         if (__Consultant == null) return false;
	    else if ((object)__Consultant != null) return ((IEmfXML)__Consultant)._IsDefined();
         else return true;} 
  }
  /// <summary>
  /// Indicates if any of the members of the type have been initialised. 
  /// 
  /// </summary>
  /// <returns>False if all members of the 
  /// type are null, true otherwise</returns>
  public bool RejectionReason_IsDefined {
   get {return __RejectionReason != null;} 
  }
 }
}
