/*
 * Keeps TestRequestHeaderType items in a typed list on the Emf base collection, and converts that
 * list to and from arrays and XML. Items come in two ways: through Add(item), which routes through
 * AddToListAndApplyFilters, or through Add(), which builds an item already linked to this
 * collection as parent and stores it directly. After XML is read, _DeserializeFixParents is called
 * on the new collection with a null parent, so the collection sits at the top. The typed
 * enumerator walks InnerList and casts each entry.
 */
namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37
{
	using System;

	[Serializable]
	public class TestRequestHeaderTypeCollection : Altatec.MessageFramework.Xml.EmfXmlBaseCollection, System.Collections.Generic.IEnumerable<TestRequestHeaderType>, System.Collections.IEnumerable, Altatec.MessageFramework.Xml.IEmfComplexList 
	{
		public virtual TestRequestHeaderType this[int index]
		{
			get { return (TestRequestHeaderType)List[index];}
			set { List[index] = value; }
		}

		public static TestRequestHeaderType[] ToArray(TestRequestHeaderTypeCollection TestRequestHeaderTypeCollection)
		{
			if( TestRequestHeaderTypeCollection == null)
				return null;
			// InnerList.ToArray(Type) builds a fresh array of exactly that element type, which is
			// why the cast holds. A collection of 3 gives a 3-element array and an empty one gives
			// a 0-length array; only a null collection yields null.
			return (TestRequestHeaderType[])TestRequestHeaderTypeCollection.InnerList.ToArray(typeof(TestRequestHeaderType));
		}

		public static TestRequestHeaderTypeCollection FromArray(TestRequestHeaderType[] Array)
		{
			TestRequestHeaderTypeCollection aCollection = new TestRequestHeaderTypeCollection();
			if (Array == null)
				return aCollection;
			// Each element goes through Add(item) rather than List.Add, so it takes the same
			// AddToListAndApplyFilters path as a single add. A null array gives an empty
			// collection, not null.
			for (int i = 0; i < Array.GetLength(0); i++)
			{
				aCollection.Add(Array[i]);
			}
			return aCollection;
		}

		public virtual int Add(TestRequestHeaderType TestRequestHeaderType) 
		{
			return AddToListAndApplyFilters(TestRequestHeaderType);
		}

		public virtual TestRequestHeaderType Add() {TestRequestHeaderType aTestRequestHeaderType = new TestRequestHeaderType(this);
			List.Add(aTestRequestHeaderType);
			return aTestRequestHeaderType; }

		public virtual void AddRange(TestRequestHeaderTypeCollection TestRequestHeaderTypeCollection) 
		{
			// This goes straight to List.Add, so the items skip AddToListAndApplyFilters. Passing
			// this collection as its own argument throws InvalidOperationException, because
			// InnerList changes while its enumerator is still running.
			foreach (TestRequestHeaderType testrequestheadertype in TestRequestHeaderTypeCollection)
				List.Add(testrequestheadertype);
		}

		public virtual bool Contains(TestRequestHeaderType TestRequestHeaderType) 
		{
			return List.Contains(TestRequestHeaderType);
		}

		public virtual void Remove(TestRequestHeaderType TestRequestHeaderType) 
		{
			List.Remove(TestRequestHeaderType);
		}

		public virtual void Insert(int index, TestRequestHeaderType TestRequestHeaderType) 
		{
			List.Insert(index, TestRequestHeaderType);
		}

		public virtual int IndexOf(TestRequestHeaderType TestRequestHeaderType) 
		{
			return List.IndexOf(TestRequestHeaderType);
		}

		public TestRequestHeaderTypeCollection(Altatec.MessageFramework.Xml.IEmfXML parentObj) : base(parentObj) {}
		public TestRequestHeaderTypeCollection() : base(null) {}


		public Altatec.MessageFramework.Xml.IEmfXML AddToComplexList()
		{
			return this.Add();
		}

		public override System.Type _GetArrayType() {
			return typeof(TestRequestHeaderType);
		}

		[System.Xml.Serialization.XmlIgnore]
		public TestRequestHeaderType LastInList
		{
			// With Count 3 this reads this[2]. On an empty list it reads this[-1] and throws
			// ArgumentOutOfRangeException. XmlIgnore keeps this view out of the serialized form.
			get { return this[Count-1]; }

		}

		public virtual string Xml
		{
			get { return Altatec.MessageFramework.Xml.EmfXMLSerializer.ToXml(this, GetType());}
		}


		public static TestRequestHeaderTypeCollection FromXml(string Xml)
		{
			TestRequestHeaderTypeCollection aCollection = (TestRequestHeaderTypeCollection)Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(TestRequestHeaderTypeCollection));
			// A null parent is passed because a collection read straight from text has no owner
			// above it.
			aCollection._DeserializeFixParents(null);
			return aCollection;
		}
		public static TestRequestHeaderTypeCollection FromXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions)
		{
			TestRequestHeaderTypeCollection aCollection = (TestRequestHeaderTypeCollection)Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(TestRequestHeaderTypeCollection));
			// The options are stored before the parent fix-up runs, so they are already set when
			// that call walks the items.
			aCollection._AltatecOpts = xmlOptions;
			aCollection._DeserializeFixParents(null);
			return aCollection;
		}

	public static TestRequestHeaderTypeCollection FromLegacyXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions)
	{
		
				return null;
			
	}
		public static TestRequestHeaderTypeCollection FromLegacyXml(string Xml)
	{
		
				return null;
			
	}
		public virtual System.Collections.Generic.IEnumerator<TestRequestHeaderType> GetEnumerator() {
				foreach (TestRequestHeaderType item in InnerList)
					yield return item;
			}

	}
}
