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
    [XmlType(AnonymousType = true, Namespace = "http://www.altatec.com/emisopen/MedicalRecord")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    public class MedicalRecordTypeMessageInformationMessagePurposeGet : EmfXmlBaseType
    {
        private MedicalRecordTypeMessageInformationMessagePurposeGetMRGetType __MRGetType;
        private string __DataSet;
        private string __SessionID;
        public MedicalRecordTypeMessageInformationMessagePurposeGetMRGetType MRGetType
        {
            get
            {
                if (_AltatecOpts.Filters.GetFilter == null)
                {
                    return __MRGetType;
                }
                else
                {
                    return (MedicalRecordTypeMessageInformationMessagePurposeGetMRGetType)_AltatecOpts.Filters.GetFilter(this, "MRGetType", __MRGetType);
                }
            }
            set
            {
                object temp = SetFilter(value, "MRGetType");
                if (temp != null) __MRGetType = (MedicalRecordTypeMessageInformationMessagePurposeGetMRGetType)temp;
            }
        }
        public string DataSet
        {
            get
            {
                if (_AltatecOpts.Filters.GetFilter == null)
                {
                    return __DataSet;
                }
                else
                {
                    return (string)_AltatecOpts.Filters.GetFilter(this, "DataSet", __DataSet);
                }
            }
            set
            {
                object temp = SetFilter(value, "DataSet");
                if (temp != null) __DataSet = (string)temp;
            }
        }
        public string SessionID
        {
            get
            {
                if (_AltatecOpts.Filters.GetFilter == null)
                {
                    return __SessionID;
                }
                else
                {
                    return (string)_AltatecOpts.Filters.GetFilter(this, "SessionID", __SessionID);
                }
            }
            set
            {
                object temp = SetFilter(value, "SessionID");
                if (temp != null) __SessionID = (string)temp;
            }
        }
        /// <summary>
        /// Serializes current MedicalRecordTypeMessageInformationMessagePurposeGet object into an XML document.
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
        /// Deserializes workflow markup into an MedicalRecordTypeMessageInformationMessagePurposeGet object.
        /// </summary>
        /// <param name="Xml">string workflow markup to deserialize</param>
        /// <returns>Output MedicalRecordTypeMessageInformationMessagePurposeGet object</returns>
        public static MedicalRecordTypeMessageInformationMessagePurposeGet FromXml(string Xml)
        {
            MedicalRecordTypeMessageInformationMessagePurposeGet obj = (MedicalRecordTypeMessageInformationMessagePurposeGet)EmfXMLSerializer.FromXml(Xml, typeof(MedicalRecordTypeMessageInformationMessagePurposeGet));
            obj._DeserializeFixParents(null);
            return obj;
        }
        /// <summary>
        /// Deserializes workflow markup into an MedicalRecordTypeMessageInformationMessagePurposeGet object.
        /// </summary>
        /// <param name="Xml">string workflow markup to deserialize</param>
        /// <param name="xmlOptions">EmfXmlOptions object for the serializer</param>
        /// /// <returns>Output MedicalRecordTypeMessageInformationMessagePurposeGet object</returns>
        public static MedicalRecordTypeMessageInformationMessagePurposeGet FromXml(string Xml, EmfXmlOptions xmlOptions)
        {
            MedicalRecordTypeMessageInformationMessagePurposeGet obj = (MedicalRecordTypeMessageInformationMessagePurposeGet)EmfXMLSerializer.FromXml(Xml, typeof(MedicalRecordTypeMessageInformationMessagePurposeGet));
            obj._AltatecOpts = xmlOptions;
            obj._DeserializeFixParents(null);
            return obj;
        }
        /// <summary>
        /// Deserializes Legacy Xml into an MedicalRecordTypeMessageInformationMessagePurposeGet object.
        /// </summary>
        /// <param name="Xml">string Legacy Xml to deserialize</param>
        /// <param name="xmlOptions">EmfXmlOptions object for the serializer</param>
        /// <returns>Output MedicalRecordTypeMessageInformationMessagePurposeGet object</returns>
        public static MedicalRecordTypeMessageInformationMessagePurposeGet FromLegacyXml(string Xml, EmfXmlOptions xmlOptions)
        {
            MedicalRecordTypeMessageInformationMessagePurposeGet obj = new MedicalRecordTypeMessageInformationMessagePurposeGet(xmlOptions);
            EmfXMLSerializer.FromLegacyXml(Xml, obj);
            return obj;
        }
        /// <summary>
        /// Deserializes workflow markup into an MedicalRecordTypeMessageInformationMessagePurposeGet object.
        /// </summary>
        /// <param name="Xml">string Legacy Xml to deserialize</param>
        /// <returns>Output MedicalRecordTypeMessageInformationMessagePurposeGet object</returns>
        public static MedicalRecordTypeMessageInformationMessagePurposeGet FromLegacyXml(string Xml)
        {
            MedicalRecordTypeMessageInformationMessagePurposeGet obj = new MedicalRecordTypeMessageInformationMessagePurposeGet(true, false);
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
        public MedicalRecordTypeMessageInformationMessagePurposeGet(IEmfXML parentObj) : base(parentObj)
        {
            ClearAttributes();
            InitAttrs();
        }
        /// <summary>
        /// Instantiates a new .NET object.
        /// </summary>
        /// <param name="opts">Custom options for serializing and deserializing of Xsd Types (Rarely Used).</param>
        public MedicalRecordTypeMessageInformationMessagePurposeGet(EmfXmlOptions opts) : base(opts)
        {
            ClearAttributes();
            InitAttrs();
        }
        /// <summary>
        /// Instantiates a new .NET object.
        /// </summary>
        public MedicalRecordTypeMessageInformationMessagePurposeGet() : base(null)
        {
            ClearAttributes();
            InitAttrs();
        }
        /// <summary>
        /// Instantiates a new .NET object with Default options.
        /// </summary>
        public MedicalRecordTypeMessageInformationMessagePurposeGet(bool DefaultCreate, bool DefaultAttributes) : base(null)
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
                DataSet = __DataSet;
                SessionID = __SessionID;
                MRGetType = __MRGetType;
            }
        }
        public bool DataSet_IsDefined
        {
            get
            {
                return __DataSet != null;
            }
        }
        public bool SessionID_IsDefined
        {
            get
            {
                return __SessionID != null;
            }
        }

    }
}
