namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37
{
    using System;
    using Altatec.MessageFramework.Xml;
    using System.Xml.Serialization;
    using System.Collections;
    using System.Collections.Generic;
    
    
    /// <summary>
    /// Defines a StatusType of type collection, with the base items being of type StatusType.
    /// </summary>
    [System.Serializable()]
    public class StatusTypeCollection : EmfXmlBaseCollection, IEnumerable<StatusType>, IEmfComplexList
    {
        /// <summary>
        /// a collection container of type StatusType
        /// </summary>
        /// <param name="index">index value</param>
        /// <returns>a value of type StatusType</returns>
        public virtual StatusType this[int index]
        {
            get
            {
                // Throws if the stored element is not a StatusType. The index goes to List
                // unchecked.
                return ((StatusType)(this.List[index]));
            }
            set
            {
                 // Setting through List bypasses AddToListAndApplyFilters.
                 this.List[index] =  value;
            }
        }
        
        /// <summary>
        /// convert an instance of StatusTypeCollection to an array of StatusTypes
        /// </summary>
        /// <param name="StatusTypeCollection">collection to convert</param>
        /// <returns>array of StatusType</returns>
        public static Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37.StatusType[] ToArray(StatusTypeCollection StatusTypeCollection)
        {
            // Null gives null, not an empty array, while FromArray turns null into an empty
            // collection.
            if (StatusTypeCollection == null)
                return null;
            // Must use the same type as _GetArrayType; an element of another type makes the
            // conversion throw.
            return ((Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37.StatusType[])(StatusTypeCollection.InnerList.ToArray(typeof(Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37.StatusType))));
        }
        
        /// <summary>
        /// convert an array of StatusTypes to an instance of StatusTypeCollection
        /// </summary>
        /// <param name="Array">array of StatusTypes</param>
        /// <returns>an instance of StatusTypeCollection</returns>
        public static StatusTypeCollection FromArray(Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37.StatusType[] Array)
        {
            // Created with no parent object.
            StatusTypeCollection rt = new StatusTypeCollection();
            // A null array gives an empty collection.
            if (Array == null)
                return rt;
            // Each item goes through Add, so the filters run for each, unlike AddRange.
            // GetLength(0) is the array length.
            for (int i = 0; i < Array.GetLength(0); i++)
            {
                rt.Add(((Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37.StatusType)(Array[i])));
            }
            return rt;
        }
        
        /// <summary>
        /// Add method for the collection
        /// </summary>
        /// <param name="StatusType">element of type StatusType for the collection</param>
        public virtual int Add(Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37.StatusType StatusType)
        {
            // Only this add path applies filters; Add(), AddRange and Insert use List directly.
            return (AddToListAndApplyFilters(StatusType));
        }
        
        /// <summary>
        /// Add a new empty StatusType object to the collection.
        /// </summary>
        /// <returns>A reference to the new object.</returns>
        public virtual StatusType Add()
        {
            // This collection is set as the element's parent before it is appended.
            StatusType newStatusType = new StatusType(this);
            this.List.Add(newStatusType);
            return newStatusType;
        }
        
        /// <summary>
        /// add a range of elements of type StatusType to the collection
        /// </summary>
        /// <param name="StatusTypeCollection"> collection of elements of type StatusTypeCollection for the collection</param>
        public virtual void AddRange(StatusTypeCollection StatusTypeCollection)
        {
            // Throws on a null argument. The generic enumerator of this class walks the source's
            // InnerList, so adding a collection to itself modifies the list under the loop.
            System.Collections.IEnumerator myEnumerator = StatusTypeCollection.GetEnumerator();
            while (myEnumerator.MoveNext())
            {
                StatusType item = ((StatusType)(myEnumerator.Current));
                // Order is kept and the filters applied by Add(StatusType) are not run.
                this.List.Add(item);
            }
        }
        
        /// <summary>
        /// checks if item exists in collection
        /// </summary>
        /// <param name="StatusType">a StatusType</param>
        /// <returns>a boolean true/false value</returns>
        public virtual bool Contains(StatusType StatusType)
        {
            return (this.List.Contains(StatusType));
        }
        
        /// <summary>
        /// removes item from collection
        /// </summary>
        /// <param name="StatusType">a StatusType</param>
        public virtual void Remove(StatusType StatusType)
        {
            // Only the first matching element is removed.
            this.List.Remove(StatusType);
        }
        
        /// <summary>
        /// Inserts a new element of type StatusType to the specified position
        /// </summary>
        /// <param name="index">specified position</param>
        /// <param name="StatusType">element of type StatusType to be inserted</param>
        public virtual void Insert(int index, StatusType StatusType)
        {
            // Index may equal Count to append. No filters run.
            this.List.Insert(index, StatusType);
        }
        
        /// <summary>
        /// returns the index value of the StatusType in collection
        /// </summary>
        /// <param name="StatusType">a StatusType to find index value for</param>
        /// <returns>index value of the StatusType</returns>
        public virtual int IndexOf(StatusType StatusType)
        {
            // Returns -1 when the item is absent.
            return this.List.IndexOf(StatusType);
        }
        
        /// <summary>
        /// gets the generic collection enumerator
        /// </summary>
        /// <returns>The generic enumerator for this collection.</returns>
        public new virtual System.Collections.Generic.IEnumerator<StatusType> GetEnumerator()
        {
            // Lazy until the first MoveNext. Nulls are yielded as null; an element of another type
            // makes the cast throw.
            foreach (StatusType data in this.InnerList)
            {
                yield return data;
            }
        }
        #region Constructors
        /// <summary>
        /// Associate this collection with a parent object.
        /// </summary>
        /// <param name="parentObj">The object this collection is a member of.</param>
        public StatusTypeCollection(IEmfXML parentObj)
            : base(parentObj)
        {
        }

        /// <summary>
        /// create a new collection with no parent object
        /// </summary>
        public StatusTypeCollection()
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
            // Same path as Add(), so no filters run.
            return Add();
        }

        /// <summary>
        /// this method returns the type of the generic object
        /// </summary>
        /// <returns>a type which is the generic type</returns>
        public override Type _GetArrayType()
        {
            // Must match the element type used by the indexer and ToArray.
            return typeof(StatusType);
        }
        #endregion
        
        /// <summary>
        /// Last item in the list. This is a shortcut for list[list.count-1]
        /// </summary>
        [XmlIgnore]
        public StatusType LastInList
        {
            get
            {
                // When empty this asks for index -1; check Count first.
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
                // Uses the runtime type so a derived collection is written as itself.
                return EmfXMLSerializer.ToXml((IEmfXML)this, this.GetType());;
            }
        }
        
        /// <summary>
        /// load an instance of StatusTypeCollection from the supplied string
        /// </summary>
        /// <param name="Xml">Xml string representation</param>
        /// <returns>an instance of StatusTypeCollection</returns>
        public static Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37.StatusTypeCollection FromXml(string Xml)
        {
            // Throws if the result is of another type, and a null result makes the next line
            // throw.
            StatusTypeCollection eXmlObj = ((Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37.StatusTypeCollection)(EmfXMLSerializer.FromXml(Xml, typeof(Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37.StatusTypeCollection))));
            // Null parent, since the loaded collection belongs to no parent object.
            eXmlObj._DeserializeFixParents(null);
            return eXmlObj;
        }
        
        /// <summary>
        /// load an instance of StatusTypeCollection from the supplied string
        /// </summary>
        /// <param name="Xml">Xml string representation</param>
        /// <param name="xmlOptions">xml option settings</param>
        /// <returns>an instance of StatusTypeCollection</returns>
        public static Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37.StatusTypeCollection FromXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions)
        {
            // The options are not used in parsing.
            StatusTypeCollection eXmlObj = ((Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37.StatusTypeCollection)(EmfXMLSerializer.FromXml(Xml, typeof(Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37.StatusTypeCollection))));
            // Set before _DeserializeFixParents so they are in place when it runs.
            eXmlObj._AltatecOpts = xmlOptions;
            eXmlObj._DeserializeFixParents(null);
            return eXmlObj;
        }
        
        /// <summary>
        /// legacy Xml is not supported for StatusTypeCollection
        /// </summary>
        /// <param name="Xml">Xml string representation</param>
        /// <param name="xmlOptions">xml option settings</param>
        /// <returns>always null</returns>
        public static StatusTypeCollection FromLegacyXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions)
        {
            // Both arguments are ignored; null is always returned.
            return null;
        }
        
        /// <summary>
        /// legacy Xml is not supported for StatusTypeCollection
        /// </summary>
        /// <param name="Xml">Xml string representation</param>
        /// <returns>always null</returns>
        public static StatusTypeCollection FromLegacyXml(string Xml)
        {
            // Ignores its argument and always returns null.
            return null;
        }
    }
}
