/*
 * Holds PolicyListTypePolicyType items on top of EmfXmlBaseCollection, offering typed indexing,
 * search, insertion, enumeration and conversion to arrays and XML. The nested Enumerator wraps the
 * base-class enumerator and casts each element. Add(item) sends an existing object through
 * AddToListAndApplyFilters, while Add() creates a new element owned by this collection and appends
 * it straight to List; AddToComplexList reuses that second path for IEmfComplexList. FromXml
 * builds the collection with EmfXMLSerializer and runs _DeserializeFixParents with a null parent
 * before handing it back.
 */
namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38
{
using Altatec.MessageFramework.Xml;
	[System.Serializable()]
	public  class PolicyListTypePolicyTypeCollection : EmfXmlBaseCollection,IEmfComplexList
	{		
		public virtual Enumerator GetEnumerator()		{
			return  new Enumerator(this);
		}

		/// <summary>
		/// Strongly typed enumerator that forwards MoveNext, Reset and Current to the base-class
		/// enumerator.
		/// </summary>
		public class Enumerator: System.Collections.IEnumerator
		{
			System.Collections.IEnumerator _enumerator;

			public Enumerator(PolicyListTypePolicyTypeCollection Collection)
			{
				// Must go through CollectionBase: the collection's own GetEnumerator returns this
				// Enumerator type, so calling it here would recurse.
				_enumerator = ((System.Collections.CollectionBase)Collection).GetEnumerator();
			}

			public virtual PolicyListTypePolicyType Current
			{ get {
				// Throws if read before MoveNext has returned true or after the end of the list.
				return ((PolicyListTypePolicyType)_enumerator.Current);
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
		/// Gives null for a null collection, otherwise a new array holding the items in list order.
		/// </summary>
		public static PolicyListTypePolicyType[] ToArray(PolicyListTypePolicyTypeCollection PolicyListTypePolicyTypeCollection)
		{
			if( PolicyListTypePolicyTypeCollection == null)
			return null;
			return ((PolicyListTypePolicyType[])PolicyListTypePolicyTypeCollection.InnerList.ToArray(typeof(PolicyListTypePolicyType)));
		}

		/// <summary>
		/// For a null array this returns an empty collection instead of null. Elements are added
		/// one by one through Add(item), so each passes AddToListAndApplyFilters.
		/// </summary>
		public static PolicyListTypePolicyTypeCollection FromArray(PolicyListTypePolicyType[] Array)
		{
			PolicyListTypePolicyTypeCollection
			 newColl = new PolicyListTypePolicyTypeCollection();
			if( Array == null)
			return newColl;

			for(int i=0;i<Array.GetLength(0);i++)
			{
				newColl.Add(Array[i]);
			}
			return newColl;
		}		
		
		/// <summary>
		/// The setter writes through List, not AddToListAndApplyFilters; an index outside
		/// 0..Count-1 throws ArgumentOutOfRangeException.
		/// </summary>
		public virtual PolicyListTypePolicyType this[int index]		{
			get {
				return (PolicyListTypePolicyType)List[index];
			}
			set {
				List[index] = value;
			}
		}
		
		public virtual int Add(PolicyListTypePolicyType PolicyListTypePolicyType)		{
			return AddToListAndApplyFilters(PolicyListTypePolicyType);			
		}

		/// <summary>
		/// The new element is created with this collection passed to its constructor and is
		/// appended through List before being returned.
		/// </summary>
		public virtual PolicyListTypePolicyType Add()		{
			PolicyListTypePolicyType newType = new PolicyListTypePolicyType(this);
			List.Add(newType);
			return newType;
		}

		/// <summary>
		/// Copies items through List in enumeration order; the source must not be null, since
		/// GetEnumerator is called on it directly.
		/// </summary>
		public virtual void AddRange(PolicyListTypePolicyTypeCollection PolicyListTypePolicyTypeCollection)		{
			System.Collections.IEnumerator enumerator = PolicyListTypePolicyTypeCollection.GetEnumerator();
			while(enumerator.MoveNext() )
			{
				PolicyListTypePolicyType item = (PolicyListTypePolicyType) enumerator.Current;
				List.Add(item);
			}
		}

		/// <summary>
		/// Compares items with the list's equality check.
		/// </summary>
		public virtual bool Contains(PolicyListTypePolicyType PolicyListTypePolicyType)		{
			return List.Contains(PolicyListTypePolicyType);
		}

		/// <summary>
		/// Throws ArgumentException when the item is not in the list.
		/// </summary>
		public virtual void Remove(PolicyListTypePolicyType PolicyListTypePolicyType)
		{
			List.Remove(PolicyListTypePolicyType);
		}

		/// <summary>
		/// Accepts 0..Count; inserting at Count appends, and later items shift up by one.
		/// </summary>
		public virtual void Insert(int index, PolicyListTypePolicyType PolicyListTypePolicyType)
		{
			List.Insert(index, PolicyListTypePolicyType);
		}

		public virtual int IndexOf(PolicyListTypePolicyType PolicyListTypePolicyType)
		{
			return List.IndexOf(PolicyListTypePolicyType);
		}

		public PolicyListTypePolicyTypeCollection(IEmfXML parentObj) : base(parentObj){}


		public PolicyListTypePolicyTypeCollection() : base(null){}

		
		public IEmfXML AddToComplexList()
		{
			return Add();
		}

	    /// <summary>
	    /// Reports PolicyListTypePolicyType as the element type to the base collection.
	    /// </summary>
	    public override System.Type _GetArrayType()
	    {
	        return typeof(PolicyListTypePolicyType);
	    }

        #region Serialization
        public virtual string Xml
        {
            get
            {
                return EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }

        public static PolicyListTypePolicyTypeCollection FromXml(string Xml)
        {
            PolicyListTypePolicyTypeCollection returnObj = (PolicyListTypePolicyTypeCollection)EmfXMLSerializer.FromXml(Xml, typeof(PolicyListTypePolicyTypeCollection));
            returnObj._DeserializeFixParents(null);
            return returnObj;
        }

        public static PolicyListTypePolicyTypeCollection FromXml(string Xml, EmfXmlOptions xmlOptions)
        {
            // The options are stored on the result after deserializing and before fixing parents,
            // not passed to the serializer.
            PolicyListTypePolicyTypeCollection returnObj = (PolicyListTypePolicyTypeCollection)EmfXMLSerializer.FromXml(Xml, typeof(PolicyListTypePolicyTypeCollection));
            returnObj._AltatecOpts = xmlOptions;
            returnObj._DeserializeFixParents(null);
            return returnObj;
        }

        public static PolicyListTypePolicyTypeCollection FromLegacyXml(string Xml, EmfXmlOptions xmlOptions)
        {
            // No implementation
			return null;
        }

        public static PolicyListTypePolicyTypeCollection FromLegacyXml(string Xml)
        {
            // No implementation
			return null;
        }

        #endregion
	}
}
