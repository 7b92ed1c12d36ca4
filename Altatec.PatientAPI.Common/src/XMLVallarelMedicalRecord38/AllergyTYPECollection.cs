/*
 * Keeps AllergyType entries in a typed list, with converters to and from arrays and XML text.
 * Entries added one at a time through Add(item) pass through AddToListAndApplyFilters, while Add()
 * creates a new entry linked to this list as its parent. Iteration goes through a nested
 * Enumerator that delegates to the base list's enumerator and casts each item. After
 * deserialization, _DeserializeFixParents(null) re-links the items to their containers.
 */
namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38
{
	using System;

	[Serializable]
	public class AllergyTypeCollection : Altatec.MessageFramework.Xml.EmfXmlBaseCollection, Altatec.MessageFramework.Xml.IEmfComplexList 
	{
		public virtual AllergyType this[int index]
		{
			get { return (AllergyType)List[index];}
			// Assigning through the indexer replaces the entry without going through
			// AddToListAndApplyFilters.
			set { List[index] = value; }
		}

		public static AllergyType[] ToArray(AllergyTypeCollection AllergyTypeCollection)
		{
			if( AllergyTypeCollection == null)
				return null;
			return (AllergyType[])AllergyTypeCollection.InnerList.ToArray(typeof(AllergyType));
		}

		public static AllergyTypeCollection FromArray(AllergyType[] Array)
		{
			AllergyTypeCollection aCollection = new AllergyTypeCollection();
			if (Array == null)
				return aCollection;
			// A null array returns an empty collection. Otherwise each of the n elements is added
			// through Add(item), so with 2 elements the loop runs for i = 0 and i = 1.
			for (int i = 0; i < Array.GetLength(0); i++)
			{
				aCollection.Add(Array[i]);
			}
			return aCollection;
		}

		public virtual int Add(AllergyType AllergyType) 
		{
			// The returned int comes from AddToListAndApplyFilters, not from List.Add.
			return AddToListAndApplyFilters(AllergyType);
		}

		/// <summary>
		/// The entry is constructed with this list as parent before it is stored, and it is
		/// returned for the caller to fill in.
		/// </summary>
		public virtual AllergyType Add() {AllergyType aAllergyType = new AllergyType(this);
			List.Add(aAllergyType);
			return aAllergyType; }

		public virtual void AddRange(AllergyTypeCollection AllergyTypeCollection) 
		{
			foreach (AllergyType allergytype in AllergyTypeCollection)
				List.Add(allergytype);
		}

		public virtual bool Contains(AllergyType AllergyType) 
		{
			return List.Contains(AllergyType);
		}

		public virtual void Remove(AllergyType AllergyType) 
		{
			List.Remove(AllergyType);
		}

		public virtual void Insert(int index, AllergyType AllergyType) 
		{
			List.Insert(index, AllergyType);
		}

		public virtual int IndexOf(AllergyType AllergyType) 
		{
			return List.IndexOf(AllergyType);
		}

		/// <summary>
		/// A fresh Enumerator is returned on every call, so separate walks do not share a position.
		/// </summary>
		public virtual Enumerator GetEnumerator()
		{
			return new Enumerator(this);
		}

		public AllergyTypeCollection(Altatec.MessageFramework.Xml.IEmfXML parentObj) : base(parentObj) {}
		public AllergyTypeCollection() : base(null) {}


		public Altatec.MessageFramework.Xml.IEmfXML AddToComplexList()
		{
			return this.Add();
		}

		public override System.Type _GetArrayType() {
			return typeof(AllergyType);
		}

		public virtual string Xml
		{
			get { return Altatec.MessageFramework.Xml.EmfXMLSerializer.ToXml(this, GetType());}
		}


		public static AllergyTypeCollection FromXml(string Xml)
		{
			AllergyTypeCollection aCollection = (AllergyTypeCollection)Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(AllergyTypeCollection));
			aCollection._DeserializeFixParents(null);
			return aCollection;
		}
		public static AllergyTypeCollection FromXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions)
		{
			AllergyTypeCollection aCollection = (AllergyTypeCollection)Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(AllergyTypeCollection));
			aCollection._AltatecOpts = xmlOptions;
			// The options are set first, so they are in place when the parent fix-up runs.
			aCollection._DeserializeFixParents(null);
			return aCollection;
		}

	public static AllergyTypeCollection FromLegacyXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions)
	{
		
				return null;
			
	}
		public static AllergyTypeCollection FromLegacyXml(string Xml)
	{
		
				return null;
			
	}

		public class Enumerator : System.Collections.IEnumerator
		{
			private System.Collections.IEnumerator _enumerator;
			public Enumerator(AllergyTypeCollection Collection)
			{
				// Going through CollectionBase avoids the GetEnumerator above, which would create
				// Enumerators recursively.
				_enumerator = ((System.Collections.CollectionBase)Collection).GetEnumerator();
			}

			public virtual AllergyType Current
			{
				get{return (AllergyType)_enumerator.Current;}
			}

			object System.Collections.IEnumerator.Current
			{
				get { return Current; }
			}

			public virtual void Reset()
			{
				// This rewinds to before the first item, so MoveNext must be called again before
				// Current can be read.
				_enumerator.Reset();
			}

			public virtual bool MoveNext()
			{
				// This returns false once it is past the last item. With 2 items it returns true,
				// true, then false.
				return _enumerator.MoveNext();
			}
		}

	}
}
