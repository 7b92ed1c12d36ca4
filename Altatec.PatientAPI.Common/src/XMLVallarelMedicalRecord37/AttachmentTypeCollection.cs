using System;
using Altatec.MessageFramework.Xml;

namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37 {
	/// <summary>
	/// Type ALTATECAdminVallarelTypeAttachment is a complexType that can  be implemented as a member of an array 
	/// This class defines the typed collection
	/// </summary>
	[Serializable()]
	public class AttachmentTypeCollection : EmfXmlBaseCollection, System.Collections.Generic.IEnumerable<AttachmentType>, IEmfComplexList
	{
		/// <summary>
		/// Implements an indexer into the EmfXmlBaseCollection
		/// </summary>
		public virtual AttachmentType this[int index]
		{
			get
			{    
				// An element not of type AttachmentType in the list makes this cast throw
				// InvalidCastException.
				return(AttachmentType) List[index];
			}
			set
			{
				// Through List, so CollectionBase's hooks validate the value. An index outside
				// 0..Count-1 throws ArgumentOutOfRangeException.
				List[index] = value;
			}
		}
		
		/// <summary>
		/// Returns Array of Objects created in AttachmentTypeCollection instance.
		/// </summary>
		public static AttachmentType[] ToArray(AttachmentTypeCollection AttachmentTypeCollection)
		{
			// A null collection returns null, while FromArray returns an empty collection for a
			// null array.
			if (AttachmentTypeCollection == null) return null;
			// A new array of the same references. Its length equals Count at the time of the call.
			return (AttachmentType[]) AttachmentTypeCollection.InnerList.ToArray(typeof(AttachmentType));
		}
		
		/// <summary>
		/// Returns AttachmentTypeCollection Instance filled with the AttachmentType Array.
		/// </summary>
		public static AttachmentTypeCollection FromArray(AttachmentType[] Array)
		{
			AttachmentTypeCollection result = new AttachmentTypeCollection();
            if (Array == null)
                return result; 
			           
            for (int nInd=0; nInd<Array.GetLength(0); nInd++)
			{
				// Routed through AddToListAndApplyFilters like any single Add.
				result.Add(Array[nInd]);
			}
			return result;
		}
		
		/// <summary>
		/// Adds AttachmentType to the AttachmentTypeCollection ArrayList.
		/// </summary>
		public virtual int Add(AttachmentType AttachmentType)
		{
			return AddToListAndApplyFilters(AttachmentType);
		}
		
		/// <summary>
		/// Adds instance of newly created AttachmentType to the internal list.
		/// </summary>
		public virtual AttachmentType Add()
		{
			// The new attachment gets this collection as its parent.
			AttachmentType instanceAttachmentType = new AttachmentType(this);
			// No AddToListAndApplyFilters here, unlike Add(AttachmentType).
			List.Add(instanceAttachmentType);
			return instanceAttachmentType;
		}

		/// <summary>
		/// Adds AttachmentTypeCollection to the AttachmentTypeCollection ArrayList.
		/// </summary>		
		public virtual void AddRange(AttachmentTypeCollection AttachmentTypeCollection)
		{
			// Passing this same collection modifies the list mid-enumeration, and the iterator
			// then throws InvalidOperationException.
			System.Collections.IEnumerator myEnumerator = AttachmentTypeCollection.GetEnumerator();
			while ( myEnumerator.MoveNext() )
			{
				AttachmentType instAttachmentType = (AttachmentType) myEnumerator.Current;
				// Adds the same references without filtering.
				List.Add(instAttachmentType);
			}
		}
		/// <summary>
		/// Determines whether AttachmentType is present in AttachmentTypeCollection ArrayList.
		/// </summary>
		public virtual bool Contains(AttachmentType AttachmentType)
		{
			return List.Contains(AttachmentType);
		}
		/// <summary>
		/// Removes specified AttachmentType from the AttachmentTypeCollection ArrayList.
		/// </summary>
		public virtual void Remove(AttachmentType AttachmentType)
		{
			// CollectionBase throws ArgumentException when the attachment is absent.
			List.Remove(AttachmentType);
		}
		/// <summary>
		/// Inserts an AttachmentType in the AttachmentTypeCollection ArrayList at the specified index.
		/// </summary>
		public virtual void Insert(int index, AttachmentType AttachmentType)
		{
			// index == Count appends. Otherwise it must lie within 0..Count-1, or
			// ArgumentOutOfRangeException is thrown.
			List.Insert(index, AttachmentType);
		}
		
		/// <summary>
		/// Determines the index of specific AttachmentType in  the AttachmentTypeCollection ArrayList.
		/// </summary>
		public virtual int IndexOf(AttachmentType AttachmentType)
		{
			return List.IndexOf(AttachmentType);
		}
		
		/// <summary>
		/// Returns enumerator for the AttachmentType collection.
		/// </summary>
		public virtual System.Collections.Generic.IEnumerator<AttachmentType> GetEnumerator()
		{
		    // This public method hides CollectionBase.GetEnumerator, giving foreach typed items.
		    // It is lazy, Reset throws NotSupportedException, and list changes during a loop throw
		    // InvalidOperationException.
		    foreach (AttachmentType data in InnerList)
		    {
		        yield return data;
		    }
		}
		
		//Constructor used for derived types to directly modify AttachmentType.
		public AttachmentTypeCollection(IEmfXML parentObj) : base(parentObj) {}
		
		/// <summary>
		/// Constructor of the AttachmentTypeCollection class
		/// </summary>
		public AttachmentTypeCollection() : base (null) { }

		/// <summary>
		/// Workaround for issue with generic IEmfComplexList call
		/// </summary>
		public IEmfXML AddToComplexList()
		{
			// Returns IEmfXML so IEmfComplexList callers can add without knowing AttachmentType.
			return Add();
		}

		/// <summary>
		/// Used internally when deserializing 
		/// </summary>
		public override Type _GetArrayType()
		{
			// Must equal the indexer's cast type.
			return typeof(AttachmentType);
		}

     
        /// <summary>
        /// Returns last in the list
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public AttachmentType LastInList
        {
            get
            {
                // Count 0 gives index -1, and the indexer throws ArgumentOutOfRangeException.
                // XmlIgnore keeps it out of the XML.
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
				// GetType() keeps a derived collection serialized as itself.
				return EmfXMLSerializer.ToXml(this, GetType());
			}
		}

        /// <summary>
        /// Creates a new instance of the object, modified by XML passed to it and returns the new instance
        /// </summary>
		public static AttachmentTypeCollection FromXml(string Xml) 
		{
			AttachmentTypeCollection obj = (AttachmentTypeCollection)EmfXMLSerializer.FromXml(Xml, typeof(AttachmentTypeCollection));
            // After full reading. null because the collection stands alone.
            obj._DeserializeFixParents(null);
			return obj;
		}
	
        /// <summary>
        /// Creates a new instance of the object, modified by XML passed to it and returns the new instance
        /// </summary>
		public static AttachmentTypeCollection FromXml(string Xml, EmfXmlOptions xmlOptions) 
		{
			AttachmentTypeCollection obj = (AttachmentTypeCollection)EmfXMLSerializer.FromXml(Xml, typeof(AttachmentTypeCollection));
			// Set before the parent pass so it already has the options.
			obj._AltatecOpts = xmlOptions;
            obj._DeserializeFixParents(null);
			return obj;
		}


        /// <summary>
        /// Creates a new instance of the object, modified by XML passed to it and returns the new instance
        /// </summary>
		public static AttachmentTypeCollection FromLegacyXml(string Xml, EmfXmlOptions xmlOptions)
		{
			return null;
		}
	
		/// <summary>
        /// Creates a new instance of the object, modified by XML passed to it and returns the new instance
        /// </summary>
		public static AttachmentTypeCollection FromLegacyXml(string Xml)
		{
			return null;
		}
	}
}
