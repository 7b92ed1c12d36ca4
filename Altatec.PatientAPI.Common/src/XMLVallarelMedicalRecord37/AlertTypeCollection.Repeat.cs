/*
 * Holds AlertType items in a typed list on the same base list: Add(item) goes via
 * AddToListAndApplyFilters, and the other adds go straight to List. It also implements
 * IEnumerable<AlertType>, so foreach and LINQ see typed alerts without casts. LastInList exposes
 * the newest alert, and the list round-trips through EmfXMLSerializer like the other record lists.
 */
namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37
{
    using System;
    using System.Xml.Serialization;
    using System.Collections;
    using Altatec.MessageFramework.Xml;
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// Implementing IEnumerable&lt;AlertType&gt; lets LINQ operators such as Where or First work
    /// directly on this list.
    /// </summary>
    [System.Serializable()]
    public class AlertTypeCollection : EmfXmlBaseCollection, IEnumerable<AlertType>, IEmfComplexList
    {
        public virtual AlertType this[int index]
        {
            get
            {
                return ((AlertType)(List[index]));
            }
            set
            {
                List[index] = value;
            }
        }
        
        public static AlertType[] ToArray(AlertTypeCollection AlertTypeCollection)
        {
            if ((AlertTypeCollection == null))
            {
                return null;
            }
            else
            {
                return ((AlertType[])(AlertTypeCollection.InnerList.ToArray(typeof(AlertType))));
            }
        }
        
        /// <summary>
        /// FromArray(null) gives an empty, parentless list, while ToArray(null) gives null.
        /// </summary>
        public static AlertTypeCollection FromArray(AlertType[] Array)
        {
            AlertTypeCollection ret = new AlertTypeCollection();
            if ((Array == null))
            {
                return ret;
            }
            for (int i = 0; (i < Array.GetLength(0)); i = (i + 1))
            {
                ret.Add(Array[i]);
            }
            return ret;
        }
        
        public virtual int Add(AlertType AlertType)
        {
            return base.AddToListAndApplyFilters(AlertType);
        }
        
        public virtual AlertType Add()
        {
            AlertType ret = new AlertType(this);
            List.Add(ret);
            return ret;
        }
        
        /// <summary>
        /// Iterates the argument with the generic iterator below and appends each alert directly to
        /// List, bypassing AddToListAndApplyFilters.
        /// </summary>
        public virtual void AddRange(AlertTypeCollection AlertTypeCollection)
        {
            System.Collections.IEnumerator myEnumerator = AlertTypeCollection.GetEnumerator();
            while (myEnumerator.MoveNext())
            {
                AlertType i = ((AlertType)(myEnumerator.Current));
                List.Add(i);
            }
        }
        
        public virtual bool Contains(AlertType AlertType)
        {
            return List.Contains(AlertType);
        }
        
        public virtual void Remove(AlertType AlertType)
        {
            List.Remove(AlertType);
        }
        
        public virtual void Insert(int index, AlertType AlertType)
        {
            List.Insert(index, AlertType);
        }
        
        public virtual int IndexOf(AlertType AlertType)
        {
            return List.IndexOf(AlertType);
        }
        
        public AlertTypeCollection(IEmfXML parentObj) : 
                base(parentObj)
        {
        }
        
        public AlertTypeCollection() : 
                base(null)
        {
        }
        
        public IEmfXML AddToComplexList()
        {
            return this.Add();
        }
        
        public override Type _GetArrayType()
        {
            return typeof(AlertType);
        }
        
        /// <summary>
        /// XmlIgnore keeps this derived view out of the serialized output. With three alerts it
        /// returns this[2]. On an empty list it reads index Count - 1 = -1, which the underlying
        /// list rejects with ArgumentOutOfRangeException.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public AlertType LastInList
        {
            get
            {
                return this[(Count - 1)];
            }
        }
        
        public virtual string Xml
        {
            get
            {
                return EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }
        
        public static AlertTypeCollection FromXml(string Xml)
        {
            AlertTypeCollection Obj = ((AlertTypeCollection)(EmfXMLSerializer.FromXml(Xml, typeof(AlertTypeCollection))));
            Obj._DeserializeFixParents(null);
            return Obj;
        }
        
        public static AlertTypeCollection FromXml(string Xml, EmfXmlOptions xmlOptions)
        {
            AlertTypeCollection Obj = ((AlertTypeCollection)(EmfXMLSerializer.FromXml(Xml, typeof(AlertTypeCollection))));
            Obj._AltatecOpts = xmlOptions;
            Obj._DeserializeFixParents(null);
            return Obj;
        }
        
        public static AlertTypeCollection FromLegacyXml(string Xml, EmfXmlOptions xmlOptions)
        {
            return null;
        }
        
        public static AlertTypeCollection FromLegacyXml(string Xml)
        {
            return null;
        }

        /// <summary>
        /// An iterator, so nothing runs until the first MoveNext. It reads InnerList directly and
        /// casts each element to AlertType as it is reached. Changing the list during a foreach
        /// makes the next step throw InvalidOperationException.
        /// </summary>
        public virtual IEnumerator<AlertType> GetEnumerator()
        {
            foreach (var item in InnerList)
            {
                yield return ((AlertType)(item));
            }
        }
    }
}
