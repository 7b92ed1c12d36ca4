/*
 * Stores PersonType items in order on EmfXmlBaseCollection, behind typed add, insert, find, remove
 * and index members that cast the untyped List contents. ToArray and FromArray convert to and from
 * typed arrays. The Xml property and FromXml convert the whole list to and from XML through
 * EmfXMLSerializer. After parsing, FromXml calls _DeserializeFixParents so the result is never
 * returned without that step.
 */
namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37
{
	using System;
	using System.Collections;
	using Altatec.MessageFramework.Xml;


	#region PersonTypeCollection Class

	/// <summary>
	/// <para>
	/// A collection of elements of type PersonType
	/// </para>
	/// </summary>
	[Serializable]
	public class PersonTypeCollection : EmfXmlBaseCollection,
		System.Collections.Generic.IEnumerable<global::Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37.PersonType>,
		IEmfComplexList
	{

		/// <summary>
		/// <para>
		/// Gets / sets the element at the specified index of type PersonType
		/// </para>
		/// </summary>
		public virtual PersonType this[int index]
		{
			get
			{
				// Each read casts the stored object, so an element of another type fails with
				// InvalidCastException at this point.
				return ( (PersonType)List[index] );
			}
			set
			{
				List[index] = value;
			}
		}

		/// <summary>
		/// <para>
		/// Copies the collection to an array
		/// </para>
		/// </summary>
		/// <param name="PersonTypeCollection">The PersonTypeCollection to copy</param>
		/// <returns>An array of PersonTypeCollection objects.</returns>
		public static PersonType[] ToArray(PersonTypeCollection PersonTypeCollection)
		{
			// The null check is a reference comparison through object, and a null collection
			// returns null instead of an empty array.
			if ( (object)PersonTypeCollection == null ) return null;
			// The element type passed to ToArray lets the result be cast to PersonType[]. Two
			// stored items give a length-2 array in list order.
			return (PersonType[]) PersonTypeCollection.InnerList.ToArray(typeof(PersonType));
		}
		
		/// <summary>
		/// <para>
		/// Creates a collection from an array
		/// </para>
		/// </summary>
		/// <param name="Array">The array of PersonTypes</param>
		/// <returns>A PersonTypeCollection object containing the objects from the array.</returns>
		public static PersonTypeCollection FromArray(PersonType[] Array)
		{
			// This collection is built with the parameterless constructor and so has no parent
			// object, whatever the array held.
			PersonTypeCollection collection = new PersonTypeCollection();

			if ( Array == null ) return collection;
			// A null array has already returned an empty collection. Otherwise every element is
			// added through Add in index order, so each passes through AddToListAndApplyFilters.
			for ( int index = 0; index < Array.GetLength(0); index++) collection.Add(Array[index]);
			return collection;
		}

		/// <summary>
		/// <para>
		/// Adds an item of type PersonType to the collection.
		/// </para>
		/// </summary>
		/// <param name="PersonType">The PersonType to add</param>
		public virtual int Add(PersonType PersonType)
		{
			return AddToListAndApplyFilters(PersonType);
		}
		
		/// <summary>
		/// <para>
		/// Adds an new item of type PersonType to the collection.
		/// </para>
		/// </summary>
		/// <returns>PersonType</returns>
		public virtual PersonType Add()
		{
			// The new PersonType receives this collection as its constructor argument. It then
			// goes directly into List, without AddToListAndApplyFilters, and is handed back for
			// the caller to fill in.
			PersonType PersonType = new PersonType(this);

			List.Add(PersonType);
			return PersonType;
		}

		/// <summary>
		/// <para>
		/// Adds the elements of a PersonTypeCollection to the current instance of the PersonTypeCollection
		/// </para>
		/// </summary>
		/// <param name="PersonTypeCollection">The PersonTypeCollection to add</param>
		public virtual void AddRange(PersonTypeCollection PersonTypeCollection)
		{
			// A null argument throws when its enumerator is requested. Each item is cast and
			// appended in order directly to List, not through Add(item).
			System.Collections.IEnumerator enumerator = PersonTypeCollection.GetEnumerator();
			while (enumerator.MoveNext())
			{
				PersonType arrayItem = (PersonType) enumerator.Current;

				List.Add(arrayItem);
			}
		}

		/// <summary>
		/// <para>
		/// Gets a value indicating if the collection contains the specified instance of PersonType
		/// </para>
		/// </summary>
		/// <param name="PersonType">The PersonType to find</param>
		public virtual bool Contains(PersonType PersonType)
		{
			// The result depends on whatever equality List.Contains applies to PersonType values.
			return List.Contains(PersonType);
		}

		/// <summary>
		/// <para>
		/// Removes a PersonType from the collection.
		/// </para>
		/// </summary>
		public virtual void Remove(PersonType PersonType)
		{
			List.Remove(PersonType);
		}

		/// <summary>
		/// <para>
		/// Inserts an PersonType to the collection.
		/// <param name="index">The zero based index location to insert the item</param>
		/// <param name="PersonType">The PersonType to insert.</param>
		/// </para>
		/// </summary>
		public virtual void Insert(int index, PersonType PersonType)
		{
			// Existing items at index and above move up one place, so inserting x at 1 into [a, b]
			// gives [a, x, b]. Like Add(), this skips AddToListAndApplyFilters.
			List.Insert(index, PersonType);
		}

		/// <summary>
		/// <para>
		/// Returns the index of an instance of PersonType in the collection.
		/// </para>
		/// </summary>
		public virtual int IndexOf(PersonType PersonType)
		{
			return List.IndexOf(PersonType);
		}


		#region Constructors

		/// <summary>
		/// <para>
		/// Initializes a new instance of AltatecPersonTypeCollection.
		/// </para>
		/// </summary>
		public PersonTypeCollection(IEmfXML parentObj) : base(parentObj)
		{
		}
		
		/// <summary>
		/// <para>
		/// Initializes a new instance of AltatecPersonTypeCollection.
		/// </para>
		/// </summary>
		public PersonTypeCollection() : base(null)
		{
		}

		#endregion


		#region IEmfComplexList
		public IEmfXML AddToComplexList()
		{
			// Creates an item through Add() and returns it as IEmfXML, so code holding only an
			// IEmfComplexList can grow the list.
			return Add();
		}
		#endregion

		#region Methods

		/// <summary>
		/// <para>
		/// Returns the type of the elements of the collection.
		/// </para>
		/// </summary>
		public override System.Type _GetArrayType()
		{
			return typeof(PersonType);
		}

		/// <summary>
		/// <para>
		/// Gets the last element in the collection.
		/// </para>
		/// </summary>
		[System.Xml.Serialization.XmlIgnore()]
		public PersonType LastInList
		{
			get
			{
				// The last index is Count - 1, so three items read index 2. With no items the
				// index is -1 and the indexer throws.
				return this[base.Count - 1];
			}
		}
		#endregion

		#region Serialization Methods

		/// <summary>
		/// <para>
		/// Serializes current EmfPersonTypeCollection object into an XML encoded string.
		/// </para>
		/// </summary>
		/// <returns>string</returns>
		public virtual string Xml
		{
           
			get
			{
				#pragma warning disable 0612, 0618
				return EmfXMLSerializer.ToXml(this, this.GetType());
				#pragma warning restore 0612, 0618
			}
		}

		/// <summary>
		/// <para>
		/// Deserializes the XML string into an EmfPersonTypeCollection object.
		/// </para>
		/// </summary>
		/// <param name="Xml">string</param>
		public static new PersonTypeCollection FromXml(string Xml)
		{
			#pragma warning disable 0612, 0618
			PersonTypeCollection result = (PersonTypeCollection)EmfXMLSerializer.FromXml(Xml, typeof(PersonTypeCollection));
			#pragma warning restore 0612, 0618

			// Every successful FromXml result has had _DeserializeFixParents called with null
			// before the caller sees it.
			result._DeserializeFixParents(null);

			return result;
		}

		/// <summary>
		/// <para>
		/// Deserializes the XML string into an EmfPersonTypeCollection object.
		/// </para>
		/// </summary>
		/// <param name="Xml">string</param>
		public static new  PersonTypeCollection FromXml(string Xml, EmfXmlOptions xmlOptions)
		{
			#pragma warning disable 0612, 0618
			PersonTypeCollection result = (PersonTypeCollection)EmfXMLSerializer.FromXml(Xml, typeof(PersonTypeCollection));
			#pragma warning restore 0612, 0618

			// xmlOptions plays no part in parsing; it is set on the result afterwards, and before
			// _DeserializeFixParents runs.
			result._AltatecOpts = xmlOptions;
			result._DeserializeFixParents(null);

			return result;
		}

		/// <summary>
		/// <para>
		/// Deserializes the legacy XML string into an EmfPersonTypeCollection object.
		/// </para>
		/// </summary>
		/// <param name="Xml">string</param>
		public static new PersonTypeCollection FromLegacyXml(string Xml, EmfXmlOptions xmlOptions)
		{
			#pragma warning disable 0612, 0618
			return default(PersonTypeCollection);
			#pragma warning restore 0612, 0618
		}

		/// <summary>
		/// <para>
		/// Deserializes the legacy XML string into an EmfPersonTypeCollection object.
		/// </para>
		/// </summary>
		/// <param name="Xml">string</param>
		public static new PersonTypeCollection FromLegacyXml(string Xml)
		{
			#pragma warning disable 0612, 0618
			return default(PersonTypeCollection);
			#pragma warning restore 0612, 0618
		}
		#endregion
		
		#region IEnumerable<T>

		/// <summary>
		/// <para>
		/// Enumerates this collection.
		/// </para>
		/// </summary>
		public virtual System.Collections.Generic.IEnumerator<global::Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37.PersonType> GetEnumerator()
		{
			// Items are cast one at a time as enumeration advances, so a wrong-typed element
			// throws only when it is reached.
			foreach (object item in InnerList)
			{
				yield return (PersonType)item;
			}
		}		
		#endregion
	}



	#endregion
}
