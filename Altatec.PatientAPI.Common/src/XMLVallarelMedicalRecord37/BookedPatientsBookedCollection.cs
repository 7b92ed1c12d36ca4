using System;
using Altatec.MessageFramework.Xml;

namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37 {
	/// <summary>
	/// Type ALTATECScheduleTypeBookedPatientsBooked is a complexType that can  be implemented as a member of an array 
	/// This class defines the typed collection
	/// </summary>
	[Serializable()]
	public class BookedPatientsBookedCollection : EmfXmlBaseCollection, System.Collections.Generic.IEnumerable<BookedPatientsBooked>, IEmfComplexList
	{
		/// <summary>
		/// Implements an indexer into the EmfXmlBaseCollection
		/// </summary>
		public virtual BookedPatientsBooked this[int index]
		{
			get
			{    
				// The cast fails with InvalidCastException if a non-BookedPatientsBooked element
				// was stored.
				return(BookedPatientsBooked) List[index];
			}
			set
			{
				// Assigning through List runs CollectionBase's OnValidate and OnSet hooks. An
				// index outside 0..Count-1 throws ArgumentOutOfRangeException.
				List[index] = value;
			}
		}
		
		/// <summary>
		/// Returns Array of Objects created in BookedPatientsBookedCollection instance.
		/// </summary>
		public static BookedPatientsBooked[] ToArray(BookedPatientsBookedCollection BookedPatientsBookedCollection)
		{
			// A null collection maps to a null array, but FromArray maps a null array to an empty
			// collection, so the two differ on null.
			if (BookedPatientsBookedCollection == null) return null;
			// A fresh array of the same references. With three booked entries, Length is 3, and
			// later adds do not change it.
			return (BookedPatientsBooked[]) BookedPatientsBookedCollection.InnerList.ToArray(typeof(BookedPatientsBooked));
		}
		
		/// <summary>
		/// Returns BookedPatientsBookedCollection Instance filled with the BookedPatientsBooked Array.
		/// </summary>
		public static BookedPatientsBookedCollection FromArray(BookedPatientsBooked[] Array)
		{
			BookedPatientsBookedCollection result = new BookedPatientsBookedCollection();
            if (Array == null)
                return result; 
			           
            for (int nInd=0; nInd<Array.GetLength(0); nInd++)
			{
				// Each entry passes through AddToListAndApplyFilters, the same path as
				// Add(BookedPatientsBooked).
				result.Add(Array[nInd]);
			}
			return result;
		}
		
		/// <summary>
		/// Adds BookedPatientsBooked to the BookedPatientsBookedCollection ArrayList.
		/// </summary>
		public virtual int Add(BookedPatientsBooked BookedPatientsBooked)
		{
			return AddToListAndApplyFilters(BookedPatientsBooked);
		}
		
		/// <summary>
		/// Adds instance of newly created BookedPatientsBooked to the internal list.
		/// </summary>
		public virtual BookedPatientsBooked Add()
		{
			// The new entry is created with this collection as its parent.
			BookedPatientsBooked instanceBookedPatientsBooked = new BookedPatientsBooked(this);
			// Skips AddToListAndApplyFilters, which the typed Add applies.
			List.Add(instanceBookedPatientsBooked);
			return instanceBookedPatientsBooked;
		}

		/// <summary>
		/// Adds BookedPatientsBookedCollection to the BookedPatientsBookedCollection ArrayList.
		/// </summary>		
		public virtual void AddRange(BookedPatientsBookedCollection BookedPatientsBookedCollection)
		{
			// Passing this same collection changes the list during enumeration, and the iterator
			// then throws InvalidOperationException.
			System.Collections.IEnumerator myEnumerator = BookedPatientsBookedCollection.GetEnumerator();
			while ( myEnumerator.MoveNext() )
			{
				BookedPatientsBooked instBookedPatientsBooked = (BookedPatientsBooked) myEnumerator.Current;
				// Shares references with the source collection and applies no filters.
				List.Add(instBookedPatientsBooked);
			}
		}
		/// <summary>
		/// Determines whether BookedPatientsBooked is present in BookedPatientsBookedCollection ArrayList.
		/// </summary>
		public virtual bool Contains(BookedPatientsBooked BookedPatientsBooked)
		{
			return List.Contains(BookedPatientsBooked);
		}
		/// <summary>
		/// Removes specified BookedPatientsBooked from the BookedPatientsBookedCollection ArrayList.
		/// </summary>
		public virtual void Remove(BookedPatientsBooked BookedPatientsBooked)
		{
			// CollectionBase throws ArgumentException when the entry is not present, so test
			// Contains first if needed.
			List.Remove(BookedPatientsBooked);
		}
		/// <summary>
		/// Inserts an BookedPatientsBooked in the BookedPatientsBookedCollection ArrayList at the specified index.
		/// </summary>
		public virtual void Insert(int index, BookedPatientsBooked BookedPatientsBooked)
		{
			// An index equal to Count appends. Below 0 or above Count throws
			// ArgumentOutOfRangeException.
			List.Insert(index, BookedPatientsBooked);
		}
		
		/// <summary>
		/// Determines the index of specific BookedPatientsBooked in  the BookedPatientsBookedCollection ArrayList.
		/// </summary>
		public virtual int IndexOf(BookedPatientsBooked BookedPatientsBooked)
		{
			// Returns -1 when the entry is absent.
			return List.IndexOf(BookedPatientsBooked);
		}
		
		/// <summary>
		/// Returns enumerator for the BookedPatientsBooked collection.
		/// </summary>
		public virtual System.Collections.Generic.IEnumerator<BookedPatientsBooked> GetEnumerator()
		{
		    // Hides CollectionBase.GetEnumerator so foreach yields typed entries. The iterator is
		    // lazy, Reset throws NotSupportedException, and list changes mid-loop throw
		    // InvalidOperationException.
		    foreach (BookedPatientsBooked data in InnerList)
		    {
		        yield return data;
		    }
		}
		
		//Constructor used for derived types to directly modify BookedPatientsBooked.
		public BookedPatientsBookedCollection(IEmfXML parentObj) : base(parentObj) {}
		
		/// <summary>
		/// Constructor of the BookedPatientsBookedCollection class
		/// </summary>
		public BookedPatientsBookedCollection() : base (null) { }

		/// <summary>
		/// Workaround for issue with generic IEmfComplexList call
		/// </summary>
		public IEmfXML AddToComplexList()
		{
			// Exposes the new entry as IEmfXML for IEmfComplexList callers.
			return Add();
		}

		/// <summary>
		/// Used internally when deserializing 
		/// </summary>
		public override Type _GetArrayType()
		{
			// Must match the type the indexer casts to.
			return typeof(BookedPatientsBooked);
		}

     
        /// <summary>
        /// Returns last in the list
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public BookedPatientsBooked LastInList
        {
            get
            {
                // An empty collection gives index -1 and ArgumentOutOfRangeException. With 6
                // entries it reads index 5. XmlIgnore keeps this out of the written XML.
                return this[this.Count - 1];
            }
        }

        /// <summary>
        /// Returns a Xml representation of the object
        /// </summary>
		public virtual string Xml 
		{
			get 
			{
				// GetType() keeps a derived collection serialized as its own type.
				return EmfXMLSerializer.ToXml(this, GetType());
			}
		}

        /// <summary>
        /// Creates a new instance of the object, modified by XML passed to it and returns the new instance
        /// </summary>
		public static BookedPatientsBookedCollection FromXml(string Xml) 
		{
			BookedPatientsBookedCollection obj = (BookedPatientsBookedCollection)EmfXMLSerializer.FromXml(Xml, typeof(BookedPatientsBookedCollection));
            // Runs once the object is fully read. null because a standalone collection has no
            // parent.
            obj._DeserializeFixParents(null);
			return obj;
		}
	
        /// <summary>
        /// Creates a new instance of the object, modified by XML passed to it and returns the new instance
        /// </summary>
		public static BookedPatientsBookedCollection FromXml(string Xml, EmfXmlOptions xmlOptions) 
		{
			BookedPatientsBookedCollection obj = (BookedPatientsBookedCollection)EmfXMLSerializer.FromXml(Xml, typeof(BookedPatientsBookedCollection));
			// Options precede the parent pass so that pass already sees them.
			obj._AltatecOpts = xmlOptions;
            obj._DeserializeFixParents(null);
			return obj;
		}


        /// <summary>
        /// Creates a new instance of the object, modified by XML passed to it and returns the new instance
        /// </summary>
		public static BookedPatientsBookedCollection FromLegacyXml(string Xml, EmfXmlOptions xmlOptions)
		{
			return null;
		}
	
		/// <summary>
        /// Creates a new instance of the object, modified by XML passed to it and returns the new instance
        /// </summary>
		public static BookedPatientsBookedCollection FromLegacyXml(string Xml)
		{
			return null;
		}
	}
}
