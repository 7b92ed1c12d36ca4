/*
 * Holds an ordered list of PathologySpecimenType items on the framework's EmfXmlBaseCollection,
 * adding typed access, array conversion and XML round-tripping. Items enter either through
 * Add(item), which goes via AddToListAndApplyFilters, or through the parameterless Add, which
 * builds a new element whose parent is this collection. FromXml deserializes with EmfXMLSerializer
 * and then calls _DeserializeFixParents, so a collection read from XML goes through that pass
 * before it is returned.
 */
namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38
{
using Altatec.MessageFramework.Xml;
	[System.Serializable()]
	public  class PathologySpecimenTypeCollection : EmfXmlBaseCollection,IEmfComplexList
	{		
		public virtual Enumerator GetEnumerator()		{
			return  new Enumerator(this);
		}

		/// <summary>
		/// Typed wrapper over the base-class enumerator, so foreach over the collection yields
		/// PathologySpecimenType values without a cast at each use.
		/// </summary>
		public class Enumerator: System.Collections.IEnumerator
		{
			System.Collections.IEnumerator _enumerator;

			public Enumerator(PathologySpecimenTypeCollection Collection)
			{
				// The cast reaches the base-class GetEnumerator; calling the collection's own
				// typed GetEnumerator here would construct another Enumerator and recurse without
				// end.
				_enumerator = ((System.Collections.CollectionBase)Collection).GetEnumerator();
			}

			public virtual PathologySpecimenType Current
			{ get {
				return ((PathologySpecimenType)_enumerator.Current);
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
		/// Copies the inner list into a new typed array; a null collection gives null, and an empty
		/// one gives a zero-length array.
		/// </summary>
		public static PathologySpecimenType[] ToArray(PathologySpecimenTypeCollection PathologySpecimenTypeCollection)
		{
			if( PathologySpecimenTypeCollection == null)
			return null;
			return ((PathologySpecimenType[])PathologySpecimenTypeCollection.InnerList.ToArray(typeof(PathologySpecimenType)));
		}

		/// <summary>
		/// Builds a parentless collection, and a null array gives an empty collection rather than
		/// null. Each element goes through Add(item), so each one passes through
		/// AddToListAndApplyFilters.
		/// </summary>
		public static PathologySpecimenTypeCollection FromArray(PathologySpecimenType[] Array)
		{
			PathologySpecimenTypeCollection
			 newColl = new PathologySpecimenTypeCollection();
			if( Array == null)
			return newColl;

			for(int i=0;i<Array.GetLength(0);i++)
			{
				newColl.Add(Array[i]);
			}
			return newColl;
		}		
		
		/// <summary>
		/// The index must lie in 0..Count-1. The setter replaces the slot through List and does not
		/// call AddToListAndApplyFilters.
		/// </summary>
		public virtual PathologySpecimenType this[int index]		{
			get {
				return (PathologySpecimenType)List[index];
			}
			set {
				List[index] = value;
			}
		}
		
		public virtual int Add(PathologySpecimenType PathologySpecimenType)		{
			return AddToListAndApplyFilters(PathologySpecimenType);			
		}

		/// <summary>
		/// Creates an element with this collection as its parent, appends it through List and
		/// returns it for the caller to fill in.
		/// </summary>
		public virtual PathologySpecimenType Add()		{
			PathologySpecimenType newType = new PathologySpecimenType(this);
			List.Add(newType);
			return newType;
		}

		/// <summary>
		/// Appends each item of the other collection through List rather than
		/// AddToListAndApplyFilters. A null argument throws when GetEnumerator is called on it.
		/// </summary>
		public virtual void AddRange(PathologySpecimenTypeCollection PathologySpecimenTypeCollection)		{
			System.Collections.IEnumerator enumerator = PathologySpecimenTypeCollection.GetEnumerator();
			while(enumerator.MoveNext() )
			{
				PathologySpecimenType item = (PathologySpecimenType) enumerator.Current;
				List.Add(item);
			}
		}

		public virtual bool Contains(PathologySpecimenType PathologySpecimenType)		{
			return List.Contains(PathologySpecimenType);
		}

		/// <summary>
		/// CollectionBase's Remove throws ArgumentException when the item is not in the list,
		/// rather than doing nothing.
		/// </summary>
		public virtual void Remove(PathologySpecimenType PathologySpecimenType)
		{
			List.Remove(PathologySpecimenType);
		}

		public virtual void Insert(int index, PathologySpecimenType PathologySpecimenType)
		{
			List.Insert(index, PathologySpecimenType);
		}

		public virtual int IndexOf(PathologySpecimenType PathologySpecimenType)
		{
			return List.IndexOf(PathologySpecimenType);
		}

		/// <summary>
		/// parentObj is handed to the base class as the owner; the parameterless constructor below
		/// passes null, giving a collection with no parent.
		/// </summary>
		public PathologySpecimenTypeCollection(IEmfXML parentObj) : base(parentObj){}


		public PathologySpecimenTypeCollection() : base(null){}

		
		/// <summary>
		/// Lets IEmfComplexList callers append a fresh element without knowing its concrete type.
		/// </summary>
		public IEmfXML AddToComplexList()
		{
			return Add();
		}

	    public override System.Type _GetArrayType()
	    {
	        return typeof(PathologySpecimenType);
	    }

        #region Serialization
        /// <summary>
        /// Uses the runtime type, so a subclass is serialized as itself rather than as this class.
        /// </summary>
        public virtual string Xml
        {
            get
            {
                return EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }

        public static PathologySpecimenTypeCollection FromXml(string Xml)
        {
            PathologySpecimenTypeCollection returnObj = (PathologySpecimenTypeCollection)EmfXMLSerializer.FromXml(Xml, typeof(PathologySpecimenTypeCollection));
            // Passing null makes the returned collection the root of the parent pass.
            returnObj._DeserializeFixParents(null);
            return returnObj;
        }

        public static PathologySpecimenTypeCollection FromXml(string Xml, EmfXmlOptions xmlOptions)
        {
            PathologySpecimenTypeCollection returnObj = (PathologySpecimenTypeCollection)EmfXMLSerializer.FromXml(Xml, typeof(PathologySpecimenTypeCollection));
            returnObj._AltatecOpts = xmlOptions;
            returnObj._DeserializeFixParents(null);
            return returnObj;
        }

        public static PathologySpecimenTypeCollection FromLegacyXml(string Xml, EmfXmlOptions xmlOptions)
        {
            // No implementation
			return null;
        }

        public static PathologySpecimenTypeCollection FromLegacyXml(string Xml)
        {
            // No implementation
			return null;
        }

        #endregion
	}
}
