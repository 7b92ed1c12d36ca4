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
    public class MedicalRecordTypeMessageInformationMessagingError : EmfXmlBaseType
    {
        private string __ErrorString;
        private string __Errornumber;
        public string ErrorString
        {
            get
            {
                if (_AltatecOpts.Filters.GetFilter == null)
                {
                    return __ErrorString;
                }
                else
                {
                    return (string)_AltatecOpts.Filters.GetFilter(this, "ErrorString", __ErrorString);
                }
            }
            set
            {
                object temp = SetFilter(value, "ErrorString");
                if (temp != null) __ErrorString = (string)temp;
            }
        }
        [XmlElement(DataType = "integer", Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string Errornumber
        {
            get
            {
                if (_AltatecOpts.Filters.GetFilter == null)
                {
                    return __Errornumber;
                }
                else
                {
                    return (string)_AltatecOpts.Filters.GetFilter(this, "Errornumber", __Errornumber);
                }
            }
            set
            {
                object temp = SetFilter(value, "Errornumber");
                if (temp != null) __Errornumber = (string)temp;
            }
        }
        /// <summary>
        /// Serializes current MedicalRecordTypeMessageInformationMessagingError object into an XML document.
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
        /// Deserializes workflow markup into an MedicalRecordTypeMessageInformationMessagingError object.
        /// </summary>
        /// <param name="Xml">string workflow markup to deserialize</param>
        /// <returns>Output MedicalRecordTypeMessageInformationMessagingError object</returns>
        public static MedicalRecordTypeMessageInformationMessagingError FromXml(string Xml)
        {
            MedicalRecordTypeMessageInformationMessagingError obj = (MedicalRecordTypeMessageInformationMessagingError)EmfXMLSerializer.FromXml(Xml, typeof(MedicalRecordTypeMessageInformationMessagingError));
            obj._DeserializeFixParents(null);
            return obj;
        }
        /// <summary>
        /// Deserializes workflow markup into an MedicalRecordTypeMessageInformationMessagingError object.
        /// </summary>
        /// <param name="Xml">string workflow markup to deserialize</param>
        /// <param name="xmlOptions">EmfXmlOptions object for the serializer</param>
        /// /// <returns>Output MedicalRecordTypeMessageInformationMessagingError object</returns>
        public static MedicalRecordTypeMessageInformationMessagingError FromXml(string Xml, EmfXmlOptions xmlOptions)
        {
            MedicalRecordTypeMessageInformationMessagingError obj = (MedicalRecordTypeMessageInformationMessagingError)EmfXMLSerializer.FromXml(Xml, typeof(MedicalRecordTypeMessageInformationMessagingError));
            obj._AltatecOpts = xmlOptions;
            obj._DeserializeFixParents(null);
            return obj;
        }
        /// <summary>
        /// Deserializes Legacy Xml into an MedicalRecordTypeMessageInformationMessagingError object.
        /// </summary>
        /// <param name="Xml">string Legacy Xml to deserialize</param>
        /// <param name="xmlOptions">EmfXmlOptions object for the serializer</param>
        /// <returns>Output MedicalRecordTypeMessageInformationMessagingError object</returns>
        public static MedicalRecordTypeMessageInformationMessagingError FromLegacyXml(string Xml, EmfXmlOptions xmlOptions)
        {
            MedicalRecordTypeMessageInformationMessagingError obj = new MedicalRecordTypeMessageInformationMessagingError(xmlOptions);
            EmfXMLSerializer.FromLegacyXml(Xml, obj);
            return obj;
        }
        /// <summary>
        /// Deserializes workflow markup into an MedicalRecordTypeMessageInformationMessagingError object.
        /// </summary>
        /// <param name="Xml">string Legacy Xml to deserialize</param>
        /// <returns>Output MedicalRecordTypeMessageInformationMessagingError object</returns>
        public static MedicalRecordTypeMessageInformationMessagingError FromLegacyXml(string Xml)
        {
            MedicalRecordTypeMessageInformationMessagingError obj = new MedicalRecordTypeMessageInformationMessagingError(true, false);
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
        public MedicalRecordTypeMessageInformationMessagingError(IEmfXML parentObj) : base(parentObj)
        {
            ClearAttributes();
            InitAttrs();
        }
        /// <summary>
        /// Instantiates a new .NET object.
        /// </summary>
        /// <param name="opts">Custom options for serializing and deserializing of Xsd Types (Rarely Used).</param>
        public MedicalRecordTypeMessageInformationMessagingError(EmfXmlOptions opts) : base(opts)
        {
            ClearAttributes();
            InitAttrs();
        }
        /// <summary>
        /// Instantiates a new .NET object.
        /// </summary>
        public MedicalRecordTypeMessageInformationMessagingError() : base(null)
        {
            ClearAttributes();
            InitAttrs();
        }
        /// <summary>
        /// Instantiates a new .NET object with Default options.
        /// </summary>
        public MedicalRecordTypeMessageInformationMessagingError(bool DefaultCreate, bool DefaultAttributes) : base(null)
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
                ErrorString = __ErrorString;
                Errornumber = __Errornumber;
            }
        }
        public bool ErrorString_IsDefined
        {
            get
            {
                return __ErrorString != null;
            }
        }
        public bool Errornumber_IsDefined
        {
            get
            {
                return __Errornumber != null;
            }
        }

    }
}
