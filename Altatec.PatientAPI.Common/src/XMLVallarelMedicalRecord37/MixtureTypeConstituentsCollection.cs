/*
 * Holds MixtureTypeConstituents entries in an ordered list on the shared XML collection base, with
 * typed indexing, search, insert and removal. Only Add(item) passes through
 * AddToListAndApplyFilters. Add(), Insert, AddRange and the indexer setter put entries on the list
 * directly, and Add() also makes this collection the parent of the item it creates.
 * EmfXMLSerializer carries the list to and from XML. After reading, FromXml stores any given
 * options and then calls _DeserializeFixParents with a null parent, in that order.
 */
using System;
using System.Collections;
using Altatec.MessageFramework.Xml; //Required for sub-classing

namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37 // for objects
{

	///<summary>
	///A strongly-typed collection of <see cref="MixtureTypeConstituents"/> objects. <br />Constituents of a type of Mixture
	///</summary>
	[Serializable()]
	public class MixtureTypeConstituentsCollection : EmfXmlBaseCollection , System.Collections.Generic.IEnumerable<MixtureTypeConstituents>, Altatec.MessageFramework.Xml.IEmfComplexList
	{
		///<summary>
		/// Gets or sets the <see cref="MixtureTypeConstituents"/> at the specified index.
		///</summary>
		public virtual MixtureTypeConstituents this[int index] 
		{
			get { return (MixtureTypeConstituents) List[index];}
			// Assigning here replaces the entry in place without AddToListAndApplyFilters, so
			// filters that Add(item) would run are not applied to the new value.
			set { List[index] = value;} 
		}

#region converted from an Array; don't change for Array

		/// <summary>
		/// Converts a <see cref="MixtureTypeConstituentsCollection"/> to an array of <see cref="MixtureTypeConstituents"/> objects
		/// </summary>
		public static MixtureTypeConstituents[] ToArray(MixtureTypeConstituentsCollection MixtureTypeConstituentsCollection)
		{
			// A null collection gives null, not an empty array. FromArray takes the opposite line
			// and turns a null array into an empty collection.
			if(MixtureTypeConstituentsCollection == null) return null;
			return (MixtureTypeConstituents[]) MixtureTypeConstituentsCollection.InnerList.ToArray(typeof(MixtureTypeConstituents));
		}
		/// <summary>
		/// Converts an array of <see cref="MixtureTypeConstituents"/> objects to a <see cref="MixtureTypeConstituentsCollection"/>
		/// </summary>
		public static MixtureTypeConstituentsCollection FromArray(MixtureTypeConstituents[] Array)
		{
			MixtureTypeConstituentsCollection MixtureTypeConstituentsCollection = new MixtureTypeConstituentsCollection();
			if(Array == null) return MixtureTypeConstituentsCollection;
			// Each element is added in array order through Add(item), so two elements take indices
			// 0 and 1 when the filters let both through.
			for(int i = 0;i < Array.GetLength(0);i++) MixtureTypeConstituentsCollection.Add(Array[i]);
			return MixtureTypeConstituentsCollection;
		}
#endregion

		///<summary>
		/// Adds a <see cref="MixtureTypeConstituents"/> to the current <see cref="MixtureTypeConstituentsCollection"/>
		///</summary>
/// <returns>An integer value equal to the index of the newly added <see cref="MixtureTypeConstituents"/></returns>
		public virtual int Add(MixtureTypeConstituents MixtureTypeConstituents)
		{
			// This is the only add path that calls the base's AddToListAndApplyFilters, and the
			// index returned is the one that method reports.
			return AddToListAndApplyFilters(MixtureTypeConstituents);
		}
		
		///<summary>
		/// Adds an <see cref="MixtureTypeConstituents"/> object to the end of the <see cref="MixtureTypeConstituentsCollection"/>.
		///</summary>
/// <returns>a reference to the newly added <see cref="MixtureTypeConstituents"/>.</returns>
		public virtual MixtureTypeConstituents Add()
		{
			MixtureTypeConstituents MixtureTypeConstituents = new MixtureTypeConstituents(this);
			List.Add(MixtureTypeConstituents);
			return MixtureTypeConstituents;
		}		

		///<summary>
        /// Adds an <see cref="MixtureTypeConstituentsCollection"/> with items of type <see cref="MixtureTypeConstituents"/> to the end of the current <see cref="MixtureTypeConstituentsCollection"/>.
		///</summary>
		public virtual void AddRange(MixtureTypeConstituentsCollection MixtureTypeConstituentsCollection)
		{
			// A null argument fails on this call. Every item is then appended directly with
			// List.Add, so the filters of Add(item) do not run and the items keep whatever parent
			// they already had.
			System.Collections.IEnumerator e = MixtureTypeConstituentsCollection.GetEnumerator();
			while (e.MoveNext())
			{
				MixtureTypeConstituents item = (MixtureTypeConstituents) e.Current;
				List.Add(item);
			}
		}

		///<summary>
		/// Determines if the current <see cref="MixtureTypeConstituentsCollection"/> contains a specific <see cref="MixtureTypeConstituents"/>.
		///</summary>
/// <returns>True if the <see cref="MixtureTypeConstituentsCollection"/> contains the <see cref="MixtureTypeConstituents"/>; otherwise, false.</returns>
		public virtual bool Contains(MixtureTypeConstituents MixtureTypeConstituents)
		{
			return List.Contains(MixtureTypeConstituents);
		}
		
		///<summary>
		/// Removes the specified <see cref="MixtureTypeConstituents"/> from the collection.
		///</summary>
		public virtual void Remove(MixtureTypeConstituents MixtureTypeConstituents)
		{
			List.Remove(MixtureTypeConstituents);
		}

		///<summary>
		///Inserts a <see cref="MixtureTypeConstituents"/> into the collection at the specified location.
		///</summary>
		///<param name="index">The zero-based index location at which <paramref name="MixtureTypeConstituents"/> should be inserted.</param>
		///<param name="MixtureTypeConstituents">The <see cref="MixtureTypeConstituents"/> to insert. The value can be null.</param>
		///<remarks>
		/// When an element is inserted into a collection at an index other than the end of the collection, all items at that index and above are shifted up one position.
		///</remarks>
		public virtual void Insert(int index, MixtureTypeConstituents MixtureTypeConstituents) 
		{
			List.Insert(index, MixtureTypeConstituents);
		}
		///<summary>
		///Returns the zero-based index of the first occurrence of the <see cref="MixtureTypeConstituents"/> value in the <see cref="MixtureTypeConstituentsCollection"/>
		///</summary>
		///<param name="MixtureTypeConstituents">The <see cref="MixtureTypeConstituents"/> object to locate. The value can be null.</param>
		///<returns>
		/// The zero-based index of the first occurrence of the <see cref="MixtureTypeConstituents"/> value in the <see cref="MixtureTypeConstituentsCollection"/>, if found; otherwise, -1.
		///</returns>
		public virtual int IndexOf(MixtureTypeConstituents MixtureTypeConstituents) 
		{
			return List.IndexOf(MixtureTypeConstituents);
		}

		public MixtureTypeConstituentsCollection(IEmfXML parentObj) : base(parentObj){}
		public MixtureTypeConstituentsCollection() : base(null){}
		/// <summary>
		/// This satisfies IEmfComplexList: it builds a new item already parented to this collection
		/// through Add() and returns it typed as IEmfXML.
		/// </summary>
		public IEmfXML AddToComplexList() { return Add();}
		public override Type _GetArrayType() { return typeof(MixtureTypeConstituents); }

		///<summary>
		/// Gets the last item in the <see cref="MixtureTypeConstituentsCollection"/>.
		///</summary>
		[System.Xml.Serialization.XmlIgnore]
		public MixtureTypeConstituents LastInList
		{
			get
			{
				return this[this.Count - 1];
			}
		}

		public virtual string Xml
		{
			get
			{
				// The runtime type is passed rather than the declared one, so a subclass of this
				// collection is written out as itself.
				return EmfXMLSerializer.ToXml(this, this.GetType());
			}
			
		}

		public static MixtureTypeConstituentsCollection FromXml(string Xml)
		{
			MixtureTypeConstituentsCollection XmlOut = (MixtureTypeConstituentsCollection) EmfXMLSerializer.FromXml(Xml, typeof(MixtureTypeConstituentsCollection));
			XmlOut._DeserializeFixParents(null);
			return XmlOut;
		}

		public static MixtureTypeConstituentsCollection FromXml(string Xml, EmfXmlOptions xmlOptions )
		{
			MixtureTypeConstituentsCollection XmlOut = (MixtureTypeConstituentsCollection) EmfXMLSerializer.FromXml(Xml, typeof(MixtureTypeConstituentsCollection));
			// The options are stored on the collection before the parent fix-up call, so they are
			// already set when that pass runs.
			XmlOut._AltatecOpts = xmlOptions;
			XmlOut._DeserializeFixParents(null);
			return XmlOut;
		}
		
		public static MixtureTypeConstituentsCollection FromLegacyXml(string Xml, EmfXmlOptions xmlOptions)
		{
			
			return null;
		}
		public static MixtureTypeConstituentsCollection FromLegacyXml(string Xml)
		{
			
			return null;
		}
		public virtual new System.Collections.Generic.IEnumerator<MixtureTypeConstituents> GetEnumerator() 
		{
			// The typed enumerator walks InnerList and casts each element to
			// MixtureTypeConstituents as it yields it. It hides the base's untyped GetEnumerator
			// for callers that hold this collection type.
			foreach (MixtureTypeConstituents _t in InnerList)
			 yield return _t;
		}
	}
}
