#pragma warning disable 1591

namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37 {
    using System.Xml.Serialization;
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class InvestigationType : InvestigationTypeBase, Altatec.MessageFramework.Xml.IEmfXMLNameManglerHandler {
        
        private string __AssignedDate;

        private short __DatePart;

        private bool __DatePartSpecified;

        private string __AssignedTime;

        private string __DescriptiveText;

        private AuthorType __OriginalAuthor;

        private IdentType __AuthorID;

        private string __PolicyID;

        private EventTypeCollection __EventList;
        
        #region Accessors
        // Accessor for AssignedDate
        /// <remarks/>
        public string AssignedDate {
            get {
                if (
                    (this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__AssignedDate;
                }
                else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "AssignedDate", this.__AssignedDate)));
                }
            }
            set {
                object __filterObj = this.SetFilter(value, "AssignedDate");
                if ((__filterObj != null)) {
                    this.__AssignedDate = ((string)(__filterObj));
                }
            }
        }

        // Accessor for DatePart
        /// <remarks/>
        public short DatePart {
            get {
                if (
                    (this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__DatePart;
                }
                else {
                    return ((short)(this._AltatecOpts.Filters.GetFilter(this, "DatePart", this.__DatePart)));
                }
            }
            set {
                object __filterObj = this.SetFilter(value, "DatePart");
                if ((__filterObj != null)) {
                    this.__DatePart = ((short)(__filterObj));
                }
                this.DatePartSpecified = (__filterObj != null);
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DatePartSpecified {
            get {
                return this.__DatePartSpecified;
            }
            set {
                this.__DatePartSpecified = value;
            }
        }

        // Accessor for AssignedTime
        /// <remarks/>
        public string AssignedTime {
            get {
                if (
                    (this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__AssignedTime;
                }
                else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "AssignedTime", this.__AssignedTime)));
                }
            }
            set {
                object __filterObj = this.SetFilter(value, "AssignedTime");
                if ((__filterObj != null)) {
                    this.__AssignedTime = ((string)(__filterObj));
                }
            }
        }

        // Accessor for DescriptiveText
        /// <remarks/>
        public string DescriptiveText {
            get {
                if (
                    (this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__DescriptiveText;
                }
                else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "DescriptiveText", this.__DescriptiveText)));
                }
            }
            set {
                object __filterObj = this.SetFilter(value, "DescriptiveText");
                if ((__filterObj != null)) {
                    this.__DescriptiveText = ((string)(__filterObj));
                }
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("OriginalAuthor", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public AuthorType OriginalAuthor {
            get {
                if (this._AltatecOpts.DefaultCreate) {
                    if ((this.__OriginalAuthor == null)) {
                        this.__OriginalAuthor = new AuthorType(this);
                    }
                }
                return this.__OriginalAuthor;
            }
            set {
                this.__OriginalAuthor = value;
                if ((this.__OriginalAuthor != null)) {
                    this.__OriginalAuthor._DeserializeFixParents(this);
                }
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("AuthorID", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public IdentType AuthorID {
            get {
                if (this._AltatecOpts.DefaultCreate) {
                    if ((this.__AuthorID == null)) {
                        this.__AuthorID = new IdentType(this);
                    }
                }
                return this.__AuthorID;
            }
            set {
                this.__AuthorID = value;
                if ((this.__AuthorID != null)) {
                    this.__AuthorID._DeserializeFixParents(this);
                }
            }
        }

        // Accessor for PolicyID
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string PolicyID {
            get {
                if (
                    (this._AltatecOpts.Filters.GetFilter == null)) {
                    return this.__PolicyID;
                }
                else {
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "PolicyID", this.__PolicyID)));
                }
            }
            set {
                object __filterObj = this.SetFilter(value, "PolicyID");
                if ((__filterObj != null)) {
                    this.__PolicyID = ((string)(__filterObj));
                }
            }
        }

        // Accessor for EventList
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute("EventList")]
        [System.Xml.Serialization.XmlArrayItemAttribute("Event", IsNullable=false)]
        public EventType[] _EventList {
            get {
                return EventTypeCollection.ToArray(this.__EventList);
            }
            set {
                this.__EventList = EventTypeCollection.FromArray(value);
                if ((this.__EventList != null)) {
                    this.__EventList._DeserializeFixParents(this);
                }
            }
        }
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public EventTypeCollection EventList {
            get {
                if ((this.__EventList == null)) {
                    this.__EventList = new EventTypeCollection(this);
                }
                return this.__EventList;
            }
            set {
                this.__EventList = value;
                if ((this.__EventList != null)) {
                    this.__EventList._DeserializeFixParents(this);
                }
            }
        }
        #endregion

        /// <summary>
        /// Get the xml representation of the object
        /// </summary>
        public override string Xml {
            get {
                return Altatec.MessageFramework.Xml.EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }

        /// <summary>
        /// Create an object of this type from an xml string.
        /// </summary>
        /// <param name="Xml"></param>
        /// <returns></returns>
        public static InvestigationType FromXml(string Xml) {
            InvestigationType tempObj = (
                InvestigationType)Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(InvestigationType));
            tempObj._DeserializeFixParents(null);
    		return tempObj;
        }

        /// <summary>
        /// Create an object of this type from an xml string.
        /// </summary>
        /// <param name="Xml"></param>
        /// <param name="xmlOptions"></param>
        /// <returns></returns>
        public static InvestigationType FromXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            InvestigationType tempObj = (
                InvestigationType)Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(InvestigationType));
            tempObj._AltatecOpts = xmlOptions;
            tempObj._DeserializeFixParents(null);
            return tempObj;
        }

        /// <summary>
        /// Parses a legacy (1.x) Xml document using default options for this version
        /// </summary>
        /// <param name="Xml"></param>
        /// <param name="xmlOptions"></param>
        /// <returns></returns>
        public static InvestigationType FromLegacyXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            InvestigationType tempObj = new InvestigationType(xmlOptions);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, tempObj);
            return tempObj;
        }

        /// <summary>
        /// Parses a legacy (1.x) Xml document using default options for this version
        /// </summary>
        /// <param name="Xml"></param>
        /// <returns></returns>
        public static InvestigationType FromLegacyXml(string Xml) {
            InvestigationType tempObj = new InvestigationType(true, false);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, tempObj);
            return tempObj;
        }

        public override void InitAttrs()
        {
            base.InitAttrs();
        }

        public override void ClearAttributes()
        {
            base.ClearAttributes();

            this.DatePartSpecified = false;
        }
        
        /// <remarks/>
        public InvestigationType(Altatec.MessageFramework.Xml.IEmfXML parentObj) : 
                base(parentObj) 
        {
            this.ClearAttributes();
            this.InitAttrs();
        }

        /// <remarks/>
        public InvestigationType(Altatec.MessageFramework.Xml.EmfXmlOptions opts) : 
            base(opts) 
        {
            this.ClearAttributes();
            this.InitAttrs();
        }

        /// <remarks/>
        public InvestigationType() : 
            base((Altatec.MessageFramework.Xml.IEmfXML)null) 
        {
            this.ClearAttributes();
            this.InitAttrs();
        }

        /// <remarks/>
        public InvestigationType(bool DefaultCreate, bool DefaultAttributes) : 
                base((Altatec.MessageFramework.Xml.IEmfXML)null) 
        {

            this._AltatecOpts.DefaultCreate = DefaultCreate;
            this._AltatecOpts.DefaultAttributes = DefaultAttributes;
            this.ClearAttributes();
            this.InitAttrs();
        }
	
        /// <remarks/>
        public override void _DeserializeFixParents(Altatec.MessageFramework.Xml.IEmfXML parentObj)
        {
            base._DeserializeFixParents(parentObj);

            if (this.__AuthorID != null) {
                this.__AuthorID._DeserializeFixParents(this);
            }

            if (this.__EventList != null) {
                this.__EventList._DeserializeFixParents(this);
            }

            if (this.__OriginalAuthor != null) {
                this.__OriginalAuthor._DeserializeFixParents(this);
            }

            if (this._AltatecOpts.Filters.SetFilter != null) {
                if (this.DatePartSpecified) {
                    this.DatePart = __DatePart;
                }
                this.PolicyID = __PolicyID;
                this.AssignedDate = __AssignedDate;
                this.AssignedTime = __AssignedTime;
                this.DescriptiveText = __DescriptiveText;
            }
        }

        /// <remarks/>
        public bool AssignedTime_IsDefined {
            get {
                return (this.__AssignedTime != null);
            }
        }


        /// <remarks/>
        public bool PolicyID_IsDefined {
            get {
                return (this.__PolicyID != null);
            }
        }

        /// <remarks/>
        public bool DescriptiveText_IsDefined {
            get {
                return (this.__DescriptiveText != null);
            }
        }

        /// <remarks/>
        public bool AssignedDate_IsDefined {
            get {
                return (this.__AssignedDate != null);
            }
        }

        /// <remarks/>
        public bool AuthorID_IsDefined {
            get {
                if (this.__AuthorID == null) return false;
                else if (this.__AuthorID != null) return ((Altatec.MessageFramework.Xml.IEmfXML)this.__AuthorID)._IsDefined();
                else return true;
            }
        }

        /// <remarks/>
        public bool OriginalAuthor_IsDefined {
            get {
                if (this.__OriginalAuthor == null) return false;
                else if (this.__OriginalAuthor != null) return ((Altatec.MessageFramework.Xml.IEmfXML)this.__OriginalAuthor)._IsDefined();
                else return true;
            }
        }

        /// <remarks/>
        public bool EventList_IsDefined {
            get {
                if (this.__EventList == null) return false;
                else if (this.__EventList != null) return ((Altatec.MessageFramework.Xml.IEmfXML)this.__EventList)._IsDefined();
                else return true;
            }
        }

        //The name can only be mangled if this is the right instance. We don't know which object we belong to though so we
        //check that the XmlElement is equal to the one we know we have.
	    public string _NameMangled(string elementName) {
            if(elementName == "Event") {
                return "EventList";
            }

		    return null;
	    }
    } // End of InvestigationType Class
}

#pragma warning restore 1591
