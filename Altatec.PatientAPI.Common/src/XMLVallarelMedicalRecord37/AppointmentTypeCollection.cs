using System;
using Altatec.MessageFramework.Xml;

namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37 {
	/// <summary>
	/// Type ALTATECScheduleTypeAppointment is a complexType that can  be implemented as a member of an array 
	/// This class defines the typed collection
	/// </summary>
	[Serializable()]
	public class AppointmentTypeCollection : EmfXmlBaseCollection, System.Collections.Generic.IEnumerable<AppointmentType>, IEmfComplexList
	{
		/// <summary>
		/// Implements an indexer into the EmfXmlBaseCollection
		/// </summary>
		public virtual AppointmentType this[int index]
		{
			get
			{    
				// Reads through List. A stored element that is not an AppointmentType makes this
				// cast throw InvalidCastException.
				return(AppointmentType) List[index];
			}
			set
			{
				// Runs CollectionBase's OnValidate and OnSet hooks. An index outside 0..Count-1
				// throws ArgumentOutOfRangeException.
				List[index] = value;
			}
		}
		
		/// <summary>
		/// Returns Array of Objects created in AppointmentTypeCollection instance.
		/// </summary>
		public static AppointmentType[] ToArray(AppointmentTypeCollection AppointmentTypeCollection)
		{
			// A null collection yields a null array, but FromArray makes an empty collection from
			// a null array, so a round trip through null is not symmetric.
			if (AppointmentTypeCollection == null) return null;
			// A new array of the existing references. Later changes to the collection's membership
			// do not reach it.
			return (AppointmentType[]) AppointmentTypeCollection.InnerList.ToArray(typeof(AppointmentType));
		}
		
		/// <summary>
		/// Returns AppointmentTypeCollection Instance filled with the AppointmentType Array.
		/// </summary>
		public static AppointmentTypeCollection FromArray(AppointmentType[] Array)
		{
			AppointmentTypeCollection result = new AppointmentTypeCollection();
            if (Array == null)
                return result; 
			           
            for (int nInd=0; nInd<Array.GetLength(0); nInd++)
			{
				// Goes through AddToListAndApplyFilters, the same as a single Add.
				result.Add(Array[nInd]);
			}
			return result;
		}
		
		/// <summary>
		/// Adds AppointmentType to the AppointmentTypeCollection ArrayList.
		/// </summary>
		public virtual int Add(AppointmentType AppointmentType)
		{
			return AddToListAndApplyFilters(AppointmentType);
		}
		
		/// <summary>
		/// Adds instance of newly created AppointmentType to the internal list.
		/// </summary>
		public virtual AppointmentType Add()
		{
			// The new item is created with this collection as parent.
			AppointmentType instanceAppointmentType = new AppointmentType(this);
			// Does not apply AddToListAndApplyFilters, unlike Add(AppointmentType).
			List.Add(instanceAppointmentType);
			return instanceAppointmentType;
		}

		/// <summary>
		/// Adds AppointmentTypeCollection to the AppointmentTypeCollection ArrayList.
		/// </summary>		
		public virtual void AddRange(AppointmentTypeCollection AppointmentTypeCollection)
		{
			// If the argument is this collection, the list changes while it is being enumerated,
			// and the iterator then throws InvalidOperationException.
			System.Collections.IEnumerator myEnumerator = AppointmentTypeCollection.GetEnumerator();
			while ( myEnumerator.MoveNext() )
			{
				AppointmentType instAppointmentType = (AppointmentType) myEnumerator.Current;
				// Items are shared by reference between both collections and are not filtered.
				List.Add(instAppointmentType);
			}
		}
		/// <summary>
		/// Determines whether AppointmentType is present in AppointmentTypeCollection ArrayList.
		/// </summary>
		public virtual bool Contains(AppointmentType AppointmentType)
		{
			return List.Contains(AppointmentType);
		}
		/// <summary>
		/// Removes specified AppointmentType from the AppointmentTypeCollection ArrayList.
		/// </summary>
		public virtual void Remove(AppointmentType AppointmentType)
		{
			// CollectionBase throws ArgumentException if the appointment is not in the list.
			List.Remove(AppointmentType);
		}
		/// <summary>
		/// Inserts an AppointmentType in the AppointmentTypeCollection ArrayList at the specified index.
		/// </summary>
		public virtual void Insert(int index, AppointmentType AppointmentType)
		{
			// Inserting at Count appends. An index below 0 or above Count throws
			// ArgumentOutOfRangeException.
			List.Insert(index, AppointmentType);
		}
		
		/// <summary>
		/// Determines the index of specific AppointmentType in  the AppointmentTypeCollection ArrayList.
		/// </summary>
		public virtual int IndexOf(AppointmentType AppointmentType)
		{
			// -1 when absent.
			return List.IndexOf(AppointmentType);
		}
		
		/// <summary>
		/// Returns enumerator for the AppointmentType collection.
		/// </summary>
		public virtual System.Collections.Generic.IEnumerator<AppointmentType> GetEnumerator()
		{
		    // Hides CollectionBase.GetEnumerator so foreach gets typed items. The iterator is
		    // lazy, so nothing is read before the first MoveNext, and Reset throws
		    // NotSupportedException.
		    foreach (AppointmentType data in InnerList)
		    {
		        yield return data;
		    }
		}
		
		//Constructor used for derived types to directly modify AppointmentType.
		public AppointmentTypeCollection(IEmfXML parentObj) : base(parentObj) {}
		
		/// <summary>
		/// Constructor of the AppointmentTypeCollection class
		/// </summary>
		public AppointmentTypeCollection() : base (null) { }

		/// <summary>
		/// Workaround for issue with generic IEmfComplexList call
		/// </summary>
		public IEmfXML AddToComplexList()
		{
			// Gives IEmfComplexList callers a new item without naming AppointmentType.
			return Add();
		}

		/// <summary>
		/// Used internally when deserializing 
		/// </summary>
		public override Type _GetArrayType()
		{
			// Must agree with the indexer's cast type.
			return typeof(AppointmentType);
		}

     
        /// <summary>
        /// Returns last in the list
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public AppointmentType LastInList
        {
            get
            {
                // Empty gives index -1 and ArgumentOutOfRangeException. With 5 items it reads
                // index 4. XmlIgnore omits it from the XML.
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
				// GetType() keeps derived types serialized as themselves.
				return EmfXMLSerializer.ToXml(this, GetType());
			}
		}

        /// <summary>
        /// Creates a new instance of the object, modified by XML passed to it and returns the new instance
        /// </summary>
		public static AppointmentTypeCollection FromXml(string Xml) 
		{
			AppointmentTypeCollection obj = (AppointmentTypeCollection)EmfXMLSerializer.FromXml(Xml, typeof(AppointmentTypeCollection));
            // Only after reading completes. null stands for no parent of a standalone collection.
            obj._DeserializeFixParents(null);
			return obj;
		}
	
        /// <summary>
        /// Creates a new instance of the object, modified by XML passed to it and returns the new instance
        /// </summary>
		public static AppointmentTypeCollection FromXml(string Xml, EmfXmlOptions xmlOptions) 
		{
			AppointmentTypeCollection obj = (AppointmentTypeCollection)EmfXMLSerializer.FromXml(Xml, typeof(AppointmentTypeCollection));
			// Assigned before the parent pass so that pass sees them.
			obj._AltatecOpts = xmlOptions;
            obj._DeserializeFixParents(null);
			return obj;
		}


        /// <summary>
        /// Creates a new instance of the object, modified by XML passed to it and returns the new instance
        /// </summary>
		public static AppointmentTypeCollection FromLegacyXml(string Xml, EmfXmlOptions xmlOptions)
		{
			return null;
		}
	
		/// <summary>
        /// Creates a new instance of the object, modified by XML passed to it and returns the new instance
        /// </summary>
		public static AppointmentTypeCollection FromLegacyXml(string Xml)
		{
			return null;
		}
	}
}
