/*
 * Keeps an ordered list of PathologyTestType items on EmfXmlBaseCollection, with a typed
 * enumerator, indexer, array conversion and XML serialization. Adding an existing item goes
 * through AddToListAndApplyFilters, while Add() creates and appends a new element that is given
 * this collection as its parent. FromXml reads the XML with EmfXMLSerializer, optionally stores
 * options on the result, and then calls _DeserializeFixParents before the collection is returned.
 */
namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38
{
using Altatec.MessageFramework.Xml;
	[System.Serializable()]
	public  class PathologyTestTypeCollection : EmfXmlBaseCollection,IEmfComplexList
	{		
		public virtual Enumerator GetEnumerator()		{
			return  new Enumerator(this);
		}

		/// <summary>
		/// Forwards MoveNext and Reset to the base-class enumerator and casts Current to
		/// PathologyTestType.
		/// </summary>
		public class Enumerator: System.Collections.IEnumerator
		{
			System.Collections.IEnumerator _enumerator;

			public Enumerator(PathologyTestTypeCollection Collection)
			{
				// Going through CollectionBase avoids calling this collection's typed
				// GetEnumerator, which would build a new Enumerator again and never return.
				_enumerator = ((System.Collections.CollectionBase)Collection).GetEnumerator();
			}

			public virtual PathologyTestType Current
			{ get {
				// Reading Current before the first MoveNext, or after MoveNext has returned false,
				// throws from the wrapped enumerator.
				return ((PathologyTestType)_enumerator.Current);
			}}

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
		/// Returns null for a null collection; otherwise a new PathologyTestType array in list
		/// order, so changing it does not change the collection.
		/// </summary>
		public static PathologyTestType[] ToArray(PathologyTestTypeCollection PathologyTestTypeCollection)
		{
			if( PathologyTestTypeCollection == null)
			return null;
			return ((PathologyTestType[])PathologyTestTypeCollection.InnerList.ToArray(typeof(PathologyTestType)));
		}

		/// <summary>
		/// Never returns null: a null array yields an empty, parentless collection, and each
		/// element is added with Add(item) in array order.
		/// </summary>
		public static PathologyTestTypeCollection FromArray(PathologyTestType[] Array)
		{
			PathologyTestTypeCollection
			 newColl = new PathologyTestTypeCollection();
			if( Array == null)
			return newColl;

			for(int i=0;i<Array.GetLength(0);i++)
			{
				newColl.Add(Array[i]);
			}
			return newColl;
		}		
		
		public virtual PathologyTestType this[int index]		{
			get {
				return (PathologyTestType)List[index];
			}
			set {
				List[index] = value;
			}
		}
		
		/// <summary>
		/// Returns whatever AddToListAndApplyFilters reports for the item.
		/// </summary>
		public virtual int Add(PathologyTestType PathologyTestType)		{
			return AddToListAndApplyFilters(PathologyTestType);			
		}

		public virtual PathologyTestType Add()		{
			PathologyTestType newType = new PathologyTestType(this);
			List.Add(newType);
			return newType;
		}

		/// <summary>
		/// Items are appended through List one by one, so they keep the other collection's order
		/// and skip AddToListAndApplyFilters.
		/// </summary>
		public virtual void AddRange(PathologyTestTypeCollection PathologyTestTypeCollection)		{
			System.Collections.IEnumerator enumerator = PathologyTestTypeCollection.GetEnumerator();
			while(enumerator.MoveNext() )
			{
				PathologyTestType item = (PathologyTestType) enumerator.Current;
				List.Add(item);
			}
		}

		/// <summary>
		/// Membership is decided by the list's equality check on each item.
		/// </summary>
		public virtual bool Contains(PathologyTestType PathologyTestType)		{
			return List.Contains(PathologyTestType);
		}

		public virtual void Remove(PathologyTestType PathologyTestType)
		{
			List.Remove(PathologyTestType);
		}

		/// <summary>
		/// An index equal to Count appends at the end; a negative index or one above Count throws
		/// ArgumentOutOfRangeException.
		/// </summary>
		public virtual void Insert(int index, PathologyTestType PathologyTestType)
		{
			List.Insert(index, PathologyTestType);
		}

		/// <summary>
		/// Returns -1 when the item is absent.
		/// </summary>
		public virtual int IndexOf(PathologyTestType PathologyTestType)
		{
			return List.IndexOf(PathologyTestType);
		}

		public PathologyTestTypeCollection(IEmfXML parentObj) : base(parentObj){}


		public PathologyTestTypeCollection() : base(null){}

		
		public IEmfXML AddToComplexList()
		{
			return Add();
		}

	    /// <summary>
	    /// Overrides the base member so the base collection learns that its elements are
	    /// PathologyTestType.
	    /// </summary>
	    public override System.Type _GetArrayType()
	    {
	        return typeof(PathologyTestType);
	    }

        #region Serialization
        public virtual string Xml
        {
            get
            {
                return EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }

        public static PathologyTestTypeCollection FromXml(string Xml)
        {
            PathologyTestTypeCollection returnObj = (PathologyTestTypeCollection)EmfXMLSerializer.FromXml(Xml, typeof(PathologyTestTypeCollection));
            returnObj._DeserializeFixParents(null);
            return returnObj;
        }

        public static PathologyTestTypeCollection FromXml(string Xml, EmfXmlOptions xmlOptions)
        {
            PathologyTestTypeCollection returnObj = (PathologyTestTypeCollection)EmfXMLSerializer.FromXml(Xml, typeof(PathologyTestTypeCollection));
            // The options are only stored on the deserialized result, not passed to
            // EmfXMLSerializer, and they are set before _DeserializeFixParents runs.
            returnObj._AltatecOpts = xmlOptions;
            returnObj._DeserializeFixParents(null);
            return returnObj;
        }

        public static PathologyTestTypeCollection FromLegacyXml(string Xml, EmfXmlOptions xmlOptions)
        {
            // No implementation
			return null;
        }

        public static PathologyTestTypeCollection FromLegacyXml(string Xml)
        {
            // No implementation
			return null;
        }

        #endregion
	}
}
