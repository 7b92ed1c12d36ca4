using System;
using System.CodeDom.Compiler;
using System.Xml.Serialization;
using System.Diagnostics;
using System.ComponentModel;
using Altatec.MessageFramework.Xml;
using System.Xml;
using Altatec.MessageFramework;

namespace Altatec.Common.PatientAPI.EomSlotsForSessionV2
{
    /// <remarks/>
    [GeneratedCode("cxsc", "0.57.0.0")]
    [Serializable]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlRoot("SlotList", Namespace="", IsNullable=false)]
    public class SlotListStruct : EmfXmlBaseType, IEmfXMLRootElement, IEmfXML
    {
        private SlotStructCollection __Slot;
        private const string XsdName = "EomSlotsForSessionV2.xsd";

        /// <remarks/>
        [XmlElement("Slot")]
        public SlotStruct[] _Slot
        {
            get { return SlotStructCollection.ToArray(this.__Slot); }
            set {
                this.__Slot = SlotStructCollection.FromArray(value);
                if (this.__Slot != null) this.__Slot._DeserializeFixParents(this);
            }
        }

        /// <remarks/>
        [XmlIgnore]
        public SlotStructCollection Slot
        {
            get {
                if (this.__Slot == null) this.__Slot = new SlotStructCollection(this);
                return this.__Slot;
            }
            set {
                this.__Slot = value;
                if (this.__Slot != null) this.__Slot._DeserializeFixParents(this);
            }
        }

        /// <remarks/>
        public virtual string Xml
        {
            get { return EmfXMLSerializer.ToXml(this, this.GetType()); }
        }
        
        /// <remarks/>
        public static SlotListStruct FromXml(string Xml)
        {
            SlotListStruct TempObj = (SlotListStruct)EmfXMLSerializer.FromXml(Xml, typeof(SlotListStruct));
            TempObj._DeserializeFixParents(null);
            return TempObj;
        }

        /// <remarks/>
        public static SlotListStruct FromXml(string Xml, EmfXmlOptions xmlOptions)
        {
            SlotListStruct TempObj = (SlotListStruct)EmfXMLSerializer.FromXml(Xml, typeof(SlotListStruct));
            TempObj._AltatecOpts = xmlOptions;
            TempObj._DeserializeFixParents(null);
            return TempObj;
        }

        /// <remarks/>
        public static SlotListStruct FromLegacyXml(string Xml, EmfXmlOptions xmlOptions)
        {
            SlotListStruct TempObj = new SlotListStruct(xmlOptions);
            EmfXMLSerializer.FromLegacyXml(Xml, TempObj);
            return TempObj;
        }

        /// <remarks/>
        public static SlotListStruct FromLegacyXml(string Xml)
        {
            SlotListStruct TempObj = new SlotListStruct(true, false);
            EmfXMLSerializer.FromLegacyXml(Xml, TempObj);
            return TempObj;
        }
        
		// initialize elements attributes
		public override void InitAttrs() {
            // Blank for Override
            base.InitAttrs();
		}

        /// <remarks/>
        public override void ClearAttributes()
        {
            // Blank for Override
            base.ClearAttributes();
        }

        /// <remarks/>
        public SlotListStruct(IEmfXML parentObj) : base(parentObj)
        {
            this.ClearAttributes();
            this.InitAttrs();
        }

        /// <remarks/>
        public SlotListStruct (EmfXmlOptions opts) : base (opts)
        {
            this.ClearAttributes();
            this.InitAttrs();
        }

        /// <remarks/>
        public SlotListStruct () : base (null)
        {
            this.ClearAttributes();
            this.InitAttrs();            
        }

        /// <remarks/>
        public SlotListStruct(bool DefaultCreate, bool DefaultAttributes) : base(null)
        {
            this._AltatecOpts.DefaultCreate = DefaultCreate;
            this._AltatecOpts.DefaultAttributes = DefaultAttributes;
            this.ClearAttributes();
            this.InitAttrs();
        }

        /// <remarks/>
        public override void _DeserializeFixParents(IEmfXML parentObj)
        {
            base._DeserializeFixParents(parentObj);
            if (this.__Slot != null) { this.__Slot._DeserializeFixParents(this); }
        }

        /// <remarks/>
        public bool Slot_IsDefined
        {
            get
            {
                if (this.__Slot == null) return false;
                else if(this.__Slot != null) return ((IEmfXML)this.__Slot)._IsDefined();
                else return true;
            }
        }

        public string TargetNamespace()
        {
            return "";
        }

        public XmlSerializerNamespaces GetNamespaces()
        {
            XmlSerializerNamespaces names = new XmlSerializerNamespaces();
			
			names.Add("xs", "http://www.w3.org/2001/XMLSchema");
			names.Add("xsi", "http://www.w3.org/2001/XMLSchema-instance");
			return names;
        }

        public string RootElementName
        {
            get { return "SlotList"; }
        }

        public string _xmlRootXSD
        {
            get { return XsdName; }
        }

        public bool Validate(out string error)
        {
            EmfXmlValidation Validator = new EmfXmlValidation();
            return Validator.Validate(this.RootXML(), XsdName, typeof(SlotListStruct), out error);
        }

        public static bool Validate(string xml, out string error)
        {
            EmfXmlValidation Validator = new EmfXmlValidation();
            return Validator.Validate(xml, XsdName, typeof(SlotListStruct), out error);
        }

        public string RootXML()
        {
			return this.Xml;
		}
	}
}
