using System;
using Altatec.MessageFramework.Xml;

namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38 {
	/// <summary>
	/// Type ALTATECLocationsTypeOfLocation is a complexType that can  be implemented as a member of an array 
	/// This class defines the typed collection
	/// </summary>
	[Serializable()]
	public class TypeOfLocationTypeCollection : EmfXmlBaseCollection, IEmfComplexList
	{
		/// <summary>
		/// Implements an indexer into the EmfXmlBaseCollection
		/// </summary>
		public virtual TypeOfLocationType this[int index]
		{
			get
			{    
				// Reads go through CollectionBase's List, so an element that is not a
				// TypeOfLocationType makes this cast throw InvalidCastException.
				return(TypeOfLocationType) List[index];
			}
			set
			{
				// Writing through List rather than InnerList runs CollectionBase's OnValidate and
				// OnSet hooks. An index outside 0..Count-1 throws ArgumentOutOfRangeException.
				List[index] = value;
			}
		}
		
		/// <summary>
		/// Returns Array of Objects created in TypeOfLocationTypeCollection instance.
		/// </summary>
		public static TypeOfLocationType[] ToArray(TypeOfLocationTypeCollection TypeOfLocationTypeCollection)
		{
			// A null collection gives a null array, while FromArray turns a null array into an
			// empty collection, so the two are not exact inverses.
			if (TypeOfLocationTypeCollection == null) return null;
			// Builds a new array holding the same item references. With three items the array has
			// length 3, and later adds to the collection leave it unchanged.
			return (TypeOfLocationType[]) TypeOfLocationTypeCollection.InnerList.ToArray(typeof(TypeOfLocationType));
		}
		
		/// <summary>
		/// Returns TypeOfLocationTypeCollection Instance filled with the TypeOfLocationType Array.
		/// </summary>
		public static TypeOfLocationTypeCollection FromArray(TypeOfLocationType[] Array)
		{
			TypeOfLocationTypeCollection result = new TypeOfLocationTypeCollection();
            if (Array == null)
                return result; 
			           
            for (int nInd=0; nInd<Array.GetLength(0); nInd++)
			{
				// Each element takes the same AddToListAndApplyFilters path as a single Add, not a
				// direct list insert.
				result.Add(Array[nInd]);
			}
			return result;
		}
		
		/// <summary>
		/// Adds TypeOfLocationType to the TypeOfLocationTypeCollection ArrayList.
		/// </summary>
		public virtual int Add(TypeOfLocationType TypeOfLocationType)
		{
			return AddToListAndApplyFilters(TypeOfLocationType);
		}
		
		/// <summary>
		/// Adds instance of newly created TypeOfLocationType to the internal list.
		/// </summary>
		public virtual TypeOfLocationType Add()
		{
			// The new item gets this collection as its parent before it is listed.
			TypeOfLocationType instanceTypeOfLocationType = new TypeOfLocationType(this);
			// Unlike Add(item), this path does not pass through AddToListAndApplyFilters.
			List.Add(instanceTypeOfLocationType);
			return instanceTypeOfLocationType;
		}

		/// <summary>
		/// Adds TypeOfLocationTypeCollection to the TypeOfLocationTypeCollection ArrayList.
		/// </summary>		
		public virtual void AddRange(TypeOfLocationTypeCollection TypeOfLocationTypeCollection)
		{
			// Passing this collection to itself changes the list while it is being enumerated, and
			// the enumerator then throws InvalidOperationException.
			System.Collections.IEnumerator myEnumerator = TypeOfLocationTypeCollection.GetEnumerator();
			while ( myEnumerator.MoveNext() )
			{
				TypeOfLocationType instTypeOfLocationType = (TypeOfLocationType) myEnumerator.Current;
				// Items are added by reference and bypass AddToListAndApplyFilters.
				List.Add(instTypeOfLocationType);
			}
		}
		/// <summary>
		/// Determines whether TypeOfLocationType is present in TypeOfLocationTypeCollection ArrayList.
		/// </summary>
		public virtual bool Contains(TypeOfLocationType TypeOfLocationType)
		{
			return List.Contains(TypeOfLocationType);
		}
		/// <summary>
		/// Removes specified TypeOfLocationType from the TypeOfLocationTypeCollection ArrayList.
		/// </summary>
		public virtual void Remove(TypeOfLocationType TypeOfLocationType)
		{
			// CollectionBase throws ArgumentException when the item is not in the list, so check
			// Contains first if it may be absent.
			List.Remove(TypeOfLocationType);
		}
		/// <summary>
		/// Inserts an TypeOfLocationType in the TypeOfLocationTypeCollection ArrayList at the specified index.
		/// </summary>
		public virtual void Insert(int index, TypeOfLocationType TypeOfLocationType)
		{
			// index may equal Count, which appends. Below 0 or above Count throws
			// ArgumentOutOfRangeException.
			List.Insert(index, TypeOfLocationType);
		}
		
		/// <summary>
		/// Determines the index of specific TypeOfLocationType in  the TypeOfLocationTypeCollection ArrayList.
		/// </summary>
		public virtual int IndexOf(TypeOfLocationType TypeOfLocationType)
		{
			return List.IndexOf(TypeOfLocationType);
		}
		
		/// <summary>
		/// Returns enumerator for the TypeOfLocationType collection.
		/// </summary>
		public virtual Enumerator GetEnumerator()
		{
			return new Enumerator(this);
		}
		
		//make an enumerator that can be passed back for the typed collection.
		public class Enumerator : System.Collections.IEnumerator
		{
			private System.Collections.IEnumerator _enumerator;
			     
			public Enumerator(TypeOfLocationTypeCollection Collection)
			{
				// The cast calls CollectionBase.GetEnumerator. Calling this class's GetEnumerator
				// instead would build another Enumerator and recurse without end.
				_enumerator = ((System.Collections.CollectionBase)Collection).GetEnumerator();
			}
					
			public virtual TypeOfLocationType Current
			{
			     get
			     {    
			          return(TypeOfLocationType) _enumerator.Current;
			     }     
			}
	
			object System.Collections.IEnumerator.Current
			{
			     get
			     {    
			          // The non-generic Current returns the same typed item, so code that uses
			          // only IEnumerator sees the same values.
			          return Current;
			     }
			}
			
			public virtual void Reset()
			{
			     _enumerator.Reset();
			}
		
			public virtual bool MoveNext()
			{
			     return _enumerator.MoveNext();
			}
		}
		//Constructor used for derived types to directly modify TypeOfLocationType.
		public TypeOfLocationTypeCollection(IEmfXML parentObj) : base(parentObj) {}
		
		/// <summary>
		/// Constructor of the TypeOfLocationTypeCollection class
		/// </summary>
		public TypeOfLocationTypeCollection() : base (null) { }

		/// <summary>
		/// Workaround for issue with generic IEmfComplexList call
		/// </summary>
		public IEmfXML AddToComplexList()
		{
			// Returns the new item as IEmfXML, so IEmfComplexList callers can add without knowing
			// the item type.
			return Add();
		}

		/// <summary>
		/// Used internally when deserializing 
		/// </summary>
		public override Type _GetArrayType()
		{
			// Must name the type the indexer casts to, or items read back fail that cast.
			return typeof(TypeOfLocationType);
		}

        /// <summary>
        /// Returns a Xml representation of the object
        /// </summary>
		public virtual string Xml 
		{
			get 
			{
				// GetType() rather than typeof keeps a derived collection serialized as its own
				// type.
				return EmfXMLSerializer.ToXml(this, GetType());
			}
		}

        /// <summary>
        /// Creates a new instance of the object, modified by XML passed to it and returns the new instance
        /// </summary>
		public static TypeOfLocationTypeCollection FromXml(string Xml) 
		{
			TypeOfLocationTypeCollection obj = (TypeOfLocationTypeCollection)EmfXMLSerializer.FromXml(Xml, typeof(TypeOfLocationTypeCollection));
            // Runs only after the whole object is read. null is passed because a collection read
            // on its own has no parent.
            obj._DeserializeFixParents(null);
			return obj;
		}
	
        /// <summary>
        /// Creates a new instance of the object, modified by XML passed to it and returns the new instance
        /// </summary>
		public static TypeOfLocationTypeCollection FromXml(string Xml, EmfXmlOptions xmlOptions) 
		{
			TypeOfLocationTypeCollection obj = (TypeOfLocationTypeCollection)EmfXMLSerializer.FromXml(Xml, typeof(TypeOfLocationTypeCollection));
			// Options are assigned before the parent pass, so that pass already has them.
			obj._AltatecOpts = xmlOptions;
            obj._DeserializeFixParents(null);
			return obj;
		}


        /// <summary>
        /// Creates a new instance of the object, modified by XML passed to it and returns the new instance
        /// </summary>
		public static TypeOfLocationTypeCollection FromLegacyXml(string Xml, EmfXmlOptions xmlOptions)
		{
			return null;
		}
	
		/// <summary>
        /// Creates a new instance of the object, modified by XML passed to it and returns the new instance
        /// </summary>
		public static TypeOfLocationTypeCollection FromLegacyXml(string Xml)
		{
			return null;
		}
	}
}
