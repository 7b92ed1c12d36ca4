namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37 {


    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.altatec.com/emisopen/MedicalRecord")]
    public class CareAimType : Altatec.MessageFramework.Xml.EmfXmlBaseType {

        private IdentType _PKIdField;

        private string _GoalField;

        private System.DateTime _TargetDateField;

        private bool _TargetDateFieldSpecified;

        private string _ExpectedValueField;

        private string _ActualValueField;

        [System.Xml.Serialization.XmlElementAttribute("PKId", Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public IdentType PKId {
            get {
                if ((base._AltatecOpts.DefaultCreate == true)) {
                    if ((this._PKIdField == null)) {
                        this._PKIdField = new IdentType(this);
                    }
                }
                return this._PKIdField;
            }
            set {
                this._PKIdField = value;
                if ((this._PKIdField != null)) {
                    this._PKIdField._DeserializeFixParents(this);
                }
            }
        }

        public string Goal {
            get {
                if ((base._AltatecOpts.Filters.GetFilter == null)) {
                    return this._GoalField;
                }
                else {
                    return ((string)(base._AltatecOpts.Filters.GetFilter(((Altatec.MessageFramework.Xml.EmfXmlBaseType)(this)), "Goal", ((object)(this._GoalField)))));
                }
            }
            set {
                object filter = base.SetFilter(value, "Goal");
                if ((filter != null)) {
                    this._GoalField = ((string)(filter));
                }
            }
        }

        public System.DateTime TargetDate {
            get {
                if ((base._AltatecOpts.Filters.GetFilter == null)) {
                    return this._TargetDateField;
                }
                else {
                    return ((System.DateTime)(base._AltatecOpts.Filters.GetFilter(((Altatec.MessageFramework.Xml.EmfXmlBaseType)(this)), "TargetDate", ((object)(this._TargetDateField)))));
                }
            }
            set {
                object filter = base.SetFilter(value, "TargetDate");
                if ((filter != null)) {
                    this._TargetDateField = ((System.DateTime)(filter));
                }
                this.TargetDateSpecified = (filter != null);
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TargetDateSpecified {
            get {
                return this._TargetDateFieldSpecified;
            }
            set {
                this._TargetDateFieldSpecified = value;
            }
        }

        public string ExpectedValue {
            get {
                if ((base._AltatecOpts.Filters.GetFilter == null)) {
                    return this._ExpectedValueField;
                }
                else {
                    return ((string)(base._AltatecOpts.Filters.GetFilter(((Altatec.MessageFramework.Xml.EmfXmlBaseType)(this)), "ExpectedValue", ((object)(this._ExpectedValueField)))));
                }
            }
            set {
                object filter = base.SetFilter(value, "ExpectedValue");
                if ((filter != null)) {
                    this._ExpectedValueField = ((string)(filter));
                }
            }
        }

        public string ActualValue {
            get {
                if ((base._AltatecOpts.Filters.GetFilter == null)) {
                    return this._ActualValueField;
                }
                else {
                    return ((string)(base._AltatecOpts.Filters.GetFilter(((Altatec.MessageFramework.Xml.EmfXmlBaseType)(this)), "ActualValue", ((object)(this._ActualValueField)))));
                }
            }
            set {
                object filter = base.SetFilter(value, "ActualValue");
                if ((filter != null)) {
                    this._ActualValueField = ((string)(filter));
                }
            }
        }

        public virtual string Xml {
            get {
                return Altatec.MessageFramework.Xml.EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }

        public static CareAimType FromXml(string Xml) {
            CareAimType result = ((CareAimType)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(CareAimType))));
            result._DeserializeFixParents(null);
            return result;
        }

        public static CareAimType FromXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            CareAimType result = ((CareAimType)(Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(CareAimType))));
            result._AltatecOpts = xmlOptions;
            result._DeserializeFixParents(null);
            return result;
        }

        public static CareAimType FromLegacyXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            CareAimType result = new CareAimType(xmlOptions);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, result);
            return result;
        }

        public static CareAimType FromLegacyXml(string Xml) {
            CareAimType result = new CareAimType(true, false);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, result);
            return result;
        }

        public override void InitAttrs() {
            base.InitAttrs();
        }

        public override void ClearAttributes() {
            base.ClearAttributes();
            this.TargetDateSpecified = false;
        }

        public CareAimType(Altatec.MessageFramework.Xml.IEmfXML parentObj) :
                base(parentObj) {
            this.ClearAttributes();
            this.InitAttrs();
        }

        public CareAimType(Altatec.MessageFramework.Xml.EmfXmlOptions opts) :
                base(opts) {
            this.ClearAttributes();
            this.InitAttrs();
        }

        public CareAimType() :
                base(null) {
            this.ClearAttributes();
            this.InitAttrs();
        }

        public CareAimType(bool DefaultCreate, bool DefaultAttributes) :
                base(null) {
            base._AltatecOpts.DefaultCreate = DefaultCreate;
            base._AltatecOpts.DefaultAttributes = DefaultAttributes;
            this.ClearAttributes();
            this.InitAttrs();
        }

        public override void _DeserializeFixParents(Altatec.MessageFramework.Xml.IEmfXML parentObj) {
            base._DeserializeFixParents(parentObj);
            if ((this._PKIdField != null)) {
                this._PKIdField._DeserializeFixParents(this);
            }
            if ((base._AltatecOpts.Filters.SetFilter != null)) {
                if (this.TargetDateSpecified) {
                    this.TargetDate = this._TargetDateField;
                }
                this.ExpectedValue = this._ExpectedValueField;
                this.Goal = this._GoalField;
                this.ActualValue = this._ActualValueField;
            }
        }

        public bool Goal_IsDefined {
            get {
                return (this._GoalField != null);
            }
        }

        public bool ExpectedValue_IsDefined {
            get {
                return (this._ExpectedValueField != null);
            }
        }

        public bool ActualValue_IsDefined {
            get {
                return (this._ActualValueField != null);
            }
        }

        public bool PKId_IsDefined {
            get {
                if ((this._PKIdField == null)) {
                    return false;
                }
                else if ((this._PKIdField != null)) {
                    return this._PKIdField._IsDefined();
                }
                else {
                    return true;
                }
            }
        }
    }
}
