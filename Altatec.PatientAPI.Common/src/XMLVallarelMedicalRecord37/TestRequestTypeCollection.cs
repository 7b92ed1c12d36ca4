/*
 * Wraps EmfXmlBaseCollection as an ordered list of TestRequestType items that can also be
 * enumerated as IEnumerable<TestRequestType>, with typed indexing, array conversion and XML
 * round-tripping. New items are either supplied by the caller or created by Add(), which gives
 * each one this collection as its constructor argument before appending it. Reads cast from
 * untyped storage, so a non-TestRequestType element shows up as InvalidCastException where it is
 * read.
 */
namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37
{
    using System;
    using System.Xml.Serialization;
    using Altatec.MessageFramework.Xml;
    using System.Collections;


    [Serializable]
    public class TestRequestTypeCollection : EmfXmlBaseCollection,  System.Collections.Generic.IEnumerable<TestRequestType>, IEmfComplexList
    {
        public virtual TestRequestType this[int index]
        {
            // Writes go through List, the IList view of the base storage, rather than InnerList;
            // an index outside 0 to Count-1 throws ArgumentOutOfRangeException.
            get { return (TestRequestType)List[index]; }
            set { List[index] = value; }
        }

        public static TestRequestType[] ToArray(TestRequestTypeCollection TestRequestTypeCollection)
        {
            if (TestRequestTypeCollection == null) return null;
            return (TestRequestType[])TestRequestTypeCollection.InnerList.ToArray(typeof(TestRequestType));
        }

        public static TestRequestTypeCollection FromArray(TestRequestType[] Array)
        {
            TestRequestTypeCollection col = new TestRequestTypeCollection();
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
        public virtual int Add(TestRequestType TestRequestType)
        {
            // Returns the index that AddToListAndApplyFilters reports. FromArray uses this
            // overload, so array input passes through those filters, while AddRange and Insert do
            // not.
            return base.AddToListAndApplyFilters(TestRequestType);
        }

        /// <summary> 
        /// Add
        /// </summary>
        public virtual TestRequestType Add()
        {
            // The new item receives this collection when constructed and is appended without
            // filtering; the caller fills it in through the returned reference.
            TestRequestType obj = new TestRequestType(this);
            List.Add(obj);
            return obj;
        }
        
        /// <summary> 
        /// AddRange
        /// </summary>
        public virtual void AddRange(TestRequestTypeCollection TestRequestTypeCollection)
        {
            foreach (TestRequestType data in TestRequestTypeCollection)
            {
                this.List.Add(data);
            }
        }
		
        /// <summary> 
        /// Indicates whether a specified record exists in the collection.
        /// </summary>
        public virtual bool Contains(TestRequestType TestRequestType)
        {
            // Contains, Remove and IndexOf compare through List, which uses each element's Equals;
            // IndexOf returns -1 when nothing matches.
            return List.Contains(TestRequestType);
        }
		
        /// <summary> 
        /// Remove
        /// </summary>
        public virtual void Remove(TestRequestType TestRequestType)
        {
            List.Remove(TestRequestType);
        }
		
        /// <summary> 
        /// Insert
        /// </summary>
        public virtual void Insert(int index, TestRequestType TestRequestType)
        {
            // Valid indexes run from 0 to Count inclusive; inserting at Count appends, so for a
            // three-item list index 3 goes last.
            List.Insert(index, TestRequestType);
        }
        
        /// <summary>
        /// IndexOf
        /// </summary>
        public virtual int IndexOf(TestRequestType TestRequestType)
        {
            return List.IndexOf(TestRequestType);
        }

        /// <summary>
        /// GetEnumerator
        /// </summary>
        public new virtual System.Collections.Generic.IEnumerator<TestRequestType> GetEnumerator()
        {
            foreach (var data in InnerList)
            {
                yield return (TestRequestType)data;
            }
        }
        
        /// <summary>
        /// Default constructor
        /// new with null parent object
        /// </summary>
        public TestRequestTypeCollection() : base(null) { }

        /// <summary>
        /// Constructor
        /// new with user defined parent object
        /// </summary>
        public TestRequestTypeCollection(IEmfXML parentObj) : base(parentObj) { }

		/// <summary>
		/// Adds a new item to the list and returns it
		/// </summary>
		public IEmfXML AddToComplexList()
		{
			// Satisfies IEmfComplexList by delegating to Add(), so the created item is already in
			// the list when it is returned as IEmfXML.
			return Add();
		}

		public override System.Type _GetArrayType()
		{
			return typeof(TestRequestType);
		}
        
        /// <summary>
        /// Reads the item at Count - 1, so with five items it returns index 4; when the list is
        /// empty it throws instead of returning null.
        /// </summary>
        [XmlIgnore]
        public TestRequestType LastInList
        {
            get { return this[Count - 1]; }
        }

        /// <summary>
        /// serialize the current collection.
        /// </summary>
        public virtual string Xml
        {
            get { return EmfXMLSerializer.ToXml(this, this.GetType()); }            
        }
        public static TestRequestTypeCollection FromXml(string Xml)
        {
        
            TestRequestTypeCollection retThis = (TestRequestTypeCollection)EmfXMLSerializer.FromXml(Xml, typeof(TestRequestTypeCollection));
            retThis._DeserializeFixParents(null);
            return retThis;        
        }

        public static TestRequestTypeCollection FromXml(string Xml, EmfXmlOptions xmlOptions)
        {
        
            TestRequestTypeCollection retThis = (TestRequestTypeCollection)EmfXMLSerializer.FromXml(Xml, typeof(TestRequestTypeCollection));
		    // The options are attached to the result after deserialization rather than passed to
		    // EmfXMLSerializer.FromXml, and are set before _DeserializeFixParents so that call can
		    // see them.
		    retThis._AltatecOpts = xmlOptions;
			retThis._DeserializeFixParents(null);
            return retThis;        
        }
        
        public static TestRequestTypeCollection FromLegacyXml(string Xml, EmfXmlOptions xmlOptions)
        {
            return null;
        }
	
        public static TestRequestTypeCollection FromLegacyXml(string Xml)
        {
            return null;
        }
        
    }
}
