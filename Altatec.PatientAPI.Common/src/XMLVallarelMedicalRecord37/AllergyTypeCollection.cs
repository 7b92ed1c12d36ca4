using System;
using Altatec.MessageFramework.Xml;

namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37 {
	/// <summary>
	/// Type ALTATECAdminVallarelTypeAllergy is a complexType that can  be implemented as a member of an array 
	/// This class defines the typed collection
	/// </summary>
	[Serializable()]
	public class AllergyTypeCollection : EmfXmlBaseCollection, System.Collections.Generic.IEnumerable<AllergyType>, IEmfComplexList
	{
		/// <summary>
		/// Implements an indexer into the EmfXmlBaseCollection
		/// </summary>
		public virtual AllergyType this[int index]
		{
			get
			{    
				// Casting throws InvalidCastException if an element of another type was stored in
				// the list.
				return(AllergyType) List[index];
			}
			set
			{
				// Writes through List, so CollectionBase's OnValidate and OnSet run. The index
				// must be in 0..Count-1.
				List[index] = value;
			}
		}
		
		/// <summary>
		/// Returns Array of Objects created in AllergyTypeCollection instance.
		/// </summary>
		public static AllergyType[] ToArray(AllergyTypeCollection AllergyTypeCollection)
		{
			// A null collection yields a null array. FromArray, by contrast, turns null into an
			// empty collection.
			if (AllergyTypeCollection == null) return null;
			// Produces a new array holding the same AllergyType references. With two items, Length
			// is 2.
			return (AllergyType[]) AllergyTypeCollection.InnerList.ToArray(typeof(AllergyType));
		}
		
		/// <summary>
		/// Returns AllergyTypeCollection Instance filled with the AllergyType Array.
		/// </summary>
		public static AllergyTypeCollection FromArray(AllergyType[] Array)
		{
			AllergyTypeCollection result = new AllergyTypeCollection();
            if (Array == null)
                return result; 
			           
            for (int nInd=0; nInd<Array.GetLength(0); nInd++)
			{
				// Every element goes through AddToListAndApplyFilters, as a single Add would.
				result.Add(Array[nInd]);
			}
			return result;
		}
		
		/// <summary>
		/// Adds AllergyType to the AllergyTypeCollection ArrayList.
		/// </summary>
		public virtual int Add(AllergyType AllergyType)
		{
			return AddToListAndApplyFilters(AllergyType);
		}
		
		/// <summary>
		/// Adds instance of newly created AllergyType to the internal list.
		/// </summary>
		public virtual AllergyType Add()
		{
			// The new item's parent is this collection.
			AllergyType instanceAllergyType = new AllergyType(this);
			// Bypasses AddToListAndApplyFilters, which Add(AllergyType) applies.
			List.Add(instanceAllergyType);
			return instanceAllergyType;
		}

		/// <summary>
		/// Adds AllergyTypeCollection to the AllergyTypeCollection ArrayList.
		/// </summary>		
		public virtual void AddRange(AllergyTypeCollection AllergyTypeCollection)
		{
			// Adding a collection to itself alters the list during enumeration, and the iterator
			// then throws InvalidOperationException.
			System.Collections.IEnumerator myEnumerator = AllergyTypeCollection.GetEnumerator();
			while ( myEnumerator.MoveNext() )
			{
				AllergyType instAllergyType = (AllergyType) myEnumerator.Current;
				// References are shared, not copied, and no filters run.
				List.Add(instAllergyType);
			}
		}
		/// <summary>
		/// Determines whether AllergyType is present in AllergyTypeCollection ArrayList.
		/// </summary>
		public virtual bool Contains(AllergyType AllergyType)
		{
			return List.Contains(AllergyType);
		}
		/// <summary>
		/// Removes specified AllergyType from the AllergyTypeCollection ArrayList.
		/// </summary>
		public virtual void Remove(AllergyType AllergyType)
		{
			// CollectionBase throws ArgumentException when the item is missing.
			List.Remove(AllergyType);
		}
		/// <summary>
		/// Inserts an AllergyType in the AllergyTypeCollection ArrayList at the specified index.
		/// </summary>
		public virtual void Insert(int index, AllergyType AllergyType)
		{
			// index can be Count to append. Less than 0 or more than Count throws
			// ArgumentOutOfRangeException.
			List.Insert(index, AllergyType);
		}
		
		/// <summary>
		/// Determines the index of specific AllergyType in  the AllergyTypeCollection ArrayList.
		/// </summary>
		public virtual int IndexOf(AllergyType AllergyType)
		{
			return List.IndexOf(AllergyType);
		}
		
		/// <summary>
		/// Returns enumerator for the AllergyType collection.
		/// </summary>
		public virtual System.Collections.Generic.IEnumerator<AllergyType> GetEnumerator()
		{
		    // Hides CollectionBase.GetEnumerator for typed foreach. It runs lazily and does not
		    // support Reset. Changing the list mid-loop throws InvalidOperationException.
		    foreach (AllergyType data in InnerList)
		    {
		        yield return data;
		    }
		}
		
		//Constructor used for derived types to directly modify AllergyType.
		public AllergyTypeCollection(IEmfXML parentObj) : base(parentObj) {}
		
		/// <summary>
		/// Constructor of the AllergyTypeCollection class
		/// </summary>
		public AllergyTypeCollection() : base (null) { }

		/// <summary>
		/// Workaround for issue with generic IEmfComplexList call
		/// </summary>
		public IEmfXML AddToComplexList()
		{
			// Returns the item as IEmfXML for callers that only know IEmfComplexList.
			return Add();
		}

		/// <summary>
		/// Used internally when deserializing 
		/// </summary>
		public override Type _GetArrayType()
		{
			// Keep in step with the indexer's cast type.
			return typeof(AllergyType);
		}

     
        /// <summary>
        /// Returns last in the list
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public AllergyType LastInList
        {
            get
            {
                // Count 0 gives index -1, and the indexer throws ArgumentOutOfRangeException.
                // XmlIgnore leaves this shortcut out of the XML.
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
				// GetType() lets a derived collection serialize under its own type.
				return EmfXMLSerializer.ToXml(this, GetType());
			}
		}

        /// <summary>
        /// Creates a new instance of the object, modified by XML passed to it and returns the new instance
        /// </summary>
		public static AllergyTypeCollection FromXml(string Xml) 
		{
			AllergyTypeCollection obj = (AllergyTypeCollection)EmfXMLSerializer.FromXml(Xml, typeof(AllergyTypeCollection));
            // Runs after the object is fully read. null is passed since this collection has no
            // parent.
            obj._DeserializeFixParents(null);
			return obj;
		}
	
        /// <summary>
        /// Creates a new instance of the object, modified by XML passed to it and returns the new instance
        /// </summary>
		public static AllergyTypeCollection FromXml(string Xml, EmfXmlOptions xmlOptions) 
		{
			AllergyTypeCollection obj = (AllergyTypeCollection)EmfXMLSerializer.FromXml(Xml, typeof(AllergyTypeCollection));
			// Options come first so the parent pass can see them.
			obj._AltatecOpts = xmlOptions;
            obj._DeserializeFixParents(null);
			return obj;
		}


        /// <summary>
        /// Creates a new instance of the object, modified by XML passed to it and returns the new instance
        /// </summary>
		public static AllergyTypeCollection FromLegacyXml(string Xml, EmfXmlOptions xmlOptions)
		{
			return null;
		}
	
		/// <summary>
        /// Creates a new instance of the object, modified by XML passed to it and returns the new instance
        /// </summary>
		public static AllergyTypeCollection FromLegacyXml(string Xml)
		{
			return null;
		}
	}
}
