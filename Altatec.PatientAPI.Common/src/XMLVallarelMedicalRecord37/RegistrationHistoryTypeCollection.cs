namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37
{
    using System;
    using Altatec.MessageFramework.Xml;
    using System.Xml.Serialization;
    using System.Collections;
    using System.Collections.Generic;
    
    
    /// <summary>
    /// Defines a RegistrationHistoryType of type collection, with the base items being of type RegistrationHistoryType.
    /// </summary>
    [System.Serializable()]
    public class RegistrationHistoryTypeCollection : EmfXmlBaseCollection, IEnumerable<RegistrationHistoryType>, IEmfComplexList
    {
        /// <summary>
        /// a collection container of type RegistrationHistoryType
        /// </summary>
        /// <param name="index">index value</param>
        /// <returns>a value of type RegistrationHistoryType</returns>
        public virtual RegistrationHistoryType this[int index]
        {
            get
            {
                // Throws if the stored element is not a RegistrationHistoryType; an index outside
                // 0 to Count-1 is handed to List unchecked.
                return ((RegistrationHistoryType)(this.List[index]));
            }
            set
            {
                 // Writing through List skips AddToListAndApplyFilters, so a replacement element
                 // is not filtered.
                 this.List[index] =  value;
            }
        }
        
        /// <summary>
        /// convert an instance of RegistrationHistoryTypeCollection to an array of RegistrationHistoryTypes
        /// </summary>
        /// <param name="RegistrationHistoryTypeCollection">collection to convert</param>
        /// <returns>array of RegistrationHistoryType</returns>
        public static Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37.RegistrationHistoryType[] ToArray(RegistrationHistoryTypeCollection RegistrationHistoryTypeCollection)
        {
            // Null gives null, not an empty array; FromArray maps null to an empty collection, so
            // a round trip turns null into empty.
            if (RegistrationHistoryTypeCollection == null)
                return null;
            // The type given must match _GetArrayType; a stored element of another type makes the
            // conversion throw.
            return ((Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37.RegistrationHistoryType[])(RegistrationHistoryTypeCollection.InnerList.ToArray(typeof(Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37.RegistrationHistoryType))));
        }
        
        /// <summary>
        /// convert an array of RegistrationHistoryTypes to an instance of RegistrationHistoryTypeCollection
        /// </summary>
        /// <param name="Array">array of RegistrationHistoryTypes</param>
        /// <returns>an instance of RegistrationHistoryTypeCollection</returns>
        public static RegistrationHistoryTypeCollection FromArray(Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37.RegistrationHistoryType[] Array)
        {
            // The new collection has no parent object.
            RegistrationHistoryTypeCollection rt = new RegistrationHistoryTypeCollection();
            // A null array is accepted and gives an empty collection.
            if (Array == null)
                return rt;
            // Elements pass through Add one at a time, so AddToListAndApplyFilters runs for each,
            // unlike AddRange. GetLength(0) is the length of this one-dimensional array.
            for (int i = 0; i < Array.GetLength(0); i++)
            {
                rt.Add(((Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37.RegistrationHistoryType)(Array[i])));
            }
            return rt;
        }
        
        /// <summary>
        /// Add method for the collection
        /// </summary>
        /// <param name="RegistrationHistoryType">element of type RegistrationHistoryType for the collection</param>
        public virtual int Add(Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37.RegistrationHistoryType RegistrationHistoryType)
        {
            // Of the ways to add, only this one runs AddToListAndApplyFilters; Add(), AddRange,
            // Insert and the indexer setter write to List directly.
            return (AddToListAndApplyFilters(RegistrationHistoryType));
        }
        
        /// <summary>
        /// Add a new empty RegistrationHistoryType object to the collection.
        /// </summary>
        /// <returns>A reference to the new object.</returns>
        public virtual RegistrationHistoryType Add()
        {
            // The element receives this collection as its parent before it is appended, so it is
            // empty but already linked.
            RegistrationHistoryType newRegistrationHistoryType = new RegistrationHistoryType(this);
            this.List.Add(newRegistrationHistoryType);
            return newRegistrationHistoryType;
        }
        
        /// <summary>
        /// add a range of elements of type RegistrationHistoryType to the collection
        /// </summary>
        /// <param name="RegistrationHistoryTypeCollection"> collection of elements of type RegistrationHistoryTypeCollection for the collection</param>
        public virtual void AddRange(RegistrationHistoryTypeCollection RegistrationHistoryTypeCollection)
        {
            // A null argument throws here. This uses the generic enumerator of this class, which
            // walks the source's InnerList, so passing this collection to itself adds to the list
            // being walked.
            System.Collections.IEnumerator myEnumerator = RegistrationHistoryTypeCollection.GetEnumerator();
            while (myEnumerator.MoveNext())
            {
                RegistrationHistoryType item = ((RegistrationHistoryType)(myEnumerator.Current));
                // Items keep source order and skip the filters that Add(RegistrationHistoryType)
                // applies.
                this.List.Add(item);
            }
        }
        
        /// <summary>
        /// checks if item exists in collection
        /// </summary>
        /// <param name="RegistrationHistoryType">a RegistrationHistoryType</param>
        /// <returns>a boolean true/false value</returns>
        public virtual bool Contains(RegistrationHistoryType RegistrationHistoryType)
        {
            return (this.List.Contains(RegistrationHistoryType));
        }
        
        /// <summary>
        /// removes item from collection
        /// </summary>
        /// <param name="RegistrationHistoryType">a RegistrationHistoryType</param>
        public virtual void Remove(RegistrationHistoryType RegistrationHistoryType)
        {
            // Only the first matching element is removed.
            this.List.Remove(RegistrationHistoryType);
        }
        
        /// <summary>
        /// Inserts a new element of type RegistrationHistoryType to the specified position
        /// </summary>
        /// <param name="index">specified position</param>
        /// <param name="RegistrationHistoryType">element of type RegistrationHistoryType to be inserted</param>
        public virtual void Insert(int index, RegistrationHistoryType RegistrationHistoryType)
        {
            // Index may equal Count to append. The filters that Add applies are skipped.
            this.List.Insert(index, RegistrationHistoryType);
        }
        
        /// <summary>
        /// returns the index value of the RegistrationHistoryType in collection
        /// </summary>
        /// <param name="RegistrationHistoryType">a RegistrationHistoryType to find index value for</param>
        /// <returns>index value of the RegistrationHistoryType</returns>
        public virtual int IndexOf(RegistrationHistoryType RegistrationHistoryType)
        {
            // Returns -1 when the item is not present.
            return this.List.IndexOf(RegistrationHistoryType);
        }
        
        /// <summary>
        /// gets the generic collection enumerator
        /// </summary>
        /// <returns>The generic enumerator for this collection.</returns>
        public new virtual System.Collections.Generic.IEnumerator<RegistrationHistoryType> GetEnumerator()
        {
            // Nothing runs until the first MoveNext. A null element is yielded as null; an element
            // of another type makes the loop cast throw.
            foreach (RegistrationHistoryType data in this.InnerList)
            {
                yield return data;
            }
        }
        #region Constructors
        /// <summary>
        /// Associate this collection with a parent object.
        /// </summary>
        /// <param name="parentObj">The object this collection is a member of.</param>
        public RegistrationHistoryTypeCollection(IEmfXML parentObj)
            : base(parentObj)
        {
        }

        /// <summary>
        /// create a new collection with no parent object
        /// </summary>
        public RegistrationHistoryTypeCollection()
            : base(null)
        {
        }
        #endregion

        #region IEmfComplexList Members

        /// <summary>
        /// Add a new element of the list's type to the list
        /// </summary>
        /// <returns>the new element</returns>
        public IEmfXML AddToComplexList()
        {
            // Lets code that only knows IEmfComplexList append a typed element. Same path as
            // Add(), so no filters.
            return Add();
        }

        /// <summary>
        /// this method returns the type of the generic object
        /// </summary>
        /// <returns>a type which is the generic type</returns>
        public override Type _GetArrayType()
        {
            // Must name the element type used by the indexer and ToArray.
            return typeof(RegistrationHistoryType);
        }
        #endregion
        
        /// <summary>
        /// Last item in the list. This is a shortcut for list[list.count-1]
        /// </summary>
        [XmlIgnore]
        public RegistrationHistoryType LastInList
        {
            get
            {
                // For an empty collection this asks for index -1, so callers must check Count
                // first.
                return this[this.Count - 1];
            }
        }
        
        /// <summary>
        /// gets the Xml string of the collection
        /// </summary>
        public virtual string Xml
        {
            get
            {
                // Serialises by runtime type so a derived collection is written as its own type.
                return EmfXMLSerializer.ToXml((IEmfXML)this, this.GetType());;
            }
        }
        
        /// <summary>
        /// load an instance of RegistrationHistoryTypeCollection from the supplied string
        /// </summary>
        /// <param name="Xml">Xml string representation</param>
        /// <returns>an instance of RegistrationHistoryTypeCollection</returns>
        public static Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37.RegistrationHistoryTypeCollection FromXml(string Xml)
        {
            // The cast fails if the serializer returns another type; a null result makes the next
            // line throw.
            RegistrationHistoryTypeCollection eXmlObj = ((Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37.RegistrationHistoryTypeCollection)(EmfXMLSerializer.FromXml(Xml, typeof(Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37.RegistrationHistoryTypeCollection))));
            // Null is passed because the loaded collection is not a member of a parent object.
            eXmlObj._DeserializeFixParents(null);
            return eXmlObj;
        }
        
        /// <summary>
        /// load an instance of RegistrationHistoryTypeCollection from the supplied string
        /// </summary>
        /// <param name="Xml">Xml string representation</param>
        /// <param name="xmlOptions">xml option settings</param>
        /// <returns>an instance of RegistrationHistoryTypeCollection</returns>
        public static Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37.RegistrationHistoryTypeCollection FromXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions)
        {
            // Options are not given to the serializer, so parsing is the same as FromXml(string).
            RegistrationHistoryTypeCollection eXmlObj = ((Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37.RegistrationHistoryTypeCollection)(EmfXMLSerializer.FromXml(Xml, typeof(Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37.RegistrationHistoryTypeCollection))));
            // Set before _DeserializeFixParents so the options are already in place when it runs.
            eXmlObj._AltatecOpts = xmlOptions;
            eXmlObj._DeserializeFixParents(null);
            return eXmlObj;
        }
        
        /// <summary>
        /// legacy Xml is not supported for RegistrationHistoryTypeCollection
        /// </summary>
        /// <param name="Xml">Xml string representation</param>
        /// <param name="xmlOptions">xml option settings</param>
        /// <returns>always null</returns>
        public static RegistrationHistoryTypeCollection FromLegacyXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions)
        {
            // Both arguments are ignored; callers must expect null.
            return null;
        }
        
        /// <summary>
        /// legacy Xml is not supported for RegistrationHistoryTypeCollection
        /// </summary>
        /// <param name="Xml">Xml string representation</param>
        /// <returns>always null</returns>
        public static RegistrationHistoryTypeCollection FromLegacyXml(string Xml)
        {
            // The argument is ignored and null is always returned.
            return null;
        }
    }
}
