/*
 * Keeps PathologyInvestigationType entries in an ordered list on the shared XML collection base
 * and exposes typed list operations over it. New entries enter either through Add(item), which
 * calls the base's AddToListAndApplyFilters, or directly through Add(), Insert, AddRange and the
 * indexer. Add() and AddToComplexList also set this collection as the parent of what they create.
 * Conversion to XML goes through EmfXMLSerializer with the runtime type. Reading back casts the
 * result, optionally stores options, then calls _DeserializeFixParents(null).
 */
using System;
using System.Collections;
using Altatec.MessageFramework.Xml; //Required for sub-classing

namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37 // for objects
{

	///<summary>
	///A strongly-typed collection of <see cref="PathologyInvestigationType"/> objects. <br />A representation of a clinical laboratory Pathology Specimen prior to Reporting-on, which may or may not have been requested by the receipient
	///</summary>
	[Serializable()]
	public class PathologyInvestigationTypeCollection : EmfXmlBaseCollection , System.Collections.Generic.IEnumerable<PathologyInvestigationType>, Altatec.MessageFramework.Xml.IEmfComplexList
	{
		///<summary>
		/// Gets or sets the <see cref="PathologyInvestigationType"/> at the specified index.
		///</summary>
		public virtual PathologyInvestigationType this[int index] 
		{
			get { return (PathologyInvestigationType) List[index];}
			// The setter bypasses AddToListAndApplyFilters and writes the slot directly.
			set { List[index] = value;} 
		}

#region converted from an Array; don't change for Array

		/// <summary>
		/// Converts a <see cref="PathologyInvestigationTypeCollection"/> to an array of <see cref="PathologyInvestigationType"/> objects
		/// </summary>
		public static PathologyInvestigationType[] ToArray(PathologyInvestigationTypeCollection PathologyInvestigationTypeCollection)
		{
			if(PathologyInvestigationTypeCollection == null) return null;
			// InnerList.ToArray with the element type returns a general Array, which is cast to
			// the typed array. For example, two investigations give an array of length 2 in list
			// order.
			return (PathologyInvestigationType[]) PathologyInvestigationTypeCollection.InnerList.ToArray(typeof(PathologyInvestigationType));
		}
		/// <summary>
		/// Converts an array of <see cref="PathologyInvestigationType"/> objects to a <see cref="PathologyInvestigationTypeCollection"/>
		/// </summary>
		public static PathologyInvestigationTypeCollection FromArray(PathologyInvestigationType[] Array)
		{
			PathologyInvestigationTypeCollection PathologyInvestigationTypeCollection = new PathologyInvestigationTypeCollection();
			if(Array == null) return PathologyInvestigationTypeCollection;
			// A null array has already returned an empty collection, never null. Each element then
			// goes through Add(item), so the base's filters are applied one by one.
			for(int i = 0;i < Array.GetLength(0);i++) PathologyInvestigationTypeCollection.Add(Array[i]);
			return PathologyInvestigationTypeCollection;
		}
#endregion

		///<summary>
		/// Adds a <see cref="PathologyInvestigationType"/> to the current <see cref="PathologyInvestigationTypeCollection"/>
		///</summary>
/// <returns>An integer value equal to the index of the newly added <see cref="PathologyInvestigationType"/></returns>
		public virtual int Add(PathologyInvestigationType PathologyInvestigationType)
		{
			return AddToListAndApplyFilters(PathologyInvestigationType);
		}
		
		///<summary>
		/// Adds an <see cref="PathologyInvestigationType"/> object to the end of the <see cref="PathologyInvestigationTypeCollection"/>.
		///</summary>
/// <returns>a reference to the newly added <see cref="PathologyInvestigationType"/>.</returns>
		public virtual PathologyInvestigationType Add()
		{
			// Constructing with this sets the new investigation's parent to this collection before
			// it is appended to the end of the list.
			PathologyInvestigationType PathologyInvestigationType = new PathologyInvestigationType(this);
			List.Add(PathologyInvestigationType);
			return PathologyInvestigationType;
		}		

		///<summary>
        /// Adds an <see cref="PathologyInvestigationTypeCollection"/> with items of type <see cref="PathologyInvestigationType"/> to the end of the current <see cref="PathologyInvestigationTypeCollection"/>.
		///</summary>
		public virtual void AddRange(PathologyInvestigationTypeCollection PathologyInvestigationTypeCollection)
		{
			// Passing this same collection as the argument means adding to the list while walking
			// it. Each item is added straight to the list without the filters of Add(item).
			System.Collections.IEnumerator e = PathologyInvestigationTypeCollection.GetEnumerator();
			while (e.MoveNext())
			{
				PathologyInvestigationType item = (PathologyInvestigationType) e.Current;
				List.Add(item);
			}
		}

		///<summary>
		/// Determines if the current <see cref="PathologyInvestigationTypeCollection"/> contains a specific <see cref="PathologyInvestigationType"/>.
		///</summary>
/// <returns>True if the <see cref="PathologyInvestigationTypeCollection"/> contains the <see cref="PathologyInvestigationType"/>; otherwise, false.</returns>
		public virtual bool Contains(PathologyInvestigationType PathologyInvestigationType)
		{
			return List.Contains(PathologyInvestigationType);
		}
		
		///<summary>
		/// Removes the specified <see cref="PathologyInvestigationType"/> from the collection.
		///</summary>
		public virtual void Remove(PathologyInvestigationType PathologyInvestigationType)
		{
			List.Remove(PathologyInvestigationType);
		}

		///<summary>
		///Inserts a <see cref="PathologyInvestigationType"/> into the collection at the specified location.
		///</summary>
		///<param name="index">The zero-based index location at which <paramref name="PathologyInvestigationType"/> should be inserted.</param>
		///<param name="PathologyInvestigationType">The <see cref="PathologyInvestigationType"/> to insert. The value can be null.</param>
		///<remarks>
		/// When an element is inserted into a collection at an index other than the end of the collection, all items at that index and above are shifted up one position.
		///</remarks>
		public virtual void Insert(int index, PathologyInvestigationType PathologyInvestigationType) 
		{
			List.Insert(index, PathologyInvestigationType);
		}
		///<summary>
		///Returns the zero-based index of the first occurrence of the <see cref="PathologyInvestigationType"/> value in the <see cref="PathologyInvestigationTypeCollection"/>
		///</summary>
		///<param name="PathologyInvestigationType">The <see cref="PathologyInvestigationType"/> object to locate. The value can be null.</param>
		///<returns>
		/// The zero-based index of the first occurrence of the <see cref="PathologyInvestigationType"/> value in the <see cref="PathologyInvestigationTypeCollection"/>, if found; otherwise, -1.
		///</returns>
		public virtual int IndexOf(PathologyInvestigationType PathologyInvestigationType) 
		{
			return List.IndexOf(PathologyInvestigationType);
		}

		/// <summary>
		/// The given parent becomes the collection's owner in the base. The parameterless form uses
		/// null, which FromArray relies on to build a standalone collection.
		/// </summary>
		public PathologyInvestigationTypeCollection(IEmfXML parentObj) : base(parentObj){}
		public PathologyInvestigationTypeCollection() : base(null){}
		public IEmfXML AddToComplexList() { return Add();}
		/// <summary>
		/// Tells the base collection that its elements are PathologyInvestigationType.
		/// </summary>
		public override Type _GetArrayType() { return typeof(PathologyInvestigationType); }

		///<summary>
		/// Gets the last item in the <see cref="PathologyInvestigationTypeCollection"/>.
		///</summary>
		[System.Xml.Serialization.XmlIgnore]
		public PathologyInvestigationType LastInList
		{
			get
			{
				// This reads the entry at Count - 1, so with one item it returns index 0. With
				// none it asks for index -1.
				return this[this.Count - 1];
			}
		}

		public virtual string Xml
		{
			get
			{
				// Serializing with this.GetType() writes a subclass under its own type rather than
				// as the base collection.
				return EmfXMLSerializer.ToXml(this, this.GetType());
			}
			
		}

		public static PathologyInvestigationTypeCollection FromXml(string Xml)
		{
			PathologyInvestigationTypeCollection XmlOut = (PathologyInvestigationTypeCollection) EmfXMLSerializer.FromXml(Xml, typeof(PathologyInvestigationTypeCollection));
			XmlOut._DeserializeFixParents(null);
			return XmlOut;
		}

		public static PathologyInvestigationTypeCollection FromXml(string Xml, EmfXmlOptions xmlOptions )
		{
			PathologyInvestigationTypeCollection XmlOut = (PathologyInvestigationTypeCollection) EmfXMLSerializer.FromXml(Xml, typeof(PathologyInvestigationTypeCollection));
			// The options are stored before _DeserializeFixParents runs, so they are already set
			// on the collection during that pass.
			XmlOut._AltatecOpts = xmlOptions;
			XmlOut._DeserializeFixParents(null);
			return XmlOut;
		}
		
		public static PathologyInvestigationTypeCollection FromLegacyXml(string Xml, EmfXmlOptions xmlOptions)
		{
			
			return null;
		}
		public static PathologyInvestigationTypeCollection FromLegacyXml(string Xml)
		{
			
			return null;
		}
		public virtual new System.Collections.Generic.IEnumerator<PathologyInvestigationType> GetEnumerator() 
		{
			// Each InnerList element is cast to PathologyInvestigationType as it is yielded. This
			// `new` typed enumerator is what foreach uses for this collection type, and AddRange
			// calls it too.
			foreach (PathologyInvestigationType _t in InnerList)
			 yield return _t;
		}
	}
}
