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
    public class MedicalRecordTypeMessageInformationMessagePurposePost : EmfXmlBaseType
    {
        private MedicalRecordTypeMessageInformationMessagePurposePostPostType __PostType;
        private string __SessionID;
        public MedicalRecordTypeMessageInformationMessagePurposePostPostType PostType
        {
            get
            {
                if (_AltatecOpts.Filters.GetFilter == null)
                {
                    return __PostType;
                }
                else
                {
                    return (MedicalRecordTypeMessageInformationMessagePurposePostPostType)_AltatecOpts.Filters.GetFilter(this, "PostType", __PostType);
                }
            }
            set
            {
                object temp = SetFilter(value, "PostType");
                if (temp != null) __PostType = (MedicalRecordTypeMessageInformationMessagePurposePostPostType)temp;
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
        /// Serializes current MedicalRecordTypeMessageInformationMessagePurposePost object into an XML document.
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
        /// Deserializes workflow markup into an MedicalRecordTypeMessageInformationMessagePurposePost object.
        /// </summary>
        /// <param name="Xml">string workflow markup to deserialize</param>
        /// <returns>Output MedicalRecordTypeMessageInformationMessagePurposePost object</returns>
        public static MedicalRecordTypeMessageInformationMessagePurposePost FromXml(string Xml)
        {
            MedicalRecordTypeMessageInformationMessagePurposePost obj = (MedicalRecordTypeMessageInformationMessagePurposePost)EmfXMLSerializer.FromXml(Xml, typeof(MedicalRecordTypeMessageInformationMessagePurposePost));
            obj._DeserializeFixParents(null);
            return obj;
        }
        /// <summary>
        /// Deserializes workflow markup into an MedicalRecordTypeMessageInformationMessagePurposePost object.
        /// </summary>
        /// <param name="Xml">string workflow markup to deserialize</param>
        /// <param name="xmlOptions">EmfXmlOptions object for the serializer</param>
        /// /// <returns>Output MedicalRecordTypeMessageInformationMessagePurposePost object</returns>
        public static MedicalRecordTypeMessageInformationMessagePurposePost FromXml(string Xml, EmfXmlOptions xmlOptions)
        {
            MedicalRecordTypeMessageInformationMessagePurposePost obj = (MedicalRecordTypeMessageInformationMessagePurposePost)EmfXMLSerializer.FromXml(Xml, typeof(MedicalRecordTypeMessageInformationMessagePurposePost));
            obj._AltatecOpts = xmlOptions;
            obj._DeserializeFixParents(null);
            return obj;
        }
        /// <summary>
        /// Deserializes Legacy Xml into an MedicalRecordTypeMessageInformationMessagePurposePost object.
        /// </summary>
        /// <param name="Xml">string Legacy Xml to deserialize</param>
        /// <param name="xmlOptions">EmfXmlOptions object for the serializer</param>
        /// <returns>Output MedicalRecordTypeMessageInformationMessagePurposePost object</returns>
        public static MedicalRecordTypeMessageInformationMessagePurposePost FromLegacyXml(string Xml, EmfXmlOptions xmlOptions)
        {
            MedicalRecordTypeMessageInformationMessagePurposePost obj = new MedicalRecordTypeMessageInformationMessagePurposePost(xmlOptions);
            EmfXMLSerializer.FromLegacyXml(Xml, obj);
            return obj;
        }
        /// <summary>
        /// Deserializes workflow markup into an MedicalRecordTypeMessageInformationMessagePurposePost object.
        /// </summary>
        /// <param name="Xml">string Legacy Xml to deserialize</param>
        /// <returns>Output MedicalRecordTypeMessageInformationMessagePurposePost object</returns>
        public static MedicalRecordTypeMessageInformationMessagePurposePost FromLegacyXml(string Xml)
        {
            MedicalRecordTypeMessageInformationMessagePurposePost obj = new MedicalRecordTypeMessageInformationMessagePurposePost(true, false);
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
        public MedicalRecordTypeMessageInformationMessagePurposePost(IEmfXML parentObj) : base(parentObj)
        {
            ClearAttributes();
            InitAttrs();
        }
        /// <summary>
        /// Instantiates a new .NET object.
        /// </summary>
        /// <param name="opts">Custom options for serializing and deserializing of Xsd Types (Rarely Used).</param>
        public MedicalRecordTypeMessageInformationMessagePurposePost(EmfXmlOptions opts) : base(opts)
        {
            ClearAttributes();
            InitAttrs();
        }
        /// <summary>
        /// Instantiates a new .NET object.
        /// </summary>
        public MedicalRecordTypeMessageInformationMessagePurposePost() : base(null)
        {
            ClearAttributes();
            InitAttrs();
        }
        /// <summary>
        /// Instantiates a new .NET object with Default options.
        /// </summary>
        public MedicalRecordTypeMessageInformationMessagePurposePost(bool DefaultCreate, bool DefaultAttributes) : base(null)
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
                PostType = __PostType;
                SessionID = __SessionID;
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
