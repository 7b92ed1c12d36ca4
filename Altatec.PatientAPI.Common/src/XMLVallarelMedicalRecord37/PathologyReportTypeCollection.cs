/*
 * Keeps an ordered, typed list of PathologyReportType items on EmfXmlBaseCollection's list
 * storage, and converts that list to and from arrays and XML text. Add(item) goes through the base
 * method AddToListAndApplyFilters, and FromArray reaches it because it calls Add(item). Add(),
 * AddRange, Insert and the indexer setter write to base.List directly instead. Add() creates each
 * new item with this collection as its parent, and AddToComplexList offers that path to
 * IEmfComplexList callers. Both FromXml overloads call _DeserializeFixParents(null) on the loaded
 * collection before returning it.
 */
using System;
using System.Xml.Serialization;
using System.Collections;
using Altatec.MessageFramework.Xml;
using System.Collections.Generic;

namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37
{
	/// <summary>
	/// Holds a collection of PathologyReport_Type objects
	/// </summary>
	[Serializable()]
	public class PathologyReportTypeCollection : EmfXmlBaseCollection, System.Collections.Generic.IEnumerable<PathologyReportType>, IEmfComplexList
	{
		#region Properties
			
		/// <summary>
		/// Reads cast the stored object back to PathologyReportType; writes replace the slot in
		/// base.List and skip AddToListAndApplyFilters.
		/// </summary>
		public virtual new PathologyReportType this[int index] 
		{ 
			get
			{ 
				return (PathologyReportType)base.List[index];
			}
			 
			set
			{  
				base.List[index] = value;
			}
		
		}

		// Array conversion methods
		public static PathologyReportType[] ToArray(PathologyReportTypeCollection PathologyReportTypeCollection) 
		{
			// A null collection yields null, not an empty array; otherwise
			// InnerList.ToArray(typeof(PathologyReportType)) builds an array of the element type,
			// which is what makes the cast to PathologyReportType[] valid.
			if (PathologyReportTypeCollection == null) return null;
			else return (PathologyReportType[])PathologyReportTypeCollection.InnerList.ToArray(typeof(PathologyReportType));
		}
		/// <summary>
		/// A null array yields an empty collection with a null parent, unlike ToArray, which maps
		/// null to null.
		/// </summary>
		public static PathologyReportTypeCollection FromArray(PathologyReportType[] Array) 
		{
			PathologyReportTypeCollection _PathologyReportTypeCollection = new PathologyReportTypeCollection();
			if (Array == null) return _PathologyReportTypeCollection;
			for (int i = 0; i < Array.GetLength(0) ; i++) 
			{
			  _PathologyReportTypeCollection.Add(Array[i]);
			}
			return _PathologyReportTypeCollection;
		}

		// Methods
        public virtual int Add (PathologyReportType PathologyReportType)
        {
			return base.AddToListAndApplyFilters(PathologyReportType);
		}
		public new virtual PathologyReportType Add()
		{
			// Passing this sets the new item's parent to the collection it is about to join; the
			// item is appended unfiltered and returned so the caller can fill it in place.
			PathologyReportType PathologyReportType = new PathologyReportType(this);
            base.List.Add(PathologyReportType);
			return PathologyReportType;
		}
        public virtual void AddRange (PathologyReportTypeCollection PathologyReportTypeCollection)
        {
			// The hiding generic GetEnumerator binds here, so the source is read through its
			// InnerList; a null argument throws NullReferenceException at this call.
			System.Collections.IEnumerator myEnumerator = PathologyReportTypeCollection.GetEnumerator();
			while (myEnumerator.MoveNext())
            {
				PathologyReportType PathologyReportType = (PathologyReportType) myEnumerator.Current;
                base.List.Add(PathologyReportType);
            } 
		}
        public virtual bool Contains (PathologyReportType PathologyReportType)  
		{ 
			return base.List.Contains(PathologyReportType);
		}
        public virtual void Remove (PathologyReportType PathologyReportType) 
		{
			base.List.Remove(PathologyReportType); 
		} 
        public virtual void Insert (int index, PathologyReportType PathologyReportType)   
		{
			base.List.Insert(index, PathologyReportType); 
		} 
        public virtual int IndexOf (PathologyReportType PathologyReportType)   
		{ 
			return base.List.IndexOf(PathologyReportType);
		}
		#endregion

		#region Constructors
		public PathologyReportTypeCollection (IEmfXML parentObj) : base (parentObj) {}
		public PathologyReportTypeCollection () : this(null) {}
		#endregion

		#region IEmfComplexList implementation
		/// <summary>
        /// Implements the IEmfComplexList interface
		/// </summary>
		/// <returns>Returns an empty new PathologyReport_Type to be added to the collection</returns>
		public IEmfXML AddToComplexList()
		{
			return Add();
		}	
		#endregion

		#region IEnumerable implementation
        public virtual new System.Collections.Generic.IEnumerator<PathologyReportType> GetEnumerator()
		{
            foreach (PathologyReportType data in InnerList)
            {
                yield return data;
            }
		}
		#endregion

		#region EmfXmlBaseCollection abstract method implementations

		public override Type _GetArrayType ()
		{
			return typeof(PathologyReportType);
		}
		/// <summary>
		/// Excluded from XML output; with Count 0 the index becomes -1, so check Count before
		/// reading.
		/// </summary>
		[XmlIgnoreAttribute()]
		public PathologyReportType LastInList
		{
			get
			{
				return this[base.Count - 1];
			}
		}

		#endregion

		#region SERIALIZATION

		/// <summary>
		/// Uses the runtime type from GetType(), so a subclass instance is written as its own type
		/// rather than as this class.
		/// </summary>
		public virtual string Xml
		{
			get
			{
				return EmfXMLSerializer.ToXml(this,this.GetType());
			}
		}

        public static PathologyReportTypeCollection FromXml(string Xml)
        {
			PathologyReportTypeCollection _PathologyReportTypeCollection = (PathologyReportTypeCollection) EmfXMLSerializer.FromXml(Xml, typeof(PathologyReportTypeCollection));
            // Passes null, the same parent value the parameterless constructor gives, and runs
            // before the collection is returned.
            _PathologyReportTypeCollection._DeserializeFixParents(null);
            return _PathologyReportTypeCollection;
        }

        // Added for XML support for option-driven (old V37 style) Xml serialization
        // This overload takes the EmfXmlOptions and gets them saved in the base.
        public static PathologyReportTypeCollection FromXml(string Xml, EmfXmlOptions xmlOptions)
        {
			PathologyReportTypeCollection _PathologyReportTypeCollection = (PathologyReportTypeCollection) EmfXMLSerializer.FromXml(Xml, typeof(PathologyReportTypeCollection));
			// The options are set before _DeserializeFixParents, so they are already on the
			// collection while that call runs.
			_PathologyReportTypeCollection._AltatecOpts = xmlOptions;
            _PathologyReportTypeCollection._DeserializeFixParents(null);
			return _PathologyReportTypeCollection;
        }

		public static PathologyReportTypeCollection FromLegacyXml (string Xml, EmfXmlOptions xmlOptions)
		{
			return null;
		}
		public static PathologyReportTypeCollection FromLegacyXml (string Xml)
		{
			return null;
		}
		#endregion
	}
}
