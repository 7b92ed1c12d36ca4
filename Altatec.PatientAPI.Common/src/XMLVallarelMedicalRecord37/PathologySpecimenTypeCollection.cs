/*
 * Holds PathologySpecimenType items in insertion order, backed by the list kept in
 * EmfXmlBaseCollection, and provides array and XML conversions around it. Only Add(item) routes an
 * item through AddToListAndApplyFilters; FromArray reaches it by calling Add(item). Add(),
 * AddRange, Insert and the indexer setter append or place items in base.List directly. New blank
 * items come from Add(), which parents them on this collection, and AddToComplexList returns that
 * item to IEmfComplexList callers. Deserialized collections get _DeserializeFixParents(null)
 * before either FromXml overload returns them.
 */
using System;
using System.Xml.Serialization;
using System.Collections;
using Altatec.MessageFramework.Xml;
using System.Collections.Generic;

namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37
{
	/// <summary>
	/// Holds a collection of PathologySpecimen_Type objects
	/// </summary>
	[Serializable()]
	public class PathologySpecimenTypeCollection : EmfXmlBaseCollection, System.Collections.Generic.IEnumerable<PathologySpecimenType>, IEmfComplexList
	{
		#region Properties
			
		public virtual new PathologySpecimenType this[int index] 
		{ 
			get
			{ 
				return (PathologySpecimenType)base.List[index];
			}
			 
			set
			{  
				// Assigning here bypasses the filter step that Add(item) applies; the value is
				// stored into base.List as given.
				base.List[index] = value;
			}
		
		}

		// Array conversion methods
		public static PathologySpecimenType[] ToArray(PathologySpecimenTypeCollection PathologySpecimenTypeCollection) 
		{
			if (PathologySpecimenTypeCollection == null) return null;
			else return (PathologySpecimenType[])PathologySpecimenTypeCollection.InnerList.ToArray(typeof(PathologySpecimenType));
		}
		public static PathologySpecimenTypeCollection FromArray(PathologySpecimenType[] Array) 
		{
			PathologySpecimenTypeCollection _PathologySpecimenTypeCollection = new PathologySpecimenTypeCollection();
			if (Array == null) return _PathologySpecimenTypeCollection;
			// GetLength(0) is the length of a one-dimensional array, so a three-element array adds
			// items 0, 1 and 2 in that order through Add(item).
			for (int i = 0; i < Array.GetLength(0) ; i++) 
			{
			  _PathologySpecimenTypeCollection.Add(Array[i]);
			}
			return _PathologySpecimenTypeCollection;
		}

		// Methods
        public virtual int Add (PathologySpecimenType PathologySpecimenType)
        {
			// Returns the value from AddToListAndApplyFilters unchanged; FromArray depends on this
			// overload for every element.
			return base.AddToListAndApplyFilters(PathologySpecimenType);
		}
		public new virtual PathologySpecimenType Add()
		{
			PathologySpecimenType PathologySpecimenType = new PathologySpecimenType(this);
            base.List.Add(PathologySpecimenType);
			return PathologySpecimenType;
		}
        public virtual void AddRange (PathologySpecimenTypeCollection PathologySpecimenTypeCollection)
        {
			System.Collections.IEnumerator myEnumerator = PathologySpecimenTypeCollection.GetEnumerator();
			while (myEnumerator.MoveNext())
            {
				PathologySpecimenType PathologySpecimenType = (PathologySpecimenType) myEnumerator.Current;
                // Appends straight to base.List, so items from the source skip the filters, and
                // this loop does not reassign their parent.
                base.List.Add(PathologySpecimenType);
            } 
		}
        public virtual bool Contains (PathologySpecimenType PathologySpecimenType)  
		{ 
			return base.List.Contains(PathologySpecimenType);
		}
        public virtual void Remove (PathologySpecimenType PathologySpecimenType) 
		{
			base.List.Remove(PathologySpecimenType); 
		} 
        public virtual void Insert (int index, PathologySpecimenType PathologySpecimenType)   
		{
			base.List.Insert(index, PathologySpecimenType); 
		} 
        public virtual int IndexOf (PathologySpecimenType PathologySpecimenType)   
		{ 
			return base.List.IndexOf(PathologySpecimenType);
		}
		#endregion

		#region Constructors
		public PathologySpecimenTypeCollection (IEmfXML parentObj) : base (parentObj) {}
		public PathologySpecimenTypeCollection () : this(null) {}
		#endregion

		#region IEmfComplexList implementation
		/// <summary>
        /// Implements the IEmfComplexList interface
		/// </summary>
		/// <returns>Returns an empty new PathologySpecimen_Type to be added to the collection</returns>
		public IEmfXML AddToComplexList()
		{
			// Returns the blank item that Add() has already appended and parented on this
			// collection, typed as IEmfXML.
			return Add();
		}	
		#endregion

		#region IEnumerable implementation
        /// <summary>
        /// Hides the base enumerator with a lazy iterator; each element is cast to
        /// PathologySpecimenType only when the caller advances to it.
        /// </summary>
        public virtual new System.Collections.Generic.IEnumerator<PathologySpecimenType> GetEnumerator()
		{
            foreach (PathologySpecimenType data in InnerList)
            {
                yield return data;
            }
		}
		#endregion

		#region EmfXmlBaseCollection abstract method implementations

		public override Type _GetArrayType ()
		{
			// Matches the element type passed to InnerList.ToArray in ToArray, so both use
			// PathologySpecimenType.
			return typeof(PathologySpecimenType);
		}
		[XmlIgnoreAttribute()]
		public PathologySpecimenType LastInList
		{
			// The index is Count - 1, so an empty collection asks for -1; read Count first.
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
				return EmfXMLSerializer.ToXml(this,this.GetType());
			}
		}

        public static PathologySpecimenTypeCollection FromXml(string Xml)
        {
			// The result is cast directly, so a non-null result of another type throws
			// InvalidCastException here.
			PathologySpecimenTypeCollection _PathologySpecimenTypeCollection = (PathologySpecimenTypeCollection) EmfXMLSerializer.FromXml(Xml, typeof(PathologySpecimenTypeCollection));
            _PathologySpecimenTypeCollection._DeserializeFixParents(null);
            return _PathologySpecimenTypeCollection;
        }

        // Added for XML support for option-driven (old V37 style) Xml serialization
        // This overload takes the EmfXmlOptions and gets them saved in the base.
        public static PathologySpecimenTypeCollection FromXml(string Xml, EmfXmlOptions xmlOptions)
        {
			PathologySpecimenTypeCollection _PathologySpecimenTypeCollection = (PathologySpecimenTypeCollection) EmfXMLSerializer.FromXml(Xml, typeof(PathologySpecimenTypeCollection));
			// Setting _AltatecOpts first means the options are present on the collection when
			// _DeserializeFixParents runs.
			_PathologySpecimenTypeCollection._AltatecOpts = xmlOptions;
            _PathologySpecimenTypeCollection._DeserializeFixParents(null);
			return _PathologySpecimenTypeCollection;
        }

		public static PathologySpecimenTypeCollection FromLegacyXml (string Xml, EmfXmlOptions xmlOptions)
		{
			return null;
		}
		public static PathologySpecimenTypeCollection FromLegacyXml (string Xml)
		{
			return null;
		}
		#endregion
	}
}
