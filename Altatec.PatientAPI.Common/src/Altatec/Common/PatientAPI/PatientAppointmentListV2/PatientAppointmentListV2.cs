namespace Altatec.Common.PatientAPI.PatientAppointmentListV2
{

    #region Project Classes
    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    public class AppointmentStructCollection : Altatec.MessageFramework.Xml.EmfXmlBaseCollection, System.Collections.Generic.IEnumerable<AppointmentStruct>, Altatec.MessageFramework.Xml.IEmfComplexList
    {

        #region Constructors
        public AppointmentStructCollection(Altatec.MessageFramework.Xml.IEmfXML parentObj)
            : base(parentObj)
        {
        }

        public AppointmentStructCollection()
            : base(null)
        {
        }
        #endregion

        #region Properties
        public virtual AppointmentStruct this[int index]
        {
            get
            {
                return ((AppointmentStruct)(List[index]));
            }
            set
            {
                List[index] = value;
            }
        }
        #endregion

        #region Static Methods
        public static AppointmentStruct[] ToArray(AppointmentStructCollection AppointmentStructCollection)
        {
            if (AppointmentStructCollection == null)
            {
                return null;
            }

            return (AppointmentStruct[]) AppointmentStructCollection.InnerList.ToArray(typeof(AppointmentStruct));
        }

        public static AppointmentStructCollection FromArray(AppointmentStruct[] Array)
        {
            AppointmentStructCollection newCollection = new AppointmentStructCollection();

            if (Array == null)
            {
                return newCollection;
            }

            for (int i = 0; i < Array.GetLength(0); i++)
            {
                newCollection.Add(Array[i]);
            }

            return newCollection;
        }
        #endregion

        #region Methods
        public virtual int Add(AppointmentStruct AppointmentStruct)
        {
            return base.AddToListAndApplyFilters(AppointmentStruct);
        }

        public virtual AppointmentStruct Add()
        {
            AppointmentStruct newItemInsideMethod = new AppointmentStruct(this);
            List.Add(newItemInsideMethod);
            return newItemInsideMethod;
        }

        public virtual void AddRange(AppointmentStructCollection AppointmentStructCollection)
        {

            System.Collections.IEnumerator enumAppointmentStructCollection = AppointmentStructCollection.GetEnumerator();
            while (enumAppointmentStructCollection.MoveNext())
            {
                AppointmentStruct obj = ((AppointmentStruct)(enumAppointmentStructCollection.Current));
                List.Add(obj);
            }
        }

        public virtual bool Contains(AppointmentStruct AppointmentStruct)
        {
            return List.Contains(AppointmentStruct);
        }

        public virtual void Remove(AppointmentStruct AppointmentStruct)
        {
            List.Remove(AppointmentStruct);
        }

        public virtual void Insert(int index, AppointmentStruct AppointmentStruct)
        {
            List.Insert(index, AppointmentStruct);
        }

        public virtual int IndexOf(AppointmentStruct AppointmentStruct)
        {
            return List.IndexOf(AppointmentStruct);
        }

        public virtual System.Collections.Generic.IEnumerator<AppointmentStruct> GetEnumerator()
        {
            foreach (AppointmentStruct data in InnerList)
                yield return data;
        }
        #endregion

        #region Interface Implementations
        #region IEmfComplexList Members
        public Altatec.MessageFramework.Xml.IEmfXML AddToComplexList()
        {
            return Add();
        }
        #endregion
        #endregion

        #region _GetArrayType
        public override System.Type _GetArrayType()
        {
            return typeof(AppointmentStruct);
        }

        #endregion

        #region LastInList

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public AppointmentStruct LastInList
        {
            get
            {
                return (this[this.Count - 1]);
            }
        }
        #endregion

        #region XML Methods
        public virtual string Xml
        {
            get
            {
                return Altatec.MessageFramework.Xml.EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }

        public static AppointmentStructCollection FromXml(string Xml)
        {
            AppointmentStructCollection obj = (AppointmentStructCollection)Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(AppointmentStructCollection));
            obj._DeserializeFixParents(null);
            return obj;
        }
        public static AppointmentStructCollection FromXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions)
        {
            AppointmentStructCollection obj = (AppointmentStructCollection)Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(AppointmentStructCollection));
            obj._AltatecOpts = xmlOptions;
            obj._DeserializeFixParents(null);
            return obj;
        }

        public static AppointmentStructCollection FromLegacyXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions)
        {
            return null;
        }

        public static AppointmentStructCollection FromLegacyXml(string Xml)
        {
            return null;
        }
        #endregion
    }

    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    public class HolderStructCollection : Altatec.MessageFramework.Xml.EmfXmlBaseCollection, System.Collections.Generic.IEnumerable<HolderStruct>, Altatec.MessageFramework.Xml.IEmfComplexList
    {

        #region Constructors
        public HolderStructCollection(Altatec.MessageFramework.Xml.IEmfXML parentObj)
            : base(parentObj)
        {
        }

        public HolderStructCollection()
            : base(null)
        {
        }
        #endregion

        #region Properties
        public virtual HolderStruct this[int index]
        {
            get
            {
                return ((HolderStruct)(List[index]));
            }
            set
            {
                List[index] = value;
            }
        }
        #endregion

        #region Static Methods
        public static HolderStruct[] ToArray(HolderStructCollection HolderStructCollection)
        {
            if (HolderStructCollection == null)
            {
                return null;
            }

            return (HolderStruct[]) HolderStructCollection.InnerList.ToArray(typeof(HolderStruct));
        }

        public static HolderStructCollection FromArray(HolderStruct[] Array)
        {
            HolderStructCollection newCollection = new HolderStructCollection();

            if (Array == null)
            {
                return newCollection;
            }

            for (int i = 0; i < Array.GetLength(0); i++)
            {
                newCollection.Add(Array[i]);
            }

            return newCollection;
        }
        #endregion

        #region Methods
        public virtual int Add(HolderStruct HolderStruct)
        {
            return base.AddToListAndApplyFilters(HolderStruct);
        }

        public virtual HolderStruct Add()
        {
            HolderStruct newItemInsideMethod = new HolderStruct(this);
            List.Add(newItemInsideMethod);
            return newItemInsideMethod;
        }

        public virtual void AddRange(HolderStructCollection HolderStructCollection)
        {

            System.Collections.IEnumerator enumHolderStructCollection = HolderStructCollection.GetEnumerator();
            while (enumHolderStructCollection.MoveNext())
            {
                HolderStruct obj = ((HolderStruct)(enumHolderStructCollection.Current));
                List.Add(obj);
            }
        }

        public virtual bool Contains(HolderStruct HolderStruct)
        {
            return List.Contains(HolderStruct);
        }

        public virtual void Remove(HolderStruct HolderStruct)
        {
            List.Remove(HolderStruct);
        }

        public virtual void Insert(int index, HolderStruct HolderStruct)
        {
            List.Insert(index, HolderStruct);
        }

        public virtual int IndexOf(HolderStruct HolderStruct)
        {
            return List.IndexOf(HolderStruct);
        }

        public virtual System.Collections.Generic.IEnumerator<HolderStruct> GetEnumerator()
        {
            foreach (HolderStruct data in InnerList)
                yield return data;
        }
        #endregion

        #region Interface Implementations
        #region IEmfComplexList Members
        public Altatec.MessageFramework.Xml.IEmfXML AddToComplexList()
        {
            return Add();
        }
        #endregion
        #endregion

        #region _GetArrayType
        public override System.Type _GetArrayType()
        {
            return typeof(HolderStruct);
        }

        #endregion

        #region LastInList

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public HolderStruct LastInList
        {
            get
            {
                return (this[this.Count - 1]);
            }
        }
        #endregion

        #region XML Methods
        public virtual string Xml
        {
            get
            {
                return Altatec.MessageFramework.Xml.EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }

        public static HolderStructCollection FromXml(string Xml)
        {
            HolderStructCollection obj = (HolderStructCollection)Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(HolderStructCollection));
            obj._DeserializeFixParents(null);
            return obj;
        }
        public static HolderStructCollection FromXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions)
        {
            HolderStructCollection obj = (HolderStructCollection)Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(HolderStructCollection));
            obj._AltatecOpts = xmlOptions;
            obj._DeserializeFixParents(null);
            return obj;
        }

        public static HolderStructCollection FromLegacyXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions)
        {
            return null;
        }

        public static HolderStructCollection FromLegacyXml(string Xml)
        {
            return null;
        }
        #endregion
    }

    #endregion
}
