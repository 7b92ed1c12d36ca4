namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35 {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
    [System.Xml.Serialization.XmlRootAttribute(
        Namespace="http://www.altatec.com/emisopen/MedicalRecord",
        IsNullable=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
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
        
        [System.Xml.Serialization.XmlElementAttribute("Consultant", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public IdentType Consultant {
            get {
                if ((_AltatecOpts.DefaultCreate == true)) {
                    if ((__Consultant == null)) {
                        __Consultant = new IdentType(this);
                    }
                }
                return __Consultant;
            }
            set {
                __Consultant = value;
                if ((__Consultant != null)) {
                    __Consultant._DeserializeFixParents(this);
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Provider", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public IdentType Provider {
            get {
                if ((_AltatecOpts.DefaultCreate == true)) {
                    if ((__Provider == null)) {
                        __Provider = new IdentType(this);
                    }
                }
                return __Provider;
            }
            set {
                __Provider = value;
                if ((__Provider != null)) {
                    __Provider._DeserializeFixParents(this);
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Speciality", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public StringCodeType Speciality {
            get {
                if ((_AltatecOpts.DefaultCreate == true)) {
                    if ((__Speciality == null)) {
                        __Speciality = new StringCodeType(this);
                    }
                }
                return __Speciality;
            }
            set {
                __Speciality = value;
                if ((__Speciality != null)) {
                    __Speciality._DeserializeFixParents(this);
                }
            }
        }

        public ReferralTypeRequestType RequestType {
            get {
                if ((_AltatecOpts.Filters.GetFilter == null)) {
                    return __RequestType;
                }
                else {
                    return ((ReferralTypeRequestType)(_AltatecOpts.Filters.GetFilter(this, "RequestType", __RequestType)));
                }
            }
            set {
                var result = SetFilter(value, "RequestType");
                if ((result != null)) {
                    __RequestType = ((ReferralTypeRequestType)(result));
                }
                RequestTypeSpecified = (result != null);
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RequestTypeSpecified {
            get {
                return __RequestTypeSpecified;
            }
            set {
                __RequestTypeSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("Team", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public IdentType Team {
            get {
                if ((_AltatecOpts.DefaultCreate == true)) {
                    if ((__Team == null)) {
                        __Team = new IdentType(this);
                    }
                }
                return __Team;
            }
            set {
                __Team = value;
                if ((__Team != null)) {
                    __Team._DeserializeFixParents(this);
                }
            }
        }

        public string ReferralReason {
            get {
                if ((_AltatecOpts.Filters.GetFilter == null)) {
                    return __ReferralReason;
                }
                else {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "ReferralReason", __ReferralReason)));
                }
            }
            set {
                var result = SetFilter(value, "ReferralReason");
                if ((result != null)) {
                    __ReferralReason = ((string)(result));
                }
            }
        }

        public ReferralTypeCommunity Community {
            get {
                if ((_AltatecOpts.Filters.GetFilter == null)) {
                    return __Community;
                }
                else {
                    return ((ReferralTypeCommunity)(_AltatecOpts.Filters.GetFilter(this, "Community", __Community)));
                }
            }
            set {
                var result = SetFilter(value, "Community");
                if ((result != null)) {
                    __Community = ((ReferralTypeCommunity)(result));
                }
                CommunitySpecified = (result != null);
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CommunitySpecified {
            get {
                return __CommunitySpecified;
            }
            set {
                __CommunitySpecified = value;
            }
        }

        public ReferralTypeUrgency Urgency {
            get {
                if ((_AltatecOpts.Filters.GetFilter == null)) {
                    return __Urgency;
                }
                else {
                    return ((ReferralTypeUrgency)(_AltatecOpts.Filters.GetFilter(this, "Urgency", __Urgency)));
                }
            }
            set {
                var result = SetFilter(value, "Urgency");
                if ((result != null)) {
                    __Urgency = ((ReferralTypeUrgency)(result));
                }
                UrgencySpecified = (result != null);
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UrgencySpecified {
            get {
                return __UrgencySpecified;
            }
            set {
                __UrgencySpecified = value;
            }
        }

        public ReferralTypeNHS NHS {
            get {
                if ((_AltatecOpts.Filters.GetFilter == null)) {
                    return __NHS;
                }
                else {
                    return ((ReferralTypeNHS)(_AltatecOpts.Filters.GetFilter(this, "NHS", __NHS)));
                }
            }
            set {
                var result = SetFilter(value, "NHS");
                if ((result != null)) {
                    __NHS = ((ReferralTypeNHS)(result));
                }
                NHSSpecified = (result != null);
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool NHSSpecified {
            get {
                return __NHSSpecified;
            }
            set {
                __NHSSpecified = value;
            }
        }

        public ReferralTypeTransport Transport {
            get {
                if ((_AltatecOpts.Filters.GetFilter == null)) {
                    return __Transport;
                }
                else {
                    return ((ReferralTypeTransport)(_AltatecOpts.Filters.GetFilter(this, "Transport", __Transport)));
                }
            }
            set {
                var result = SetFilter(value, "Transport");
                if ((result != null)) {
                    __Transport = ((ReferralTypeTransport)(result));
                }
                TransportSpecified = (result != null);
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TransportSpecified {
            get {
                return __TransportSpecified;
            }
            set {
                __TransportSpecified = value;
            }
        }

        public string ReferralRef {
            get {
                if ((_AltatecOpts.Filters.GetFilter == null)) {
                    return __ReferralRef;
                }
                else {
                    return ((string)(_AltatecOpts.Filters.GetFilter(this, "ReferralRef", __ReferralRef)));
                }
            }
            set {
                var result = SetFilter(value, "ReferralRef");
                if ((result != null)) {
                    __ReferralRef = ((string)(result));
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("SourceType", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public IdentType SourceType {
            get {
                if ((_AltatecOpts.DefaultCreate == true)) {
                    if ((__SourceType == null)) {
                        __SourceType = new IdentType(this);
                    }
                }
                return __SourceType;
            }
            set {
                __SourceType = value;
                if ((__SourceType != null)) {
                    __SourceType._DeserializeFixParents(this);
                }
            }
        }
        
        public override string Xml {
            get {
                return Altatec.MessageFramework.Xml.EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }

        public static new ReferralType FromXml(string Xml) {
            var retval = ((ReferralType)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(ReferralType))));
            retval._DeserializeFixParents(null);
            return retval;
        }

        public static ReferralType FromXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            var retval = ((ReferralType)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(ReferralType))));
            retval._AltatecOpts = xmlOptions;
            retval._DeserializeFixParents(null);
            return retval;
        }

        public static new ReferralType FromLegacyXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            ReferralType retval = new ReferralType(xmlOptions);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, retval);
            return retval;
        }
        
        public new static ReferralType FromLegacyXml(string Xml) {
            ReferralType retval = new ReferralType(true, false);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, retval);
            return retval;
        }

        public override void InitAttrs() {
            base.InitAttrs();
        }
        
        public override void ClearAttributes() {
            base.ClearAttributes();
            RequestTypeSpecified = false;
            CommunitySpecified = false;
            UrgencySpecified = false;
            NHSSpecified = false;
            TransportSpecified = false;
        }
        
        public ReferralType(Altatec.MessageFramework.Xml.IEmfXML parentObj) : 
                base(parentObj) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public ReferralType(Altatec.MessageFramework.Xml.EmfXmlOptions opts) : 
                base(opts) {
            this.ClearAttributes();
            this.InitAttrs();
        }
        
        public ReferralType() : 
                base((Altatec.MessageFramework.Xml.IEmfXML)null) {
            this.ClearAttributes();
            this.InitAttrs();
        }

        public ReferralType(bool DefaultCreate, bool DefaultAttributes) : 
                base((Altatec.MessageFramework.Xml.IEmfXML)null) {
            _AltatecOpts.DefaultCreate = DefaultCreate;
            _AltatecOpts.DefaultAttributes = DefaultAttributes;
            this.ClearAttributes();
            this.InitAttrs();
        }

        public override void _DeserializeFixParents(Altatec.MessageFramework.Xml.IEmfXML parentObj) {
            base._DeserializeFixParents(parentObj);
            if ((__Speciality != null)) {
                __Speciality._DeserializeFixParents(this);
            }
            if ((__Provider != null)) {
                __Provider._DeserializeFixParents(this);
            }
            if ((__Team != null)) {
                __Team._DeserializeFixParents(this);
            }
            if ((__SourceType != null)) {
                __SourceType._DeserializeFixParents(this);
            }
            if ((__Consultant != null)) {
                __Consultant._DeserializeFixParents(this);
            }
            if ((_AltatecOpts.Filters.SetFilter != null)) {
                if (UrgencySpecified) {
                    Urgency = __Urgency;
                }
                if (TransportSpecified) {
                    Transport = __Transport;
                }
                if (NHSSpecified) {
                    NHS = __NHS;
                }
                if (RequestTypeSpecified) {
                    RequestType = __RequestType;
                }
                if (CommunitySpecified) {
                    Community = __Community;
                }
                ReferralReason = __ReferralReason;
                ReferralRef = __ReferralRef;
            }
        }

        #region "Default Checkers"

        public bool ReferralReason_IsDefined {
            get {
                return (__ReferralReason != null);
            }
        }

        public bool Provider_IsDefined {
            get {
                if ((__Provider == null)) return false;
                else if ((__Provider != null)) return ((Altatec.MessageFramework.Xml.IEmfXML)(this.__Provider))._IsDefined();
                else return true;
            }
        }

        public bool ReferralRef_IsDefined {
            get {
                return (__ReferralRef != null);
            }
        }

        public bool SourceType_IsDefined {
            get {
                if ((__SourceType == null)) return false;
                else if ((__SourceType != null)) return ((Altatec.MessageFramework.Xml.IEmfXML)(this.__SourceType))._IsDefined();
                else return true;
            }
        }

        public bool Consultant_IsDefined {
            get {
                if ((__Consultant == null)) return false;
                else if ((__Consultant != null)) return ((Altatec.MessageFramework.Xml.IEmfXML)(this.__Consultant))._IsDefined();
                else return true;
            }
        }

        public bool Speciality_IsDefined {
            get {
                if ((__Speciality == null)) return false;
                else if ((__Speciality != null)) return ((Altatec.MessageFramework.Xml.IEmfXML)(this.__Speciality))._IsDefined();
                else return true;
            }
        }

        public bool Team_IsDefined {
            get {
                if ((__Team == null)) return false;
                else if ((__Team != null)) return ((Altatec.MessageFramework.Xml.IEmfXML)(this.__Team))._IsDefined();
                else return true;
            }
        }

        #endregion
    }
}
