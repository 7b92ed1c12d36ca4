/*
 * Keeps MixtureItemType entries in an ordered list on the shared XML collection base and gives
 * typed access to them. Entries reach the list in two ways: Add(item) goes through the base's
 * AddToListAndApplyFilters, while Add(), Insert, AddRange and the indexer setter write to the list
 * directly. Add() and AddToComplexList create each new item with this collection as its parent.
 * The Xml property writes the whole list through EmfXMLSerializer. FromXml reads it back the same
 * way, then calls _DeserializeFixParents with a null parent before returning it.
 */
using System;
using System.Collections;
using Altatec.MessageFramework.Xml; //Required for sub-classing

namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37 // for objects
{

	///<summary>
	///A strongly-typed collection of <see cref="MixtureItemType"/> objects. <br />A type which represents a generic item of Mixture
	///</summary>
	[Serializable()]
	public class MixtureItemTypeCollection : EmfXmlBaseCollection , System.Collections.Generic.IEnumerable<MixtureItemType>, Altatec.MessageFramework.Xml.IEmfComplexList
	{
		///<summary>
		/// Gets or sets the <see cref="MixtureItemType"/> at the specified index.
		///</summary>
		public virtual MixtureItemType this[int index] 
		{
			get { return (MixtureItemType) List[index];}
			// The setter writes straight to the list, so a value placed here skips the filters
			// that Add(item) applies.
			set { List[index] = value;} 
		}

#region converted from an Array; don't change for Array

		/// <summary>
		/// Converts a <see cref="MixtureItemTypeCollection"/> to an array of <see cref="MixtureItemType"/> objects
		/// </summary>
		public static MixtureItemType[] ToArray(MixtureItemTypeCollection MixtureItemTypeCollection)
		{
			if(MixtureItemTypeCollection == null) return null;
			// ToArray with an element type builds an array of that type in list order, so a
			// collection of three items gives an array of length 3 with the same items at indices
			// 0 to 2.
			return (MixtureItemType[]) MixtureItemTypeCollection.InnerList.ToArray(typeof(MixtureItemType));
		}
		/// <summary>
		/// Converts an array of <see cref="MixtureItemType"/> objects to a <see cref="MixtureItemTypeCollection"/>
		/// </summary>
		public static MixtureItemTypeCollection FromArray(MixtureItemType[] Array)
		{
			MixtureItemTypeCollection MixtureItemTypeCollection = new MixtureItemTypeCollection();
			if(Array == null) return MixtureItemTypeCollection;
			// GetLength(0) is the length of this one-dimensional array. Each element goes through
			// Add(item), so the base's filters apply here, unlike in AddRange.
			for(int i = 0;i < Array.GetLength(0);i++) MixtureItemTypeCollection.Add(Array[i]);
			return MixtureItemTypeCollection;
		}
#endregion

		///<summary>
		/// Adds a <see cref="MixtureItemType"/> to the current <see cref="MixtureItemTypeCollection"/>
		///</summary>
/// <returns>An integer value equal to the index of the newly added <see cref="MixtureItemType"/></returns>
		public virtual int Add(MixtureItemType MixtureItemType)
		{
			return AddToListAndApplyFilters(MixtureItemType);
		}
		
		///<summary>
		/// Adds an <see cref="MixtureItemType"/> object to the end of the <see cref="MixtureItemTypeCollection"/>.
		///</summary>
/// <returns>a reference to the newly added <see cref="MixtureItemType"/>.</returns>
		public virtual MixtureItemType Add()
		{
			// Passing this gives the new item its parent link when it is built, so the caller can
			// fill in the returned reference while it already sits in the list.
			MixtureItemType MixtureItemType = new MixtureItemType(this);
			List.Add(MixtureItemType);
			return MixtureItemType;
		}		

		///<summary>
        /// Adds an <see cref="MixtureItemTypeCollection"/> with items of type <see cref="MixtureItemType"/> to the end of the current <see cref="MixtureItemTypeCollection"/>.
		///</summary>
		public virtual void AddRange(MixtureItemTypeCollection MixtureItemTypeCollection)
		{
			System.Collections.IEnumerator e = MixtureItemTypeCollection.GetEnumerator();
			while (e.MoveNext())
			{
				MixtureItemType item = (MixtureItemType) e.Current;
				List.Add(item);
			}
		}

		///<summary>
		/// Determines if the current <see cref="MixtureItemTypeCollection"/> contains a specific <see cref="MixtureItemType"/>.
		///</summary>
/// <returns>True if the <see cref="MixtureItemTypeCollection"/> contains the <see cref="MixtureItemType"/>; otherwise, false.</returns>
		public virtual bool Contains(MixtureItemType MixtureItemType)
		{
			return List.Contains(MixtureItemType);
		}
		
		///<summary>
		/// Removes the specified <see cref="MixtureItemType"/> from the collection.
		///</summary>
		public virtual void Remove(MixtureItemType MixtureItemType)
		{
			List.Remove(MixtureItemType);
		}

		///<summary>
		///Inserts a <see cref="MixtureItemType"/> into the collection at the specified location.
		///</summary>
		///<param name="index">The zero-based index location at which <paramref name="MixtureItemType"/> should be inserted.</param>
		///<param name="MixtureItemType">The <see cref="MixtureItemType"/> to insert. The value can be null.</param>
		///<remarks>
		/// When an element is inserted into a collection at an index other than the end of the collection, all items at that index and above are shifted up one position.
		///</remarks>
		public virtual void Insert(int index, MixtureItemType MixtureItemType) 
		{
			List.Insert(index, MixtureItemType);
		}
		///<summary>
		///Returns the zero-based index of the first occurrence of the <see cref="MixtureItemType"/> value in the <see cref="MixtureItemTypeCollection"/>
		///</summary>
		///<param name="MixtureItemType">The <see cref="MixtureItemType"/> object to locate. The value can be null.</param>
		///<returns>
		/// The zero-based index of the first occurrence of the <see cref="MixtureItemType"/> value in the <see cref="MixtureItemTypeCollection"/>, if found; otherwise, -1.
		///</returns>
		public virtual int IndexOf(MixtureItemType MixtureItemType) 
		{
			return List.IndexOf(MixtureItemType);
		}

		public MixtureItemTypeCollection(IEmfXML parentObj) : base(parentObj){}
		public MixtureItemTypeCollection() : base(null){}
		public IEmfXML AddToComplexList() { return Add();}
		public override Type _GetArrayType() { return typeof(MixtureItemType); }

		///<summary>
		/// Gets the last item in the <see cref="MixtureItemTypeCollection"/>.
		///</summary>
		[System.Xml.Serialization.XmlIgnore]
		public MixtureItemType LastInList
		{
			get
			{
				// On an empty collection Count - 1 is -1, so the indexer is asked for index -1 and
				// nothing is found. XmlIgnore keeps this helper out of the serialized XML.
				return this[this.Count - 1];
			}
		}

		public virtual string Xml
		{
			get
			{
				return EmfXMLSerializer.ToXml(this, this.GetType());
			}
			
		}

		public static MixtureItemTypeCollection FromXml(string Xml)
		{
			// The serializer's result is cast back to this collection type.
			// _DeserializeFixParents(null) then runs with no parent above it, which makes the read
			// collection the root.
			MixtureItemTypeCollection XmlOut = (MixtureItemTypeCollection) EmfXMLSerializer.FromXml(Xml, typeof(MixtureItemTypeCollection));
			XmlOut._DeserializeFixParents(null);
			return XmlOut;
		}

		public static MixtureItemTypeCollection FromXml(string Xml, EmfXmlOptions xmlOptions )
		{
			MixtureItemTypeCollection XmlOut = (MixtureItemTypeCollection) EmfXMLSerializer.FromXml(Xml, typeof(MixtureItemTypeCollection));
			XmlOut._AltatecOpts = xmlOptions;
			XmlOut._DeserializeFixParents(null);
			return XmlOut;
		}
		
		public static MixtureItemTypeCollection FromLegacyXml(string Xml, EmfXmlOptions xmlOptions)
		{
			
			return null;
		}
		public static MixtureItemTypeCollection FromLegacyXml(string Xml)
		{
			
			return null;
		}
		public virtual new System.Collections.Generic.IEnumerator<MixtureItemType> GetEnumerator() 
		{
			// This hides the base enumerator with a typed one. Each InnerList element is cast to
			// MixtureItemType as it is yielded, and a foreach over this collection type uses this
			// version.
			foreach (MixtureItemType _t in InnerList)
			 yield return _t;
		}
	}
}
