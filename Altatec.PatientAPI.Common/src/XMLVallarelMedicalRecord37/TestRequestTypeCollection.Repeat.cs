/*
 * Holds TestRequestType entries in a typed list and moves them between arrays, the list and XML
 * text. New entries either pass through AddToListAndApplyFilters via Add(item), or are created by
 * Add() with this list as their parent. Insert, AddRange and the indexer setter write to List
 * directly. Reading XML casts the serializer's result to this type and then restores parent links
 * with no parent above the list.
 */
namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37
{
	using System;

	[Serializable]
	public class TestRequestTypeCollection : Altatec.MessageFramework.Xml.EmfXmlBaseCollection, System.Collections.Generic.IEnumerable<TestRequestType>, System.Collections.IEnumerable, Altatec.MessageFramework.Xml.IEmfComplexList 
	{
		public virtual TestRequestType this[int index]
		{
			get { return (TestRequestType)List[index];}
			// The setter replaces the slot in place and does not pass the new value through
			// AddToListAndApplyFilters.
			set { List[index] = value; }
		}

		public static TestRequestType[] ToArray(TestRequestTypeCollection TestRequestTypeCollection)
		{
			if( TestRequestTypeCollection == null)
				return null;
			return (TestRequestType[])TestRequestTypeCollection.InnerList.ToArray(typeof(TestRequestType));
		}

		public static TestRequestTypeCollection FromArray(TestRequestType[] Array)
		{
			TestRequestTypeCollection aCollection = new TestRequestTypeCollection();
			if (Array == null)
				return aCollection;
			for (int i = 0; i < Array.GetLength(0); i++)
			{
				aCollection.Add(Array[i]);
			}
			return aCollection;
		}

		public virtual int Add(TestRequestType TestRequestType) 
		{
			return AddToListAndApplyFilters(TestRequestType);
		}

		/// <summary>
		/// The new item gets this collection as its parent before it is stored. It is returned so
		/// the caller can fill in its fields where it already sits.
		/// </summary>
		public virtual TestRequestType Add() {TestRequestType aTestRequestType = new TestRequestType(this);
			List.Add(aTestRequestType);
			return aTestRequestType; }

		public virtual void AddRange(TestRequestTypeCollection TestRequestTypeCollection) 
		{
			foreach (TestRequestType testrequesttype in TestRequestTypeCollection)
				List.Add(testrequesttype);
		}

		public virtual bool Contains(TestRequestType TestRequestType) 
		{
			// Matching uses each item's Equals, as ArrayList does. IndexOf below returns -1 when
			// the item is absent.
			return List.Contains(TestRequestType);
		}

		public virtual void Remove(TestRequestType TestRequestType) 
		{
			// CollectionBase raises ArgumentException when the item is not in the list.
			List.Remove(TestRequestType);
		}

		public virtual void Insert(int index, TestRequestType TestRequestType) 
		{
			// Valid indexes run from 0 to Count inclusive. With Count 2, Insert(2, x) appends, and
			// Insert(3, x) throws ArgumentOutOfRangeException.
			List.Insert(index, TestRequestType);
		}

		public virtual int IndexOf(TestRequestType TestRequestType) 
		{
			return List.IndexOf(TestRequestType);
		}

		public TestRequestTypeCollection(Altatec.MessageFramework.Xml.IEmfXML parentObj) : base(parentObj) {}
		public TestRequestTypeCollection() : base(null) {}


		public Altatec.MessageFramework.Xml.IEmfXML AddToComplexList()
		{
			return this.Add();
		}

		public override System.Type _GetArrayType() {
			return typeof(TestRequestType);
		}

		[System.Xml.Serialization.XmlIgnore]
		public TestRequestType LastInList
		{
			get { return this[Count-1]; }

		}

		public virtual string Xml
		{
			// GetType() is passed rather than the static type, so a subclass is written out as
			// itself.
			get { return Altatec.MessageFramework.Xml.EmfXMLSerializer.ToXml(this, GetType());}
		}


		public static TestRequestTypeCollection FromXml(string Xml)
		{
			TestRequestTypeCollection aCollection = (TestRequestTypeCollection)Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(TestRequestTypeCollection));
			aCollection._DeserializeFixParents(null);
			return aCollection;
		}
		public static TestRequestTypeCollection FromXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions)
		{
			TestRequestTypeCollection aCollection = (TestRequestTypeCollection)Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(TestRequestTypeCollection));
			aCollection._AltatecOpts = xmlOptions;
			aCollection._DeserializeFixParents(null);
			return aCollection;
		}

	public static TestRequestTypeCollection FromLegacyXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions)
	{
		
				return null;
			
	}
		public static TestRequestTypeCollection FromLegacyXml(string Xml)
	{
		
				return null;
			
	}
		public virtual System.Collections.Generic.IEnumerator<TestRequestType> GetEnumerator() {
				// The iterator runs lazily over InnerList. Adding or removing items during a walk
				// makes the next step throw InvalidOperationException.
				foreach (TestRequestType item in InnerList)
					yield return item;
			}

	}
}
