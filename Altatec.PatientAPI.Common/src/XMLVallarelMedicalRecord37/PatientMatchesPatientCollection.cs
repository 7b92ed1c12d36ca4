/*
 * Keeps an ordered list of PatientMatchesPatient items on EmfXmlBaseCollection and casts each
 * stored object back to that type whenever it is read. Items come in through Add, Insert,
 * AddRange, the indexer, FromArray or deserialization. Only the single-item Add and FromArray go
 * through AddToListAndApplyFilters; the other paths write to List directly. The Xml property and
 * FromXml turn the whole list into an XML string and back with EmfXMLSerializer. FromXml always
 * runs _DeserializeFixParents on its result before returning it.
 */
namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37
{
	using System;
	using System.Collections;
	using Altatec.MessageFramework.Xml;


	#region PatientMatchesPatientCollection Class

	/// <summary>
	/// <para>
	/// A collection of elements of type PatientMatchesPatient
	/// </para>
	/// </summary>
	[Serializable]
	public class PatientMatchesPatientCollection : EmfXmlBaseCollection,
		System.Collections.Generic.IEnumerable<global::Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37.PatientMatchesPatient>,
		IEmfComplexList
	{

		/// <summary>
		/// <para>
		/// Gets / sets the element at the specified index of type PatientMatchesPatient
		/// </para>
		/// </summary>
		public virtual PatientMatchesPatient this[int index]
		{
			get
			{
				// The cast happens on every read. An object of another type that got into the
				// untyped List throws InvalidCastException here, not when it was stored.
				return ( (PatientMatchesPatient)List[index] );
			}
			set
			{
				// The setter overwrites the slot in place and skips AddToListAndApplyFilters, so
				// whatever that call does on Add is not done for values written here.
				List[index] = value;
			}
		}

		/// <summary>
		/// <para>
		/// Copies the collection to an array
		/// </para>
		/// </summary>
		/// <param name="PatientMatchesPatientCollection">The PatientMatchesPatientCollection to copy</param>
		/// <returns>An array of PatientMatchesPatientCollection objects.</returns>
		public static PatientMatchesPatient[] ToArray(PatientMatchesPatientCollection PatientMatchesPatientCollection)
		{
			// The cast to object makes this a plain reference test that no == operator on the type
			// can change. A null collection gives null, not an empty array.
			if ( (object)PatientMatchesPatientCollection == null ) return null;
			return (PatientMatchesPatient[]) PatientMatchesPatientCollection.InnerList.ToArray(typeof(PatientMatchesPatient));
		}
		
		/// <summary>
		/// <para>
		/// Creates a collection from an array
		/// </para>
		/// </summary>
		/// <param name="Array">The array of PatientMatchesPatients</param>
		/// <returns>A PatientMatchesPatientCollection object containing the objects from the array.</returns>
		public static PatientMatchesPatientCollection FromArray(PatientMatchesPatient[] Array)
		{
			PatientMatchesPatientCollection collection = new PatientMatchesPatientCollection();

			// A null array gives an empty collection rather than null, the reverse of ToArray's
			// null-in, null-out rule; the new collection has no parent object.
			if ( Array == null ) return collection;
			// Each element goes through Add in array order, so three elements mean three
			// AddToListAndApplyFilters calls for indexes 0, 1 and 2. GetLength(0) is the length of
			// a one-dimensional array.
			for ( int index = 0; index < Array.GetLength(0); index++) collection.Add(Array[index]);
			return collection;
		}

		/// <summary>
		/// <para>
		/// Adds an item of type PatientMatchesPatient to the collection.
		/// </para>
		/// </summary>
		/// <param name="PatientMatchesPatient">The PatientMatchesPatient to add</param>
		public virtual int Add(PatientMatchesPatient PatientMatchesPatient)
		{
			// Of the instance add paths, this is the only one that uses AddToListAndApplyFilters;
			// its int result is passed back unchanged.
			return AddToListAndApplyFilters(PatientMatchesPatient);
		}
		
		/// <summary>
		/// <para>
		/// Adds an new item of type PatientMatchesPatient to the collection.
		/// </para>
		/// </summary>
		/// <returns>PatientMatchesPatient</returns>
		public virtual PatientMatchesPatient Add()
		{
			PatientMatchesPatient PatientMatchesPatient = new PatientMatchesPatient(this);

			// The item is made with this collection as its constructor argument and appended
			// straight to List. It is returned so the caller can fill it in place.
			List.Add(PatientMatchesPatient);
			return PatientMatchesPatient;
		}

		/// <summary>
		/// <para>
		/// Adds the elements of a PatientMatchesPatientCollection to the current instance of the PatientMatchesPatientCollection
		/// </para>
		/// </summary>
		/// <param name="PatientMatchesPatientCollection">The PatientMatchesPatientCollection to add</param>
		public virtual void AddRange(PatientMatchesPatientCollection PatientMatchesPatientCollection)
		{
			// This uses the argument's typed GetEnumerator, so passing null throws here. Items are
			// appended in their order straight to List, without AddToListAndApplyFilters.
			System.Collections.IEnumerator enumerator = PatientMatchesPatientCollection.GetEnumerator();
			while (enumerator.MoveNext())
			{
				PatientMatchesPatient arrayItem = (PatientMatchesPatient) enumerator.Current;

				List.Add(arrayItem);
			}
		}

		/// <summary>
		/// <para>
		/// Gets a value indicating if the collection contains the specified instance of PatientMatchesPatient
		/// </para>
		/// </summary>
		/// <param name="PatientMatchesPatient">The PatientMatchesPatient to find</param>
		public virtual bool Contains(PatientMatchesPatient PatientMatchesPatient)
		{
			return List.Contains(PatientMatchesPatient);
		}

		/// <summary>
		/// <para>
		/// Removes a PatientMatchesPatient from the collection.
		/// </para>
		/// </summary>
		public virtual void Remove(PatientMatchesPatient PatientMatchesPatient)
		{
			List.Remove(PatientMatchesPatient);
		}

		/// <summary>
		/// <para>
		/// Inserts an PatientMatchesPatient to the collection.
		/// <param name="index">The zero based index location to insert the item</param>
		/// <param name="PatientMatchesPatient">The PatientMatchesPatient to insert.</param>
		/// </para>
		/// </summary>
		public virtual void Insert(int index, PatientMatchesPatient PatientMatchesPatient)
		{
			List.Insert(index, PatientMatchesPatient);
		}

		/// <summary>
		/// <para>
		/// Returns the index of an instance of PatientMatchesPatient in the collection.
		/// </para>
		/// </summary>
		public virtual int IndexOf(PatientMatchesPatient PatientMatchesPatient)
		{
			return List.IndexOf(PatientMatchesPatient);
		}


		#region Constructors

		/// <summary>
		/// <para>
		/// Initializes a new instance of AltatecPatientMatchesPatientCollection.
		/// </para>
		/// </summary>
		public PatientMatchesPatientCollection(IEmfXML parentObj) : base(parentObj)
		{
		}
		
		/// <summary>
		/// <para>
		/// Initializes a new instance of AltatecPatientMatchesPatientCollection.
		/// </para>
		/// </summary>
		public PatientMatchesPatientCollection() : base(null)
		{
		}

		#endregion


		#region IEmfComplexList
		public IEmfXML AddToComplexList()
		{
			// Gives callers that only know IEmfComplexList a way to create and append an item,
			// returned as IEmfXML.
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
			return typeof(PatientMatchesPatient);
		}

		/// <summary>
		/// <para>
		/// Gets the last element in the collection.
		/// </para>
		/// </summary>
		[System.Xml.Serialization.XmlIgnore()]
		public PatientMatchesPatient LastInList
		{
			get
			{
				// With 4 items this reads index 3. An empty list asks for index -1, which the
				// indexer rejects with an exception. XmlIgnore keeps this computed view out of
				// attribute-driven XML serialization.
				return this[base.Count - 1];
			}
		}
		#endregion

		#region Serialization Methods

		/// <summary>
		/// <para>
		/// Serializes current EmfPatientMatchesPatientCollection object into an XML encoded string.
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
		/// Deserializes the XML string into an EmfPatientMatchesPatientCollection object.
		/// </para>
		/// </summary>
		/// <param name="Xml">string</param>
		public static new PatientMatchesPatientCollection FromXml(string Xml)
		{
			#pragma warning disable 0612, 0618
			PatientMatchesPatientCollection result = (PatientMatchesPatientCollection)EmfXMLSerializer.FromXml(Xml, typeof(PatientMatchesPatientCollection));
			#pragma warning restore 0612, 0618

			// Callers never get the deserialized collection until _DeserializeFixParents has run
			// on it with a null argument.
			result._DeserializeFixParents(null);

			return result;
		}

		/// <summary>
		/// <para>
		/// Deserializes the XML string into an EmfPatientMatchesPatientCollection object.
		/// </para>
		/// </summary>
		/// <param name="Xml">string</param>
		public static new  PatientMatchesPatientCollection FromXml(string Xml, EmfXmlOptions xmlOptions)
		{
			#pragma warning disable 0612, 0618
			PatientMatchesPatientCollection result = (PatientMatchesPatientCollection)EmfXMLSerializer.FromXml(Xml, typeof(PatientMatchesPatientCollection));
			#pragma warning restore 0612, 0618

			// The options are not given to the deserializer, so parsing matches the one-argument
			// overload. They are stored before _DeserializeFixParents, so they are in place during
			// that call.
			result._AltatecOpts = xmlOptions;
			result._DeserializeFixParents(null);

			return result;
		}

		/// <summary>
		/// <para>
		/// Deserializes the legacy XML string into an EmfPatientMatchesPatientCollection object.
		/// </para>
		/// </summary>
		/// <param name="Xml">string</param>
		public static new PatientMatchesPatientCollection FromLegacyXml(string Xml, EmfXmlOptions xmlOptions)
		{
			#pragma warning disable 0612, 0618
			return default(PatientMatchesPatientCollection);
			#pragma warning restore 0612, 0618
		}

		/// <summary>
		/// <para>
		/// Deserializes the legacy XML string into an EmfPatientMatchesPatientCollection object.
		/// </para>
		/// </summary>
		/// <param name="Xml">string</param>
		public static new PatientMatchesPatientCollection FromLegacyXml(string Xml)
		{
			#pragma warning disable 0612, 0618
			return default(PatientMatchesPatientCollection);
			#pragma warning restore 0612, 0618
		}
		#endregion
		
		#region IEnumerable<T>

		/// <summary>
		/// <para>
		/// Enumerates this collection.
		/// </para>
		/// </summary>
		public virtual System.Collections.Generic.IEnumerator<global::Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37.PatientMatchesPatient> GetEnumerator()
		{
			// The iterator is lazy: each InnerList element is cast only when MoveNext reaches it,
			// so a wrong-typed element throws partway through a foreach.
			foreach (object item in InnerList)
			{
				yield return (PatientMatchesPatient)item;
			}
		}		
		#endregion
	}



	#endregion
}
