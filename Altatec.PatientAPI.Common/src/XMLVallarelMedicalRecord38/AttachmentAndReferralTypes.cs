using System.Diagnostics;
using System;
using Altatec.MessageFramework.Xml;

namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
    public class AttachmentType : CodedItemBaseType
    {
        private string __Title;
        private string __Address;
        private string __Version;
        private string __DDSIdentifier;
        private string __AttachmentData;
        public string Title
        {
            get
            {
                if (base._AltatecOpts.Filters.GetFilter == null)
                {
                    return __Title;
                }
                else
                {
                    return (string)base._AltatecOpts.Filters.GetFilter(this, "Title", __Title);
                }
            }
            set
            {
                object _SetValue;
                _SetValue = base.SetFilter(value, "Title");
                if (_SetValue != null)
                {
                    __Title = (string)_SetValue;
                }
            }
        }

        public string Address
        {
            get
            {
                if (base._AltatecOpts.Filters.GetFilter == null)
                {
                    return __Address;
                }
                else
                {
                    return (string)base._AltatecOpts.Filters.GetFilter(this, "Address", __Address);
                }
            }
            set
            {
                object _SetValue;
                _SetValue = base.SetFilter(value, "Address");
                if (_SetValue != null)
                {
                    __Address = (string)_SetValue;
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string Version
        {
            get
            {
                if (base._AltatecOpts.Filters.GetFilter == null)
                {
                    return __Version;
                }
                else
                {
                    return (string)base._AltatecOpts.Filters.GetFilter(this, "Version", __Version);
                }
            }
            set
            {
                object _SetValue;
                _SetValue = base.SetFilter(value, "Version");
                if (_SetValue != null)
                {
                    __Version = (string)_SetValue;
                }
            }
        }

        public string DDSIdentifier
        {
            get
            {
                if (base._AltatecOpts.Filters.GetFilter == null)
                {
                    return __DDSIdentifier;
                }
                else
                {
                    return (string)base._AltatecOpts.Filters.GetFilter(this, "DDSIdentifier", __DDSIdentifier);
                }
            }
            set
            {
                object _SetValue;
                _SetValue = base.SetFilter(value, "DDSIdentifier");
                if (_SetValue != null)
                {
                    __DDSIdentifier = (string)_SetValue;
                }
            }
        }

        public string AttachmentData
        {
            get
            {
                if (base._AltatecOpts.Filters.GetFilter == null)
                {
                    return __AttachmentData;
                }
                else
                {
                    return (string)base._AltatecOpts.Filters.GetFilter(this, "AttachmentData", __AttachmentData);
                }
            }
            set
            {
                object _SetValue;
                _SetValue = base.SetFilter(value, "AttachmentData");
                if (_SetValue != null)
                {
                    __AttachmentData = (string)_SetValue;
                }
            }
        }

        public override string Xml
        {
            get
            {
                return EmfXMLSerializer.ToXml(this, GetType());
            }
        }

        public static AttachmentType FromXml(string Xml)
        {
            AttachmentType retObj;
            retObj = (AttachmentType)EmfXMLSerializer.FromXml(Xml, typeof(AttachmentType));
            retObj._DeserializeFixParents(null);
            return retObj;
        }

        public static AttachmentType FromXml(string Xml, EmfXmlOptions xmlOptions)
        {
            AttachmentType retObj;
            retObj = (AttachmentType)EmfXMLSerializer.FromXml(Xml, typeof(AttachmentType));
            retObj._AltatecOpts = xmlOptions;
            retObj._DeserializeFixParents(null);
            return retObj;
        }

        public static AttachmentType FromLegacyXml(string Xml, EmfXmlOptions xmlOptions)
        {
            AttachmentType retObj;
            retObj = new AttachmentType(xmlOptions);
            EmfXMLSerializer.FromLegacyXml(Xml, retObj);
            return retObj;
        }

        public static AttachmentType FromLegacyXml(string Xml)
        {
            AttachmentType retObj;
            retObj = new AttachmentType(true, false);
            EmfXMLSerializer.FromLegacyXml(Xml, retObj);
            return retObj;
        }

        public override void InitAttrs()
        {
            base.InitAttrs();
        }

        public override void ClearAttributes()
        {
            base.ClearAttributes();
        }

        public AttachmentType(IEmfXML parentObj) :
                base(parentObj)
        {
            ClearAttributes();
            InitAttrs();
        }

        public AttachmentType(EmfXmlOptions opts) :
                base(opts)
        {
            ClearAttributes();
            InitAttrs();
        }

        public AttachmentType() :
                base((IEmfXML)null)
        {
            ClearAttributes();
            InitAttrs();
        }

        public AttachmentType(bool DefaultCreate, bool DefaultAttributes) :
                base((IEmfXML)null)
        {
            base._AltatecOpts.DefaultCreate = DefaultCreate;
            base._AltatecOpts.DefaultAttributes = DefaultAttributes;
            ClearAttributes();
            InitAttrs();
        }

        public override void _DeserializeFixParents(IEmfXML parentObj)
        {
            base._DeserializeFixParents(parentObj);
            if (base._AltatecOpts.Filters.SetFilter != null)
            {
                AttachmentData = __AttachmentData;
                DDSIdentifier = __DDSIdentifier;
                Address = __Address;
                Title = __Title;
                Version = __Version;
            }
        }

        public bool Title_IsDefined
        {
            get
            {
                return __Title != null;
            }
        }

        public bool DDSIdentifier_IsDefined
        {
            get
            {
                return __DDSIdentifier != null;
            }
        }

        public bool AttachmentData_IsDefined
        {
            get
            {
                return __AttachmentData != null;
            }
        }

        public bool Version_IsDefined
        {
            get
            {
                return __Version != null;
            }
        }

        public bool Address_IsDefined
        {
            get
            {
                return __Address != null;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
    public class ReferralType : CodedItemBaseType
    {
        private IdentType __Consultant;
        private IdentType __Provider;
        private StringCodeType __Speciality;
        private ReferralTypeRequestType __RequestType;
        private bool __RequestTypeSpecified;
        private IdentType __Team;
        private string __ReferralReason;
        private ReferralTypeCommunity __Community;
        private bool __CommunitySpecified;
        private ReferralTypeUrgency __Urgency;
        private bool __UrgencySpecified;
        private ReferralTypeNHS __NHS;
        private bool __NHSSpecified;
        private ReferralTypeTransport __Transport;
        private bool __TransportSpecified;
        private string __ReferralRef;
        private IdentType __SourceType;
        private string __Direction;
        private IdentType __SourceLocation;
        private System.DateTime __DatedReferral;
        private bool __DatedReferralSpecified;
        private sbyte __Rejected;
        private bool __RejectedSpecified;
        private string __RejectionReason;
        private sbyte __Accepted;
        private bool __AcceptedSpecified;
        private sbyte __Assessed;
        private bool __AssessedSpecified;
        private StringCodeType __ReasonTerm;
        private string __SourceDescription;
        private IdentType __SourceSpeciality;
        private string __ReferralMode;
        [System.Xml.Serialization.XmlElementAttribute("Consultant", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public IdentType Consultant
        {
            get
            {
                if ((base._AltatecOpts.DefaultCreate))
                {
                    if ((__Consultant == null))
                    {
                        __Consultant = new IdentType(this);
                    }
                }
                return __Consultant;
            }
            set
            {
                __Consultant = value;
                if ((__Consultant != null))
                {
                    __Consultant._DeserializeFixParents(this);
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("Provider", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public IdentType Provider
        {
            get
            {
                if ((base._AltatecOpts.DefaultCreate))
                {
                    if ((__Provider == null))
                    {
                        __Provider = new IdentType(this);
                    }
                }
                return __Provider;
            }
            set
            {
                __Provider = value;
                if ((__Provider != null))
                {
                    __Provider._DeserializeFixParents(this);
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("Speciality", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public StringCodeType Speciality
        {
            get
            {
                if ((base._AltatecOpts.DefaultCreate))
                {
                    if ((__Speciality == null))
                    {
                        __Speciality = new StringCodeType(this);
                    }
                }
                return __Speciality;
            }
            set
            {
                __Speciality = value;
                if ((__Speciality != null))
                {
                    __Speciality._DeserializeFixParents(this);
                }
            }
        }

        public ReferralTypeRequestType RequestType
        {
            get
            {
                if (base._AltatecOpts.Filters.GetFilter == null)
                {
                    return __RequestType;
                }
                else
                {
                    return (ReferralTypeRequestType)base._AltatecOpts.Filters.GetFilter(this, "RequestType", __RequestType);
                }
            }
            set
            {
                object _SetValue;
                _SetValue = base.SetFilter(value, "RequestType");
                if (_SetValue != null)
                {
                    __RequestType = (ReferralTypeRequestType)_SetValue;
                }
                RequestTypeSpecified = (_SetValue != null);
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RequestTypeSpecified
        {
            get
            {
                return __RequestTypeSpecified;
            }
            set
            {
                __RequestTypeSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("Team", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public IdentType Team
        {
            get
            {
                if ((base._AltatecOpts.DefaultCreate))
                {
                    if ((__Team == null))
                    {
                        __Team = new IdentType(this);
                    }
                }
                return __Team;
            }
            set
            {
                __Team = value;
                if ((__Team != null))
                {
                    __Team._DeserializeFixParents(this);
                }
            }
        }

        public string ReferralReason
        {
            get
            {
                if (base._AltatecOpts.Filters.GetFilter == null)
                {
                    return __ReferralReason;
                }
                else
                {
                    return (string)base._AltatecOpts.Filters.GetFilter(this, "ReferralReason", __ReferralReason);
                }
            }
            set
            {
                object _SetValue;
                _SetValue = base.SetFilter(value, "ReferralReason");
                if (_SetValue != null)
                {
                    __ReferralReason = (string)_SetValue;
                }
            }
        }

        public ReferralTypeCommunity Community
        {
            get
            {
                if (base._AltatecOpts.Filters.GetFilter == null)
                {
                    return __Community;
                }
                else
                {
                    return (ReferralTypeCommunity)base._AltatecOpts.Filters.GetFilter(this, "Community", __Community);
                }
            }
            set
            {
                object _SetValue;
                _SetValue = base.SetFilter(value, "Community");
                if (_SetValue != null)
                {
                    __Community = (ReferralTypeCommunity)_SetValue;
                }
                CommunitySpecified = (_SetValue != null);
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CommunitySpecified
        {
            get
            {
                return __CommunitySpecified;
            }
            set
            {
                __CommunitySpecified = value;
            }
        }

        public ReferralTypeUrgency Urgency
        {
            get
            {
                if (base._AltatecOpts.Filters.GetFilter == null)
                {
                    return __Urgency;
                }
                else
                {
                    return (ReferralTypeUrgency)base._AltatecOpts.Filters.GetFilter(this, "Urgency", __Urgency);
                }
            }
            set
            {
                object _SetValue;
                _SetValue = base.SetFilter(value, "Urgency");
                if (_SetValue != null)
                {
                    __Urgency = (ReferralTypeUrgency)_SetValue;
                }
                UrgencySpecified = (_SetValue != null);
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UrgencySpecified
        {
            get
            {
                return __UrgencySpecified;
            }
            set
            {
                __UrgencySpecified = value;
            }
        }

        public ReferralTypeNHS NHS
        {
            get
            {
                if (base._AltatecOpts.Filters.GetFilter == null)
                {
                    return __NHS;
                }
                else
                {
                    return (ReferralTypeNHS)base._AltatecOpts.Filters.GetFilter(this, "NHS", __NHS);
                }
            }
            set
            {
                object _SetValue;
                _SetValue = base.SetFilter(value, "NHS");
                if (_SetValue != null)
                {
                    __NHS = (ReferralTypeNHS)_SetValue;
                }
                NHSSpecified = (_SetValue != null);
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool NHSSpecified
        {
            get
            {
                return __NHSSpecified;
            }
            set
            {
                __NHSSpecified = value;
            }
        }

        public ReferralTypeTransport Transport
        {
            get
            {
                if (base._AltatecOpts.Filters.GetFilter == null)
                {
                    return __Transport;
                }
                else
                {
                    return (ReferralTypeTransport)base._AltatecOpts.Filters.GetFilter(this, "Transport", __Transport);
                }
            }
            set
            {
                object _SetValue;
                _SetValue = base.SetFilter(value, "Transport");
                if (_SetValue != null)
                {
                    __Transport = (ReferralTypeTransport)_SetValue;
                }
                TransportSpecified = (_SetValue != null);
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TransportSpecified
        {
            get
            {
                return __TransportSpecified;
            }
            set
            {
                __TransportSpecified = value;
            }
        }

        public string ReferralRef
        {
            get
            {
                if (base._AltatecOpts.Filters.GetFilter == null)
                {
                    return __ReferralRef;
                }
                else
                {
                    return (string)base._AltatecOpts.Filters.GetFilter(this, "ReferralRef", __ReferralRef);
                }
            }
            set
            {
                object _SetValue;
                _SetValue = base.SetFilter(value, "ReferralRef");
                if (_SetValue != null)
                {
                    __ReferralRef = (string)_SetValue;
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("SourceType", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public IdentType SourceType
        {
            get
            {
                if ((base._AltatecOpts.DefaultCreate))
                {
                    if ((__SourceType == null))
                    {
                        __SourceType = new IdentType(this);
                    }
                }
                return __SourceType;
            }
            set
            {
                __SourceType = value;
                if ((__SourceType != null))
                {
                    __SourceType._DeserializeFixParents(this);
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string Direction
        {
            get
            {
                if (base._AltatecOpts.Filters.GetFilter == null)
                {
                    return __Direction;
                }
                else
                {
                    return (string)base._AltatecOpts.Filters.GetFilter(this, "Direction", __Direction);
                }
            }
            set
            {
                object _SetValue;
                _SetValue = base.SetFilter(value, "Direction");
                if (_SetValue != null)
                {
                    __Direction = (string)_SetValue;
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("SourceLocation", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public IdentType SourceLocation
        {
            get
            {
                if ((base._AltatecOpts.DefaultCreate))
                {
                    if ((__SourceLocation == null))
                    {
                        __SourceLocation = new IdentType(this);
                    }
                }
                return __SourceLocation;
            }
            set
            {
                __SourceLocation = value;
                if ((__SourceLocation != null))
                {
                    __SourceLocation._DeserializeFixParents(this);
                }
            }
        }

        public System.DateTime DatedReferral
        {
            get
            {
                if (base._AltatecOpts.Filters.GetFilter == null)
                {
                    return __DatedReferral;
                }
                else
                {
                    return (System.DateTime)base._AltatecOpts.Filters.GetFilter(this, "DatedReferral", __DatedReferral);
                }
            }
            set
            {
                object _SetValue;
                _SetValue = base.SetFilter(value, "DatedReferral");
                if (_SetValue != null)
                {
                    __DatedReferral = (System.DateTime)_SetValue;
                }
                DatedReferralSpecified = (_SetValue != null);
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DatedReferralSpecified
        {
            get
            {
                return __DatedReferralSpecified;
            }
            set
            {
                __DatedReferralSpecified = value;
            }
        }

        public sbyte Rejected
        {
            get
            {
                if (base._AltatecOpts.Filters.GetFilter == null)
                {
                    return __Rejected;
                }
                else
                {
                    return (sbyte)base._AltatecOpts.Filters.GetFilter(this, "Rejected", __Rejected);
                }
            }
            set
            {
                object _SetValue;
                _SetValue = base.SetFilter(value, "Rejected");
                if (_SetValue != null)
                {
                    __Rejected = (sbyte)_SetValue;
                }
                RejectedSpecified = (_SetValue != null);
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RejectedSpecified
        {
            get
            {
                return __RejectedSpecified;
            }
            set
            {
                __RejectedSpecified = value;
            }
        }

        public string RejectionReason
        {
            get
            {
                if (base._AltatecOpts.Filters.GetFilter == null)
                {
                    return __RejectionReason;
                }
                else
                {
                    return (string)base._AltatecOpts.Filters.GetFilter(this, "RejectionReason", __RejectionReason);
                }
            }
            set
            {
                object _SetValue;
                _SetValue = base.SetFilter(value, "RejectionReason");
                if (_SetValue != null)
                {
                    __RejectionReason = (string)_SetValue;
                }
            }
        }

        public sbyte Accepted
        {
            get
            {
                if (base._AltatecOpts.Filters.GetFilter == null)
                {
                    return __Accepted;
                }
                else
                {
                    return (sbyte)base._AltatecOpts.Filters.GetFilter(this, "Accepted", __Accepted);
                }
            }
            set
            {
                object _SetValue;
                _SetValue = base.SetFilter(value, "Accepted");
                if (_SetValue != null)
                {
                    __Accepted = (sbyte)_SetValue;
                }
                AcceptedSpecified = (_SetValue != null);
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AcceptedSpecified
        {
            get
            {
                return __AcceptedSpecified;
            }
            set
            {
                __AcceptedSpecified = value;
            }
        }

        public sbyte Assessed
        {
            get
            {
                if (base._AltatecOpts.Filters.GetFilter == null)
                {
                    return __Assessed;
                }
                else
                {
                    return (sbyte)base._AltatecOpts.Filters.GetFilter(this, "Assessed", __Assessed);
                }
            }
            set
            {
                object _SetValue;
                _SetValue = base.SetFilter(value, "Assessed");
                if (_SetValue != null)
                {
                    __Assessed = (sbyte)_SetValue;
                }
                AssessedSpecified = (_SetValue != null);
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AssessedSpecified
        {
            get
            {
                return __AssessedSpecified;
            }
            set
            {
                __AssessedSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("ReasonTerm", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public StringCodeType ReasonTerm
        {
            get
            {
                if ((base._AltatecOpts.DefaultCreate))
                {
                    if ((__ReasonTerm == null))
                    {
                        __ReasonTerm = new StringCodeType(this);
                    }
                }
                return __ReasonTerm;
            }
            set
            {
                __ReasonTerm = value;
                if ((__ReasonTerm != null))
                {
                    __ReasonTerm._DeserializeFixParents(this);
                }
            }
        }

        public string SourceDescription
        {
            get
            {
                if (base._AltatecOpts.Filters.GetFilter == null)
                {
                    return __SourceDescription;
                }
                else
                {
                    return (string)base._AltatecOpts.Filters.GetFilter(this, "SourceDescription", __SourceDescription);
                }
            }
            set
            {
                object _SetValue;
                _SetValue = base.SetFilter(value, "SourceDescription");
                if (_SetValue != null)
                {
                    __SourceDescription = (string)_SetValue;
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("SourceSpeciality", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public IdentType SourceSpeciality
        {
            get
            {
                if ((base._AltatecOpts.DefaultCreate))
                {
                    if ((__SourceSpeciality == null))
                    {
                        __SourceSpeciality = new IdentType(this);
                    }
                }
                return __SourceSpeciality;
            }
            set
            {
                __SourceSpeciality = value;
                if ((__SourceSpeciality != null))
                {
                    __SourceSpeciality._DeserializeFixParents(this);
                }
            }
        }

        public string ReferralMode
        {
            get
            {
                if (base._AltatecOpts.Filters.GetFilter == null)
                {
                    return __ReferralMode;
                }
                else
                {
                    return (string)base._AltatecOpts.Filters.GetFilter(this, "ReferralMode", __ReferralMode);
                }
            }
            set
            {
                object _SetValue;
                _SetValue = base.SetFilter(value, "ReferralMode");
                if (_SetValue != null)
                {
                    __ReferralMode = (string)_SetValue;
                }
            }
        }

        public override string Xml
        {
            get
            {
                return EmfXMLSerializer.ToXml(this, GetType());
            }
        }

        public static ReferralType FromXml(string Xml)
        {
            ReferralType retObj;
            retObj = (ReferralType)EmfXMLSerializer.FromXml(Xml, typeof(ReferralType));
            retObj._DeserializeFixParents(null);
            return retObj;
        }

        public static ReferralType FromXml(string Xml, EmfXmlOptions xmlOptions)
        {
            ReferralType retObj;
            retObj = (ReferralType)EmfXMLSerializer.FromXml(Xml, typeof(ReferralType));
            retObj._AltatecOpts = xmlOptions;
            retObj._DeserializeFixParents(null);
            return retObj;
        }

        public static ReferralType FromLegacyXml(string Xml, EmfXmlOptions xmlOptions)
        {
            ReferralType retObj;
            retObj = new ReferralType(xmlOptions);
            EmfXMLSerializer.FromLegacyXml(Xml, retObj);
            return retObj;
        }

        public static ReferralType FromLegacyXml(string Xml)
        {
            ReferralType retObj;
            retObj = new ReferralType(true, false);
            EmfXMLSerializer.FromLegacyXml(Xml, retObj);
            return retObj;
        }

        public override void InitAttrs()
        {
            base.InitAttrs();
        }

        public override void ClearAttributes()
        {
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

        public ReferralType(IEmfXML parentObj) :
                base(parentObj)
        {
            ClearAttributes();
            InitAttrs();
        }

        public ReferralType(EmfXmlOptions opts) :
                base(opts)
        {
            ClearAttributes();
            InitAttrs();
        }

        public ReferralType() :
                base((IEmfXML)null)
        {
            ClearAttributes();
            InitAttrs();
        }

        public ReferralType(bool DefaultCreate, bool DefaultAttributes) :
                base((IEmfXML)null)
        {
            base._AltatecOpts.DefaultCreate = DefaultCreate;
            base._AltatecOpts.DefaultAttributes = DefaultAttributes;
            ClearAttributes();
            InitAttrs();
        }

        public override void _DeserializeFixParents(IEmfXML parentObj)
        {
            base._DeserializeFixParents(parentObj);
            if ((__SourceLocation != null))
            {
                __SourceLocation._DeserializeFixParents(this);
            }
            if ((__Provider != null))
            {
                __Provider._DeserializeFixParents(this);
            }
            if ((__SourceType != null))
            {
                __SourceType._DeserializeFixParents(this);
            }
            if ((__SourceSpeciality != null))
            {
                __SourceSpeciality._DeserializeFixParents(this);
            }
            if ((__Consultant != null))
            {
                __Consultant._DeserializeFixParents(this);
            }
            if ((__Speciality != null))
            {
                __Speciality._DeserializeFixParents(this);
            }
            if ((__ReasonTerm != null))
            {
                __ReasonTerm._DeserializeFixParents(this);
            }
            if ((__Team != null))
            {
                __Team._DeserializeFixParents(this);
            }
            if (base._AltatecOpts.Filters.SetFilter != null)
            {
                if (DatedReferralSpecified)
                {
                    DatedReferral = __DatedReferral;
                }
                if (CommunitySpecified)
                {
                    Community = __Community;
                }
                if (RequestTypeSpecified)
                {
                    RequestType = __RequestType;
                }
                if (NHSSpecified)
                {
                    NHS = __NHS;
                }
                if (TransportSpecified)
                {
                    Transport = __Transport;
                }
                if (RejectedSpecified)
                {
                    Rejected = __Rejected;
                }
                if (AcceptedSpecified)
                {
                    Accepted = __Accepted;
                }
                if (UrgencySpecified)
                {
                    Urgency = __Urgency;
                }
                if (AssessedSpecified)
                {
                    Assessed = __Assessed;
                }
                RejectionReason = __RejectionReason;
                ReferralRef = __ReferralRef;
                Direction = __Direction;
                ReferralMode = __ReferralMode;
                ReferralReason = __ReferralReason;
                SourceDescription = __SourceDescription;
            }
        }

        public bool Team_IsDefined
        {
            get
            {
                if ((__Team == null))
                    return false;
                else if ((__Team != null))
                    return ((IEmfXML)__Team)._IsDefined();
                else
                    return true;
            }
        }

        public bool Consultant_IsDefined
        {
            get
            {
                if ((__Consultant == null))
                    return false;
                else if ((__Consultant != null))
                    return ((IEmfXML)__Consultant)._IsDefined();
                else
                    return true;
            }
        }

        public bool SourceSpeciality_IsDefined
        {
            get
            {
                if ((__SourceSpeciality == null))
                    return false;
                else if ((__SourceSpeciality != null))
                    return ((IEmfXML)__SourceSpeciality)._IsDefined();
                else
                    return true;
            }
        }

        public bool Speciality_IsDefined
        {
            get
            {
                if ((__Speciality == null))
                    return false;
                else if ((__Speciality != null))
                    return ((IEmfXML)__Speciality)._IsDefined();
                else
                    return true;
            }
        }

        public bool Direction_IsDefined
        {
            get
            {
                return __Direction != null;
            }
        }

        public bool SourceLocation_IsDefined
        {
            get
            {
                if ((__SourceLocation == null))
                    return false;
                else if ((__SourceLocation != null))
                    return ((IEmfXML)__SourceLocation)._IsDefined();
                else
                    return true;
            }
        }

        public bool ReferralRef_IsDefined
        {
            get
            {
                return __ReferralRef != null;
            }
        }

        public bool SourceType_IsDefined
        {
            get
            {
                if ((__SourceType == null))
                    return false;
                else if ((__SourceType != null))
                    return ((IEmfXML)__SourceType)._IsDefined();
                else
                    return true;
            }
        }

        public bool ReasonTerm_IsDefined
        {
            get
            {
                if ((__ReasonTerm == null))
                    return false;
                else if ((__ReasonTerm != null))
                    return ((IEmfXML)__ReasonTerm)._IsDefined();
                else
                    return true;
            }
        }

        public bool Provider_IsDefined
        {
            get
            {
                if ((__Provider == null))
                    return false;
                else if ((__Provider != null))
                    return ((IEmfXML)__Provider)._IsDefined();
                else
                    return true;
            }
        }

        public bool ReferralMode_IsDefined
        {
            get
            {
                return __ReferralMode != null;
            }
        }

        public bool RejectionReason_IsDefined
        {
            get
            {
                return __RejectionReason != null;
            }
        }

        public bool ReferralReason_IsDefined
        {
            get
            {
                return __ReferralReason != null;
            }
        }

        public bool SourceDescription_IsDefined
        {
            get
            {
                return __SourceDescription != null;
            }
        }
    }
}
