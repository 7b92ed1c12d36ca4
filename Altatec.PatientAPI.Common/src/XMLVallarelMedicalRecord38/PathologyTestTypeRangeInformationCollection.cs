/*
 * Wraps a list of PathologyTestTypeRangeInformation items in the EmfXmlBaseCollection framework,
 * giving typed add, insert, lookup and enumeration plus conversion to and from arrays and XML. Two
 * add paths exist: Add(item) routes an existing object through AddToListAndApplyFilters, whereas
 * Add() constructs a new element with this collection as parent and appends it straight to List.
 * AddToComplexList exposes that second path through IEmfComplexList. On the way in from XML,
 * EmfXMLSerializer builds the object and _DeserializeFixParents is then run on it with a null
 * parent.
 */
namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38
{
using Altatec.MessageFramework.Xml;
	[System.Serializable()]
	public  class PathologyTestTypeRangeInformationCollection : EmfXmlBaseCollection,IEmfComplexList
	{		
		public virtual Enumerator GetEnumerator()		{
			return  new Enumerator(this);
		}

		/// <summary>
		/// Typed enumerator returned by GetEnumerator; it holds the base-class enumerator in
		/// _enumerator and forwards every call to it.
		/// </summary>
		public class Enumerator: System.Collections.IEnumerator
		{
			System.Collections.IEnumerator _enumerator;

			public Enumerator(PathologyTestTypeRangeInformationCollection Collection)
			{
				// The CollectionBase cast selects the base GetEnumerator; without it the typed
				// GetEnumerator would be chosen and would recurse into this constructor.
				_enumerator = ((System.Collections.CollectionBase)Collection).GetEnumerator();
			}

			public virtual PathologyTestTypeRangeInformation Current
			{ get {
				return ((PathologyTestTypeRangeInformation)_enumerator.Current);
			}}

			/// <summary>
			/// Explicit interface member so non-generic callers still receive the element, boxed as
			/// object.
			/// </summary>
			object System.Collections.IEnumerator.Current
			{ get {
				return Current;
			}}

			public virtual void Reset() 
			{
				_enumerator.Reset();
			}

			public virtual bool MoveNext()
			{
				return _enumerator.MoveNext();
			}
		}		

		/// <summary>
		/// Uses InnerList.ToArray with the element type, so the result is a real
		/// PathologyTestTypeRangeInformation array. For example, a collection of two items gives a
		/// two-element array in the same order, and null input gives null.
		/// </summary>
		public static PathologyTestTypeRangeInformation[] ToArray(PathologyTestTypeRangeInformationCollection PathologyTestTypeRangeInformationCollection)
		{
			if( PathologyTestTypeRangeInformationCollection == null)
			return null;
			return ((PathologyTestTypeRangeInformation[])PathologyTestTypeRangeInformationCollection.InnerList.ToArray(typeof(PathologyTestTypeRangeInformation)));
		}

		/// <summary>
		/// A null array returns an empty collection, not null; the result has no parent because the
		/// parameterless constructor passes null.
		/// </summary>
		public static PathologyTestTypeRangeInformationCollection FromArray(PathologyTestTypeRangeInformation[] Array)
		{
			PathologyTestTypeRangeInformationCollection
			 newColl = new PathologyTestTypeRangeInformationCollection();
			if( Array == null)
			return newColl;

			for(int i=0;i<Array.GetLength(0);i++)
			{
				newColl.Add(Array[i]);
			}
			return newColl;
		}		
		
		/// <summary>
		/// Reading or writing outside 0..Count-1 throws ArgumentOutOfRangeException from List.
		/// </summary>
		public virtual PathologyTestTypeRangeInformation this[int index]		{
			get {
				return (PathologyTestTypeRangeInformation)List[index];
			}
			set {
				List[index] = value;
			}
		}
		
		/// <summary>
		/// The one add path that calls AddToListAndApplyFilters; its return value is passed
		/// straight back.
		/// </summary>
		public virtual int Add(PathologyTestTypeRangeInformation PathologyTestTypeRangeInformation)		{
			return AddToListAndApplyFilters(PathologyTestTypeRangeInformation);			
		}

		/// <summary>
		/// The new element receives this collection in its constructor before it is appended, so it
		/// is linked to its owner from the start.
		/// </summary>
		public virtual PathologyTestTypeRangeInformation Add()		{
			PathologyTestTypeRangeInformation newType = new PathologyTestTypeRangeInformation(this);
			List.Add(newType);
			return newType;
		}

		/// <summary>
		/// If this collection is passed to itself, the first append changes the list being
		/// enumerated, and the next MoveNext then throws InvalidOperationException.
		/// </summary>
		public virtual void AddRange(PathologyTestTypeRangeInformationCollection PathologyTestTypeRangeInformationCollection)		{
			System.Collections.IEnumerator enumerator = PathologyTestTypeRangeInformationCollection.GetEnumerator();
			while(enumerator.MoveNext() )
			{
				PathologyTestTypeRangeInformation item = (PathologyTestTypeRangeInformation) enumerator.Current;
				List.Add(item);
			}
		}

		public virtual bool Contains(PathologyTestTypeRangeInformation PathologyTestTypeRangeInformation)		{
			return List.Contains(PathologyTestTypeRangeInformation);
		}

		/// <summary>
		/// Throws ArgumentException if the item is not found.
		/// </summary>
		public virtual void Remove(PathologyTestTypeRangeInformation PathologyTestTypeRangeInformation)
		{
			List.Remove(PathologyTestTypeRangeInformation);
		}

		public virtual void Insert(int index, PathologyTestTypeRangeInformation PathologyTestTypeRangeInformation)
		{
			List.Insert(index, PathologyTestTypeRangeInformation);
		}

		public virtual int IndexOf(PathologyTestTypeRangeInformation PathologyTestTypeRangeInformation)
		{
			return List.IndexOf(PathologyTestTypeRangeInformation);
		}

		public PathologyTestTypeRangeInformationCollection(IEmfXML parentObj) : base(parentObj){}


		public PathologyTestTypeRangeInformationCollection() : base(null){}

		
		/// <summary>
		/// Returns the element made by Add(), typed as IEmfXML for IEmfComplexList callers.
		/// </summary>
		public IEmfXML AddToComplexList()
		{
			return Add();
		}

	    public override System.Type _GetArrayType()
	    {
	        return typeof(PathologyTestTypeRangeInformation);
	    }

        #region Serialization
        /// <summary>
        /// Serializes this collection with EmfXMLSerializer using its runtime type.
        /// </summary>
        public virtual string Xml
        {
            get
            {
                return EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }

        public static PathologyTestTypeRangeInformationCollection FromXml(string Xml)
        {
            PathologyTestTypeRangeInformationCollection returnObj = (PathologyTestTypeRangeInformationCollection)EmfXMLSerializer.FromXml(Xml, typeof(PathologyTestTypeRangeInformationCollection));
            returnObj._DeserializeFixParents(null);
            return returnObj;
        }

        public static PathologyTestTypeRangeInformationCollection FromXml(string Xml, EmfXmlOptions xmlOptions)
        {
            // The options go on _AltatecOpts after deserialization and before the parent pass;
            // EmfXMLSerializer.FromXml itself is called without them.
            PathologyTestTypeRangeInformationCollection returnObj = (PathologyTestTypeRangeInformationCollection)EmfXMLSerializer.FromXml(Xml, typeof(PathologyTestTypeRangeInformationCollection));
            returnObj._AltatecOpts = xmlOptions;
            returnObj._DeserializeFixParents(null);
            return returnObj;
        }

        public static PathologyTestTypeRangeInformationCollection FromLegacyXml(string Xml, EmfXmlOptions xmlOptions)
        {
            // No implementation
			return null;
        }

        public static PathologyTestTypeRangeInformationCollection FromLegacyXml(string Xml)
        {
            // No implementation
			return null;
        }

        #endregion
	}
}
