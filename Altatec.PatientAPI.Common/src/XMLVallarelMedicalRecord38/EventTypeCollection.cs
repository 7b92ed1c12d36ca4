using System;
using System.Collections;
using Altatec.MessageFramework.Xml;
using System.Xml.Serialization;
namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38
{
    [Serializable()]
    public class EventTypeCollection : EmfXmlBaseCollection, IEmfComplexList
    {
        public virtual EventType this[int index]
        {
            get
            {
                return ((EventType)(List[index]));
            }
            set
            {
                // Replaces the item in place without the filter step of Add(EventType). The index
                // must be from 0 to Count - 1.
                List[index] = value;
            }
        }
        #region Conversitons
        /// <summary>
        /// Converts a EventTypeCollection object into an Array of EventType objects.
        /// </summary>
        /// <param name="EventTypeCollection">EventType objects</param>
        /// <returns>Output EventType[] array</returns>
        public static EventType[] ToArray(EventTypeCollection EventTypeCollection)
        {
            // Null maps to null here, while FromArray maps null to an empty collection.
            if (EventTypeCollection == null)
            {
                return null;
            }
            else
                return ((EventType[])(EventTypeCollection.InnerList.ToArray(typeof(EventType))));
        }
        /// <summary>
        /// Converts an Array of EventType objects into a EventTypeCollection object.
        /// </summary>
        /// <param name="Array">EventType[] array</param>
        /// <returns>Output EventTypeCollection object</returns>
        public static EventTypeCollection FromArray(EventType[] Array)
        {
            EventTypeCollection obj = new EventTypeCollection();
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
        public virtual int Add(EventType EventType)
        {
            return AddToListAndApplyFilters(EventType);
        }
        public virtual EventType Add()
        {
            // Passing this collection as the parent gives the new item the collection's options.
            // The item is added with no filter step.
            EventType obj = new EventType(this);
            List.Add(obj);
            return obj;
        }
        /// <summary>
        /// Items go straight into List, so the filters that Add(EventType) applies never run on
        /// them. A null argument throws. Passing this same non-empty collection throws once the
        /// list changes under its own enumerator.
        /// </summary>
        public virtual void AddRange(EventTypeCollection EventTypeCollection)
        {
            System.Collections.IEnumerator i = EventTypeCollection.GetEnumerator();
            while (i.MoveNext())
            {
                EventType obj = ((EventType)(i.Current));
                List.Add(obj);
            }
        }
        public virtual bool Contains(EventType EventType)
        {
            return List.Contains(EventType);
        }
        public virtual void Remove(EventType EventType)
        {
            // Throws ArgumentException when the item is not in the list, as CollectionBase does.
            // Items are matched by Equals.
            List.Remove(EventType);
        }
        public virtual void Insert(int index, EventType EventType)
        {
            List.Insert(index, EventType);
        }
        public virtual int IndexOf(EventType EventType)
        {
            return List.IndexOf(EventType);
        }
        public class Enumerator : System.Collections.IEnumerator
        {
            private System.Collections.IEnumerator _enumerator;
            public Enumerator(EventTypeCollection Collection)
            {
                // Uses the CollectionBase enumerator, because this class's own GetEnumerator
                // returns this Enumerator, and calling it here would recurse without end.
                _enumerator = ((CollectionBase)(Collection)).GetEnumerator();
            }
            public virtual EventType Current
            {
                get
                {
                    return ((EventType)(_enumerator.Current));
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
        public virtual EventTypeCollection.Enumerator GetEnumerator()
        {
            return new EventTypeCollection.Enumerator(this);
        }
        /// <summary>
        /// Instantiates a new .NET from a parent EmfXmlBaseType (messyness to make property creation not have to worry about obtaining the emisopts).
        /// </summary>
        /// <param name="parentObj">IEmfXML object to use to retrieve EmfOpts</param>
        public EventTypeCollection(IEmfXML parentObj) : base(parentObj)
        {
        }
        /// <summary>
        /// Instantiates a new .NET object.
        /// </summary>
        public EventTypeCollection() : base(null)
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
            return typeof(EventType);
        }
        /// <summary>
        /// Serializes current EventTypeCollection object into an XML document.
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
        /// Deserializes workflow markup into an EventTypeCollection object.
        /// </summary>
        /// <param name="Xml">string workflow markup to deserialize</param>
        /// <returns>Output EventTypeCollection object</returns>
        public static EventTypeCollection FromXml(string Xml)
        {
            EventTypeCollection obj = (EventTypeCollection)EmfXMLSerializer.FromXml(Xml, typeof(EventTypeCollection));
            obj._DeserializeFixParents(null);
            return obj;
        }
        /// <summary>
        /// Deserializes workflow markup into an EventTypeCollection object.
        /// </summary>
        /// <param name="Xml">string workflow markup to deserialize</param>
        /// <param name="xmlOptions">EmfXmlOptions object for the serializer</param>
        /// /// <returns>Output EventTypeCollection object</returns>
        public static EventTypeCollection FromXml(string Xml, EmfXmlOptions xmlOptions)
        {
            EventTypeCollection obj = (EventTypeCollection)EmfXMLSerializer.FromXml(Xml, typeof(EventTypeCollection));
            // The options are set before fixing parents, so the walk that follows applies the
            // caller's filters rather than the defaults.
            obj._AltatecOpts = xmlOptions;
            obj._DeserializeFixParents(null);
            return obj;
        }
        public static EventTypeCollection FromLegacyXml(string Xml, EmfXmlOptions xmlOptions)
        {
            return null;
        }
        public static EventTypeCollection FromLegacyXml(string Xml)
        {
            return null;
        }
    }
}
