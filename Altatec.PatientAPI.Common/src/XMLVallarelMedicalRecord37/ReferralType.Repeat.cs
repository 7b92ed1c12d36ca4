namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37
{
    using System.Xml.Serialization;
    using System;
    using Altatec.MessageFramework.Xml;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
    public class ReferralType : CodedItemBaseType {
        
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
        
        private DateTime __DatedReferral;
        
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

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Consultant", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public IdentType Consultant {
            get {
                if ((this._AltatecOpts.DefaultCreate == true)) {
                    if ((this.__Consultant == null)) {
                        this.__Consultant = new IdentType(this);
                    }
                }
                return this.__Consultant;
            }
            set {
                this.__Consultant = value;
                if ((this.__Consultant != null)) {
                    this.__Consultant._DeserializeFixParents(this);
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Provider", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public IdentType Provider {
            get {
                if ((this._AltatecOpts.DefaultCreate == true)) {
                    if ((this.__Provider == null)) {
                        this.__Provider = new IdentType(this);
                    }
                }
                return this.__Provider;
            }
            set {
                this.__Provider = value;
                if ((this.__Provider != null)) {
                    this.__Provider._DeserializeFixParents(this);
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Speciality", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public StringCodeType Speciality {
            get {
                if ((this._AltatecOpts.DefaultCreate == true)) {
                    if ((this.__Speciality == null)) {
                        this.__Speciality = new StringCodeType(this);
                    }
                }
                return this.__Speciality;
            }
            set {
                this.__Speciality = value;
                if ((this.__Speciality != null)) {
                    this.__Speciality._DeserializeFixParents(this);
                }
            }
        }

        /// <remarks/>
        public ReferralTypeRequestType RequestType {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__RequestType;
                }
                else
                {
                    return ((ReferralTypeRequestType)(this._AltatecOpts.Filters.GetFilter(this, "RequestType", this.__RequestType)));
                }
            }
            set {
                object filteredValue = this.SetFilter(value, "RequestType");
                if ((filteredValue != null)) {
                    this.__RequestType = ((ReferralTypeRequestType)(filteredValue));
                }
                this.RequestTypeSpecified = (filteredValue != null);
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RequestTypeSpecified {
            get {
                return this.__RequestTypeSpecified;
            }
            set {
                this.__RequestTypeSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Team", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public IdentType Team {
            get {
                if ((this._AltatecOpts.DefaultCreate == true)) {
                    if ((this.__Team == null)) {
                        this.__Team = new IdentType(this);
                    }
                }
                return this.__Team;
            }
            set {
                this.__Team = value;
                if ((this.__Team != null)) {
                    this.__Team._DeserializeFixParents(this);
                }
            }
        }
        
        /// <remarks/>
        public string ReferralReason {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__ReferralReason;
                }
                else
                {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "ReferralReason", this.__ReferralReason)));
                }
            }
            set {
                object filteredValue = this.SetFilter(value, "ReferralReason");
                if ((filteredValue != null)) {
                    this.__ReferralReason = ((string)(filteredValue));
                }
            }
        }
        
        /// <remarks/>
        public ReferralTypeCommunity Community {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__Community;
                }
                else
                {
                    return ((ReferralTypeCommunity)(this._AltatecOpts.Filters.GetFilter(this, "Community", this.__Community)));
                }
            }
            set {
                object filteredValue = this.SetFilter(value, "Community");
                if ((filteredValue != null)) {
                    this.__Community = ((ReferralTypeCommunity)(filteredValue));
                }
                this.CommunitySpecified = (filteredValue != null);
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CommunitySpecified {
            get {
                return this.__CommunitySpecified;
            }
            set {
                this.__CommunitySpecified = value;
            }
        }
        
        /// <remarks/>
        public ReferralTypeUrgency Urgency {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__Urgency;
                }
                else
                {
                    return ((ReferralTypeUrgency)(this._AltatecOpts.Filters.GetFilter(this, "Urgency", this.__Urgency)));
                }
            }
            set {
                object filteredValue = this.SetFilter(value, "Urgency");
                if ((filteredValue != null)) {
                    this.__Urgency = ((ReferralTypeUrgency)(filteredValue));
                }
                this.UrgencySpecified = (filteredValue != null);
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UrgencySpecified {
            get {
                return this.__UrgencySpecified;
            }
            set {
                this.__UrgencySpecified = value;
            }
        }
        
        /// <remarks/>
        public ReferralTypeNHS NHS {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__NHS;
                }
                else
                {
                    return ((ReferralTypeNHS)(this._AltatecOpts.Filters.GetFilter(this, "NHS", this.__NHS)));
                }
            }
            set {
                object filteredValue = this.SetFilter(value, "NHS");
                if ((filteredValue != null)) {
                    this.__NHS = ((ReferralTypeNHS)(filteredValue));
                }
                this.NHSSpecified = (filteredValue != null);
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool NHSSpecified {
            get {
                return this.__NHSSpecified;
            }
            set {
                this.__NHSSpecified = value;
            }
        }
        
        /// <remarks/>
        public ReferralTypeTransport Transport {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__Transport;
                }
                else
                {
                    return ((ReferralTypeTransport)(this._AltatecOpts.Filters.GetFilter(this, "Transport", this.__Transport)));
                }
            }
            set {
                object filteredValue = this.SetFilter(value, "Transport");
                if ((filteredValue != null)) {
                    this.__Transport = ((ReferralTypeTransport)(filteredValue));
                }
                this.TransportSpecified = (filteredValue != null);
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TransportSpecified {
            get {
                return this.__TransportSpecified;
            }
            set {
                this.__TransportSpecified = value;
            }
        }
        
        /// <remarks/>
        public string ReferralRef {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__ReferralRef;
                }
                else
                {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "ReferralRef", this.__ReferralRef)));
                }
            }
            set {
                object filteredValue = this.SetFilter(value, "ReferralRef");
                if ((filteredValue != null)) {
                    this.__ReferralRef = ((string)(filteredValue));
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("SourceType", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public IdentType SourceType {
            get {
                if ((this._AltatecOpts.DefaultCreate == true)) {
                    if ((this.__SourceType == null)) {
                        this.__SourceType = new IdentType(this);
                    }
                }
                return this.__SourceType;
            }
            set {
                this.__SourceType = value;
                if ((this.__SourceType != null)) {
                    this.__SourceType._DeserializeFixParents(this);
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string Direction {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__Direction;
                }
                else
                {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "Direction", this.__Direction)));
                }
            }
            set {
                object filteredValue = this.SetFilter(value, "Direction");
                if ((filteredValue != null)) {
                    this.__Direction = ((string)(filteredValue));
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("SourceLocation", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public IdentType SourceLocation {
            get {
                if ((this._AltatecOpts.DefaultCreate == true)) {
                    if ((this.__SourceLocation == null)) {
                        this.__SourceLocation = new IdentType(this);
                    }
                }
                return this.__SourceLocation;
            }
            set {
                this.__SourceLocation = value;
                if ((this.__SourceLocation != null)) {
                    this.__SourceLocation._DeserializeFixParents(this);
                }
            }
        }
        
        /// <remarks/>
        public DateTime DatedReferral {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__DatedReferral;
                }
                else
                {
                    return ((DateTime)(this._AltatecOpts.Filters.GetFilter(this, "DatedReferral", this.__DatedReferral)));
                }
            }
            set {
                object filteredValue = this.SetFilter(value, "DatedReferral");
                if ((filteredValue != null)) {
                    this.__DatedReferral = ((DateTime)(filteredValue));
                }
                this.DatedReferralSpecified = (filteredValue != null);
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DatedReferralSpecified {
            get {
                return this.__DatedReferralSpecified;
            }
            set {
                this.__DatedReferralSpecified = value;
            }
        }
        
        /// <remarks/>
        public sbyte Rejected {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__Rejected;
                }
                else
                {
                    return ((sbyte)(this._AltatecOpts.Filters.GetFilter(this, "Rejected", this.__Rejected)));
                }
            }
            set {
                object filteredValue = this.SetFilter(value, "Rejected");
                if ((filteredValue != null)) {
                    this.__Rejected = ((sbyte)(filteredValue));
                }
                this.RejectedSpecified = (filteredValue != null);
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RejectedSpecified {
            get {
                return this.__RejectedSpecified;
            }
            set {
                this.__RejectedSpecified = value;
            }
        }
        
        /// <remarks/>
        public string RejectionReason {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__RejectionReason;
                }
                else
                {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "RejectionReason", this.__RejectionReason)));
                }
            }
            set {
                object filteredValue = this.SetFilter(value, "RejectionReason");
                if ((filteredValue != null)) {
                    this.__RejectionReason = ((string)(filteredValue));
                }
            }
        }
        
        /// <remarks/>
        public sbyte Accepted {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__Accepted;
                }
                else
                {
                    return ((sbyte)(this._AltatecOpts.Filters.GetFilter(this, "Accepted", this.__Accepted)));
                }
            }
            set {
                object filteredValue = this.SetFilter(value, "Accepted");
                if ((filteredValue != null)) {
                    this.__Accepted = ((sbyte)(filteredValue));
                }
                this.AcceptedSpecified = (filteredValue != null);
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AcceptedSpecified {
            get {
                return this.__AcceptedSpecified;
            }
            set {
                this.__AcceptedSpecified = value;
            }
        }
        
        /// <remarks/>
        public sbyte Assessed {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__Assessed;
                }
                else
                {
                    return ((sbyte)(this._AltatecOpts.Filters.GetFilter(this, "Assessed", this.__Assessed)));
                }
            }
            set {
                object filteredValue = this.SetFilter(value, "Assessed");
                if ((filteredValue != null)) {
                    this.__Assessed = ((sbyte)(filteredValue));
                }
                this.AssessedSpecified = (filteredValue != null);
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AssessedSpecified {
            get {
                return this.__AssessedSpecified;
            }
            set {
                this.__AssessedSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ReasonTerm", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public StringCodeType ReasonTerm {
            get {
                if ((this._AltatecOpts.DefaultCreate == true)) {
                    if ((this.__ReasonTerm == null)) {
                        this.__ReasonTerm = new StringCodeType(this);
                    }
                }
                return this.__ReasonTerm;
            }
            set {
                this.__ReasonTerm = value;
                if ((this.__ReasonTerm != null)) {
                    this.__ReasonTerm._DeserializeFixParents(this);
                }
            }
        }
        
        /// <remarks/>
        public string SourceDescription {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__SourceDescription;
                }
                else
                {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "SourceDescription", this.__SourceDescription)));
                }
            }
            set {
                object filteredValue = this.SetFilter(value, "SourceDescription");
                if ((filteredValue != null)) {
                    this.__SourceDescription = ((string)(filteredValue));
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("SourceSpeciality", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public IdentType SourceSpeciality {
            get {
                if ((this._AltatecOpts.DefaultCreate == true)) {
                    if ((this.__SourceSpeciality == null)) {
                        this.__SourceSpeciality = new IdentType(this);
                    }
                }
                return this.__SourceSpeciality;
            }
            set {
                this.__SourceSpeciality = value;
                if ((this.__SourceSpeciality != null)) {
                    this.__SourceSpeciality._DeserializeFixParents(this);
                }
            }
        }
        
        /// <remarks/>
        public string ReferralMode {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__ReferralMode;
                }
                else
                {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "ReferralMode", this.__ReferralMode)));
                }
            }
            set {
                object filteredValue = this.SetFilter(value, "ReferralMode");
                if ((filteredValue != null)) {
                    this.__ReferralMode = ((string)(filteredValue));
                }
            }
        }

        /// <summary>Returns an XML string containing this object</summary>
        public override string Xml {
            get {
                return EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }
        
        /// <summary>Returns an ReferralType object from an xml string</summary>
        public static ReferralType FromXml(string Xml) {
            ReferralType Msg = ((ReferralType)(EmfXMLSerializer.FromXml(Xml, typeof(ReferralType))));
            Msg._DeserializeFixParents(null);
            return Msg;
        }
        
        /// <summary>Returns an ReferralType object from an xml string and emfXmlOptions object</summary>
        public static ReferralType FromXml(string Xml, EmfXmlOptions xmlOptions) {
            ReferralType Msg = ((ReferralType)(EmfXMLSerializer.FromXml(Xml, typeof(ReferralType))));
            Msg._AltatecOpts = xmlOptions;
            Msg._DeserializeFixParents(null);
            return Msg;
        }
        
        /// <summary>Returns an ReferralType object from an xml map string and emfXmlOptions object</summary>
        public static ReferralType FromLegacyXml(string Xml, EmfXmlOptions xmlOptions) {
            ReferralType Msg = new ReferralType(xmlOptions);
            EmfXMLSerializer.FromLegacyXml(Xml, Msg);
            return Msg;
        }
        
        /// <summary>Returns an ReferralType object from an xml map string</summary>
        public static ReferralType FromLegacyXml(string Xml) {
            ReferralType Msg = new ReferralType(true, false);
            EmfXMLSerializer.FromLegacyXml(Xml, Msg);
            return Msg;
        }
        
        /// <summary>
        /// Method called when creating a new instance of this class
        /// </summary>
        /// <remarks>
        /// Can be used to set default attribute content.
        /// </remarks>
        public override void InitAttrs() {
            base.InitAttrs();
        }

        /// <summary>
        /// RequestType value as a string XSD representation 
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string RequestTypeStringRep {
            get {
                return EmfEnum.XMLString(this.RequestType);
            }
            set {
                this.RequestType = ((ReferralTypeRequestType)(EmfEnum.Parse(typeof(ReferralTypeRequestType), value)));
            }
        }

        /// <summary>
        /// Community value as a string XSD representation 
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string CommunityStringRep {
            get {
                return EmfEnum.XMLString(this.Community);
            }
            set {
                this.Community = ((ReferralTypeCommunity)(EmfEnum.Parse(typeof(ReferralTypeCommunity), value)));
            }
        }

        /// <summary>
        /// Urgency value as a string XSD representation 
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string UrgencyStringRep {
            get {
                return EmfEnum.XMLString(this.Urgency);
            }
            set {
                this.Urgency = ((ReferralTypeUrgency)(EmfEnum.Parse(typeof(ReferralTypeUrgency), value)));
            }
        }

        /// <summary>
        /// NHS value as a string XSD representation 
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string NHSStringRep {
            get {
                return EmfEnum.XMLString(this.NHS);
            }
            set {
                this.NHS = ((ReferralTypeNHS)(EmfEnum.Parse(typeof(ReferralTypeNHS), value)));
            }
        }

        /// <summary>
        /// Transport value as a string XSD representation 
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string TransportStringRep {
            get {
                return EmfEnum.XMLString(this.Transport);
            }
            set {
                this.Transport = ((ReferralTypeTransport)(EmfEnum.Parse(typeof(ReferralTypeTransport), value)));
            }
        }

        /// <summary>
        /// Set optional elements/attributes to unspecfied
        /// </summary>
        public override void ClearAttributes() {
            base.ClearAttributes();
            this.RequestTypeSpecified = false;
            this.CommunitySpecified = false;
            this.UrgencySpecified = false;
            this.NHSSpecified = false;
            this.TransportSpecified = false;
            this.DatedReferralSpecified = false;
            this.RejectedSpecified = false;
            this.AcceptedSpecified = false;
            this.AssessedSpecified = false;
        }
        
        /// <remarks/>
        public ReferralType(IEmfXML parentObj) : 
                base(parentObj) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        /// <remarks/>
        public ReferralType(EmfXmlOptions opts) : 
                base(opts) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        /// <remarks/>
        public ReferralType() : 
                base(null) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        /// <remarks/>
        public ReferralType(bool DefaultCreate, bool DefaultAttributes) : 
                base(null) {
            this._AltatecOpts.DefaultCreate = DefaultCreate;
            this._AltatecOpts.DefaultAttributes = DefaultAttributes;
            this.ClearAttributes();
            this.InitAttrs();
        }

        /// <remarks/>
        public override void _DeserializeFixParents(IEmfXML parentObj) {
            base._DeserializeFixParents(parentObj);
            if ((this.__SourceType != null)) {
                this.__SourceType._DeserializeFixParents(this);
            }
            if ((this.__Speciality != null)) {
                this.__Speciality._DeserializeFixParents(this);
            }
            if ((this.__Provider != null)) {
                this.__Provider._DeserializeFixParents(this);
            }
            if ((this.__SourceLocation != null)) {
                this.__SourceLocation._DeserializeFixParents(this);
            }
            if ((this.__Consultant != null)) {
                this.__Consultant._DeserializeFixParents(this);
            }
            if ((this.__ReasonTerm != null)) {
                this.__ReasonTerm._DeserializeFixParents(this);
            }
            if ((this.__SourceSpeciality != null)) {
                this.__SourceSpeciality._DeserializeFixParents(this);
            }
            if ((this.__Team != null)) {
                this.__Team._DeserializeFixParents(this);
            }
            if ((this._AltatecOpts.Filters.SetFilter != null)) {
                if (this.CommunitySpecified) { this.Community = this.__Community; }
                if (this.AcceptedSpecified) { this.Accepted = this.__Accepted; }
                if (this.NHSSpecified) { this.NHS = this.__NHS; }
                if (this.TransportSpecified) { this.Transport = this.__Transport; }
                if (this.DatedReferralSpecified) { this.DatedReferral = this.__DatedReferral; }
                if (this.RejectedSpecified) { this.Rejected = this.__Rejected; }
                if (this.AssessedSpecified) { this.Assessed = this.__Assessed; }
                if (this.UrgencySpecified) { this.Urgency = this.__Urgency; }
                if (this.RequestTypeSpecified) { this.RequestType = this.__RequestType; }
                this.Direction = this.__Direction;
                this.ReferralMode = this.__ReferralMode;
                this.ReferralReason = this.__ReferralReason;
                this.RejectionReason = this.__RejectionReason;
                this.SourceDescription = this.__SourceDescription;
                this.ReferralRef = this.__ReferralRef;
            }
        }

        /// <remarks/>
        public bool Direction_IsDefined {
            get {
                return (!(this.__Direction == null));
            }
        }
        
        /// <remarks/>
        public bool Team_IsDefined {
            get {
                if ((this.__Team == null)) {
                    return false;
                }
                if ((this.__Team == null)) {
                    return true;
                }
                return ((IEmfXML)(this.__Team))._IsDefined();
            }
        }
        
        /// <remarks/>
        public bool ReferralMode_IsDefined {
            get {
                return (!(this.__ReferralMode == null));
            }
        }
        
        /// <remarks/>
        public bool SourceSpeciality_IsDefined {
            get {
                if ((this.__SourceSpeciality == null)) {
                    return false;
                }
                if ((this.__SourceSpeciality == null)) {
                    return true;
                }
                return ((IEmfXML)(this.__SourceSpeciality))._IsDefined();
            }
        }
        
        /// <remarks/>
        public bool ReasonTerm_IsDefined {
            get {
                if ((this.__ReasonTerm == null)) {
                    return false;
                }
                if ((this.__ReasonTerm == null)) {
                    return true;
                }
                return ((IEmfXML)(this.__ReasonTerm))._IsDefined();
            }
        }
        
        /// <remarks/>
        public bool SourceDescription_IsDefined {
            get {
                return (!(this.__SourceDescription == null));
            }
        }
        
        /// <remarks/>
        public bool SourceLocation_IsDefined {
            get {
                if ((this.__SourceLocation == null)) {
                    return false;
                }
                if ((this.__SourceLocation == null)) {
                    return true;
                }
                return ((IEmfXML)(this.__SourceLocation))._IsDefined();
            }
        }
        
        /// <remarks/>
        public bool Provider_IsDefined {
            get {
                if ((this.__Provider == null)) {
                    return false;
                }
                if ((this.__Provider == null)) {
                    return true;
                }
                return ((IEmfXML)(this.__Provider))._IsDefined();
            }
        }
        
        /// <remarks/>
        public bool Speciality_IsDefined {
            get {
                if ((this.__Speciality == null)) {
                    return false;
                }
                if ((this.__Speciality == null)) {
                    return true;
                }
                return ((IEmfXML)(this.__Speciality))._IsDefined();
            }
        }
        
        /// <remarks/>
        public bool ReferralReason_IsDefined {
            get {
                return (!(this.__ReferralReason == null));
            }
        }
        
        /// <remarks/>
        public bool ReferralRef_IsDefined {
            get {
                return (!(this.__ReferralRef == null));
            }
        }
        
        /// <remarks/>
        public bool SourceType_IsDefined {
            get {
                if ((this.__SourceType == null)) {
                    return false;
                }
                if ((this.__SourceType == null)) {
                    return true;
                }
                return ((IEmfXML)(this.__SourceType))._IsDefined();
            }
        }
        
        /// <remarks/>
        public bool Consultant_IsDefined {
            get {
                if ((this.__Consultant == null)) {
                    return false;
                }
                if ((this.__Consultant == null)) {
                    return true;
                }
                return ((IEmfXML)(this.__Consultant))._IsDefined();
            }
        }
        
        /// <remarks/>
        public bool RejectionReason_IsDefined {
            get {
                return (!(this.__RejectionReason == null));
            }
        }
    }
}
