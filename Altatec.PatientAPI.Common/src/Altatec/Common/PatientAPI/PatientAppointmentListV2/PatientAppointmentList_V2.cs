using System;

namespace Altatec.Common.PatientAPI.PatientAppointmentListV2 {

    #region BaseTypes
    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.medicalrecords.example/open/MedicalRecord")]
    public class AppointmentStruct : Altatec.MessageFramework.Xml.EmfXmlBaseType, Altatec.MessageFramework.Xml.IEmfXMLNameManglerHandler
    {
        #region Class Data
        int __SlotID;
        int __SiteID;
        string __Date;
        string __StartTime;
        string __Duration;
        string __Notes;
        string __Reason;
        string __SessionName;
        int __SessionDBID;
        HolderStructCollection __HolderList;
        string __Status;
        #endregion

        #region Properties
        public int SlotID
        {
            get
            {
                if (_AltatecOpts.Filters.GetFilter == null)
                    return __SlotID; 
                return (int) _AltatecOpts.Filters.GetFilter(this,"SlotID", __SlotID);
            }
            set
            {
                Object obj = SetFilter(value, "SlotID");
                if (obj != null) __SlotID = (System.Int32) obj;
            }
        }

        public int SiteID
        {
            get
            {
                if (_AltatecOpts.Filters.GetFilter == null)
                    return __SiteID; 
                return (int) _AltatecOpts.Filters.GetFilter(this,"SiteID", __SiteID);
            }
            set
            {
                Object obj = SetFilter(value, "SiteID");
                if (obj != null) __SiteID = (System.Int32) obj;
            }
        }

        public string Date
        {
            get
            {
                if (_AltatecOpts.Filters.GetFilter == null)
                    return __Date; 
                return (string) _AltatecOpts.Filters.GetFilter(this,"Date", __Date);
            }
            set
            {
                Object obj = SetFilter(value, "Date");
                if (obj != null) __Date = (System.String) obj;
            }
        }

        public string StartTime
        {
            get
            {
                if (_AltatecOpts.Filters.GetFilter == null)
                    return __StartTime; 
                return (string) _AltatecOpts.Filters.GetFilter(this,"StartTime", __StartTime);
            }
            set
            {
                Object obj = SetFilter(value, "StartTime");
                if (obj != null) __StartTime = (System.String) obj;
            }
        }

        public string Duration
        {
            get
            {
                if (_AltatecOpts.Filters.GetFilter == null)
                    return __Duration; 
                return (string) _AltatecOpts.Filters.GetFilter(this,"Duration", __Duration);
            }
            set
            {
                Object obj = SetFilter(value, "Duration");
                if (obj != null) __Duration = (System.String) obj;
            }
        }

        public string Notes
        {
            get
            {
                if (_AltatecOpts.Filters.GetFilter == null)
                    return __Notes; 
                return (string) _AltatecOpts.Filters.GetFilter(this,"Notes", __Notes);
            }
            set
            {
                Object obj = SetFilter(value, "Notes");
                if (obj != null) __Notes = (System.String) obj;
            }
        }

        public string Reason
        {
            get
            {
                if (_AltatecOpts.Filters.GetFilter == null)
                    return __Reason; 
                return (string) _AltatecOpts.Filters.GetFilter(this,"Reason", __Reason);
            }
            set
            {
                Object obj = SetFilter(value, "Reason");
                if (obj != null) __Reason = (System.String) obj;
            }
        }

        public string SessionName
        {
            get
            {
                if (_AltatecOpts.Filters.GetFilter == null)
                    return __SessionName; 
                return (string) _AltatecOpts.Filters.GetFilter(this,"SessionName", __SessionName);
            }
            set
            {
                Object obj = SetFilter(value, "SessionName");
                if (obj != null) __SessionName = (System.String) obj;
            }
        }

        public int SessionDBID
        {
            get
            {
                if (_AltatecOpts.Filters.GetFilter == null)
                    return __SessionDBID; 
                return (int) _AltatecOpts.Filters.GetFilter(this,"SessionDBID", __SessionDBID);
            }
            set
            {
                Object obj = SetFilter(value, "SessionDBID");
                if (obj != null) __SessionDBID = (System.Int32) obj;
            }
        }

        [System.Xml.Serialization.XmlArrayAttribute("HolderList")]
        [System.Xml.Serialization.XmlArrayItemAttribute("Holder", IsNullable=false)]
        public HolderStruct[] _HolderList
        {
            get
            {
                return HolderStructCollection.ToArray(__HolderList);
            }
            set
            {
                __HolderList = HolderStructCollection.FromArray(value);
                if (__HolderList != null) __HolderList._DeserializeFixParents(this);
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public HolderStructCollection HolderList
        {
            get
            {
                if (__HolderList == null) __HolderList = new HolderStructCollection(this);
                return __HolderList;
            }
            set
            {
                __HolderList = value;
                if (__HolderList != null) __HolderList._DeserializeFixParents(this);
            }
        }

        public string Status
        {
            get
            {
                if (_AltatecOpts.Filters.GetFilter == null)
                    return __Status; 
                return (string) _AltatecOpts.Filters.GetFilter(this,"Status", __Status);
            }
            set
            {
                Object obj = SetFilter(value, "Status");
                if (obj != null) __Status = (System.String) obj;
            }
        }
        #endregion

        #region Serialization Methods

        #region XML Methods
        public virtual string Xml
        {
            get
            {
                return Altatec.MessageFramework.Xml.EmfXMLSerializer.ToXml(this,this.GetType());
            }
        }

        public static AppointmentStruct FromXml(string Xml)
        {
            AppointmentStruct obj = (AppointmentStruct)Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml,typeof(AppointmentStruct));
            obj._DeserializeFixParents(null);
            return obj;
        }
        public static AppointmentStruct FromXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions)
        {
            AppointmentStruct obj = (AppointmentStruct)Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml,typeof(AppointmentStruct));
            obj._AltatecOpts = xmlOptions;
            obj._DeserializeFixParents(null);
            return obj;
        }
        #endregion

        #region Legacy XML Methods
        public static AppointmentStruct FromLegacyXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions)
        {
            AppointmentStruct obj = new AppointmentStruct(xmlOptions);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, obj);
            return obj;
        }
        public static AppointmentStruct FromLegacyXml(string Xml)
        {
            AppointmentStruct obj = new AppointmentStruct(true,false);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, obj);
            return obj;
        }
        #endregion
        #endregion

        #region constructors
        public AppointmentStruct(Altatec.MessageFramework.Xml.IEmfXML parentObj) : base(parentObj)
        {
            ClearAttributes();
            InitAttrs();
        }

        public AppointmentStruct(Altatec.MessageFramework.Xml.EmfXmlOptions opts) : base(opts)
        {
            ClearAttributes();
            InitAttrs();
        }

        public AppointmentStruct() : base(null)
        {
            ClearAttributes();
            InitAttrs();
        }

        public AppointmentStruct(bool DefaultCreate, bool DefaultAttributes) : base (null)
        {
            this._AltatecOpts.DefaultCreate = DefaultCreate;
            this._AltatecOpts.DefaultAttributes = DefaultAttributes;
            ClearAttributes();
            InitAttrs();
        }
        #endregion

        #region Deserialize Method
        public override void _DeserializeFixParents(Altatec.MessageFramework.Xml.IEmfXML parentObj)
        {
            base._DeserializeFixParents(parentObj);
            if (__HolderList != null)__HolderList._DeserializeFixParents(this);
            if (_AltatecOpts.Filters.SetFilter != null)
            {
                StartTime = __StartTime;
                SlotID = __SlotID;
                Reason = __Reason;
                Notes = __Notes;
                SessionDBID = __SessionDBID;
                Status = __Status;
                Duration = __Duration;
                SiteID = __SiteID;
                SessionName = __SessionName;
                Date = __Date;
            }
        }
        #endregion

        #region InitAttrs
        public override void InitAttrs()
        {
            base.InitAttrs();
        }
        #endregion

        #region ClearAttributes
        public override void ClearAttributes()
        {
            base.ClearAttributes();
        }
        #endregion

        #region _IsDefined props
        public bool Date_IsDefined { get { return __Date != null; } }

        public bool Status_IsDefined { get { return __Status != null; } }
        public bool HolderList_IsDefined { get{if (__HolderList == null) return false; else if (__HolderList != null) return ((Altatec.MessageFramework.Xml.IEmfXML)__HolderList)._IsDefined(); else return true;} }


        public bool Duration_IsDefined { get { return __Duration != null; } }

        public bool Reason_IsDefined { get { return __Reason != null; } }

        public bool SessionName_IsDefined { get { return __SessionName != null; } }

        public bool Notes_IsDefined { get { return __Notes != null; } }

        public bool StartTime_IsDefined { get { return __StartTime != null; } }
        #endregion

        public string _NameMangled(string elementName)
        {
            if (elementName == "Holder")
            {
                return "HolderList";
            }

            return null;
        }
    }



    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.medicalrecords.example/open/MedicalRecord")]
    public class HolderStruct : Altatec.MessageFramework.Xml.EmfXmlBaseType
    {
        #region Class Data
        int __DBID;
        int __RefID;
        string __Title;
        string __FirstNames;
        string __LastName;
        #endregion

        #region Properties
        public int DBID
        {
            get
            {
                if (_AltatecOpts.Filters.GetFilter == null)
                    return __DBID; 
                return (int) _AltatecOpts.Filters.GetFilter(this,"DBID", __DBID);
            }
            set
            {
                Object obj = SetFilter(value, "DBID");
                if (obj != null) __DBID = (System.Int32) obj;
            }
        }

        public int RefID
        {
            get
            {
                if (_AltatecOpts.Filters.GetFilter == null)
                    return __RefID; 
                return (int) _AltatecOpts.Filters.GetFilter(this,"RefID", __RefID);
            }
            set
            {
                Object obj = SetFilter(value, "RefID");
                if (obj != null) __RefID = (System.Int32) obj;
            }
        }

        public string Title
        {
            get
            {
                if (_AltatecOpts.Filters.GetFilter == null)
                    return __Title; 
                return (string) _AltatecOpts.Filters.GetFilter(this,"Title", __Title);
            }
            set
            {
                Object obj = SetFilter(value, "Title");
                if (obj != null) __Title = (System.String) obj;
            }
        }

        public string FirstNames
        {
            get
            {
                if (_AltatecOpts.Filters.GetFilter == null)
                    return __FirstNames; 
                return (string) _AltatecOpts.Filters.GetFilter(this,"FirstNames", __FirstNames);
            }
            set
            {
                Object obj = SetFilter(value, "FirstNames");
                if (obj != null) __FirstNames = (System.String) obj;
            }
        }

        public string LastName
        {
            get
            {
                if (_AltatecOpts.Filters.GetFilter == null)
                    return __LastName; 
                return (string) _AltatecOpts.Filters.GetFilter(this,"LastName", __LastName);
            }
            set
            {
                Object obj = SetFilter(value, "LastName");
                if (obj != null) __LastName = (System.String) obj;
            }
        }
        #endregion

        #region Serialization Methods

        #region XML Methods
        public virtual string Xml
        {
            get
            {
                return Altatec.MessageFramework.Xml.EmfXMLSerializer.ToXml(this,this.GetType());
            }
        }

        public static HolderStruct FromXml(string Xml)
        {
            HolderStruct obj = (HolderStruct)Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml,typeof(HolderStruct));
            obj._DeserializeFixParents(null);
            return obj;
        }
        public static HolderStruct FromXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions)
        {
            HolderStruct obj = (HolderStruct)Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml,typeof(HolderStruct));
            obj._AltatecOpts = xmlOptions;
            obj._DeserializeFixParents(null);
            return obj;
        }
        #endregion

        #region Legacy XML Methods
        public static HolderStruct FromLegacyXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions)
        {
            HolderStruct obj = new HolderStruct(xmlOptions);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, obj);
            return obj;
        }
        public static HolderStruct FromLegacyXml(string Xml)
        {
            HolderStruct obj = new HolderStruct(true,false);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, obj);
            return obj;
        }
        #endregion
        #endregion

        #region constructors
        public HolderStruct(Altatec.MessageFramework.Xml.IEmfXML parentObj) : base(parentObj)
        {
            ClearAttributes();
            InitAttrs();
        }

        public HolderStruct(Altatec.MessageFramework.Xml.EmfXmlOptions opts) : base(opts)
        {
            ClearAttributes();
            InitAttrs();
        }

        public HolderStruct() : base(null)
        {
            ClearAttributes();
            InitAttrs();
        }

        public HolderStruct(bool DefaultCreate, bool DefaultAttributes) : base (null)
        {
            this._AltatecOpts.DefaultCreate = DefaultCreate;
            this._AltatecOpts.DefaultAttributes = DefaultAttributes;
            ClearAttributes();
            InitAttrs();
        }
        #endregion

        #region Deserialize Method
        public override void _DeserializeFixParents(Altatec.MessageFramework.Xml.IEmfXML parentObj)
        {
            base._DeserializeFixParents(parentObj);
            if (_AltatecOpts.Filters.SetFilter != null)
            {
                Title = __Title;
                FirstNames = __FirstNames;
                RefID = __RefID;
                DBID = __DBID;
                LastName = __LastName;
            }
        }
        #endregion

        #region InitAttrs
        public override void InitAttrs()
        {
            base.InitAttrs();
        }
        #endregion

        #region ClearAttributes
        public override void ClearAttributes()
        {
            base.ClearAttributes();
        }
        #endregion

        #region _IsDefined props
        public bool Title_IsDefined { get { return __Title != null; } }

        public bool LastName_IsDefined { get { return __LastName != null; } }

        public bool FirstNames_IsDefined { get { return __FirstNames != null; } }
        #endregion
    }
    #endregion
}
