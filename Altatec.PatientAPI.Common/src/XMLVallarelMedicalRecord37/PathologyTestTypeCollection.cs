/*
 * Stores PathologyTestType items in order on the base collection's list, and converts between that
 * list, typed arrays and XML text. Add(item) is the single method that calls
 * AddToListAndApplyFilters, and FromArray uses it for each element; Add(), AddRange, Insert and
 * the indexer setter go straight to base.List. Add() and AddToComplexList create blank items whose
 * parent is this collection. The static FromXml overloads deserialize the text, optionally store
 * EmfXmlOptions, and call _DeserializeFixParents(null) before returning.
 */
using System;
using System.Xml.Serialization;
using System.Collections;
using Altatec.MessageFramework.Xml;
using System.Collections.Generic;

namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37
{
	/// <summary>
	/// Holds a collection of PathologyTest_Type objects
	/// </summary>
	[Serializable()]
	public class PathologyTestTypeCollection : EmfXmlBaseCollection, System.Collections.Generic.IEnumerable<PathologyTestType>, IEmfComplexList
	{
		#region Properties
			
		public virtual new PathologyTestType this[int index] 
		{ 
			get
			{ 
				return (PathologyTestType)base.List[index];
			}
			 
			set
			{  
				// The setter writes to base.List directly, so a value set by index is not passed
				// through AddToListAndApplyFilters.
				base.List[index] = value;
			}
		
		}

		// Array conversion methods
		public static PathologyTestType[] ToArray(PathologyTestTypeCollection PathologyTestTypeCollection) 
		{
			// Null in gives null out; otherwise the array is built from InnerList with
			// PathologyTestType as its element type.
			if (PathologyTestTypeCollection == null) return null;
			else return (PathologyTestType[])PathologyTestTypeCollection.InnerList.ToArray(typeof(PathologyTestType));
		}
		public static PathologyTestTypeCollection FromArray(PathologyTestType[] Array) 
		{
			PathologyTestTypeCollection _PathologyTestTypeCollection = new PathologyTestTypeCollection();
			// Null gives an empty collection rather than null, unlike ToArray, which maps null to
			// null.
			if (Array == null) return _PathologyTestTypeCollection;
			for (int i = 0; i < Array.GetLength(0) ; i++) 
			{
			  _PathologyTestTypeCollection.Add(Array[i]);
			}
			return _PathologyTestTypeCollection;
		}

		// Methods
        public virtual int Add (PathologyTestType PathologyTestType)
        {
			return base.AddToListAndApplyFilters(PathologyTestType);
		}
		public new virtual PathologyTestType Add()
		{
			// The new item receives this collection as its parent before it is appended without
			// filtering.
			PathologyTestType PathologyTestType = new PathologyTestType(this);
            base.List.Add(PathologyTestType);
			return PathologyTestType;
		}
        public virtual void AddRange (PathologyTestTypeCollection PathologyTestTypeCollection)
        {
			// Assigning to the non-generic IEnumerator still calls this class's generic iterator,
			// since IEnumerator<T> derives from IEnumerator.
			System.Collections.IEnumerator myEnumerator = PathologyTestTypeCollection.GetEnumerator();
			while (myEnumerator.MoveNext())
            {
				PathologyTestType PathologyTestType = (PathologyTestType) myEnumerator.Current;
                base.List.Add(PathologyTestType);
            } 
		}
        public virtual bool Contains (PathologyTestType PathologyTestType)  
		{ 
			return base.List.Contains(PathologyTestType);
		}
        public virtual void Remove (PathologyTestType PathologyTestType) 
		{
			base.List.Remove(PathologyTestType); 
		} 
        public virtual void Insert (int index, PathologyTestType PathologyTestType)   
		{
			// This is the same direct write as the indexer setter: Insert does not apply the base
			// filters.
			base.List.Insert(index, PathologyTestType); 
		} 
        public virtual int IndexOf (PathologyTestType PathologyTestType)   
		{ 
			return base.List.IndexOf(PathologyTestType);
		}
		#endregion

		#region Constructors
		public PathologyTestTypeCollection (IEmfXML parentObj) : base (parentObj) {}
		public PathologyTestTypeCollection () : this(null) {}
		#endregion

		#region IEmfComplexList implementation
		/// <summary>
        /// Implements the IEmfComplexList interface
		/// </summary>
		/// <returns>Returns an empty new PathologyTest_Type to be added to the collection</returns>
		public IEmfXML AddToComplexList()
		{
			return Add();
		}	
		#endregion

		#region IEnumerable implementation
        public virtual new System.Collections.Generic.IEnumerator<PathologyTestType> GetEnumerator()
		{
            // Iteration is lazy: each stored object is cast to PathologyTestType only when
            // MoveNext reaches it.
            foreach (PathologyTestType data in InnerList)
            {
                yield return data;
            }
		}
		#endregion

		#region EmfXmlBaseCollection abstract method implementations

		public override Type _GetArrayType ()
		{
			return typeof(PathologyTestType);
		}
		[XmlIgnoreAttribute()]
		public PathologyTestType LastInList
		{
			get
			{
				// An empty collection makes this this[-1]; callers need Count greater than zero.
				return this[base.Count - 1];
			}
		}

		#endregion

		#region SERIALIZATION

		public virtual string Xml
		{
			get
			{
				// GetType() rather than typeof keeps the runtime type of a subclass in the output.
				return EmfXMLSerializer.ToXml(this,this.GetType());
			}
		}

        public static PathologyTestTypeCollection FromXml(string Xml)
        {
			PathologyTestTypeCollection _PathologyTestTypeCollection = (PathologyTestTypeCollection) EmfXMLSerializer.FromXml(Xml, typeof(PathologyTestTypeCollection));
            // Runs with a null argument on every collection this overload returns, before the
            // caller sees it.
            _PathologyTestTypeCollection._DeserializeFixParents(null);
            return _PathologyTestTypeCollection;
        }

        // Added for XML support for option-driven (old V37 style) Xml serialization
        // This overload takes the EmfXmlOptions and gets them saved in the base.
        public static PathologyTestTypeCollection FromXml(string Xml, EmfXmlOptions xmlOptions)
        {
			PathologyTestTypeCollection _PathologyTestTypeCollection = (PathologyTestTypeCollection) EmfXMLSerializer.FromXml(Xml, typeof(PathologyTestTypeCollection));
			// Set ahead of _DeserializeFixParents so the stored options exist on the collection
			// during that call.
			_PathologyTestTypeCollection._AltatecOpts = xmlOptions;
            _PathologyTestTypeCollection._DeserializeFixParents(null);
			return _PathologyTestTypeCollection;
        }

		public static PathologyTestTypeCollection FromLegacyXml (string Xml, EmfXmlOptions xmlOptions)
		{
			return null;
		}
		public static PathologyTestTypeCollection FromLegacyXml (string Xml)
		{
			return null;
		}
		#endregion
	}
}
