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
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord", IsNullable=true)]
    public class InvestigationListType : Altatec.MessageFramework.Xml.EmfXmlBaseType {
        
        private InvestigationTypeCollection __Investigation;

        // Accessor for Investigation
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Investigation", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public InvestigationType[] _Investigation {
            get {
                return InvestigationTypeCollection.ToArray(this.__Investigation);
            }
            set {
                this.__Investigation = InvestigationTypeCollection.FromArray(value);
                if ((this.__Investigation != null)) {
                    this.__Investigation._DeserializeFixParents(this);
                }
            }
        }
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public InvestigationTypeCollection Investigation {
            get {
                if ((this.__Investigation == null)) {
                    this.__Investigation = new InvestigationTypeCollection(this);
                }
                return this.__Investigation;
            }
            set {
                this.__Investigation = value;
                if ((this.__Investigation != null)) {
                    this.__Investigation._DeserializeFixParents(this);
                }
            }
        }
		
        /// <summary>
        /// Get the xml representation of the object
        /// </summary>
        public virtual string Xml {
            get {
                return Altatec.MessageFramework.Xml.EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }

        /// <summary>
        /// Create an object of this type from an xml string.
        /// </summary>
        /// <param name="Xml"></param>
        /// <returns></returns>
        public static InvestigationListType FromXml(string Xml) {
            InvestigationListType tempObj = (
                InvestigationListType)Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(InvestigationListType));
            tempObj._DeserializeFixParents(null);
    		return tempObj;
        }

        /// <summary>
        /// Create an object of this type from an xml string.
        /// </summary>
        /// <param name="Xml"></param>
        /// <param name="xmlOptions"></param>
        /// <returns></returns>
        public static InvestigationListType FromXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            InvestigationListType tempObj = (
                InvestigationListType)Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(InvestigationListType));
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
        public static InvestigationListType FromLegacyXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
            InvestigationListType tempObj = new InvestigationListType(xmlOptions);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, tempObj);
            return tempObj;
        }

        /// <summary>
        /// Parses a legacy (1.x) Xml document using default options for this version
        /// </summary>
        /// <param name="Xml"></param>
        /// <returns></returns>
        public static InvestigationListType FromLegacyXml(string Xml) {
            InvestigationListType tempObj = new InvestigationListType(true, false);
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
        }
        
        /// <remarks/>
        public InvestigationListType(Altatec.MessageFramework.Xml.IEmfXML parentObj) : 
                base(parentObj) 
        {
            this.ClearAttributes();
            this.InitAttrs();
        }

        /// <remarks/>
        public InvestigationListType(Altatec.MessageFramework.Xml.EmfXmlOptions opts) : 
            base(opts) 
        {
            this.ClearAttributes();
            this.InitAttrs();
        }

        /// <remarks/>
        public InvestigationListType() : 
            base(null) 
        {
            this.ClearAttributes();
            this.InitAttrs();
        }

        /// <remarks/>
        public InvestigationListType(bool DefaultCreate, bool DefaultAttributes) : 
                base(null) 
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

            if (this.__Investigation != null) {
                this.__Investigation._DeserializeFixParents(this);
            }
        }

        /// <remarks/>
        public bool Investigation_IsDefined {
            get {
                if (this.__Investigation == null) return false;
                else if (this.__Investigation != null) return ((Altatec.MessageFramework.Xml.IEmfXML)this.__Investigation)._IsDefined();
                else return true;
            }
        }
    } // End of InvestigationListType Class
}

#pragma warning restore 1591
