namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlType(Namespace=@"http://www.altatec.com/emisopen/MedicalRecord")]
    public class PathologyInvestigationType : InvestigationTypeBase, Altatec.MessageFramework.Xml.IEmfXMLNameManglerHandler
    {
        private string __UserCommentAppliedBy;
        private EDICommentCollection __LabSpecifiedCommentList;
        private string __EDIResultStatus;
        private string __InvestigationPerformedDateTime;
        private StringCodeType __FiledCode;
        private string __InvContainsStandAloneTest;
        private PathologyTestTypeCollection __PathologyEventList;
        public string UserCommentAppliedBy
        {
            get
            {
                if (this._AltatecOpts.Filters.GetFilter == null)
                {
                    return __UserCommentAppliedBy;
                }
                else
                {
                    return ((string)(this._AltatecOpts.Filters.GetFilter.Invoke(this, @"UserCommentAppliedBy", __UserCommentAppliedBy)));
                }
            }
            set
            {
                object gv = SetFilter(value, @"UserCommentAppliedBy");
                if (gv != null)
                {
                    __UserCommentAppliedBy = ((string)(gv));
                }
            }
        }
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        [System.Xml.Serialization.XmlArray(@"LabSpecifiedCommentList")]
        public EDIComment[] _LabSpecifiedCommentList
        {
            get
            {
                return EDICommentCollection.ToArray(__LabSpecifiedCommentList);
            }
            set
            {
                __LabSpecifiedCommentList = EDICommentCollection.FromArray(value);
                if (__LabSpecifiedCommentList != null)
                {
                    __LabSpecifiedCommentList._DeserializeFixParents(this);
                }
            }
        }
        [System.Xml.Serialization.XmlIgnore()]
        public EDICommentCollection LabSpecifiedCommentList
        {
            get
            {
                if (__LabSpecifiedCommentList == null)
                {
                    __LabSpecifiedCommentList = new EDICommentCollection(this);
                }
                return __LabSpecifiedCommentList;
            }
            set
            {
                __LabSpecifiedCommentList = value;
                if (__LabSpecifiedCommentList != null)
                {
                    __LabSpecifiedCommentList._DeserializeFixParents(this);
                }
            }
        }
        public string EDIResultStatus
        {
            get
            {
                if (this._AltatecOpts.Filters.GetFilter == null)
                {
                    return __EDIResultStatus;
                }
                else
                {
                    return ((string)(this._AltatecOpts.Filters.GetFilter.Invoke(this, @"EDIResultStatus", __EDIResultStatus)));
                }
            }
            set
            {
                object gv = SetFilter(value, @"EDIResultStatus");
                if (gv != null)
                {
                    __EDIResultStatus = ((string)(gv));
                }
            }
        }
        public string InvestigationPerformedDateTime
        {
            get
            {
                if (this._AltatecOpts.Filters.GetFilter == null)
                {
                    return __InvestigationPerformedDateTime;
                }
                else
                {
                    return ((string)(this._AltatecOpts.Filters.GetFilter.Invoke(this, @"InvestigationPerformedDateTime", __InvestigationPerformedDateTime)));
                }
            }
            set
            {
                object gv = SetFilter(value, @"InvestigationPerformedDateTime");
                if (gv != null)
                {
                    __InvestigationPerformedDateTime = ((string)(gv));
                }
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(@"FiledCode", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public StringCodeType FiledCode
        {
            get
            {
                if (this._AltatecOpts.DefaultCreate && __FiledCode == null)
                {
                    __FiledCode = new StringCodeType(this);
                }
                return __FiledCode;
            }
            set
            {
                __FiledCode = value;
                if (__FiledCode != null)
                {
                    __FiledCode._DeserializeFixParents(this);
                }
            }
        }
        public string InvContainsStandAloneTest
        {
            get
            {
                if (this._AltatecOpts.Filters.GetFilter == null)
                {
                    return __InvContainsStandAloneTest;
                }
                else
                {
                    return ((string)(this._AltatecOpts.Filters.GetFilter.Invoke(this, @"InvContainsStandAloneTest", __InvContainsStandAloneTest)));
                }
            }
            set
            {
                object gv = SetFilter(value, @"InvContainsStandAloneTest");
                if (gv != null)
                {
                    __InvContainsStandAloneTest = ((string)(gv));
                }
            }
        }
        [System.Xml.Serialization.XmlArrayItemAttribute(@"PathologyEvent", IsNullable=false)]
        [System.Xml.Serialization.XmlArray(@"PathologyEventList")]
        public PathologyTestType[] _PathologyEventList
        {
            get
            {
                return PathologyTestTypeCollection.ToArray(__PathologyEventList);
            }
            set
            {
                __PathologyEventList = PathologyTestTypeCollection.FromArray(value);
                if (__PathologyEventList != null)
                {
                    __PathologyEventList._DeserializeFixParents(this);
                }
            }
        }
        [System.Xml.Serialization.XmlIgnore()]
        public PathologyTestTypeCollection PathologyEventList
        {
            get
            {
                if (__PathologyEventList == null)
                {
                    __PathologyEventList = new PathologyTestTypeCollection(this);
                }
                return __PathologyEventList;
            }
            set
            {
                __PathologyEventList = value;
                if (__PathologyEventList != null)
                {
                    __PathologyEventList._DeserializeFixParents(this);
                }
            }
        }
        public override string Xml
        {
            get
            {
                return Altatec.MessageFramework.Xml.EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }
        public static PathologyInvestigationType FromXml(string Xml)
        {
            PathologyInvestigationType result = ((PathologyInvestigationType)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(PathologyInvestigationType))));
            result._DeserializeFixParents(null);
            return result;
        }
        public static PathologyInvestigationType FromXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions)
        {
            PathologyInvestigationType result = ((PathologyInvestigationType)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(PathologyInvestigationType))));
            result._AltatecOpts = xmlOptions;
            result._DeserializeFixParents(null);
            return result;
        }
        public static PathologyInvestigationType FromLegacyXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions)
        {
            PathologyInvestigationType result = new PathologyInvestigationType(xmlOptions);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, result);
            return result;
        }
        public static PathologyInvestigationType FromLegacyXml(string Xml)
        {
            PathologyInvestigationType result = new PathologyInvestigationType(true, false);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, result);
            return result;
        }
        public override void InitAttrs()
        {
            base.InitAttrs();
        }
        public override void ClearAttributes()
        {
            base.ClearAttributes();
        }
        public PathologyInvestigationType(Altatec.MessageFramework.Xml.IEmfXML parentObj) : 
                base(parentObj)
        {
            this.ClearAttributes();
            this.InitAttrs();
        }
        public PathologyInvestigationType(Altatec.MessageFramework.Xml.EmfXmlOptions opts) : 
                base(opts)
        {
            this.ClearAttributes();
            this.InitAttrs();
        }
        public PathologyInvestigationType() : 
                base((Altatec.MessageFramework.Xml.IEmfXML)null)
        {
            this.ClearAttributes();
            this.InitAttrs();
        }
        public PathologyInvestigationType(bool DefaultCreate, bool DefaultAttributes) : 
                base((Altatec.MessageFramework.Xml.IEmfXML)null)
        {
            this._AltatecOpts.DefaultCreate = DefaultCreate;
            this._AltatecOpts.DefaultAttributes = DefaultAttributes;
            this.ClearAttributes();
            this.InitAttrs();
        }
        public override void _DeserializeFixParents(Altatec.MessageFramework.Xml.IEmfXML parentObj)
        {
            base._DeserializeFixParents(parentObj);
            if (__PathologyEventList != null)
            {
                __PathologyEventList._DeserializeFixParents(this);
            }
            if (__FiledCode != null)
            {
                __FiledCode._DeserializeFixParents(this);
            }
            if (__LabSpecifiedCommentList != null)
            {
                __LabSpecifiedCommentList._DeserializeFixParents(this);
            }
            if (this._AltatecOpts.Filters.SetFilter != null)
            {
                this.EDIResultStatus = __EDIResultStatus;
                this.InvContainsStandAloneTest = __InvContainsStandAloneTest;
                this.InvestigationPerformedDateTime = __InvestigationPerformedDateTime;
                this.UserCommentAppliedBy = __UserCommentAppliedBy;
            }
        }
        public bool LabSpecifiedCommentList_IsDefined
        {
            get
            {
                if ((__LabSpecifiedCommentList == null))
                {
                    return false;
                }
                if ((__LabSpecifiedCommentList != null))
                {
                    return ((Altatec.MessageFramework.Xml.IEmfXML)(__LabSpecifiedCommentList))._IsDefined();
                }
                return true;
            }
        }
        public bool InvestigationPerformedDateTime_IsDefined
        {
            get
            {
                return (__InvestigationPerformedDateTime != null);
            }
        }
        public bool PathologyEventList_IsDefined
        {
            get
            {
                if ((__PathologyEventList == null))
                {
                    return false;
                }
                if ((__PathologyEventList != null))
                {
                    return ((Altatec.MessageFramework.Xml.IEmfXML)(__PathologyEventList))._IsDefined();
                }
                return true;
            }
        }
        public bool InvContainsStandAloneTest_IsDefined
        {
            get
            {
                return (__InvContainsStandAloneTest != null);
            }
        }
        public bool FiledCode_IsDefined
        {
            get
            {
                if ((__FiledCode == null))
                {
                    return false;
                }
                if ((__FiledCode != null))
                {
                    return ((Altatec.MessageFramework.Xml.IEmfXML)(__FiledCode))._IsDefined();
                }
                return true;
            }
        }
        public bool EDIResultStatus_IsDefined
        {
            get
            {
                return (__EDIResultStatus != null);
            }
        }
        public bool UserCommentAppliedBy_IsDefined
        {
            get
            {
                return (__UserCommentAppliedBy != null);
            }
        }
        public string _NameMangled(string elementName)
        {
            if ((elementName == @"PathologyEvent"))
            {
                return @"PathologyEventList";
            }
            else
            {
                return null;
            }
        }
    }
}
