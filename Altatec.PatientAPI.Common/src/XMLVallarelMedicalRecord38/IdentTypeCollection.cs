using System;
using System.Collections;
using Altatec.MessageFramework.Xml;
using System.Xml.Serialization;
namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38
{
    [Serializable()]
    public class IdentTypeCollection : EmfXmlBaseCollection, IEmfComplexList
    {
        public virtual IdentType this[int index]
        {
            get
            {
                return ((IdentType)(List[index]));
            }
            set
            {
                // Replaces the item in place without the filter step of Add(IdentType). The index
                // must be from 0 to Count - 1.
                List[index] = value;
            }
        }
        #region Conversitons
        /// <summary>
        /// Converts a IdentTypeCollection object into an Array of IdentType objects.
        /// </summary>
        /// <param name="IdentTypeCollection">IdentType objects</param>
        /// <returns>Output IdentType[] array</returns>
        public static IdentType[] ToArray(IdentTypeCollection IdentTypeCollection)
        {
            // Null maps to null here, while FromArray maps null to an empty collection.
            if (IdentTypeCollection == null)
            {
                return null;
            }
            else
                return ((IdentType[])(IdentTypeCollection.InnerList.ToArray(typeof(IdentType))));
        }
        /// <summary>
        /// Converts an Array of IdentType objects into a IdentTypeCollection object.
        /// </summary>
        /// <param name="Array">IdentType[] array</param>
        /// <returns>Output IdentTypeCollection object</returns>
        public static IdentTypeCollection FromArray(IdentType[] Array)
        {
            IdentTypeCollection obj = new IdentTypeCollection();
            // A null array gives an empty collection, not null, so ToArray(FromArray(null))
            // returns an empty array rather than null.
            if (Array == null)
            {
                return obj;
            }
            for (int i = 0; (i < Array.GetLength(0)); i++)
            {
                obj.Add(Array[i]);
            }
            return obj;
        }
        #endregion
        /// <summary>
        /// This is the only add path that runs the item through the framework's filters, and
        /// FromArray relies on it for every element.
        /// </summary>
        public virtual int Add(IdentType IdentType)
        {
            return AddToListAndApplyFilters(IdentType);
        }
        public virtual IdentType Add()
        {
            // Passing this collection as the parent gives the new item the collection's options.
            // The item is added with no filter step.
            IdentType obj = new IdentType(this);
            List.Add(obj);
            return obj;
        }
        /// <summary>
        /// Items go straight into List, so the filters that Add(IdentType) applies never run on
        /// them. A null argument throws. Passing this same non-empty collection throws once the
        /// list changes under its own enumerator.
        /// </summary>
        public virtual void AddRange(IdentTypeCollection IdentTypeCollection)
        {
            System.Collections.IEnumerator i = IdentTypeCollection.GetEnumerator();
            while (i.MoveNext())
            {
                IdentType obj = ((IdentType)(i.Current));
                List.Add(obj);
            }
        }
        public virtual bool Contains(IdentType IdentType)
        {
            return List.Contains(IdentType);
        }
        public virtual void Remove(IdentType IdentType)
        {
            // Throws ArgumentException when the item is not in the list, as CollectionBase does.
            // Items are matched by Equals.
            List.Remove(IdentType);
        }
        public virtual void Insert(int index, IdentType IdentType)
        {
            List.Insert(index, IdentType);
        }
        public virtual int IndexOf(IdentType IdentType)
        {
            return List.IndexOf(IdentType);
        }
        public class Enumerator : System.Collections.IEnumerator
        {
            private System.Collections.IEnumerator _enumerator;
            public Enumerator(IdentTypeCollection Collection)
            {
                // Uses the CollectionBase enumerator, because this class's own GetEnumerator
                // returns this Enumerator, and calling it here would recurse without end.
                _enumerator = ((CollectionBase)(Collection)).GetEnumerator();
            }
            public virtual IdentType Current
            {
                get
                {
                    return ((IdentType)(_enumerator.Current));
                }
            }
            object IEnumerator.Current
            {
                get
                {
                    return Current;
                }
            }
            public virtual void Reset()
            {
                _enumerator.Reset();
            }
            public virtual bool MoveNext()
            {
                return _enumerator.MoveNext();
            }
        }
        public virtual IdentTypeCollection.Enumerator GetEnumerator()
        {
            return new IdentTypeCollection.Enumerator(this);
        }
        /// <summary>
        /// Instantiates a new .NET from a parent EmfXmlBaseType (messyness to make property creation not have to worry about obtaining the emisopts).
        /// </summary>
        /// <param name="parentObj">IEmfXML object to use to retrieve EmfOpts</param>
        public IdentTypeCollection(IEmfXML parentObj) : base(parentObj)
        {
        }
        /// <summary>
        /// Instantiates a new .NET object.
        /// </summary>
        public IdentTypeCollection() : base(null)
        {
        }
        /// <summary>
        /// This is called through IEmfComplexList to append a new child without naming its type. It
        /// returns the same object that Add() creates.
        /// </summary>
        public IEmfXML AddToComplexList()
        {
            return Add();
        }
        /// <summary>
        /// This must stay the same element type that the indexer and ToArray cast to.
        /// </summary>
        public override System.Type _GetArrayType()
        {
            return typeof(IdentType);
        }
        /// <summary>
        /// Serializes current IdentTypeCollection object into an XML document.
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
        /// Deserializes workflow markup into an IdentTypeCollection object.
        /// </summary>
        /// <param name="Xml">string workflow markup to deserialize</param>
        /// <returns>Output IdentTypeCollection object</returns>
        public static IdentTypeCollection FromXml(string Xml)
        {
            IdentTypeCollection obj = (IdentTypeCollection)EmfXMLSerializer.FromXml(Xml, typeof(IdentTypeCollection));
            obj._DeserializeFixParents(null);
            return obj;
        }
        /// <summary>
        /// Deserializes workflow markup into an IdentTypeCollection object.
        /// </summary>
        /// <param name="Xml">string workflow markup to deserialize</param>
        /// <param name="xmlOptions">EmfXmlOptions object for the serializer</param>
        /// /// <returns>Output IdentTypeCollection object</returns>
        public static IdentTypeCollection FromXml(string Xml, EmfXmlOptions xmlOptions)
        {
            IdentTypeCollection obj = (IdentTypeCollection)EmfXMLSerializer.FromXml(Xml, typeof(IdentTypeCollection));
            // The options are set before fixing parents, so the walk that follows applies the
            // caller's filters rather than the defaults.
            obj._AltatecOpts = xmlOptions;
            obj._DeserializeFixParents(null);
            return obj;
        }
        public static IdentTypeCollection FromLegacyXml(string Xml, EmfXmlOptions xmlOptions)
        {
            return null;
        }
        public static IdentTypeCollection FromLegacyXml(string Xml)
        {
            return null;
        }
    }
}
