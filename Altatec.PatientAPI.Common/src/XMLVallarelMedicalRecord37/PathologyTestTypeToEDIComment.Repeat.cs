namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37 {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
    public class PathologyTestType : IdentType, Altatec.MessageFramework.Xml.IEmfXMLNameManglerHandler {
        private string __ReportID;
        private string __SpecimenID;
        private string __DisplayTerm;
        private StringCodeType __Code;
        private StringCodeType __TermID;
        private NumericValueType __NumericValue;
        private string __TextValue;
        private string __AbnormalIndicator;
        private string __EDIResultStatus;
        private EDICommentCollection __LabSpecifiedCommentList;
        private PathologyTestTypeRangeInformationCollection __RangeInformationList;
        private StringCodeType __FiledCode;
        private string __TestNumber;

        public string ReportID {
            get {
                if (base._AltatecOpts.Filters.GetFilter == null) {
                    return __ReportID;
                } else {
                    return (string)(base._AltatecOpts.Filters.GetFilter)(this,"ReportID",__ReportID);
                }
            }
            set {
                object val = SetFilter(value,"ReportID");
                if (val != null) __ReportID = (string)val;
            }
        }

        public string SpecimenID {
            get {
                if (base._AltatecOpts.Filters.GetFilter == null) {
                    return __SpecimenID;
                } else {
                    return (string)(base._AltatecOpts.Filters.GetFilter)(this,"SpecimenID",__SpecimenID);
                }
            }
            set {
                object val = SetFilter(value,"SpecimenID");
                if (val != null) __SpecimenID = (string)val;
            }
        }

        public string DisplayTerm {
            get {
                if (base._AltatecOpts.Filters.GetFilter == null) {
                    return __DisplayTerm;
                } else {
                    return (string)(base._AltatecOpts.Filters.GetFilter)(this,"DisplayTerm",__DisplayTerm);
                }
            }
            set {
                object val = SetFilter(value,"DisplayTerm");
                if (val != null) __DisplayTerm = (string)val;
            }
        }

        [System.Xml.Serialization.XmlElement("Code", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public StringCodeType Code {
            get {
                if (base._AltatecOpts.DefaultCreate) {
                    if (__Code==null) { __Code = new Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37.StringCodeType(this); }
                }
                return __Code;
            }
            set {
                __Code = value;
                if (__Code!=null) { __Code._DeserializeFixParents(this); }
            }
        }

        [System.Xml.Serialization.XmlElement("TermID", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public StringCodeType TermID {
            get {
                if (base._AltatecOpts.DefaultCreate) {
                    if (__TermID==null) { __TermID = new Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37.StringCodeType(this); }
                }
                return __TermID;
            }
            set {
                __TermID = value;
                if (__TermID!=null) { __TermID._DeserializeFixParents(this); }
            }
        }

        [System.Xml.Serialization.XmlElement("NumericValue", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public NumericValueType NumericValue {
            get {
                if (base._AltatecOpts.DefaultCreate) {
                    if (__NumericValue==null) { __NumericValue = new Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37.NumericValueType(this); }
                }
                return __NumericValue;
            }
            set {
                __NumericValue = value;
                if (__NumericValue!=null) { __NumericValue._DeserializeFixParents(this); }
            }
        }

        public string TextValue {
            get {
                if (base._AltatecOpts.Filters.GetFilter == null) {
                    return __TextValue;
                } else {
                    return (string)(base._AltatecOpts.Filters.GetFilter)(this,"TextValue",__TextValue);
                }
            }
            set {
                object val = SetFilter(value,"TextValue");
                if (val != null) __TextValue = (string)val;
            }
        }

        public string AbnormalIndicator {
            get {
                if (base._AltatecOpts.Filters.GetFilter == null) {
                    return __AbnormalIndicator;
                } else {
                    return (string)(base._AltatecOpts.Filters.GetFilter)(this,"AbnormalIndicator",__AbnormalIndicator);
                }
            }
            set {
                object val = SetFilter(value,"AbnormalIndicator");
                if (val != null) __AbnormalIndicator = (string)val;
            }
        }

        public string EDIResultStatus {
            get {
                if (base._AltatecOpts.Filters.GetFilter == null) {
                    return __EDIResultStatus;
                } else {
                    return (string)(base._AltatecOpts.Filters.GetFilter)(this,"EDIResultStatus",__EDIResultStatus);
                }
            }
            set {
                object val = SetFilter(value,"EDIResultStatus");
                if (val != null) __EDIResultStatus = (string)val;
            }
        }

        [System.Xml.Serialization.XmlArray("LabSpecifiedCommentList")]
        [System.Xml.Serialization.XmlArrayItem(IsNullable=false)]
        public EDIComment[] _LabSpecifiedCommentList {
            get { return EDICommentCollection.ToArray(__LabSpecifiedCommentList); }
            set { 
                __LabSpecifiedCommentList = EDICommentCollection.FromArray(value);
                if (__LabSpecifiedCommentList!=null) { __LabSpecifiedCommentList._DeserializeFixParents(this); }
            }
        }
        
        [System.Xml.Serialization.XmlIgnore()]
        public EDICommentCollection LabSpecifiedCommentList {
            get {
                if (__LabSpecifiedCommentList==null) { __LabSpecifiedCommentList = new EDICommentCollection(this); }
                return __LabSpecifiedCommentList;
            }
            set {
                __LabSpecifiedCommentList = value;
                if (__LabSpecifiedCommentList!=null) { __LabSpecifiedCommentList._DeserializeFixParents(this); }
            }
        }
        
        [System.Xml.Serialization.XmlArray("RangeInformationList")]
        [System.Xml.Serialization.XmlArrayItem("RangeInformation", IsNullable=false)]
        public PathologyTestTypeRangeInformation[] _RangeInformationList {
            get { return PathologyTestTypeRangeInformationCollection.ToArray(__RangeInformationList); }
            set { 
                __RangeInformationList = PathologyTestTypeRangeInformationCollection.FromArray(value);
                if (__RangeInformationList!=null) { __RangeInformationList._DeserializeFixParents(this); }
            }
        }
        
        [System.Xml.Serialization.XmlIgnore()]
        public PathologyTestTypeRangeInformationCollection RangeInformationList {
            get {
                if (__RangeInformationList==null) { __RangeInformationList = new PathologyTestTypeRangeInformationCollection(this); }
                return __RangeInformationList;
            }
            set {
                __RangeInformationList = value;
                if (__RangeInformationList!=null) { __RangeInformationList._DeserializeFixParents(this); }
            }
        }
        
        [System.Xml.Serialization.XmlElement("FiledCode", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public StringCodeType FiledCode {
            get {
                if (base._AltatecOpts.DefaultCreate) {
                    if (__FiledCode==null) { __FiledCode = new Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37.StringCodeType(this); }
                }
                return __FiledCode;
            }
            set {
                __FiledCode = value;
                if (__FiledCode!=null) { __FiledCode._DeserializeFixParents(this); }
            }
        }

        [System.Xml.Serialization.XmlElement(DataType="integer", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string TestNumber {
            get {
                if (base._AltatecOpts.Filters.GetFilter == null) {
                    return __TestNumber;
                } else {
                    return (string)(base._AltatecOpts.Filters.GetFilter)(this,"TestNumber",__TestNumber);
                }
            }
            set {
                object val = SetFilter(value,"TestNumber");
                if (val != null) __TestNumber = (string)val;
            }
        }

        public override string Xml {
            get { return Altatec.MessageFramework.Xml.EmfXMLSerializer.ToXml(this,GetType ()); }
        }

        public static Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37.PathologyTestType FromXml(string Xml) {
            PathologyTestType tmp = (PathologyTestType)Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(PathologyTestType));
            tmp._DeserializeFixParents (null);
            return tmp;
        }

        public static Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37.PathologyTestType FromXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            PathologyTestType tmp = (PathologyTestType)Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(PathologyTestType));
            tmp._AltatecOpts = xmlOptions;
            tmp._DeserializeFixParents (null);
            return tmp;
        }

        public static Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37.PathologyTestType FromLegacyXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            PathologyTestType tmp = new PathologyTestType(xmlOptions);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml (Xml,tmp);
            return tmp;
        }
        public static Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37.PathologyTestType FromLegacyXml(string Xml) {
            PathologyTestType tmp = new PathologyTestType(true,false);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml (Xml,tmp);
            return tmp;
        }

        public override void InitAttrs () {
            base.InitAttrs();
        }

        public override void ClearAttributes () {
            base.ClearAttributes();
        }

        public PathologyTestType(Altatec.MessageFramework.Xml.IEmfXML parentObj) : base(parentObj) { ClearAttributes();InitAttrs(); }
        public PathologyTestType(Altatec.MessageFramework.Xml.EmfXmlOptions opts) : base(opts) { ClearAttributes();InitAttrs(); }
        public PathologyTestType() : base((Altatec.MessageFramework.Xml.IEmfXML)null) { ClearAttributes();InitAttrs(); }
        public PathologyTestType(bool DefaultCreate,bool DefaultAttributes) : base((Altatec.MessageFramework.Xml.IEmfXML)null) {
            base._AltatecOpts.DefaultCreate = DefaultCreate;
            base._AltatecOpts.DefaultAttributes = DefaultAttributes;
            ClearAttributes();
            InitAttrs();
        }

        public override void _DeserializeFixParents(Altatec.MessageFramework.Xml.IEmfXML parentObj) {
                base._DeserializeFixParents (parentObj);
            if (__RangeInformationList != null) { __RangeInformationList._DeserializeFixParents(this); }
            if (__Code!=null) { __Code._DeserializeFixParents(this); }
            if (__NumericValue!=null) { __NumericValue._DeserializeFixParents(this); }
            if (__TermID!=null) { __TermID._DeserializeFixParents(this); }
            if (__FiledCode!=null) { __FiledCode._DeserializeFixParents(this); }
            if (__LabSpecifiedCommentList != null) { __LabSpecifiedCommentList._DeserializeFixParents(this); }
            if (base._AltatecOpts.Filters.SetFilter != null) {
                ReportID=__ReportID;
                DisplayTerm=__DisplayTerm;
                EDIResultStatus=__EDIResultStatus;
                TextValue=__TextValue;
                TestNumber=__TestNumber;
                SpecimenID=__SpecimenID;
                AbnormalIndicator=__AbnormalIndicator;
            }
        }
        
        public bool Code_IsDefined { 
           get { 
               if (__Code == null) return false;
               if (__Code != null) return ((Altatec.MessageFramework.Xml.IEmfXML)__Code)._IsDefined();
               return true;
           }
        }
        
        public bool EDIResultStatus_IsDefined { 
           get { 
               if (__EDIResultStatus == null) return false;
               return true;
           }
        }
        
        public bool FiledCode_IsDefined { 
           get { 
               if (__FiledCode == null) return false;
               if (__FiledCode != null) return ((Altatec.MessageFramework.Xml.IEmfXML)__FiledCode)._IsDefined();
               return true;
           }
        }
        
        public bool DisplayTerm_IsDefined { 
           get { 
               if (__DisplayTerm == null) return false;
               return true;
           }
        }
        
        public bool TermID_IsDefined { 
           get { 
               if (__TermID == null) return false;
               if (__TermID != null) return ((Altatec.MessageFramework.Xml.IEmfXML)__TermID)._IsDefined();
               return true;
           }
        }
        
        public bool RangeInformationList_IsDefined { 
           get { 
               if (__RangeInformationList == null) return false;
               if (__RangeInformationList != null) return ((Altatec.MessageFramework.Xml.IEmfXML)__RangeInformationList)._IsDefined();
               return true;
           }
        }
        
        public bool LabSpecifiedCommentList_IsDefined { 
           get { 
               if (__LabSpecifiedCommentList == null) return false;
               if (__LabSpecifiedCommentList != null) return ((Altatec.MessageFramework.Xml.IEmfXML)__LabSpecifiedCommentList)._IsDefined();
               return true;
           }
        }
        
        public bool SpecimenID_IsDefined { 
           get { 
               if (__SpecimenID == null) return false;
               return true;
           }
        }
        
        public bool ReportID_IsDefined { 
           get { 
               if (__ReportID == null) return false;
               return true;
           }
        }
        
        public bool TestNumber_IsDefined { 
           get { 
               if (__TestNumber == null) return false;
               return true;
           }
        }
        
        public bool NumericValue_IsDefined { 
           get { 
               if (__NumericValue == null) return false;
               if (__NumericValue != null) return ((Altatec.MessageFramework.Xml.IEmfXML)__NumericValue)._IsDefined();
               return true;
           }
        }
        
        public bool TextValue_IsDefined { 
           get { 
               if (__TextValue == null) return false;
               return true;
           }
        }
        
        public bool AbnormalIndicator_IsDefined { 
           get { 
               if (__AbnormalIndicator == null) return false;
               return true;
           }
        }

        public string _NameMangled(string elementName) {
            if (elementName == "RangeInformation") return "RangeInformationList";
            return null;
        }

    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(AnonymousType=true,Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
    public class PathologyTestTypeRangeInformation : Altatec.MessageFramework.Xml.EmfXmlBaseType {
        
        private string __MinRange;
        private string __MaxRange;
        private EDICommentCollection __RangeFTXList;
        private string __RangeQualifier;

        public string MinRange {
            get {
                if (base._AltatecOpts.Filters.GetFilter == null) {
                    return __MinRange;
                } else {
                    return (string)(base._AltatecOpts.Filters.GetFilter)(this,"MinRange",__MinRange);
                }
            }
            set {
                object val = SetFilter(value,"MinRange");
                if (val != null) __MinRange = (string)val;
            }
        }

        public string MaxRange {
            get {
                if (base._AltatecOpts.Filters.GetFilter == null) {
                    return __MaxRange;
                } else {
                    return (string)(base._AltatecOpts.Filters.GetFilter)(this,"MaxRange",__MaxRange);
                }
            }
            set {
                object val = SetFilter(value,"MaxRange");
                if (val != null) __MaxRange = (string)val;
            }
        }

        [System.Xml.Serialization.XmlArray("RangeFTXList")]
        [System.Xml.Serialization.XmlArrayItem(IsNullable=false)]
        public EDIComment[] _RangeFTXList {
            get { return EDICommentCollection.ToArray(__RangeFTXList); }
            set { 
                __RangeFTXList = EDICommentCollection.FromArray(value);
                if (__RangeFTXList!=null) { __RangeFTXList._DeserializeFixParents(this); }
            }
        }
        
        [System.Xml.Serialization.XmlIgnore()]
        public EDICommentCollection RangeFTXList {
            get {
                if (__RangeFTXList==null) { __RangeFTXList = new EDICommentCollection(this); }
                return __RangeFTXList;
            }
            set {
                __RangeFTXList = value;
                if (__RangeFTXList!=null) { __RangeFTXList._DeserializeFixParents(this); }
            }
        }
        
        public string RangeQualifier {
            get {
                if (base._AltatecOpts.Filters.GetFilter == null) {
                    return __RangeQualifier;
                } else {
                    return (string)(base._AltatecOpts.Filters.GetFilter)(this,"RangeQualifier",__RangeQualifier);
                }
            }
            set {
                object val = SetFilter(value,"RangeQualifier");
                if (val != null) __RangeQualifier = (string)val;
            }
        }

        public virtual string Xml {
            get { return Altatec.MessageFramework.Xml.EmfXMLSerializer.ToXml(this,GetType ()); }
        }

        public static Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37.PathologyTestTypeRangeInformation FromXml(string Xml) {
            PathologyTestTypeRangeInformation tmp = (PathologyTestTypeRangeInformation)Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(PathologyTestTypeRangeInformation));
            tmp._DeserializeFixParents (null);
            return tmp;
        }

        public static Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37.PathologyTestTypeRangeInformation FromXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            PathologyTestTypeRangeInformation tmp = (PathologyTestTypeRangeInformation)Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(PathologyTestTypeRangeInformation));
            tmp._AltatecOpts = xmlOptions;
            tmp._DeserializeFixParents (null);
            return tmp;
        }

        public static Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37.PathologyTestTypeRangeInformation FromLegacyXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            PathologyTestTypeRangeInformation tmp = new PathologyTestTypeRangeInformation(xmlOptions);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml (Xml,tmp);
            return tmp;
        }
        public static Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37.PathologyTestTypeRangeInformation FromLegacyXml(string Xml) {
            PathologyTestTypeRangeInformation tmp = new PathologyTestTypeRangeInformation(true,false);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml (Xml,tmp);
            return tmp;
        }

        public override void InitAttrs () {
            base.InitAttrs();
        }

        public override void ClearAttributes () {
            base.ClearAttributes();
        }

        public PathologyTestTypeRangeInformation(Altatec.MessageFramework.Xml.IEmfXML parentObj) : base(parentObj) { ClearAttributes();InitAttrs(); }
        public PathologyTestTypeRangeInformation(Altatec.MessageFramework.Xml.EmfXmlOptions opts) : base(opts) { ClearAttributes();InitAttrs(); }
        public PathologyTestTypeRangeInformation() : base(null) { ClearAttributes();InitAttrs(); }
        public PathologyTestTypeRangeInformation(bool DefaultCreate,bool DefaultAttributes) : base(null) {
            base._AltatecOpts.DefaultCreate = DefaultCreate;
            base._AltatecOpts.DefaultAttributes = DefaultAttributes;
            ClearAttributes();
            InitAttrs();
        }

        public override void _DeserializeFixParents(Altatec.MessageFramework.Xml.IEmfXML parentObj) {
                base._DeserializeFixParents (parentObj);
            if (__RangeFTXList != null) { __RangeFTXList._DeserializeFixParents(this); }
            if (base._AltatecOpts.Filters.SetFilter != null) {
                RangeQualifier=__RangeQualifier;
                MinRange=__MinRange;
                MaxRange=__MaxRange;
            }
        }
        
        public bool RangeFTXList_IsDefined { 
           get { 
               if (__RangeFTXList == null) return false;
               if (__RangeFTXList != null) return ((Altatec.MessageFramework.Xml.IEmfXML)__RangeFTXList)._IsDefined();
               return true;
           }
        }
        
        public bool MinRange_IsDefined { 
           get { 
               if (__MinRange == null) return false;
               return true;
           }
        }
        
        public bool RangeQualifier_IsDefined { 
           get { 
               if (__RangeQualifier == null) return false;
               return true;
           }
        }
        
        public bool MaxRange_IsDefined { 
           get { 
               if (__MaxRange == null) return false;
               return true;
           }
        }

    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
    [XmlRoot(Namespace="http://www.altatec.com/emisopen/MedicalRecord", IsNullable=true)]
    public class EDICommentListType : Altatec.MessageFramework.Xml.EmfXmlBaseType {
        
        private EDICommentCollection __EDIComment;
        [System.Xml.Serialization.XmlElement("EDIComment", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public EDIComment[] _EDIComment {
            get { return EDICommentCollection.ToArray(__EDIComment); }
            set { 
                __EDIComment = EDICommentCollection.FromArray(value);
                if (__EDIComment!=null) { __EDIComment._DeserializeFixParents(this); }
            }
        }
        
        [System.Xml.Serialization.XmlIgnore()]
        public EDICommentCollection EDIComment {
            get {
                if (__EDIComment==null) { __EDIComment = new EDICommentCollection(this); }
                return __EDIComment;
            }
            set {
                __EDIComment = value;
                if (__EDIComment!=null) { __EDIComment._DeserializeFixParents(this); }
            }
        }
        
        public virtual string Xml {
            get { return Altatec.MessageFramework.Xml.EmfXMLSerializer.ToXml(this,GetType ()); }
        }

        public static Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37.EDICommentListType FromXml(string Xml) {
            EDICommentListType tmp = (EDICommentListType)Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(EDICommentListType));
            tmp._DeserializeFixParents (null);
            return tmp;
        }

        public static Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37.EDICommentListType FromXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            EDICommentListType tmp = (EDICommentListType)Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(EDICommentListType));
            tmp._AltatecOpts = xmlOptions;
            tmp._DeserializeFixParents (null);
            return tmp;
        }

        public static Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37.EDICommentListType FromLegacyXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            EDICommentListType tmp = new EDICommentListType(xmlOptions);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml (Xml,tmp);
            return tmp;
        }
        public static Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37.EDICommentListType FromLegacyXml(string Xml) {
            EDICommentListType tmp = new EDICommentListType(true,false);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml (Xml,tmp);
            return tmp;
        }

        public override void InitAttrs () {
            base.InitAttrs();
        }

        public override void ClearAttributes () {
            base.ClearAttributes();
        }

        public EDICommentListType(Altatec.MessageFramework.Xml.IEmfXML parentObj) : base(parentObj) { ClearAttributes();InitAttrs(); }
        public EDICommentListType(Altatec.MessageFramework.Xml.EmfXmlOptions opts) : base(opts) { ClearAttributes();InitAttrs(); }
        public EDICommentListType() : base(null) { ClearAttributes();InitAttrs(); }
        public EDICommentListType(bool DefaultCreate,bool DefaultAttributes) : base(null) {
            base._AltatecOpts.DefaultCreate = DefaultCreate;
            base._AltatecOpts.DefaultAttributes = DefaultAttributes;
            ClearAttributes();
            InitAttrs();
        }

        public override void _DeserializeFixParents(Altatec.MessageFramework.Xml.IEmfXML parentObj) {
                base._DeserializeFixParents (parentObj);
            if (__EDIComment != null) { __EDIComment._DeserializeFixParents(this); }
        }
        
        public bool EDIComment_IsDefined { 
           get { 
               if (__EDIComment == null) return false;
               if (__EDIComment != null) return ((Altatec.MessageFramework.Xml.IEmfXML)__EDIComment)._IsDefined();
               return true;
           }
        }

    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
    public class EDIComment : Altatec.MessageFramework.Xml.EmfXmlBaseType {
        
        private string __FTX;
        public string FTX {
            get {
                if (base._AltatecOpts.Filters.GetFilter == null) {
                    return __FTX;
                } else {
                    return (string)(base._AltatecOpts.Filters.GetFilter)(this,"FTX",__FTX);
                }
            }
            set {
                object val = SetFilter(value,"FTX");
                if (val != null) __FTX = (string)val;
            }
        }

        public virtual string Xml {
            get { return Altatec.MessageFramework.Xml.EmfXMLSerializer.ToXml(this,GetType ()); }
        }

        public static Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37.EDIComment FromXml(string Xml) {
            EDIComment tmp = (EDIComment)Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(EDIComment));
            tmp._DeserializeFixParents (null);
            return tmp;
        }

        public static Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37.EDIComment FromXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            EDIComment tmp = (EDIComment)Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(EDIComment));
            tmp._AltatecOpts = xmlOptions;
            tmp._DeserializeFixParents (null);
            return tmp;
        }

        public static Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37.EDIComment FromLegacyXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            EDIComment tmp = new EDIComment(xmlOptions);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml (Xml,tmp);
            return tmp;
        }
        public static Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37.EDIComment FromLegacyXml(string Xml) {
            EDIComment tmp = new EDIComment(true,false);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml (Xml,tmp);
            return tmp;
        }

        public override void InitAttrs () {
            base.InitAttrs();
        }

        public override void ClearAttributes () {
            base.ClearAttributes();
        }

        public EDIComment(Altatec.MessageFramework.Xml.IEmfXML parentObj) : base(parentObj) { ClearAttributes();InitAttrs(); }
        public EDIComment(Altatec.MessageFramework.Xml.EmfXmlOptions opts) : base(opts) { ClearAttributes();InitAttrs(); }
        public EDIComment() : base(null) { ClearAttributes();InitAttrs(); }
        public EDIComment(bool DefaultCreate,bool DefaultAttributes) : base(null) {
            base._AltatecOpts.DefaultCreate = DefaultCreate;
            base._AltatecOpts.DefaultAttributes = DefaultAttributes;
            ClearAttributes();
            InitAttrs();
        }

        public override void _DeserializeFixParents(Altatec.MessageFramework.Xml.IEmfXML parentObj) {
                base._DeserializeFixParents (parentObj);
            if (base._AltatecOpts.Filters.SetFilter != null) {
                FTX=__FTX;
            }
        }
        
        public bool FTX_IsDefined { 
           get { 
               if (__FTX == null) return false;
               return true;
           }
        }
    }
}
