using System;
using System.ComponentModel;
using Altatec.MessageFramework.Xml;
using System.Diagnostics;
using System.Xml.Serialization;
namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38
{
    [Serializable()]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    [XmlType(Namespace = "http://www.altatec.com/emisopen/MedicalRecord")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    public class MedicationLinkType : EmfXmlBaseType
    {
        private string __GUID;
        private string __PreparationID;
        private string __SystemDate;
        public string GUID
        {
            get
            {
                if (_AltatecOpts.Filters.GetFilter == null)
                {
                    return __GUID;
                }
                else
                {
                    return (string)_AltatecOpts.Filters.GetFilter(this, "GUID", __GUID);
                }
            }
            set
            {
                object temp = SetFilter(value, "GUID");
                if (temp != null) __GUID = (string)temp;
            }
        }
        [XmlElement(DataType = "integer", Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string PreparationID
        {
            get
            {
                if (_AltatecOpts.Filters.GetFilter == null)
                {
                    return __PreparationID;
                }
                else
                {
                    return (string)_AltatecOpts.Filters.GetFilter(this, "PreparationID", __PreparationID);
                }
            }
            set
            {
                object temp = SetFilter(value, "PreparationID");
                if (temp != null) __PreparationID = (string)temp;
            }
        }
        public string SystemDate
        {
            get
            {
                if (_AltatecOpts.Filters.GetFilter == null)
                {
                    return __SystemDate;
                }
                else
                {
                    return (string)_AltatecOpts.Filters.GetFilter(this, "SystemDate", __SystemDate);
                }
            }
            set
            {
                object temp = SetFilter(value, "SystemDate");
                if (temp != null) __SystemDate = (string)temp;
            }
        }
        /// <summary>
        /// Serializes current MedicationLinkType object into an XML document.
        /// </summary>
        /// <returns>string XML value</returns>
        public virtual string Xml
        {
            get
            {
                return EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }
        /// <summary>
        /// Deserializes workflow markup into an MedicationLinkType object.
        /// </summary>
        /// <param name="Xml">string workflow markup to deserialize</param>
        /// <returns>Output MedicationLinkType object</returns>
        public static MedicationLinkType FromXml(string Xml)
        {
            MedicationLinkType obj = (MedicationLinkType)EmfXMLSerializer.FromXml(Xml, typeof(MedicationLinkType));
            obj._DeserializeFixParents(null);
            return obj;
        }
        /// <summary>
        /// Deserializes workflow markup into an MedicationLinkType object.
        /// </summary>
        /// <param name="Xml">string workflow markup to deserialize</param>
        /// <param name="xmlOptions">EmfXmlOptions object for the serializer</param>
        /// /// <returns>Output MedicationLinkType object</returns>
        public static MedicationLinkType FromXml(string Xml, EmfXmlOptions xmlOptions)
        {
            MedicationLinkType obj = (MedicationLinkType)EmfXMLSerializer.FromXml(Xml, typeof(MedicationLinkType));
            obj._AltatecOpts = xmlOptions;
            obj._DeserializeFixParents(null);
            return obj;
        }
        /// <summary>
        /// Deserializes Legacy Xml into an MedicationLinkType object.
        /// </summary>
        /// <param name="Xml">string Legacy Xml to deserialize</param>
        /// <param name="xmlOptions">EmfXmlOptions object for the serializer</param>
        /// <returns>Output MedicationLinkType object</returns>
        public static MedicationLinkType FromLegacyXml(string Xml, EmfXmlOptions xmlOptions)
        {
            MedicationLinkType obj = new MedicationLinkType(xmlOptions);
            EmfXMLSerializer.FromLegacyXml(Xml, obj);
            return obj;
        }
        /// <summary>
        /// Deserializes workflow markup into an MedicationLinkType object.
        /// </summary>
        /// <param name="Xml">string Legacy Xml to deserialize</param>
        /// <returns>Output MedicationLinkType object</returns>
        public static MedicationLinkType FromLegacyXml(string Xml)
        {
            MedicationLinkType obj = new MedicationLinkType(true, false);
            EmfXMLSerializer.FromLegacyXml(Xml, obj);
            return obj;
        }
        public override void InitAttrs()
        {
            base.InitAttrs();
        }
        public override void ClearAttributes()
        {
            base.ClearAttributes();
        }
        /// <summary>
        /// Instantiates a new .NET from a parent EmfXmlBaseType (messyness to make property creation not have to worry about obtaining the emisopts).
        /// </summary>
        /// <param name="parentObj">IEmfXML object to use to retrieve EmfOpts</param>
        public MedicationLinkType(IEmfXML parentObj) : base(parentObj)
        {
            ClearAttributes();
            InitAttrs();
        }
        /// <summary>
        /// Instantiates a new .NET object.
        /// </summary>
        /// <param name="opts">Custom options for serializing and deserializing of Xsd Types (Rarely Used).</param>
        public MedicationLinkType(EmfXmlOptions opts) : base(opts)
        {
            ClearAttributes();
            InitAttrs();
        }
        /// <summary>
        /// Instantiates a new .NET object.
        /// </summary>
        public MedicationLinkType() : base(null)
        {
            ClearAttributes();
            InitAttrs();
        }
        /// <summary>
        /// Instantiates a new .NET object with Default options.
        /// </summary>
        public MedicationLinkType(bool DefaultCreate, bool DefaultAttributes) : base(null)
        {
            _AltatecOpts.DefaultCreate = DefaultCreate;
            _AltatecOpts.DefaultAttributes = DefaultAttributes;
            ClearAttributes();
            InitAttrs();
        }
        public override void _DeserializeFixParents(IEmfXML parentObj)
        {
            base._DeserializeFixParents(parentObj);
            if (_AltatecOpts.Filters.SetFilter != null)
            {
                GUID = __GUID;
                SystemDate = __SystemDate;
                PreparationID = __PreparationID;
            }
        }
        public bool GUID_IsDefined
        {
            get
            {
                return __GUID != null;
            }
        }
        public bool PreparationID_IsDefined
        {
            get
            {
                return __PreparationID != null;
            }
        }
        public bool SystemDate_IsDefined
        {
            get
            {
                return __SystemDate != null;
            }
        }

    }
}
