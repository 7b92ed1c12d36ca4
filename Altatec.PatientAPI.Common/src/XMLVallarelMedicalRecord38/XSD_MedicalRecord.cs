namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38
{
    using System;
    using Altatec.MessageFramework.Xml;
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord", IsNullable=true)]
    public class MedicationListType : EmfXmlBaseType
    {
        
        private MedicationTypeCollection __Medication;

        [System.Xml.Serialization.XmlElementAttribute("Medication", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public MedicationType[] _Medication
        {
            get
            {
                return MedicationTypeCollection.ToArray(this.__Medication);
            }
            set
            {
                this.__Medication = MedicationTypeCollection.FromArray(value);
                if (this.__Medication != null){this.__Medication._DeserializeFixParents(this);}
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public MedicationTypeCollection Medication
        {
            get
            {
                if ((this.__Medication==null)) {
                    this.__Medication = new MedicationTypeCollection(this);
                }
                return this.__Medication;
            }
            set
            {
                this.__Medication = value;
                if (this.__Medication != null){this.__Medication._DeserializeFixParents(this);}
            }
        }
        
        public virtual string Xml
        {
			get
			{
				return EmfXMLSerializer.ToXml(this, this.GetType());
			}
        }
        
        public static MedicationListType FromXml(string Xml)
        {
            MedicationListType XObj = (MedicationListType)EmfXMLSerializer.FromXml(Xml, typeof(MedicationListType));
			XObj._DeserializeFixParents(null);
			return XObj;
        }
        
        public static MedicationListType FromXml(string Xml, EmfXmlOptions xmlOptions)
        {
            MedicationListType XObj = (MedicationListType)EmfXMLSerializer.FromXml(Xml, typeof(MedicationListType));
			XObj._AltatecOpts = xmlOptions;
			XObj._DeserializeFixParents(null);
			return XObj;
        }

        /// <summary>
        /// Reads legacy format Xml into a new instance.
        /// </summary>
        public static MedicationListType FromLegacyXml(string Xml, EmfXmlOptions xmlOptions)
        {
            MedicationListType XObj = new MedicationListType(xmlOptions);
            EmfXMLSerializer.FromLegacyXml(Xml, XObj);
            return XObj;
        }
        public static MedicationListType FromLegacyXml(string Xml)
        {
            MedicationListType XObj = new MedicationListType(true, false);
            EmfXMLSerializer.FromLegacyXml(Xml, XObj);
            return XObj;
        }

        /// <summary>
        /// Called from the constructors, gives users a way to change the default ClearAttributes() behaviour
        /// e.g. always generate an attribute.
        /// </summary>
        public override void InitAttrs()
        {
            base.InitAttrs();
        }
        
        /// <summary>
        /// Called from the constructors, sets all attribute fields to null.
        /// </summary>
        public override void ClearAttributes()
        {
            base.ClearAttributes();
        }
        
		#region +++++ Constructors

        
        /// <summary>
        /// Builds a new MedicationListType, sets up the EmfXmlOptions, Clears and Initialises Attributes
        /// </summary>
        public MedicationListType(IEmfXML parentObj) : base(parentObj)
        {
            // attrs		
            ClearAttributes();
            InitAttrs();
		}
        /// <summary>
        /// Builds a new MedicationListType, sets up the EmfXmlOptions, Clears and Initialises Attributes
        /// </summary>
        public MedicationListType(EmfXmlOptions opts) : base(opts)
        {
            // attrs		
            ClearAttributes();
            InitAttrs();
		}
        /// <summary>
        /// Builds a new MedicationListType, sets up the EmfXmlOptions, Clears and Initialises Attributes
        /// </summary>
        public MedicationListType() : base(null)
        {
            ClearAttributes();
            InitAttrs();
        }
        /// <summary>
        /// Allows direct setting of DefaultCreate and DefaultAttributes handling
        /// </summary>
        public MedicationListType(bool DefaultCreate, bool DefaultAttributes) : base(null)
        {
            this._AltatecOpts.DefaultCreate     = DefaultCreate;
            this._AltatecOpts.DefaultAttributes = DefaultAttributes;
             
            ClearAttributes();
            InitAttrs();
        }
		#endregion
        
        /// <summary>
        /// Assigns all the parent references in a deserialised Xml document
        /// </summary>
        public override void _DeserializeFixParents(IEmfXML parentObj)
        {
            base._DeserializeFixParents(parentObj);
            if (this.__Medication != null){this.__Medication._DeserializeFixParents(this);}
        }

        #region ++++ Property Helpers ++++
        /// <summary>
        /// Returns true when a _Xxx is defined (non-null)
        /// </summary>
        public bool Medication_IsDefined
        {
            get
            {
                if (null == __Medication){return false;}
                else
                if (null != __Medication){return __Medication._IsDefined();}
                else
                return true;
            }
        }
         
        #endregion ++++ Property Helpers ++++
    }
}

namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38
{
    using System;
    using Altatec.MessageFramework.Xml;
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord", IsNullable=true)]
    public class IssueListType : EmfXmlBaseType
    {
        
        private IssueTypeCollection __Issue;

        [System.Xml.Serialization.XmlElementAttribute("Issue", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public IssueType[] _Issue
        {
            get
            {
                return IssueTypeCollection.ToArray(this.__Issue);
            }
            set
            {
                this.__Issue = IssueTypeCollection.FromArray(value);
                if (this.__Issue != null){this.__Issue._DeserializeFixParents(this);}
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public IssueTypeCollection Issue
        {
            get
            {
                if ((this.__Issue==null)) {
                    this.__Issue = new IssueTypeCollection(this);
                }
                return this.__Issue;
            }
            set
            {
                this.__Issue = value;
                if (this.__Issue != null){this.__Issue._DeserializeFixParents(this);}
            }
        }
        
        public virtual string Xml
        {
			get
			{
				return EmfXMLSerializer.ToXml(this, this.GetType());
			}
        }
        
        public static IssueListType FromXml(string Xml)
        {
            IssueListType XObj = (IssueListType)EmfXMLSerializer.FromXml(Xml, typeof(IssueListType));
			XObj._DeserializeFixParents(null);
			return XObj;
        }
        
        public static IssueListType FromXml(string Xml, EmfXmlOptions xmlOptions)
        {
            IssueListType XObj = (IssueListType)EmfXMLSerializer.FromXml(Xml, typeof(IssueListType));
			XObj._AltatecOpts = xmlOptions;
			XObj._DeserializeFixParents(null);
			return XObj;
        }

        /// <summary>
        /// Reads legacy format Xml into a new instance.
        /// </summary>
        public static IssueListType FromLegacyXml(string Xml, EmfXmlOptions xmlOptions)
        {
            IssueListType XObj = new IssueListType(xmlOptions);
            EmfXMLSerializer.FromLegacyXml(Xml, XObj);
            return XObj;
        }
        public static IssueListType FromLegacyXml(string Xml)
        {
            IssueListType XObj = new IssueListType(true, false);
            EmfXMLSerializer.FromLegacyXml(Xml, XObj);
            return XObj;
        }

        /// <summary>
        /// Called from the constructors, gives users a way to change the default ClearAttributes() behaviour
        /// e.g. always generate an attribute.
        /// </summary>
        public override void InitAttrs()
        {
            base.InitAttrs();
        }
        
        /// <summary>
        /// Called from the constructors, sets all attribute fields to null.
        /// </summary>
        public override void ClearAttributes()
        {
            base.ClearAttributes();
        }
        
		#region +++++ Constructors

        
        /// <summary>
        /// Builds a new IssueListType, sets up the EmfXmlOptions, Clears and Initialises Attributes
        /// </summary>
        public IssueListType(IEmfXML parentObj) : base(parentObj)
        {
            // attrs		
            ClearAttributes();
            InitAttrs();
		}
        /// <summary>
        /// Builds a new IssueListType, sets up the EmfXmlOptions, Clears and Initialises Attributes
        /// </summary>
        public IssueListType(EmfXmlOptions opts) : base(opts)
        {
            // attrs		
            ClearAttributes();
            InitAttrs();
		}
        /// <summary>
        /// Builds a new IssueListType, sets up the EmfXmlOptions, Clears and Initialises Attributes
        /// </summary>
        public IssueListType() : base(null)
        {
            ClearAttributes();
            InitAttrs();
        }
        /// <summary>
        /// Allows direct setting of DefaultCreate and DefaultAttributes handling
        /// </summary>
        public IssueListType(bool DefaultCreate, bool DefaultAttributes) : base(null)
        {
            this._AltatecOpts.DefaultCreate     = DefaultCreate;
            this._AltatecOpts.DefaultAttributes = DefaultAttributes;
             
            ClearAttributes();
            InitAttrs();
        }
		#endregion
        
        /// <summary>
        /// Assigns all the parent references in a deserialised Xml document
        /// </summary>
        public override void _DeserializeFixParents(IEmfXML parentObj)
        {
            base._DeserializeFixParents(parentObj);
            if (this.__Issue != null){this.__Issue._DeserializeFixParents(this);}
        }

        #region ++++ Property Helpers ++++
        /// <summary>
        /// Returns true when a _Xxx is defined (non-null)
        /// </summary>
        public bool Issue_IsDefined
        {
            get
            {
                if (null == __Issue){return false;}
                else
                if (null != __Issue){return __Issue._IsDefined();}
                else
                return true;
            }
        }
         
        #endregion ++++ Property Helpers ++++
    }
}

namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38
{
    using System;
    using Altatec.MessageFramework.Xml;
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord", IsNullable=true)]
    public class AttachmentListType : EmfXmlBaseType
    {
        
        private AttachmentTypeCollection __Attachment;

        [System.Xml.Serialization.XmlElementAttribute("Attachment", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public AttachmentType[] _Attachment
        {
            get
            {
                return AttachmentTypeCollection.ToArray(this.__Attachment);
            }
            set
            {
                this.__Attachment = AttachmentTypeCollection.FromArray(value);
                if (this.__Attachment != null){this.__Attachment._DeserializeFixParents(this);}
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public AttachmentTypeCollection Attachment
        {
            get
            {
                if ((this.__Attachment==null)) {
                    this.__Attachment = new AttachmentTypeCollection(this);
                }
                return this.__Attachment;
            }
            set
            {
                this.__Attachment = value;
                if (this.__Attachment != null){this.__Attachment._DeserializeFixParents(this);}
            }
        }
        
        public virtual string Xml
        {
			get
			{
				return EmfXMLSerializer.ToXml(this, this.GetType());
			}
        }
        
        public static AttachmentListType FromXml(string Xml)
        {
            AttachmentListType XObj = (AttachmentListType)EmfXMLSerializer.FromXml(Xml, typeof(AttachmentListType));
			XObj._DeserializeFixParents(null);
			return XObj;
        }
        
        public static AttachmentListType FromXml(string Xml, EmfXmlOptions xmlOptions)
        {
            AttachmentListType XObj = (AttachmentListType)EmfXMLSerializer.FromXml(Xml, typeof(AttachmentListType));
			XObj._AltatecOpts = xmlOptions;
			XObj._DeserializeFixParents(null);
			return XObj;
        }

        /// <summary>
        /// Reads legacy format Xml into a new instance.
        /// </summary>
        public static AttachmentListType FromLegacyXml(string Xml, EmfXmlOptions xmlOptions)
        {
            AttachmentListType XObj = new AttachmentListType(xmlOptions);
            EmfXMLSerializer.FromLegacyXml(Xml, XObj);
            return XObj;
        }
        public static AttachmentListType FromLegacyXml(string Xml)
        {
            AttachmentListType XObj = new AttachmentListType(true, false);
            EmfXMLSerializer.FromLegacyXml(Xml, XObj);
            return XObj;
        }

        /// <summary>
        /// Called from the constructors, gives users a way to change the default ClearAttributes() behaviour
        /// e.g. always generate an attribute.
        /// </summary>
        public override void InitAttrs()
        {
            base.InitAttrs();
        }
        
        /// <summary>
        /// Called from the constructors, sets all attribute fields to null.
        /// </summary>
        public override void ClearAttributes()
        {
            base.ClearAttributes();
        }
        
		#region +++++ Constructors

        
        /// <summary>
        /// Builds a new AttachmentListType, sets up the EmfXmlOptions, Clears and Initialises Attributes
        /// </summary>
        public AttachmentListType(IEmfXML parentObj) : base(parentObj)
        {
            // attrs		
            ClearAttributes();
            InitAttrs();
		}
        /// <summary>
        /// Builds a new AttachmentListType, sets up the EmfXmlOptions, Clears and Initialises Attributes
        /// </summary>
        public AttachmentListType(EmfXmlOptions opts) : base(opts)
        {
            // attrs		
            ClearAttributes();
            InitAttrs();
		}
        /// <summary>
        /// Builds a new AttachmentListType, sets up the EmfXmlOptions, Clears and Initialises Attributes
        /// </summary>
        public AttachmentListType() : base(null)
        {
            ClearAttributes();
            InitAttrs();
        }
        /// <summary>
        /// Allows direct setting of DefaultCreate and DefaultAttributes handling
        /// </summary>
        public AttachmentListType(bool DefaultCreate, bool DefaultAttributes) : base(null)
        {
            this._AltatecOpts.DefaultCreate     = DefaultCreate;
            this._AltatecOpts.DefaultAttributes = DefaultAttributes;
             
            ClearAttributes();
            InitAttrs();
        }
		#endregion
        
        /// <summary>
        /// Assigns all the parent references in a deserialised Xml document
        /// </summary>
        public override void _DeserializeFixParents(IEmfXML parentObj)
        {
            base._DeserializeFixParents(parentObj);
            if (this.__Attachment != null){this.__Attachment._DeserializeFixParents(this);}
        }

        #region ++++ Property Helpers ++++
        /// <summary>
        /// Returns true when a _Xxx is defined (non-null)
        /// </summary>
        public bool Attachment_IsDefined
        {
            get
            {
                if (null == __Attachment){return false;}
                else
                if (null != __Attachment){return __Attachment._IsDefined();}
                else
                return true;
            }
        }
         
        #endregion ++++ Property Helpers ++++
    }
}

namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38
{
    using System;
    using Altatec.MessageFramework.Xml;
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord", IsNullable=true)]
    public class DiaryListType : EmfXmlBaseType
    {
        
        private DiaryTypeCollection __Diary;

        [System.Xml.Serialization.XmlElementAttribute("Diary", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public DiaryType[] _Diary
        {
            get
            {
                return DiaryTypeCollection.ToArray(this.__Diary);
            }
            set
            {
                this.__Diary = DiaryTypeCollection.FromArray(value);
                if (this.__Diary != null){this.__Diary._DeserializeFixParents(this);}
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public DiaryTypeCollection Diary
        {
            get
            {
                if ((this.__Diary==null)) {
                    this.__Diary = new DiaryTypeCollection(this);
                }
                return this.__Diary;
            }
            set
            {
                this.__Diary = value;
                if (this.__Diary != null){this.__Diary._DeserializeFixParents(this);}
            }
        }
        
        public virtual string Xml
        {
			get
			{
				return EmfXMLSerializer.ToXml(this, this.GetType());
			}
        }
        
        public static DiaryListType FromXml(string Xml)
        {
            DiaryListType XObj = (DiaryListType)EmfXMLSerializer.FromXml(Xml, typeof(DiaryListType));
			XObj._DeserializeFixParents(null);
			return XObj;
        }
        
        public static DiaryListType FromXml(string Xml, EmfXmlOptions xmlOptions)
        {
            DiaryListType XObj = (DiaryListType)EmfXMLSerializer.FromXml(Xml, typeof(DiaryListType));
			XObj._AltatecOpts = xmlOptions;
			XObj._DeserializeFixParents(null);
			return XObj;
        }

        /// <summary>
        /// Reads legacy format Xml into a new instance.
        /// </summary>
        public static DiaryListType FromLegacyXml(string Xml, EmfXmlOptions xmlOptions)
        {
            DiaryListType XObj = new DiaryListType(xmlOptions);
            EmfXMLSerializer.FromLegacyXml(Xml, XObj);
            return XObj;
        }
        public static DiaryListType FromLegacyXml(string Xml)
        {
            DiaryListType XObj = new DiaryListType(true, false);
            EmfXMLSerializer.FromLegacyXml(Xml, XObj);
            return XObj;
        }

        /// <summary>
        /// Called from the constructors, gives users a way to change the default ClearAttributes() behaviour
        /// e.g. always generate an attribute.
        /// </summary>
        public override void InitAttrs()
        {
            base.InitAttrs();
        }
        
        /// <summary>
        /// Called from the constructors, sets all attribute fields to null.
        /// </summary>
        public override void ClearAttributes()
        {
            base.ClearAttributes();
        }
        
		#region +++++ Constructors

        
        /// <summary>
        /// Builds a new DiaryListType, sets up the EmfXmlOptions, Clears and Initialises Attributes
        /// </summary>
        public DiaryListType(IEmfXML parentObj) : base(parentObj)
        {
            // attrs		
            ClearAttributes();
            InitAttrs();
		}
        /// <summary>
        /// Builds a new DiaryListType, sets up the EmfXmlOptions, Clears and Initialises Attributes
        /// </summary>
        public DiaryListType(EmfXmlOptions opts) : base(opts)
        {
            // attrs		
            ClearAttributes();
            InitAttrs();
		}
        /// <summary>
        /// Builds a new DiaryListType, sets up the EmfXmlOptions, Clears and Initialises Attributes
        /// </summary>
        public DiaryListType() : base(null)
        {
            ClearAttributes();
            InitAttrs();
        }
        /// <summary>
        /// Allows direct setting of DefaultCreate and DefaultAttributes handling
        /// </summary>
        public DiaryListType(bool DefaultCreate, bool DefaultAttributes) : base(null)
        {
            this._AltatecOpts.DefaultCreate     = DefaultCreate;
            this._AltatecOpts.DefaultAttributes = DefaultAttributes;
             
            ClearAttributes();
            InitAttrs();
        }
		#endregion
        
        /// <summary>
        /// Assigns all the parent references in a deserialised Xml document
        /// </summary>
        public override void _DeserializeFixParents(IEmfXML parentObj)
        {
            base._DeserializeFixParents(parentObj);
            if (this.__Diary != null){this.__Diary._DeserializeFixParents(this);}
        }

        #region ++++ Property Helpers ++++
        /// <summary>
        /// Returns true when a _Xxx is defined (non-null)
        /// </summary>
        public bool Diary_IsDefined
        {
            get
            {
                if (null == __Diary){return false;}
                else
                if (null != __Diary){return __Diary._IsDefined();}
                else
                return true;
            }
        }
         
        #endregion ++++ Property Helpers ++++
    }
}

namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38
{
    using System;
    using Altatec.MessageFramework.Xml;
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord", IsNullable=true)]
    public class AlertListType : EmfXmlBaseType
    {
        
        private AlertTypeCollection __Alert;

        [System.Xml.Serialization.XmlElementAttribute("Alert", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public AlertType[] _Alert
        {
            get
            {
                return AlertTypeCollection.ToArray(this.__Alert);
            }
            set
            {
                this.__Alert = AlertTypeCollection.FromArray(value);
                if (this.__Alert != null){this.__Alert._DeserializeFixParents(this);}
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public AlertTypeCollection Alert
        {
            get
            {
                if ((this.__Alert==null)) {
                    this.__Alert = new AlertTypeCollection(this);
                }
                return this.__Alert;
            }
            set
            {
                this.__Alert = value;
                if (this.__Alert != null){this.__Alert._DeserializeFixParents(this);}
            }
        }
        
        public virtual string Xml
        {
			get
			{
				return EmfXMLSerializer.ToXml(this, this.GetType());
			}
        }
        
        public static AlertListType FromXml(string Xml)
        {
            AlertListType XObj = (AlertListType)EmfXMLSerializer.FromXml(Xml, typeof(AlertListType));
			XObj._DeserializeFixParents(null);
			return XObj;
        }
        
        public static AlertListType FromXml(string Xml, EmfXmlOptions xmlOptions)
        {
            AlertListType XObj = (AlertListType)EmfXMLSerializer.FromXml(Xml, typeof(AlertListType));
			XObj._AltatecOpts = xmlOptions;
			XObj._DeserializeFixParents(null);
			return XObj;
        }

        /// <summary>
        /// Reads legacy format Xml into a new instance.
        /// </summary>
        public static AlertListType FromLegacyXml(string Xml, EmfXmlOptions xmlOptions)
        {
            AlertListType XObj = new AlertListType(xmlOptions);
            EmfXMLSerializer.FromLegacyXml(Xml, XObj);
            return XObj;
        }
        public static AlertListType FromLegacyXml(string Xml)
        {
            AlertListType XObj = new AlertListType(true, false);
            EmfXMLSerializer.FromLegacyXml(Xml, XObj);
            return XObj;
        }

        /// <summary>
        /// Called from the constructors, gives users a way to change the default ClearAttributes() behaviour
        /// e.g. always generate an attribute.
        /// </summary>
        public override void InitAttrs()
        {
            base.InitAttrs();
        }
        
        /// <summary>
        /// Called from the constructors, sets all attribute fields to null.
        /// </summary>
        public override void ClearAttributes()
        {
            base.ClearAttributes();
        }
        
		#region +++++ Constructors

        
        /// <summary>
        /// Builds a new AlertListType, sets up the EmfXmlOptions, Clears and Initialises Attributes
        /// </summary>
        public AlertListType(IEmfXML parentObj) : base(parentObj)
        {
            // attrs		
            ClearAttributes();
            InitAttrs();
		}
        /// <summary>
        /// Builds a new AlertListType, sets up the EmfXmlOptions, Clears and Initialises Attributes
        /// </summary>
        public AlertListType(EmfXmlOptions opts) : base(opts)
        {
            // attrs		
            ClearAttributes();
            InitAttrs();
		}
        /// <summary>
        /// Builds a new AlertListType, sets up the EmfXmlOptions, Clears and Initialises Attributes
        /// </summary>
        public AlertListType() : base(null)
        {
            ClearAttributes();
            InitAttrs();
        }
        /// <summary>
        /// Allows direct setting of DefaultCreate and DefaultAttributes handling
        /// </summary>
        public AlertListType(bool DefaultCreate, bool DefaultAttributes) : base(null)
        {
            this._AltatecOpts.DefaultCreate     = DefaultCreate;
            this._AltatecOpts.DefaultAttributes = DefaultAttributes;
             
            ClearAttributes();
            InitAttrs();
        }
		#endregion
        
        /// <summary>
        /// Assigns all the parent references in a deserialised Xml document
        /// </summary>
        public override void _DeserializeFixParents(IEmfXML parentObj)
        {
            base._DeserializeFixParents(parentObj);
            if (this.__Alert != null){this.__Alert._DeserializeFixParents(this);}
        }

        #region ++++ Property Helpers ++++
        /// <summary>
        /// Returns true when a _Xxx is defined (non-null)
        /// </summary>
        public bool Alert_IsDefined
        {
            get
            {
                if (null == __Alert){return false;}
                else
                if (null != __Alert){return __Alert._IsDefined();}
                else
                return true;
            }
        }
         
        #endregion ++++ Property Helpers ++++
    }
}

namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38
{
    using System;
    using Altatec.MessageFramework.Xml;
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord", IsNullable=true)]
    public class TestRequestListType : EmfXmlBaseType
    {
        
        private TestRequestTypeCollection __TestRequestDetail;

        [System.Xml.Serialization.XmlElementAttribute("TestRequestDetail", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public TestRequestType[] _TestRequestDetail
        {
            get
            {
                return TestRequestTypeCollection.ToArray(this.__TestRequestDetail);
            }
            set
            {
                this.__TestRequestDetail = TestRequestTypeCollection.FromArray(value);
                if (this.__TestRequestDetail != null){this.__TestRequestDetail._DeserializeFixParents(this);}
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public TestRequestTypeCollection TestRequestDetail
        {
            get
            {
                if ((this.__TestRequestDetail==null)) {
                    this.__TestRequestDetail = new TestRequestTypeCollection(this);
                }
                return this.__TestRequestDetail;
            }
            set
            {
                this.__TestRequestDetail = value;
                if (this.__TestRequestDetail != null){this.__TestRequestDetail._DeserializeFixParents(this);}
            }
        }
        
        public virtual string Xml
        {
			get
			{
				return EmfXMLSerializer.ToXml(this, this.GetType());
			}
        }
        
        public static TestRequestListType FromXml(string Xml)
        {
            TestRequestListType XObj = (TestRequestListType)EmfXMLSerializer.FromXml(Xml, typeof(TestRequestListType));
			XObj._DeserializeFixParents(null);
			return XObj;
        }
        
        public static TestRequestListType FromXml(string Xml, EmfXmlOptions xmlOptions)
        {
            TestRequestListType XObj = (TestRequestListType)EmfXMLSerializer.FromXml(Xml, typeof(TestRequestListType));
			XObj._AltatecOpts = xmlOptions;
			XObj._DeserializeFixParents(null);
			return XObj;
        }

        /// <summary>
        /// Reads legacy format Xml into a new instance.
        /// </summary>
        public static TestRequestListType FromLegacyXml(string Xml, EmfXmlOptions xmlOptions)
        {
            TestRequestListType XObj = new TestRequestListType(xmlOptions);
            EmfXMLSerializer.FromLegacyXml(Xml, XObj);
            return XObj;
        }
        public static TestRequestListType FromLegacyXml(string Xml)
        {
            TestRequestListType XObj = new TestRequestListType(true, false);
            EmfXMLSerializer.FromLegacyXml(Xml, XObj);
            return XObj;
        }

        /// <summary>
        /// Called from the constructors, gives users a way to change the default ClearAttributes() behaviour
        /// e.g. always generate an attribute.
        /// </summary>
        public override void InitAttrs()
        {
            base.InitAttrs();
        }
        
        /// <summary>
        /// Called from the constructors, sets all attribute fields to null.
        /// </summary>
        public override void ClearAttributes()
        {
            base.ClearAttributes();
        }
        
		#region +++++ Constructors

        
        /// <summary>
        /// Builds a new TestRequestListType, sets up the EmfXmlOptions, Clears and Initialises Attributes
        /// </summary>
        public TestRequestListType(IEmfXML parentObj) : base(parentObj)
        {
            // attrs		
            ClearAttributes();
            InitAttrs();
		}
        /// <summary>
        /// Builds a new TestRequestListType, sets up the EmfXmlOptions, Clears and Initialises Attributes
        /// </summary>
        public TestRequestListType(EmfXmlOptions opts) : base(opts)
        {
            // attrs		
            ClearAttributes();
            InitAttrs();
		}
        /// <summary>
        /// Builds a new TestRequestListType, sets up the EmfXmlOptions, Clears and Initialises Attributes
        /// </summary>
        public TestRequestListType() : base(null)
        {
            ClearAttributes();
            InitAttrs();
        }
        /// <summary>
        /// Allows direct setting of DefaultCreate and DefaultAttributes handling
        /// </summary>
        public TestRequestListType(bool DefaultCreate, bool DefaultAttributes) : base(null)
        {
            this._AltatecOpts.DefaultCreate     = DefaultCreate;
            this._AltatecOpts.DefaultAttributes = DefaultAttributes;
             
            ClearAttributes();
            InitAttrs();
        }
		#endregion
        
        /// <summary>
        /// Assigns all the parent references in a deserialised Xml document
        /// </summary>
        public override void _DeserializeFixParents(IEmfXML parentObj)
        {
            base._DeserializeFixParents(parentObj);
            if (this.__TestRequestDetail != null){this.__TestRequestDetail._DeserializeFixParents(this);}
        }

        #region ++++ Property Helpers ++++
        /// <summary>
        /// Returns true when a _Xxx is defined (non-null)
        /// </summary>
        public bool TestRequestDetail_IsDefined
        {
            get
            {
                if (null == __TestRequestDetail){return false;}
                else
                if (null != __TestRequestDetail){return __TestRequestDetail._IsDefined();}
                else
                return true;
            }
        }
         
        #endregion ++++ Property Helpers ++++
    }
}
