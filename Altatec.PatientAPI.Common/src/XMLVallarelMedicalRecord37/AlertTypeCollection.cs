using System;
using Altatec.MessageFramework.Xml;

namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37 {
	/// <summary>
	/// Type ALTATECAdminVallarelTypeAlert is a complexType that can  be implemented as a member of an array 
	/// This class defines the typed collection
	/// </summary>
	[Serializable()]
	public class AlertTypeCollection : EmfXmlBaseCollection, System.Collections.Generic.IEnumerable<AlertType>, IEmfComplexList
	{
		/// <summary>
		/// Implements an indexer into the EmfXmlBaseCollection
		/// </summary>
		public virtual AlertType this[int index]
		{
			get
			{    
				// An element of another type in the list makes this cast throw
				// InvalidCastException.
				return(AlertType) List[index];
			}
			set
			{
				// Goes through CollectionBase's List, so its OnValidate and OnSet hooks run. An
				// index outside 0..Count-1 throws ArgumentOutOfRangeException.
				List[index] = value;
			}
		}
		
		/// <summary>
		/// Returns Array of Objects created in AlertTypeCollection instance.
		/// </summary>
		public static AlertType[] ToArray(AlertTypeCollection AlertTypeCollection)
		{
			// A null collection yields null here, but FromArray maps a null array to an empty
			// collection.
			if (AlertTypeCollection == null) return null;
			// The copy is a new array of the same references. Adding to the collection afterwards
			// does not change it.
			return (AlertType[]) AlertTypeCollection.InnerList.ToArray(typeof(AlertType));
		}
		
		/// <summary>
		/// Returns AlertTypeCollection Instance filled with the AlertType Array.
		/// </summary>
		public static AlertTypeCollection FromArray(AlertType[] Array)
		{
			AlertTypeCollection result = new AlertTypeCollection();
            if (Array == null)
                return result; 
			           
            for (int nInd=0; nInd<Array.GetLength(0); nInd++)
			{
				// Uses the filtering Add, the same path a caller's single Add takes.
				result.Add(Array[nInd]);
			}
			return result;
		}
		
		/// <summary>
		/// Adds AlertType to the AlertTypeCollection ArrayList.
		/// </summary>
		public virtual int Add(AlertType AlertType)
		{
			return AddToListAndApplyFilters(AlertType);
		}
		
		/// <summary>
		/// Adds instance of newly created AlertType to the internal list.
		/// </summary>
		public virtual AlertType Add()
		{
			// The item is created with this collection as its parent.
			AlertType instanceAlertType = new AlertType(this);
			// Skips AddToListAndApplyFilters, unlike Add(AlertType).
			List.Add(instanceAlertType);
			return instanceAlertType;
		}

		/// <summary>
		/// Adds AlertTypeCollection to the AlertTypeCollection ArrayList.
		/// </summary>		
		public virtual void AddRange(AlertTypeCollection AlertTypeCollection)
		{
			// Enumerates through the typed iterator. Passing this same collection makes the list
			// change mid-enumeration, and the iterator then throws InvalidOperationException.
			System.Collections.IEnumerator myEnumerator = AlertTypeCollection.GetEnumerator();
			while ( myEnumerator.MoveNext() )
			{
				AlertType instAlertType = (AlertType) myEnumerator.Current;
				// The same references are shared by both collections, and filters are not applied.
				List.Add(instAlertType);
			}
		}
		/// <summary>
		/// Determines whether AlertType is present in AlertTypeCollection ArrayList.
		/// </summary>
		public virtual bool Contains(AlertType AlertType)
		{
			return List.Contains(AlertType);
		}
		/// <summary>
		/// Removes specified AlertType from the AlertTypeCollection ArrayList.
		/// </summary>
		public virtual void Remove(AlertType AlertType)
		{
			// CollectionBase throws ArgumentException if the item is not present.
			List.Remove(AlertType);
		}
		/// <summary>
		/// Inserts an AlertType in the AlertTypeCollection ArrayList at the specified index.
		/// </summary>
		public virtual void Insert(int index, AlertType AlertType)
		{
			// index == Count appends. Other out-of-range values throw ArgumentOutOfRangeException.
			List.Insert(index, AlertType);
		}
		
		/// <summary>
		/// Determines the index of specific AlertType in  the AlertTypeCollection ArrayList.
		/// </summary>
		public virtual int IndexOf(AlertType AlertType)
		{
			return List.IndexOf(AlertType);
		}
		
		/// <summary>
		/// Returns enumerator for the AlertType collection.
		/// </summary>
		public virtual System.Collections.Generic.IEnumerator<AlertType> GetEnumerator()
		{
		    // This public method hides CollectionBase.GetEnumerator, so foreach yields typed
		    // items. The body is lazy, and Reset on the result throws NotSupportedException.
		    foreach (AlertType data in InnerList)
		    {
		        yield return data;
		    }
		}
		
		//Constructor used for derived types to directly modify AlertType.
		public AlertTypeCollection(IEmfXML parentObj) : base(parentObj) {}
		
		/// <summary>
		/// Constructor of the AlertTypeCollection class
		/// </summary>
		public AlertTypeCollection() : base (null) { }

		/// <summary>
		/// Workaround for issue with generic IEmfComplexList call
		/// </summary>
		public IEmfXML AddToComplexList()
		{
			// Typed as IEmfXML so IEmfComplexList callers need not know AlertType.
			return Add();
		}

		/// <summary>
		/// Used internally when deserializing 
		/// </summary>
		public override Type _GetArrayType()
		{
			// Must match the indexer's cast type.
			return typeof(AlertType);
		}

     
        /// <summary>
        /// Returns last in the list
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public AlertType LastInList
        {
            get
            {
                // On an empty collection the index is -1 and the indexer throws
                // ArgumentOutOfRangeException. With 4 items it returns index 3. XmlIgnore keeps
                // this out of the XML.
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
		public static AlertTypeCollection FromXml(string Xml) 
		{
			AlertTypeCollection obj = (AlertTypeCollection)EmfXMLSerializer.FromXml(Xml, typeof(AlertTypeCollection));
            // Called after the object is fully read. A standalone collection has no parent, hence
            // null.
            obj._DeserializeFixParents(null);
			return obj;
		}
	
        /// <summary>
        /// Creates a new instance of the object, modified by XML passed to it and returns the new instance
        /// </summary>
		public static AlertTypeCollection FromXml(string Xml, EmfXmlOptions xmlOptions) 
		{
			AlertTypeCollection obj = (AlertTypeCollection)EmfXMLSerializer.FromXml(Xml, typeof(AlertTypeCollection));
			// Set before the parent pass so that step already has the options.
			obj._AltatecOpts = xmlOptions;
            obj._DeserializeFixParents(null);
			return obj;
		}


        /// <summary>
        /// Creates a new instance of the object, modified by XML passed to it and returns the new instance
        /// </summary>
		public static AlertTypeCollection FromLegacyXml(string Xml, EmfXmlOptions xmlOptions)
		{
			return null;
		}
	
		/// <summary>
        /// Creates a new instance of the object, modified by XML passed to it and returns the new instance
        /// </summary>
		public static AlertTypeCollection FromLegacyXml(string Xml)
		{
			return null;
		}
	}
}
