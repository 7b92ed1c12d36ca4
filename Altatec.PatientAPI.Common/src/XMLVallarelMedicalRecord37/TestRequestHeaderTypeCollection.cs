/*
 * Holds an ordered list of TestRequestHeaderType items on top of EmfXmlBaseCollection's untyped
 * storage, casting on every read and converting to and from arrays and XML. Items added one at a
 * time go through the base class's AddToListAndApplyFilters, while Add(), AddRange and Insert
 * write straight to List. FromXml deserializes the whole collection before calling
 * _DeserializeFixParents. Add() passes the collection itself to each new item's constructor.
 */
namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37
{
    using System;
    using System.Xml.Serialization;
    using Altatec.MessageFramework.Xml;
    using System.Collections;


    [Serializable]
    public class TestRequestHeaderTypeCollection : EmfXmlBaseCollection,  System.Collections.Generic.IEnumerable<TestRequestHeaderType>, IEmfComplexList
    {
        public virtual TestRequestHeaderType this[int index]
        {
            get { return (TestRequestHeaderType)List[index]; }
            set { List[index] = value; }
        }

        /// <summary>
        /// A null collection gives null, but an empty one gives an empty array; the typed ToArray
        /// throws InvalidCastException if InnerList holds an element that is not a
        /// TestRequestHeaderType.
        /// </summary>
        public static TestRequestHeaderType[] ToArray(TestRequestHeaderTypeCollection TestRequestHeaderTypeCollection)
        {
            if (TestRequestHeaderTypeCollection == null) return null;
            return (TestRequestHeaderType[])TestRequestHeaderTypeCollection.InnerList.ToArray(typeof(TestRequestHeaderType));
        }

        /// <summary>
        /// Unlike ToArray, a null array yields an empty collection, so ToArray(FromArray(null))
        /// returns a zero-length array, not null. Each element goes through Add(item) and so
        /// through the base filters.
        /// </summary>
        public static TestRequestHeaderTypeCollection FromArray(TestRequestHeaderType[] Array)
        {
            TestRequestHeaderTypeCollection col = new TestRequestHeaderTypeCollection();
            if (Array == null) return col;

            for (int i = 0; i < Array.GetLength(0);i++ )
            {
                col.Add(Array[i]);
            }
            return col;
        }

		
        /// <summary> 
        /// Add
        /// </summary>
        public virtual int Add(TestRequestHeaderType TestRequestHeaderType)
        {
            return base.AddToListAndApplyFilters(TestRequestHeaderType);
        }

        /// <summary> 
        /// Add
        /// </summary>
        public virtual TestRequestHeaderType Add()
        {
            TestRequestHeaderType obj = new TestRequestHeaderType(this);
            List.Add(obj);
            return obj;
        }
        
        /// <summary> 
        /// AddRange
        /// </summary>
        public virtual void AddRange(TestRequestHeaderTypeCollection TestRequestHeaderTypeCollection)
        {
            // This foreach uses the typed GetEnumerator below. Passing this same non-empty
            // collection throws InvalidOperationException on the second step, because appending
            // changes InnerList while it is being enumerated.
            foreach (TestRequestHeaderType data in TestRequestHeaderTypeCollection)
            {
                this.List.Add(data);
            }
        }
		
        /// <summary> 
        /// Indicates whether a specified record exists in the collection.
        /// </summary>
        public virtual bool Contains(TestRequestHeaderType TestRequestHeaderType)
        {
            return List.Contains(TestRequestHeaderType);
        }
		
        /// <summary> 
        /// Remove
        /// </summary>
        public virtual void Remove(TestRequestHeaderType TestRequestHeaderType)
        {
            List.Remove(TestRequestHeaderType);
        }
		
        /// <summary> 
        /// Insert
        /// </summary>
        public virtual void Insert(int index, TestRequestHeaderType TestRequestHeaderType)
        {
            List.Insert(index, TestRequestHeaderType);
        }
        
        /// <summary>
        /// IndexOf
        /// </summary>
        public virtual int IndexOf(TestRequestHeaderType TestRequestHeaderType)
        {
            return List.IndexOf(TestRequestHeaderType);
        }

        /// <summary>
        /// GetEnumerator
        /// </summary>
        public new virtual System.Collections.Generic.IEnumerator<TestRequestHeaderType> GetEnumerator()
        {
            // The iterator is lazy, so nothing runs until the first MoveNext. Each element is cast
            // on the way out, so a foreign element surfaces as InvalidCastException partway
            // through a loop.
            foreach (var data in InnerList)
            {
                yield return (TestRequestHeaderType)data;
            }
        }
        
        /// <summary>
        /// Default constructor
        /// new with null parent object
        /// </summary>
        public TestRequestHeaderTypeCollection() : base(null) { }

        /// <summary>
        /// Constructor
        /// new with user defined parent object
        /// </summary>
        public TestRequestHeaderTypeCollection(IEmfXML parentObj) : base(parentObj) { }

		/// <summary>
		/// Adds a new item to the list and returns it
		/// </summary>
		public IEmfXML AddToComplexList()
		{
			return Add();
		}

		public override System.Type _GetArrayType()
		{
			return typeof(TestRequestHeaderType);
		}
        
        /// <summary>
        /// XmlIgnore keeps this computed property out of serialized output. For Count 3 it returns
        /// this[2]; on an empty collection it asks for index -1 and throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        [XmlIgnore]
        public TestRequestHeaderType LastInList
        {
            get { return this[Count - 1]; }
        }

        /// <summary>
        /// serialize the current collection.
        /// </summary>
        public virtual string Xml
        {
            // Serializes with the runtime type, so a subclass instance is written as that subclass
            // rather than as TestRequestHeaderTypeCollection.
            get { return EmfXMLSerializer.ToXml(this, this.GetType()); }            
        }
        public static TestRequestHeaderTypeCollection FromXml(string Xml)
        {
        
            TestRequestHeaderTypeCollection retThis = (TestRequestHeaderTypeCollection)EmfXMLSerializer.FromXml(Xml, typeof(TestRequestHeaderTypeCollection));
            // Runs only after the serializer has built the whole collection, and passes null in
            // place of a parent object.
            retThis._DeserializeFixParents(null);
            return retThis;        
        }

        public static TestRequestHeaderTypeCollection FromXml(string Xml, EmfXmlOptions xmlOptions)
        {
        
            TestRequestHeaderTypeCollection retThis = (TestRequestHeaderTypeCollection)EmfXMLSerializer.FromXml(Xml, typeof(TestRequestHeaderTypeCollection));
		    retThis._AltatecOpts = xmlOptions;
			retThis._DeserializeFixParents(null);
            return retThis;        
        }
        
        public static TestRequestHeaderTypeCollection FromLegacyXml(string Xml, EmfXmlOptions xmlOptions)
        {
            return null;
        }
	
        public static TestRequestHeaderTypeCollection FromLegacyXml(string Xml)
        {
            return null;
        }
        
    }
}
