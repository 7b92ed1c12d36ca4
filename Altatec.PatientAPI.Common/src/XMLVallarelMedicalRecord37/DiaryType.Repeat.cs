namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37
{
    using System;
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.Xml.Schema;
    using System.ComponentModel;
    using Altatec.MessageFramework.Xml;

    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.records.example/openrecord/MedicalRecord")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class DiaryType : CodedItemBaseType {
        
        private string __TemplateID;
        
        private string __TemplateInstanceID;
        
        private string __TemplateComponentName;
        
        private string __DurationTerm;
        
        private string __Reminder;
        
        private string __ReminderType;
        
        private IdentType __LocationTypeID;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string TemplateID {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null))
                    return this.__TemplateID;
                else
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "TemplateID", this.__TemplateID)));
            }
            set {
                object res = this.SetFilter(value, "TemplateID");
                if ((res != null)) {
                    this.__TemplateID = ((string)(res));
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string TemplateInstanceID {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null))
                    return this.__TemplateInstanceID;
                else
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "TemplateInstanceID", this.__TemplateInstanceID)));
            }
            set {
                object res = this.SetFilter(value, "TemplateInstanceID");
                if ((res != null)) {
                    this.__TemplateInstanceID = ((string)(res));
                }
            }
        }
        
        public string TemplateComponentName {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null))
                    return this.__TemplateComponentName;
                else
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "TemplateComponentName", this.__TemplateComponentName)));
            }
            set {
                object res = this.SetFilter(value, "TemplateComponentName");
                if ((res != null)) {
                    this.__TemplateComponentName = ((string)(res));
                }
            }
        }
        
        public string DurationTerm {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null))
                    return this.__DurationTerm;
                else
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "DurationTerm", this.__DurationTerm)));
            }
            set {
                object res = this.SetFilter(value, "DurationTerm");
                if ((res != null)) {
                    this.__DurationTerm = ((string)(res));
                }
            }
        }
        
        public string Reminder {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null))
                    return this.__Reminder;
                else
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "Reminder", this.__Reminder)));
            }
            set {
                object res = this.SetFilter(value, "Reminder");
                if ((res != null)) {
                    this.__Reminder = ((string)(res));
                }
            }
        }
        
        public string ReminderType {
            get {
                if ((this._AltatecOpts.Filters.GetFilter == null))
                    return this.__ReminderType;
                else
                    return ((string)(this._AltatecOpts.Filters.GetFilter(this, "ReminderType", this.__ReminderType)));
            }
            set {
                object res = this.SetFilter(value, "ReminderType");
                if ((res != null)) {
                    this.__ReminderType = ((string)(res));
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("LocationTypeID", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public IdentType LocationTypeID {
            get {
                if (_AltatecOpts.DefaultCreate) {
					if (__LocationTypeID == null) {
						__LocationTypeID = new IdentType(this);
					}
				}
				return this.__LocationTypeID;
            }
            set {
                this.__LocationTypeID = value;
				if (this.__LocationTypeID != null) {
					__LocationTypeID._DeserializeFixParents(this);
				}
            }
        }

        public override string Xml {
			get {
				return EmfXMLSerializer.ToXml(this, this.GetType());
			}
		}
        
        public static DiaryType FromXml(string Xml)
		{
			DiaryType retVal;
			retVal = ((DiaryType)(EmfXMLSerializer.FromXml(Xml, typeof(DiaryType))));
			retVal._DeserializeFixParents(null);
			return retVal;
		}

		public static DiaryType FromXml(string Xml, EmfXmlOptions xmlOptions)
		{
			DiaryType retVal;
			retVal = ((DiaryType)(EmfXMLSerializer.FromXml(Xml, typeof(DiaryType))));
			retVal._AltatecOpts = xmlOptions;
			retVal._DeserializeFixParents(null);
			return retVal;
		}
		
		public static DiaryType FromLegacyXml(string Xml, EmfXmlOptions xmlOptions)
		{
			DiaryType retVal;
			retVal = new DiaryType(xmlOptions);
			EmfXMLSerializer.FromLegacyXml(Xml, retVal);
			return retVal;
        }

		public static DiaryType FromLegacyXml(string Xml)
		{
			DiaryType retVal;
			retVal = new DiaryType(true, false);
			EmfXMLSerializer.FromLegacyXml(Xml, retVal);
			return retVal;
        }

        public override void InitAttrs () {
			base.InitAttrs();
		}
		
		public override void ClearAttributes () {
			base.ClearAttributes();
		}
			
        public DiaryType(IEmfXML parentObj) : 
                base(parentObj) {
            this.ClearAttributes();
			InitAttrs();
        }
		
		public DiaryType(EmfXmlOptions opts): 
                base(opts) {
            this.ClearAttributes();
			InitAttrs();
        }
		
		public DiaryType() : base(null) {
			this.ClearAttributes();
			InitAttrs();
		}

        public DiaryType(bool DefaultCreate, bool DefaultAttributes) :
                base(null) {
			this._AltatecOpts.DefaultCreate = DefaultCreate;
			this._AltatecOpts.DefaultAttributes = DefaultAttributes;
			this.ClearAttributes();
			InitAttrs();
		}
		
		public override void _DeserializeFixParents(IEmfXML parentObj)
		{
			base._DeserializeFixParents(parentObj);
            if (__LocationTypeID != null) {
				__LocationTypeID._DeserializeFixParents(this);
			}
			if (this._AltatecOpts.Filters.SetFilter != null)
			{
                TemplateComponentName = this.__TemplateComponentName;
                TemplateInstanceID = this.__TemplateInstanceID;
                Reminder = this.__Reminder;
                TemplateID = this.__TemplateID;
                DurationTerm = this.__DurationTerm;
                ReminderType = this.__ReminderType;
			}
			
        }

    public bool TemplateInstanceID_IsDefined
    {
      get {
        return this.__TemplateInstanceID != null;
      }
    }
    public bool ReminderType_IsDefined
    {
      get {
        return this.__ReminderType != null;
      }
    }
    public bool TemplateComponentName_IsDefined
    {
      get {
        return this.__TemplateComponentName != null;
      }
    }
    public bool TemplateID_IsDefined
    {
      get {
        return this.__TemplateID != null;
      }
    }
    public bool DurationTerm_IsDefined
    {
      get {
        return this.__DurationTerm != null;
      }
    }
    public bool Reminder_IsDefined
    {
      get {
        return this.__Reminder != null;
      }
    }
    public bool LocationTypeID_IsDefined
    {
      get {
        if (this.__LocationTypeID == null) return false;
        else if (this.__LocationTypeID != null)
          return (this.__LocationTypeID as IEmfXML)._IsDefined();
        else
          return true;
      }
    }
    }
}
