/*
 * Keeps PathologyTestTypeRangeInformation items in insertion order in the list owned by
 * EmfXmlBaseCollection, and turns that list into typed arrays or XML text and back. The filtering
 * step AddToListAndApplyFilters is reached only through Add(item), which FromArray calls for each
 * element; Add(), AddRange, Insert and the indexer setter change base.List without it. Add()
 * creates a blank item parented on this collection, and AddToComplexList returns that item through
 * the IEmfComplexList interface. Both FromXml overloads cast the deserializer's result and call
 * _DeserializeFixParents(null) on it, and the options overload stores EmfXmlOptions first.
 */
using System;
using System.Xml.Serialization;
using System.Collections;
using Altatec.MessageFramework.Xml;
using System.Collections.Generic;

namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37
{
	/// <summary>
	/// Holds a collection of PathologyTestTypeRangeInformation_Type objects
	/// </summary>
	[Serializable()]
	public class PathologyTestTypeRangeInformationCollection : EmfXmlBaseCollection, System.Collections.Generic.IEnumerable<PathologyTestTypeRangeInformation>, IEmfComplexList
	{
		#region Properties
			
		/// <summary>
		/// Getter and setter share the index range of base.List; the setter stores the value
		/// without the base filters.
		/// </summary>
		public virtual new PathologyTestTypeRangeInformation this[int index] 
		{ 
			get
			{ 
				return (PathologyTestTypeRangeInformation)base.List[index];
			}
			 
			set
			{  
				base.List[index] = value;
			}
		
		}

		// Array conversion methods
		public static PathologyTestTypeRangeInformation[] ToArray(PathologyTestTypeRangeInformationCollection PathologyTestTypeRangeInformationCollection) 
		{
			// Returns null for a null collection; otherwise it returns an array typed
			// PathologyTestTypeRangeInformation[] built from InnerList, which is why the cast
			// holds.
			if (PathologyTestTypeRangeInformationCollection == null) return null;
			else return (PathologyTestTypeRangeInformation[])PathologyTestTypeRangeInformationCollection.InnerList.ToArray(typeof(PathologyTestTypeRangeInformation));
		}
		public static PathologyTestTypeRangeInformationCollection FromArray(PathologyTestTypeRangeInformation[] Array) 
		{
			PathologyTestTypeRangeInformationCollection _PathologyTestTypeRangeInformationCollection = new PathologyTestTypeRangeInformationCollection();
			// A null array is treated as empty: the fresh collection, whose parent is null, is
			// returned with no items.
			if (Array == null) return _PathologyTestTypeRangeInformationCollection;
			for (int i = 0; i < Array.GetLength(0) ; i++) 
			{
			  // This goes through Add(item), so unlike AddRange every element passes
			  // AddToListAndApplyFilters.
			  _PathologyTestTypeRangeInformationCollection.Add(Array[i]);
			}
			return _PathologyTestTypeRangeInformationCollection;
		}

		// Methods
        public virtual int Add (PathologyTestTypeRangeInformation PathologyTestTypeRangeInformation)
        {
			return base.AddToListAndApplyFilters(PathologyTestTypeRangeInformation);
		}
		public new virtual PathologyTestTypeRangeInformation Add()
		{
			// The constructor receives this, so the blank item points at the collection it is
			// added to; the caller fills it after the return.
			PathologyTestTypeRangeInformation PathologyTestTypeRangeInformation = new PathologyTestTypeRangeInformation(this);
            base.List.Add(PathologyTestTypeRangeInformation);
			return PathologyTestTypeRangeInformation;
		}
        public virtual void AddRange (PathologyTestTypeRangeInformationCollection PathologyTestTypeRangeInformationCollection)
        {
			// Resolves to the generic iterator declared below, which reads the source's InnerList;
			// passing null throws NullReferenceException.
			System.Collections.IEnumerator myEnumerator = PathologyTestTypeRangeInformationCollection.GetEnumerator();
			while (myEnumerator.MoveNext())
            {
				PathologyTestTypeRangeInformation PathologyTestTypeRangeInformation = (PathologyTestTypeRangeInformation) myEnumerator.Current;
                // Items are appended without filtering, and the loop leaves each item's parent as
                // it was.
                base.List.Add(PathologyTestTypeRangeInformation);
            } 
		}
        public virtual bool Contains (PathologyTestTypeRangeInformation PathologyTestTypeRangeInformation)  
		{ 
			return base.List.Contains(PathologyTestTypeRangeInformation);
		}
        public virtual void Remove (PathologyTestTypeRangeInformation PathologyTestTypeRangeInformation) 
		{
			base.List.Remove(PathologyTestTypeRangeInformation); 
		} 
        public virtual void Insert (int index, PathologyTestTypeRangeInformation PathologyTestTypeRangeInformation)   
		{
			base.List.Insert(index, PathologyTestTypeRangeInformation); 
		} 
        public virtual int IndexOf (PathologyTestTypeRangeInformation PathologyTestTypeRangeInformation)   
		{ 
			return base.List.IndexOf(PathologyTestTypeRangeInformation);
		}
		#endregion

		#region Constructors
		public PathologyTestTypeRangeInformationCollection (IEmfXML parentObj) : base (parentObj) {}
		public PathologyTestTypeRangeInformationCollection () : this(null) {}
		#endregion

		#region IEmfComplexList implementation
		/// <summary>
        /// Implements the IEmfComplexList interface
		/// </summary>
		/// <returns>Returns an empty new PathologyTestTypeRangeInformation_Type to be added to the collection</returns>
		public IEmfXML AddToComplexList()
		{
			// Hands back the item Add() already appended, so it is in the list when the caller
			// receives it.
			return Add();
		}	
		#endregion

		#region IEnumerable implementation
        /// <summary>
        /// Hides the base enumerator with a yield-based iterator; nothing is cast until the caller
        /// advances.
        /// </summary>
        public virtual new System.Collections.Generic.IEnumerator<PathologyTestTypeRangeInformation> GetEnumerator()
		{
            foreach (PathologyTestTypeRangeInformation data in InnerList)
            {
                yield return data;
            }
		}
		#endregion

		#region EmfXmlBaseCollection abstract method implementations

		public override Type _GetArrayType ()
		{
			return typeof(PathologyTestTypeRangeInformation);
		}
		/// <summary>
		/// Not serialized; the last item sits at Count - 1, so an empty collection asks for index
		/// -1.
		/// </summary>
		[XmlIgnoreAttribute()]
		public PathologyTestTypeRangeInformation LastInList
		{
			get
			{
				return this[base.Count - 1];
			}
		}

		#endregion

		#region SERIALIZATION

		public virtual string Xml
		{
			get
			{
				// Passes GetType(), so a subclass serializes as its runtime type.
				return EmfXMLSerializer.ToXml(this,this.GetType());
			}
		}

        public static PathologyTestTypeRangeInformationCollection FromXml(string Xml)
        {
			// The result is cast directly; a non-null result of another type raises
			// InvalidCastException.
			PathologyTestTypeRangeInformationCollection _PathologyTestTypeRangeInformationCollection = (PathologyTestTypeRangeInformationCollection) EmfXMLSerializer.FromXml(Xml, typeof(PathologyTestTypeRangeInformationCollection));
            // Passes a null argument, the same parent value the parameterless constructor uses.
            _PathologyTestTypeRangeInformationCollection._DeserializeFixParents(null);
            return _PathologyTestTypeRangeInformationCollection;
        }

        // Added for XML support for option-driven (old V37 style) Xml serialization
        // This overload takes the EmfXmlOptions and gets them saved in the base.
        public static PathologyTestTypeRangeInformationCollection FromXml(string Xml, EmfXmlOptions xmlOptions)
        {
			PathologyTestTypeRangeInformationCollection _PathologyTestTypeRangeInformationCollection = (PathologyTestTypeRangeInformationCollection) EmfXMLSerializer.FromXml(Xml, typeof(PathologyTestTypeRangeInformationCollection));
			// Stored ahead of _DeserializeFixParents so the options are on the collection during
			// that call.
			_PathologyTestTypeRangeInformationCollection._AltatecOpts = xmlOptions;
            _PathologyTestTypeRangeInformationCollection._DeserializeFixParents(null);
			return _PathologyTestTypeRangeInformationCollection;
        }

		public static PathologyTestTypeRangeInformationCollection FromLegacyXml (string Xml, EmfXmlOptions xmlOptions)
		{
			return null;
		}
		public static PathologyTestTypeRangeInformationCollection FromLegacyXml (string Xml)
		{
			return null;
		}
		#endregion
	}
}
