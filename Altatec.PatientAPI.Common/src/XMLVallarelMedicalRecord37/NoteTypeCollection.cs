/*
 * Holds NoteType entries in an ordered list on the shared XML collection base, with typed add,
 * insert, search, removal and array conversion. Add(item) routes through the base's filtering add.
 * Add() instead creates a note parented to this collection and appends it directly. The Xml
 * property and FromXml round-trip the list through EmfXMLSerializer, and every read ends with
 * _DeserializeFixParents(null), so the result is treated as a root.
 */
using System;
using System.Collections;
using Altatec.MessageFramework.Xml; //Required for sub-classing

namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37 // for objects
{

	///<summary>
	///A strongly-typed collection of <see cref="NoteType"/> objects. <br />A piece of text, optionally associated with a codable concept. Also includes items such as undeleted indicators and correction/retraction/deletion identifiers which are specific 
	///</summary>
	[Serializable()]
	public class NoteTypeCollection : EmfXmlBaseCollection , System.Collections.Generic.IEnumerable<NoteType>, Altatec.MessageFramework.Xml.IEmfComplexList
	{
		///<summary>
		/// Gets or sets the <see cref="NoteType"/> at the specified index.
		///</summary>
		public virtual NoteType this[int index] 
		{
			get { return (NoteType) List[index];}
			set { List[index] = value;} 
		}

#region converted from an Array; don't change for Array

		/// <summary>
		/// Converts a <see cref="NoteTypeCollection"/> to an array of <see cref="NoteType"/> objects
		/// </summary>
		public static NoteType[] ToArray(NoteTypeCollection NoteTypeCollection)
		{
			// A null collection gives null. Otherwise InnerList is copied into a NoteType array of
			// the same length and order.
			if(NoteTypeCollection == null) return null;
			return (NoteType[]) NoteTypeCollection.InnerList.ToArray(typeof(NoteType));
		}
		/// <summary>
		/// Converts an array of <see cref="NoteType"/> objects to a <see cref="NoteTypeCollection"/>
		/// </summary>
		public static NoteTypeCollection FromArray(NoteType[] Array)
		{
			NoteTypeCollection NoteTypeCollection = new NoteTypeCollection();
			if(Array == null) return NoteTypeCollection;
			for(int i = 0;i < Array.GetLength(0);i++) NoteTypeCollection.Add(Array[i]);
			return NoteTypeCollection;
		}
#endregion

		///<summary>
		/// Adds a <see cref="NoteType"/> to the current <see cref="NoteTypeCollection"/>
		///</summary>
/// <returns>An integer value equal to the index of the newly added <see cref="NoteType"/></returns>
		public virtual int Add(NoteType NoteType)
		{
			// This passes through the base's AddToListAndApplyFilters, unlike Insert, AddRange and
			// the indexer, which write to the list directly.
			return AddToListAndApplyFilters(NoteType);
		}
		
		///<summary>
		/// Adds an <see cref="NoteType"/> object to the end of the <see cref="NoteTypeCollection"/>.
		///</summary>
/// <returns>a reference to the newly added <see cref="NoteType"/>.</returns>
		public virtual NoteType Add()
		{
			// The note is built with this collection as its parent before it is appended, so it is
			// linked in from the start.
			NoteType NoteType = new NoteType(this);
			List.Add(NoteType);
			return NoteType;
		}		

		///<summary>
        /// Adds an <see cref="NoteTypeCollection"/> with items of type <see cref="NoteType"/> to the end of the current <see cref="NoteTypeCollection"/>.
		///</summary>
		public virtual void AddRange(NoteTypeCollection NoteTypeCollection)
		{
			// The source is enumerated through its typed enumerator, and each note is appended as
			// is, without filters and without a new parent.
			System.Collections.IEnumerator e = NoteTypeCollection.GetEnumerator();
			while (e.MoveNext())
			{
				NoteType item = (NoteType) e.Current;
				List.Add(item);
			}
		}

		///<summary>
		/// Determines if the current <see cref="NoteTypeCollection"/> contains a specific <see cref="NoteType"/>.
		///</summary>
/// <returns>True if the <see cref="NoteTypeCollection"/> contains the <see cref="NoteType"/>; otherwise, false.</returns>
		public virtual bool Contains(NoteType NoteType)
		{
			return List.Contains(NoteType);
		}
		
		///<summary>
		/// Removes the specified <see cref="NoteType"/> from the collection.
		///</summary>
		public virtual void Remove(NoteType NoteType)
		{
			List.Remove(NoteType);
		}

		///<summary>
		///Inserts a <see cref="NoteType"/> into the collection at the specified location.
		///</summary>
		///<param name="index">The zero-based index location at which <paramref name="NoteType"/> should be inserted.</param>
		///<param name="NoteType">The <see cref="NoteType"/> to insert. The value can be null.</param>
		///<remarks>
		/// When an element is inserted into a collection at an index other than the end of the collection, all items at that index and above are shifted up one position.
		///</remarks>
		public virtual void Insert(int index, NoteType NoteType) 
		{
			List.Insert(index, NoteType);
		}
		///<summary>
		///Returns the zero-based index of the first occurrence of the <see cref="NoteType"/> value in the <see cref="NoteTypeCollection"/>
		///</summary>
		///<param name="NoteType">The <see cref="NoteType"/> object to locate. The value can be null.</param>
		///<returns>
		/// The zero-based index of the first occurrence of the <see cref="NoteType"/> value in the <see cref="NoteTypeCollection"/>, if found; otherwise, -1.
		///</returns>
		public virtual int IndexOf(NoteType NoteType) 
		{
			// Matching uses the list's equality test, so for notes that do not override Equals
			// only the same instance is found. A missing note gives -1.
			return List.IndexOf(NoteType);
		}

		/// <summary>
		/// The parent object is handed to the base so that the collection hangs under its owner.
		/// The parameterless form passes null, which gives a root collection.
		/// </summary>
		public NoteTypeCollection(IEmfXML parentObj) : base(parentObj){}
		public NoteTypeCollection() : base(null){}
		public IEmfXML AddToComplexList() { return Add();}
		public override Type _GetArrayType() { return typeof(NoteType); }

		///<summary>
		/// Gets the last item in the <see cref="NoteTypeCollection"/>.
		///</summary>
		[System.Xml.Serialization.XmlIgnore]
		public NoteType LastInList
		{
			get
			{
				// An empty collection makes this index -1, so no last note exists to return.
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

		public static NoteTypeCollection FromXml(string Xml)
		{
			// If the XML holds a different root type, this cast fails. After the cast, the parent
			// fix-up starts from null.
			NoteTypeCollection XmlOut = (NoteTypeCollection) EmfXMLSerializer.FromXml(Xml, typeof(NoteTypeCollection));
			XmlOut._DeserializeFixParents(null);
			return XmlOut;
		}

		public static NoteTypeCollection FromXml(string Xml, EmfXmlOptions xmlOptions )
		{
			NoteTypeCollection XmlOut = (NoteTypeCollection) EmfXMLSerializer.FromXml(Xml, typeof(NoteTypeCollection));
			XmlOut._AltatecOpts = xmlOptions;
			XmlOut._DeserializeFixParents(null);
			return XmlOut;
		}
		
		public static NoteTypeCollection FromLegacyXml(string Xml, EmfXmlOptions xmlOptions)
		{
			
			return null;
		}
		public static NoteTypeCollection FromLegacyXml(string Xml)
		{
			
			return null;
		}
		public virtual new System.Collections.Generic.IEnumerator<NoteType> GetEnumerator() 
		{
			foreach (NoteType _t in InnerList)
			 yield return _t;
		}
	}
}
