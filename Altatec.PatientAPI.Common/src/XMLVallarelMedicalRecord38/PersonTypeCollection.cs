/*
 * Stores PersonType items in an EmfXmlBaseCollection and adds typed list operations, array
 * conversion and XML round-tripping. Add(item), and therefore FromArray, go through
 * AddToListAndApplyFilters, while Add(), AddRange, Insert and the indexer setter work on List
 * directly. FromXml deserializes with EmfXMLSerializer and then calls _DeserializeFixParents with
 * a null parent before returning the collection.
 */
namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38
{
using Altatec.MessageFramework.Xml;
	[System.Serializable()]
	public  class PersonTypeCollection : EmfXmlBaseCollection,IEmfComplexList
	{		
		public virtual Enumerator GetEnumerator()		{
			return  new Enumerator(this);
		}

		/// <summary>
		/// Adapts the untyped base enumerator so iteration hands out PersonType values.
		/// </summary>
		public class Enumerator: System.Collections.IEnumerator
		{
			System.Collections.IEnumerator _enumerator;

			public Enumerator(PersonTypeCollection Collection)
			{
				// The cast is needed because calling the typed GetEnumerator here would create
				// another Enumerator and recurse.
				_enumerator = ((System.Collections.CollectionBase)Collection).GetEnumerator();
			}

			public virtual PersonType Current
			{ get {
				return ((PersonType)_enumerator.Current);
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
		/// Null in gives null out; otherwise a fresh typed array copied from InnerList.
		/// </summary>
		public static PersonType[] ToArray(PersonTypeCollection PersonTypeCollection)
		{
			if( PersonTypeCollection == null)
			return null;
			return ((PersonType[])PersonTypeCollection.InnerList.ToArray(typeof(PersonType)));
		}

		/// <summary>
		/// An empty or null array gives an empty collection; every other element is added in order
		/// through Add(item).
		/// </summary>
		public static PersonTypeCollection FromArray(PersonType[] Array)
		{
			PersonTypeCollection
			 newColl = new PersonTypeCollection();
			if( Array == null)
			return newColl;

			for(int i=0;i<Array.GetLength(0);i++)
			{
				newColl.Add(Array[i]);
			}
			return newColl;
		}		
		
		/// <summary>
		/// The getter casts the stored object to PersonType; an index outside 0..Count-1 throws.
		/// </summary>
		public virtual PersonType this[int index]		{
			get {
				return (PersonType)List[index];
			}
			set {
				List[index] = value;
			}
		}
		
		public virtual int Add(PersonType PersonType)		{
			return AddToListAndApplyFilters(PersonType);			
		}

		/// <summary>
		/// The element is constructed with this collection as its owner and appended through List,
		/// then handed back to be filled in.
		/// </summary>
		public virtual PersonType Add()		{
			PersonType newType = new PersonType(this);
			List.Add(newType);
			return newType;
		}

		/// <summary>
		/// Each item is appended through List in the other collection's order, without
		/// AddToListAndApplyFilters.
		/// </summary>
		public virtual void AddRange(PersonTypeCollection PersonTypeCollection)		{
			System.Collections.IEnumerator enumerator = PersonTypeCollection.GetEnumerator();
			while(enumerator.MoveNext() )
			{
				PersonType item = (PersonType) enumerator.Current;
				List.Add(item);
			}
		}

		public virtual bool Contains(PersonType PersonType)		{
			return List.Contains(PersonType);
		}

		/// <summary>
		/// Removing an item that is not present throws ArgumentException.
		/// </summary>
		public virtual void Remove(PersonType PersonType)
		{
			List.Remove(PersonType);
		}

		/// <summary>
		/// Valid indexes run from 0 to Count inclusive; Count appends at the end.
		/// </summary>
		public virtual void Insert(int index, PersonType PersonType)
		{
			List.Insert(index, PersonType);
		}

		/// <summary>
		/// Gives -1 for an item that is not in the list.
		/// </summary>
		public virtual int IndexOf(PersonType PersonType)
		{
			return List.IndexOf(PersonType);
		}

		/// <summary>
		/// The owner passed here goes to the base class; the parameterless constructor passes null
		/// instead.
		/// </summary>
		public PersonTypeCollection(IEmfXML parentObj) : base(parentObj){}


		public PersonTypeCollection() : base(null){}

		
		public IEmfXML AddToComplexList()
		{
			return Add();
		}

	    public override System.Type _GetArrayType()
	    {
	        return typeof(PersonType);
	    }

        #region Serialization
        public virtual string Xml
        {
            get
            {
                return EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }

        public static PersonTypeCollection FromXml(string Xml)
        {
            PersonTypeCollection returnObj = (PersonTypeCollection)EmfXMLSerializer.FromXml(Xml, typeof(PersonTypeCollection));
            returnObj._DeserializeFixParents(null);
            return returnObj;
        }

        public static PersonTypeCollection FromXml(string Xml, EmfXmlOptions xmlOptions)
        {
            PersonTypeCollection returnObj = (PersonTypeCollection)EmfXMLSerializer.FromXml(Xml, typeof(PersonTypeCollection));
            // Options are kept on the returned object only and are set before
            // _DeserializeFixParents runs.
            returnObj._AltatecOpts = xmlOptions;
            returnObj._DeserializeFixParents(null);
            return returnObj;
        }

        public static PersonTypeCollection FromLegacyXml(string Xml, EmfXmlOptions xmlOptions)
        {
            // No implementation
			return null;
        }

        public static PersonTypeCollection FromLegacyXml(string Xml)
        {
            // No implementation
			return null;
        }

        #endregion
	}
}
