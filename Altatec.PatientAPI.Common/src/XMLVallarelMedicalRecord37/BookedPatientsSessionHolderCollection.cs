using System;
using Altatec.MessageFramework.Xml;

namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37 {
	/// <summary>
	/// Type ALTATECScheduleTypeBookedPatientsSessionHolder is a complexType that can  be implemented as a member of an array 
	/// This class defines the typed collection
	/// </summary>
	[Serializable()]
	public class BookedPatientsSessionHolderCollection : EmfXmlBaseCollection, System.Collections.Generic.IEnumerable<BookedPatientsSessionHolder>, IEmfComplexList
	{
		/// <summary>
		/// Implements an indexer into the EmfXmlBaseCollection
		/// </summary>
		public virtual BookedPatientsSessionHolder this[int index]
		{
			get
			{    
				// Reading goes through CollectionBase's List. A stored element of another type
				// makes this cast throw InvalidCastException.
				return(BookedPatientsSessionHolder) List[index];
			}
			set
			{
				// Setting through List runs CollectionBase's OnValidate and OnSet hooks. An index
				// outside 0..Count-1 throws ArgumentOutOfRangeException.
				List[index] = value;
			}
		}
		
		/// <summary>
		/// Returns Array of Objects created in BookedPatientsSessionHolderCollection instance.
		/// </summary>
		public static BookedPatientsSessionHolder[] ToArray(BookedPatientsSessionHolderCollection BookedPatientsSessionHolderCollection)
		{
			// A null collection gives a null array, while FromArray gives an empty collection for
			// a null array, so null does not round-trip.
			if (BookedPatientsSessionHolderCollection == null) return null;
			// Copies into a new array of the same session holder references. With two holders the
			// array has length 2, and later changes to the collection do not alter it.
			return (BookedPatientsSessionHolder[]) BookedPatientsSessionHolderCollection.InnerList.ToArray(typeof(BookedPatientsSessionHolder));
		}
		
		/// <summary>
		/// Returns BookedPatientsSessionHolderCollection Instance filled with the BookedPatientsSessionHolder Array.
		/// </summary>
		public static BookedPatientsSessionHolderCollection FromArray(BookedPatientsSessionHolder[] Array)
		{
			BookedPatientsSessionHolderCollection result = new BookedPatientsSessionHolderCollection();
            if (Array == null)
                return result; 
			           
            for (int nInd=0; nInd<Array.GetLength(0); nInd++)
			{
				// Each holder goes through AddToListAndApplyFilters, the same route as a single
				// typed Add.
				result.Add(Array[nInd]);
			}
			return result;
		}
		
		/// <summary>
		/// Adds BookedPatientsSessionHolder to the BookedPatientsSessionHolderCollection ArrayList.
		/// </summary>
		public virtual int Add(BookedPatientsSessionHolder BookedPatientsSessionHolder)
		{
			return AddToListAndApplyFilters(BookedPatientsSessionHolder);
		}
		
		/// <summary>
		/// Adds instance of newly created BookedPatientsSessionHolder to the internal list.
		/// </summary>
		public virtual BookedPatientsSessionHolder Add()
		{
			// The new holder is built with this collection as its parent before it is listed.
			BookedPatientsSessionHolder instanceBookedPatientsSessionHolder = new BookedPatientsSessionHolder(this);
			// Adds straight to the list, so AddToListAndApplyFilters is not applied here.
			List.Add(instanceBookedPatientsSessionHolder);
			return instanceBookedPatientsSessionHolder;
		}

		/// <summary>
		/// Adds BookedPatientsSessionHolderCollection to the BookedPatientsSessionHolderCollection ArrayList.
		/// </summary>		
		public virtual void AddRange(BookedPatientsSessionHolderCollection BookedPatientsSessionHolderCollection)
		{
			// If the argument is this collection, the list grows while it is being enumerated, and
			// the iterator then throws InvalidOperationException.
			System.Collections.IEnumerator myEnumerator = BookedPatientsSessionHolderCollection.GetEnumerator();
			while ( myEnumerator.MoveNext() )
			{
				BookedPatientsSessionHolder instBookedPatientsSessionHolder = (BookedPatientsSessionHolder) myEnumerator.Current;
				// Holders are shared by reference with the source and are not filtered.
				List.Add(instBookedPatientsSessionHolder);
			}
		}
		/// <summary>
		/// Determines whether BookedPatientsSessionHolder is present in BookedPatientsSessionHolderCollection ArrayList.
		/// </summary>
		public virtual bool Contains(BookedPatientsSessionHolder BookedPatientsSessionHolder)
		{
			return List.Contains(BookedPatientsSessionHolder);
		}
		/// <summary>
		/// Removes specified BookedPatientsSessionHolder from the BookedPatientsSessionHolderCollection ArrayList.
		/// </summary>
		public virtual void Remove(BookedPatientsSessionHolder BookedPatientsSessionHolder)
		{
			// CollectionBase throws ArgumentException when the holder is not in the list.
			List.Remove(BookedPatientsSessionHolder);
		}
		/// <summary>
		/// Inserts an BookedPatientsSessionHolder in the BookedPatientsSessionHolderCollection ArrayList at the specified index.
		/// </summary>
		public virtual void Insert(int index, BookedPatientsSessionHolder BookedPatientsSessionHolder)
		{
			// index == Count appends. An index below 0 or above Count throws
			// ArgumentOutOfRangeException.
			List.Insert(index, BookedPatientsSessionHolder);
		}
		
		/// <summary>
		/// Determines the index of specific BookedPatientsSessionHolder in  the BookedPatientsSessionHolderCollection ArrayList.
		/// </summary>
		public virtual int IndexOf(BookedPatientsSessionHolder BookedPatientsSessionHolder)
		{
			// Returns -1 when the holder is absent. Matching follows the item's Equals.
			return List.IndexOf(BookedPatientsSessionHolder);
		}
		
		/// <summary>
		/// Returns enumerator for the BookedPatientsSessionHolder collection.
		/// </summary>
		public virtual System.Collections.Generic.IEnumerator<BookedPatientsSessionHolder> GetEnumerator()
		{
		    // This public method hides CollectionBase.GetEnumerator, so foreach sees typed
		    // holders. The body is lazy and reads nothing before the first MoveNext. Reset throws
		    // NotSupportedException, and changing the list mid-loop throws
		    // InvalidOperationException.
		    foreach (BookedPatientsSessionHolder data in InnerList)
		    {
		        yield return data;
		    }
		}
		
		//Constructor used for derived types to directly modify BookedPatientsSessionHolder.
		public BookedPatientsSessionHolderCollection(IEmfXML parentObj) : base(parentObj) {}
		
		/// <summary>
		/// Constructor of the BookedPatientsSessionHolderCollection class
		/// </summary>
		public BookedPatientsSessionHolderCollection() : base (null) { }

		/// <summary>
		/// Workaround for issue with generic IEmfComplexList call
		/// </summary>
		public IEmfXML AddToComplexList()
		{
			// Returns the new holder as IEmfXML so IEmfComplexList callers need not know its type.
			return Add();
		}

		/// <summary>
		/// Used internally when deserializing 
		/// </summary>
		public override Type _GetArrayType()
		{
			// Must name the same type the indexer casts to, or reads fail.
			return typeof(BookedPatientsSessionHolder);
		}

     
        /// <summary>
        /// Returns last in the list
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public BookedPatientsSessionHolder LastInList
        {
            get
            {
                // On an empty collection the index is -1 and the indexer throws
                // ArgumentOutOfRangeException. With 3 holders it returns index 2. XmlIgnore keeps
                // it out of the XML.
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
				// GetType() rather than typeof keeps a derived collection serialized as its own
				// type.
				return EmfXMLSerializer.ToXml(this, GetType());
			}
		}

        /// <summary>
        /// Creates a new instance of the object, modified by XML passed to it and returns the new instance
        /// </summary>
		public static BookedPatientsSessionHolderCollection FromXml(string Xml) 
		{
			BookedPatientsSessionHolderCollection obj = (BookedPatientsSessionHolderCollection)EmfXMLSerializer.FromXml(Xml, typeof(BookedPatientsSessionHolderCollection));
            // Runs only after the object is fully read. null is passed because a collection read
            // alone has no parent.
            obj._DeserializeFixParents(null);
			return obj;
		}
	
        /// <summary>
        /// Creates a new instance of the object, modified by XML passed to it and returns the new instance
        /// </summary>
		public static BookedPatientsSessionHolderCollection FromXml(string Xml, EmfXmlOptions xmlOptions) 
		{
			BookedPatientsSessionHolderCollection obj = (BookedPatientsSessionHolderCollection)EmfXMLSerializer.FromXml(Xml, typeof(BookedPatientsSessionHolderCollection));
			// Options are assigned before the parent pass, so that pass already has them.
			obj._AltatecOpts = xmlOptions;
            obj._DeserializeFixParents(null);
			return obj;
		}


        /// <summary>
        /// Creates a new instance of the object, modified by XML passed to it and returns the new instance
        /// </summary>
		public static BookedPatientsSessionHolderCollection FromLegacyXml(string Xml, EmfXmlOptions xmlOptions)
		{
			return null;
		}
	
		/// <summary>
        /// Creates a new instance of the object, modified by XML passed to it and returns the new instance
        /// </summary>
		public static BookedPatientsSessionHolderCollection FromLegacyXml(string Xml)
		{
			return null;
		}
	}
}
