/*
 * Wraps EmfXmlBaseCollection as an ordered, typed list of PolicyListTypePolicyType items. Every
 * read casts the untyped List entry back to that type. Writes take two routes: Add(item) and
 * FromArray pass each item through AddToListAndApplyFilters, while Add(), AddRange, Insert and the
 * indexer store straight into List. Static ToArray and FromArray move items to and from typed
 * arrays. Xml and FromXml round-trip the list as XML through EmfXMLSerializer, and FromXml then
 * runs _DeserializeFixParents before returning. AddToComplexList exposes creation of a blank item
 * to code that sees only IEmfComplexList.
 */
namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37
{
	using System;
	using System.Collections;
	using Altatec.MessageFramework.Xml;


	#region PolicyListTypePolicyTypeCollection Class

	/// <summary>
	/// <para>
	/// A collection of elements of type PolicyListTypePolicyType
	/// </para>
	/// </summary>
	[Serializable]
	public class PolicyListTypePolicyTypeCollection : EmfXmlBaseCollection,
		System.Collections.Generic.IEnumerable<global::Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37.PolicyListTypePolicyType>,
		IEmfComplexList
	{

		/// <summary>
		/// <para>
		/// Gets / sets the element at the specified index of type PolicyListTypePolicyType
		/// </para>
		/// </summary>
		public virtual PolicyListTypePolicyType this[int index]
		{
			get
			{
				// The cast runs on every access, so a stored object that is not a
				// PolicyListTypePolicyType throws InvalidCastException here.
				return ( (PolicyListTypePolicyType)List[index] );
			}
			set
			{
				// The assignment replaces the element at index without passing through
				// AddToListAndApplyFilters.
				List[index] = value;
			}
		}

		/// <summary>
		/// <para>
		/// Copies the collection to an array
		/// </para>
		/// </summary>
		/// <param name="PolicyListTypePolicyTypeCollection">The PolicyListTypePolicyTypeCollection to copy</param>
		/// <returns>An array of PolicyListTypePolicyTypeCollection objects.</returns>
		public static PolicyListTypePolicyType[] ToArray(PolicyListTypePolicyTypeCollection PolicyListTypePolicyTypeCollection)
		{
			// Comparing as object keeps any overloaded == out of the null test. A null collection
			// yields null, not a zero-length array.
			if ( (object)PolicyListTypePolicyTypeCollection == null ) return null;
			// The element type handed to InnerList.ToArray is what makes the cast to
			// PolicyListTypePolicyType[] valid. Order follows the list, so items [p, q] give an
			// array with p at 0 and q at 1.
			return (PolicyListTypePolicyType[]) PolicyListTypePolicyTypeCollection.InnerList.ToArray(typeof(PolicyListTypePolicyType));
		}
		
		/// <summary>
		/// <para>
		/// Creates a collection from an array
		/// </para>
		/// </summary>
		/// <param name="Array">The array of PolicyListTypePolicyTypes</param>
		/// <returns>A PolicyListTypePolicyTypeCollection object containing the objects from the array.</returns>
		public static PolicyListTypePolicyTypeCollection FromArray(PolicyListTypePolicyType[] Array)
		{
			PolicyListTypePolicyTypeCollection collection = new PolicyListTypePolicyTypeCollection();

			// A null array returns the empty, parentless collection just created, rather than
			// null.
			if ( Array == null ) return collection;
			// Items are added one by one through Add in index order, so each goes through
			// AddToListAndApplyFilters. GetLength(0) equals the length of this one-dimensional
			// array.
			for ( int index = 0; index < Array.GetLength(0); index++) collection.Add(Array[index]);
			return collection;
		}

		/// <summary>
		/// <para>
		/// Adds an item of type PolicyListTypePolicyType to the collection.
		/// </para>
		/// </summary>
		/// <param name="PolicyListTypePolicyType">The PolicyListTypePolicyType to add</param>
		public virtual int Add(PolicyListTypePolicyType PolicyListTypePolicyType)
		{
			// The returned int comes unchanged from AddToListAndApplyFilters.
			return AddToListAndApplyFilters(PolicyListTypePolicyType);
		}
		
		/// <summary>
		/// <para>
		/// Adds an new item of type PolicyListTypePolicyType to the collection.
		/// </para>
		/// </summary>
		/// <returns>PolicyListTypePolicyType</returns>
		public virtual PolicyListTypePolicyType Add()
		{
			// The new item is constructed with this collection as its argument and returned after
			// appending, so the caller can set its fields afterwards.
			PolicyListTypePolicyType PolicyListTypePolicyType = new PolicyListTypePolicyType(this);

			// Appended directly to List, so AddToListAndApplyFilters does not see this item.
			List.Add(PolicyListTypePolicyType);
			return PolicyListTypePolicyType;
		}

		/// <summary>
		/// <para>
		/// Adds the elements of a PolicyListTypePolicyTypeCollection to the current instance of the PolicyListTypePolicyTypeCollection
		/// </para>
		/// </summary>
		/// <param name="PolicyListTypePolicyTypeCollection">The PolicyListTypePolicyTypeCollection to add</param>
		public virtual void AddRange(PolicyListTypePolicyTypeCollection PolicyListTypePolicyTypeCollection)
		{
			// The typed GetEnumerator of the argument is used, so a null argument throws at once.
			// Each item is cast and added straight to List in order.
			System.Collections.IEnumerator enumerator = PolicyListTypePolicyTypeCollection.GetEnumerator();
			while (enumerator.MoveNext())
			{
				PolicyListTypePolicyType arrayItem = (PolicyListTypePolicyType) enumerator.Current;

				List.Add(arrayItem);
			}
		}

		/// <summary>
		/// <para>
		/// Gets a value indicating if the collection contains the specified instance of PolicyListTypePolicyType
		/// </para>
		/// </summary>
		/// <param name="PolicyListTypePolicyType">The PolicyListTypePolicyType to find</param>
		public virtual bool Contains(PolicyListTypePolicyType PolicyListTypePolicyType)
		{
			// Contains, Remove and IndexOf all match items by whatever equality List applies to
			// the element.
			return List.Contains(PolicyListTypePolicyType);
		}

		/// <summary>
		/// <para>
		/// Removes a PolicyListTypePolicyType from the collection.
		/// </para>
		/// </summary>
		public virtual void Remove(PolicyListTypePolicyType PolicyListTypePolicyType)
		{
			List.Remove(PolicyListTypePolicyType);
		}

		/// <summary>
		/// <para>
		/// Inserts an PolicyListTypePolicyType to the collection.
		/// <param name="index">The zero based index location to insert the item</param>
		/// <param name="PolicyListTypePolicyType">The PolicyListTypePolicyType to insert.</param>
		/// </para>
		/// </summary>
		public virtual void Insert(int index, PolicyListTypePolicyType PolicyListTypePolicyType)
		{
			// The zero-based index shifts later items up by one, so inserting x at 0 into [a, b]
			// gives [x, a, b]. The item goes directly into List.
			List.Insert(index, PolicyListTypePolicyType);
		}

		/// <summary>
		/// <para>
		/// Returns the index of an instance of PolicyListTypePolicyType in the collection.
		/// </para>
		/// </summary>
		public virtual int IndexOf(PolicyListTypePolicyType PolicyListTypePolicyType)
		{
			return List.IndexOf(PolicyListTypePolicyType);
		}


		#region Constructors

		/// <summary>
		/// <para>
		/// Initializes a new instance of AltatecPolicyListTypePolicyTypeCollection.
		/// </para>
		/// </summary>
		public PolicyListTypePolicyTypeCollection(IEmfXML parentObj) : base(parentObj)
		{
		}
		
		/// <summary>
		/// <para>
		/// Initializes a new instance of AltatecPolicyListTypePolicyTypeCollection.
		/// </para>
		/// </summary>
		public PolicyListTypePolicyTypeCollection() : base()
		{
		}

		#endregion


		#region IEmfComplexList
		public IEmfXML AddToComplexList()
		{
			// Creates and appends a blank item through Add() and returns it as IEmfXML, so callers
			// that know only IEmfComplexList can populate it.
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
			// Supplies the concrete element type through the overridden base member.
			return typeof(PolicyListTypePolicyType);
		}

		/// <summary>
		/// <para>
		/// Gets the last element in the collection.
		/// </para>
		/// </summary>
		[System.Xml.Serialization.XmlIgnore()]
		public PolicyListTypePolicyType LastInList
		{
			get
			{
				// For 5 items this reads index 4. An empty list requests index -1, and the indexer
				// throws. XmlIgnore keeps this derived property out of attribute-driven XML
				// output.
				return this[base.Count - 1];
			}
		}
		#endregion

		#region Serialization Methods

		/// <summary>
		/// <para>
		/// Serializes current EmfPolicyListTypePolicyTypeCollection object into an XML encoded string.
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
		/// Deserializes the XML string into an EmfPolicyListTypePolicyTypeCollection object.
		/// </para>
		/// </summary>
		/// <param name="Xml">string</param>
		public static new PolicyListTypePolicyTypeCollection FromXml(string Xml)
		{
			#pragma warning disable 0612, 0618
			// The result of EmfXMLSerializer.FromXml is cast to this type, so XML that yields a
			// different type throws InvalidCastException here.
			PolicyListTypePolicyTypeCollection result = (PolicyListTypePolicyTypeCollection)EmfXMLSerializer.FromXml(Xml, typeof(PolicyListTypePolicyTypeCollection));
			#pragma warning restore 0612, 0618

			// _DeserializeFixParents is called with null on every deserialized result before it is
			// returned, so callers always get it after that step.
			result._DeserializeFixParents(null);

			return result;
		}

		/// <summary>
		/// <para>
		/// Deserializes the XML string into an EmfPolicyListTypePolicyTypeCollection object.
		/// </para>
		/// </summary>
		/// <param name="Xml">string</param>
		public static new  PolicyListTypePolicyTypeCollection FromXml(string Xml, EmfXmlOptions xmlOptions)
		{
			#pragma warning disable 0612, 0618
			// Parsing ignores xmlOptions and works exactly like the one-argument overload.
			PolicyListTypePolicyTypeCollection result = (PolicyListTypePolicyTypeCollection)EmfXMLSerializer.FromXml(Xml, typeof(PolicyListTypePolicyTypeCollection));
			#pragma warning restore 0612, 0618

			// The options are attached before _DeserializeFixParents runs, so they are already on
			// the collection during that call.
			result._AltatecOpts = xmlOptions;
			result._DeserializeFixParents(null);

			return result;
		}

		/// <summary>
		/// <para>
		/// Deserializes the legacy XML string into an EmfPolicyListTypePolicyTypeCollection object.
		/// </para>
		/// </summary>
		/// <param name="Xml">string</param>
		public static new PolicyListTypePolicyTypeCollection FromLegacyXml(string Xml, EmfXmlOptions xmlOptions)
		{
			#pragma warning disable 0612, 0618
			return default(PolicyListTypePolicyTypeCollection);
			#pragma warning restore 0612, 0618
		}

		/// <summary>
		/// <para>
		/// Deserializes the legacy XML string into an EmfPolicyListTypePolicyTypeCollection object.
		/// </para>
		/// </summary>
		/// <param name="Xml">string</param>
		public static new PolicyListTypePolicyTypeCollection FromLegacyXml(string Xml)
		{
			#pragma warning disable 0612, 0618
			return default(PolicyListTypePolicyTypeCollection);
			#pragma warning restore 0612, 0618
		}
		#endregion
		
		#region IEnumerable<T>

		/// <summary>
		/// <para>
		/// Enumerates this collection.
		/// </para>
		/// </summary>
		public virtual System.Collections.Generic.IEnumerator<global::Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37.PolicyListTypePolicyType> GetEnumerator()
		{
			// Enumeration is deferred: each element is cast only as MoveNext reaches it, so a
			// wrong-typed entry throws partway through iteration.
			foreach (object item in InnerList)
			{
				yield return (PolicyListTypePolicyType)item;
			}
		}		
		#endregion
	}



	#endregion
}
