using Altatec.MessageFramework.Xml;

namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35 {
    using System.Xml.Serialization;
    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
    public class IntegerCodeType : EmfXmlBaseType {
        #region Member Variables
        private string __Value;
        private string __Scheme;
        private string __Term;
        private object __OldCode;
        private string __MapCode;
        private string __MapScheme;
        #endregion
        
        #region Public Properties
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string Value
        {
            get
            {
                if (_AltatecOpts.Filters.GetFilter == null) 
                {
                    return __Value;
                } 
                else 
                {
                    return (string) _AltatecOpts.Filters.GetFilter(this, "Value", __Value);;
                }
            }
            set
            {
                object retObj = SetFilter(value, "Value");
                if (retObj != null) 
                {
                    __Value = (string)retObj;
                }
            }
        }
        
        public string Scheme
        {
            get
            {
                if (_AltatecOpts.Filters.GetFilter == null) 
                {
                    return __Scheme;
                } 
                else 
                {
                    return (string) _AltatecOpts.Filters.GetFilter(this, "Scheme", __Scheme);;
                }
            }
            set
            {
                object retObj = SetFilter(value, "Scheme");
                if (retObj != null) 
                {
                    __Scheme = (string)retObj;
                }
            }
        }
        
        public string Term
        {
            get
            {
                if (_AltatecOpts.Filters.GetFilter == null) 
                {
                    return __Term;
                } 
                else 
                {
                    return (string) _AltatecOpts.Filters.GetFilter(this, "Term", __Term);;
                }
            }
            set
            {
                object retObj = SetFilter(value, "Term");
                if (retObj != null) 
                {
                    __Term = (string)retObj;
                }
            }
        }
        
        public object OldCode
        {
            get
            {
                if (_AltatecOpts.Filters.GetFilter == null) 
                {
                    return __OldCode;
                } 
                else 
                {
                    return _AltatecOpts.Filters.GetFilter(this, "OldCode", __OldCode);
                }
            }
            set
            {
                object retObj = SetFilter(value, "OldCode");
                if (retObj != null) 
                {
                    __OldCode = (object)retObj;
                }
            }
        }
        
        public string MapCode
        {
            get
            {
                if (_AltatecOpts.Filters.GetFilter == null) 
                {
                    return __MapCode;
                } 
                else 
                {
                    return (string) _AltatecOpts.Filters.GetFilter(this, "MapCode", __MapCode);;
                }
            }
            set
            {
                object retObj = SetFilter(value, "MapCode");
                if (retObj != null) 
                {
                    __MapCode = (string)retObj;
                }
            }
        }
        
        public string MapScheme
        {
            get
            {
                if (_AltatecOpts.Filters.GetFilter == null) 
                {
                    return __MapScheme;
                } 
                else 
                {
                    return (string) _AltatecOpts.Filters.GetFilter(this, "MapScheme", __MapScheme);;
                }
            }
            set
            {
                object retObj = SetFilter(value, "MapScheme");
                if (retObj != null) 
                {
                    __MapScheme = (string)retObj;
                }
            }
        }
        #endregion

        #region Xml Methods
        public virtual string Xml
        {
            get
            {
                return EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }

        public static IntegerCodeType FromXml(string Xml)
        {
            IntegerCodeType obj = (IntegerCodeType)EmfXMLSerializer.FromXml(Xml, typeof(IntegerCodeType));
            obj._DeserializeFixParents(null);
            return obj;
        }

        public static IntegerCodeType FromXml(string Xml, EmfXmlOptions xmlOptions)
        {
            IntegerCodeType obj = (IntegerCodeType)EmfXMLSerializer.FromXml(Xml, typeof(IntegerCodeType));
            obj._AltatecOpts = xmlOptions;
            obj._DeserializeFixParents(null);
            return obj;
        }

        public static IntegerCodeType FromLegacyXml(string Xml, EmfXmlOptions xmlOptions)
        {
            IntegerCodeType obj = new IntegerCodeType(xmlOptions);
            EmfXMLSerializer.FromLegacyXml(Xml, obj);
            return obj;
        }
        public static IntegerCodeType FromLegacyXml(string Xml)
        {
            IntegerCodeType obj = new IntegerCodeType(true, false);
            EmfXMLSerializer.FromLegacyXml(Xml, obj);
            return obj;
        }

        #endregion
        public override void InitAttrs()
        {
            base.InitAttrs();
            #region Params
            #endregion
            #region Obj Init

            #endregion
            #region AttrInit
            #endregion
        }

        public override void ClearAttributes()
        {
            base.ClearAttributes();
            #region ParamClear
            #endregion
            #region ObjClear
            #endregion
            #region AttrClear
            #endregion
        }

        public IntegerCodeType(IEmfXML parentObj)
          : base(parentObj)
        {
            ClearAttributes();
            InitAttrs();
        }

        public IntegerCodeType(EmfXmlOptions opts)
          : base(opts)
        {
            ClearAttributes();
            InitAttrs();
        }

        public IntegerCodeType()
          : base(null)
        {
            ClearAttributes();
            InitAttrs();
        }

        public IntegerCodeType(bool DefaultCreate, bool DefaultAttributes)
          : base(null)
        {
            _AltatecOpts.DefaultCreate = DefaultCreate;
            _AltatecOpts.DefaultAttributes = DefaultAttributes;
            ClearAttributes();
            InitAttrs();
        }

        public override void  _DeserializeFixParents(IEmfXML parentObj)
        {
            base._DeserializeFixParents(parentObj);
            if (_AltatecOpts.Filters.SetFilter != null)
            {
                this.Term = __Term;
                this.Value = __Value;
                this.OldCode = __OldCode;
                this.MapScheme = __MapScheme;
                this.MapCode = __MapCode;
                this.Scheme = __Scheme;
            }
        }
        #region IsDefined Methods
        public bool Value_IsDefined { get { return __Value != null; } }
        public bool MapCode_IsDefined { get { return __MapCode != null; } }
        public bool Term_IsDefined { get { return __Term != null; } }
        public bool MapScheme_IsDefined { get { return __MapScheme != null; } }
        public bool OldCode_IsDefined { get { return __OldCode != null; } }
        public bool Scheme_IsDefined { get { return __Scheme != null; } }
        #endregion
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
    public class StringCodeType : EmfXmlBaseType {
        #region Member Variables
        private string __Value;
        private StringCodeTypeScheme __Scheme;
        private bool __SchemeSpecified;
        private string __Term;
        private object __OldCode;
        private string __MapCode;
        private string __MapScheme;
        #endregion
        
        #region Public Properties
        public string Value
        {
            get
            {
                if (_AltatecOpts.Filters.GetFilter == null) 
                {
                    return __Value;
                } 
                else 
                {
                    return (string) _AltatecOpts.Filters.GetFilter(this, "Value", __Value);;
                }
            }
            set
            {
                object retObj = SetFilter(value, "Value");
                if (retObj != null) 
                {
                    __Value = (string)retObj;
                }
            }
        }
        
        public StringCodeTypeScheme Scheme
        {
            get
            {
                if (_AltatecOpts.Filters.GetFilter == null) 
                {
                    return __Scheme;
                } 
                else 
                {
                    return (StringCodeTypeScheme) _AltatecOpts.Filters.GetFilter(this, "Scheme", __Scheme);;
                }
            }
            set
            {
                object retObj = SetFilter(value, "Scheme");
                if (retObj != null) 
                {
                    __Scheme = (StringCodeTypeScheme)retObj;
                }
                SchemeSpecified = retObj != null;
            }
        }
        [XmlIgnoreAttribute()]
        public bool SchemeSpecified
        {
            get { return this.__SchemeSpecified; }
            set { this.__SchemeSpecified = value; }
        }
        
        public string Term
        {
            get
            {
                if (_AltatecOpts.Filters.GetFilter == null) 
                {
                    return __Term;
                } 
                else 
                {
                    return (string) _AltatecOpts.Filters.GetFilter(this, "Term", __Term);;
                }
            }
            set
            {
                object retObj = SetFilter(value, "Term");
                if (retObj != null) 
                {
                    __Term = (string)retObj;
                }
            }
        }
        
        public object OldCode
        {
            get
            {
                if (_AltatecOpts.Filters.GetFilter == null) 
                {
                    return __OldCode;
                } 
                else 
                {
                    return _AltatecOpts.Filters.GetFilter(this, "OldCode", __OldCode);
                }
            }
            set
            {
                object retObj = SetFilter(value, "OldCode");
                if (retObj != null) 
                {
                    __OldCode = (object)retObj;
                }
            }
        }
        
        public string MapCode
        {
            get
            {
                if (_AltatecOpts.Filters.GetFilter == null) 
                {
                    return __MapCode;
                } 
                else 
                {
                    return (string) _AltatecOpts.Filters.GetFilter(this, "MapCode", __MapCode);;
                }
            }
            set
            {
                object retObj = SetFilter(value, "MapCode");
                if (retObj != null) 
                {
                    __MapCode = (string)retObj;
                }
            }
        }
        
        public string MapScheme
        {
            get
            {
                if (_AltatecOpts.Filters.GetFilter == null) 
                {
                    return __MapScheme;
                } 
                else 
                {
                    return (string) _AltatecOpts.Filters.GetFilter(this, "MapScheme", __MapScheme);;
                }
            }
            set
            {
                object retObj = SetFilter(value, "MapScheme");
                if (retObj != null) 
                {
                    __MapScheme = (string)retObj;
                }
            }
        }
        #endregion

        #region Xml Methods
        public virtual string Xml
        {
            get
            {
                return EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }

        public static StringCodeType FromXml(string Xml)
        {
            StringCodeType obj = (StringCodeType)EmfXMLSerializer.FromXml(Xml, typeof(StringCodeType));
            obj._DeserializeFixParents(null);
            return obj;
        }

        public static StringCodeType FromXml(string Xml, EmfXmlOptions xmlOptions)
        {
            StringCodeType obj = (StringCodeType)EmfXMLSerializer.FromXml(Xml, typeof(StringCodeType));
            obj._AltatecOpts = xmlOptions;
            obj._DeserializeFixParents(null);
            return obj;
        }

        public static StringCodeType FromLegacyXml(string Xml, EmfXmlOptions xmlOptions)
        {
            StringCodeType obj = new StringCodeType(xmlOptions);
            EmfXMLSerializer.FromLegacyXml(Xml, obj);
            return obj;
        }
        public static StringCodeType FromLegacyXml(string Xml)
        {
            StringCodeType obj = new StringCodeType(true, false);
            EmfXMLSerializer.FromLegacyXml(Xml, obj);
            return obj;
        }

        #endregion
        public override void InitAttrs()
        {
            base.InitAttrs();
            #region Params
            #endregion
            #region Obj Init

            #endregion
            #region AttrInit
            #endregion
        }

        public override void ClearAttributes()
        {
            base.ClearAttributes();
            #region ParamClear
            #endregion
            #region ObjClear
            #endregion
            #region AttrClear
            this.SchemeSpecified = false;
            #endregion
        }

        public StringCodeType(IEmfXML parentObj)
          : base(parentObj)
        {
            ClearAttributes();
            InitAttrs();
        }

        public StringCodeType(EmfXmlOptions opts)
          : base(opts)
        {
            ClearAttributes();
            InitAttrs();
        }

        public StringCodeType()
          : base(null)
        {
            ClearAttributes();
            InitAttrs();
        }

        public StringCodeType(bool DefaultCreate, bool DefaultAttributes)
          : base(null)
        {
            _AltatecOpts.DefaultCreate = DefaultCreate;
            _AltatecOpts.DefaultAttributes = DefaultAttributes;
            ClearAttributes();
            InitAttrs();
        }

        public override void  _DeserializeFixParents(IEmfXML parentObj)
        {
            base._DeserializeFixParents(parentObj);
            if (_AltatecOpts.Filters.SetFilter != null)
            {
                if (this.SchemeSpecified) this.Scheme = __Scheme;
                this.Term = __Term;
                this.Value = __Value;
                this.OldCode = __OldCode;
                this.MapCode = __MapCode;
                this.MapScheme = __MapScheme;
            }
        }
        #region IsDefined Methods
        public bool Value_IsDefined { get { return __Value != null; } }
        public bool MapCode_IsDefined { get { return __MapCode != null; } }
        public bool Term_IsDefined { get { return __Term != null; } }
        public bool MapScheme_IsDefined { get { return __MapScheme != null; } }
        public bool OldCode_IsDefined { get { return __OldCode != null; } }
        #endregion
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
    public class MixtureType : EmfXmlBaseType {
        #region Member Variables
        private IdentType __LocalMixture;
        private object __MixtureName;
        private MixtureTypeConstituentsCollection __Constituents;
        #endregion
        
        #region Public Properties
        [System.Xml.Serialization.XmlElementAttribute("LocalMixture", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public IdentType LocalMixture
        {
            get
            {
                if (_AltatecOpts.DefaultCreate)
                {
                    if (__LocalMixture == null)
                    {
                        __LocalMixture = new IdentType(this);
                    }
                }
                return __LocalMixture;
            }
            set
            {
                this.__LocalMixture = value;
                if (__LocalMixture != null)
                {
                    __LocalMixture._DeserializeFixParents(this);
                }
            }
        }
        
        public object MixtureName
        {
            get
            {
                if (_AltatecOpts.Filters.GetFilter == null) 
                {
                    return __MixtureName;
                } 
                else 
                {
                    return _AltatecOpts.Filters.GetFilter(this, "MixtureName", __MixtureName);
                }
            }
            set
            {
                object retObj = SetFilter(value, "MixtureName");
                if (retObj != null) 
                {
                    __MixtureName = (object)retObj;
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Constituents", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public MixtureTypeConstituents[] _Constituents
        {
            get
            {
                return MixtureTypeConstituentsCollection.ToArray(__Constituents);
            }
            set
            {
                __Constituents = MixtureTypeConstituentsCollection.FromArray(value);
                if (__Constituents != null)
                {
                    __Constituents._DeserializeFixParents(this);
                }
            }
        }
        
       [System.Xml.Serialization.XmlIgnore]
        public MixtureTypeConstituentsCollection Constituents
        {
            get
            {
                if (__Constituents == null)
                {
                    __Constituents = new MixtureTypeConstituentsCollection(this);
                }
                return __Constituents;
            }
            set
            {
                this.__Constituents = value;
                if (__Constituents != null)
                {
                    __Constituents._DeserializeFixParents(this);
                }
            }
        }
       
        #endregion

        #region Xml Methods
        public virtual string Xml
        {
            get
            {
                return EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }

        public static MixtureType FromXml(string Xml)
        {
            MixtureType obj = (MixtureType)EmfXMLSerializer.FromXml(Xml, typeof(MixtureType));
            obj._DeserializeFixParents(null);
            return obj;
        }

        public static MixtureType FromXml(string Xml, EmfXmlOptions xmlOptions)
        {
            MixtureType obj = (MixtureType)EmfXMLSerializer.FromXml(Xml, typeof(MixtureType));
            obj._AltatecOpts = xmlOptions;
            obj._DeserializeFixParents(null);
            return obj;
        }

        public static MixtureType FromLegacyXml(string Xml, EmfXmlOptions xmlOptions)
        {
            MixtureType obj = new MixtureType(xmlOptions);
            EmfXMLSerializer.FromLegacyXml(Xml, obj);
            return obj;
        }
        public static MixtureType FromLegacyXml(string Xml)
        {
            MixtureType obj = new MixtureType(true, false);
            EmfXMLSerializer.FromLegacyXml(Xml, obj);
            return obj;
        }

        #endregion
        public override void InitAttrs()
        {
            base.InitAttrs();
            #region Params
            #endregion
            #region Obj Init

            #endregion
            #region AttrInit
            #endregion
        }

        public override void ClearAttributes()
        {
            base.ClearAttributes();
            #region ParamClear
            #endregion
            #region ObjClear
            #endregion
            #region AttrClear
            #endregion
        }

        public MixtureType(IEmfXML parentObj)
          : base(parentObj)
        {
            ClearAttributes();
            InitAttrs();
        }

        public MixtureType(EmfXmlOptions opts)
          : base(opts)
        {
            ClearAttributes();
            InitAttrs();
        }

        public MixtureType()
          : base(null)
        {
            ClearAttributes();
            InitAttrs();
        }

        public MixtureType(bool DefaultCreate, bool DefaultAttributes)
          : base(null)
        {
            _AltatecOpts.DefaultCreate = DefaultCreate;
            _AltatecOpts.DefaultAttributes = DefaultAttributes;
            ClearAttributes();
            InitAttrs();
        }

        public override void  _DeserializeFixParents(IEmfXML parentObj)
        {
            base._DeserializeFixParents(parentObj);
                if (__LocalMixture != null)
                {
                    __LocalMixture._DeserializeFixParents(this);
                }
                if (__Constituents != null)
                {
                    __Constituents._DeserializeFixParents(this);
                }
            if (_AltatecOpts.Filters.SetFilter != null)
            {
                this.MixtureName = __MixtureName;
            }
        }
        #region IsDefined Methods
        public bool LocalMixture_IsDefined { get {
    if (__LocalMixture == null) return false;
    if (__LocalMixture != null) return __LocalMixture._IsDefined();
    return true;
} }
        public bool Constituents_IsDefined { get {
    if (__Constituents == null) return false;
    if (__Constituents != null) return __Constituents._IsDefined();
    return true;
} }
        public bool MixtureName_IsDefined { get { return __MixtureName != null; } }
        #endregion
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
    public class MixtureTypeConstituents : EmfXmlBaseType {
        #region Member Variables
        private IntegerCodeType __PreparationID;
        private object __StrengthQuantity;
        #endregion
        
        #region Public Properties
        [System.Xml.Serialization.XmlElementAttribute("PreparationID", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public IntegerCodeType PreparationID
        {
            get
            {
                if (_AltatecOpts.DefaultCreate)
                {
                    if (__PreparationID == null)
                    {
                        __PreparationID = new IntegerCodeType(this);
                    }
                }
                return __PreparationID;
            }
            set
            {
                this.__PreparationID = value;
                if (__PreparationID != null)
                {
                    __PreparationID._DeserializeFixParents(this);
                }
            }
        }
        
        public object StrengthQuantity
        {
            get
            {
                if (_AltatecOpts.Filters.GetFilter == null) 
                {
                    return __StrengthQuantity;
                } 
                else 
                {
                    return _AltatecOpts.Filters.GetFilter(this, "StrengthQuantity", __StrengthQuantity);
                }
            }
            set
            {
                object retObj = SetFilter(value, "StrengthQuantity");
                if (retObj != null) 
                {
                    __StrengthQuantity = (object)retObj;
                }
            }
        }

        #endregion

        #region Xml Methods
        public virtual string Xml
        {
            get
            {
                return EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }

        public static MixtureTypeConstituents FromXml(string Xml)
        {
            MixtureTypeConstituents obj = (MixtureTypeConstituents)EmfXMLSerializer.FromXml(Xml, typeof(MixtureTypeConstituents));
            obj._DeserializeFixParents(null);
            return obj;
        }

        public static MixtureTypeConstituents FromXml(string Xml, EmfXmlOptions xmlOptions)
        {
            MixtureTypeConstituents obj = (MixtureTypeConstituents)EmfXMLSerializer.FromXml(Xml, typeof(MixtureTypeConstituents));
            obj._AltatecOpts = xmlOptions;
            obj._DeserializeFixParents(null);
            return obj;
        }

        public static MixtureTypeConstituents FromLegacyXml(string Xml, EmfXmlOptions xmlOptions)
        {
            MixtureTypeConstituents obj = new MixtureTypeConstituents(xmlOptions);
            EmfXMLSerializer.FromLegacyXml(Xml, obj);
            return obj;
        }
        public static MixtureTypeConstituents FromLegacyXml(string Xml)
        {
            MixtureTypeConstituents obj = new MixtureTypeConstituents(true, false);
            EmfXMLSerializer.FromLegacyXml(Xml, obj);
            return obj;
        }

        #endregion
        public override void InitAttrs()
        {
            base.InitAttrs();
            #region Params
            #endregion
            #region Obj Init

            #endregion
            #region AttrInit
            #endregion
        }

        public override void ClearAttributes()
        {
            base.ClearAttributes();
            #region ParamClear
            #endregion
            #region ObjClear
            #endregion
            #region AttrClear
            #endregion
        }

        public MixtureTypeConstituents(IEmfXML parentObj)
          : base(parentObj)
        {
            ClearAttributes();
            InitAttrs();
        }

        public MixtureTypeConstituents(EmfXmlOptions opts)
          : base(opts)
        {
            ClearAttributes();
            InitAttrs();
        }

        public MixtureTypeConstituents()
          : base(null)
        {
            ClearAttributes();
            InitAttrs();
        }

        public MixtureTypeConstituents(bool DefaultCreate, bool DefaultAttributes)
          : base(null)
        {
            _AltatecOpts.DefaultCreate = DefaultCreate;
            _AltatecOpts.DefaultAttributes = DefaultAttributes;
            ClearAttributes();
            InitAttrs();
        }

        public override void  _DeserializeFixParents(IEmfXML parentObj)
        {
            base._DeserializeFixParents(parentObj);
                if (__PreparationID != null)
                {
                    __PreparationID._DeserializeFixParents(this);
                }
            if (_AltatecOpts.Filters.SetFilter != null)
            {
                this.StrengthQuantity = __StrengthQuantity;
            }
        }
        #region IsDefined Methods
        public bool StrengthQuantity_IsDefined { get { return __StrengthQuantity != null; } }
        public bool PreparationID_IsDefined { get {
    if (__PreparationID == null) return false;
    if (__PreparationID != null) return __PreparationID._IsDefined();
    return true;
} }
        #endregion
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
    public class AuthorType : EmfXmlBaseType {
        #region Member Variables
        private IdentType __User;
        private string __SystemDate;
        #endregion
        
        #region Public Properties
        [System.Xml.Serialization.XmlElementAttribute("User", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public IdentType User
        {
            get
            {
                if (_AltatecOpts.DefaultCreate)
                {
                    if (__User == null)
                    {
                        __User = new IdentType(this);
                    }
                }
                return __User;
            }
            set
            {
                this.__User = value;
                if (__User != null)
                {
                    __User._DeserializeFixParents(this);
                }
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
                    return (string) _AltatecOpts.Filters.GetFilter(this, "SystemDate", __SystemDate);;
                }
            }
            set
            {
                object retObj = SetFilter(value, "SystemDate");
                if (retObj != null) 
                {
                    __SystemDate = (string)retObj;
                }
            }
        }

        #endregion

        #region Xml Methods
        public virtual string Xml
        {
            get
            {
                return EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }

        public static AuthorType FromXml(string Xml)
        {
            AuthorType obj = (AuthorType)EmfXMLSerializer.FromXml(Xml, typeof(AuthorType));
            obj._DeserializeFixParents(null);
            return obj;
        }

        public static AuthorType FromXml(string Xml, EmfXmlOptions xmlOptions)
        {
            AuthorType obj = (AuthorType)EmfXMLSerializer.FromXml(Xml, typeof(AuthorType));
            obj._AltatecOpts = xmlOptions;
            obj._DeserializeFixParents(null);
            return obj;
        }

        public static AuthorType FromLegacyXml(string Xml, EmfXmlOptions xmlOptions)
        {
            AuthorType obj = new AuthorType(xmlOptions);
            EmfXMLSerializer.FromLegacyXml(Xml, obj);
            return obj;
        }
        public static AuthorType FromLegacyXml(string Xml)
        {
            AuthorType obj = new AuthorType(true, false);
            EmfXMLSerializer.FromLegacyXml(Xml, obj);
            return obj;
        }

        #endregion
        public override void InitAttrs()
        {
            base.InitAttrs();
            #region Params
            #endregion
            #region Obj Init

            #endregion
            #region AttrInit
            #endregion
        }

        public override void ClearAttributes()
        {
            base.ClearAttributes();
            #region ParamClear
            #endregion
            #region ObjClear
            #endregion
            #region AttrClear
            #endregion
        }

        public AuthorType(IEmfXML parentObj)
          : base(parentObj)
        {
            ClearAttributes();
            InitAttrs();
        }

        public AuthorType(EmfXmlOptions opts)
          : base(opts)
        {
            ClearAttributes();
            InitAttrs();
        }

        public AuthorType()
          : base(null)
        {
            ClearAttributes();
            InitAttrs();
        }

        public AuthorType(bool DefaultCreate, bool DefaultAttributes)
          : base(null)
        {
            _AltatecOpts.DefaultCreate = DefaultCreate;
            _AltatecOpts.DefaultAttributes = DefaultAttributes;
            ClearAttributes();
            InitAttrs();
        }

        public override void  _DeserializeFixParents(IEmfXML parentObj)
        {
            base._DeserializeFixParents(parentObj);
                if (__User != null)
                {
                    __User._DeserializeFixParents(this);
                }
            if (_AltatecOpts.Filters.SetFilter != null)
            {
                this.SystemDate = __SystemDate;
            }
        }
        #region IsDefined Methods
        public bool SystemDate_IsDefined { get { return __SystemDate != null; } }
        public bool User_IsDefined { get {
    if (__User == null) return false;
    if (__User != null) return __User._IsDefined();
    return true;
} }
        #endregion
    }
}
