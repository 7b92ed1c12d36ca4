/*
 * Presents an ordered list of QualifierType items over EmfXmlBaseCollection and casts untyped List
 * entries to QualifierType on read. New items arrive either through AddToListAndApplyFilters, via
 * Add(item) and FromArray, or directly into List, via Add(), AddRange, Insert and the indexer.
 * Typed arrays convert in both directions through ToArray and FromArray. XML conversion uses
 * EmfXMLSerializer, and FromXml follows parsing with _DeserializeFixParents.
 */
namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37
{
	using System;
	using System.Collections;
	using Altatec.MessageFramework.Xml;


	#region QualifierTypeCollection Class

	/// <summary>
	/// <para>
	/// A collection of elements of type QualifierType
	/// </para>
	/// </summary>
	[Serializable]
	public class QualifierTypeCollection : EmfXmlBaseCollection,
		System.Collections.Generic.IEnumerable<global::Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37.QualifierType>,
		IEmfComplexList
	{

		/// <summary>
		/// <para>
		/// Gets / sets the element at the specified index of type QualifierType
		/// </para>
		/// </summary>
		public virtual QualifierType this[int index]
		{
			get
			{
				// Each access casts the stored object, so a non-QualifierType entry throws
				// InvalidCastException here.
				return ( (QualifierType)List[index] );
			}
			set
			{
				// Setting by index replaces the element directly and skips
				// AddToListAndApplyFilters.
				List[index] = value;
			}
		}

		/// <summary>
		/// <para>
		/// Copies the collection to an array
		/// </para>
		/// </summary>
		/// <param name="QualifierTypeCollection">The QualifierTypeCollection to copy</param>
		/// <returns>An array of QualifierTypeCollection objects.</returns>
		public static QualifierType[] ToArray(QualifierTypeCollection QualifierTypeCollection)
		{
			// A null collection returns null. The comparison goes through object so no overloaded
			// == applies.
			if ( (object)QualifierTypeCollection == null ) return null;
			return (QualifierType[]) QualifierTypeCollection.InnerList.ToArray(typeof(QualifierType));
		}
		
		/// <summary>
		/// <para>
		/// Creates a collection from an array
		/// </para>
		/// </summary>
		/// <param name="Array">The array of QualifierTypes</param>
		/// <returns>A QualifierTypeCollection object containing the objects from the array.</returns>
		public static QualifierTypeCollection FromArray(QualifierType[] Array)
		{
			QualifierTypeCollection collection = new QualifierTypeCollection();

			// A null array gives back the empty collection, which has no parent because it was
			// made with the parameterless constructor.
			if ( Array == null ) return collection;
			// Each element is added through Add in index order, so with four elements
			// AddToListAndApplyFilters runs four times, for indexes 0 to 3.
			for ( int index = 0; index < Array.GetLength(0); index++) collection.Add(Array[index]);
			return collection;
		}

		/// <summary>
		/// <para>
		/// Adds an item of type QualifierType to the collection.
		/// </para>
		/// </summary>
		/// <param name="QualifierType">The QualifierType to add</param>
		public virtual int Add(QualifierType QualifierType)
		{
			// This is the add path that applies AddToListAndApplyFilters; its int result is
			// returned as is.
			return AddToListAndApplyFilters(QualifierType);
		}
		
		/// <summary>
		/// <para>
		/// Adds an new item of type QualifierType to the collection.
		/// </para>
		/// </summary>
		/// <returns>QualifierType</returns>
		public virtual QualifierType Add()
		{
			// The new QualifierType gets this collection as its constructor argument. It is
			// appended directly to List and returned for the caller to fill.
			QualifierType QualifierType = new QualifierType(this);

			List.Add(QualifierType);
			return QualifierType;
		}

		/// <summary>
		/// <para>
		/// Adds the elements of a QualifierTypeCollection to the current instance of the QualifierTypeCollection
		/// </para>
		/// </summary>
		/// <param name="QualifierTypeCollection">The QualifierTypeCollection to add</param>
		public virtual void AddRange(QualifierTypeCollection QualifierTypeCollection)
		{
			// Asking a null argument for its enumerator throws. Items are cast and appended to
			// List one by one, keeping their order and bypassing Add(item).
			System.Collections.IEnumerator enumerator = QualifierTypeCollection.GetEnumerator();
			while (enumerator.MoveNext())
			{
				QualifierType arrayItem = (QualifierType) enumerator.Current;

				List.Add(arrayItem);
			}
		}

		/// <summary>
		/// <para>
		/// Gets a value indicating if the collection contains the specified instance of QualifierType
		/// </para>
		/// </summary>
		/// <param name="QualifierType">The QualifierType to find</param>
		public virtual bool Contains(QualifierType QualifierType)
		{
			return List.Contains(QualifierType);
		}

		/// <summary>
		/// <para>
		/// Removes a QualifierType from the collection.
		/// </para>
		/// </summary>
		public virtual void Remove(QualifierType QualifierType)
		{
			// The item to drop is located by whatever equality List uses for QualifierType.
			List.Remove(QualifierType);
		}

		/// <summary>
		/// <para>
		/// Inserts an QualifierType to the collection.
		/// <param name="index">The zero based index location to insert the item</param>
		/// <param name="QualifierType">The QualifierType to insert.</param>
		/// </para>
		/// </summary>
		public virtual void Insert(int index, QualifierType QualifierType)
		{
			// Items at index and beyond shift up one place, so inserting x at 2 into [a, b, c]
			// gives [a, b, x, c].
			List.Insert(index, QualifierType);
		}

		/// <summary>
		/// <para>
		/// Returns the index of an instance of QualifierType in the collection.
		/// </para>
		/// </summary>
		public virtual int IndexOf(QualifierType QualifierType)
		{
			return List.IndexOf(QualifierType);
		}


		#region Constructors

		/// <summary>
		/// <para>
		/// Initializes a new instance of AltatecQualifierTypeCollection.
		/// </para>
		/// </summary>
		public QualifierTypeCollection(IEmfXML parentObj) : base(parentObj)
		{
		}
		
		/// <summary>
		/// <para>
		/// Initializes a new instance of AltatecQualifierTypeCollection.
		/// </para>
		/// </summary>
		public QualifierTypeCollection() : base()
		{
		}

		#endregion


		#region IEmfComplexList
		public IEmfXML AddToComplexList()
		{
			// Adds a blank item via Add() and returns it as IEmfXML for callers that work only
			// through IEmfComplexList.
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
			return typeof(QualifierType);
		}

		/// <summary>
		/// <para>
		/// Gets the last element in the collection.
		/// </para>
		/// </summary>
		[System.Xml.Serialization.XmlIgnore()]
		public QualifierType LastInList
		{
			get
			{
				// Two items give index 1. An empty list gives -1, which the indexer rejects with
				// an exception. XmlIgnore keeps the property out of attribute-driven XML.
				return this[base.Count - 1];
			}
		}
		#endregion

		#region Serialization Methods

		/// <summary>
		/// <para>
		/// Serializes current EmfQualifierTypeCollection object into an XML encoded string.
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
		/// Deserializes the XML string into an EmfQualifierTypeCollection object.
		/// </para>
		/// </summary>
		/// <param name="Xml">string</param>
		public static new QualifierTypeCollection FromXml(string Xml)
		{
			#pragma warning disable 0612, 0618
			QualifierTypeCollection result = (QualifierTypeCollection)EmfXMLSerializer.FromXml(Xml, typeof(QualifierTypeCollection));
			#pragma warning restore 0612, 0618

			// Every collection from FromXml has had _DeserializeFixParents called on it with null
			// before it is returned.
			result._DeserializeFixParents(null);

			return result;
		}

		/// <summary>
		/// <para>
		/// Deserializes the XML string into an EmfQualifierTypeCollection object.
		/// </para>
		/// </summary>
		/// <param name="Xml">string</param>
		public static new  QualifierTypeCollection FromXml(string Xml, EmfXmlOptions xmlOptions)
		{
			#pragma warning disable 0612, 0618
			QualifierTypeCollection result = (QualifierTypeCollection)EmfXMLSerializer.FromXml(Xml, typeof(QualifierTypeCollection));
			#pragma warning restore 0612, 0618

			// The options come into play only after parsing. They are set before
			// _DeserializeFixParents, so that call already sees them.
			result._AltatecOpts = xmlOptions;
			result._DeserializeFixParents(null);

			return result;
		}

		/// <summary>
		/// <para>
		/// Deserializes the legacy XML string into an EmfQualifierTypeCollection object.
		/// </para>
		/// </summary>
		/// <param name="Xml">string</param>
		public static new QualifierTypeCollection FromLegacyXml(string Xml, EmfXmlOptions xmlOptions)
		{
			#pragma warning disable 0612, 0618
			return default(QualifierTypeCollection);
			#pragma warning restore 0612, 0618
		}

		/// <summary>
		/// <para>
		/// Deserializes the legacy XML string into an EmfQualifierTypeCollection object.
		/// </para>
		/// </summary>
		/// <param name="Xml">string</param>
		public static new QualifierTypeCollection FromLegacyXml(string Xml)
		{
			#pragma warning disable 0612, 0618
			return default(QualifierTypeCollection);
			#pragma warning restore 0612, 0618
		}
		#endregion
		
		#region IEnumerable<T>

		/// <summary>
		/// <para>
		/// Enumerates this collection.
		/// </para>
		/// </summary>
		public virtual System.Collections.Generic.IEnumerator<global::Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37.QualifierType> GetEnumerator()
		{
			// Casting happens lazily as the iterator advances, so an element of the wrong type
			// fails only when it is reached.
			foreach (object item in InnerList)
			{
				yield return (QualifierType)item;
			}
		}		
		#endregion
	}



	#endregion
}
